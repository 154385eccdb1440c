/*
 * Holds a QR content string, an optional logo path, a width, a height and an output path, and
 * writes them out as a PNG QR code. The constructors store all five values directly, without the
 * checks the setters apply. Each setter validates its input and, on bad input, shows a message box
 * and keeps the old value instead of throwing. SaveQrCode encodes with ZXing's BarcodeWriter,
 * while SaveWithLogo builds the code through QRCodeHelper and merges the logo bitmap into it. The
 * private read method decodes a bitmap back into text.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

/// <summary>
/// 二维码操作类
/// </summary>
public sealed class HtmlImageRenderer
{
    public HtmlImageRenderer(string outputPath, String content, string logoPath, Double width, Double height)
    {
        _outputPath = outputPath;
        _content = content;
        _logoPath = logoPath;
        _width = width;
        _height = height;
    }
    /// <summary>
    /// Passes an empty output path, so SetOutputPath must be called before saving.
    /// </summary>
    public HtmlImageRenderer(String content, string logoPath, Double width, Double height)
        : this(string.Empty, content, logoPath, width, height)
    {



    }
    /// <summary>
    /// Builds a timestamped file name under the desktop path and sets no logo, so this form suits
    /// SaveQrCode.
    /// </summary>
    public HtmlImageRenderer(String content, Double width, Double height)
        : this(PathProvider.DesktopPathWithSuffix() + "//" + DateTimeUtil.GetCurrentTime_Digit() + "a123.png", content, string.Empty, width, height)
    {



    }


    public String GetContent()
    {
        return _content;
    }//获取二维码画的字符串

    public void SetContent(string content)
    {
        // A null argument throws NullReferenceException here instead of reaching the message box.
        if (content.Length > 0)
        {
            _content = content;
        }
        else
        {
            MessageBox.Show("字符串是空");
        }

    }//设置二维码画的字符串
    public String GetLogoPath()
    {
        return _logoPath;
    }//获取图片地址
    public void SetLogoPath(string logoPath)
    {
        // The path is kept only if the file exists and is non-empty; otherwise the previous logo
        // path stays.
        if (File.Exists(logoPath))
        {
            if (logoPath.Length > 0)
            {
                _logoPath = logoPath;
            }
            else
            {
                MessageBox.Show("图片地址出错");
            }
        }
        else
            MessageBox.Show("图片不存在");

    }//设置图片地址
    public double GetWidth()
    {
        return _width;
    }//获取图片宽度
    public void SetWidth(Double width)
    {
        // Zero or negative values are rejected, and the previous width is kept.
        if (width > 0)
        {
            _width = width;
        }
        else
        {
            MessageBox.Show("高度不合法");
        }
    }//设置图片宽度
    public double GetHeight()
    {
        return _height;
    }//获取图片高度
    public void SetHeight(Double height)
    {
        if (height > 0)
        {
            _height = height;
        }
        else
        {
            MessageBox.Show("宽度不合法");
        }
    }//设置图片高度
    public String GetOutputPath()
    {
        return _outputPath;
    }//获得输出路径
    public void SetOutputPath(string outputPath)
    {
        // Relative paths are resolved against the current directory only for this check, while the
        // stored value is the path as given; for example, "out/a.png" checks the "out" folder
        // under the current directory.
        if (Directory.Exists(Path.GetDirectoryName(Path.Combine(PathProvider.CurrentDirectory(), outputPath))))
        {
            // Paths of two or fewer characters are rejected.
            if (outputPath.Length > 2)
            {
                _outputPath = outputPath;
            }
            else
                MessageBox.Show("保存图片地址出错");
        }
        else
            MessageBox.Show("保存图片不存在");
    }//设置输出路径
    //EWM配置
    public string SaveWithLogo()
    {
        //------------置于二维码上的头像
        using (System.Drawing.Bitmap un = QRCodeHelper.Create(_content, (int)_width))
        using (Bitmap bm = new Bitmap(_logoPath))
        using (Bitmap kk = QRCodeHelper.MergeQrImg(un,bm, 0.23))
        {
            // Only the width sets the size passed to Create; the height is not used on this path.
            kk.Save(_outputPath, ImageFormat.Png);
        }
        return _outputPath;
    }

    public void SaveQrCode()
    {
        var writer = new BarcodeWriter();

        writer.Format = BarcodeFormat.QR_CODE;

        var options = new QrCodeEncodingOptions();
        // Leaves out the ECI segment for the UTF-8 charset set next.
        options.DisableECI = true;
        options.CharacterSet = "UTF-8";
        //----------二维码的宽和高 
        options.Width = (int)_width;
        // The casts truncate fractional sizes, so 200.9 becomes 200.
        options.Height = (int)_height;
        //---------设置二维码的边距,单位不是固定像素
        options.Margin = 1;
        //-------声明类型
        writer.Options = options;
        using (Bitmap map = writer.Write(_content))
        {
            string path = _outputPath;
            map.Save(path, ImageFormat.Png);
        }
    }
    private string read(System.Drawing.Bitmap img)
    {
        var barcodeReader = new BarcodeReader();
        barcodeReader.Options.CharacterSet = "UTF-8";

        // Decode returns null when no code is found, so the caller receives null.
        var result = barcodeReader.Decode(img);

        if (result != null)
        {
            return result.Text;
        }

        return null;
    }
    ~HtmlImageRenderer()
    {
    }
    private String _content;
    private String _logoPath;
    private double _width;
    private double _height;
    private String _outputPath;
}
