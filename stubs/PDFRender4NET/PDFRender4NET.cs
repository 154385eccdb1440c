// Stand-in for O2S.Components.PDFRender4NET, which no registry serves. Page counts come from pdfinfo
// and page images from pdftoppm (poppler-utils).
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace O2S.Components.PDFRender4NET
{
    /// <summary>
    /// Reads the page count from pdfinfo's "Pages:" line, then renders each requested page with
    /// pdftoppm to a temporary PNG, copies it into a Bitmap and deletes the file.
    /// </summary>
    public class PDFFile : IDisposable
    {
        private readonly string path;

        private PDFFile(string path)
        {
            this.path = path;
            Match match = Regex.Match(ExternalProgram.Run("pdfinfo", "\"" + path + "\""), @"^Pages:\s*(\d+)", RegexOptions.Multiline);
            if (!match.Success)
            {
                throw new IOException("不是可读的 PDF 文件：" + path);
            }
            PageCount = int.Parse(match.Groups[1].Value);
        }

        public static PDFFile Open(string path)
        {
            return new PDFFile(path);
        }

        public int PageCount { get; private set; }

        /// <summary>页序号从 0 开始。</summary>
        public Bitmap GetPageImage(int pageIndex, float dpi)
        {
            string prefix = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            int page = pageIndex + 1;
            ExternalProgram.Run("pdftoppm", string.Format(CultureInfo.InvariantCulture, "-png -singlefile -r {0} -f {1} -l {1} \"{2}\" \"{3}\"", dpi, page, path, prefix));
            string file = prefix + ".png";
            try
            {
                using (var image = new Bitmap(file))
                {
                    return new Bitmap(image);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        public void Dispose()
        {
        }
    }
}
