/*
 * Turns a Word document into page images. Spire.Doc saves the document as a PDF in a fresh
 * temporary folder, then pages 1 through the PDF's page count go to PdfPageExporter.ExportPages as
 * JPEG at ImageScale.Three. The folder is deleted even if a step throws.
 */
using System;
using System.Drawing.Imaging;
using System.IO;

/// <summary>
/// Word文档转图片
/// </summary>
public sealed class DocumentConverter
{
    /// <summary>
    /// Word先转为临时目录里的PDF，再逐页导出为JPG，文件名为outPrefix加页码
    /// </summary>
    /// <param name="wordPath"></param>
    /// <param name="outPrefix"></param>
    public void ConvertToImage(string wordPath, string outPrefix)
    {
        string work = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(work);
        try
        {
            string pdf = Path.Combine(work, Path.GetFileNameWithoutExtension(wordPath) + @".pdf");
            var document = new Spire.Doc.Document();
            document.LoadFromFile(wordPath);
            document.SaveToFile(pdf, Spire.Doc.FileFormat.PDF);
            // cut splits outPrefix just after its last slash or backslash. For example,
            // C:\out\page gives folder C:\out\ and prefix page; a prefix with no slash gives cut 0
            // and an empty folder.
            int cut = outPrefix.LastIndexOfAny(new[] { '\\', '/' }) + 1;
            PdfPageExporter.ExportPages(pdf, outPrefix.Substring(0, cut), outPrefix.Substring(cut), 1, PdfPageExporter.GetPageCount(pdf), ImageFormat.Jpeg, PdfPageExporter.ImageScale.Three);
        }
        finally
        {
            Directory.Delete(work, true);
        }
    }
}
