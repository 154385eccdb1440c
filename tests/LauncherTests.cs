/*
 * Checks the static text helpers on Launcher and a few on Tools by feeding fixed inputs and
 * comparing exact outputs. It also covers the file-based helpers: a rules file of find-and-replace
 * lines applied to strings, Word documents and text files, a key=value settings file, and a word
 * list whose lines are deleted from text. Each file test creates its own temporary files and
 * deletes them at the end.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

public class LauncherTests
{
    [Fact]
    public void EncodersEscapeMarkupAndNonAscii()
    {
        Assert.Equal("&lt;a href=&quot;x&quot;&gt;&amp;&#20013;&#233;", Launcher.HtmlEncode("<a href=\"x\">&中é"));
        // The second argument splits the characters: é (0xE9) lies below 0x4e00 and stays, while 中
        // (0x4E2D) does not and becomes &#20013;.
        Assert.Equal("é&#20013;", Launcher.ToDecimalEntities("é中", 0x4e00));
        Assert.Equal("&lt;&amp;&gt;&quot;中", Launcher.EncodeSpecialChars("<&>\"中"));
        Assert.Equal("a\\u00e9\\u4e2d", Launcher.ToUnicodeEscapes("aé中"));
        Assert.Equal("a&#x4e2d;é", Launcher.ToHexEntities("a中é"));
        // A space becomes '+', '/' becomes lower-case %2f, and 中 becomes its three UTF-8 bytes e4
        // b8 ad.
        Assert.Equal("a+b%2f%e4%b8%ad", Launcher.UrlEncode("a b/中"));
        Assert.Equal("e10adc3949ba59abbe56e057f20f883e", Launcher.Md5("123456"));
        // With "1" the full-width letters, digit and comma turn half-width and 中 is also written
        // as a decimal entity; with "0" on the next line 中 is left as it is.
        Assert.Equal("AB1,&#20013;", Launcher.ToHalfWidth("ＡＢ１，中", "1"));
        Assert.Equal("AB1,中", Launcher.ToHalfWidth("ＡＢ１，中", "0"));
        Assert.Equal("ＡＢ１", Tools.BanjiaoZhuanQuanjiao("AB1"));
    }

    [Fact]
    public void DecodersRestoreCharacters()
    {
        Assert.Equal("中A文", Launcher.DecodeNumericEntities("&#20013;A&#x6587;"));
        Assert.Equal("中文x", Launcher.DecodeUnicodeEscapes("\\u4e2d\\u6587x"));
        Assert.Equal("<é & \"", Launcher.HtmlDecode("&lt;&eacute; &amp; &quot;"));
        Assert.Equal("<b>\"&amp;", Launcher.DecodeSpecialChars("&lt;b&gt;&quot;&amp;"));
    }

    [Fact]
    public void WhitespaceAndLineRules()
    {
        // A tab becomes four &nbsp;, a lone space stays a space, and each space of the run of
        // three becomes &nbsp;.
        Assert.Equal("&nbsp;&nbsp;&nbsp;&nbsp;a b&nbsp;&nbsp;&nbsp;c", Launcher.EncodeSpaces("\ta b   c"));
        // LF-only runs collapse too, and every kept break comes out as CRLF, so "b\n\nc" gives
        // "b\r\nc".
        Assert.Equal("a\r\nb\r\nc", Launcher.MergeLineBreaks("a\r\n\r\n\r\nb\n\nc"));
        Assert.Equal("a b c", Launcher.MergeSpaces("a  \u3000b c"));
        Assert.Equal("a b\r\nc", Launcher.TidyLines("  a   b \r\n\r\n\tc"));
        Assert.Equal("abc", Launcher.RemoveSpaces("a \u3000b\tc"));
        // Hyphens are dropped between digits even with spaces around them, as in "7 - 111", while
        // "a-b" keeps its hyphen.
        Assert.Equal("9787111 a-b 1", Launcher.RemoveDigitSeparators("978-7 - 111 a-b 1"));
        Assert.Equal("a{color:red;b:1}", Launcher.CompressCss("a /* x */ {\r\n  color : red ;\n  b: 1 }"));
        Assert.Equal("<p>a</p>\r\n\r\n<p>b</p>", Launcher.WrapParagraphs("a\r\n\r\nb"));
        Assert.Equal("a<br/>\r\nb<br/>\nc", Launcher.AddBreakTags("a\r\nb\nc"));
    }

    [Fact]
    public void RulesFileReplacesInLineOrder()
    {
        string rules = Path.GetTempFileName();
        File.WriteAllText(rules, "ab$x$y\r\n\r\nxy$z\r\ngone\r\n", Encoding.UTF8);
        // Each nonblank line splits at its first "$", so "ab$x$y" maps ab to x$y, and "gone" has
        // no separator and is deleted. Trace: abxy-ab- becomes x$yxy-x$y-, then x$yz-x$y-, and
        // deleting gone leaves two spaces, which the Replace folds into one.
        Assert.Equal("x$yz-x$y- keep", Launcher.ReplaceByRules("abxy-ab- gone keep", rules, "$", Encoding.UTF8).Replace("  ", " "));
        File.Delete(rules);
    }

    [Fact]
    public void RulesApplyInPlaceToWordDocumentsAndTextFiles()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string rules = Path.Combine(dir, "rules");
        File.WriteAllText(rules, "旧$新\r\n");
        string docx = Path.Combine(dir, "a.docx");
        using (WordprocessingDocument document = WordprocessingDocument.Create(docx, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
        {
            document.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(new Run(new Text("旧的文字")))));
        }
        string txt = Path.Combine(dir, "a.md");
        File.WriteAllText(txt, "# 旧");
        // ReplaceInFile takes no encoding and edits in place: the .docx through its main document
        // text, the .md as plain text.
        Launcher.ReplaceInFile(docx, rules, "$");
        Launcher.ReplaceInFile(txt, rules, "$");
        using (WordprocessingDocument document = WordprocessingDocument.Open(docx, false))
        {
            Assert.Equal("新的文字", document.MainDocumentPart.Document.Body.InnerText);
        }
        Assert.Equal("# 新", File.ReadAllText(txt));
        Directory.Delete(dir, true);
    }

    [Fact]
    public void SettingsFileIsReadAndWrittenByKey()
    {
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        var keys = new List<string> { "a", "b", "c" };
        // A file that doesn't exist yet gives an empty value for each requested key.
        Assert.Equal(new[] { "", "", "" }, new List<string>(Launcher.LoadSettings(file, keys).Values).ToArray());
        File.WriteAllLines(file, new[] { "a=1", "other=x=y", "b=2" });
        // Saving overwrites b, adds c and leaves a and other in place, hence four lines below;
        // other=x=y reads back as x=y because only the first '=' splits a line.
        Launcher.SaveSettings(file, new Hashtable { { "b", "3" }, { "c", "" } });
        Dictionary<string, string> read = Launcher.LoadSettings(file, new List<string> { "a", "b", "c", "other", "missing" });
        Assert.Equal("1", read["a"]);
        Assert.Equal("3", read["b"]);
        Assert.Equal("", read["c"]);
        Assert.Equal("x=y", read["other"]);
        Assert.Equal("", read["missing"]);
        Assert.Equal(4, File.ReadAllLines(file).Length);
        File.Delete(file);
    }

    [Fact]
    public void ReplacementDictionaryRemovesItsLines()
    {
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        // A missing file counts as empty, and so does one holding only blank or whitespace lines;
        // with a missing file the text comes back unchanged.
        Assert.True(Tools.IsEmptyFile(file));
        Assert.Equal("keep", Tools.DelStringFromSingleFile("keep", file));
        File.WriteAllText(file, " \r\n\t\r\n");
        Assert.True(Tools.IsEmptyFile(file));
        File.WriteAllText(file, "广告\r\n\r\n转载\n");
        Assert.False(Tools.IsEmptyFile(file));
        // Each nonblank line of the file, whether it ends in CRLF or LF, is removed from the text
        // wherever it occurs.
        Assert.Equal("正文正文", Tools.DelStringFromSingleFile("正文广告正文转载", file));
        File.Delete(file);
    }
}
