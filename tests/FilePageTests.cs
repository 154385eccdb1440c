/*
 * Drives the form's batch page and conversion page through FormDriver, each test in a fresh form
 * and temporary directory. List boxes are filled either directly or through the add, folder and
 * drag-drop handlers, so the tests pin down which extensions each path accepts. Conversions are
 * then started and the written files are checked. Dialogs are answered by OnDialog callbacks,
 * which must be set before the handler that opens them is called. Helpers at the end build the
 * Word and PDF inputs with OpenXml and PdfPig.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CCWin.SkinControl;
using DocumentFormat.OpenXml.Packaging;
using Word = DocumentFormat.OpenXml.Wordprocessing;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

public class FilePageTests
{
    [Fact]
    public void BatchListAddsDropsRemovesAndClears()
    {
        using (var driver = new FormDriver())
        {
            var list = driver.Get<SkinListBox>("batchFileListBox");
            string folder = Directory.CreateDirectory(Path.Combine(driver.Dir, "In")).FullName;
            File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
            File.WriteAllText(Path.Combine(folder, "b.md"), "b");
            // c.png is the control case: the expected list below shows the folder add takes the
            // .txt and .md files but not this one.
            File.WriteAllText(Path.Combine(folder, "c.png"), "c");
            driver.OnDialog = dialog => FormDriver.Choose(dialog, Path.Combine(folder, "a.txt"));
            driver.Call("AddFileButton_Click");
            driver.OnDialog = dialog => ChooseFolder(dialog, folder);
            driver.Call("AddFolderButton_Click");
            Drop(driver, "BatchFileListBox_DragDrop", Path.Combine(folder, "a.txt"), Path.Combine(folder, "b.md"), Path.Combine(folder, "d.DOCX"));
            string[] names = Names(list);
            // Only entries 1 and 2 come from the folder listing, whose order is not fixed, so just
            // those two are sorted before comparing.
            Array.Sort(names, 1, 2);
            // Duplicates are kept. The dropped b.md is left out, while d.DOCX is kept although it
            // does not exist, so the drop path filters by extension regardless of case and does
            // not check existence.
            Assert.Equal(new[] { "a.txt", "a.txt", "b.md", "a.txt", "d.DOCX" }, names);
            // Items hold full paths; Names strips them to file names for the comparisons above.
            Assert.Equal(Path.Combine(folder, "d.DOCX"), list.Items[4].Text);
            list.SelectedIndex = 1;
            driver.Call("RemoveSelectedButton_Click");
            // Removing the selected item at index 1 leaves 4 of the 5.
            Assert.Equal(4, list.Items.Count);
            driver.Call("ClearListButton_Click");
            Assert.Equal(0, list.Items.Count);
        }
    }

    [Fact]
    public void BatchConvertRewritesTextAndAppliesRulesToTheFirstThreeFiles()
    {
        using (var driver = new FormDriver("isEncode=0"))
        {
            // Written relative to the current directory, which FormDriver set to its own Dir. The
            // asserted results show a line "旧$新" turns 旧 into 新.
            File.WriteAllText("删除空行", "旧$新\r\n");
            string txt = Path.Combine(driver.Dir, "a.txt");
            string md = Path.Combine(driver.Dir, "b.md");
            string docx = Path.Combine(driver.Dir, "c.docx");
            string late = Path.Combine(driver.Dir, "d.txt");
            File.WriteAllText(txt, "<旧>");
            File.WriteAllText(md, "# 旧");
            MakeDocx(docx, "旧文");
            File.WriteAllText(late, "<旧>");
            var list = driver.Get<SkinListBox>("batchFileListBox");
            foreach (string path in new[] { txt, md, docx, late })
            {
                list.Items.Add(new SkinListBoxItem(path));
            }
            driver.Call("BatchConvertButton_Click");
            // The .txt ends HTML-encoded: the angle brackets become &lt; and &gt;, and the
            // character between them becomes a numeric reference.
            Assert.Equal("&lt;&#26087;&gt;", File.ReadAllText(txt));
            Assert.Equal("# 新", File.ReadAllText(md));
            using (WordprocessingDocument document = WordprocessingDocument.Open(docx, false))
            {
                Assert.Equal("新文", document.MainDocumentPart.Document.Body.InnerText);
            }
            // The fourth file is untouched, which is what the test name means by only the first
            // three.
            Assert.Equal("<旧>", File.ReadAllText(late));
        }
    }

    [Fact]
    public void ConvertListFollowsTheChosenCommand()
    {
        using (var driver = new FormDriver())
        {
            // Tab 4 holds the conversion page; the command indices listed next are those Run
            // passes in the other tests.
            driver.Get<SkinTabControl>("mainTabControl").SelectedIndex = 4;
            var commands = driver.Get<SkinListBox>("commandListBox");
            Assert.Equal(new[] { "PDF转Word", "PDF转TXT", "PDF转JPG", "Word转PDF", "Word转图片", "图片按宽度压缩" }, Names(commands));
            var list = driver.Get<SkinListBox>("convertFileListBox");
            driver.Call("ConvertAddFileButton_Click");
            // With no command chosen, adding a file only shows this one message and opens no
            // dialog.
            Assert.Equal("请先选择命令。", driver.Messages.Single());
            Drop(driver, "ConvertFileListBox_DragDrop", "/x/a.pdf");
            // A drop is also ignored without a command.
            Assert.Equal(0, list.Items.Count);

            string folder = Directory.CreateDirectory(Path.Combine(driver.Dir, "In")).FullName;
            File.WriteAllText(Path.Combine(folder, "a.pdf"), "");
            File.WriteAllText(Path.Combine(folder, "b.docx"), "");
            File.WriteAllText(Path.Combine(folder, "c.jpg"), "");
            commands.SelectedIndex = 3;
            Assert.False(driver.Get<TextBox>("widthTextBox").Visible);
            string filter = null;
            driver.OnDialog = dialog => { filter = ((FileDialog)dialog).Filter; FormDriver.Choose(dialog, Path.Combine(folder, "b.docx")); };
            driver.Call("ConvertAddFileButton_Click");
            // The file dialog's filter follows the chosen command: Word files for "Word转PDF".
            Assert.Equal("Doc|*.doc;*.docx", filter);
            driver.OnDialog = dialog => ChooseFolder(dialog, folder);
            driver.Call("ConvertAddFolderButton_Click");
            commands.SelectedIndex = 5;
            Assert.True(driver.Get<TextBox>("widthTextBox").Visible);
            driver.Call("ConvertAddFolderButton_Click");
            Drop(driver, "ConvertFileListBox_DragDrop", Path.Combine(folder, "a.pdf"), Path.Combine(folder, "B.PNG"));
            // Under Word→PDF the folder add takes only b.docx. Under image compression it takes
            // only c.jpg. The drop rejects a.pdf and keeps the missing B.PNG by extension,
            // regardless of case.
            Assert.Equal(new[] { "b.docx", "b.docx", "c.jpg", "B.PNG" }, Names(list));
            Assert.Equal(Path.Combine(folder, "B.PNG"), list.Items[3].Text);
            list.SelectedIndex = 0;
            driver.Call("ConvertRemoveButton_Click");
            Assert.Equal(3, list.Items.Count);
            driver.Call("ConvertClearButton_Click");
            Assert.Equal(0, list.Items.Count);
        }
    }

    [Fact]
    public void PdfCommandsMakeWordTextAndPageImages()
    {
        using (var driver = new FormDriver())
        {
            string pdf = Path.Combine(driver.Dir, "two.pdf");
            MakePdf(pdf, "First page", "Second page");
            Run(driver, 0, pdf);
            Run(driver, 1, pdf);
            string text = File.ReadAllText(Path.Combine(driver.Dir, "two.txt"));
            Assert.Contains("First page", text);
            Assert.Contains("Second page", text);
            Run(driver, 2, pdf);
            string[] pages = Saved(driver.Dir, "two", ".Jpeg");
            Assert.Equal(2, pages.Length);
            using (var page = new Bitmap(pages[0]))
            {
                // A Letter page is 8.5 in wide, so the test expects rendering at 168 dpi:
                // round(8.5 × 168) = 1428 pixels, compared at precision 0.
                Assert.Equal(Math.Round(8.5 * 168), page.Width, 0);
            }
            // Converting two.doc (written by command 0) back with Word→PDF writes two.pdf over the
            // original. The PDF opened next is therefore the round trip, and it must keep the page
            // break between the two texts.
            Run(driver, 3, Path.Combine(driver.Dir, "two.doc"));
            using (PdfDocument word = PdfDocument.Open(pdf))
            {
                string[] texts = word.GetPages().Select(p => p.Text).ToArray();
                Assert.Contains("First page", texts[0]);
                Assert.DoesNotContain("Second page", texts[0]);
                Assert.Contains(texts.Skip(1), later => later.Contains("Second page"));
            }
        }
    }

    [Fact]
    public void WordCommandsMakePdfAndPageImages()
    {
        using (var driver = new FormDriver())
        {
            string docx = Path.Combine(driver.Dir, "word.docx");
            MakeDocx(docx, "Word text");
            Run(driver, 3, docx);
            using (PdfDocument pdf = PdfDocument.Open(Path.Combine(driver.Dir, "word.pdf")))
            {
                Assert.Contains("Word text", pdf.GetPage(1).Text);
            }
            Run(driver, 4, docx);
            string[] pages = Saved(driver.Dir, "word", ".Jpeg");
            // The one-paragraph document renders to exactly one page image.
            Assert.Single(pages);
        }
    }

    [Fact]
    public void ImagesAreNarrowedToTheWidth()
    {
        using (var driver = new FormDriver())
        {
            string wide = Path.Combine(driver.Dir, "wide.jpg");
            string small = Path.Combine(driver.Dir, "small.jpg");
            new Bitmap(960, 600).Save(wide, ImageFormat.Jpeg);
            new Bitmap(300, 200).Save(small, ImageFormat.Jpeg);
            Run(driver, 5, wide, small);
            // The width box is never set by the test, so 480 is the value the form uses here. Only
            // the 960-pixel image is wider, so only one "480_" file is expected.
            Assert.Equal("480", driver.Get<TextBox>("widthTextBox").Text);
            string[] made = Saved(driver.Dir, "480_", ".jpg");
            Assert.Single(made);
            using (var image = new Bitmap(made[0]))
            {
                // The aspect ratio is kept: 600 × 480 / 960 = 300.
                Assert.Equal(new Size(480, 300), image.Size);
            }
        }
    }

    [Fact]
    public void TextIsDrawnIntoAJpgOnTheDesktop()
    {
        using (var driver = new FormDriver())
        {
            var box = driver.Get<RichTextBox>("imageTextBox");
            box.Text = "JPG 文字";
            driver.OnDialog = dialog => { ((ColorDialog)dialog).Color = Color.Red; FormDriver.Accept(dialog); };
            driver.Call("ForeColorLabel_Click");
            Assert.Equal(Color.Red.ToArgb(), box.ForeColor.ToArgb());
            driver.OnDialog = dialog => { ((ColorDialog)dialog).Color = Color.Yellow; FormDriver.Accept(dialog); };
            driver.Call("BackColorLabel_Click");
            Assert.Equal(Color.Yellow.ToArgb(), box.BackColor.ToArgb());
            var font = new Font(FontFamily.GenericSansSerif, 20);
            driver.OnDialog = dialog => { ((FontDialog)dialog).Font = font; FormDriver.Accept(dialog); };
            driver.Call("FontLabel_Click");
            Assert.Equal(20, box.SelectionFont.Size);

            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // The image goes to the real desktop, outside Dir, so existing JPGs are listed first
            // and the new one is found as the difference.
            string[] before = Saved(desktop, "", ".jpg");
            driver.Call("ToJpgButton_Click");
            string made = Saved(desktop, "", ".jpg").Except(before).Single();
            using (var image = new Bitmap(made))
            {
                Color corner = image.GetPixel(0, 0);
                // JPEG compression shifts colours, so the yellow background and, below, the red
                // text are matched with thresholds rather than exact values.
                Assert.True(corner.R > 200 && corner.G > 200 && corner.B < 80, corner.ToString());
                bool red = false;
                for (int x = 0; x < image.Width && !red; x++)
                {
                    for (int y = 0; y < image.Height && !red; y++)
                    {
                        Color c = image.GetPixel(x, y);
                        red = c.R > 200 && c.G < 80 && c.B < 80;
                    }
                }
                Assert.True(red);
            }
            // Dir is deleted when the driver is disposed, but the desktop is not, so the image is
            // removed here.
            File.Delete(made);
        }
    }

    private static string[] Saved(string folder, string prefix, string extension)
    {
        // With an empty prefix this matches every file with the extension.
        return Directory.GetFiles(folder, prefix + "*" + extension);
    }

    /// <summary>
    /// Selects the command by index and replaces the list contents directly, bypassing the
    /// extension checks of the add handlers.
    /// </summary>
    private static void Run(FormDriver driver, int command, params string[] files)
    {
        driver.Get<SkinListBox>("commandListBox").SelectedIndex = command;
        var list = driver.Get<SkinListBox>("convertFileListBox");
        list.Items.Clear();
        foreach (string file in files)
        {
            list.Items.Add(new SkinListBoxItem(file));
        }
        driver.Call("StartConvertButton_Click");
    }

    /// <summary>
    /// Builds the arguments a real file drop would carry and passes the form as sender, since Call
    /// only supplies (form, null) when no arguments are given.
    /// </summary>
    private static void Drop(FormDriver driver, string handler, params string[] files)
    {
        var data = new DataObject(DataFormats.FileDrop, files);
        driver.Call(handler, driver.Form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.Link));
    }

    private static void ChooseFolder(object dialog, string folder)
    {
        ((FolderBrowserDialog)dialog).SelectedPath = folder;
        FormDriver.Accept(dialog);
    }

    private static string[] Names(SkinListBox list)
    {
        return Enumerable.Range(0, list.Items.Count).Select(i => Path.GetFileName(list.Items[i].Text)).ToArray();
    }

    /// <summary>
    /// Writes a minimal document of one paragraph with one run holding the text.
    /// </summary>
    private static void MakeDocx(string path, string text)
    {
        using (WordprocessingDocument document = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
        {
            document.AddMainDocumentPart().Document = new Word.Document(new Word.Body(new Word.Paragraph(new Word.Run(new Word.Text(text)))));
        }
    }

    /// <summary>
    /// Adds one Letter page per string, with the text in 12 pt Helvetica at 72, 700 points from the
    /// lower-left corner.
    /// </summary>
    private static void MakePdf(string path, params string[] pages)
    {
        var builder = new PdfDocumentBuilder();
        var font = builder.AddStandard14Font(Standard14Font.Helvetica);
        foreach (string text in pages)
        {
            builder.AddPage(UglyToad.PdfPig.Content.PageSize.Letter).AddText(text, 12, new UglyToad.PdfPig.Core.PdfPoint(72, 700), font);
        }
        File.WriteAllBytes(path, builder.Build());
    }
}
