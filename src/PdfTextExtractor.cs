/*
 * Returns the text of every page of a PDF file as one string, with pages joined end to end and no
 * separator.
 */
using System;


using iTextSharp.text.pdf.parser;
using iTextSharp.text.pdf;
using iTextSharp.text;

/// <summary>
/// PDF工具
/// </summary>
public static class PdfTextExtractor
{
    /// <summary>
    /// 从PDF文件中获取文本
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static string ExtractPdfText(String path)
    {
        PdfReader reader = new PdfReader(path);//新建一个PDF解析读取对象
        int pageCount = reader.NumberOfPages;
        String text = string.Empty; 

        try
        {
            // iTextSharp numbers pages from 1, so a 3-page file reads pages 1, 2 and 3.
            for (int i = 1; i <= pageCount; i++)
            {
                text += iTextSharp.text.pdf.parser.PdfTextExtractor.GetTextFromPage(reader, i);
            }
        }
        finally
        {
            // Errors from Close are swallowed so they cannot replace an exception from the loop.
            try
            {
                reader.Close();
            }
            catch
            {
            }
        }

        return text;
    }
}
