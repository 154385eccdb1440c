/// <summary>
/// 通用工具类
/// </summary>
public static class GeneralUtil
{
    /// <summary>
    /// 字符串是否为空
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static bool IsNullOrEmpty(string text)
    {
        return string.IsNullOrEmpty(text);
    }
}
