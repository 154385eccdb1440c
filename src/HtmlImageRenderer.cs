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
    /// <summary>
    /// Values are stored unchecked here; the setter checks do not apply.
    /// </summary>
    public HtmlImageRenderer(string imgpath, String txtcode, string imgDir, Double imghight, Double imgwxth)
    {
        imgPath1 = imgpath;
        txtCode1 = txtcode;
        imgDir1 = imgDir;
        imgHight1 = imghight;
        imgWxth1 = imgwxth;
    }
    public HtmlImageRenderer(String txtcode, string imgDir, Double imghight, Double imgwxth)
        : this(string.Empty, txtcode, imgDir, imghight, imgwxth)
    {



    }
    /// <summary>
    /// The logo path starts empty, so SaveWithLogo needs SetLogoPath first.
    /// </summary>
    public HtmlImageRenderer(String txtcode, Double imghight, Double imgwxth)
        : this(PathProvider.DesktopPathWithSuffix() + "//" + DateTimeUtil.GetCurrentTime_Digit() + "a123.png", txtcode, string.Empty, imghight, imgwxth)
    {



    }


    public String GetContent()
    {
        return txtCode1;
    }//获取二维码画的字符串

    public void SetContent(string txtcode)
    {
        // Null throws here; an empty string only shows a message and keeps the old content.
        if (txtcode.Length > 0)
        {
            txtCode1 = txtcode;
        }
        else
        {
            MessageBox.Show("字符串是空");
        }

    }//设置二维码画的字符串
    public String GetLogoPath()
    {
        return imgDir1;
    }//获取图片地址
    public void SetLogoPath(string imgdir)
    {
        if (File.Exists(imgdir))
        {
            if (imgdir.Length > 0)
            {
                imgDir1 = imgdir;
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
        return imgHight1;
    }//获取图片高度
    public void SetWidth(Double imghight)
    {
        // Zero or negative keeps the old value.
        if (imghight > 0)
        {
            imgHight1 = imghight;
        }
        else
        {
            MessageBox.Show("高度不合法");
        }
    }//设置图片高度
    public double GetHeight()
    {
        return imgWxth1;
    }//获取图片宽度
    public void SetHeight(Double imgwxth)
    {
        if (imgwxth > 0)
        {
            imgWxth1 = imgwxth;
        }
        else
        {
            MessageBox.Show("宽度不合法");
        }
    }//设置图片宽度
    public String GetOutputPath()
    {
        return imgPath1;
    }//获得输出路径
    public void SetOutputPath(string imgpath)
    {
        if (Directory.Exists(Path.GetDirectoryName(Path.Combine(PathProvider.CurrentDirectory(), imgpath))))
        {
            if (imgpath.Length > 2)
            {
                imgPath1 = imgpath;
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
        using (System.Drawing.Bitmap un = QRCodeHelper.Create(txtCode1, (int)imgHight1))
        using (Bitmap bm = new Bitmap(imgDir1))
        using (Bitmap kk = QRCodeHelper.MergeQrImg(un,bm, 0.23))
        {
            // The composed image is saved before any of the three bitmaps is released.
            kk.Save(imgPath1, ImageFormat.Png);
        }
        return imgPath1;
    }

    public void SaveQrCode()
    {
        var writer = new BarcodeWriter();

        writer.Format = BarcodeFormat.QR_CODE;

        var options = new QrCodeEncodingOptions();
        // With ECI turned off, no charset marker is written into the symbol, so readers must
        // assume UTF-8 themselves, as read does.
        options.DisableECI = true;
        options.CharacterSet = "UTF-8";
        //----------二维码的宽和高 
        options.Width = (int)imgHight1;
        // Both sizes are cast to int, which drops the fraction, so 200.9 becomes 200 pixels.
        options.Height = (int)imgWxth1;
        //---------设置二维码的边距,单位不是固定像素
        options.Margin = 1;
        //-------声明类型
        writer.Options = options;
        using (Bitmap map = writer.Write(txtCode1))
        {
            string path = imgPath1;
            map.Save(path, ImageFormat.Png);
        }
    }
    private string read(System.Drawing.Bitmap img)
    {
        var barcodeReader = new BarcodeReader();
        // Matches the UTF-8 used when writing, so non-ASCII text comes back intact.
        barcodeReader.Options.CharacterSet = "UTF-8";

        var result = barcodeReader.Decode(img);

        if (result != null)
        {
            return result.Text;
        }

        // Null means no QR code was found in the image.
        return null;
    }
    ~HtmlImageRenderer()
    {
    }
    private String txtCode1;
    private String imgDir1;
    private double imgHight1;
    private double imgWxth1;
    private String imgPath1;
}
