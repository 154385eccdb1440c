// Stand-in for Spire.Doc, a paid library that no registry serves here. Saving a Word document as
// PDF is handed on to LibreOffice (headless).
namespace Spire.Doc
{
    public enum FileFormat
    {
        PDF
    }

    public class Document
    {
        private string source;

        public void LoadFromFile(string path)
        {
            source = path;
        }

        public void SaveToFile(string path, FileFormat format)
        {
            Spire.Pdf.LibreOffice.Convert(source, path, "pdf", string.Empty);
        }
    }
}
