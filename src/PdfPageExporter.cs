using System;
using System.IO;
using System.Drawing.Imaging;

using O2S.Components.PDFRender4NET;
using CCWin;
using System.Windows.Forms;

/// <summary>
/// PDF工具
/// </summary>
public static partial class PdfPageExporter
{
    /// <summary>
    /// 获取PDF文件的总页数
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static int GetPageCount(String path)
    {
        using (PDFFile pdfile = PDFFile.Open(path))
        {
            return pdfile.PageCount;
        }
    }

    /// <summary>
    /// 转换PdfPage为图片
    /// </summary>
    /// <param name="path">PDF文件路径</param>
    /// <param name="outDir">输出目录，如"d:/imgs/"</param>
    /// <param name="fileName">输出文件名前缀，生成的图片为前缀加页码</param>
    /// <param name="startPage">转换起始页码</param>
    /// <param name="endPage">结束页码</param>
    /// <param name="imageFormat">转换后图片的格式</param>
    /// <param name="compression">转换位图的分辨率级别</param>
    public static void ExportPages(String path, String outDir, String fileName, int startPage, int endPage, ImageFormat imageFormat, ImageScale compression)
    {
        using (PDFFile pdfile = PDFFile.Open(path))
        {
            if (!Directory.Exists(outDir))
            {
                Directory.CreateDirectory(outDir);
            }
            // Page numbers are 1-based here. Zero or negative start values are raised to the first
            // page.
            if (startPage <= 0)
            {
                startPage = 1;
            }

            // An end page past the last page is clamped to the page count, so the loop never asks the
            // renderer for a page that does not exist.
            if (endPage > pdfile.PageCount)
            {
                endPage = pdfile.PageCount;
            }
            if (startPage > endPage)
            {
                int page = startPage;
                startPage = endPage;
                endPage = Math.Min(page, pdfile.PageCount);
            }
            //将 PDF 文件的指定页生成图像,pageIndex的参数从0开始
            for (int pageIndex = startPage; pageIndex <= endPage; pageIndex++)
            {
                // The renderer takes a 0-based index, hence the minus one. The resolution is 56 times
                // the numeric value of the scale, so a scale of 2 renders at 112.
                // Each bitmap is disposed inside the loop, so only one page image is held in memory at
                // a time.
                using (System.Drawing.Bitmap bitmap = pdfile.GetPageImage(pageIndex - 1, 56 * (int)compression))
                {
                    bitmap.Save((outDir + fileName + pageIndex.ToString() + "." + imageFormat.ToString()).Replace('\\', Path.DirectorySeparatorChar), imageFormat);
                }
            }
        }
    }
}
