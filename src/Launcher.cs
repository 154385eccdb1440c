using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

/// <summary>
/// 文本转换工具
/// </summary>
public static class Launcher
{
    /// <summary>
    /// HTML编码：&amp; &lt; &gt; &quot; 及所有大于U+007F的字符转为十进制实体
    /// </summary>
    public static string HtmlEncode(string text)
    {
        // Order matters: escaping first produces only ASCII entities, which the second pass leaves
        // alone, so "<é" becomes "&lt;&#233;".
        return ToDecimalEntities(EncodeSpecialChars(text), 0x80);
    }

    /// <summary>
    /// 编码不小于codePoint的字符为十进制实体
    /// </summary>
    public static string ToDecimalEntities(string text, int codePoint)
    {
        var result = new StringBuilder();
        foreach (char c in text)
        {
            // The loop works per UTF-16 code unit, so a character outside the Basic Multilingual
            // Plane becomes two entities, one for each surrogate.
            if (c >= codePoint)
            {
                result.Append(@"&#").Append((int)c).Append(';');
            }
            else
            {
                result.Append(c);
            }
        }
        return result.ToString();
    }

    /// <summary>
    /// 按规则文件逐行替换，每行为“查找+分隔符+替换”；没有规则文件时不替换
    /// </summary>
    public static string ReplaceByRules(string text, string rulesFile, string separator, Encoding encoding)
    {
        if (!File.Exists(rulesFile))
        {
            return text;
        }
        foreach (string line in File.ReadAllLines(rulesFile, encoding))
        {
            // The search is ordinal and only the first separator splits, so the replacement part
            // may itself contain the separator. With separator "=>", the line "foo=>bar" replaces
            // foo with bar, while a line "foo" with no separator deletes foo.
            int index = line.IndexOf(separator, StringComparison.Ordinal);
            string find = index < 0 ? line : line.Substring(0, index);
            // An empty find is skipped because string.Replace throws on an empty old value; this
            // covers blank lines and lines that start with the separator.
            if (find.Length > 0)
            {
                // Rules run in file order on the running result, so a later rule also sees text
                // produced by earlier ones.
                text = text.Replace(find, index < 0 ? string.Empty : line.Substring(index + separator.Length));
            }
        }
        return text;
    }

    /// <summary>
    /// 以指定编码读取文件
    /// </summary>
    public static string ReadText(string path, Encoding encoding)
    {
        return File.ReadAllText(path, encoding);
    }

    /// <summary>
    /// 把规则文件的替换直接用于文档：Word文档逐个文字元素替换，其他文件按UTF-8文本替换
    /// </summary>
    public static void ReplaceInFile(string path, string rulesFile, string separator)
    {
        // Matching is on the lower-cased extension, so ".DOCX" also takes the Word path.
        string extension = Path.GetExtension(path).ToLower();
        if (extension == @".docx" || extension == @".doc")
        {
            using (WordprocessingDocument document = WordprocessingDocument.Open(path, true))
            {
                // Each Text element is replaced on its own, so a find string is only matched
                // inside one element.
                foreach (Text element in document.MainDocumentPart.Document.Descendants<Text>())
                {
                    element.Text = ReplaceByRules(element.Text, rulesFile, separator, Encoding.UTF8);
                }
                // Save writes the changed document XML into the package, which was opened with
                // editing enabled; leaving the using block disposes the package and commits it to
                // the file.
                document.MainDocumentPart.Document.Save();
            }
            return;
        }
        // Encoding.UTF8 makes WriteAllText emit a byte-order mark at the start of the rewritten
        // file.
        File.WriteAllText(path, ReplaceByRules(File.ReadAllText(path, Encoding.UTF8), rulesFile, separator, Encoding.UTF8));
    }

    /// <summary>
    /// 读取工作目录下设置文件的“键=值”行，每个键都有一项，缺少的为空串
    /// </summary>
    public static Dictionary<string, string> LoadSettings(string settingsFile, List<string> keys)
    {
        // Only the listed keys come back, and a key listed twice yields one entry. For example,
        // keys [a, b] over a file holding a=1 give a→"1" and b→"".
        Dictionary<string, string> stored = ReadSettings(settingsFile);
        var settings = new Dictionary<string, string>();
        foreach (string key in keys)
        {
            string value;
            settings[key] = stored.TryGetValue(key, out value) ? value : string.Empty;
        }
        return settings;
    }

    /// <summary>
    /// 把这些键写入设置文件，其他键的行保留
    /// </summary>
    public static void SaveSettings(string settingsFile, Hashtable values)
    {
        // Existing lines are kept in order unless their text before the first '=' is a key being
        // saved; lines without '=' are kept as well. Saved keys are then appended, so a rewritten
        // key moves to the end of the file.
        var lines = new List<string>();
        if (File.Exists(settingsFile))
        {
            foreach (string line in File.ReadAllLines(settingsFile, Encoding.UTF8))
            {
                int index = line.IndexOf('=');
                if (index < 0 || !values.ContainsKey(line.Substring(0, index)))
                {
                    lines.Add(line);
                }
            }
        }
        foreach (DictionaryEntry entry in values)
        {
            // Hashtable enumeration order is not defined, so the appended lines can come out in
            // any order.
            lines.Add(entry.Key + @"=" + entry.Value);
        }
        File.WriteAllLines(settingsFile, lines.ToArray(), Encoding.UTF8);
    }

    private static Dictionary<string, string> ReadSettings(string settingsFile)
    {
        var settings = new Dictionary<string, string>();
        if (File.Exists(settingsFile))
        {
            foreach (string line in File.ReadAllLines(settingsFile, Encoding.UTF8))
            {
                int index = line.IndexOf('=');
                // index > 0 skips lines with no '=' and lines with an empty key. Only the first
                // '=' splits, so a=b=c stores key a with value b=c, and a later duplicate key
                // overwrites an earlier one.
                if (index > 0)
                {
                    settings[line.Substring(0, index)] = line.Substring(index + 1);
                }
            }
        }
        return settings;
    }

    /// <summary>
    /// 每个换行前加&lt;br/&gt;
    /// </summary>
    public static string AddBreakTags(string text)
    {
        // $0 puts the matched break back after the tag, so both \r\n and a bare \n are kept.
        return Regex.Replace(text, "\r?\n", @"<br/>$0");
    }

    /// <summary>
    /// 全角转半角；标志为"1"时再把汉字转为十进制实体
    /// </summary>
    public static string ToHalfWidth(string text, string decimalFlag)
    {
        // Narrowing runs first, so full-width letters and digits are already ASCII before the
        // entity step.
        text = Tools.QuanjiaoZhuanBanjiao(text);
        if (decimalFlag == @"1")
        {
            // Only the CJK Unified Ideographs block is converted; for example, 中 (U+4E2D) becomes
            // &#20013;.
            text = Regex.Replace(text, @"[\u4e00-\u9fff]", m => @"&#" + (int)m.Value[0] + @";");
        }
        return text;
    }

    /// <summary>
    /// 制表符转四个&amp;nbsp;，两个以上连续空格逐个转为&amp;nbsp;
    /// </summary>
    public static string EncodeSpaces(string text)
    {
        text = text.Replace("\t", @"&nbsp;&nbsp;&nbsp;&nbsp;");
        // Tabs go first so their entities are untouched by the space pass. Insert with a count
        // repeats &nbsp; once per space, so three spaces give three entities, while a single space
        // stays as it is.
        return Regex.Replace(text, @" {2,}", m => new StringBuilder().Insert(0, @"&nbsp;", m.Length).ToString());
    }

    /// <summary>
    /// HTML解码
    /// </summary>
    public static string HtmlDecode(string text)
    {
        return HttpUtility.HtmlDecode(text);
    }

    /// <summary>
    /// 只编码&amp; &lt; &gt; &quot;
    /// </summary>
    public static string EncodeSpecialChars(string text)
    {
        // & must be replaced first; otherwise the & inside a freshly made &lt; would be escaped
        // again into &amp;lt;.
        return text.Replace(@"&", @"&amp;").Replace(@"<", @"&lt;").Replace(@">", @"&gt;").Replace("\"", @"&quot;");
    }

    /// <summary>
    /// 连续换行合并为一个
    /// </summary>
    public static string MergeLineBreaks(string text)
    {
        // Both \r\n and \n pairs are matched and always replaced by \r\n, so "a\n\n\nb" becomes
        // "a\r\nb". A single break keeps its original form.
        return Regex.Replace(text, "(\r?\n){2,}", "\r\n");
    }

    /// <summary>
    /// 连续空格（半角或全角）合并为一个空格
    /// </summary>
    public static string MergeSpaces(string text)
    {
        // Mixed runs, such as an ASCII space followed by U+3000, also collapse to one ASCII space.
        return Regex.Replace(text, @"[ \u3000]+", @" ");
    }

    /// <summary>
    /// &amp;lt; &amp;gt; &amp;quot; 还原
    /// </summary>
    public static string DecodeSpecialChars(string text)
    {
        // &amp; is left encoded.
        return text.Replace(@"&lt;", @"<").Replace(@"&gt;", @">").Replace(@"&quot;", "\"");
    }

    /// <summary>
    /// 压缩CSS
    /// </summary>
    public static string CompressCss(string text)
    {
        text = Regex.Replace(text, @"/\*.*?\*/", string.Empty, RegexOptions.Singleline);
        text = Regex.Replace(text, @"\s+", @" ");
        return Regex.Replace(text, @"\s*([{}:;,])\s*", @"$1");
    }

    /// <summary>
    /// 删除数字之间的连字符和空格
    /// </summary>
    public static string RemoveDigitSeparators(string text)
    {
        // The lookarounds keep the digits themselves out of the match, so only the separators go;
        // "010-1234 5678" becomes "01012345678".
        return Regex.Replace(text, @"(?<=\d)[- ]+(?=\d)", string.Empty);
    }

    /// <summary>
    /// MD5，32位小写
    /// </summary>
    public static string Md5(string text)
    {
        using (MD5 md5 = MD5.Create())
        {
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
            // BitConverter gives upper-case hex pairs joined by dashes. Dropping the dashes and
            // lower-casing yields the 32-character form.
            return BitConverter.ToString(hash).Replace(@"-", string.Empty).ToLower();
        }
    }

    /// <summary>
    /// 大于U+007F的字符转为\uXXXX
    /// </summary>
    public static string ToUnicodeEscapes(string text)
    {
        // x4 pads to four lower-case hex digits. A surrogate pair becomes two escapes, which
        // DecodeUnicodeEscapes turns back into the same pair.
        return Regex.Replace(text, @"[^\u0000-\u007f]", m => @"\u" + ((int)m.Value[0]).ToString(@"x4"));
    }

    /// <summary>
    /// URL编码（UTF-8）
    /// </summary>
    public static string UrlEncode(string text)
    {
        return HttpUtility.UrlEncode(text, Encoding.UTF8);
    }

    /// <summary>
    /// &amp;#N; 与 &amp;#xH; 还原为字符
    /// </summary>
    public static string DecodeNumericEntities(string text)
    {
        // A group starting with a lower-case x is read as hex and anything else as decimal, so
        // &#65; and &#x41; both give A. An upper-case &#X41; is not matched.
        return Regex.Replace(text, @"&#(x[0-9a-fA-F]+|[0-9]+);", m => m.Groups[1].Value[0] == 'x'
            ? ((char)int.Parse(m.Groups[1].Value.Substring(1), NumberStyles.HexNumber)).ToString()
            : ((char)int.Parse(m.Groups[1].Value)).ToString());
    }

    /// <summary>
    /// \uXXXX 还原为字符
    /// </summary>
    public static string DecodeUnicodeEscapes(string text)
    {
        return Regex.Replace(text, @"\\u([0-9a-fA-F]{4})", m => ((char)int.Parse(m.Groups[1].Value, NumberStyles.HexNumber)).ToString());
    }

    /// <summary>
    /// 每行去首尾空白，删除空行，连续空格合并为一个
    /// </summary>
    public static string TidyLines(string text)
    {
        var lines = new List<string>();
        // Splitting on \r?\n accepts either break style, and the output is always rejoined with
        // \r\n. Trim removes all edge white space, but only runs of ASCII spaces inside a line are
        // collapsed.
        foreach (string line in Regex.Split(text, "\r?\n"))
        {
            string trimmed = Regex.Replace(line.Trim(), @" {2,}", @" ");
            if (trimmed.Length > 0)
            {
                lines.Add(trimmed);
            }
        }
        return string.Join("\r\n", lines.ToArray());
    }

    /// <summary>
    /// Markdown转HTML
    /// </summary>
    public static string MarkdownToHtml(string markdown)
    {
        return Markdig.Markdown.ToHtml(markdown);
    }

    /// <summary>
    /// 每个非空行包上&lt;p&gt;&lt;/p&gt;，换行保留
    /// </summary>
    public static string WrapParagraphs(string text)
    {
        // Multiline anchors ^ at every line start, and [^\r\n]+ needs at least one character.
        // Empty lines stay unwrapped, the breaks are kept, and a line of only spaces is still
        // wrapped.
        return Regex.Replace(text, @"^([^\r\n]+)", @"<p>$1</p>", RegexOptions.Multiline);
    }

    /// <summary>
    /// 删除所有空格（半角、全角）和制表符
    /// </summary>
    public static string RemoveSpaces(string text)
    {
        // The delegate also removes tabs and U+3000 ideographic spaces.
        return Tools.RemoveSpaceInPara(text);
    }

    /// <summary>
    /// 汉字转为十六进制实体
    /// </summary>
    public static string ToHexEntities(string text)
    {
        // The hex is lower-case and unpadded, so 中 becomes &#x4e2d;.
        return Regex.Replace(text, @"[\u4e00-\u9fff]", m => @"&#x" + ((int)m.Value[0]).ToString(@"x") + @";");
    }

    /// <summary>
    /// 打开目标
    /// </summary>
    public static void Start(string target)
    {
        // With .NET Framework's default of shell execution, a document path or URL opens in its
        // associated program.
        Process.Start(target);
    }
}
