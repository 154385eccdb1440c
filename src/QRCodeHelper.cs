using System.Drawing;
using System.Drawing.Drawing2D;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

/// <summary>
/// 二维码生成与合成
/// </summary>
public static class QRCodeHelper
{
    /// <summary>
    /// 生成边长为size像素的二维码
    /// </summary>
    /// <param name="content"></param>
    /// <param name="size"></param>
    /// <returns></returns>
    public static Bitmap Create(string content, int size)
    {
        var writer = new BarcodeWriter();
        writer.Format = BarcodeFormat.QR_CODE;
        writer.Options = new QrCodeEncodingOptions
        {
            DisableECI = true,
            CharacterSet = "UTF-8",
            Width = size,
            Height = size,
            Margin = 1,
            // The highest level, so the code still reads with a logo over its centre.
            ErrorCorrection = ErrorCorrectionLevel.H
        };
        return writer.Write(content);
    }

    /// <summary>
    /// 把logo缩放到二维码宽度的ratio倍后居中贴上，返回新图
    /// </summary>
    /// <param name="qr"></param>
    /// <param name="logo"></param>
    /// <param name="ratio"></param>
    /// <returns></returns>
    public static Bitmap MergeQrImg(Bitmap qr, Bitmap logo, double ratio)
    {
        var result = new Bitmap(qr.Width, qr.Height);
        int width = (int)(qr.Width * ratio);
        int height = logo.Height * width / logo.Width;
        using (Graphics graphics = Graphics.FromImage(result))
        {
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.DrawImage(qr, 0, 0, qr.Width, qr.Height);
            graphics.DrawImage(logo, (qr.Width - width) / 2, (qr.Height - height) / 2, width, height);
        }
        return result;
    }
}
