/*
 * Provides stateless static text-layout helpers. Regexes handle blank lines, spaces, indents and
 * joining OCR-broken lines. VB's Strings.StrConv does width and Chinese script conversion. One
 * helper removes every line of a word-list file from a text, and another downloads a page as
 * UTF-8. Only RemoveBlankLines uses the shared LineBreaks array.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

/// <summary>
/// 文本排版工具
/// </summary>
public static class Tools
{
    /// <summary>
    /// Split tries separators in array order at each position, so \r\n listed before \n is taken as
    /// one break and leaves no stray \r.
    /// </summary>
    private static readonly string[] LineBreaks = { "\r\n", "\n" };

    /// <summary>
    /// 文件不存在或只有空白时为真
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static bool IsEmptyFile(string path)
    {
        // Trim counts any Unicode white space, including U+3000, as empty.
        return !File.Exists(path) || File.ReadAllText(path).Trim().Length == 0;
    }

    /// <summary>
    /// 从文本中删除文件里每个非空行
    /// </summary>
    /// <param name="text"></param>
    /// <param name="file"></param>
    /// <returns></returns>
    public static string DelStringFromSingleFile(string text, string file)
    {
        if (!File.Exists(file))
        {
            return text;
        }
        // Each non-empty line is removed wherever it occurs, in file order, with its own leading
        // and trailing spaces as part of the search.
        foreach (string line in File.ReadAllLines(file))
        {
            if (line.Length > 0)
            {
                text = text.Replace(line, string.Empty);
            }
        }
        return text;
    }

    /// <summary>
    /// 删除空行和只有空白的行
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static string RemoveBlankLines(string text)
    {
        var result = new StringBuilder();
        foreach (string line in text.Split(LineBreaks, StringSplitOptions.None))
        {
            if (line.Trim().Length > 0)
            {
                // Kept lines are rejoined with \r\n and no break is added after the last line.
                result.Append(result.Length > 0 ? "\r\n" : string.Empty).Append(line);
            }
        }
        return result.ToString();
    }

    /// <summary>
    /// 删除段首空格
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static string RemoveParaSpace(string text)
    {
        // Multiline anchors ^ at every line start; only spaces, tabs and U+3000 are stripped.
        return Regex.Replace(text, @"^[ \t\u3000]+", string.Empty, RegexOptions.Multiline);
    }

    /// <summary>
    /// 删除段内空格
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static string RemoveSpaceInPara(string text)
    {
        return Regex.Replace(text, @"[ \t\u3000]+", string.Empty);
    }

    /// <summary>
    /// 段首缩进两个全角空格
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static string UseIndentBeforePara(string text)
    {
        return Regex.Replace(text, @"^[ \t\u3000]*(?=[^\r\n])", "\u3000\u3000", RegexOptions.Multiline);
    }

    /// <summary>
    /// 删除OCR断行：行尾不是句末标点时与下一行相连
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static string RemoveOCREnter(string text)
    {
        // A break is removed unless it follows sentence-ending punctuation, so "一\n二。\n三" becomes
        // "一二。\n三". \r is in the set so the \n of a kept \r\n is not removed on its own. Breaks of
        // empty lines are removed as well.
        return Regex.Replace(text, "(?<![。！？；：…”」』.!?\r])\r?\n", string.Empty);
    }

    /// <summary>
    /// 全角转半角
    /// </summary>
    public static string QuanjiaoZhuanBanjiao(string text)
    {
        // A LocaleID of 0 makes StrConv use the system's locale.
        return Strings.StrConv(text, VbStrConv.Narrow, 0);
    }

    /// <summary>
    /// 半角转全角
    /// </summary>
    public static string BanjiaoZhuanQuanjiao(string text)
    {
        return Strings.StrConv(text, VbStrConv.Wide, 0);
    }

    /// <summary>
    /// 繁体转简体
    /// </summary>
    public static string FantiZhuanJianti(string text)
    {
        return Strings.StrConv(text, VbStrConv.SimplifiedChinese, 0);
    }

    /// <summary>
    /// 简体转繁体
    /// </summary>
    public static string JiantiZhuanFanti(string text)
    {
        return Strings.StrConv(text, VbStrConv.TraditionalChinese, 0);
    }

    /// <summary>
    /// 读取网页文本（UTF-8）
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    public static string GetHtml(string url)
    {
        using (var client = new WebClient())
        {
            client.Encoding = Encoding.UTF8;
            return client.DownloadString(url);
        }
    }
}
