/*
 * Runs a tabbed form whose pages pass text through configurable chains of Launcher, Tools and
 * Regex steps, batch-convert text files, send images to an OCR client, render a picture from QR
 * text and a logo, convert PDF, Word and image files, and draw typed text into a JPG. Most text
 * work reads option flags through Launcher.LoadSettings and applies them in a fixed order to
 * outputTextBox, then copies, clears or minimizes according to the text page controls. That chain
 * is driven three ways: the convert button and context menu on the current text,
 * WM_CLIPBOARDUPDATE messages on whatever was just copied, and the batch list on files on disk.
 * MainForm_Load registers three Ctrl hot keys and restores control states from settings, and
 * MainForm_FormClosing writes those states back and unregisters the hot keys and the clipboard
 * listener, so the two must keep the same keys and value mapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using 疯狂的小编CSharp版;

public sealed partial class MainForm : CCSkinMain
{
    #region 控件
    /// <summary>
    /// Container that owns the context menu, timer and image list created in InitializeComponent;
    /// Dispose releases it together with everything it holds.
    /// </summary>
    private IContainer components;
    private SkinTabControl mainTabControl;
    private SkinTabPage textPage;
    private SkinTabPage ocrPage;
    private SkinLabel blankLabel;
    private SkinLabel noteLabel;
    private SkinButton convertButton;
    private SkinButton aboutButton;
    private SkinButton secondTransformButton;
    private SkinButton firstTransformButton;
    private SkinLine separatorLine1;
    private SkinLine separatorLine2;
    private SkinButton saveButton;
    private SkinButton clearButton;
    private SkinButton copyOutButton;
    private SkinButton markdownButton;
    /// <summary>
    /// Single-line input read only by the markdown buttons; every other text conversion works on
    /// outputTextBox.
    /// </summary>
    private SkinTextBox sourceTextBox;
    private SkinButton smartButton;
    private SkinTabPage clipboardPage;
    private SkinButton addFileButton;
    private SkinButton removeSelectedButton;
    private SkinListBox batchFileListBox;
    private SkinButton clearListButton;
    private SkinButton addFolderButton;
    private SkinButton clipboardAboutButton;
    private SkinButton batchConvertButton;
    private Label charCountLabel;
    /// <summary>
    /// Enabled at design time with a 200 ms interval, it refreshes charCountLabel from
    /// outputTextBox, so the shown count lags an edit by at most one tick.
    /// </summary>
    private System.Windows.Forms.Timer charCountTimer;
    private TextBox replaceWithTextBox;
    private Label replaceWithLabel;
    private TextBox findTextBox;
    private Label findLabel;
    private CheckBox replaceCheckBox;
    private Button replaceButton;
    /// <summary>
    /// Its three items are indexed 0 to 2 and select ConvertWithSettings, ConvertKeepSpaces or
    /// ConvertKeepHtml in every dispatcher; the index is stored under isSimpleDY through a
    /// remapping done in Load and FormClosing.
    /// </summary>
    private ComboBox modeComboBox;
    private Label modeLabel;
    private LinkLabel logLinkLabel;
    private CheckBox minimizeCheckBox;
    /// <summary>
    /// copyRadioButton, copyClearRadioButton and replaceWindowRadioButton all sit on textPage, so
    /// at most one is checked, and only one of the copy branches in each convert method can take
    /// effect.
    /// </summary>
    private RadioButton copyRadioButton;
    private RadioButton copyClearRadioButton;
    /// <summary>
    /// Working buffer for all text conversions: each convert method reads from it and writes its
    /// result back, and the context menu acts on its text and selection.
    /// </summary>
    private TextBox outputTextBox;
    private RadioButton replaceWindowRadioButton;
    /// <summary>
    /// Item positions matter: ListenClipboardCheckBox_CheckedChanged toggles entries 6, 7, 11 and
    /// 12 by index, which in the AddRange order are the copy, copy-and-delete, copy-all and
    /// copy-all-and-clear items.
    /// </summary>
    private ContextMenuStrip textContextMenu;
    private ToolStripMenuItem copyAllMenuItem;
    private ToolStripMenuItem copyAllClearMenuItem;
    private ToolStripMenuItem pasteHereMenuItem;
    private Label fileListLabel;
    private Label commandLabel;
    private ComboBox ocrCommandComboBox;
    /// <summary>
    /// A plain ListBox that holds SkinListBoxItem objects from the add buttons and raw path strings
    /// from drag and drop; the OCR readers call ToString on each item to get the path.
    /// </summary>
    private ListBox ocrFileListBox;
    private SkinButton ocrAddFolderButton;
    private Label ocrTypeLabel;
    private ComboBox ocrTypeComboBox;
    private SkinButton ocrClearButton;
    private SkinButton ocrRemoveButton;
    private SkinButton ocrAddFileButton;
    private SkinButton ocrRunButton;
    private Button settingsButton;
    /// <summary>
    /// Read-only; MainForm_Load fills it with 正文.txt under the current directory, and
    /// double-clicking it opens that directory.
    /// </summary>
    private TextBox replaceFileTextBox;
    private Label replaceFileLabel;
    private CheckBox replaceFileCheckBox;
    private Button applyReplaceFileButton;
    /// <summary>
    /// Checking it adds the form to the clipboard format listener list, so every clipboard change
    /// reaches WndProc and runs ConvertClipboard.
    /// </summary>
    private CheckBox listenClipboardCheckBox;
    private Button resetReplaceFileButton;
    private ToolStripMenuItem pasteConvertMenuItem;
    private ToolStripSeparator separator1;
    private ToolStripMenuItem convertMenuItem;
    private ToolStripSeparator separator2;
    private ToolStripMenuItem charConvertMenuItem;
    private ToolStripMenuItem encodeMenuItem;
    private ToolStripMenuItem encodeOtherMenuItem;
    private ToolStripSeparator separator7;
    private ToolStripMenuItem fullSbcMenuItem;
    private ToolStripMenuItem halfSbcMenuItem;
    private ToolStripSeparator separator8;
    private ToolStripMenuItem simpleMenuItem;
    private ToolStripMenuItem codeFormatMenuItem;
    private ToolStripMenuItem lineWrapMenuItem;
    private ToolStripMenuItem codeSimpleMenuItem;
    private ToolStripMenuItem htmlSpecialCharsMenuItem;
    private ToolStripSeparator separator9;
    private ToolStripMenuItem codePoint16MenuItem;
    private ToolStripMenuItem codePoint10MenuItem;
    private ToolStripMenuItem lineFeedTrimMenuItem;
    private ToolStripMenuItem spaceTrimMenuItem;
    private ToolStripMenuItem spacesFilterMenuItem;
    private ToolStripMenuItem spacesEmptyMenuItem;
    private ToolStripSeparator separator5;
    private ToolStripMenuItem copyMenuItem;
    private ToolStripMenuItem copyDeleteMenuItem;
    private ToolStripMenuItem copyInsertMenuItem;
    private ToolStripMenuItem deleteMenuItem;
    private ToolStripSeparator separator6;
    private ToolStripMenuItem clearMenuItem;
    private SkinButton convertTxtButton;
    private ToolStripMenuItem spaceMenuItem;
    private ToolStripMenuItem tabMenuItem;
    private PictureBox qrPictureBox;
    private SkinButton screenshotOcrButton;
    private SkinTabPage qrPage;
    private Button generateQrButton;
    private PictureBox qrImagePictureBox;
    private TextBox qrContentTextBox;
    private Label qrContentLabel;
    private Label insertImageLabel;
    private TextBox imagePathTextBox;
    private Button browseImageButton;
    private ImageList imageList;
    private SkinMenuStrip menuStrip;
    private ToolStripMenuItem helpMenuItem;
    private ToolStripMenuItem exitMenuItem;
    private ToolStripMenuItem aboutAuthorMenuItem;
    private ToolStripMenuItem helpExitMenuItem;
    private ToolStripMenuItem fileMenuItem;
    private ToolStripMenuItem loadFileMenuItem;
    private ToolStripMenuItem loadFolderMenuItem;
    private ToolStripMenuItem fileExitMenuItem;
    private SkinTabPage convertPage;
    private SkinButton startConvertButton;
    private SkinButton convertClearButton;
    private SkinButton convertAddFolderButton;
    private SkinButton convertAddFileButton;
    private SkinButton convertRemoveButton;
    /// <summary>
    /// Holds files for the command chosen in commandListBox; the add and drop handlers filter by
    /// that command's extensions, and changing the command afterwards leaves earlier entries in
    /// place.
    /// </summary>
    private SkinListBox convertFileListBox;
    /// <summary>
    /// Its six items come from resources and are addressed by index 0 to 5 in the add, drop, start
    /// and selection handlers, so reordering them changes which conversion each index runs.
    /// </summary>
    private SkinListBox commandListBox;
    private SkinLabel scanLabel;
    private WebBrowser qrBrowser;
    private Label widthLabel;
    /// <summary>
    /// Target width in pixels for command 5; shown only while that command is selected and set to
    /// 480 when left blank.
    /// </summary>
    private TextBox widthTextBox;
    private Label pixelLabel;
    private SkinTabPage textImagePage;
    /// <summary>
    /// Source for the text-to-JPG page; its Font, ForeColor and BackColor are what TextToImage
    /// draws with.
    /// </summary>
    private RichTextBox imageTextBox;
    private Label backColorLabel;
    private Label foreColorLabel;
    /// <summary>
    /// One dialog shared by the foreground and background pickers, so each picker opens on the
    /// colour last chosen in either.
    /// </summary>
    private ColorDialog colorDialog;
    private Label fontLabel;
    private SkinButton toJpgButton;
    /// <summary>
    /// Loaded from imageTextBox on each JPG conversion; its DocumentCompleted handler snapshots the
    /// rendered page to a PNG.
    /// </summary>
    private WebBrowser previewBrowser;
    #endregion

    #region OpenClipboardWindow（获取窗口名称）
    /// <summary>
    /// Returns the handle of the window that currently has the clipboard open, or zero when none
    /// has; used only to name the blocking window in clipboard error messages.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern IntPtr GetOpenClipboardWindow();
    /// <summary>
    /// The handle is declared as int, so callers narrow the IntPtr with ToInt32 before passing it.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern int GetWindowText(int hwnd, StringBuilder title, int maxBufSize);
    #endregion

    #region RegisterHotKey
    /// <summary>
    /// Paired with UnregisterHotKey in MainForm_FormClosing; the ids 102 to 104 registered in Load
    /// are the values WndProc matches in WParam.
    /// </summary>
    [DllImport("user32.dll", SetLastError = true)]
    public static extern bool RegisterHotKey(
        IntPtr hWnd,        //要定义热键的窗口的句柄
        int id,             //定义热键ID（不能与其它ID重复）
        Form1.KeyModifiers fsModifiers,  //标识热键是否在按Alt、Ctrl、Shift、Windows等键时才会生效
        Keys vk             //定义热键的内容
    );
    //注销热键
    [DllImport("user32.dll", SetLastError = true)]
    public static extern bool UnregisterHotKey(
        IntPtr hWnd,    //要取消热键的窗口的句柄
        int id          //要取消热键的ID
    );
    #endregion

    #region Api剪贴板通知
    /// <summary>
    /// Places the given window in the system-maintained clipboard format listener list.
    /// </summary>
    /// <param name="hWnd">A handle to the window to be placed in the clipboard format listener list.</param>
    /// <returns>If the function succeeds, the return value is true.
    /// If the function fails, the return value is false.</returns>
    [DllImport("user32.dll")]
    public static extern bool AddClipboardFormatListener(IntPtr hWnd);
    /// <summary>
    /// Removes the given window from the system-maintained clipboard format listener list.
    /// </summary>
    /// <param name="hWnd">A handle to the window to remove from the listener list.</param>
    /// <returns>If the function succeeds, the return value is true.
    /// If the function fails, the return value is false.</returns>
    [DllImport("user32.dll")]
    public static extern bool RemoveClipboardFormatListener(IntPtr hWnd);
    #endregion

    /// <summary>
    /// Only builds the controls; hot keys, settings and initial selections are applied in
    /// MainForm_Load.
    /// </summary>
    public MainForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Looks up the window holding the clipboard open and reads up to 500 characters of its title
    /// into a 501-slot buffer, leaving room for the terminating null.
    /// </summary>
    internal static string GetClipboardOwnerTitle()
    {
        IntPtr window = GetOpenClipboardWindow();
        StringBuilder title = new StringBuilder(501);
        GetWindowText(window.ToInt32(), title, 500);
        return title.ToString();
    }

    #region 转换编码
    /// <summary>
    /// Works on outputTextBox in place, unlike the markdown buttons, which read sourceTextBox.
    /// </summary>
    private void FirstTransformButton_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Launcher.DecodeNumericEntities(outputTextBox.Text);
    }

    private void SecondTransformButton_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Launcher.DecodeUnicodeEscapes(outputTextBox.Text);
    }

    /// <summary>
    /// Only trailing whitespace of sourceTextBox is trimmed before Launcher.MarkdownToHtml, and the
    /// result replaces the output text rather than being appended.
    /// </summary>
    private void MarkdownButton_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Launcher.MarkdownToHtml(sourceTextBox.Text.TrimEnd());
    }

    /// <summary>
    /// Dispatches on modeComboBox: 0 runs the full option chain, 1 and 2 the fixed chains. Any
    /// other index, including -1 when nothing is selected, does nothing.
    /// </summary>
    private void ConvertButton_Click(object sender, EventArgs e)
    {
        switch (modeComboBox.SelectedIndex)
        {
            case 0:
                ConvertWithSettings();
                break;
            case 1:
                ConvertKeepSpaces();
                break;
            case 2:
                ConvertKeepHtml();
                break;
        }
    }

    /// <summary>
    /// Applies every enabled option to outputTextBox in a fixed order, then writes the result back
    /// and runs the copy, clear and minimize choices. The order matters because steps feed each
    /// other: the isHtmlSpecialChars step works on whatever the isEncode step produced, and the
    /// find-and-replace sees text after all options. Returning early on isCodeFormat 0 leaves
    /// outputTextBox untouched and skips copying and minimizing.
    /// </summary>
    private void ConvertWithSettings()
    {
        string text = outputTextBox.Text;
        // Every key read below is in this list; a new option needs its key added here as well as
        // in the other three lists built the same way in Load, ConvertBatchFiles and
        // ConvertClipboard.
        var keys = new List<string>();
        keys.Add(@"isEncode");
        keys.Add(@"isSimple");
        keys.Add(@"isLineFeed");
        keys.Add(@"isHtmlSpecialChars");
        keys.Add(@"isContinuousLineFeedTrim");
        keys.Add(@"isContinuousSpaceTrim");
        keys.Add(@"isTab");
        keys.Add(@"isSpace");
        keys.Add(@"isFullSbc");
        keys.Add(@"isHalfSbc");
        keys.Add(@"isChineseCodePoint16");
        keys.Add(@"isChineseCodePoint10");
        keys.Add(@"isJS");
        keys.Add(@"isCss");
        keys.Add(@"isHtml");
        keys.Add(@"isUnicode");
        keys.Add(@"isUrl");
        keys.Add(@"isMd5");
        keys.Add(@"isIsbn");
        keys.Add(@"isCodeSimple");
        keys.Add(@"isCodeFormat");
        keys.Add(@"isCodeFormatTab");
        keys.Add(@"isCodeFormatSpace");
        keys.Add(@"isLangUpper");
        keys.Add(@"isLangLower");
        keys.Add(@"isPowderIceCream");
        keys.Add(@"isTextilate");
        keys.Add(@"isSimpleADD");
        keys.Add(@"isSimpleDY");
        keys.Add(@"isSimpleJY");
        keys.Add(@"isSimpleYD");
        keys.Add(@"isSmartCopy");
        keys.Add(@"isMinimize");
        keys.Add(@"isListenClipboard");
        keys.Add(@"isExtra");
        // The section name isEncodeMode and the key list are the same in all four loaders, and
        // FormClosing saves under the same section.
        var settings = Launcher.LoadSettings(@"isEncodeMode", keys);
        // isEncode picks one of three treatments by exact string value; any other value, such as
        // empty, skips HTML encoding entirely. Only the two-character CRLF pair is replaced in
        // modes 1 and 2, so a lone LF is left as it is.
        string encodeMode = settings[@"isEncode"];
        if (encodeMode == @"0")
        {
            text = Launcher.HtmlEncode(text);
        }
        else if (encodeMode == @"1")
        {
            text = Launcher.HtmlEncode(text);
            text = Regex.Replace(text, "\r\n", @" ", RegexOptions.None);
        }
        else if (encodeMode == @"2")
        {
            text = Launcher.HtmlEncode(text);
            text = Regex.Replace(text, "\r\n", @"_", RegexOptions.None);
        }
        // Here the isEncodeOther replacement is gated on Tools.IsEmptyFile returning true for that
        // name, whereas the same call after the find-and-replace depends only on
        // replaceFileCheckBox, so both can run in one conversion.
        if (Tools.IsEmptyFile(@"isEncodeOther"))
        {
            text = Tools.DelStringFromSingleFile(text, @"isEncodeOther");
        }
        if (settings[@"isLineFeed"] == @"1")
        {
            text = Launcher.WrapParagraphs(text);
        }
        if (settings[@"isSimple"] == @"1")
        {
            text = Launcher.AddBreakTags(text);
        }
        // Launcher.HtmlDecode runs first, so EncodeSpecialChars works on the decoded form of
        // whatever the isEncode step produced.
        if (settings[@"isHtmlSpecialChars"] == @"1")
        {
            text = Launcher.EncodeSpecialChars(Launcher.HtmlDecode(text));
        }
        if (settings[@"isContinuousLineFeedTrim"] == @"1")
        {
            text = Launcher.MergeLineBreaks(text);
        }
        if (settings[@"isContinuousSpaceTrim"] == @"1")
        {
            text = Launcher.MergeSpaces(text);
        }
        // The isTab flag runs RemoveEnglish, which strips tags, Latin letters and several URL and
        // punctuation patterns before re-encoding the rest.
        if (settings[@"isTab"] == @"1")
        {
            text = RemoveEnglish(text);
        }
        if (settings[@"isFullSbc"] == @"1")
        {
            text = Tools.BanjiaoZhuanQuanjiao(text);
        }
        if (settings[@"isSpace"] == @"1")
        {
            text = Launcher.RemoveSpaces(text);
        }
        // ToHalfWidth receives the raw isChineseCodePoint10 setting string as its second argument
        // rather than a 1 or 0 test made here.
        if (settings[@"isHalfSbc"] == @"1")
        {
            text = Launcher.ToHalfWidth(text, settings[@"isChineseCodePoint10"]);
        }
        if (settings[@"isChineseCodePoint16"] == @"1")
        {
            text = Launcher.ToHexEntities(text);
        }
        if (settings[@"isJS"] == @"1")
        {
            text = Launcher.EncodeSpaces(text);
        }
        if (settings[@"isCss"] == @"1")
        {
            text = Launcher.CompressCss(text);
        }
        if (settings[@"isHtml"] == @"1")
        {
            text = Launcher.DecodeSpecialChars(text);
        }
        if (settings[@"isUnicode"] == @"1")
        {
            text = Launcher.ToUnicodeEscapes(text);
        }
        if (settings[@"isUrl"] == @"1")
        {
            text = Launcher.UrlEncode(text);
        }
        if (settings[@"isMd5"] == @"1")
        {
            text = Launcher.Md5(text);
        }
        if (settings[@"isIsbn"] == @"1")
        {
            text = Launcher.RemoveDigitSeparators(text);
        }
        // isCodeFormatTab and isCodeFormatSpace each pick the same pair of replacements: value 0
        // deletes every tab and every run of spaces, value 1 turns each tab into four spaces and
        // then collapses every run of spaces to one. Traced on "a\t b  c": mode 0 gives "abc";
        // mode 1 gives "a     b  c" after the first step and "a b c" after the second. Any other
        // value leaves the text unchanged.
        string tabMode = settings[@"isCodeFormatTab"];
        if (tabMode == @"0")
        {
            text = Regex.Replace(text, @"\t", @"");
            text = Regex.Replace(text, @" +", @"");
        }
        else if (tabMode == @"1")
        {
            text = Regex.Replace(text, @"\t", @"    ");
            text = Regex.Replace(text, @" +", @" ");
        }
        // Because both settings apply the same operations, equal values change nothing the second
        // time; with 1 then 0 the four-space expansion is undone and every space removed.
        string spaceMode = settings[@"isCodeFormatSpace"];
        if (spaceMode == @"0")
        {
            text = Regex.Replace(text, @"\t", @"");
            text = Regex.Replace(text, @" +", @"");
        }
        else if (spaceMode == @"1")
        {
            text = Regex.Replace(text, @"\t", @"    ");
            text = Regex.Replace(text, @" +", @" ");
        }
        if (settings[@"isLangUpper"] == @"1")
        {
            // Decimal character references get an x inserted in front of the same digits, so
            // "&#65;" becomes "&#x65;". The digits themselves are not recalculated.
            text = Regex.Replace(text, @"&#([0-9]+);", @"&#x$1;");
        }
        // isCodeFormat must parse as an integer; Convert.ToInt32 throws FormatException on text
        // such as "abc" and returns 0 for null, and 0 returns from the method before outputTextBox
        // is updated.
        if (settings[@"isCodeSimple"] == @"1")
        {
            int codePoint = Convert.ToInt32(settings[@"isCodeFormat"]);
            if (codePoint == 0)
            {
                return;
            }
            text = Launcher.ToDecimalEntities(text, codePoint);
        }
        // This runs when Tools.IsEmptyFile reports false for 删除空行, the opposite test from the
        // isEncodeOther step above; the pattern "$" and Encoding.UTF8 are passed as they are.
        if (!Tools.IsEmptyFile(@"删除空行"))
        {
            text = Launcher.ReplaceByRules(text, @"删除空行", @"$", Encoding.UTF8);
        }
        // The plain find-and-replace runs after all option steps, so it sees the converted text
        // rather than the original input. An empty find string is skipped, as string.Replace
        // would throw ArgumentException.
        if (replaceCheckBox.Checked && !GeneralUtil.IsNullOrEmpty(findTextBox.Text))
        {
            text = text.Replace(findTextBox.Text, replaceWithTextBox.Text);
        }
        if (replaceFileCheckBox.Checked)
        {
            text = Tools.DelStringFromSingleFile(text, @"isEncodeOther");
        }
        // The output box is updated before copying so that SelectAll and Copy act on the converted
        // text.
        outputTextBox.Text = text;
        if (copyRadioButton.Checked)
        {
            // Copy goes through the text box, so the clipboard receives exactly what the box now
            // holds; any exception is rethrown to the click or menu handler unchanged.
            try
            {
                outputTextBox.SelectAll();
                outputTextBox.Copy();
            }
            catch (Exception)
            {
                throw;
            }
        }
        if (copyClearRadioButton.Checked)
        {
            // The finally block clears the output even when Copy throws, so a failed copy still
            // empties the box.
            try
            {
                outputTextBox.SelectAll();
                outputTextBox.Copy();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                outputTextBox.Text = string.Empty;
            }
        }
        // Minimizing comes last here, after the output and clipboard are final; ConvertClipboard
        // minimizes before writing the output instead.
        if (minimizeCheckBox.Checked)
        {
            WindowState = FormWindowState.Minimized;
        }
    }

    /// <summary>
    /// Fixed chain with no option flags: Launcher.HtmlEncode, then AddBreakTags, then EncodeSpaces,
    /// innermost first. Only the find-and-replace, the isEncodeOther replacement and the copy,
    /// clear and minimize choices from the text page still apply, in the same order as in
    /// ConvertWithSettings.
    /// </summary>
    private void ConvertKeepSpaces()
    {
        string text = outputTextBox.Text;
        text = Launcher.EncodeSpaces(Launcher.AddBreakTags(Launcher.HtmlEncode(text)));
        if (replaceCheckBox.Checked && !GeneralUtil.IsNullOrEmpty(findTextBox.Text))
        {
            text = text.Replace(findTextBox.Text, replaceWithTextBox.Text);
        }
        if (replaceFileCheckBox.Checked)
        {
            text = Tools.DelStringFromSingleFile(text, @"isEncodeOther");
        }
        outputTextBox.Text = text;
        if (copyRadioButton.Checked)
        {
            try
            {
                outputTextBox.SelectAll();
                outputTextBox.Copy();
            }
            catch (Exception)
            {
                throw;
            }
        }
        if (copyClearRadioButton.Checked)
        {
            try
            {
                outputTextBox.SelectAll();
                outputTextBox.Copy();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                outputTextBox.Text = string.Empty;
            }
        }
        if (minimizeCheckBox.Checked)
        {
            WindowState = FormWindowState.Minimized;
        }
    }

    /// <summary>
    /// Same chain as ConvertKeepSpaces with Launcher.DecodeSpecialChars applied last, on the
    /// already encoded text; everything after the chain is identical to the other two convert
    /// methods.
    /// </summary>
    private void ConvertKeepHtml()
    {
        string text = outputTextBox.Text;
        text = Launcher.DecodeSpecialChars(Launcher.EncodeSpaces(Launcher.AddBreakTags(Launcher.HtmlEncode(text))));
        if (replaceCheckBox.Checked && !GeneralUtil.IsNullOrEmpty(findTextBox.Text))
        {
            text = text.Replace(findTextBox.Text, replaceWithTextBox.Text);
        }
        if (replaceFileCheckBox.Checked)
        {
            text = Tools.DelStringFromSingleFile(text, @"isEncodeOther");
        }
        outputTextBox.Text = text;
        if (copyRadioButton.Checked)
        {
            try
            {
                outputTextBox.SelectAll();
                outputTextBox.Copy();
            }
            catch (Exception)
            {
                throw;
            }
        }
        if (copyClearRadioButton.Checked)
        {
            try
            {
                outputTextBox.SelectAll();
                outputTextBox.Copy();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                outputTextBox.Text = string.Empty;
            }
        }
        if (minimizeCheckBox.Checked)
        {
            WindowState = FormWindowState.Minimized;
        }
    }

    #region 删除所有英文
    /// <summary>
    /// Strips markup and Latin-script content in stages: tags, then the patterns in order, then
    /// leftover tags and entities, and finally hands the remainder to Launcher.HtmlEncode and
    /// AddBreakTags before trimming both ends. It is static and touches no form state, so the
    /// convert methods, the batch path, the clipboard path and two menu handlers all share it.
    /// </summary>
    public static string RemoveEnglish(string text)
    {
        // Patterns run in array order, each on the previous result: a word followed by @, http or
        // https URLs, any scheme with ://, dotted words ending in a dot, colons not followed by (,
        // a dot or comma between digits, a dot before whitespace or the end, and finally every
        // single letter. Order changes results: on "Price 3.50" the dotted-word pattern removes
        // "3." before the digit-separator pattern sees it, giving "Price 50", and the letter
        // pattern then leaves " 50".
        string[] patterns = {@"[\w\-.]+@+", @"http(s)?://([\w-]+\.)+[\w-]+(/[\w\- ./?%&+=]*)?",
                      @"[A-Za-z]+://+",@"[A-Za-z0-9]+(?:[-_.][A-Za-z0-9]+)*\.",@":(?!\()",@"(?<=\d)[.,](?=\d)",@"[.](?=\s+|\n|$)",@"[a-zA-Z]",
        };
        // Also matches the URL-encoded forms %3C and %3E, so "<b>x</b>" becomes " x " and
        // "%3Cb%3Ex" becomes " x"; each tag turns into one space so neighbouring words stay apart.
        Regex tagRegex = new Regex(@"(\<|\%3C)[^\>]+(\>|\%3E)", RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
        text = tagRegex.Replace(text.ToString(), @" ");
        string result = text.ToString();
        for (int i = 0; i < patterns.Length; i++)
        {
            result = Regex.Replace(
                result,
                patterns[i],
                string.Empty,
                RegexOptions.IgnoreCase
                | RegexOptions.Multiline
                | RegexOptions.IgnorePatternWhitespace);
        }
        // The first tag pass needs at least one character between the brackets; this one also
        // matches empty pairs such as <>.
        result = Regex.Replace(
            result,
            @"<[^>]*>",
            @" ",
            RegexOptions.IgnoreCase
            | RegexOptions.IgnorePatternWhitespace);
        // An ampersand with no later semicolon is left alone, because the pattern needs the
        // closing ;.
        result = Regex.Replace(
            result,
            @"&[^;]*;",
            @" ",
            RegexOptions.IgnoreCase
            | RegexOptions.IgnorePatternWhitespace);
        result = Regex.Replace(result, @" ", @" ");
        result = Regex.Replace(result, @"&nbsp;", string.Empty);
        result = Regex.Replace(result, @"&[^;]*;", string.Empty);
        // Encoding and break tags are added only after all stripping, so the markup they produce
        // survives; TrimStart and TrimEnd then act on the encoded result.
        return Launcher.AddBreakTags(Launcher.HtmlEncode(result)).TrimStart().TrimEnd();
    }
    #endregion

    /// <summary>
    /// Registers the hot keys, loads settings and pushes them into the text page controls.
    /// modeComboBox is first set to 0 and then overwritten from isSimpleDY, so a missing or unknown
    /// value falls back to the first mode.
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e)
    {
        // This is a static switch, so it turns off the cross-thread access check for every control
        // in the process, not just this form.
        Control.CheckForIllegalCrossThreadCalls = false;
        mainTabControl.SelectedIndex = 0;
        // Ids 102, 103 and 104 with Ctrl plus S, D and W; WndProc maps them to saving, clearing
        // and the about box, and FormClosing unregisters the same ids.
        RegisterHotKey(Handle, 102, Form1.KeyModifiers.Ctrl, Keys.S);
        RegisterHotKey(Handle, 103, Form1.KeyModifiers.Ctrl, Keys.D);
        RegisterHotKey(Handle, 104, Form1.KeyModifiers.Ctrl, Keys.W);
        var keys = new List<string>();
        keys.Add(@"isEncode");
        keys.Add(@"isSimple");
        keys.Add(@"isLineFeed");
        keys.Add(@"isHtmlSpecialChars");
        keys.Add(@"isContinuousLineFeedTrim");
        keys.Add(@"isContinuousSpaceTrim");
        keys.Add(@"isTab");
        keys.Add(@"isSpace");
        keys.Add(@"isFullSbc");
        keys.Add(@"isHalfSbc");
        keys.Add(@"isChineseCodePoint16");
        keys.Add(@"isChineseCodePoint10");
        keys.Add(@"isJS");
        keys.Add(@"isCss");
        keys.Add(@"isHtml");
        keys.Add(@"isUnicode");
        keys.Add(@"isUrl");
        keys.Add(@"isMd5");
        keys.Add(@"isIsbn");
        keys.Add(@"isCodeSimple");
        keys.Add(@"isCodeFormat");
        keys.Add(@"isCodeFormatTab");
        keys.Add(@"isCodeFormatSpace");
        keys.Add(@"isLangUpper");
        keys.Add(@"isLangLower");
        keys.Add(@"isPowderIceCream");
        keys.Add(@"isTextilate");
        keys.Add(@"isSimpleADD");
        keys.Add(@"isSimpleDY");
        keys.Add(@"isSimpleJY");
        keys.Add(@"isSimpleYD");
        keys.Add(@"isSmartCopy");
        keys.Add(@"isMinimize");
        keys.Add(@"isListenClipboard");
        keys.Add(@"isExtra");
        var settings = Launcher.LoadSettings(@"isEncodeMode", keys);
        modeComboBox.SelectedIndex = 0;
        ocrCommandComboBox.SelectedIndex = 0;
        ocrTypeComboBox.SelectedIndex = 0;
        // The find and replace strings are stored under isLangLower and isPowderIceCream, and
        // FormClosing saves them back under the same keys.
        findTextBox.Text = settings[@"isLangLower"];
        replaceWithTextBox.Text = settings[@"isPowderIceCream"];
        // Each flag is compared only with "1"; any other stored value, including empty, leaves the
        // control unchecked.
        replaceCheckBox.Checked = settings[@"isTextilate"] == @"1";
        replaceWindowRadioButton.Checked = settings[@"isSimpleJY"] == @"1";
        copyRadioButton.Checked = settings[@"isSimpleYD"] == @"1";
        copyClearRadioButton.Checked = settings[@"isSmartCopy"] == @"1";
        // The path shown is fixed to 正文.txt in the current directory and is not restored from
        // settings.
        replaceFileTextBox.Text = Directory.GetCurrentDirectory() + @"\正文.txt";
        replaceFileCheckBox.Checked = settings[@"isSimpleADD"] == @"1";
        minimizeCheckBox.Checked = settings[@"isMinimize"] == @"1";
        listenClipboardCheckBox.Checked = settings[@"isListenClipboard"] == @"1";
        // isSimpleDY maps stored values to combo indexes: "3" to 0, "0" to 1, "1" to 2, anything
        // else to 0. FormClosing applies the inverse, so index 2 is saved as "1" and read back as
        // 2.
        string mode = settings[@"isSimpleDY"];
        if (mode == @"3")
        {
            modeComboBox.SelectedIndex = 0;
        }
        else if (mode == @"0")
        {
            modeComboBox.SelectedIndex = 1;
        }
        else if (mode == @"1")
        {
            modeComboBox.SelectedIndex = 2;
        }
        else
        {
            modeComboBox.SelectedIndex = 0;
        }
    }
    #endregion

    #region 方法
    private void AboutButton_Click(object sender, EventArgs e)
    {
        AboutForm form = new AboutForm();
        form.ShowDialog();
    }

    /// <summary>
    /// Puts the whole output on the clipboard and then empties the box; the clear is inside the
    /// try, so a failed copy keeps the text. SetDataObject retries 5 times 200 ms apart before
    /// throwing, and the error names the window holding the clipboard open.
    /// </summary>
    private void CopyOutButton_Click(object sender, EventArgs e)
    {
        if (!GeneralUtil.IsNullOrEmpty(outputTextBox.Text))
        {
            try
            {
                Clipboard.SetDataObject(outputTextBox.Text, false, 5, 200);
                outputTextBox.Text = string.Empty;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine
                    + Environment.NewLine + @"当前窗口名称:" + Environment.NewLine + GetClipboardOwnerTitle());
            }
        }
        else
        {
            MessageBox.Show(@"未复制到有效文本!", @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// The same double assignment runs for hot key 103 in WndProc.
    /// </summary>
    private void ClearButton_Click(object sender, EventArgs e)
    {
        sourceTextBox.Text = outputTextBox.Text = string.Empty;
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        SaveText();
    }

    /// <summary>
    /// Shows a save dialog on the desktop and writes the trimmed output with a trailing line break.
    /// When the output is blank after trimming nothing is written even though the dialog was
    /// confirmed, and no file is created.
    /// </summary>
    private void SaveText()
    {
        SaveFileDialog dialog = new SaveFileDialog();
        dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        // The filter has an empty description and only *.txt, so the dialog lists text files.
        dialog.Filter = @"|*.txt";
        dialog.FilterIndex = 1;
        dialog.DereferenceLinks = false;
        dialog.Title = @"选择保存文本文档";
        dialog.RestoreDirectory = true;
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            if (!string.IsNullOrEmpty(outputTextBox.Text.Trim()))
            {
                try
                {
                    // FileMode.Create truncates an existing file, and StreamWriter with no
                    // encoding writes UTF-8 without a byte order mark. Only IOException is caught;
                    // others such as UnauthorizedAccessException propagate to the caller.
                    StreamWriter writer = new StreamWriter(new FileStream(dialog.FileName, FileMode.Create));
                    writer.WriteLine(outputTextBox.Text.Trim());
                    writer.Close();
                }
                catch (IOException ex)
                {
                    MessageBox.Show(ex.ToString(), @"提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
    }

    private void SmartButton_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Launcher.TidyLines(outputTextBox.Text);
    }

    /// <summary>
    /// Saves the text page state under isEncodeMode, then unregisters the three hot keys and the
    /// clipboard listener; removing the listener runs whether or not it was added, and its result
    /// is ignored.
    /// </summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Values are the strings "1" and "0" that the loaders compare against; Hashtable.Add
        // throws on a duplicate key, so each of these ten keys may be added only once.
        var settings = new Hashtable();
        settings.Add(@"isLangLower", findTextBox.Text);
        settings.Add(@"isPowderIceCream", replaceWithTextBox.Text);
        settings.Add(@"isTextilate", replaceCheckBox.Checked ? @"1" : @"0");
        // Reverse of the mapping in MainForm_Load: index 0 is stored as "3", 1 as "0", 2 as "1",
        // and the initial "3" also covers -1.
        string mode = @"3";
        switch (modeComboBox.SelectedIndex)
        {
            case 0:
                mode = @"3";
                break;
            case 1:
                mode = @"0";
                break;
            case 2:
                mode = @"1";
                break;
        }
        settings.Add(@"isSimpleADD", replaceFileCheckBox.Checked ? @"1" : @"0");
        settings.Add(@"isSimpleDY", mode);
        settings.Add(@"isSimpleJY", replaceWindowRadioButton.Checked ? @"1" : @"0");
        settings.Add(@"isSimpleYD", copyRadioButton.Checked ? @"1" : @"0");
        settings.Add(@"isSmartCopy", copyClearRadioButton.Checked ? @"1" : @"0");
        settings.Add(@"isMinimize", minimizeCheckBox.Checked ? @"1" : @"0");
        settings.Add(@"isListenClipboard", listenClipboardCheckBox.Checked ? @"1" : @"0");
        Launcher.SaveSettings(@"isEncodeMode", settings);
        UnregisterHotKey(Handle, 102);
        UnregisterHotKey(Handle, 103);
        UnregisterHotKey(Handle, 104);
        RemoveClipboardFormatListener(Handle);
    }

    /// <summary>
    /// Handles two messages before passing every message on to base.WndProc: 0x312, WM_HOTKEY,
    /// carries the registered id in WParam, and 0x31D, WM_CLIPBOARDUPDATE, arrives while the form
    /// is in the clipboard listener list. Unknown hot key ids fall through with no action.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
        switch (m.Msg)
        {
            case 0x312:
                int hotKeyId = m.WParam.ToInt32();
                switch (hotKeyId)
                {
                    case 102:
                        SaveText();
                        break;
                    case 103:
                        sourceTextBox.Text = outputTextBox.Text = string.Empty;
                        break;
                    case 104:
                        AboutForm form = new AboutForm();
                        form.ShowDialog();
                        break;
                }
                break;
            case 0x31D:
                // Runs synchronously inside the message loop; ConvertClipboard removes and re-adds
                // the listener around its own clipboard writes so this case does not fire for
                // them.
                ConvertClipboard();
                break;
        }
        base.WndProc(ref m);
    }
    #endregion

    #region 输入输出
    /// <summary>
    /// While listening, the copy-out button and the four menu items that put output text on the
    /// clipboard are disabled, so copies come only from ConvertClipboard. Setting Checked in
    /// MainForm_Load also raises this event, so a saved "1" starts listening at load.
    /// </summary>
    private void ListenClipboardCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        if (listenClipboardCheckBox.Checked)
        {
            AddClipboardFormatListener(Handle);
            copyOutButton.Enabled = false;
            textContextMenu.Items[6].Enabled = textContextMenu.Items[7].Enabled =
                textContextMenu.Items[11].Enabled = textContextMenu.Items[12].Enabled = false;
            return;
        }
        RemoveClipboardFormatListener(Handle);
        copyOutButton.Enabled = true;
        textContextMenu.Items[6].Enabled = textContextMenu.Items[7].Enabled =
            textContextMenu.Items[11].Enabled = textContextMenu.Items[12].Enabled = true;
    }

    /// <summary>
    /// The cast relies on the drop carrying FileDrop data, which DragEnter requires before allowing
    /// it. .md files are accepted by the folder button and the batch run but not by this drop.
    /// </summary>
    private void BatchFileListBox_DragDrop(object sender, DragEventArgs e)
    {
        var files = (string[])e.Data.GetData(DataFormats.FileDrop);
        for (int i = 0; i < files.Length; i++)
        {
            string extension = Path.GetExtension(files[i].ToLower());
            // Only .txt, .docx and .doc files are accepted here, compared in lower case. Paths are
            // stored as they were dropped.
            if (extension == @".txt" || extension == @".docx" || extension == @".doc")
            {
                var item = new SkinListBoxItem(files[i]);
                batchFileListBox.Items.Add(item);
            }
        }
    }

    /// <summary>
    /// Link is the effect shown while files are over the list; anything else is refused with None,
    /// so DragDrop only sees file lists.
    /// </summary>
    private void BatchFileListBox_DragEnter(object sender, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            e.Effect = DragDropEffects.Link;
        }
        else
        {
            e.Effect = DragDropEffects.None;
        }
    }

    private void ClearListButton_Click(object sender, EventArgs e)
    {
        batchFileListBox.Items.Clear();
    }

    /// <summary>
    /// With no selection SelectedIndex is -1 and nothing is removed.
    /// </summary>
    private void RemoveSelectedButton_Click(object sender, EventArgs e)
    {
        if (batchFileListBox.SelectedIndex >= 0)
        {
            batchFileListBox.Items.RemoveAt(batchFileListBox.SelectedIndex);
        }
    }

    /// <summary>
    /// The filter offers .txt, .htm and .html or all files, so a file added here can have an
    /// extension that ConvertBatchFiles later skips.
    /// </summary>
    private void AddFileButton_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        dialog.Filter = @"文本文档|*.txt|网页|*.htm;*.html|所有文件|*.*";
        dialog.FilterIndex = 1;
        dialog.DereferenceLinks = false;
        dialog.Title = @"选择文件";
        dialog.RestoreDirectory = true;
        dialog.ShowReadOnly = true;
        dialog.ReadOnlyChecked = true;
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            batchFileListBox.Items.Add(new SkinListBoxItem(dialog.FileName));
        }
    }

    /// <summary>
    /// Walks the chosen folder and all subfolders and adds .txt, .md, .docx and .doc files,
    /// compared in lower case; adding the same folder twice adds every file twice.
    /// </summary>
    private void AddFolderButton_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog dialog = new FolderBrowserDialog();
        dialog.Description = @"选择批量转换文件夹";
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            DirectoryInfo directory = new DirectoryInfo(dialog.SelectedPath);
            FileInfo[] files = directory.GetFiles(@"*.*", SearchOption.AllDirectories);
            string extension = string.Empty;
            foreach (FileInfo file in files)
            {
                extension = Path.GetExtension(file.FullName.ToString()).ToLower();
                if (extension == @".txt" || extension == @".md" || extension == @".docx" || extension == @".doc")
                {
                    batchFileListBox.Items.Add(new SkinListBoxItem(file.FullName.ToString()));
                }
            }
        }
    }

    private void ClipboardAboutButton_Click(object sender, EventArgs e)
    {
        AboutForm form = new AboutForm();
        form.ShowDialog();
    }

    private void BatchConvertButton_Click(object sender, EventArgs e)
    {
        ConvertBatchFiles();
    }

    /// <summary>
    /// Converts files from batchFileListBox with a shorter option chain than ConvertWithSettings:
    /// it skips isLineFeed, the width, space and code-point options, the tab and space formatting,
    /// isLangUpper and the find-and-replace. Only the first three items are processed; with five
    /// items, indexes 0 to 2 run and 3 and 4 are left untouched.
    /// </summary>
    private void ConvertBatchFiles()
    {
        string text;
        var keys = new List<string>();
        keys.Add(@"isEncode");
        keys.Add(@"isSimple");
        keys.Add(@"isLineFeed");
        keys.Add(@"isHtmlSpecialChars");
        keys.Add(@"isContinuousLineFeedTrim");
        keys.Add(@"isContinuousSpaceTrim");
        keys.Add(@"isTab");
        keys.Add(@"isSpace");
        keys.Add(@"isFullSbc");
        keys.Add(@"isHalfSbc");
        keys.Add(@"isChineseCodePoint16");
        keys.Add(@"isChineseCodePoint10");
        keys.Add(@"isJS");
        keys.Add(@"isCss");
        keys.Add(@"isHtml");
        keys.Add(@"isUnicode");
        keys.Add(@"isUrl");
        keys.Add(@"isMd5");
        keys.Add(@"isIsbn");
        keys.Add(@"isCodeSimple");
        keys.Add(@"isCodeFormat");
        keys.Add(@"isCodeFormatTab");
        keys.Add(@"isCodeFormatSpace");
        keys.Add(@"isLangUpper");
        keys.Add(@"isLangLower");
        keys.Add(@"isPowderIceCream");
        keys.Add(@"isTextilate");
        keys.Add(@"isSimpleADD");
        keys.Add(@"isSimpleDY");
        keys.Add(@"isSimpleJY");
        keys.Add(@"isSimpleYD");
        keys.Add(@"isSmartCopy");
        keys.Add(@"isMinimize");
        keys.Add(@"isListenClipboard");
        keys.Add(@"isExtra");
        var settings = Launcher.LoadSettings(@"isEncodeMode", keys);
        // The bound is evaluated each pass, but nothing changes the list inside the loop, so it
        // stays the smaller of the item count and 3.
        for (int i = 0; i < (batchFileListBox.Items.Count > 3 ? 3 : batchFileListBox.Items.Count); i++)
        {
            // Items are read through SkinListBoxItem.Text, which holds the path the add and drop
            // handlers stored.
            string path = batchFileListBox.Items[i].Text;
            if (Path.GetExtension(path).ToLower() == @".txt"
                || Path.GetExtension(path).ToLower() == @".md"
                || Path.GetExtension(path).ToLower() == @".docx"
                || Path.GetExtension(path).ToLower() == @".doc")
            {
                // The file is read through Launcher.ReadText with the system ANSI code page,
                // Encoding.Default.
                text = Launcher.ReadText(path, Encoding.Default);
                string encodeMode = settings[@"isEncode"];
                if (encodeMode == @"0")
                {
                    text = Launcher.HtmlEncode(text);
                }
                else if (encodeMode == @"1")
                {
                    text = Launcher.HtmlEncode(text);
                    text = Regex.Replace(text, "\r\n", @" ", RegexOptions.None);
                }
                else if (encodeMode == @"2")
                {
                    text = Launcher.HtmlEncode(text);
                    text = Regex.Replace(text, "\r\n", @"_", RegexOptions.None);
                }
                if (settings[@"isSimple"] == @"1")
                {
                    text = Launcher.AddBreakTags(text);
                }
                if (settings[@"isHtmlSpecialChars"] == @"1")
                {
                    text = Launcher.EncodeSpecialChars(Launcher.HtmlDecode(text));
                }
                if (settings[@"isContinuousLineFeedTrim"] == @"1")
                {
                    text = Launcher.MergeLineBreaks(text);
                }
                if (settings[@"isContinuousSpaceTrim"] == @"1")
                {
                    text = Launcher.MergeSpaces(text);
                }
                if (settings[@"isTab"] == @"1")
                {
                    text = RemoveEnglish(text);
                }
                if (settings[@"isJS"] == @"1")
                {
                    text = Launcher.EncodeSpaces(text);
                }
                if (settings[@"isCss"] == @"1")
                {
                    text = Launcher.CompressCss(text);
                }
                if (settings[@"isHtml"] == @"1")
                {
                    text = Launcher.DecodeSpecialChars(text);
                }
                if (settings[@"isUnicode"] == @"1")
                {
                    text = Launcher.ToUnicodeEscapes(text);
                }
                if (settings[@"isUrl"] == @"1")
                {
                    text = Launcher.UrlEncode(text);
                }
                if (settings[@"isMd5"] == @"1")
                {
                    text = Launcher.Md5(text);
                }
                if (settings[@"isIsbn"] == @"1")
                {
                    text = Launcher.RemoveDigitSeparators(text);
                }
                // A setting of 0 returns from the whole method, so the current file and all later
                // files in the list are left unconverted; int.Parse throws FormatException on
                // non-numeric text and ArgumentNullException on null.
                if (settings[@"isCodeSimple"] == @"1")
                {
                    int codePoint = int.Parse(settings[@"isCodeFormat"]);
                    if (codePoint == 0)
                    {
                        return;
                    }
                    text = Launcher.ToDecimalEntities(text, codePoint);
                }
                // .txt files are rewritten in place with the converted text. Other extensions are
                // handed to Launcher.ReplaceInFile with their path instead of the converted text.
                if (Path.GetExtension(path).ToLower() == @".txt")
                {
                    // ReplaceByRules runs unconditionally here, whereas the interactive paths
                    // check Tools.IsEmptyFile first.
                    text = Launcher.ReplaceByRules(text, @"删除空行", @"$", Encoding.UTF8);
                    // The text is written as UTF-8 with a byte order mark, which the next read
                    // detects. The path is rebuilt from the folder and file name, which gives the
                    // same file back.
                    File.WriteAllText(Path.GetDirectoryName(path) + @"\" + Path.GetFileName(path), text, Encoding.UTF8);
                }
                else
                {
                    Launcher.ReplaceInFile(path, @"删除空行", @"$");
                }
            }
        }
    }
    #endregion

    #region 转换文本
    /// <summary>
    /// Length counts UTF-16 code units, so "a😀" shows 3.
    /// </summary>
    private void CharCountTimer_Tick(object sender, EventArgs e)
    {
        charCountLabel.Text = @"字符数：" + outputTextBox.Text.Length.ToString();
    }

    /// <summary>
    /// string.Replace is ordinal and case-sensitive and replaces every occurrence; with find "ab"
    /// and an empty replacement, "abcab" becomes "c". An empty find string is refused with a
    /// message instead of being passed to Replace.
    /// </summary>
    private void ReplaceButton_Click(object sender, EventArgs e)
    {
        if (!GeneralUtil.IsNullOrEmpty(findTextBox.Text))
        {
            outputTextBox.Text = outputTextBox.Text.Replace(findTextBox.Text, replaceWithTextBox.Text);
        }
        else
        {
            MessageBox.Show(@"查找文本为空，请输入查找文本。", @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Runs on every clipboard update while listening: takes the clipboard text, converts it with
    /// the chain picked by modeComboBox and writes the result to outputTextBox and, depending on
    /// the radio buttons, back to the clipboard. Compared with the button path it minimizes before
    /// updating the box and writes with Clipboard.SetDataObject rather than the text box Copy.
    /// </summary>
    private void ConvertClipboard()
    {
        string text = string.Empty;
        var keys = new List<string>();
        keys.Add(@"isEncode");
        keys.Add(@"isSimple");
        keys.Add(@"isLineFeed");
        keys.Add(@"isHtmlSpecialChars");
        keys.Add(@"isContinuousLineFeedTrim");
        keys.Add(@"isContinuousSpaceTrim");
        keys.Add(@"isTab");
        keys.Add(@"isSpace");
        keys.Add(@"isFullSbc");
        keys.Add(@"isHalfSbc");
        keys.Add(@"isChineseCodePoint16");
        keys.Add(@"isChineseCodePoint10");
        keys.Add(@"isJS");
        keys.Add(@"isCss");
        keys.Add(@"isHtml");
        keys.Add(@"isUnicode");
        keys.Add(@"isUrl");
        keys.Add(@"isMd5");
        keys.Add(@"isIsbn");
        keys.Add(@"isCodeSimple");
        keys.Add(@"isCodeFormat");
        keys.Add(@"isCodeFormatTab");
        keys.Add(@"isCodeFormatSpace");
        keys.Add(@"isLangUpper");
        keys.Add(@"isLangLower");
        keys.Add(@"isPowderIceCream");
        keys.Add(@"isTextilate");
        keys.Add(@"isSimpleADD");
        keys.Add(@"isSimpleDY");
        keys.Add(@"isSimpleJY");
        keys.Add(@"isSimpleYD");
        keys.Add(@"isSmartCopy");
        keys.Add(@"isMinimize");
        keys.Add(@"isListenClipboard");
        keys.Add(@"isExtra");
        var settings = Launcher.LoadSettings(@"isEncodeMode", keys);
        // GetText is read twice, once for the test and once for the value; it returns an empty
        // string when the clipboard holds no text, such as an image or files, and the method then
        // ends before any conversion.
        if (!GeneralUtil.IsNullOrEmpty(Clipboard.GetText()))
        {
            text = Clipboard.GetText();
        }
        else
        {
            return;
        }
        // default is listed first but is taken only for indexes other than 0, 1 and 2, and returns
        // without touching outputTextBox.
        switch (modeComboBox.SelectedIndex)
        {
            default:
                return;
            case 0:
                string encodeMode = settings[@"isEncode"];
                if (encodeMode == @"0")
                {
                    text = Launcher.HtmlEncode(text);
                }
                else if (encodeMode == @"1")
                {
                    text = Launcher.HtmlEncode(text);
                    text = Regex.Replace(text, "\r\n", @" ", RegexOptions.None);
                }
                else if (encodeMode == @"2")
                {
                    text = Launcher.HtmlEncode(text);
                    text = Regex.Replace(text, "\r\n", @"_", RegexOptions.None);
                }
                // In this clipboard path the replacement step runs unconditionally, before the
                // per-option steps. In ConvertWithSettings the same call only runs when
                // Tools.IsEmptyFile reports the flag.
                text = Tools.DelStringFromSingleFile(text, @"isEncodeOther");
                if (settings[@"isLineFeed"] == @"1")
                {
                    text = Launcher.WrapParagraphs(text);
                }
                if (settings[@"isSimple"] == @"1")
                {
                    text = Launcher.AddBreakTags(text);
                }
                if (settings[@"isHtmlSpecialChars"] == @"1")
                {
                    text = Launcher.EncodeSpecialChars(Launcher.HtmlDecode(text));
                }
                if (settings[@"isContinuousLineFeedTrim"] == @"1")
                {
                    text = Launcher.MergeLineBreaks(text);
                }
                if (settings[@"isContinuousSpaceTrim"] == @"1")
                {
                    text = Launcher.MergeSpaces(text);
                }
                if (settings[@"isTab"] == @"1")
                {
                    text = RemoveEnglish(text);
                }
                if (settings[@"isFullSbc"] == @"1")
                {
                    text = Tools.BanjiaoZhuanQuanjiao(text);
                }
                if (settings[@"isSpace"] == @"1")
                {
                    text = Launcher.RemoveSpaces(text);
                }
                if (settings[@"isHalfSbc"] == @"1")
                {
                    text = Launcher.ToHalfWidth(text, settings[@"isChineseCodePoint10"]);
                }
                if (settings[@"isChineseCodePoint16"] == @"1")
                {
                    text = Launcher.ToHexEntities(text);
                }
                if (settings[@"isJS"] == @"1")
                {
                    text = Launcher.EncodeSpaces(text);
                }
                if (settings[@"isCss"] == @"1")
                {
                    text = Launcher.CompressCss(text);
                }
                if (settings[@"isHtml"] == @"1")
                {
                    text = Launcher.DecodeSpecialChars(text);
                }
                if (settings[@"isUnicode"] == @"1")
                {
                    text = Launcher.ToUnicodeEscapes(text);
                }
                if (settings[@"isUrl"] == @"1")
                {
                    text = Launcher.UrlEncode(text);
                }
                if (settings[@"isMd5"] == @"1")
                {
                    text = Launcher.Md5(text);
                }
                if (settings[@"isIsbn"] == @"1")
                {
                    text = Launcher.RemoveDigitSeparators(text);
                }
                string tabMode = settings[@"isCodeFormatTab"];
                if (tabMode == @"0")
                {
                    text = Regex.Replace(text, @"\t", @"");
                    text = Regex.Replace(text, @" +", @"");
                }
                else if (tabMode == @"1")
                {
                    text = Regex.Replace(text, @"\t", @"    ");
                    text = Regex.Replace(text, @" +", @" ");
                }
                string spaceMode = settings[@"isCodeFormatSpace"];
                if (spaceMode == @"0")
                {
                    text = Regex.Replace(text, @"\t", @"");
                    text = Regex.Replace(text, @" +", @"");
                }
                else if (spaceMode == @"1")
                {
                    text = Regex.Replace(text, @"\t", @"    ");
                    text = Regex.Replace(text, @" +", @" ");
                }
                if (settings[@"isLangUpper"] == @"1")
                {
                    text = Regex.Replace(text, @"&#([0-9]+);", @"&#x$1;");
                }
                if (settings[@"isCodeSimple"] == @"1")
                {
                    // Same early exit as in ConvertWithSettings: a 0 ends the method before the
                    // output or clipboard is written.
                    int codePoint = int.Parse(settings[@"isCodeFormat"]);
                    if (codePoint == 0)
                    {
                        return;
                    }
                    text = Launcher.ToDecimalEntities(text, codePoint);
                }
                if (!Tools.IsEmptyFile(@"删除空行"))
                {
                    text = Launcher.ReplaceByRules(text, @"删除空行", @"$", Encoding.UTF8);
                }
                if (replaceCheckBox.Checked && !GeneralUtil.IsNullOrEmpty(findTextBox.Text))
                {
                    text = text.Replace(findTextBox.Text, replaceWithTextBox.Text);
                }
                if (replaceFileCheckBox.Checked)
                {
                    text = Tools.DelStringFromSingleFile(text, @"isEncodeOther");
                }
                if (minimizeCheckBox.Checked)
                {
                    WindowState = FormWindowState.Minimized;
                }
                outputTextBox.Text = text;
                if (copyRadioButton.Checked)
                {
                    // Removing the listener first keeps this form's own SetDataObject from raising
                    // another clipboard update, which would run ConvertClipboard again on its own
                    // output; it is re-added afterwards whether or not the write succeeded.
                    RemoveClipboardFormatListener(Handle);
                    if (!GeneralUtil.IsNullOrEmpty(outputTextBox.Text))
                    {
                        try
                        {
                            // copy set to false means the data is not kept after the program
                            // exits; 5 retries 200 ms apart cover a clipboard briefly held open by
                            // another window.
                            Clipboard.SetDataObject(outputTextBox.Text, false, 5, 200);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + Environment.NewLine
                                + Environment.NewLine + @"当前窗口名称:" + Environment.NewLine + GetClipboardOwnerTitle());
                        }
                    }
                    AddClipboardFormatListener(Handle);
                }
                if (copyClearRadioButton.Checked)
                {
                    RemoveClipboardFormatListener(Handle);
                    if (!GeneralUtil.IsNullOrEmpty(outputTextBox.Text))
                    {
                        try
                        {
                            Clipboard.SetDataObject(outputTextBox.Text, false, 5, 200);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + Environment.NewLine
                                + Environment.NewLine + @"当前窗口名称:" + Environment.NewLine + GetClipboardOwnerTitle());
                        }
                    }
                    // In copy-and-clear the box is emptied even if the write failed, and the
                    // method returns before reaching the break.
                    outputTextBox.Text = string.Empty;
                    AddClipboardFormatListener(Handle);
                    return;
                }
                break;
            case 1:
                // Modes 1 and 2 rebuild the same fixed chains as ConvertKeepSpaces and
                // ConvertKeepHtml, but on clipboard text rather than on outputTextBox.
                text = Launcher.EncodeSpaces(Launcher.AddBreakTags(Launcher.HtmlEncode(text)));
                if (replaceCheckBox.Checked && !GeneralUtil.IsNullOrEmpty(findTextBox.Text))
                {
                    text = text.Replace(findTextBox.Text, replaceWithTextBox.Text);
                }
                if (replaceFileCheckBox.Checked)
                {
                    text = Tools.DelStringFromSingleFile(text, @"isEncodeOther");
                }
                if (minimizeCheckBox.Checked)
                {
                    WindowState = FormWindowState.Minimized;
                }
                outputTextBox.Text = text;
                if (copyRadioButton.Checked)
                {
                    RemoveClipboardFormatListener(Handle);
                    if (!GeneralUtil.IsNullOrEmpty(outputTextBox.Text))
                    {
                        try
                        {
                            Clipboard.SetDataObject(outputTextBox.Text, false, 5, 200);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + Environment.NewLine
                                + Environment.NewLine + @"当前窗口名称:" + Environment.NewLine + GetClipboardOwnerTitle());
                        }
                    }
                    AddClipboardFormatListener(Handle);
                }
                if (copyClearRadioButton.Checked)
                {
                    RemoveClipboardFormatListener(Handle);
                    if (!GeneralUtil.IsNullOrEmpty(outputTextBox.Text))
                    {
                        try
                        {
                            Clipboard.SetDataObject(outputTextBox.Text, false, 5, 200);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + Environment.NewLine
                                + Environment.NewLine + @"当前窗口名称:" + Environment.NewLine + GetClipboardOwnerTitle());
                        }
                    }
                    outputTextBox.Text = string.Empty;
                    AddClipboardFormatListener(Handle);
                    return;
                }
                break;
            case 2:
                text = Launcher.DecodeSpecialChars(Launcher.EncodeSpaces(Launcher.AddBreakTags(Launcher.HtmlEncode(text))));
                if (replaceCheckBox.Checked && !GeneralUtil.IsNullOrEmpty(findTextBox.Text))
                {
                    text = text.Replace(findTextBox.Text, replaceWithTextBox.Text);
                }
                if (replaceFileCheckBox.Checked)
                {
                    text = Tools.DelStringFromSingleFile(text, @"isEncodeOther");
                }
                if (minimizeCheckBox.Checked)
                {
                    WindowState = FormWindowState.Minimized;
                }
                outputTextBox.Text = text;
                if (copyRadioButton.Checked)
                {
                    RemoveClipboardFormatListener(Handle);
                    if (!GeneralUtil.IsNullOrEmpty(outputTextBox.Text))
                    {
                        try
                        {
                            Clipboard.SetDataObject(outputTextBox.Text, false, 5, 200);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + Environment.NewLine
                                + Environment.NewLine + @"当前窗口名称:" + Environment.NewLine + GetClipboardOwnerTitle());
                        }
                    }
                    else
                    {
                        // Only mode 2 shows a message when the converted text is empty; modes 0
                        // and 1 skip the write silently.
                        MessageBox.Show(@"未复制到有效文本!", @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    AddClipboardFormatListener(Handle);
                }
                if (copyClearRadioButton.Checked)
                {
                    RemoveClipboardFormatListener(Handle);
                    if (!GeneralUtil.IsNullOrEmpty(outputTextBox.Text))
                    {
                        try
                        {
                            Clipboard.SetDataObject(outputTextBox.Text, false, 5, 200);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + Environment.NewLine
                                + Environment.NewLine + @"当前窗口名称:" + Environment.NewLine + GetClipboardOwnerTitle());
                        }
                    }
                    else
                    {
                        MessageBox.Show(@"未复制到有效文本!", @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    outputTextBox.Text = string.Empty;
                    AddClipboardFormatListener(Handle);
                }
                break;
        }
    }

    private void LogLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        LogViewerForm form = new LogViewerForm();
        form.ShowDialog();
    }
    #endregion

    #region 输入输出（批量OCR）
    /// <summary>
    /// Extensions are compared in upper case here, so .jpg and .JPG both match; the six image types
    /// are the same as in the drop handler.
    /// </summary>
    private void OcrAddFolderButton_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog dialog = new FolderBrowserDialog();
        dialog.Description = @"选择批量转换文件夹";
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            DirectoryInfo directory = new DirectoryInfo(dialog.SelectedPath);
            FileInfo[] files = directory.GetFiles(@"*.*", SearchOption.AllDirectories);
            string extension = string.Empty;
            foreach (FileInfo file in files)
            {
                extension = Path.GetExtension(file.FullName.ToString()).ToUpper();
                if (extension == @".JPG" || extension == @".GIF" || extension == @".JPEG" || extension == @".PNG" || extension == @".BMP" || extension == @".TIF")
                {
                    ocrFileListBox.Items.Add(new SkinListBoxItem(file.FullName.ToString()));
                }
            }
        }
    }

    /// <summary>
    /// The filter allows any file; nothing checks that it is an image until recognition reads it.
    /// </summary>
    private void OcrAddFileButton_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        dialog.Filter = @"所有文件(*.*)|*.*";
        dialog.FilterIndex = 1;
        dialog.DereferenceLinks = false;
        dialog.Title = @"选择文件";
        dialog.RestoreDirectory = true;
        dialog.ShowReadOnly = true;
        dialog.ReadOnlyChecked = true;
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            ocrFileListBox.Items.Add(new SkinListBoxItem(dialog.FileName));
        }
    }

    private void OcrRemoveButton_Click(object sender, EventArgs e)
    {
        if (ocrFileListBox.SelectedIndex >= 0)
        {
            ocrFileListBox.Items.RemoveAt(ocrFileListBox.SelectedIndex);
        }
    }

    private void OcrClearButton_Click(object sender, EventArgs e)
    {
        ocrFileListBox.Items.Clear();
    }

    /// <summary>
    /// An empty list returns without a message. Index 1 runs FilterImagesOnline; 0 and every other
    /// index, including -1, run RecognizeImages.
    /// </summary>
    private void OcrRunButton_Click(object sender, EventArgs e)
    {
        if (ocrFileListBox.Items.Count <= 0)
        {
            return;
        }
        switch (ocrCommandComboBox.SelectedIndex)
        {
            case 0:
                RecognizeImages();
                break;
            case 1:
                FilterImagesOnline();
                break;
            default:
                RecognizeImages();
                break;
        }
    }

    /// <summary>
    /// For up to the first three images, re-encodes each as base64 JPEG, signs the request with an
    /// MD5 hash, posts it as a form and collects every content element of the reply into a .txt
    /// next to the image. Images that fail to load give null and are skipped; any other exception
    /// is rethrown unchanged to the click handler.
    /// </summary>
    private void FilterImagesOnline()
    {
        try
        {
            Dictionary<string, string> parameters;
            for (int i = 0; i < (ocrFileListBox.Items.Count > 3 ? 3 : ocrFileListBox.Items.Count); i++)
            {
                string url = @"http://api.info.baidu.com/rest/htmlfilter/1.0/filter";
                parameters = new Dictionary<string, string>();
                string result;
                // ImageToBase64 re-encodes to JPEG, so the bytes sent are that re-encoding, not
                // the file's own bytes.
                string imageBase64 = ImageToBase64(ocrFileListBox.Items[i].ToString());
                if (imageBase64 == null)
                {
                    continue;
                }
                string appId = @"YOUR_APP_ID";
                string signTime;
                string appKey = @"YOUR_APP_KEY";
                string siteCode = @"YOUR_SITE_CODE";
                string filterLevel = @"0";
                // Only the millisecond part of the current time is used, a value from 0 to 999,
                // and it goes into both the signature and the signtime field.
                signTime = DateTime.Now.Millisecond.ToString();
                string appSecret = @"YOUR_APP_SECRET";
                var md5 = new MD5CryptoServiceProvider();
                string signSource = appId + imageBase64 + signTime + appSecret;
                // The signature is the MD5 of appId, the raw base64, signTime and appSecret joined
                // without separators, as hex: BitConverter gives pairs such as "AB-01" and
                // removing dashes leaves "AB01", upper case.
                string sign = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(signSource))).Replace(@"-", string.Empty);
                // Base64 contains +, / and =, which form encoding treats specially, so the text is
                // URL-encoded here; HttpPost itself adds values as they are.
                parameters.Add(@"text", HttpUtility.UrlEncode(imageBase64));
                parameters.Add(@"appid", appId);
                parameters.Add(@"sitecode", siteCode);
                parameters.Add(@"appkey", appKey);
                parameters.Add(@"filter_level", filterLevel);
                parameters.Add(@"signtime", signTime);
                parameters.Add(@"sign", sign);
                // [^<]* only matches content with no < inside, so an element holding nested markup
                // is not picked up.
                var matches = Regex.Matches(HttpPost(url, parameters), @"<content>[^<]*</content>");
                result = string.Empty;
                foreach (Match match in matches)
                {
                    // Each match adds one CRLF-terminated line; with no matches the file is still
                    // written, but empty.
                    result = result + GetBetween(match.ToString(), @"<content>", @"</content>") + "\r\n";
                }
                string directory = Path.GetDirectoryName(ocrFileListBox.Items[i].ToString()) + @"\";
                string fileName = Path.GetFileNameWithoutExtension(ocrFileListBox.Items[i].ToString());
                // The output path reuses the image folder and base name, so photo.png and
                // photo.jpg in one folder both write photo.txt and the later one wins.
                File.WriteAllText(directory + fileName + @".txt", result, Encoding.UTF8);
            }
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Returns the text between the first start marker and the next end marker after it, or empty
    /// when any argument is empty or either marker is missing. For
    /// "&lt;content&gt;abc&lt;/content&gt;" the start is found at 0 and moved past the marker to 9,
    /// the end is found at 12, and Substring(9, 3) gives "abc".
    /// </summary>
    public static string GetBetween(string text, string start, string end)
    {
        if (string.IsNullOrEmpty(text))
        {
            return string.Empty;
        }
        if (string.IsNullOrEmpty(start))
        {
            return string.Empty;
        }
        if (string.IsNullOrEmpty(end))
        {
            return string.Empty;
        }
        int startIndex = text.IndexOf(start);
        if (startIndex == -1)
        {
            return string.Empty;
        }
        startIndex += start.Length;
        int endIndex = text.IndexOf(end, startIndex);
        if (endIndex == -1)
        {
            return string.Empty;
        }
        return text.Substring(startIndex, endIndex - startIndex);
    }

    /// <summary>
    /// Sends up to the first three images to the OCR client with the method chosen by
    /// ocrTypeComboBox and writes the recognised lines to a .txt beside each image. One try covers
    /// the whole batch, so the first failure stops the remaining files and shows the failure
    /// message, and the success message appears only when every file went through.
    /// </summary>
    private void RecognizeImages()
    {
        try
        {
            Baidu.Aip.Ocr.Ocr ocr = new Baidu.Aip.Ocr.Ocr(@"YOUR_OCR_API_KEY", @"YOUR_OCR_SECRET_KEY");
            ocr.Timeout = 6000;
            // Index 0 calls GeneralBasic, 1 AccurateBasic, 2 WebImage and any other index
            // GeneralBasic; the four loops are otherwise identical.
            switch (ocrTypeComboBox.SelectedIndex)
            {
                case 0:
                    for (int i = 0; i < (ocrFileListBox.Items.Count > 3 ? 3 : ocrFileListBox.Items.Count); i++)
                    {
                        byte[] image = File.ReadAllBytes(ocrFileListBox.Items[i].ToString());
                        // The reply is read as JSON with words_result_num as the line count and
                        // words_result as an array of objects each holding a words string; a reply
                        // without those fields throws and is reported as a failure.
                        var result = JObject.Parse(ocr.GeneralBasic(image).ToString());
                        var count = result[@"words_result_num"].ToString();
                        var words = JsonConvert.DeserializeObject<JArray>(result[@"words_result"].ToString());
                        string text = string.Empty;
                        // The file is rewritten after each line, so it ends up with all lines;
                        // when the count is 0 the loop body never runs and no .txt is created for
                        // that image.
                        for (int j = 0; j < Convert.ToInt32(count); j++)
                        {
                            text = text + words[j][@"words"].ToString() + "\r\n";
                            var directory = Path.GetDirectoryName(ocrFileListBox.Items[i].ToString()) + @"\";
                            var fileName = Path.GetFileNameWithoutExtension(ocrFileListBox.Items[i].ToString());
                            File.WriteAllText(directory + fileName + @".txt", text, Encoding.UTF8);
                        }
                    }
                    break;
                case 1:
                    for (int i = 0; i < (ocrFileListBox.Items.Count > 3 ? 3 : ocrFileListBox.Items.Count); i++)
                    {
                        byte[] image = File.ReadAllBytes(ocrFileListBox.Items[i].ToString());
                        var result = JObject.Parse(ocr.AccurateBasic(image).ToString());
                        var count = result[@"words_result_num"].ToString();
                        var words = JsonConvert.DeserializeObject<JArray>(result[@"words_result"].ToString());
                        string text = string.Empty;
                        for (int j = 0; j < Convert.ToInt32(count); j++)
                        {
                            text = text + words[j][@"words"].ToString() + "\r\n";
                            var directory = Path.GetDirectoryName(ocrFileListBox.Items[i].ToString()) + @"\";
                            var fileName = Path.GetFileNameWithoutExtension(ocrFileListBox.Items[i].ToString());
                            File.WriteAllText(directory + fileName + @".txt", text, Encoding.UTF8);
                        }
                    }
                    break;
                case 2:
                    for (int i = 0; i < (ocrFileListBox.Items.Count > 3 ? 3 : ocrFileListBox.Items.Count); i++)
                    {
                        byte[] image = File.ReadAllBytes(ocrFileListBox.Items[i].ToString());
                        var result = JObject.Parse(ocr.WebImage(image).ToString());
                        var count = result[@"words_result_num"].ToString();
                        var words = JsonConvert.DeserializeObject<JArray>(result[@"words_result"].ToString());
                        string text = string.Empty;
                        for (int j = 0; j < Convert.ToInt32(count); j++)
                        {
                            text = text + words[j][@"words"].ToString() + "\r\n";
                            var directory = Path.GetDirectoryName(ocrFileListBox.Items[i].ToString()) + @"\";
                            var fileName = Path.GetFileNameWithoutExtension(ocrFileListBox.Items[i].ToString());
                            File.WriteAllText(directory + fileName + @".txt", text, Encoding.UTF8);
                        }
                    }
                    break;
                default:
                    for (int i = 0; i < (ocrFileListBox.Items.Count > 3 ? 3 : ocrFileListBox.Items.Count); i++)
                    {
                        byte[] image = File.ReadAllBytes(ocrFileListBox.Items[i].ToString());
                        var result = JObject.Parse(ocr.GeneralBasic(image).ToString());
                        var count = result[@"words_result_num"].ToString();
                        var words = JsonConvert.DeserializeObject<JArray>(result[@"words_result"].ToString());
                        string text = string.Empty;
                        for (int j = 0; j < Convert.ToInt32(count); j++)
                        {
                            text = text + words[j][@"words"].ToString() + "\r\n";
                            var directory = Path.GetDirectoryName(ocrFileListBox.Items[i].ToString()) + @"\";
                            var fileName = Path.GetFileNameWithoutExtension(ocrFileListBox.Items[i].ToString());
                            File.WriteAllText(directory + fileName + @".txt", text, Encoding.UTF8);
                        }
                    }
                    break;
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(@"转换失败：" + ex.Message, @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        MessageBox.Show(@"转换成功", @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// ShowDialog with no owner argument uses the active window as owner, which is what
    /// CenterParent centres on.
    /// </summary>
    private void SettingsButton_Click(object sender, EventArgs e)
    {
        Form form = new SettingsForm();
        form.StartPosition = FormStartPosition.CenterParent;
        form.ShowDialog();
    }

    /// <summary>
    /// The check reads the path in replaceFileTextBox, while the replacement call passes the name
    /// isEncodeOther, the same name the convert methods use.
    /// </summary>
    private void ApplyReplaceFileButton_Click(object sender, EventArgs e)
    {
        if (!GeneralUtil.IsNullOrEmpty(replaceFileTextBox.Text) || File.Exists(replaceFileTextBox.Text))
        {
            if (!Tools.IsEmptyFile(replaceFileTextBox.Text))
            {
                outputTextBox.Text = Tools.DelStringFromSingleFile(outputTextBox.Text, @"isEncodeOther");
            }
            else
            {
                MessageBox.Show(@"替换文件不存在或当前内容包含有正文中的词句。", @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }

    private void ReplaceFileTextBox_DoubleClick(object sender, EventArgs e)
    {
        Process.Start(Directory.GetCurrentDirectory());
    }

    /// <summary>
    /// File.CreateText creates or truncates isEncodeOther in the current directory, and WriteLine
    /// of an empty string leaves just a line terminator; the message is shown after the writer is
    /// closed.
    /// </summary>
    private void ResetReplaceFileButton_Click(object sender, EventArgs e)
    {
        string content = string.Empty;
        var writer = File.CreateText(@"isEncodeOther");
        writer.WriteLine(content);
        writer.Flush();
        writer.Close();
        MessageBox.Show(@"替换文件已重置成功。", @"温馨提示", MessageBoxButtons.OK,
            MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
    }

    /// <summary>
    /// Replaces the output with the clipboard text and runs the convert method for the current
    /// mode; when the clipboard has no text the box is left empty and nothing else happens.
    /// </summary>
    private void PasteConvertMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = string.Empty;
        if (!GeneralUtil.IsNullOrEmpty(Clipboard.GetText()))
        {
            outputTextBox.Text = Clipboard.GetText();
        }
        else
        {
            return;
        }
        switch (modeComboBox.SelectedIndex)
        {
            default:
                return;
            case 0:
                ConvertWithSettings();
                break;
            case 1:
                ConvertKeepSpaces();
                break;
            case 2:
                ConvertKeepHtml();
                break;
        }
    }

    /// <summary>
    /// Unlike ConvertButton_Click, an empty output box returns before dispatching.
    /// </summary>
    private void ConvertMenuItem_Click(object sender, EventArgs e)
    {
        if (GeneralUtil.IsNullOrEmpty(outputTextBox.Text))
        {
            return;
        }
        switch (modeComboBox.SelectedIndex)
        {
            default:
                return;
            case 0:
                ConvertWithSettings();
                break;
            case 1:
                ConvertKeepSpaces();
                break;
            case 2:
                ConvertKeepHtml();
                break;
        }
    }

    /// <summary>
    /// copy set to true asks Windows to keep the data after this program exits, whereas the
    /// copy-all items pass false.
    /// </summary>
    private void CopyMenuItem_Click(object sender, EventArgs e)
    {
        if (!GeneralUtil.IsNullOrEmpty(outputTextBox.SelectedText))
        {
            try
            {
                Clipboard.SetDataObject(outputTextBox.SelectedText, true, 5, 200);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine
                    + Environment.NewLine + @"当前窗口名称:" + Environment.NewLine + GetClipboardOwnerTitle());
            }
        }
    }

    /// <summary>
    /// Copies the selection, then rebuilds the text without it, even if the copy failed. With
    /// "abcdef", start 2 and length 2, before is "ab", after is Substring(4, 2) = "ef", and the box
    /// becomes "abef".
    /// </summary>
    private void CopyDeleteMenuItem_Click(object sender, EventArgs e)
    {
        if (!GeneralUtil.IsNullOrEmpty(outputTextBox.SelectedText))
        {
            // Selecting the range it already has changes nothing; the indexes read below are the
            // same values.
            outputTextBox.Select(outputTextBox.SelectionStart, outputTextBox.SelectionLength);
            try
            {
                Clipboard.SetDataObject(outputTextBox.SelectedText, true, 5, 200);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine
                    + Environment.NewLine + @"当前窗口名称:" + Environment.NewLine + GetClipboardOwnerTitle());
            }
            string before = outputTextBox.Text.Substring(0, outputTextBox.SelectionStart);
            string after = outputTextBox.Text.Substring(outputTextBox.SelectionStart + outputTextBox.SelectionLength,
                        outputTextBox.Text.Length - outputTextBox.SelectionStart - outputTextBox.SelectionLength);
            outputTextBox.Text = before + after;
        }
    }

    /// <summary>
    /// Replaces the selection, or inserts at the caret when nothing is selected, with the clipboard
    /// text. With "abcdef", caret at 3, no selection and clipboard "XY", the result is "abcXYdef";
    /// an empty clipboard returns before any change.
    /// </summary>
    private void CopyInsertMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Select(outputTextBox.SelectionStart, outputTextBox.SelectionLength);
        string before = outputTextBox.Text.Substring(0, outputTextBox.SelectionStart);
        string inserted = string.Empty;
        if (!GeneralUtil.IsNullOrEmpty(Clipboard.GetText()))
        {
            inserted = Clipboard.GetText();
        }
        else
        {
            return;
        }
        string after = outputTextBox.Text.Substring(outputTextBox.SelectionStart + outputTextBox.SelectionLength,
                    outputTextBox.Text.Length - outputTextBox.SelectionStart - outputTextBox.SelectionLength);
        outputTextBox.Text = before + inserted + after;
    }

    /// <summary>
    /// Same split as CopyDeleteMenuItem_Click without the clipboard; with no selection before plus
    /// after is the whole text, so nothing changes.
    /// </summary>
    private void DeleteMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Select(outputTextBox.SelectionStart, outputTextBox.SelectionLength);
        string before = outputTextBox.Text.Substring(0, outputTextBox.SelectionStart);
        string after = outputTextBox.Text.Substring(outputTextBox.SelectionStart + outputTextBox.SelectionLength,
                    outputTextBox.Text.Length - outputTextBox.SelectionStart - outputTextBox.SelectionLength);
        outputTextBox.Text = before + after;
    }

    /// <summary>
    /// SelectAll only highlights the text; the copy uses the full Text property either way.
    /// </summary>
    private void CopyAllMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.SelectAll();
        if (!GeneralUtil.IsNullOrEmpty(outputTextBox.Text))
        {
            try
            {
                Clipboard.SetDataObject(outputTextBox.Text, false, 5, 200);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine
                    + Environment.NewLine + @"当前窗口名称:" + Environment.NewLine + GetClipboardOwnerTitle());
            }
        }
    }

    /// <summary>
    /// The box is emptied only when it held text, and then even after a failed write, since the
    /// clear sits outside the try.
    /// </summary>
    private void CopyAllClearMenuItem_Click(object sender, EventArgs e)
    {
        if (!GeneralUtil.IsNullOrEmpty(outputTextBox.Text))
        {
            try
            {
                Clipboard.SetDataObject(outputTextBox.Text, false, 5, 200);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine
                    + Environment.NewLine + @"当前窗口名称:" + Environment.NewLine + GetClipboardOwnerTitle());
            }
        }
        else
        {
            return;
        }
        outputTextBox.Text = string.Empty;
    }

    /// <summary>
    /// An empty or non-text clipboard sets the box to an empty string.
    /// </summary>
    private void PasteHereMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Clipboard.GetText();
    }

    private void ClearMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Clear();
    }

    private void EncodeMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = RemoveEnglish(outputTextBox.Text);
    }

    /// <summary>
    /// Runs the source box through Launcher.MarkdownToHtml and then RemoveEnglish, so tags in the
    /// converted text are stripped again along with Latin letters.
    /// </summary>
    private void ConvertTxtButton_Click(object sender, EventArgs e)
    {
        string text = Launcher.MarkdownToHtml(sourceTextBox.Text);
        outputTextBox.Text = RemoveEnglish(text);
    }

    /// <summary>
    /// Inserts x in front of the decimal digits without recalculating them, the same replacement as
    /// the isLangUpper step.
    /// </summary>
    private void EncodeOtherMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Regex.Replace(outputTextBox.Text, @"&#([0-9]+);", @"&#x$1;");
    }

    private void FullSbcMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Launcher.UrlEncode(outputTextBox.Text);
    }

    private void HalfSbcMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Launcher.ToUnicodeEscapes(outputTextBox.Text);
    }

    private void CodePoint16MenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Launcher.Md5(outputTextBox.Text);
    }

    private void CodePoint10MenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Launcher.RemoveDigitSeparators(outputTextBox.Text);
    }

    private void SimpleMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Launcher.AddBreakTags(outputTextBox.Text);
    }

    private void CodeFormatMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Launcher.WrapParagraphs(outputTextBox.Text);
    }

    private void LineWrapMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Launcher.ToHexEntities(outputTextBox.Text);
    }

    private void CodeSimpleMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Launcher.DecodeSpecialChars(outputTextBox.Text);
    }

    /// <summary>
    /// Same two replacements as SpacesFilterMenuItem_Click and value 0 of the code-format settings:
    /// every tab and every space removed.
    /// </summary>
    private void LineFeedTrimMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Regex.Replace(outputTextBox.Text, @"\t", @"");
        outputTextBox.Text = Regex.Replace(outputTextBox.Text, @" +", @"");
    }

    /// <summary>
    /// Same as SpacesEmptyMenuItem_Click and value 1 of the code-format settings; "a\tb" becomes "a
    /// b" and then "a b".
    /// </summary>
    private void SpaceTrimMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Regex.Replace(outputTextBox.Text, @"\t", @"    ");
        outputTextBox.Text = Regex.Replace(outputTextBox.Text, @" +", @" ");
    }

    private void SpacesFilterMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Regex.Replace(outputTextBox.Text, @"\t", @"");
        outputTextBox.Text = Regex.Replace(outputTextBox.Text, @" +", @"");
    }

    private void SpacesEmptyMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Regex.Replace(outputTextBox.Text, @"\t", @"    ");
        outputTextBox.Text = Regex.Replace(outputTextBox.Text, @" +", @" ");
    }

    /// <summary>
    /// Unlike the other lists, a drag without file data leaves Effect at its default rather than
    /// setting None.
    /// </summary>
    private void OcrFileListBox_DragEnter(object sender, DragEventArgs e)
    {
        if (e.Data.GetData(DataFormats.FileDrop) != null)
        {
            e.Effect = DragDropEffects.Copy;
        }
    }

    private void OcrFileListBox_DragDrop(object sender, DragEventArgs e)
    {
        var files = (string[])e.Data.GetData(DataFormats.FileDrop);
        string extension = string.Empty;
        for (int i = 0; i < files.Length; i++)
        {
            extension = Path.GetExtension(files[i].ToLower());
            // Only these image extensions are added, compared in lower case. Unlike the other
            // lists, paths here are added as plain strings rather than list items.
            if (extension == @".jpg" || extension == @".gif" || extension == @".jpeg" || extension == @".png" || extension == @".bmp" || extension == @".tif")
            {
                ocrFileListBox.Items.Add(files[i]);
            }
        }
    }

    private void HtmlSpecialCharsMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Launcher.HtmlEncode(outputTextBox.Text);
    }

    /// <summary>
    /// Same as isEncode value 1: encode, then turn each CRLF into a space; TabMenuItem_Click below
    /// uses an underscore, as value 2 does.
    /// </summary>
    private void SpaceMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Launcher.HtmlEncode(outputTextBox.Text);
        outputTextBox.Text = Regex.Replace(outputTextBox.Text, "\r\n", @" ", RegexOptions.None);
    }

    private void TabMenuItem_Click(object sender, EventArgs e)
    {
        outputTextBox.Text = Launcher.HtmlEncode(outputTextBox.Text);
        outputTextBox.Text = Regex.Replace(outputTextBox.Text, "\r\n", @"_", RegexOptions.None);
    }

    /// <summary>
    /// Minimizes, clears the clipboard, starts issCutPic and blocks the UI thread for 2000 ms, then
    /// takes whatever image is on the clipboard. If the tool is not running a message is shown but
    /// the method still reads the clipboard; a missing image restores the window and returns.
    /// </summary>
    private void ScreenshotOcrButton_Click(object sender, EventArgs e)
    {
        WindowState = FormWindowState.Minimized;
        // Clearing first means any image found afterwards came from the capture rather than an
        // earlier copy.
        Clipboard.Clear();
        Process.Start(@"issCutPic");
        Thread.Sleep(2000);
        string imagePath;
        if (Process.GetProcessesByName(@"issCutPic").Length == 0)
        {
            MessageBox.Show(@"无法打开截图程序~！", @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        Bitmap image = (Bitmap)Clipboard.GetImage();
        if (image == null)
        {
            WindowState = FormWindowState.Normal;
            return;
        }
        string stamp = DateTimeUtil.GetCurrentTime_Digit();
        imagePath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\" + stamp + @".jpg";
        // File.Delete does nothing when the file is absent, so this clears any leftover with the
        // same stamp without failing.
        File.Delete(imagePath);
        image.Save(imagePath.Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Jpeg);
        // The capture tool is closed only after the image has been saved; KillProcesses ignores
        // failures.
        KillProcesses(@"issCutPic");
        try
        {
            Baidu.Aip.Ocr.Ocr ocr = new Baidu.Aip.Ocr.Ocr(@"YOUR_OCR_API_KEY", @"YOUR_OCR_SECRET_KEY");
            ocr.Timeout = 6000;
            byte[] imageBytes = File.ReadAllBytes(imagePath);
            var result = JObject.Parse(ocr.GeneralBasic(imageBytes).ToString());
            var count = result[@"words_result_num"].ToString();
            var words = JsonConvert.DeserializeObject<JArray>(result[@"words_result"].ToString());
            string text = string.Empty;
            for (int i = 0; i < Convert.ToInt32(count); i++)
            {
                text = text + words[i][@"words"].ToString() + "\r\n";
                // The text file is rewritten after each recognised line, always under the
                // screenshot's time stamp, so it ends up holding all lines.
                File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\" + stamp + @".txt", text, Encoding.UTF8);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(@"识别失败：" + ex.Message, @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        // The temporary JPG on the desktop is removed, and the window restored, whether or not
        // recognition succeeded.
        File.Delete(imagePath);
        WindowState = FormWindowState.Normal;
    }

    /// <summary>
    /// Serialises an image in its own format when that is JPEG, PNG, BMP, GIF or icon; for any
    /// other RawFormat, such as TIFF, nothing is written and a zero-length array comes back.
    /// Seeking to 0 is needed because Save leaves the position at the end of the stream.
    /// </summary>
    public static byte[] ImageToBytes(Image image)
    {
        ImageFormat format = image.RawFormat;
        using (MemoryStream stream = new MemoryStream())
        {
            if (format.Equals(ImageFormat.Jpeg))
            {
                image.Save(stream, ImageFormat.Jpeg);
            }
            else if (format.Equals(ImageFormat.Png))
            {
                image.Save(stream, ImageFormat.Png);
            }
            else if (format.Equals(ImageFormat.Bmp))
            {
                image.Save(stream, ImageFormat.Bmp);
            }
            else if (format.Equals(ImageFormat.Gif))
            {
                image.Save(stream, ImageFormat.Gif);
            }
            else if (format.Equals(ImageFormat.Icon))
            {
                image.Save(stream, ImageFormat.Icon);
            }
            byte[] bytes = new byte[stream.Length];
            stream.Seek(0L, SeekOrigin.Begin);
            stream.Read(bytes, 0, bytes.Length);
            return bytes;
        }
    }
    #endregion

    #region 二维码生成
    /// <summary>
    /// Both the content and the logo path must be non-blank after trimming; the path returned by
    /// SaveWithLogo is what the picture box shows.
    /// </summary>
    private void GenerateQrButton_Click(object sender, EventArgs e)
    {
        if (GeneralUtil.IsNullOrEmpty(qrContentTextBox.Text.Trim()) || GeneralUtil.IsNullOrEmpty(imagePathTextBox.Text.Trim()))
        {
            MessageBox.Show(@"显示的文字或插入的图片为空,请重新输入或插入图片,生成两维码。", @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // The picture is rendered at 300 by 300 into a time-stamped PNG on the desktop given by
        // PathProvider.
        HtmlImageRenderer renderer = new HtmlImageRenderer(Path.Combine(PathProvider.DesktopPath(), DateTimeUtil.GetCurrentTime_Digit() + @".png"), qrContentTextBox.Text, imagePathTextBox.Text.TrimEnd(), 300d, 300d);
        string path = renderer.SaveWithLogo();
        // Image.FromFile keeps the file locked for as long as the picture box holds the image, so
        // the earlier one is released first.
        if (qrImagePictureBox.Image != null)
        {
            qrImagePictureBox.Image.Dispose();
        }
        qrImagePictureBox.Image = Image.FromFile(path);
    }

    private void BrowseImageButton_Click(object sender, EventArgs e)
    {
        var dialog = new OpenFileDialog();
        dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        dialog.Filter = @"图片|*.jpg;*.png;*.gif;*.jpeg";
        dialog.FilterIndex = 1;
        dialog.DereferenceLinks = false;
        dialog.Title = @"选择文件";
        dialog.RestoreDirectory = true;
        dialog.ShowReadOnly = true;
        dialog.ReadOnlyChecked = true;
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            imagePathTextBox.Text = dialog.FileName;
        }
    }

    /// <summary>
    /// Ends processes named 两维码, asking each to close its main window first.
    /// </summary>
    private void ExitMenuItem_Click(object sender, EventArgs e)
    {
        KillProcesses(@"两维码");
    }

    private void AboutAuthorMenuItem_Click(object sender, EventArgs e)
    {
        TextCopyForm form = new TextCopyForm();
        form.ShowDialog();
    }

    /// <summary>
    /// A command must be chosen first because it decides the search pattern: 0 to 2 take *.pdf, 3
    /// and 4 *.docx, 5 *.jpg and anything else every file, all searched recursively. Files are
    /// added without checking for duplicates.
    /// </summary>
    private void ConvertAddFolderButton_Click(object sender, EventArgs e)
    {
        if (commandListBox.SelectedIndex < 0)
        {
            MessageBox.Show(@"请先选择命令。", @"温馨提示");
            return;
        }
        FolderBrowserDialog dialog = new FolderBrowserDialog();
        dialog.Description = @"选择批量转换文件夹";
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            DirectoryInfo directory = new DirectoryInfo(dialog.SelectedPath);
            FileInfo[] files;
            switch (commandListBox.SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                    files = directory.GetFiles(@"*.pdf", SearchOption.AllDirectories);
                    break;
                case 3:
                case 4:
                    files = directory.GetFiles(@"*.docx", SearchOption.AllDirectories);
                    break;
                case 5:
                    files = directory.GetFiles(@"*.jpg", SearchOption.AllDirectories);
                    break;
                default:
                    files = directory.GetFiles(@"*.*", SearchOption.AllDirectories);
                    break;
            }
            foreach (FileInfo file in files)
            {
                convertFileListBox.Items.Add(new SkinListBoxItem(file.FullName.ToString()));
            }
        }
    }

    /// <summary>
    /// The filter follows the same command groups as the folder button, but the Word commands here
    /// also accept .doc, which the *.docx folder search does not return.
    /// </summary>
    private void ConvertAddFileButton_Click(object sender, EventArgs e)
    {
        if (commandListBox.SelectedIndex < 0)
        {
            MessageBox.Show(@"请先选择命令。", @"温馨提示");
            return;
        }
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        switch (commandListBox.SelectedIndex)
        {
            case 0:
            case 1:
            case 2:
                dialog.Filter = @"PDF|*.pdf";
                break;
            case 3:
            case 4:
                dialog.Filter = @"Doc|*.doc;*.docx";
                break;
            case 5:
                dialog.Filter = @"JPG|*.jpg";
                break;
            default:
                dialog.Filter = @"全部文件(*.*)|*.*";
                break;
        }
        dialog.FilterIndex = 1;
        dialog.DereferenceLinks = false;
        dialog.Title = @"选择文件";
        dialog.RestoreDirectory = true;
        dialog.ShowReadOnly = true;
        dialog.ReadOnlyChecked = true;
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            convertFileListBox.Items.Add(new SkinListBoxItem(dialog.FileName));
        }
    }

    private void ConvertRemoveButton_Click(object sender, EventArgs e)
    {
        if (convertFileListBox.SelectedIndex >= 0)
        {
            convertFileListBox.Items.RemoveAt(convertFileListBox.SelectedIndex);
        }
    }

    private void ConvertClearButton_Click(object sender, EventArgs e)
    {
        convertFileListBox.Items.Clear();
    }

    /// <summary>
    /// Runs the selected command over every file in the list, writing outputs next to each source
    /// with the same base name; no selection returns at once. There is no three-file cap here, and
    /// except in command 1 an exception from any file ends the loop and leaves the click handler.
    /// </summary>
    private void StartConvertButton_Click(object sender, EventArgs e)
    {
        switch (commandListBox.SelectedIndex)
        {
            default:
                return;
            case 0:
                if (convertFileListBox.Items.Count > 0)
                {
                    for (int i = 0; i < convertFileListBox.Items.Count; i++)
                    {
                        var document = new Spire.Pdf.PdfDocument();
                        string path = convertFileListBox.Items[i].Text;
                        document.LoadFromFile(path);
                        // 保存为Word格式文档
                        document.SaveToFile(Path.GetDirectoryName(path) + @"\" + Path.GetFileNameWithoutExtension(path) + @".doc", Spire.Pdf.FileFormat.DOC);
                    }
                }
                break;
            case 1:
                if (convertFileListBox.Items.Count > 0)
                {
                    for (int i = 0; i < convertFileListBox.Items.Count; i++)
                    {
                        string path = convertFileListBox.Items[i].Text;
                        // The StreamWriter with Encoding.UTF8 writes a byte order mark first.
                        // Encoding and decoding the string again returns it unchanged except that
                        // any unpaired surrogate becomes U+FFFD.
                        string pdfText = PdfTextExtractor.ExtractPdfText(path);
                        string savePath = Path.GetDirectoryName(path) + @"\" + Path.GetFileNameWithoutExtension(path) + @".txt";
                        try
                        {
                            using (StreamWriter writer = new StreamWriter(savePath, false, Encoding.UTF8))
                            {
                                byte[] textBytes = Encoding.UTF8.GetBytes(pdfText);
                                pdfText = Encoding.UTF8.GetString(textBytes);
                                writer.Write(pdfText);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                break;
            case 2:
                if (convertFileListBox.Items.Count > 0)
                {
                    for (int i = 0; i < convertFileListBox.Items.Count; i++)
                    {
                        string path = convertFileListBox.Items[i].Text;
                        // Exports pages 1 to the count reported by GetPageCount as JPEG at
                        // ImageScale.Three into the source folder, named from the source base
                        // name.
                        PdfPageExporter.ExportPages(path, Path.GetDirectoryName(path) + @"\", Path.GetFileNameWithoutExtension(path), 1, PdfPageExporter.GetPageCount(path), ImageFormat.Jpeg, PdfPageExporter.ImageScale.Three);
                    }
                }
                break;
            case 3:
                if (convertFileListBox.Items.Count > 0)
                {
                    for (int i = 0; i < convertFileListBox.Items.Count; i++)
                    {
                        var document = new Spire.Doc.Document();
                        string path = convertFileListBox.Items[i].Text;
                        document.LoadFromFile(path);
                        document.SaveToFile(Path.GetDirectoryName(path) + @"\" + Path.GetFileNameWithoutExtension(path) + @".pdf", Spire.Doc.FileFormat.PDF);
                    }
                }
                break;
            case 4:
                if (convertFileListBox.Items.Count > 0)
                {
                    // One DocumentConverter is reused for every file; ConvertToImage receives the
                    // folder plus base name without extension as its output prefix.
                    DocumentConverter converter = new DocumentConverter();
                    for (int i = 0; i < convertFileListBox.Items.Count; i++)
                    {
                        string path = convertFileListBox.Items[i].Text;
                        converter.ConvertToImage(path, Path.GetDirectoryName(path) + @"\" + Path.GetFileNameWithoutExtension(path));
                    }
                }
                break;
            case 5:
                if (convertFileListBox.Items.Count > 0)
                {
                    if (string.IsNullOrEmpty(widthTextBox.Text.Trim()))
                    {
                        // A blank box is filled with 480 so the value is also visible on screen;
                        // text that is not a whole number makes Convert.ToInt32 throw
                        // FormatException.
                        widthTextBox.Text = @"480";
                    }
                    int width = Convert.ToInt32(widthTextBox.Text);
                    for (int i = 0; i < convertFileListBox.Items.Count; i++)
                    {
                        string path = convertFileListBox.Items[i].Text;
                        var bitmap = new Bitmap(path);
                        // Only images at least as wide as the target are resized; with 480, a
                        // 1200-pixel-wide photo.jpg is saved as 480_photo.jpg beside it and a
                        // 300-pixel one is skipped. The height argument is 0 and left to
                        // BitmapResizer.
                        if (bitmap.Width >= width)
                        {
                            Bitmap resized = BitmapResizer.Resize(bitmap, width, 0);
                            resized.Save((Path.GetDirectoryName(path) + @"\" + width.ToString() + @"_" + Path.GetFileNameWithoutExtension(path) + @".jpg").Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Jpeg);
                            resized.Dispose();
                        }
                        // The source bitmap is disposed on every pass, since a Bitmap built from a
                        // path keeps the file locked until then.
                        bitmap.Dispose();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Filters dropped files with the same command groups as the add buttons; with no command
    /// selected the whole drop is ignored. Command 5 accepts six image types here though the folder
    /// button searches only *.jpg.
    /// </summary>
    private void ConvertFileListBox_DragDrop(object sender, DragEventArgs e)
    {
        var files = (string[])e.Data.GetData(DataFormats.FileDrop);
        switch (commandListBox.SelectedIndex)
        {
            default:
                return;
            case 0:
            case 1:
            case 2:
                for (int i = 0; i < files.Length; i++)
                {
                    if (Path.GetExtension(files[i].ToLower()) == @".pdf")
                    {
                        convertFileListBox.Items.Add(new SkinListBoxItem(files[i]));
                    }
                }
                break;
            case 3:
            case 4:
                for (int i = 0; i < files.Length; i++)
                {
                    string extension = Path.GetExtension(files[i].ToLower());
                    if (extension == @".docx" || extension == @".doc")
                    {
                        convertFileListBox.Items.Add(new SkinListBoxItem(files[i]));
                    }
                }
                break;
            case 5:
                for (int i = 0; i < files.Length; i++)
                {
                    string extension = Path.GetExtension(files[i].ToLower());
                    if (extension == @".jpg" || extension == @".gif" || extension == @".png" || extension == @".jpeg" || extension == @".bmp" || extension == @".tif")
                    {
                        convertFileListBox.Items.Add(new SkinListBoxItem(files[i]));
                    }
                }
                break;
        }
    }

    private void ConvertFileListBox_DragEnter(object sender, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            e.Effect = DragDropEffects.Link;
        }
        else
        {
            e.Effect = DragDropEffects.None;
        }
    }

    /// <summary>
    /// Shows the width controls only for command 5, the one StartConvertButton_Click reads them
    /// for.
    /// </summary>
    private void CommandListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (commandListBox.SelectedIndex == 5)
        {
            widthLabel.Visible = widthTextBox.Visible = pixelLabel.Visible = true;
        }
        else
        {
            widthLabel.Visible = widthTextBox.Visible = pixelLabel.Visible = false;
        }
    }

    #region 结束线程进程
    /// <summary>
    /// For each process with that name, asks it to close its main window and kills it when that
    /// request cannot be sent, for example when it has no main window. Any exception is swallowed
    /// and stops the remaining processes, since the try wraps the whole loop.
    /// </summary>
    public static void KillProcesses(string processName)
    {
        try
        {
            foreach (Process process in Process.GetProcessesByName(processName))
            {
                if (!process.CloseMainWindow())
                {
                    process.Kill();
                }
            }
        }
        catch { }
    }
    #endregion

    #region 图片转base64
    /// <summary>
    /// Loads the file as a bitmap, re-encodes it as JPEG and returns the base64 of those bytes; any
    /// failure, such as a missing or non-image file, yields null, which FilterImagesOnline treats
    /// as a skip.
    /// </summary>
    internal static string ImageToBase64(string path)
    {
        try
        {
            Bitmap bitmap = new Bitmap(path);
            byte[] bytes;
            var stream = new MemoryStream();
            bitmap.Save(stream, ImageFormat.Jpeg);
            bytes = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(bytes, 0, (int)stream.Length);
            stream.Close();
            return Convert.ToBase64String(bytes);
        }
        catch (Exception)
        {
            return null;
        }
    }
    #endregion

    #region HttpHelper
    /// <summary>
    /// Posts the parameters as an application/x-www-form-urlencoded body and returns the reply read
    /// as UTF-8. Pairs are joined with &amp; in the order the dictionary enumerates them and values
    /// are not encoded here, so {a: 1, b: 2} becomes "a=1&amp;b=2". ContentLength is set from the
    /// UTF-8 byte count before the request stream is opened, as HttpWebRequest needs the length
    /// before writing.
    /// </summary>
    public static string HttpPost(string url, Dictionary<string, string> parameters)
    {
        HttpWebRequest request;
        StringBuilder body;
        Stream requestStream;
        int count;
        byte[] data;
        string result = string.Empty;
        request = (HttpWebRequest)WebRequest.Create(url);
        request.Method = @"POST";
        request.ContentType = @"application/x-www-form-urlencoded";
        body = new StringBuilder();
        count = 0;
        foreach (KeyValuePair<string, string> pair in parameters)
        {
            if (count > 0)
            {
                body.Append('&');
            }

            body.AppendFormat(@"{0}={1}", pair.Key, pair.Value);
            count++;
        }

        data = Encoding.UTF8.GetBytes(body.ToString());

        request.ContentLength = data.Length;

        requestStream = request.GetRequestStream();
        try
        {
            requestStream.Write(data, 0, data.Length);
            requestStream.Close();
        }
        finally
        {
            if (requestStream != null)
            {
                ((IDisposable)requestStream).Dispose();
            }
        }

        // GetResponse throws WebException for error status codes, so such a reply never reaches
        // the reader and the exception goes to the caller.
        using (StreamReader reader = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream(), Encoding.UTF8))
        {
            result = reader.ReadToEnd();
        }
        return result;
    }
    #endregion

    #region TexttoImage
    /// <summary>
    /// Draws text onto a new bitmap filled with the background colour. With Rectangle.Empty the
    /// size is measured first on a throwaway 1x1 bitmap and rounded up by adding 1 before
    /// truncating: a measured 120.4 by 18.7 gives 121 by 19. The caller owns and must dispose the
    /// returned bitmap.
    /// </summary>
    private Bitmap TextToImage(string text, Font font, Rectangle rectangle, Color foreColor, Color backColor)
    {
        Bitmap bitmap;
        // NoClip lets glyphs that overhang the layout rectangle still be drawn rather than cut
        // off.
        var format = new StringFormat(StringFormatFlags.NoClip);
        if (rectangle == Rectangle.Empty)
        {
            bitmap = new Bitmap(1, 1);
            SizeF size;
            using (Graphics measure = Graphics.FromImage(bitmap))
            {
                size = measure.MeasureString(text, font, PointF.Empty, format);
            }
            int width = (int)(size.Width + 1);
            int height = (int)(size.Height + 1);
            rectangle = new Rectangle(0, 0, width, height);
            bitmap.Dispose();
            bitmap = new Bitmap(width, height);
        }
        else
        {
            bitmap = new Bitmap(rectangle.Width, rectangle.Height);
        }
        using (Graphics graphics = Graphics.FromImage(bitmap))
        using (var backBrush = new SolidBrush(backColor))
        using (var foreBrush = new SolidBrush(foreColor))
        {
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            graphics.FillRectangle(backBrush, rectangle);
            graphics.DrawString(text, font, foreBrush, rectangle, format);
        }
        format.Dispose();
        return bitmap;
    }
    #endregion

    #region 颜色，字体
    /// <summary>
    /// Changes the whole box's ForeColor, which TextToImage draws with; the font label instead sets
    /// only SelectionFont.
    /// </summary>
    private void ForeColorLabel_Click(object sender, EventArgs e)
    {
        if (colorDialog.ShowDialog() != DialogResult.Cancel)
        {
            imageTextBox.ForeColor = colorDialog.Color;
        }
    }

    private void BackColorLabel_Click(object sender, EventArgs e)
    {
        if (colorDialog.ShowDialog() != DialogResult.Cancel)
        {
            imageTextBox.BackColor = colorDialog.Color;
        }
    }

    /// <summary>
    /// Only the selected text gets the new font, while ToJpgButton_Click draws with
    /// imageTextBox.Font.
    /// </summary>
    private void FontLabel_Click(object sender, EventArgs e)
    {
        var dialog = new FontDialog();
        if (dialog.ShowDialog() != DialogResult.Cancel)
        {
            imageTextBox.SelectionFont = dialog.Font;
        }
    }
    #endregion

    /// <summary>
    /// Uses the same text twice: loads it as HTML into previewBrowser, whose DocumentCompleted
    /// handler later saves a PNG, and draws it as plain text into a JPG on the desktop named by the
    /// current time stamp.
    /// </summary>
    private void ToJpgButton_Click(object sender, EventArgs e)
    {
        previewBrowser.ScrollBarsEnabled = false; //隐藏水平滚动条
        previewBrowser.DocumentText = imageTextBox.Text;
        string text = imageTextBox.Text;
        Bitmap bitmap = TextToImage(text, imageTextBox.Font, Rectangle.Empty, imageTextBox.ForeColor, imageTextBox.BackColor);
        string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

        bitmap.Save((desktop + @"\" + DateTimeUtil.GetCurrentTime_Digit() + @".jpg").Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Jpeg);
        bitmap.Dispose();
    }

    /// <summary>
    /// Sizes the browser to the full scroll size of the page so DrawToBitmap captures it in one
    /// image, then saves a PNG under a fixed name in the current directory, replacing the previous
    /// one.
    /// </summary>
    private void PreviewBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
        Rectangle bounds = previewBrowser.Document.Body.ScrollRectangle;//获得网页的真实大小
        int width = bounds.Width; //网页宽度
        int height = bounds.Height;   //网页高度
        previewBrowser.Width = width;
        previewBrowser.Height = height;
        //初始化位图
        Bitmap bitmap = new Bitmap(width, height);
        //从WebBrowser生成位图
        previewBrowser.DrawToBitmap(bitmap, new Rectangle(0, 0, width, height + 10));
        //保存
        bitmap.Save(@"2wm图像控件识别图像.png");
        MessageBox.Show(@"图片转换PNG成功!");
    }
    #endregion

    #region 窗口设置
    /// <summary>
    /// Disposes the components container, and with it the timer, context menu and image list,
    /// before the base class disposes the form and its child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates all controls, sets their layout and wires every event handler used above.
    /// Order-dependent details live here: the context menu AddRange fixes the item indexes toggled
    /// when clipboard listening changes, modeComboBox gets the three entries the dispatchers index,
    /// charCountTimer starts enabled, and mainTabControl starts on page 4 until MainForm_Load
    /// selects page 0. The menu strip is created hidden.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        var resources = new ComponentResourceManager(typeof(MainForm));
        textContextMenu = new ContextMenuStrip(components);
        pasteConvertMenuItem = new ToolStripMenuItem();
        separator1 = new ToolStripSeparator();
        convertMenuItem = new ToolStripMenuItem();
        separator2 = new ToolStripSeparator();
        charConvertMenuItem = new ToolStripMenuItem();
        encodeMenuItem = new ToolStripMenuItem();
        simpleMenuItem = new ToolStripMenuItem();
        codeSimpleMenuItem = new ToolStripMenuItem();
        codeFormatMenuItem = new ToolStripMenuItem();
        lineWrapMenuItem = new ToolStripMenuItem();
        separator7 = new ToolStripSeparator();
        htmlSpecialCharsMenuItem = new ToolStripMenuItem();
        spaceMenuItem = new ToolStripMenuItem();
        tabMenuItem = new ToolStripMenuItem();
        separator8 = new ToolStripSeparator();
        fullSbcMenuItem = new ToolStripMenuItem();
        halfSbcMenuItem = new ToolStripMenuItem();
        codePoint16MenuItem = new ToolStripMenuItem();
        codePoint10MenuItem = new ToolStripMenuItem();
        separator9 = new ToolStripSeparator();
        encodeOtherMenuItem = new ToolStripMenuItem();
        lineFeedTrimMenuItem = new ToolStripMenuItem();
        spaceTrimMenuItem = new ToolStripMenuItem();
        spacesFilterMenuItem = new ToolStripMenuItem();
        spacesEmptyMenuItem = new ToolStripMenuItem();
        separator5 = new ToolStripSeparator();
        copyMenuItem = new ToolStripMenuItem();
        copyDeleteMenuItem = new ToolStripMenuItem();
        copyInsertMenuItem = new ToolStripMenuItem();
        deleteMenuItem = new ToolStripMenuItem();
        separator6 = new ToolStripSeparator();
        copyAllMenuItem = new ToolStripMenuItem();
        copyAllClearMenuItem = new ToolStripMenuItem();
        pasteHereMenuItem = new ToolStripMenuItem();
        clearMenuItem = new ToolStripMenuItem();
        noteLabel = new SkinLabel();
        charCountTimer = new System.Windows.Forms.Timer(components);
        mainTabControl = new SkinTabControl();
        textPage = new SkinTabPage();
        scanLabel = new SkinLabel();
        qrPictureBox = new PictureBox();
        convertTxtButton = new SkinButton();
        resetReplaceFileButton = new Button();
        listenClipboardCheckBox = new CheckBox();
        replaceFileCheckBox = new CheckBox();
        applyReplaceFileButton = new Button();
        settingsButton = new Button();
        replaceFileTextBox = new TextBox();
        replaceFileLabel = new Label();
        outputTextBox = new TextBox();
        copyClearRadioButton = new RadioButton();
        copyRadioButton = new RadioButton();
        minimizeCheckBox = new CheckBox();
        logLinkLabel = new LinkLabel();
        modeComboBox = new ComboBox();
        modeLabel = new Label();
        replaceCheckBox = new CheckBox();
        replaceButton = new Button();
        replaceWithTextBox = new TextBox();
        replaceWithLabel = new Label();
        findTextBox = new TextBox();
        findLabel = new Label();
        charCountLabel = new Label();
        smartButton = new SkinButton();
        markdownButton = new SkinButton();
        sourceTextBox = new SkinTextBox();
        saveButton = new SkinButton();
        clearButton = new SkinButton();
        copyOutButton = new SkinButton();
        separatorLine2 = new SkinLine();
        separatorLine1 = new SkinLine();
        secondTransformButton = new SkinButton();
        firstTransformButton = new SkinButton();
        convertButton = new SkinButton();
        aboutButton = new SkinButton();
        blankLabel = new SkinLabel();
        replaceWindowRadioButton = new RadioButton();
        clipboardPage = new SkinTabPage();
        batchConvertButton = new SkinButton();
        clipboardAboutButton = new SkinButton();
        clearListButton = new SkinButton();
        addFolderButton = new SkinButton();
        addFileButton = new SkinButton();
        removeSelectedButton = new SkinButton();
        batchFileListBox = new SkinListBox();
        ocrPage = new SkinTabPage();
        screenshotOcrButton = new SkinButton();
        ocrRunButton = new SkinButton();
        ocrClearButton = new SkinButton();
        ocrRemoveButton = new SkinButton();
        ocrAddFileButton = new SkinButton();
        ocrTypeComboBox = new ComboBox();
        ocrTypeLabel = new Label();
        ocrAddFolderButton = new SkinButton();
        ocrFileListBox = new ListBox();
        fileListLabel = new Label();
        commandLabel = new Label();
        ocrCommandComboBox = new ComboBox();
        qrPage = new SkinTabPage();
        qrBrowser = new WebBrowser();
        browseImageButton = new Button();
        insertImageLabel = new Label();
        imagePathTextBox = new TextBox();
        qrContentLabel = new Label();
        qrContentTextBox = new TextBox();
        qrImagePictureBox = new PictureBox();
        generateQrButton = new Button();
        convertPage = new SkinTabPage();
        pixelLabel = new Label();
        widthTextBox = new TextBox();
        widthLabel = new Label();
        commandListBox = new SkinListBox();
        convertFileListBox = new SkinListBox();
        startConvertButton = new SkinButton();
        convertClearButton = new SkinButton();
        convertAddFolderButton = new SkinButton();
        convertAddFileButton = new SkinButton();
        convertRemoveButton = new SkinButton();
        textImagePage = new SkinTabPage();
        toJpgButton = new SkinButton();
        fontLabel = new Label();
        backColorLabel = new Label();
        foreColorLabel = new Label();
        imageTextBox = new RichTextBox();
        previewBrowser = new WebBrowser();
        imageList = new ImageList(components);
        menuStrip = new SkinMenuStrip();
        fileMenuItem = new ToolStripMenuItem();
        loadFileMenuItem = new ToolStripMenuItem();
        loadFolderMenuItem = new ToolStripMenuItem();
        fileExitMenuItem = new ToolStripMenuItem();
        helpMenuItem = new ToolStripMenuItem();
        exitMenuItem = new ToolStripMenuItem();
        aboutAuthorMenuItem = new ToolStripMenuItem();
        helpExitMenuItem = new ToolStripMenuItem();
        colorDialog = new ColorDialog();
        textContextMenu.SuspendLayout();
        mainTabControl.SuspendLayout();
        textPage.SuspendLayout();
        ((ISupportInitialize)qrPictureBox).BeginInit();
        clipboardPage.SuspendLayout();
        ocrPage.SuspendLayout();
        qrPage.SuspendLayout();
        ((ISupportInitialize)qrImagePictureBox).BeginInit();
        convertPage.SuspendLayout();
        textImagePage.SuspendLayout();
        menuStrip.SuspendLayout();
        SuspendLayout();
        textContextMenu.Items.AddRange(new ToolStripItem[] { pasteConvertMenuItem, separator1, convertMenuItem, separator2, charConvertMenuItem, separator5, copyMenuItem, copyDeleteMenuItem, copyInsertMenuItem, deleteMenuItem, separator6, copyAllMenuItem, copyAllClearMenuItem, pasteHereMenuItem, clearMenuItem });
        textContextMenu.Name = "contextMenuStrip1";
        textContextMenu.Size = new Size(173, 270);
        pasteConvertMenuItem.Name = "全选";
        pasteConvertMenuItem.Size = new Size(172, 22);
        pasteConvertMenuItem.Text = "全选";
        pasteConvertMenuItem.Click += new EventHandler(PasteConvertMenuItem_Click);
        separator1.Name = "toolStripSeparator1";
        separator1.Size = new Size(169, 6);
        convertMenuItem.Name = "剪切";
        convertMenuItem.Size = new Size(172, 22);
        convertMenuItem.Text = "剪切";
        convertMenuItem.Click += new EventHandler(ConvertMenuItem_Click);
        separator2.Name = "toolStripSeparator2";
        separator2.Size = new Size(169, 6);
        charConvertMenuItem.DropDownItems.AddRange(new ToolStripItem[] { encodeMenuItem, simpleMenuItem, codeSimpleMenuItem, codeFormatMenuItem, lineWrapMenuItem, separator7, htmlSpecialCharsMenuItem, spaceMenuItem, tabMenuItem, separator8, fullSbcMenuItem, halfSbcMenuItem, codePoint16MenuItem, codePoint10MenuItem, separator9, encodeOtherMenuItem, lineFeedTrimMenuItem, spaceTrimMenuItem, spacesFilterMenuItem, spacesEmptyMenuItem });
        charConvertMenuItem.Name = "字符转换";
        charConvertMenuItem.Size = new Size(172, 22);
        charConvertMenuItem.Text = "字符转换";
        encodeMenuItem.Name = "isEncode";
        encodeMenuItem.Size = new Size(232, 22);
        encodeMenuItem.Text = "isEncode";
        encodeMenuItem.Click += new EventHandler(EncodeMenuItem_Click);
        simpleMenuItem.Name = "isSimple";
        simpleMenuItem.Size = new Size(232, 22);
        simpleMenuItem.Text = "isSimple";
        simpleMenuItem.Click += new EventHandler(SimpleMenuItem_Click);
        codeSimpleMenuItem.Name = "isCodeSimple";
        codeSimpleMenuItem.Size = new Size(232, 22);
        codeSimpleMenuItem.Text = "isCodeSimple";
        codeSimpleMenuItem.Click += new EventHandler(CodeSimpleMenuItem_Click);
        codeFormatMenuItem.Name = "isCodeFormat";
        codeFormatMenuItem.Size = new Size(232, 22);
        codeFormatMenuItem.Text = "isCodeFormat";
        codeFormatMenuItem.Click += new EventHandler(CodeFormatMenuItem_Click);
        lineWrapMenuItem.Name = "isLineWrap";
        lineWrapMenuItem.Size = new Size(232, 22);
        lineWrapMenuItem.Text = "isLineWrap";
        lineWrapMenuItem.Click += new EventHandler(LineWrapMenuItem_Click);
        separator7.Name = "toolStripSeparator7";
        separator7.Size = new Size(229, 6);
        htmlSpecialCharsMenuItem.Name = "isHtmlSpecialChars";
        htmlSpecialCharsMenuItem.Size = new Size(232, 22);
        htmlSpecialCharsMenuItem.Text = "isHtmlSpecialChars";
        htmlSpecialCharsMenuItem.Click += new EventHandler(HtmlSpecialCharsMenuItem_Click);
        spaceMenuItem.Name = "isSpace";
        spaceMenuItem.Size = new Size(232, 22);
        spaceMenuItem.Text = "isSpace";
        spaceMenuItem.Click += new EventHandler(SpaceMenuItem_Click);
        tabMenuItem.Name = "isTab";
        tabMenuItem.Size = new Size(232, 22);
        tabMenuItem.Text = "isTab";
        tabMenuItem.Click += new EventHandler(TabMenuItem_Click);
        separator8.Name = "toolStripSeparator8";
        separator8.Size = new Size(229, 6);
        fullSbcMenuItem.Name = "isFullSbc";
        fullSbcMenuItem.Size = new Size(232, 22);
        fullSbcMenuItem.Text = "isFullSbc";
        fullSbcMenuItem.Click += new EventHandler(FullSbcMenuItem_Click);
        halfSbcMenuItem.Name = "isHalfSbc";
        halfSbcMenuItem.Size = new Size(232, 22);
        halfSbcMenuItem.Text = "isHalfSbc";
        halfSbcMenuItem.Click += new EventHandler(HalfSbcMenuItem_Click);
        codePoint16MenuItem.Name = "isChineseCodePoint16";
        codePoint16MenuItem.Size = new Size(232, 22);
        codePoint16MenuItem.Text = "isChineseCodePoint16";
        codePoint16MenuItem.Click += new EventHandler(CodePoint16MenuItem_Click);
        codePoint10MenuItem.Name = "isChineseCodePoint10";
        codePoint10MenuItem.Size = new Size(232, 22);
        codePoint10MenuItem.Text = "isChineseCodePoint10";
        codePoint10MenuItem.Click += new EventHandler(CodePoint10MenuItem_Click);
        separator9.Name = "toolStripSeparator9";
        separator9.Size = new Size(229, 6);
        encodeOtherMenuItem.Name = "isEncodeOther";
        encodeOtherMenuItem.Size = new Size(232, 22);
        encodeOtherMenuItem.Text = "isEncodeOther";
        encodeOtherMenuItem.Click += new EventHandler(EncodeOtherMenuItem_Click);
        lineFeedTrimMenuItem.Name = "isContinuousLineFeedTrim";
        lineFeedTrimMenuItem.Size = new Size(232, 22);
        lineFeedTrimMenuItem.Text = "isContinuousLineFeedTrim";
        lineFeedTrimMenuItem.Click += new EventHandler(LineFeedTrimMenuItem_Click);
        spaceTrimMenuItem.Name = "isContinuousSpaceTrim";
        spaceTrimMenuItem.Size = new Size(232, 22);
        spaceTrimMenuItem.Text = "isContinuousSpaceTrim";
        spaceTrimMenuItem.Click += new EventHandler(SpaceTrimMenuItem_Click);
        spacesFilterMenuItem.Name = "isContinuousSpacesFilter";
        spacesFilterMenuItem.Size = new Size(232, 22);
        spacesFilterMenuItem.Text = "isContinuousSpacesFilter";
        spacesFilterMenuItem.Click += new EventHandler(SpacesFilterMenuItem_Click);
        spacesEmptyMenuItem.Name = "isContinuousSpacesEmpty";
        spacesEmptyMenuItem.Size = new Size(232, 22);
        spacesEmptyMenuItem.Text = "isContinuousSpacesEmpty";
        spacesEmptyMenuItem.Click += new EventHandler(SpacesEmptyMenuItem_Click);
        separator5.Name = "toolStripSeparator5";
        separator5.Size = new Size(169, 6);
        copyMenuItem.Name = "复制";
        copyMenuItem.Size = new Size(172, 22);
        copyMenuItem.Text = "复制";
        copyMenuItem.Click += new EventHandler(CopyMenuItem_Click);
        copyDeleteMenuItem.Name = "复制并删除";
        copyDeleteMenuItem.Size = new Size(172, 22);
        copyDeleteMenuItem.Text = "复制并删除";
        copyDeleteMenuItem.Click += new EventHandler(CopyDeleteMenuItem_Click);
        copyInsertMenuItem.Name = "复制并插入";
        copyInsertMenuItem.Size = new Size(172, 22);
        copyInsertMenuItem.Text = "复制并插入";
        copyInsertMenuItem.Click += new EventHandler(CopyInsertMenuItem_Click);
        deleteMenuItem.Name = "删除";
        deleteMenuItem.Size = new Size(172, 22);
        deleteMenuItem.Text = "删除";
        deleteMenuItem.Click += new EventHandler(DeleteMenuItem_Click);
        separator6.Name = "toolStripSeparator6";
        separator6.Size = new Size(169, 6);
        copyAllMenuItem.Name = "复制全部";
        copyAllMenuItem.Size = new Size(172, 22);
        copyAllMenuItem.Text = "复制全部";
        copyAllMenuItem.Click += new EventHandler(CopyAllMenuItem_Click);
        copyAllClearMenuItem.Name = "复制全部并清空";
        copyAllClearMenuItem.Size = new Size(172, 22);
        copyAllClearMenuItem.Text = "复制全部并清空";
        copyAllClearMenuItem.Click += new EventHandler(CopyAllClearMenuItem_Click);
        pasteHereMenuItem.Name = "粘贴到此";
        pasteHereMenuItem.Size = new Size(172, 22);
        pasteHereMenuItem.Text = "粘贴到此";
        pasteHereMenuItem.Click += new EventHandler(PasteHereMenuItem_Click);
        clearMenuItem.Name = "清空";
        clearMenuItem.Size = new Size(172, 22);
        clearMenuItem.Text = "清空";
        clearMenuItem.Click += new EventHandler(ClearMenuItem_Click);
        noteLabel.AutoSize = true;
        noteLabel.BackColor = Color.Transparent;
        noteLabel.BorderColor = Color.White;
        noteLabel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        noteLabel.Location = new Point(11, 625);
        noteLabel.Name = "skinLabel1";
        noteLabel.Size = new Size(441, 17);
        noteLabel.TabIndex = 41;
        noteLabel.Text = "注：默认复制到剪切板文本(最简单添加右键菜单，gui,HotKeys更适合新手)";
        charCountTimer.Enabled = true;
        charCountTimer.Interval = 200;
        charCountTimer.Tick += new EventHandler(CharCountTimer_Tick);
        mainTabControl.AnimatorType = AnimationType.HorizSlide;
        mainTabControl.CloseRect = new Rectangle(2, 2, 12, 12);
        mainTabControl.Controls.Add(textPage);
        mainTabControl.Controls.Add(clipboardPage);
        mainTabControl.Controls.Add(ocrPage);
        mainTabControl.Controls.Add(qrPage);
        mainTabControl.Controls.Add(convertPage);
        mainTabControl.Controls.Add(textImagePage);
        mainTabControl.Cursor = Cursors.Default;
        mainTabControl.HeadBack = null;
        mainTabControl.ImgTxtOffset = new Point(0, 0);
        mainTabControl.ItemSize = new Size(70, 36);
        mainTabControl.Location = new Point(17, 69);
        mainTabControl.Name = "skinTabControl2";
        mainTabControl.PageArrowDown = ((Image)(resources.GetObject("skinTabControl2.PageArrowDown")));
        mainTabControl.PageArrowHover = ((Image)(resources.GetObject("skinTabControl2.PageArrowHover")));
        mainTabControl.PageCloseHover = ((Image)(resources.GetObject("skinTabControl2.PageCloseHover")));
        mainTabControl.PageCloseNormal = ((Image)(resources.GetObject("skinTabControl2.PageCloseNormal")));
        mainTabControl.PageDown = ((Image)(resources.GetObject("skinTabControl2.PageDown")));
        mainTabControl.PageHover = ((Image)(resources.GetObject("skinTabControl2.PageHover")));
        mainTabControl.PageImagePosition = SkinTabControl.ePageImagePosition.Left;
        mainTabControl.PageNorml = null;
        mainTabControl.SelectedIndex = 4;
        mainTabControl.Size = new Size(830, 553);
        mainTabControl.SizeMode = TabSizeMode.Fixed;
        mainTabControl.TabIndex = 40;
        textPage.BackColor = Color.White;
        textPage.Controls.Add(scanLabel);
        textPage.Controls.Add(qrPictureBox);
        textPage.Controls.Add(convertTxtButton);
        textPage.Controls.Add(resetReplaceFileButton);
        textPage.Controls.Add(listenClipboardCheckBox);
        textPage.Controls.Add(replaceFileCheckBox);
        textPage.Controls.Add(applyReplaceFileButton);
        textPage.Controls.Add(settingsButton);
        textPage.Controls.Add(replaceFileTextBox);
        textPage.Controls.Add(replaceFileLabel);
        textPage.Controls.Add(outputTextBox);
        textPage.Controls.Add(copyClearRadioButton);
        textPage.Controls.Add(copyRadioButton);
        textPage.Controls.Add(minimizeCheckBox);
        textPage.Controls.Add(logLinkLabel);
        textPage.Controls.Add(modeComboBox);
        textPage.Controls.Add(modeLabel);
        textPage.Controls.Add(replaceCheckBox);
        textPage.Controls.Add(replaceButton);
        textPage.Controls.Add(replaceWithTextBox);
        textPage.Controls.Add(replaceWithLabel);
        textPage.Controls.Add(findTextBox);
        textPage.Controls.Add(findLabel);
        textPage.Controls.Add(charCountLabel);
        textPage.Controls.Add(smartButton);
        textPage.Controls.Add(markdownButton);
        textPage.Controls.Add(sourceTextBox);
        textPage.Controls.Add(saveButton);
        textPage.Controls.Add(clearButton);
        textPage.Controls.Add(copyOutButton);
        textPage.Controls.Add(separatorLine2);
        textPage.Controls.Add(separatorLine1);
        textPage.Controls.Add(secondTransformButton);
        textPage.Controls.Add(firstTransformButton);
        textPage.Controls.Add(convertButton);
        textPage.Controls.Add(aboutButton);
        textPage.Controls.Add(blankLabel);
        textPage.Controls.Add(replaceWindowRadioButton);
        textPage.Dock = DockStyle.Fill;
        textPage.Location = new Point(0, 36);
        textPage.Name = "skinTabPage1";
        textPage.Size = new Size(830, 517);
        textPage.TabIndex = 0;
        textPage.TabItemImage = null;
        textPage.Text = "文本";
        scanLabel.AutoSize = true;
        scanLabel.BackColor = Color.Transparent;
        scanLabel.BorderColor = Color.White;
        scanLabel.Font = new Font("微软雅黑", 7.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        scanLabel.Location = new Point(731, 497);
        scanLabel.Name = "skinLabel3";
        scanLabel.Size = new Size(98, 16);
        scanLabel.TabIndex = 116;
        scanLabel.Text = "扫描一下收藏好吗";
        qrPictureBox.Image = ((Image)(resources.GetObject("pictureBox3.Image")));
        qrPictureBox.Location = new Point(727, 398);
        qrPictureBox.Name = "pictureBox3";
        qrPictureBox.Size = new Size(100, 100);
        qrPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        qrPictureBox.TabIndex = 115;
        qrPictureBox.TabStop = false;
        convertTxtButton.BackColor = Color.Transparent;
        convertTxtButton.ControlState = ControlState.Normal;
        convertTxtButton.Cursor = Cursors.Hand;
        convertTxtButton.DownBack = null;
        convertTxtButton.Location = new Point(736, 18);
        convertTxtButton.MouseBack = null;
        convertTxtButton.Name = "skinButton2";
        convertTxtButton.NormlBack = null;
        convertTxtButton.Size = new Size(72, 25);
        convertTxtButton.TabIndex = 114;
        convertTxtButton.Text = "转换TXT文件";
        convertTxtButton.UseVisualStyleBackColor = false;
        convertTxtButton.Click += new EventHandler(ConvertTxtButton_Click);
        resetReplaceFileButton.Cursor = Cursors.Hand;
        resetReplaceFileButton.Location = new Point(426, 432);
        resetReplaceFileButton.Name = "button5";
        resetReplaceFileButton.Size = new Size(75, 23);
        resetReplaceFileButton.TabIndex = 113;
        resetReplaceFileButton.Text = "启动重置";
        resetReplaceFileButton.UseVisualStyleBackColor = true;
        resetReplaceFileButton.Click += new EventHandler(ResetReplaceFileButton_Click);
        listenClipboardCheckBox.AutoSize = true;
        listenClipboardCheckBox.Cursor = Cursors.Hand;
        listenClipboardCheckBox.Location = new Point(639, 465);
        listenClipboardCheckBox.Name = "checkBox16";
        listenClipboardCheckBox.Size = new Size(84, 16);
        listenClipboardCheckBox.TabIndex = 112;
        listenClipboardCheckBox.Text = "删除空行";
        listenClipboardCheckBox.UseVisualStyleBackColor = true;
        listenClipboardCheckBox.CheckedChanged += new EventHandler(ListenClipboardCheckBox_CheckedChanged);
        replaceFileCheckBox.AutoSize = true;
        replaceFileCheckBox.Cursor = Cursors.Hand;
        replaceFileCheckBox.Location = new Point(593, 435);
        replaceFileCheckBox.Name = "checkBox15";
        replaceFileCheckBox.Size = new Size(132, 16);
        replaceFileCheckBox.TabIndex = 111;
        replaceFileCheckBox.Text = "启动替换文件内容";
        replaceFileCheckBox.UseVisualStyleBackColor = true;
        applyReplaceFileButton.Cursor = Cursors.Hand;
        applyReplaceFileButton.Location = new Point(507, 432);
        applyReplaceFileButton.Name = "button4";
        applyReplaceFileButton.Size = new Size(75, 23);
        applyReplaceFileButton.TabIndex = 110;
        applyReplaceFileButton.Text = "打开文件";
        applyReplaceFileButton.UseVisualStyleBackColor = true;
        applyReplaceFileButton.Click += new EventHandler(ApplyReplaceFileButton_Click);
        settingsButton.Cursor = Cursors.Hand;
        settingsButton.Location = new Point(345, 432);
        settingsButton.Name = "button3";
        settingsButton.Size = new Size(75, 23);
        settingsButton.TabIndex = 109;
        settingsButton.Text = "设置文件";
        settingsButton.UseVisualStyleBackColor = true;
        settingsButton.Click += new EventHandler(SettingsButton_Click);
        replaceFileTextBox.Location = new Point(115, 433);
        replaceFileTextBox.Name = "textBox14";
        replaceFileTextBox.ReadOnly = true;
        replaceFileTextBox.Size = new Size(224, 21);
        replaceFileTextBox.TabIndex = 108;
        replaceFileTextBox.DoubleClick += new EventHandler(ReplaceFileTextBox_DoubleClick);
        replaceFileLabel.AutoSize = true;
        replaceFileLabel.Location = new Point(20, 437);
        replaceFileLabel.Name = "label43";
        replaceFileLabel.Size = new Size(89, 12);
        replaceFileLabel.TabIndex = 107;
        replaceFileLabel.Text = "自定义替换文件：";
        outputTextBox.ContextMenuStrip = textContextMenu;
        outputTextBox.Location = new Point(23, 55);
        outputTextBox.Multiline = true;
        outputTextBox.Name = "fc";
        outputTextBox.ScrollBars = ScrollBars.Vertical;
        outputTextBox.Size = new Size(697, 335);
        outputTextBox.TabIndex = 105;
        copyClearRadioButton.AutoSize = true;
        copyClearRadioButton.Cursor = Cursors.Hand;
        copyClearRadioButton.Location = new Point(411, 467);
        copyClearRadioButton.Name = "radioButton13";
        copyClearRadioButton.Size = new Size(83, 16);
        copyClearRadioButton.TabIndex = 104;
        copyClearRadioButton.Text = "智能复制";
        copyClearRadioButton.UseVisualStyleBackColor = true;
        copyRadioButton.AutoSize = true;
        copyRadioButton.Cursor = Cursors.Hand;
        copyRadioButton.Location = new Point(322, 467);
        copyRadioButton.Name = "radioButton12";
        copyRadioButton.Size = new Size(83, 16);
        copyRadioButton.TabIndex = 103;
        copyRadioButton.Text = "复制并清空";
        copyRadioButton.UseVisualStyleBackColor = true;
        minimizeCheckBox.AutoSize = true;
        minimizeCheckBox.Cursor = Cursors.Hand;
        minimizeCheckBox.Location = new Point(507, 467);
        minimizeCheckBox.Name = "checkBox9";
        minimizeCheckBox.Size = new Size(96, 16);
        minimizeCheckBox.TabIndex = 101;
        minimizeCheckBox.Text = "转换后最小化";
        minimizeCheckBox.UseVisualStyleBackColor = true;
        logLinkLabel.AutoSize = true;
        logLinkLabel.Cursor = Cursors.Hand;
        logLinkLabel.Location = new Point(167, 468);
        logLinkLabel.Name = "skinLabel2";
        logLinkLabel.Size = new Size(53, 12);
        logLinkLabel.TabIndex = 98;
        logLinkLabel.TabStop = true;
        logLinkLabel.Text = "⌘转换微信";
        logLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(LogLinkLabel_LinkClicked);
        modeComboBox.Cursor = Cursors.Hand;
        modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        modeComboBox.Items.AddRange(new object[] { "转换一：Chinese编码转换", "转换二：保留空格(制表符)", "转换三：保留html标记" });
        modeComboBox.Location = new Point(56, 462);
        modeComboBox.Name = "comboBox5";
        modeComboBox.Size = new Size(104, 20);
        modeComboBox.TabIndex = 97;
        modeLabel.AutoSize = true;
        modeLabel.Location = new Point(20, 465);
        modeLabel.Name = "label42";
        modeLabel.Size = new Size(29, 12);
        modeLabel.TabIndex = 96;
        modeLabel.Text = "方式别：";
        replaceCheckBox.AutoSize = true;
        replaceCheckBox.Cursor = Cursors.Hand;
        replaceCheckBox.Location = new Point(593, 404);
        replaceCheckBox.Name = "checkBox8";
        replaceCheckBox.Size = new Size(132, 16);
        replaceCheckBox.TabIndex = 95;
        replaceCheckBox.Text = "启动界面替换文字";
        replaceCheckBox.UseVisualStyleBackColor = true;
        replaceButton.Cursor = Cursors.Hand;
        replaceButton.Location = new Point(507, 401);
        replaceButton.Name = "button13";
        replaceButton.Size = new Size(75, 23);
        replaceButton.TabIndex = 94;
        replaceButton.Text = "替换当前";
        replaceButton.UseVisualStyleBackColor = true;
        replaceButton.Click += new EventHandler(ReplaceButton_Click);
        replaceWithTextBox.BorderStyle = BorderStyle.FixedSingle;
        replaceWithTextBox.Location = new Point(305, 402);
        replaceWithTextBox.Name = "textBox13";
        replaceWithTextBox.Size = new Size(195, 21);
        replaceWithTextBox.TabIndex = 93;
        replaceWithTextBox.WordWrap = false;
        replaceWithLabel.AutoSize = true;
        replaceWithLabel.Location = new Point(258, 406);
        replaceWithLabel.Name = "label41";
        replaceWithLabel.Size = new Size(41, 12);
        replaceWithLabel.TabIndex = 92;
        replaceWithLabel.Text = "替换成";
        findTextBox.BorderStyle = BorderStyle.FixedSingle;
        findTextBox.Location = new Point(56, 402);
        findTextBox.Name = "textBox12";
        findTextBox.Size = new Size(195, 21);
        findTextBox.TabIndex = 91;
        findTextBox.WordWrap = false;
        findLabel.AutoSize = true;
        findLabel.Location = new Point(20, 406);
        findLabel.Name = "label33";
        findLabel.Size = new Size(17, 12);
        findLabel.TabIndex = 90;
        findLabel.Text = "替换";
        charCountLabel.AutoSize = true;
        charCountLabel.Location = new Point(20, 495);
        charCountLabel.Name = "字符数";
        charCountLabel.Size = new Size(47, 12);
        charCountLabel.TabIndex = 89;
        charCountLabel.Text = "字符数：0";
        smartButton.BackColor = Color.Transparent;
        smartButton.ControlState = ControlState.Normal;
        smartButton.Cursor = Cursors.Hand;
        smartButton.DownBack = null;
        smartButton.Location = new Point(736, 228);
        smartButton.MouseBack = null;
        smartButton.Name = "skinButton8";
        smartButton.NormlBack = null;
        smartButton.Size = new Size(72, 25);
        smartButton.TabIndex = 88;
        smartButton.Text = "智能处理";
        smartButton.UseVisualStyleBackColor = false;
        smartButton.Click += new EventHandler(SmartButton_Click);
        markdownButton.BackColor = Color.Transparent;
        markdownButton.ControlState = ControlState.Normal;
        markdownButton.Cursor = Cursors.Hand;
        markdownButton.DownBack = null;
        markdownButton.Location = new Point(648, 17);
        markdownButton.MouseBack = null;
        markdownButton.Name = "skinButton6";
        markdownButton.NormlBack = null;
        markdownButton.Size = new Size(72, 25);
        markdownButton.TabIndex = 86;
        markdownButton.Text = "转换MD文件";
        markdownButton.UseVisualStyleBackColor = false;
        markdownButton.Click += new EventHandler(MarkdownButton_Click);
        sourceTextBox.BackColor = Color.Transparent;
        sourceTextBox.DownBack = null;
        sourceTextBox.Icon = null;
        sourceTextBox.IconIsButton = false;
        sourceTextBox.IconMouseState = ControlState.Normal;
        sourceTextBox.IsPasswordChat = '\0';
        sourceTextBox.IsSystemPasswordChar = false;
        sourceTextBox.Lines = new string[0];
        sourceTextBox.Location = new Point(22, 16);
        sourceTextBox.Margin = new Padding(0);
        sourceTextBox.MaxLength = 32767;
        sourceTextBox.MinimumSize = new Size(28, 25);
        sourceTextBox.MouseBack = null;
        sourceTextBox.MouseState = ControlState.Normal;
        sourceTextBox.Multiline = false;
        sourceTextBox.Name = "skinTextBox1";
        sourceTextBox.NormlBack = null;
        sourceTextBox.Padding = new Padding(5);
        sourceTextBox.ReadOnly = false;
        sourceTextBox.ScrollBars = ScrollBars.None;
        sourceTextBox.Size = new Size(611, 25);
        sourceTextBox.SkinTxt.BorderStyle = BorderStyle.None;
        sourceTextBox.SkinTxt.Dock = DockStyle.Fill;
        sourceTextBox.SkinTxt.Font = new Font("微软雅黑", 9.75F);
        sourceTextBox.SkinTxt.Location = new Point(5, 5);
        sourceTextBox.SkinTxt.Name = "BaseText";
        sourceTextBox.SkinTxt.Size = new Size(601, 18);
        sourceTextBox.SkinTxt.TabIndex = 0;
        sourceTextBox.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
        sourceTextBox.SkinTxt.WaterText = "";
        sourceTextBox.TabIndex = 85;
        sourceTextBox.TextAlign = HorizontalAlignment.Left;
        sourceTextBox.WaterColor = Color.FromArgb(127, 127, 127);
        sourceTextBox.WaterText = "";
        sourceTextBox.WordWrap = true;
        saveButton.BackColor = Color.Transparent;
        saveButton.ControlState = ControlState.Normal;
        saveButton.Cursor = Cursors.Hand;
        saveButton.DownBack = null;
        saveButton.Location = new Point(736, 365);
        saveButton.MouseBack = null;
        saveButton.Name = "skinButton5";
        saveButton.NormlBack = null;
        saveButton.Size = new Size(72, 25);
        saveButton.TabIndex = 81;
        saveButton.Text = "帮助";
        saveButton.UseVisualStyleBackColor = false;
        saveButton.Click += new EventHandler(SaveButton_Click);
        clearButton.BackColor = Color.Transparent;
        clearButton.ControlState = ControlState.Normal;
        clearButton.Cursor = Cursors.Hand;
        clearButton.DownBack = null;
        clearButton.Location = new Point(736, 327);
        clearButton.MouseBack = null;
        clearButton.Name = "skinButton4";
        clearButton.NormlBack = null;
        clearButton.Size = new Size(72, 25);
        clearButton.TabIndex = 80;
        clearButton.Text = "清空";
        clearButton.UseVisualStyleBackColor = false;
        clearButton.Click += new EventHandler(ClearButton_Click);
        copyOutButton.BackColor = Color.Transparent;
        copyOutButton.ControlState = ControlState.Normal;
        copyOutButton.Cursor = Cursors.Hand;
        copyOutButton.DownBack = null;
        copyOutButton.Location = new Point(736, 288);
        copyOutButton.MouseBack = null;
        copyOutButton.Name = "skinButton3";
        copyOutButton.NormlBack = null;
        copyOutButton.Size = new Size(72, 25);
        copyOutButton.TabIndex = 79;
        copyOutButton.Text = "粘贴到此";
        copyOutButton.UseVisualStyleBackColor = false;
        copyOutButton.Click += new EventHandler(CopyOutButton_Click);
        separatorLine2.BackColor = Color.Transparent;
        separatorLine2.LineColor = Color.Silver;
        separatorLine2.LineHeight = 1;
        separatorLine2.Location = new Point(736, 270);
        separatorLine2.Name = "line3";
        separatorLine2.Size = new Size(70, 10);
        separatorLine2.TabIndex = 78;
        separatorLine1.BackColor = Color.Transparent;
        separatorLine1.LineColor = Color.Silver;
        separatorLine1.LineHeight = 1;
        separatorLine1.Location = new Point(738, 137);
        separatorLine1.Name = "line1";
        separatorLine1.Size = new Size(70, 10);
        separatorLine1.TabIndex = 77;
        secondTransformButton.BackColor = Color.Transparent;
        secondTransformButton.ControlState = ControlState.Normal;
        secondTransformButton.Cursor = Cursors.Hand;
        secondTransformButton.DownBack = null;
        secondTransformButton.Location = new Point(736, 192);
        secondTransformButton.MouseBack = null;
        secondTransformButton.Name = "skinButton10";
        secondTransformButton.NormlBack = null;
        secondTransformButton.Size = new Size(72, 25);
        secondTransformButton.TabIndex = 76;
        secondTransformButton.Text = "复制并删除";
        secondTransformButton.UseVisualStyleBackColor = false;
        secondTransformButton.Click += new EventHandler(SecondTransformButton_Click);
        firstTransformButton.BackColor = Color.Transparent;
        firstTransformButton.ControlState = ControlState.Normal;
        firstTransformButton.Cursor = Cursors.Hand;
        firstTransformButton.DownBack = null;
        firstTransformButton.Location = new Point(736, 156);
        firstTransformButton.MouseBack = null;
        firstTransformButton.Name = "skinButton9";
        firstTransformButton.NormlBack = null;
        firstTransformButton.Size = new Size(72, 25);
        firstTransformButton.TabIndex = 75;
        firstTransformButton.Text = "复制并清空";
        firstTransformButton.UseVisualStyleBackColor = false;
        firstTransformButton.Click += new EventHandler(FirstTransformButton_Click);
        convertButton.BackColor = Color.Transparent;
        convertButton.ControlState = ControlState.Normal;
        convertButton.Cursor = Cursors.Hand;
        convertButton.DownBack = null;
        convertButton.Location = new Point(736, 94);
        convertButton.MouseBack = null;
        convertButton.Name = "skinButton7";
        convertButton.NormlBack = null;
        convertButton.Size = new Size(72, 25);
        convertButton.TabIndex = 71;
        convertButton.Text = "保存文本";
        convertButton.UseVisualStyleBackColor = false;
        convertButton.Click += new EventHandler(ConvertButton_Click);
        aboutButton.BackColor = Color.Transparent;
        aboutButton.ControlState = ControlState.Normal;
        aboutButton.Cursor = Cursors.Hand;
        aboutButton.DownBack = null;
        aboutButton.Location = new Point(736, 55);
        aboutButton.MouseBack = null;
        aboutButton.Name = "skinButton1";
        aboutButton.NormlBack = null;
        aboutButton.Size = new Size(72, 25);
        aboutButton.TabIndex = 70;
        aboutButton.Text = "帮助";
        aboutButton.UseVisualStyleBackColor = false;
        aboutButton.Click += new EventHandler(AboutButton_Click);
        blankLabel.AutoSize = true;
        blankLabel.BackColor = Color.Transparent;
        blankLabel.BorderColor = Color.White;
        blankLabel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        blankLabel.Location = new Point(19, 25);
        blankLabel.Name = "skinLabel1";
        blankLabel.Size = new Size(0, 17);
        blankLabel.TabIndex = 67;
        replaceWindowRadioButton.AutoSize = true;
        replaceWindowRadioButton.Checked = true;
        replaceWindowRadioButton.Cursor = Cursors.Hand;
        replaceWindowRadioButton.Location = new Point(232, 467);
        replaceWindowRadioButton.Name = "radioButton9";
        replaceWindowRadioButton.Size = new Size(83, 16);
        replaceWindowRadioButton.TabIndex = 106;
        replaceWindowRadioButton.TabStop = true;
        replaceWindowRadioButton.Text = "替换激活窗";
        replaceWindowRadioButton.UseVisualStyleBackColor = true;
        clipboardPage.BackColor = Color.White;
        clipboardPage.Controls.Add(batchConvertButton);
        clipboardPage.Controls.Add(clipboardAboutButton);
        clipboardPage.Controls.Add(clearListButton);
        clipboardPage.Controls.Add(addFolderButton);
        clipboardPage.Controls.Add(addFileButton);
        clipboardPage.Controls.Add(removeSelectedButton);
        clipboardPage.Controls.Add(batchFileListBox);
        clipboardPage.Dock = DockStyle.Fill;
        clipboardPage.Location = new Point(0, 36);
        clipboardPage.Name = "skinTabPage2";
        clipboardPage.Size = new Size(830, 517);
        clipboardPage.TabIndex = 2;
        clipboardPage.TabItemImage = null;
        clipboardPage.Text = "剪贴板";
        batchConvertButton.BackColor = Color.Transparent;
        batchConvertButton.ControlState = ControlState.Normal;
        batchConvertButton.Cursor = Cursors.Hand;
        batchConvertButton.DownBack = null;
        batchConvertButton.Location = new Point(736, 224);
        batchConvertButton.MouseBack = null;
        batchConvertButton.Name = "skinButton9";
        batchConvertButton.NormlBack = null;
        batchConvertButton.Size = new Size(72, 25);
        batchConvertButton.TabIndex = 9;
        batchConvertButton.Text = "剪贴板";
        batchConvertButton.UseVisualStyleBackColor = false;
        batchConvertButton.Click += new EventHandler(BatchConvertButton_Click);
        clipboardAboutButton.BackColor = Color.Transparent;
        clipboardAboutButton.ControlState = ControlState.Normal;
        clipboardAboutButton.Cursor = Cursors.Hand;
        clipboardAboutButton.DownBack = null;
        clipboardAboutButton.Location = new Point(736, 178);
        clipboardAboutButton.MouseBack = null;
        clipboardAboutButton.Name = "skinButton8";
        clipboardAboutButton.NormlBack = null;
        clipboardAboutButton.Size = new Size(72, 25);
        clipboardAboutButton.TabIndex = 8;
        clipboardAboutButton.Text = "帮助";
        clipboardAboutButton.UseVisualStyleBackColor = false;
        clipboardAboutButton.Click += new EventHandler(ClipboardAboutButton_Click);
        clearListButton.BackColor = Color.Transparent;
        clearListButton.ControlState = ControlState.Normal;
        clearListButton.Cursor = Cursors.Hand;
        clearListButton.DownBack = null;
        clearListButton.Location = new Point(736, 134);
        clearListButton.MouseBack = null;
        clearListButton.Name = "skinButton7";
        clearListButton.NormlBack = null;
        clearListButton.Size = new Size(72, 25);
        clearListButton.TabIndex = 7;
        clearListButton.Text = "清空";
        clearListButton.UseVisualStyleBackColor = false;
        clearListButton.Click += new EventHandler(ClearListButton_Click);
        addFolderButton.BackColor = Color.Transparent;
        addFolderButton.ControlState = ControlState.Normal;
        addFolderButton.Cursor = Cursors.Hand;
        addFolderButton.DownBack = null;
        addFolderButton.Location = new Point(736, 16);
        addFolderButton.MouseBack = null;
        addFolderButton.Name = "skinButton6";
        addFolderButton.NormlBack = null;
        addFolderButton.Size = new Size(72, 25);
        addFolderButton.TabIndex = 6;
        addFolderButton.Text = "添加文件夹";
        addFolderButton.UseVisualStyleBackColor = false;
        addFolderButton.Click += new EventHandler(AddFolderButton_Click);
        addFileButton.BackColor = Color.Transparent;
        addFileButton.ControlState = ControlState.Normal;
        addFileButton.Cursor = Cursors.Hand;
        addFileButton.DownBack = null;
        addFileButton.Location = new Point(736, 55);
        addFileButton.MouseBack = null;
        addFileButton.Name = "skinButton4";
        addFileButton.NormlBack = null;
        addFileButton.Size = new Size(72, 25);
        addFileButton.TabIndex = 4;
        addFileButton.Text = "添加文件";
        addFileButton.UseVisualStyleBackColor = false;
        addFileButton.Click += new EventHandler(AddFileButton_Click);
        removeSelectedButton.BackColor = Color.Transparent;
        removeSelectedButton.ControlState = ControlState.Normal;
        removeSelectedButton.Cursor = Cursors.Hand;
        removeSelectedButton.DownBack = null;
        removeSelectedButton.Location = new Point(736, 94);
        removeSelectedButton.MouseBack = null;
        removeSelectedButton.Name = "skinButton5";
        removeSelectedButton.NormlBack = null;
        removeSelectedButton.Size = new Size(72, 25);
        removeSelectedButton.TabIndex = 5;
        removeSelectedButton.Text = "删除选中";
        removeSelectedButton.UseVisualStyleBackColor = false;
        removeSelectedButton.Click += new EventHandler(RemoveSelectedButton_Click);
        batchFileListBox.AllowDrop = true;
        batchFileListBox.Back = null;
        batchFileListBox.DrawMode = DrawMode.OwnerDrawFixed;
        batchFileListBox.FormattingEnabled = true;
        batchFileListBox.Location = new Point(22, 16);
        batchFileListBox.MouseColor = Color.Gold;
        batchFileListBox.Name = "listBox1";
        batchFileListBox.RowBackColor2 = Color.FromArgb(255, 255, 192);
        batchFileListBox.SelectedColor = Color.Gold;
        batchFileListBox.Size = new Size(698, 472);
        batchFileListBox.TabIndex = 3;
        batchFileListBox.DragDrop += new DragEventHandler(BatchFileListBox_DragDrop);
        batchFileListBox.DragEnter += new DragEventHandler(BatchFileListBox_DragEnter);
        ocrPage.BackColor = Color.White;
        ocrPage.Controls.Add(screenshotOcrButton);
        ocrPage.Controls.Add(ocrRunButton);
        ocrPage.Controls.Add(ocrClearButton);
        ocrPage.Controls.Add(ocrRemoveButton);
        ocrPage.Controls.Add(ocrAddFileButton);
        ocrPage.Controls.Add(ocrTypeComboBox);
        ocrPage.Controls.Add(ocrTypeLabel);
        ocrPage.Controls.Add(ocrAddFolderButton);
        ocrPage.Controls.Add(ocrFileListBox);
        ocrPage.Controls.Add(fileListLabel);
        ocrPage.Controls.Add(commandLabel);
        ocrPage.Controls.Add(ocrCommandComboBox);
        ocrPage.Dock = DockStyle.Fill;
        ocrPage.Location = new Point(0, 36);
        ocrPage.Name = "skinTabPage3";
        ocrPage.Size = new Size(830, 517);
        ocrPage.TabIndex = 1;
        ocrPage.TabItemImage = null;
        ocrPage.Text = "文件编码";
        screenshotOcrButton.BackColor = Color.Transparent;
        screenshotOcrButton.ControlState = ControlState.Normal;
        screenshotOcrButton.Cursor = Cursors.Hand;
        screenshotOcrButton.DownBack = null;
        screenshotOcrButton.Location = new Point(736, 228);
        screenshotOcrButton.MouseBack = null;
        screenshotOcrButton.Name = "skinButton15";
        screenshotOcrButton.NormlBack = null;
        screenshotOcrButton.Size = new Size(72, 25);
        screenshotOcrButton.TabIndex = 11;
        screenshotOcrButton.Text = "截图OCR";
        screenshotOcrButton.UseVisualStyleBackColor = false;
        screenshotOcrButton.Click += new EventHandler(ScreenshotOcrButton_Click);
        ocrRunButton.BackColor = Color.Transparent;
        ocrRunButton.ControlState = ControlState.Normal;
        ocrRunButton.Cursor = Cursors.Hand;
        ocrRunButton.DownBack = null;
        ocrRunButton.Location = new Point(736, 192);
        ocrRunButton.MouseBack = null;
        ocrRunButton.Name = "button9";
        ocrRunButton.NormlBack = null;
        ocrRunButton.Size = new Size(75, 23);
        ocrRunButton.TabIndex = 10;
        ocrRunButton.Text = "执行转换";
        ocrRunButton.UseVisualStyleBackColor = false;
        ocrRunButton.Click += new EventHandler(OcrRunButton_Click);
        ocrClearButton.BackColor = Color.Transparent;
        ocrClearButton.ControlState = ControlState.Normal;
        ocrClearButton.Cursor = Cursors.Hand;
        ocrClearButton.DownBack = null;
        ocrClearButton.Location = new Point(736, 156);
        ocrClearButton.MouseBack = null;
        ocrClearButton.Name = "button7";
        ocrClearButton.NormlBack = null;
        ocrClearButton.Size = new Size(75, 23);
        ocrClearButton.TabIndex = 9;
        ocrClearButton.Text = "清空";
        ocrClearButton.UseVisualStyleBackColor = false;
        ocrClearButton.Click += new EventHandler(OcrClearButton_Click);
        ocrRemoveButton.BackColor = Color.Transparent;
        ocrRemoveButton.ControlState = ControlState.Normal;
        ocrRemoveButton.Cursor = Cursors.Hand;
        ocrRemoveButton.DownBack = null;
        ocrRemoveButton.Location = new Point(736, 120);
        ocrRemoveButton.MouseBack = null;
        ocrRemoveButton.Name = "button8";
        ocrRemoveButton.NormlBack = null;
        ocrRemoveButton.Size = new Size(75, 23);
        ocrRemoveButton.TabIndex = 8;
        ocrRemoveButton.Text = "删除选中";
        ocrRemoveButton.UseVisualStyleBackColor = false;
        ocrRemoveButton.Click += new EventHandler(OcrRemoveButton_Click);
        ocrAddFileButton.BackColor = Color.Transparent;
        ocrAddFileButton.ControlState = ControlState.Normal;
        ocrAddFileButton.Cursor = Cursors.Hand;
        ocrAddFileButton.DownBack = null;
        ocrAddFileButton.Location = new Point(736, 84);
        ocrAddFileButton.MouseBack = null;
        ocrAddFileButton.Name = "button1";
        ocrAddFileButton.NormlBack = null;
        ocrAddFileButton.Size = new Size(75, 23);
        ocrAddFileButton.TabIndex = 7;
        ocrAddFileButton.Text = "添加文件";
        ocrAddFileButton.UseVisualStyleBackColor = false;
        ocrAddFileButton.Click += new EventHandler(OcrAddFileButton_Click);
        ocrTypeComboBox.Cursor = Cursors.Hand;
        ocrTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        ocrTypeComboBox.FormattingEnabled = true;
        ocrTypeComboBox.Items.AddRange(new object[] { "准确身份证识别", "精准身份证识别", "检测身份证反光" });
        ocrTypeComboBox.Location = new Point(237, 16);
        ocrTypeComboBox.Name = "comboBoxSFZType";
        ocrTypeComboBox.Size = new Size(162, 20);
        ocrTypeComboBox.TabIndex = 6;
        ocrTypeLabel.AutoSize = true;
        ocrTypeLabel.Location = new Point(178, 20);
        ocrTypeLabel.Name = "label2";
        ocrTypeLabel.Size = new Size(53, 12);
        ocrTypeLabel.TabIndex = 5;
        ocrTypeLabel.Text = "OCR识别：";
        ocrAddFolderButton.BackColor = Color.Transparent;
        ocrAddFolderButton.ControlState = ControlState.Normal;
        ocrAddFolderButton.Cursor = Cursors.Hand;
        ocrAddFolderButton.DownBack = null;
        ocrAddFolderButton.Location = new Point(736, 48);
        ocrAddFolderButton.MouseBack = null;
        ocrAddFolderButton.Name = "skinButton3";
        ocrAddFolderButton.NormlBack = null;
        ocrAddFolderButton.Size = new Size(75, 23);
        ocrAddFolderButton.TabIndex = 4;
        ocrAddFolderButton.Text = "添加文件夹";
        ocrAddFolderButton.UseVisualStyleBackColor = false;
        ocrAddFolderButton.Click += new EventHandler(OcrAddFolderButton_Click);
        ocrFileListBox.AllowDrop = true;
        ocrFileListBox.FormattingEnabled = true;
        ocrFileListBox.ItemHeight = 12;
        ocrFileListBox.Location = new Point(74, 46);
        ocrFileListBox.Name = "listBox1";
        ocrFileListBox.Size = new Size(644, 460);
        ocrFileListBox.TabIndex = 3;
        ocrFileListBox.DragDrop += new DragEventHandler(OcrFileListBox_DragDrop);
        ocrFileListBox.DragEnter += new DragEventHandler(OcrFileListBox_DragEnter);
        fileListLabel.AutoSize = true;
        fileListLabel.Location = new Point(12, 47);
        fileListLabel.Name = "label3";
        fileListLabel.Size = new Size(53, 12);
        fileListLabel.TabIndex = 2;
        fileListLabel.Text = "文件列表：";
        commandLabel.AutoSize = true;
        commandLabel.Location = new Point(12, 21);
        commandLabel.Name = "label1";
        commandLabel.Size = new Size(47, 12);
        commandLabel.TabIndex = 1;
        commandLabel.Text = "工具命令：";
        ocrCommandComboBox.Cursor = Cursors.Hand;
        ocrCommandComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        ocrCommandComboBox.FormattingEnabled = true;
        ocrCommandComboBox.Items.AddRange(new object[] { "ocr识别，默认文字", "ocr识别，文件名为文字" });
        ocrCommandComboBox.Location = new Point(73, 16);
        ocrCommandComboBox.Name = "comboBox1";
        ocrCommandComboBox.Size = new Size(84, 20);
        ocrCommandComboBox.TabIndex = 0;
        qrPage.BackColor = Color.White;
        qrPage.Controls.Add(qrBrowser);
        qrPage.Controls.Add(browseImageButton);
        qrPage.Controls.Add(insertImageLabel);
        qrPage.Controls.Add(imagePathTextBox);
        qrPage.Controls.Add(qrContentLabel);
        qrPage.Controls.Add(qrContentTextBox);
        qrPage.Controls.Add(qrImagePictureBox);
        qrPage.Controls.Add(generateQrButton);
        qrPage.Cursor = Cursors.Default;
        qrPage.Dock = DockStyle.Fill;
        qrPage.Location = new Point(0, 36);
        qrPage.Name = "skinTabPage4";
        qrPage.Size = new Size(830, 517);
        qrPage.TabIndex = 3;
        qrPage.TabItemImage = null;
        qrPage.Text = "二维码";
        qrBrowser.Location = new Point(24, 296);
        qrBrowser.MinimumSize = new Size(20, 20);
        qrBrowser.Name = "webBrowser1";
        qrBrowser.ScrollBarsEnabled = false;
        qrBrowser.Size = new Size(487, 205);
        qrBrowser.TabIndex = 45;
        qrBrowser.Url = new Uri("", UriKind.Relative);
        browseImageButton.Cursor = Cursors.Hand;
        browseImageButton.Location = new Point(517, 250);
        browseImageButton.Name = "button39";
        browseImageButton.Size = new Size(75, 23);
        browseImageButton.TabIndex = 6;
        browseImageButton.Text = "添加文件";
        browseImageButton.UseVisualStyleBackColor = true;
        browseImageButton.Click += new EventHandler(BrowseImageButton_Click);
        insertImageLabel.AutoSize = true;
        insertImageLabel.Location = new Point(22, 253);
        insertImageLabel.Name = "label38";
        insertImageLabel.Size = new Size(53, 12);
        insertImageLabel.TabIndex = 5;
        insertImageLabel.Text = "插入图片";
        imagePathTextBox.Location = new Point(80, 250);
        imagePathTextBox.Name = "textBox16";
        imagePathTextBox.ReadOnly = true;
        imagePathTextBox.Size = new Size(431, 21);
        imagePathTextBox.TabIndex = 4;
        qrContentLabel.AutoSize = true;
        qrContentLabel.Location = new Point(25, 13);
        qrContentLabel.Name = "label24";
        qrContentLabel.Size = new Size(155, 12);
        qrContentLabel.TabIndex = 3;
        qrContentLabel.Text = "输入要生成二维码显示的内容";
        qrContentTextBox.Location = new Point(24, 31);
        qrContentTextBox.Multiline = true;
        qrContentTextBox.Name = "textBox15";
        qrContentTextBox.Size = new Size(568, 200);
        qrContentTextBox.TabIndex = 2;
        qrImagePictureBox.BorderStyle = BorderStyle.FixedSingle;
        qrImagePictureBox.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
        qrImagePictureBox.InitialImage = ((Image)(resources.GetObject("pictureBox2.InitialImage")));
        qrImagePictureBox.Location = new Point(606, 31);
        qrImagePictureBox.Name = "pictureBox2";
        qrImagePictureBox.Size = new Size(200, 200);
        qrImagePictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        qrImagePictureBox.TabIndex = 1;
        qrImagePictureBox.TabStop = false;
        generateQrButton.Cursor = Cursors.Hand;
        generateQrButton.Location = new Point(606, 250);
        generateQrButton.Name = "button6";
        generateQrButton.Size = new Size(200, 25);
        generateQrButton.TabIndex = 0;
        generateQrButton.Text = "转换成二维码";
        generateQrButton.UseVisualStyleBackColor = true;
        generateQrButton.Click += new EventHandler(GenerateQrButton_Click);
        convertPage.BackColor = Color.White;
        convertPage.Controls.Add(pixelLabel);
        convertPage.Controls.Add(widthTextBox);
        convertPage.Controls.Add(widthLabel);
        convertPage.Controls.Add(commandListBox);
        convertPage.Controls.Add(convertFileListBox);
        convertPage.Controls.Add(startConvertButton);
        convertPage.Controls.Add(convertClearButton);
        convertPage.Controls.Add(convertAddFolderButton);
        convertPage.Controls.Add(convertAddFileButton);
        convertPage.Controls.Add(convertRemoveButton);
        convertPage.Dock = DockStyle.Fill;
        convertPage.Location = new Point(0, 36);
        convertPage.Name = "skinTabPage5";
        convertPage.Size = new Size(830, 517);
        convertPage.TabIndex = 4;
        convertPage.TabItemImage = null;
        convertPage.Text = "文件批量格式转换";
        pixelLabel.AutoSize = true;
        pixelLabel.Location = new Point(785, 252);
        pixelLabel.Name = "label13";
        pixelLabel.Size = new Size(29, 12);
        pixelLabel.TabIndex = 18;
        pixelLabel.Text = "像素";
        pixelLabel.Visible = false;
        widthTextBox.Location = new Point(741, 249);
        widthTextBox.Name = "textBox29";
        widthTextBox.Size = new Size(43, 21);
        widthTextBox.TabIndex = 17;
        widthTextBox.Visible = false;
        widthLabel.AutoSize = true;
        widthLabel.Location = new Point(737, 226);
        widthLabel.Name = "tsPixel";
        widthLabel.Size = new Size(77, 12);
        widthLabel.TabIndex = 16;
        widthLabel.Text = "根据宽度压图:";
        widthLabel.Visible = false;
        commandListBox.Back = null;
        commandListBox.DrawMode = DrawMode.OwnerDrawFixed;
        commandListBox.FormattingEnabled = true;
        commandListBox.Items.AddRange(new SkinListBoxItem[] {
            ((SkinListBoxItem)(resources.GetObject("skinListBoxItem1.SkinItems"))),
            ((SkinListBoxItem)(resources.GetObject("skinListBoxItem2.SkinItems"))),
            ((SkinListBoxItem)(resources.GetObject("skinListBoxItem3.SkinItems"))),
            ((SkinListBoxItem)(resources.GetObject("skinListBoxItem4.SkinItems"))),
            ((SkinListBoxItem)(resources.GetObject("skinListBoxItem5.SkinItems"))),
            ((SkinListBoxItem)(resources.GetObject("skinListBoxItem6.SkinItems")))});
        commandListBox.Location = new Point(12, 19);
        commandListBox.MouseColor = Color.FromArgb(102, 206, 255);
        commandListBox.Name = "skinListBox1";
        commandListBox.RowBackColor2 = Color.White;
        commandListBox.Size = new Size(120, 485);
        commandListBox.TabIndex = 15;
        commandListBox.SelectedIndexChanged += new EventHandler(CommandListBox_SelectedIndexChanged);
        convertFileListBox.AllowDrop = true;
        convertFileListBox.Back = null;
        convertFileListBox.DrawMode = DrawMode.OwnerDrawFixed;
        convertFileListBox.FormattingEnabled = true;
        convertFileListBox.Location = new Point(138, 19);
        convertFileListBox.MouseColor = Color.FromArgb(102, 206, 255);
        convertFileListBox.Name = "skinListBox2";
        convertFileListBox.RowBackColor2 = Color.White;
        convertFileListBox.Size = new Size(589, 485);
        convertFileListBox.TabIndex = 14;
        convertFileListBox.DragDrop += new DragEventHandler(ConvertFileListBox_DragDrop);
        convertFileListBox.DragEnter += new DragEventHandler(ConvertFileListBox_DragEnter);
        startConvertButton.BackColor = Color.Transparent;
        startConvertButton.ControlState = ControlState.Normal;
        startConvertButton.Cursor = Cursors.Hand;
        startConvertButton.DownBack = null;
        startConvertButton.Location = new Point(740, 181);
        startConvertButton.MouseBack = null;
        startConvertButton.Name = "button22";
        startConvertButton.NormlBack = null;
        startConvertButton.Size = new Size(72, 25);
        startConvertButton.TabIndex = 13;
        startConvertButton.Text = "开始转换";
        startConvertButton.UseVisualStyleBackColor = false;
        startConvertButton.Click += new EventHandler(StartConvertButton_Click);
        convertClearButton.BackColor = Color.Transparent;
        convertClearButton.ControlState = ControlState.Normal;
        convertClearButton.Cursor = Cursors.Hand;
        convertClearButton.DownBack = null;
        convertClearButton.Location = new Point(740, 137);
        convertClearButton.MouseBack = null;
        convertClearButton.Name = "button21";
        convertClearButton.NormlBack = null;
        convertClearButton.Size = new Size(72, 25);
        convertClearButton.TabIndex = 12;
        convertClearButton.Text = "清空";
        convertClearButton.UseVisualStyleBackColor = false;
        convertClearButton.Click += new EventHandler(ConvertClearButton_Click);
        convertAddFolderButton.BackColor = Color.Transparent;
        convertAddFolderButton.ControlState = ControlState.Normal;
        convertAddFolderButton.Cursor = Cursors.Hand;
        convertAddFolderButton.DownBack = null;
        convertAddFolderButton.Location = new Point(740, 19);
        convertAddFolderButton.MouseBack = null;
        convertAddFolderButton.Name = "button20";
        convertAddFolderButton.NormlBack = null;
        convertAddFolderButton.Size = new Size(72, 25);
        convertAddFolderButton.TabIndex = 11;
        convertAddFolderButton.Text = "添加文件夹";
        convertAddFolderButton.UseVisualStyleBackColor = false;
        convertAddFolderButton.Click += new EventHandler(ConvertAddFolderButton_Click);
        convertAddFileButton.BackColor = Color.Transparent;
        convertAddFileButton.ControlState = ControlState.Normal;
        convertAddFileButton.Cursor = Cursors.Hand;
        convertAddFileButton.DownBack = null;
        convertAddFileButton.Location = new Point(740, 58);
        convertAddFileButton.MouseBack = null;
        convertAddFileButton.Name = "button18";
        convertAddFileButton.NormlBack = null;
        convertAddFileButton.Size = new Size(72, 25);
        convertAddFileButton.TabIndex = 9;
        convertAddFileButton.Text = "添加文件";
        convertAddFileButton.UseVisualStyleBackColor = false;
        convertAddFileButton.Click += new EventHandler(ConvertAddFileButton_Click);
        convertRemoveButton.BackColor = Color.Transparent;
        convertRemoveButton.ControlState = ControlState.Normal;
        convertRemoveButton.Cursor = Cursors.Hand;
        convertRemoveButton.DownBack = null;
        convertRemoveButton.Location = new Point(740, 97);
        convertRemoveButton.MouseBack = null;
        convertRemoveButton.Name = "button19";
        convertRemoveButton.NormlBack = null;
        convertRemoveButton.Size = new Size(72, 25);
        convertRemoveButton.TabIndex = 10;
        convertRemoveButton.Text = "删除选中";
        convertRemoveButton.UseVisualStyleBackColor = false;
        convertRemoveButton.Click += new EventHandler(ConvertRemoveButton_Click);
        textImagePage.BackColor = Color.White;
        textImagePage.Controls.Add(toJpgButton);
        textImagePage.Controls.Add(fontLabel);
        textImagePage.Controls.Add(backColorLabel);
        textImagePage.Controls.Add(foreColorLabel);
        textImagePage.Controls.Add(imageTextBox);
        textImagePage.Controls.Add(previewBrowser);
        textImagePage.Dock = DockStyle.Fill;
        textImagePage.Location = new Point(0, 36);
        textImagePage.Name = "skinTabPage6";
        textImagePage.Size = new Size(830, 517);
        textImagePage.TabIndex = 5;
        textImagePage.TabItemImage = null;
        textImagePage.Text = "文本转JPG";
        toJpgButton.BackColor = Color.Transparent;
        toJpgButton.ControlState = ControlState.Normal;
        toJpgButton.Cursor = Cursors.Hand;
        toJpgButton.DownBack = null;
        toJpgButton.Location = new Point(447, 161);
        toJpgButton.MouseBack = null;
        toJpgButton.Name = "button2";
        toJpgButton.NormlBack = null;
        toJpgButton.Size = new Size(82, 23);
        toJpgButton.TabIndex = 4;
        toJpgButton.Text = "转换为JPG";
        toJpgButton.UseVisualStyleBackColor = false;
        toJpgButton.Click += new EventHandler(ToJpgButton_Click);
        fontLabel.BorderStyle = BorderStyle.FixedSingle;
        fontLabel.Cursor = Cursors.Hand;
        fontLabel.Location = new Point(447, 99);
        fontLabel.Name = "label10";
        fontLabel.Size = new Size(82, 24);
        fontLabel.TabIndex = 3;
        fontLabel.Text = "所选字体";
        fontLabel.TextAlign = ContentAlignment.MiddleCenter;
        fontLabel.Click += new EventHandler(FontLabel_Click);
        backColorLabel.BorderStyle = BorderStyle.FixedSingle;
        backColorLabel.Cursor = Cursors.Hand;
        backColorLabel.Location = new Point(447, 59);
        backColorLabel.Name = "label3";
        backColorLabel.Size = new Size(82, 24);
        backColorLabel.TabIndex = 2;
        backColorLabel.Text = "背景颜色";
        backColorLabel.TextAlign = ContentAlignment.MiddleCenter;
        backColorLabel.Click += new EventHandler(BackColorLabel_Click);
        foreColorLabel.BorderStyle = BorderStyle.FixedSingle;
        foreColorLabel.Cursor = Cursors.Hand;
        foreColorLabel.Location = new Point(447, 20);
        foreColorLabel.Name = "label1";
        foreColorLabel.Size = new Size(82, 24);
        foreColorLabel.TabIndex = 1;
        foreColorLabel.Text = "选择字体";
        foreColorLabel.TextAlign = ContentAlignment.MiddleCenter;
        foreColorLabel.Click += new EventHandler(ForeColorLabel_Click);
        imageTextBox.Location = new Point(15, 17);
        imageTextBox.Margin = new Padding(10);
        imageTextBox.Name = "richTextBox1";
        imageTextBox.ScrollBars = RichTextBoxScrollBars.Vertical;
        imageTextBox.Size = new Size(401, 489);
        imageTextBox.TabIndex = 0;
        imageTextBox.Text = "";
        previewBrowser.Location = new Point(429, 33);
        previewBrowser.MinimumSize = new Size(20, 20);
        previewBrowser.Name = "webBrowser2";
        previewBrowser.Size = new Size(377, 311);
        previewBrowser.TabIndex = 5;
        previewBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(PreviewBrowser_DocumentCompleted);
        imageList.ColorDepth = ColorDepth.Depth8Bit;
        imageList.ImageSize = new Size(48, 48);
        imageList.TransparentColor = Color.Transparent;
        menuStrip.Arrow = Color.Black;
        menuStrip.Back = Color.White;
        menuStrip.BackRadius = 4;
        menuStrip.BackRectangle = new Rectangle(10, 10, 10, 10);
        menuStrip.Base = Color.FromArgb(105, 200, 254);
        menuStrip.BaseFore = Color.Black;
        menuStrip.BaseForeAnamorphosis = false;
        menuStrip.BaseForeAnamorphosisBorder = 4;
        menuStrip.BaseForeAnamorphosisColor = Color.White;
        menuStrip.BaseHoverFore = Color.White;
        menuStrip.BaseItemAnamorphosis = true;
        menuStrip.BaseItemBorder = Color.FromArgb(60, 148, 212);
        menuStrip.BaseItemBorderShow = true;
        menuStrip.BaseItemDown = ((Image)(resources.GetObject("skinMenuStrip1.BaseItemDown")));
        menuStrip.BaseItemHover = Color.FromArgb(60, 148, 212);
        menuStrip.BaseItemMouse = ((Image)(resources.GetObject("skinMenuStrip1.BaseItemMouse")));
        menuStrip.BaseItemPressed = Color.FromArgb(60, 148, 212);
        menuStrip.BaseItemRadius = 4;
        menuStrip.BaseItemRadiusStyle = RoundStyle.All;
        menuStrip.BaseItemSplitter = Color.FromArgb(60, 148, 212);
        menuStrip.DropDownImageSeparator = Color.FromArgb(197, 197, 197);
        menuStrip.Fore = Color.Black;
        menuStrip.HoverFore = Color.White;
        menuStrip.ItemAnamorphosis = true;
        menuStrip.ItemBorder = Color.FromArgb(60, 148, 212);
        menuStrip.ItemBorderShow = true;
        menuStrip.ItemHover = Color.FromArgb(60, 148, 212);
        menuStrip.ItemPressed = Color.FromArgb(60, 148, 212);
        menuStrip.ItemRadius = 4;
        menuStrip.ItemRadiusStyle = RoundStyle.All;
        menuStrip.Items.AddRange(new ToolStripItem[] { fileMenuItem, helpMenuItem });
        menuStrip.Location = new Point(14, 38);
        menuStrip.Name = "skinMenuStrip1";
        menuStrip.RadiusStyle = RoundStyle.All;
        menuStrip.Size = new Size(836, 25);
        menuStrip.SkinAllColor = true;
        menuStrip.TabIndex = 43;
        menuStrip.Text = "skinMenuStrip1";
        menuStrip.TitleAnamorphosis = true;
        menuStrip.TitleColor = Color.FromArgb(209, 228, 236);
        menuStrip.TitleRadius = 4;
        menuStrip.TitleRadiusStyle = RoundStyle.All;
        menuStrip.Visible = false;
        fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] { loadFileMenuItem, loadFolderMenuItem, fileExitMenuItem });
        fileMenuItem.Name = "文件";
        fileMenuItem.Size = new Size(68, 21);
        fileMenuItem.Text = "文件(&F) ";
        loadFileMenuItem.Name = "toolStripMenuItem1";
        loadFileMenuItem.Size = new Size(124, 22);
        loadFileMenuItem.Text = "加载文件";
        loadFolderMenuItem.Name = "toolStripMenuItem2";
        loadFolderMenuItem.Size = new Size(124, 22);
        loadFolderMenuItem.Text = "加载文件夹";
        fileExitMenuItem.Name = "toolStripMenuItem3";
        fileExitMenuItem.Size = new Size(124, 22);
        fileExitMenuItem.Text = "退出";
        helpMenuItem.DropDownItems.AddRange(new ToolStripItem[] { exitMenuItem, aboutAuthorMenuItem, helpExitMenuItem });
        helpMenuItem.Name = "帮助";
        helpMenuItem.Size = new Size(68, 21);
        helpMenuItem.Text = "帮助 (&H)";
        exitMenuItem.Name = "toolStripMenuItem5";
        exitMenuItem.Size = new Size(124, 22);
        exitMenuItem.Text = "退出";
        exitMenuItem.Click += new EventHandler(ExitMenuItem_Click);
        aboutAuthorMenuItem.Name = "toolStripMenuItem6";
        aboutAuthorMenuItem.Size = new Size(124, 22);
        aboutAuthorMenuItem.Text = "关于作者";
        aboutAuthorMenuItem.Click += new EventHandler(AboutAuthorMenuItem_Click);
        helpExitMenuItem.Name = "toolStripMenuItem7";
        helpExitMenuItem.Size = new Size(124, 22);
        helpExitMenuItem.Text = "帮助 (&H)";
        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        BackRectangle = new Rectangle(0, 0, 0, 0);
        CanResize = false;
        ClientSize = new Size(864, 648);
        Controls.Add(menuStrip);
        Controls.Add(mainTabControl);
        Controls.Add(noteLabel);
        Icon = ((Icon)(resources.GetObject("$this.Icon")));
        MainMenuStrip = menuStrip;
        MaximizeBox = false;
        MdiAutoScroll = false;
        Name = "主体";
        Padding = new Padding(10);
        Radius = 5;
        RoundStyle = RoundStyle.None;
        ShadowColor = Color.Transparent;
        StartPosition = FormStartPosition.CenterParent;
        Text = @" writer CopyPasteGO@blog.example/";
        TitleOffset = new Point(0, 3);
        FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
        Load += new EventHandler(MainForm_Load);
        textContextMenu.ResumeLayout(false);
        mainTabControl.ResumeLayout(false);
        textPage.ResumeLayout(false);
        textPage.PerformLayout();
        ((ISupportInitialize)qrPictureBox).EndInit();
        clipboardPage.ResumeLayout(false);
        ocrPage.ResumeLayout(false);
        ocrPage.PerformLayout();
        qrPage.ResumeLayout(false);
        qrPage.PerformLayout();
        ((ISupportInitialize)qrImagePictureBox).EndInit();
        convertPage.ResumeLayout(false);
        convertPage.PerformLayout();
        textImagePage.ResumeLayout(false);
        menuStrip.ResumeLayout(false);
        menuStrip.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion
}
