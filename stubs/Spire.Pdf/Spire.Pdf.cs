// Stand-in for Spire.Pdf, a paid library that no registry serves here. Saving a PDF as a Word
// document takes its text out with poppler's pdftotext (a form feed between pages) and hands that
// on to LibreOffice's text import (headless), which starts a new page at each form feed but the last.
using System;
using System.IO;

namespace Spire.Pdf
{
    public enum FileFormat
    {
        DOC
    }

    public class PdfDocument
    {
        private string source;

        public void LoadFromFile(string path)
        {
            source = path;
        }

        public void SaveToFile(string path, FileFormat format)
        {
            string text = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                File.WriteAllText(text, ExternalProgram.Run("pdftotext", "-enc UTF-8 \"" + source + "\" -").TrimEnd('\f'));
                LibreOffice.Convert(text, path, "doc", "\"--infilter=Text (encoded):UTF8,,,\"");
            }
            finally
            {
                File.Delete(text);
            }
        }
    }

    /// <summary>以无界面的 LibreOffice 转换文件，Spire.Doc 的替身也用它。</summary>
    internal static class LibreOffice
    {
        internal static void Convert(string source, string target, string format, string options)
        {
            string work = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            try
            {
                string arguments = string.Format("-env:UserInstallation=file://{0}/profile --headless {1} --convert-to {2} --outdir \"{0}\" \"{3}\"",
                    work, options, format, source);
                ExternalProgram.Run("soffice", arguments);
                string result = Path.Combine(work, Path.GetFileNameWithoutExtension(source) + "." + format);
                if (!File.Exists(result))
                {
                    throw new IOException("LibreOffice 未能转换：" + source);
                }
                File.Copy(result, target, true);
            }
            finally
            {
                Directory.Delete(work, true);
            }
        }
    }
}
