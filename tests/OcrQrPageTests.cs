/*
 * Drives the OCR and QR-code page of MainForm through FormDriver: each test fills controls, calls
 * a handler by name and checks the list box, the files written beside the images, the messages
 * shown or the rendered QR image. Input images are drawn on the fly by the Image helper. Dialogs
 * are answered by the OnDialog callback, which is set before the handler that opens them is
 * called.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class OcrQrPageTests
{
    [Fact]
    public void OcrListAddsFolderFileAndDroppedImages()
    {
        using (var driver = new FormDriver())
        {
            var list = driver.Get<ListBox>("ocrFileListBox");
            string folder = Directory.CreateDirectory(Path.Combine(driver.Dir, "in")).FullName;
            File.WriteAllText(Path.Combine(folder, "a.txt"), "");
            File.WriteAllText(Path.Combine(folder, "b.png"), "");
            // The folder button adds only the image in the folder, so a.txt is skipped.
            driver.OnDialog = dialog => { ((FolderBrowserDialog)dialog).SelectedPath = folder; FormDriver.Accept(dialog); };
            driver.Call("OcrAddFolderButton_Click");
            driver.OnDialog = dialog => FormDriver.Choose(dialog, Path.Combine(folder, "b.png"));
            driver.Call("OcrAddFileButton_Click");
            var data = new DataObject(DataFormats.FileDrop, new[] { "/x/C.JPG", "/x/d.txt", "/x/e.tif" });
            // The drop handler is called directly with a FileDrop payload; d.txt is filtered out
            // while C.JPG passes, so the extension test ignores case.
            driver.Call("OcrFileListBox_DragDrop", driver.Form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
            // b.png appears twice, once from the folder and once from the file dialog, so
            // duplicates are not rejected.
            Assert.Equal(new[] { "b.png", "b.png", "C.JPG", "e.tif" }, list.Items.Cast<object>().Select(i => Path.GetFileName(i.ToString())).ToArray());
            list.SelectedIndex = 0;
            driver.Call("OcrRemoveButton_Click");
            Assert.Equal(3, list.Items.Count);
            driver.Call("OcrClearButton_Click");
            Assert.Empty(list.Items);
        }
    }

    [Fact]
    public void RecognitionWritesTheTextBesideEachOfTheFirstThreeImages()
    {
        using (var driver = new FormDriver())
        {
            var list = driver.Get<ListBox>("ocrFileListBox");
            // Four images are queued, but only the first three get a .txt, which the check on
            // images[3] below confirms.
            string[] images = new[] { "one", "two", "three", "four" }.Select(n => Image(driver.Dir, n, "Hello " + n, "中文识别")).ToArray();
            list.Items.AddRange(images);
            driver.Call("OcrRunButton_Click");
            Assert.Equal("转换成功", driver.Messages.Single());
            string[] lines = File.ReadAllLines(Path.ChangeExtension(images[2], ".txt"));
            Assert.Equal("Hello three", lines[0]);
            // Spaces are stripped so the check ignores any spacing the recognizer puts between the
            // Chinese characters.
            Assert.Equal("中文识别", lines[1].Replace(" ", ""));
            Assert.False(File.Exists(Path.ChangeExtension(images[3], ".txt")));

            var type = driver.Get<ComboBox>("ocrTypeComboBox");
            // Indexes 1 and 2 of the type box are each run on a fresh one-image list, and the
            // first line of each result must match that image's English line.
            for (int i = 1; i < 3; i++)
            {
                list.Items.Clear();
                list.Items.Add(Image(driver.Dir, "type" + i, "Type " + i, "中文识别"));
                type.SelectedIndex = i;
                driver.Call("OcrRunButton_Click");
                Assert.Equal("Type " + i, File.ReadAllLines(Path.Combine(driver.Dir, "type" + i + ".txt"))[0]);
            }
            list.Items.Clear();
            // A path with no file behind it must end the run with a failure message rather than an
            // exception.
            list.Items.Add(Path.Combine(driver.Dir, "missing.png"));
            driver.Call("OcrRunButton_Click");
            Assert.StartsWith("转换失败", driver.Messages.Last());
        }
    }

    [Fact]
    public void OnlineFilterAnswersTheImagesText()
    {
        using (var driver = new FormDriver())
        {
            // Index 1 of the command box selects the online filter; its result goes to web.txt
            // just like the local recognition.
            driver.Get<ComboBox>("ocrCommandComboBox").SelectedIndex = 1;
            string image = Image(driver.Dir, "web", "Filter me", "中文识别");
            driver.Get<ListBox>("ocrFileListBox").Items.Add(image);
            driver.Call("OcrRunButton_Click");
            string[] lines = File.ReadAllLines(Path.Combine(driver.Dir, "web.txt"));
            Assert.Equal("Filter me", lines[0]);
            Assert.Equal("中文识别", lines[1].Replace(" ", ""));
        }
    }

    [Fact]
    public void ScreenshotStartsTheCaptureToolAndEndsWithoutAnImage()
    {
        using (var driver = new FormDriver())
        {
            try
            {
                driver.Call("ScreenshotOcrButton_Click");
                Assert.Empty(driver.Messages);
                // The capture tool must be running as a separate issCutPic process, with no
                // message shown and the window left in normal state; the finally block kills it so
                // it doesn't outlive the test.
                Assert.NotEmpty(Process.GetProcessesByName("issCutPic"));
                Assert.Equal(FormWindowState.Normal, driver.Form.WindowState);
            }
            finally
            {
                MainForm.KillProcesses("issCutPic");
            }
        }
    }

    [Fact]
    public void QrCodeCarriesTheTextWithTheLogoInItsCentre()
    {
        string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        // PNG files already on the desktop are listed first, so that only the ones the generator
        // adds are deleted at the end.
        string[] before = Directory.GetFiles(desktop, "*.png");
        using (var driver = new FormDriver())
        {
            driver.Call("GenerateQrButton_Click");
            // Without text or an image, the generator only shows this message.
            Assert.Equal("显示的文字或插入的图片为空,请重新输入或插入图片,生成两维码。", driver.Messages.Single());

            string logo = Path.Combine(driver.Dir, "logo.png");
            using (var bitmap = new Bitmap(60, 60))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.Red);
                }
                bitmap.Save(logo, ImageFormat.Png);
            }
            driver.OnDialog = dialog => FormDriver.Choose(dialog, logo);
            driver.Call("BrowseImageButton_Click");
            Assert.Equal(logo, driver.Get<TextBox>("imagePathTextBox").Text);
            driver.Get<TextBox>("qrContentTextBox").Text = "两维码 QR";
            driver.Call("GenerateQrButton_Click");
            var shown = (Bitmap)driver.Get<PictureBox>("qrImagePictureBox").Image;
            // The shown QR image is 300 by 300, and its centre pixel must be strongly red, which
            // shows the 60-pixel red logo is drawn over the middle.
            Assert.Equal(new Size(300, 300), shown.Size);
            Color centre = shown.GetPixel(150, 150);
            Assert.True(centre.R > 200 && centre.G < 60, centre.ToString());
            var reader = new ZXing.BarcodeReader();
            // The decoder is set to UTF-8 so the Chinese part of the content round-trips.
            reader.Options.CharacterSet = "UTF-8";
            Assert.Equal("两维码 QR", reader.Decode(shown).Text);
        }
        foreach (string made in Directory.GetFiles(desktop, "*.png").Except(before))
        {
            File.Delete(made);
        }
    }

    /// <summary>A white image with two lines of black text.</summary>
    private static string Image(string dir, string name, string first, string second)
    {
        // A CJK-capable font is used so the second line renders as Chinese glyphs; the lines sit
        // at y 20 and 110 on a 640 by 220 canvas, leaving room for the 36-point text.
        string path = Path.Combine(dir, name + ".png");
        using (var bitmap = new Bitmap(640, 220))
        using (Graphics graphics = Graphics.FromImage(bitmap))
        using (var font = new Font("WenQuanYi Micro Hei", 36))
        {
            graphics.Clear(Color.White);
            graphics.DrawString(first, font, Brushes.Black, 20, 20);
            graphics.DrawString(second, font, Brushes.Black, 20, 110);
            bitmap.Save(path, ImageFormat.Png);
        }
        return path;
    }
}
