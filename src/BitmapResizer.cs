/*
 * Draws a bitmap into a new bitmap of the requested width using high-quality bicubic
 * interpolation; a height of 0 is worked out from the source's aspect ratio.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

/// <summary>
/// 图片缩放
/// </summary>
public static class BitmapResizer
{
    /// <summary>
    /// 缩放为width宽的新图，height为0时保持比例
    /// </summary>
    /// <param name="source"></param>
    /// <param name="width"></param>
    /// <param name="height"></param>
    /// <returns></returns>
    public static Bitmap Resize(Bitmap source, int width, int height)
    {
        if (height == 0)
        {
            // The product is taken in long so height times width cannot overflow int. For example,
            // 800×600 at width 400 gives 600*400/800 = 300.
            height = (int)((long)source.Height * width / source.Width);
        }
        var result = new Bitmap(width, height);
        using (Graphics graphics = Graphics.FromImage(result))
        {
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.DrawImage(source, 0, 0, width, height);
        }
        return result;
    }
}
