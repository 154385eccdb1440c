/*
 * Exercises the text page of MainForm through FormDriver: each test starts a form from key=value
 * settings lines, sets the output or source box, calls an event handler or WndProc by name, and
 * checks the box text, the clipboard, saved files, or the messages and dialogs the driver
 * recorded. The lines FormDriver takes are the same ones the form writes to its settings file on
 * closing, as the options test shows by reopening a form with them. Replacement-word files are
 * named by relative path.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class TextPageTests
{
    [Fact]
    public void ConvertMode0RunsTheOptionPipelineThenReplaceAndCopy()
    {
        // Trace: "<b>中\r\n\r\nx" becomes "&lt;b&gt;&#20013;\r\ny". The markup and 中 are encoded,
        // the blank line is merged, and x is replaced by y, the values given in isLangLower and
        // isPowderIceCream; the result is also copied to the clipboard.
        using (var driver = new FormDriver("isEncode=0", "isContinuousLineFeedTrim=1", "isTextilate=1", "isLangLower=x", "isPowderIceCream=y", "isSimpleYD=1"))
        {
            driver.Get<TextBox>("outputTextBox").Text = "<b>中\r\n\r\nx";
            driver.Call("ConvertButton_Click");
            Assert.Equal("&lt;b&gt;&#20013;\r\ny", driver.Get<TextBox>("outputTextBox").Text);
            Assert.Equal("&lt;b&gt;&#20013;\r\ny", Clipboard.GetText());
        }
    }

    [Fact]
    public void ConvertModes1And2KeepSpacesAndHtml()
    {
        // isSimpleDY=0 starts the form in mode 1, which turns spaces into &nbsp;, escapes markup
        // and adds <br/>; mode 2 below keeps the <b> tag as it is.
        using (var driver = new FormDriver("isSimpleDY=0", "isTextilate=1"))
        {
            var output = driver.Get<TextBox>("outputTextBox");
            output.Text = "a  <b>\r\n中";
            driver.Call("ConvertButton_Click");
            Assert.Equal("a&nbsp;&nbsp;&lt;b&gt;<br/>\r\n&#20013;", output.Text);
            driver.Get<ComboBox>("modeComboBox").SelectedIndex = 2;
            Clipboard.SetText("a  <b>\r\n中");
            // The paste variant takes its input from the clipboard, not from the box.
            driver.Call("PasteConvertMenuItem_Click");
            Assert.Equal("a&nbsp;&nbsp;<b><br/>\r\n&#20013;", output.Text);
        }
    }

    [Fact]
    public void ConvertMode0AppliesTheReplaceFileAndCopyClears()
    {
        using (var driver = new FormDriver("isSimpleADD=1", "isSmartCopy=1", "isCodeSimple=1", "isCodeFormat=200", "isTextilate=1"))
        {
            // Both files are written by relative path: "isEncodeOther" holds a word to delete, and
            // "删除空行" holds a $-separated rule.
            File.WriteAllText("isEncodeOther", "secret\r\n");
            File.WriteAllText("删除空行", "&#233;$e\r\n");
            driver.Get<TextBox>("outputTextBox").Text = "café secret ü";
            driver.Call("ConvertMenuItem_Click");
            // Trace: é and ü become &#233; and &#252;, the rule turns &#233; back into e, and
            // secret is deleted, leaving two spaces. The rule file is therefore applied after
            // encoding, and the output box ends up empty.
            Assert.Equal("cafe  &#252;", Clipboard.GetText());
            Assert.Equal("", driver.Get<TextBox>("outputTextBox").Text);
        }
    }

    [Fact]
    public void TransformButtonsDecodeAndRenderMarkdown()
    {
        using (var driver = new FormDriver())
        {
            var output = driver.Get<TextBox>("outputTextBox");
            output.Text = "&#20013;&#x6587;";
            driver.Call("FirstTransformButton_Click");
            Assert.Equal("中文", output.Text);
            output.Text = "\\u4e2d\\u6587";
            driver.Call("SecondTransformButton_Click");
            Assert.Equal("中文", output.Text);
            output.Text = "  a   b \r\n\r\n c ";
            driver.Call("SmartButton_Click");
            Assert.Equal("a b\r\nc", output.Text);
            driver.Get<CCWin.SkinControl.SkinTextBox>("sourceTextBox").Text = "# Title\n\n*x*";
            driver.Call("MarkdownButton_Click");
            // Markdown output uses LF line ends, unlike the CRLF kept by the other transforms.
            Assert.Equal("<h1>Title</h1>\n<p><em>x</em></p>\n", output.Text);
            driver.Get<CCWin.SkinControl.SkinTextBox>("sourceTextBox").Text = "# 标题 Title";
            driver.Call("ConvertTxtButton_Click");
            Assert.Equal("&#26631;&#39064;  <br/>", output.Text);
        }
    }

    [Fact]
    public void CopyOutClearReplaceSaveAndCount()
    {
        using (var driver = new FormDriver())
        {
            var output = driver.Get<TextBox>("outputTextBox");
            driver.Call("CopyOutButton_Click");
            Assert.Equal(new[] { "未复制到有效文本!" }, driver.Messages);
            output.Text = "abc";
            driver.Call("CopyOutButton_Click");
            Assert.Equal("abc", Clipboard.GetText());
            // Copying a nonempty box also clears it.
            Assert.Equal("", output.Text);

            output.Text = "a-a";
            driver.Call("ReplaceButton_Click");
            // The index is 1 because the first message came from the empty copy above.
            Assert.Equal("查找文本为空，请输入查找文本。", driver.Messages[1]);
            driver.Get<TextBox>("findTextBox").Text = "a";
            driver.Get<TextBox>("replaceWithTextBox").Text = "b";
            driver.Call("ReplaceButton_Click");
            Assert.Equal("b-b", output.Text);

            driver.Call("CharCountTimer_Tick");
            Assert.Equal("字符数：3", driver.Get<Label>("charCountLabel").Text);

            string saved = Path.Combine(driver.Dir, "saved.txt");
            driver.OnDialog = dialog => FormDriver.Choose(dialog, saved);
            output.Text = "  b-b \r\n";
            driver.Call("SaveButton_Click");
            // The file at the dialog's path receives the text trimmed of leading and trailing
            // whitespace, followed by one Environment.NewLine.
            Assert.Equal("b-b" + Environment.NewLine, File.ReadAllText(saved));

            driver.Get<CCWin.SkinControl.SkinTextBox>("sourceTextBox").Text = "s";
            // Clear empties both the output box and the source box.
            driver.Call("ClearButton_Click");
            Assert.Equal("", output.Text);
            Assert.Equal("", driver.Get<CCWin.SkinControl.SkinTextBox>("sourceTextBox").Text);
        }
    }

    [Fact]
    public void ContextMenuConvertsCharacters()
    {
        // Each row holds a handler name, an input and the expected output; all rows run against
        // one form, and each resets the box first. The expected outputs, not the names, describe
        // the handlers: for example, FullSbcMenuItem_Click URL-encodes and
        // CodePoint16MenuItem_Click gives the lower-case MD5 hex.
        var cases = new[]
        {
            new[] { "EncodeMenuItem_Click", "<p>中 abc</p>", "&#20013;" },
            new[] { "EncodeOtherMenuItem_Click", "&#65;", "&#x65;" },
            new[] { "FullSbcMenuItem_Click", "a b&中", "a+b%26%e4%b8%ad" },
            new[] { "HalfSbcMenuItem_Click", "a中", "a\\u4e2d" },
            new[] { "CodePoint16MenuItem_Click", "abc", "900150983cd24fb0d6963f7d28e17f72" },
            new[] { "CodePoint10MenuItem_Click", "978-7 111", "9787111" },
            new[] { "SimpleMenuItem_Click", "a\r\nb", "a<br/>\r\nb" },
            new[] { "CodeFormatMenuItem_Click", "a\r\n\r\nb", "<p>a</p>\r\n\r\n<p>b</p>" },
            new[] { "LineWrapMenuItem_Click", "a中", "a&#x4e2d;" },
            new[] { "CodeSimpleMenuItem_Click", "&lt;b&gt;&quot;", "<b>\"" },
            new[] { "LineFeedTrimMenuItem_Click", "a \tb  c", "abc" },
            new[] { "SpaceTrimMenuItem_Click", "a\tb  c", "a b c" },
            new[] { "SpacesFilterMenuItem_Click", "a \tb", "ab" },
            new[] { "SpacesEmptyMenuItem_Click", "a\t b", "a b" },
            new[] { "HtmlSpecialCharsMenuItem_Click", "<&\"é>", "&lt;&amp;&quot;&#233;&gt;" },
            new[] { "SpaceMenuItem_Click", "a\r\nb", "a b" },
            new[] { "TabMenuItem_Click", "a\r\nb", "a_b" },
        };
        using (var driver = new FormDriver())
        {
            var output = driver.Get<TextBox>("outputTextBox");
            foreach (string[] c in cases)
            {
                output.Text = c[1];
                driver.Call(c[0]);
                // The assertion message names the handler and its actual output, so a failing row
                // identifies itself.
                Assert.True(c[2] == output.Text, c[0] + ": " + output.Text);
            }
        }
    }

    [Fact]
    public void ContextMenuEditsTheSelectionAndTheWholeText()
    {
        using (var driver = new FormDriver())
        {
            var output = driver.Get<TextBox>("outputTextBox");
            output.Text = "abcdef";
            output.Select(2, 2);
            // Select(2, 2) covers "cd"; the copy, cut, insert and delete items then work on the
            // current selection or caret.
            driver.Call("CopyMenuItem_Click");
            Assert.Equal("cd", Clipboard.GetText());
            driver.Call("CopyDeleteMenuItem_Click");
            Assert.Equal("abef", output.Text);
            output.Select(2, 0);
            // With an empty selection at index 2, the insert item puts the clipboard's "cd" back
            // at the caret.
            driver.Call("CopyInsertMenuItem_Click");
            Assert.Equal("abcdef", output.Text);
            output.Select(0, 2);
            driver.Call("DeleteMenuItem_Click");
            Assert.Equal("cdef", output.Text);
            driver.Call("CopyAllMenuItem_Click");
            Assert.Equal("cdef", Clipboard.GetText());
            driver.Call("ClearMenuItem_Click");
            Assert.Equal("", output.Text);
            // Paste after a clear inserts the clipboard text, which CopyAll set to cdef.
            driver.Call("PasteHereMenuItem_Click");
            Assert.Equal("cdef", output.Text);
            output.Text = "xy";
            driver.Call("CopyAllClearMenuItem_Click");
            Assert.Equal("xy", Clipboard.GetText());
            Assert.Equal("", output.Text);
        }
    }

    [Fact]
    public void OptionsAreWrittenOnClosingAndReadOnLoading()
    {
        string dir;
        using (var driver = new FormDriver("isEncode=2", "isExtra=keep"))
        {
            dir = driver.Dir;
            driver.Get<TextBox>("findTextBox").Text = "f";
            driver.Get<TextBox>("replaceWithTextBox").Text = "r";
            driver.Get<CheckBox>("replaceCheckBox").Checked = true;
            driver.Get<CheckBox>("minimizeCheckBox").Checked = true;
            driver.Get<RadioButton>("copyClearRadioButton").Checked = true;
            driver.Get<ComboBox>("modeComboBox").SelectedIndex = 2;
            driver.Call("MainForm_FormClosing");
            // Closing writes the options to "isEncodeMode". The unknown key isExtra given at start
            // survives the round trip, and mode index 2 is stored as isSimpleDY=1.
            string[] settings = File.ReadAllLines("isEncodeMode");
            Assert.Contains("isEncode=2", settings);
            Assert.Contains("isExtra=keep", settings);
            Assert.Contains("isSimpleDY=1", settings);

            // A second form loaded from exactly those lines must restore each control, including
            // the radio pair, where copyClear being checked leaves copy unchecked.
            using (var again = new FormDriver(settings))
            {
                Assert.Equal("f", again.Get<TextBox>("findTextBox").Text);
                Assert.Equal("r", again.Get<TextBox>("replaceWithTextBox").Text);
                Assert.True(again.Get<CheckBox>("replaceCheckBox").Checked);
                Assert.True(again.Get<CheckBox>("minimizeCheckBox").Checked);
                Assert.True(again.Get<RadioButton>("copyClearRadioButton").Checked);
                Assert.False(again.Get<RadioButton>("copyRadioButton").Checked);
                Assert.Equal(2, again.Get<ComboBox>("modeComboBox").SelectedIndex);
            }
        }
    }

    [Fact]
    public void ReplaceFileIsAppliedResetAndEdited()
    {
        using (var driver = new FormDriver())
        {
            var output = driver.Get<TextBox>("outputTextBox");
            output.Text = "a secret b";
            driver.Call("ApplyReplaceFileButton_Click");
            // With no replace file set, applying only reports this message.
            Assert.Equal("替换文件不存在或当前内容包含有正文中的词句。", driver.Messages[0]);

            // The callback answers the SettingsForm that the settings button opens: it types the
            // word into textBox_Dic and presses btnSave, which writes the word to "isEncodeOther".
            driver.OnDialog = dialog =>
            {
                var form = (Form)dialog;
                form.Controls["textBox_Dic"].Text = "secret";
                ((Button)form.Controls["btnSave"]).PerformClick();
            };
            driver.Call("SettingsButton_Click");
            Assert.Equal(new[] { "SettingsForm" }, driver.Dialogs);
            Assert.Equal("secret", File.ReadAllText("isEncodeOther"));
            driver.Get<TextBox>("replaceFileTextBox").Text = "isEncodeOther";
            driver.Call("ApplyReplaceFileButton_Click");
            // Deleting "secret" leaves the two spaces that surrounded it.
            Assert.Equal("a  b", output.Text);

            driver.Call("ResetReplaceFileButton_Click");
            Assert.Equal("替换文件已重置成功。", driver.Messages[1]);
            // Reset leaves the file empty by Tools.IsEmptyFile's rule and reports success as the
            // second message.
            Assert.True(Tools.IsEmptyFile("isEncodeOther"));
            // Mono's shell execute finds the opener but never starts it, so opening the folder fails.
            Assert.Throws<Win32Exception>(() => driver.Call("ReplaceFileTextBox_DoubleClick"));
        }
    }

    [Fact]
    public void ClipboardListeningConvertsEachClipboardChange()
    {
        using (var driver = new FormDriver("isEncode=0", "isTextilate=1"))
        {
            // Turning listening on disables the copy-out button and the seventh context-menu item;
            // turning it off below re-enables the button.
            driver.Get<CheckBox>("listenClipboardCheckBox").Checked = true;
            Assert.False(driver.Get<CCWin.SkinControl.SkinButton>("copyOutButton").Enabled);
            Assert.False(driver.Get<ContextMenuStrip>("textContextMenu").Items[6].Enabled);
            var output = driver.Get<TextBox>("outputTextBox");
            var combo = driver.Get<ComboBox>("modeComboBox");
            string[] expected = { "a  &lt;b&gt;", "a&nbsp;&nbsp;&lt;b&gt;", "a&nbsp;&nbsp;<b>" };
            for (int mode = 0; mode < 3; mode++)
            {
                Clipboard.SetText("a  <b>");
                combo.SelectedIndex = mode;
                // Message 0x31D is sent straight to WndProc after each mode change. Mode 0 escapes
                // markup only, mode 1 also writes &nbsp; for spaces, and mode 2 writes &nbsp; but
                // keeps the tag.
                SendMessage(driver, 0x31D, 0);
                Assert.Equal(expected[mode], output.Text);
            }
            driver.Get<CheckBox>("listenClipboardCheckBox").Checked = false;
            Assert.True(driver.Get<CCWin.SkinControl.SkinButton>("copyOutButton").Enabled);
        }
    }

    [Fact]
    public void HotKeysSaveClearAndShowAbout()
    {
        using (var driver = new FormDriver())
        {
            var output = driver.Get<TextBox>("outputTextBox");
            output.Text = "hot";
            string saved = Path.Combine(driver.Dir, "hot.txt");
            driver.OnDialog = dialog => FormDriver.Choose(dialog, saved);
            // Message 0x312 carries the hot-key id in wParam: 102 saves through the dialog the
            // callback answers, 103 clears the box, and 104 opens AboutForm.
            SendMessage(driver, 0x312, 102);
            Assert.Equal("hot" + Environment.NewLine, File.ReadAllText(saved));
            SendMessage(driver, 0x312, 103);
            Assert.Equal("", output.Text);
            // OnDialog is cleared before the About hot key, yet Dialogs still lists that form.
            driver.OnDialog = null;
            SendMessage(driver, 0x312, 104);
            Assert.Equal(new[] { "SaveFileDialog", "AboutForm" }, driver.Dialogs);
        }
    }

    [Fact]
    public void LogAboutMachineCodeAndExit()
    {
        using (var driver = new FormDriver())
        {
            string logText = null;
            // The log viewer's text sits three levels deep, in the first control at each level,
            // and must start with the first-line prefix.
            driver.OnDialog = dialog => logText = ((Form)dialog).Controls[0].Controls[0].Controls[0].Text;
            driver.Call("LogLinkLabel_LinkClicked");
            Assert.StartsWith("第1行", logText);
            driver.OnDialog = null;
            driver.Call("AboutButton_Click");
            driver.Call("ClipboardAboutButton_Click");
            Assert.Equal(new[] { "LogViewerForm", "AboutForm", "AboutForm" }, driver.Dialogs);

            Exception cancelled = null;
            driver.OnDialog = dialog =>
            {
                var form = (Form)dialog;
                ((Button)form.Controls["btnCopy"]).PerformClick();
                // btnCopy fills the clipboard with the text checked below and shows a message
                // quoting it; btnCancel's exception is kept for the later assertion.
                cancelled = Assert.Throws<Win32Exception>(() => ((Button)form.Controls["btnCancel"]).PerformClick());
            };
            driver.Call("AboutAuthorMenuItem_Click");
            Assert.Equal(TextHelper.Encrypt("", "ENCRYPTION_KEY"), Clipboard.GetText());
            Assert.Equal("已将内容:" + Clipboard.GetText() + "复制到剪贴板", driver.Messages[0]);
            // Mono's shell execute finds the opener but never starts it, so Cancel ends here.
            Assert.NotNull(cancelled);

            string program = typeof(MainForm).Assembly.Location;
            // A second instance is launched from the "两维码" host under src/bin/Debug, with this
            // test assembly's path as its argument. After a one-second start-up wait, the exit
            // item must end that process within ten seconds, so exiting reaches beyond this form's
            // own process.
            string host = Path.Combine(Path.GetDirectoryName(program), "..", "..", "..", "src", "bin", "Debug", "两维码");
            using (Process other = Process.Start(new ProcessStartInfo(host, "\"" + program + "\"") { UseShellExecute = false }))
            {
                Thread.Sleep(1000);
                driver.Call("ExitMenuItem_Click");
                Assert.True(other.WaitForExit(10000));
            }
        }
    }

    private static void SendMessage(FormDriver driver, int msg, int wParam)
    {
        // Builds a message for the form's handle and invokes the non-public MainForm.WndProc by
        // reflection inside driver.Answering, so dialogs raised while the message is handled go to
        // OnDialog, as the hot-key test relies on.
        Message message = Message.Create(driver.Form.Handle, msg, new IntPtr(wParam), IntPtr.Zero);
        driver.Answering(() =>
        {
            typeof(MainForm).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(driver.Form, new object[] { message });
            return null;
        });
    }
}
