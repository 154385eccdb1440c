using System.Windows.Forms;

/// <summary>
/// 窗体单例
/// </summary>
/// <typeparam name="T"></typeparam>
public static class GenericSingleton<T> where T : Form, new()
{
    private static T instance;

    /// <summary>
    /// 返回当前打开的窗体，没有或已释放时新建一个
    /// </summary>
    /// <returns></returns>
    public static T CreateInstrance()
    {
        if (instance == null || instance.IsDisposed)
        {
            instance = new T();
        }
        return instance;
    }
}
