public static partial class PdfPageExporter
{
    /// <summary>
    /// 转换位图的分辨率级别，分辨率为 56 乘以该值
    /// </summary>
    public enum ImageScale
    {
        Three = 3
    }
}
