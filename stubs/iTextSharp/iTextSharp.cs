// Stand-in for iTextSharp (namespaces iTextSharp.text, .pdf, .pdf.parser), which no registry serves
// here in the form the code calls. Reading a PDF's page text is handed on to PdfPig.
using System;
using UglyToad.PdfPig;

namespace iTextSharp.text
{
}

namespace iTextSharp.text.pdf
{
    public class PdfReader
    {
        internal PdfDocument Document;

        public PdfReader(string path)
        {
            Document = PdfDocument.Open(path);
        }

        public int NumberOfPages
        {
            get { return Document.NumberOfPages; }
        }

        public void Close()
        {
            Document.Dispose();
        }
    }
}

namespace iTextSharp.text.pdf.parser
{
    public static class PdfTextExtractor
    {
        /// <summary>页码从 1 开始；每个文字行以换行结束。</summary>
        public static string GetTextFromPage(iTextSharp.text.pdf.PdfReader reader, int page)
        {
            var lines = new System.Text.StringBuilder();
            var words = reader.Document.GetPage(page).GetWords();
            double lastY = double.NaN;
            foreach (var word in words)
            {
                double y = Math.Round(word.BoundingBox.Bottom, 1);
                if (!double.IsNaN(lastY))
                {
                    lines.Append(Math.Abs(y - lastY) > 1 ? "\n" : " ");
                }
                lines.Append(word.Text);
                lastY = y;
            }
            if (lines.Length > 0)
            {
                lines.Append('\n');
            }
            return lines.ToString();
        }
    }
}
