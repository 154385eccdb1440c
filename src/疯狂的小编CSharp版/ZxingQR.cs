/*
 * Builds QR code images from a text string with ZXing and writes them as PNG files, optionally
 * with a logo image placed over the code. Content, logo path, size and output path are held in
 * fields. The constructors fill these fields directly. The property setters check each new value
 * first and show a warning box when it is rejected. CreateQRWithLogo renders through QRCodeHelper
 * and then merges the logo. CreateQRWithoutLogo configures a ZXing BarcodeWriter itself. Both read
 * the current field values at call time, so any setter changes must come before the Create call.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace 疯狂的小编CSharp版
{
    public class ZxingQR
    {
        /// <summary>
        /// 字符串内容
        /// </summary>
        private string _content;

        /// <summary>
        /// logo图片文件
        /// </summary>
        private string _logoFileName;

        /// <summary>
        /// 宽度
        /// </summary>
        private double _width;

        /// <summary>
        /// 高度
        /// </summary>
        private double _height;

        /// <summary>
        /// 输出文件
        /// </summary>
        private string _outputFileName;

        /// <summary>
        /// 设置内容
        /// </summary>
        public string Content
        {
            // A rejected value is not thrown as an error. The setter shows a warning and returns,
            // so the field keeps its previous value and the caller is not told that the assignment
            // failed.
            set
            {
                if (value.Length > 0)
                {
                    this._content = value;
                }
                else
                {
                    MessageBox.Show("参数内容不能为空。", "警告");
                    return;
                }
            }
            get { return this._content; }
        }

        /// <summary>
        /// logo文件名
        /// </summary>
        public string LogoFileName
        {
            set
            {
                // Existence is tested before length, so an empty name gets the missing-file
                // warning rather than the empty-name one.
                if (File.Exists(value))
                {
                    if (value.Length > 0)
                    {
                        this._logoFileName = value;
                    }
                    else
                    {
                        MessageBox.Show("参数logo文件名不能为空。", "警告");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("logo文件不存在。", "警告");
                    return;
                }
            }
            get { return this._logoFileName; }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        public double Width
        {
            // Setting Width to 0 or a negative number keeps the earlier width and only shows a
            // warning.
            set
            {
                if (value > 0)
                {
                    this._width = value;
                }
                else
                {
                    MessageBox.Show("参数宽度必须大于零。", "警告");
                    return;
                }
            }
            get { return this._width; }
        }

        /// <summary>
        /// 高度
        /// </summary>
        public double Height
        {
            set
            {
                if (value > 0)
                {
                    this._height = value;
                }
                else
                {
                    MessageBox.Show("参数高度必须大于零。", "警告");
                    return;
                }
            }
            get { return this._height; }
        }

        /// <summary>
        /// 输出文件路径及名称
        /// </summary>
        public string OutputFileName
        {
            // A relative value is combined with PathProvider.CurrentDirectory() before its folder
            // is checked. An absolute value makes Path.Combine return the value unchanged.
            set
            {
                // The path's folder must exist; the file itself is created or overwritten.
                if (Directory.Exists(Path.GetDirectoryName(Path.Combine(PathProvider.CurrentDirectory(), value))))
                {
                    // Paths of two characters or fewer are rejected even when the folder exists.
                    if (value.Length > 2)
                    {
                        this._outputFileName = value;
                    }
                    else
                    {
                        MessageBox.Show("二维码输出路径不能为空。", "警告");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("二维码输出路径不存在。", "警告");
                    return;
                }
            }
            get { return this._outputFileName; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ZxingQR(string outputFileName, string content, string logoFileName, double width, double height)
        {
            // The fields are assigned directly, so none of the property checks or warnings apply
            // to constructor arguments. A missing logo or folder only surfaces when a Create
            // method runs.
            this._outputFileName = outputFileName;
            this._content = content;
            this._logoFileName = logoFileName;
            this._width = width;
            this._height = height;
        }

        // 构造函数(不指定输出路径)
        public ZxingQR(string content, string logoFileName, double width, double height)
            : this(PathProvider.DesktopPathWithSuffix() + "QR" + DateTimeUtil.GetCurrentTime_Digit() + ".png", content, logoFileName, width, height)
        {
        }

        // 构造函数(不使用logo图片,使用默认存储路径)
        public ZxingQR(string content, double width, double height)
            : this(content, "", width, height)
        {
        }

        /// <summary>
        /// 创建二维码,带LOGO
        /// </summary>
        public string CreateQRWithLogo()
        {
            // Only the width reaches QRCodeHelper.Create, so the height is ignored on this path.
            // The double is truncated, not rounded: 300.9 becomes 300. The three using blocks
            // dispose the QR, logo and merged bitmaps once the file is saved.
            using (Bitmap qrBitmap = QRCodeHelper.Create(this._content, (int)(this._width)))
            using (Bitmap logoBitmap = new Bitmap(this._logoFileName))
            using (Bitmap qrLogoBitmap = QRCodeHelper.MergeQrImg(qrBitmap, logoBitmap, 0.23))
            {
                // Image.Save replaces any existing file at this path. The same path is then
                // returned to the caller.
                qrLogoBitmap.Save(this._outputFileName, ImageFormat.Png);
            }
            return this._outputFileName;
        }

        /// <summary>
        /// 不带LOGO的
        /// </summary>
        public void CreateQRWithoutLogo()
        {
            ZXing.BarcodeWriter wr = new ZXing.BarcodeWriter();
            wr.Format = ZXing.BarcodeFormat.QR_CODE;    //条码类型　                    
            // Width and height are both truncated to int here. A Margin of 1 keeps a one-unit
            // quiet zone around the code.
            ZXing.QrCode.QrCodeEncodingOptions ecOptions = new ZXing.QrCode.QrCodeEncodingOptions()
            {
                DisableECI = true,//true，不会指定特殊的字符编码。如果内容包含汉字作为二维码无法识别，则应该设置为false;              
                CharacterSet = "UTF-8",  //设置字符编码
                Width = (int)(this._width),//条码的宽度
                Height = (int)(this._height),//条码的高度
                Margin = 1//条码上面的空隙大小
            };
            wr.Options = ecOptions;
            // Write renders the current content into a new bitmap, which is disposed after it is
            // saved as PNG.
            using (Bitmap map = wr.Write(this._content))
            {
                string newFile = _outputFileName; //二维码图片名
                map.Save(newFile, ImageFormat.Png);
            }
        }

        /// <summary>
        /// 解码二维码，未使用
        /// </summary>
        /// <param name="barcodeBitmap"></param>
        /// <returns></returns>
        private string DecodeQrCode(Bitmap barcodeBitmap)
        {
            ZXing.BarcodeReader wr = new ZXing.BarcodeReader();
            wr.Options.CharacterSet = "UTF-8";
            // Decode returns null when no barcode is found in the bitmap, and the method passes
            // that null on to its caller.
            ZXing.Result rs = wr.Decode(barcodeBitmap);
            if (rs != null)//解码成功
            {
                return rs.Text;
            }
            return null;
        }

        // 析构函数
        ~ZxingQR()
        {
        }
    }
}
