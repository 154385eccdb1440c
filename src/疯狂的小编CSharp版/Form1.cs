/*
 * Main window of a text-editing and OCR tool. Image paths gathered in listBox_Images, by dialog or
 * drag-and-drop, are sent to a Baidu or Youdao OCR service, at most three per run. The recognized
 * lines are written to a .txt file beside each image. skinTextBox_Source is the shared text that
 * the menu handlers read and overwrite: clipboard edits, HTML stripping, quote and width
 * conversion, and three typesetting modes built from Tools helpers. A screenshot button reads a
 * captured image from the clipboard and saves its OCR text to the desktop, and a QR panel renders
 * a 300×300 code with a logo.
 */
using Baidu.Aip.Ocr;
using CCWin;
using CCWin.SkinControl;
using Microsoft.VisualBasic.Devices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using ZXing;

namespace 疯狂的小编CSharp版
{
    public partial class Form1 : CCSkinMain
    {
        private SkinTextBox skinTextBox_WebpageURL;
        private ComboBox comboBox_Mode;
        private TextBox skinTextBox_Source;
        private ComboBox comboBox_OcrCore;
        /// <summary>
        /// Holds full file paths as plain strings. The OCR methods read them back through ToString
        /// to load each image and to place the .txt output next to it.
        /// </summary>
        private ListBox listBox_Images;
        /// <summary>
        /// Selects which Baidu recognition call is used: index 1 is AccurateBasic, 2 is WebImage,
        /// and 0 or any other value, including -1 with nothing selected, is GeneralBasic.
        /// </summary>
        private ComboBox comboBox_OcrMode;
        private TextBox textBox_DelStrFile;
        private PictureBox pictureBox_QR;
        private TextBox textBox_QR;
        private TextBox textBox_Logo;

        /// <summary>
        /// Adds one chosen image path to the list and skips it if the exact same path string is
        /// already there. Cancelling the dialog leaves the list unchanged.
        /// </summary>
        private void skinButton_LoadImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            fileDialog.Filter = "jpg图片(*.jpg;*.jpeg)|*.jpg;*.jpeg|png图片(*.png)|*.png|bmp图片(*.bmp)|*.bmp|tif图片*.tif;*.tiff|*.tif;*.tiff";
            fileDialog.FilterIndex = 1;
            fileDialog.DereferenceLinks = false;
            fileDialog.Title = "打开对话框";
            fileDialog.RestoreDirectory = true;
            fileDialog.ShowReadOnly = true;
            fileDialog.ReadOnlyChecked = true;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                bool isExist = false;
                foreach (var item in listBox_Images.Items)
                {
                    // The comparison is an exact string match, so the same file reached through a
                    // path that differs only in letter case is added a second time.
                    if (item.ToString() == fileDialog.FileName)
                    {
                        isExist = true;
                        break;
                    }
                }
                if (!isExist)
                {
                    listBox_Images.Items.Add(fileDialog.FileName);
                }
            }
            else
                return;
        }

        private void skinButton_UnloadImage_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and this guard keeps RemoveAt from
            // being called with it.
            if (listBox_Images.SelectedIndex >= 0)
            {
                listBox_Images.Items.RemoveAt(listBox_Images.SelectedIndex);
            }
        }

        private void skinButton_ClearImages_Click(object sender, EventArgs e)
        {
            listBox_Images.Items.Clear();
        }

        /// <summary>
        /// Does nothing on an empty list. Otherwise it dispatches on the engine combo, where any
        /// index other than 1 falls back to Baidu. The closing notice is reached after Baidu has
        /// run, even if Baidu reported a failure itself, but an exception thrown by the Youdao path
        /// leaves this handler before the notice is shown.
        /// </summary>
        private void skinButton_Recognize_Click(object sender, EventArgs e)
        {
            if (listBox_Images.Items.Count <= 0)
                return;
            switch (comboBox_OcrCore.SelectedIndex)
            {
                case 0:
                    GetMyOcrByBaidu();
                    break;
                case 1:
                    GetMyOcrByYoudao();
                    break;
                default:
                    GetMyOcrByBaidu();
                    break;
            }
            MessageBox.Show("抱歉，免费版每次仅能正常处理前三个文件。", "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 有道云OCR识别
        /// </summary>
        private void GetMyOcrByYoudao()
        {
            // Errors are not handled here. Any failure stops the loop at the current image and
            // propagates to the click handler, so images after it are not processed.
            try
            {
                int index = 0;
                // The bound is min(Count, 3). With 5 images indices 0, 1 and 2 are sent; with 2
                // images only 0 and 1 are sent.
                while (index < (listBox_Images.Items.Count > 3 ? 3 : listBox_Images.Items.Count))
                {
                    string url = "http://openapi.youdao.com/ocrapi";
                    Dictionary<string, string> dict = new Dictionary<string, string>();
                    string base64 = MainForm.ImageToBase64(listBox_Images.Items[index].ToString());
                    string appkey = "YOUR_YOUDAO_APP_KEY";
                    string type = "10012";
                    string langtype = "en";
                    string imagetype = "1";
                    // The salt is the millisecond part of the current time, so it lies in 0–999
                    // and changes from call to call. It goes into both the signature and the form
                    // fields.
                    string salt = DateTime.Now.Millisecond.ToString();
                    string token = "YOUR_YOUDAO_APP_SECRET";
                    MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                    // The signature covers the raw base64 text, while the img field below carries
                    // the URL-encoded form. The service-side check therefore relies on the encoded
                    // field being decoded back to the same base64 before hashing.
                    string text = appkey + base64 + salt + token;
                    // BitConverter renders the MD5 digest as uppercase hex pairs joined by dashes.
                    // For example, bytes 0x1A, 0x2B give "1A-2B", and removing the dashes leaves
                    // "1A2B", a 32-character hex string for the full 16-byte hash.
                    string sign = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
                    dict.Add("img", HttpUtility.UrlEncode(base64));
                    dict.Add("appKey", appkey);
                    dict.Add("langType", langtype);
                    dict.Add("detectType", type);
                    dict.Add("imageType", imagetype);
                    dict.Add("salt", salt);
                    dict.Add("sign", sign);
                    string result = MainForm.HttpPost(url, dict);
                    // The pattern is lazy, so each match stops at the first following
                    // "\",\"lang\"". Each match yields one text value, and the values are joined
                    // with CRLF in response order.
                    string wordsRegister = "\"text\":\"(.*?)\",\"lang\"";
                    MatchCollection wordsCollection = Regex.Matches(result, wordsRegister);
                    string wordsString = string.Empty;
                    foreach (Match match in wordsCollection)
                    {
                        // The match text already starts with the left marker and ends with the
                        // right marker, so GetMiddleString returns exactly the captured text
                        // between them.
                        string temp = GetMiddleString(match.ToString(), "\"text\":\"", "\",\"lang\"");
                        wordsString += temp + "\r\n";
                    }
                    string path = Path.GetDirectoryName(listBox_Images.Items[index].ToString()) + "\\";
                    string title = Path.GetFileNameWithoutExtension(listBox_Images.Items[index].ToString());
                    // One file is written per image, even when nothing matched, in which case it
                    // is empty. An existing .txt with the same base name in that folder is
                    // overwritten.
                    File.WriteAllText(path + title + ".txt", wordsString, Encoding.UTF8);
                    index++;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 截取两个字符串中间内容
        /// </summary>
        public static string GetMiddleString(string SumString, string LeftString, string RightString)
        {
            // Returns the text between the first occurrence of LeftString and the next RightString
            // after it. It returns "" when any argument is null or empty or when either marker is
            // not found. For example, SumString "x[ab]y[cd]", Left "[", Right "]" gives startIndex
            // 2 and endIndex 4, so the result is "ab".
            if (string.IsNullOrEmpty(SumString))
            {
                return "";
            }
            if (string.IsNullOrEmpty(LeftString))
            {
                return "";
            }
            if (string.IsNullOrEmpty(RightString))
            {
                return "";
            }
            int startIndex = SumString.IndexOf(LeftString);
            if (startIndex == -1)
            {
                return "";
            }
            startIndex += LeftString.Length;
            // The right marker is searched for only from the end of the left marker. This keeps a
            // right marker that overlaps or precedes the left one from producing a negative
            // length.
            int endIndex = SumString.IndexOf(RightString, startIndex);
            if (endIndex == -1)
            {
                return "";
            }
            return SumString.Substring(startIndex, endIndex - startIndex);
        }

        /// <summary>
        /// 百度OCR识别
        /// </summary>
        private void GetMyOcrByBaidu()
        {
            try
            {
                // One client serves every image in the run, and the 6000 ms timeout applies to
                // each request. Any exception in any branch, from file reading, the request or
                // JSON access, ends the whole run at the catch below, and the success notice is
                // then not shown.
                Ocr client = new Ocr("YOUR_BAIDU_API_KEY", "YOUR_BAIDU_SECRET_KEY");
                client.Timeout = 6000;
                int mode = comboBox_OcrMode.SelectedIndex;
                if (mode != 0)
                {
                    if (mode != 1)
                    {
                        if (mode != 2)
                        {
                            // Reached for any mode outside 0–2, including -1 when no mode is
                            // selected, and uses the same general recognition as mode 0.
                            int index = 0;
                            while (index < (listBox_Images.Items.Count > 3 ? 3 : listBox_Images.Items.Count))
                            {
                                byte[] image = File.ReadAllBytes(listBox_Images.Items[index].ToString());
                                // The response is converted to text and parsed again as a JObject.
                                // words_result_num gives the loop count, and words_result is read
                                // as an array whose elements carry a "words" string.
                                JObject data = (JObject)JsonConvert.DeserializeObject(client.GeneralBasic(image).ToString());
                                string fy = data["words_result_num"].ToString();
                                JArray jarray = (JArray)JsonConvert.DeserializeObject(data["words_result"].ToString());
                                string fystr = string.Empty;
                                // The output file is rewritten after each line, so it ends up
                                // holding all lines. With words_result_num of 0 the loop does not
                                // run and no .txt file is created for that image.
                                for (int i = 0; i < Convert.ToInt32(fy); i++)
                                {
                                    fystr += jarray[i]["words"].ToString() + "\r\n";
                                    string path = Path.GetDirectoryName(listBox_Images.Items[index].ToString()) + "\\";
                                    string title = Path.GetFileNameWithoutExtension(listBox_Images.Items[index].ToString());
                                    File.WriteAllText(path + title + ".txt", fystr, Encoding.UTF8);
                                }

                                index++;
                            }
                        }
                        else
                        {
                            int index = 0;
                            while (index < (listBox_Images.Items.Count > 3 ? 3 : listBox_Images.Items.Count))
                            {
                                byte[] image = File.ReadAllBytes(listBox_Images.Items[index].ToString());
                                // Mode 2 uses the WebImage call; its response is read with the
                                // same words_result_num / words_result fields as the other modes.
                                JObject data = (JObject)JsonConvert.DeserializeObject(client.WebImage(image).ToString());
                                string fy = data["words_result_num"].ToString();
                                JArray jarray = (JArray)JsonConvert.DeserializeObject(data["words_result"].ToString());
                                string fystr = string.Empty;
                                for (int i = 0; i < Convert.ToInt32(fy); i++)
                                {
                                    fystr += jarray[i]["words"].ToString() + "\r\n";
                                    string path = Path.GetDirectoryName(listBox_Images.Items[index].ToString()) + "\\";
                                    string title = Path.GetFileNameWithoutExtension(listBox_Images.Items[index].ToString());
                                    File.WriteAllText(path + title + ".txt", fystr, Encoding.UTF8);
                                }

                                index++;
                            }
                        }
                    }
                    else
                    {
                        int index = 0;
                        while (index < (listBox_Images.Items.Count > 3 ? 3 : listBox_Images.Items.Count))
                        {
                            byte[] image = File.ReadAllBytes(listBox_Images.Items[index].ToString());
                            // Mode 1 uses the AccurateBasic call with the same parsing and
                            // per-line file rewrite as the other modes.
                            JObject data = (JObject)JsonConvert.DeserializeObject(client.AccurateBasic(image).ToString());
                            string fy = data["words_result_num"].ToString();
                            JArray jarray = (JArray)JsonConvert.DeserializeObject(data["words_result"].ToString());
                            string fystr = string.Empty;
                            for (int i = 0; i < Convert.ToInt32(fy); i++)
                            {
                                fystr += jarray[i]["words"].ToString() + "\r\n";
                                string path = Path.GetDirectoryName(listBox_Images.Items[index].ToString()) + "\\";
                                string title = Path.GetFileNameWithoutExtension(listBox_Images.Items[index].ToString());
                                File.WriteAllText(path + title + ".txt", fystr, Encoding.UTF8);
                            }

                            index++;
                        }
                    }
                }
                else
                {
                    int index = 0;
                    while (index < (listBox_Images.Items.Count > 3 ? 3 : listBox_Images.Items.Count))
                    {
                        byte[] image = File.ReadAllBytes(listBox_Images.Items[index].ToString());
                        // Mode 0 uses GeneralBasic, the same call as the fallback branch for
                        // unmatched modes.
                        JObject data = (JObject)JsonConvert.DeserializeObject(client.GeneralBasic(image).ToString());
                        string fy = data["words_result_num"].ToString();
                        JArray jarray = (JArray)JsonConvert.DeserializeObject(data["words_result"].ToString());
                        string fystr = string.Empty;
                        for (int i = 0; i < Convert.ToInt32(fy); i++)
                        {
                            fystr += jarray[i]["words"].ToString() + "\r\n";
                            string path = Path.GetDirectoryName(listBox_Images.Items[index].ToString()) + "\\";
                            string title = Path.GetFileNameWithoutExtension(listBox_Images.Items[index].ToString());
                            File.WriteAllText(path + title + ".txt", fystr, Encoding.UTF8);
                        }

                        index++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Images handled before the failure keep their .txt files. The return skips the
                // success message.
                MessageBox.Show("抱歉，识别失败。原因：" + ex.Message, "消息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            MessageBox.Show("恭喜，生成的文本文件已保存到原始图片所在的位置。", "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void button_EditDic_Click(object sender, EventArgs e)
        {
            // ShowDialog makes the settings form modal, so this handler waits until it is closed.
            Form form = new SettingsForm();
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();
        }

        private void button_DelStr_Click(object sender, EventArgs e)
        {
            // Proceeds only when the path box is non-empty and names an existing file that
            // Tools.IsEmptyFile does not report as empty. When the path is blank or missing,
            // nothing happens and no message is shown.
            if (!GeneralUtil.IsNullOrEmpty(textBox_DelStrFile.Text) && File.Exists(textBox_DelStrFile.Text))
            {
                if (!Tools.IsEmptyFile(textBox_DelStrFile.Text))
                {
                    // The dictionary passed is the relative name "DelStrings.txt", resolved
                    // against the current working directory, which is the same file the clear
                    // button rewrites.
                    skinTextBox_Source.Text = Tools.DelStringFromSingleFile(skinTextBox_Source.Text, "DelStrings.txt");
                }
                else
                {
                    MessageBox.Show("抱歉，执行失败。原因：当前包含欲删除字符的文件不能为空。\n请先点击【编辑字典】按钮添加您要删除的字符串。", "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void textBox_DelStrFile_DoubleClick(object sender, EventArgs e)
        {
            // Opens the current working directory in the shell, where the relative
            // "DelStrings.txt" used by the dictionary handlers is resolved.
            Process.Start(Directory.GetCurrentDirectory());
        }

        private void button_ClearDicNow_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            // CreateText creates the file or truncates an existing one. Writing an empty line
            // leaves it holding only a line break rather than zero bytes.
            StreamWriter writer = File.CreateText("DelStrings.txt");
            writer.WriteLine(str);
            writer.Flush();
            writer.Close();
            MessageBox.Show("恭喜，字典已清空。", "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        private void 清空粘贴并排版toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The box is cleared before the clipboard is checked, so an empty clipboard leaves the
            // box empty with no typesetting applied.
            skinTextBox_Source.Text = string.Empty;
            if (!GeneralUtil.IsNullOrEmpty(Clipboard.GetText()))
            {
                skinTextBox_Source.Text = Clipboard.GetText();
            }
            else
            {
                return;
            }

            // Mode indices 0, 1 and 2 pick plain, article and news typesetting. Any other index
            // leaves the pasted text as is.
            switch (comboBox_Mode.SelectedIndex)
            {
                case 0:
                    DoTypesetting();
                    break;
                case 1:
                    DoTypesetting_Passage();
                    break;
                case 2:
                    DoTypesetting_News();
                    break;
            }
        }

        private void 开始排版toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Typesetting runs only on non-empty text and uses the same mode mapping as the
            // paste-and-format command.
            if (GeneralUtil.IsNullOrEmpty(skinTextBox_Source.Text))
            {
                return;
            }
            switch (comboBox_Mode.SelectedIndex)
            {
                case 0:
                    DoTypesetting();
                    break;

                case 1:
                    DoTypesetting_Passage();
                    break;

                case 2:
                    DoTypesetting_News();
                    break;
            }
        }

        private void 复制所选toolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!GeneralUtil.IsNullOrEmpty(skinTextBox_Source.SelectedText))
            {
                try
                {
                    // The true argument asks for the data to stay on the clipboard after the
                    // application exits. The clipboard is retried up to 5 times, 200 ms apart, if
                    // another process holds it. On failure the title of the window that owns the
                    // clipboard is shown to help identify it.
                    Clipboard.SetDataObject(skinTextBox_Source.SelectedText, true, 5, 200);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine + "The problem:" + Environment.NewLine + MainForm.GetClipboardOwnerTitle());
                }
            }
            else
            {
                return;
            }
        }

        private void 剪切所选toolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!GeneralUtil.IsNullOrEmpty(skinTextBox_Source.SelectedText))
            {
                skinTextBox_Source.Select(skinTextBox_Source.SelectionStart, skinTextBox_Source.SelectionLength);
                try
                {
                    Clipboard.SetDataObject(skinTextBox_Source.SelectedText, true, 5, 200);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine + "The problem:" + Environment.NewLine + MainForm.GetClipboardOwnerTitle());
                }

                // The selection is cut by rebuilding the text from its two sides. For example,
                // with "abcdef", SelectionStart 2 and SelectionLength 2, head is "ab", tail is
                // "ef" and the result is "abef". Assigning Text resets the caret and selection.
                string head = skinTextBox_Source.Text.Substring(0, skinTextBox_Source.SelectionStart);
                // The text is removed even when the copy failed and only the error box was shown,
                // so the cut text is then not on the clipboard.
                string tail = skinTextBox_Source.Text.Substring(skinTextBox_Source.SelectionStart + skinTextBox_Source.SelectionLength,
                    skinTextBox_Source.Text.Length - skinTextBox_Source.SelectionStart - skinTextBox_Source.SelectionLength);
                skinTextBox_Source.Text = head + tail;
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Replaces the current selection, or inserts at the caret when nothing is selected, with
        /// the clipboard text. With an empty clipboard the method returns and the box is unchanged.
        /// </summary>
        private void 粘贴所选toolStripMenuItem_Click(object sender, EventArgs e)
        {
            skinTextBox_Source.Select(skinTextBox_Source.SelectionStart, skinTextBox_Source.SelectionLength);
            // The head is taken before the clipboard check, but nothing is written until the tail
            // is also known. For example, with "abcdef", a selection of 2 chars at 2 and clipboard
            // "X", the result is "abXef".
            string head = skinTextBox_Source.Text.Substring(0, skinTextBox_Source.SelectionStart);
            string text2Stick = string.Empty;
            if (!GeneralUtil.IsNullOrEmpty(Clipboard.GetText()))
            {
                text2Stick = Clipboard.GetText();
            }
            else
            {
                return;
            }
            string tail = skinTextBox_Source.Text.Substring(skinTextBox_Source.SelectionStart + skinTextBox_Source.SelectionLength,
                skinTextBox_Source.Text.Length - skinTextBox_Source.SelectionStart - skinTextBox_Source.SelectionLength);
            skinTextBox_Source.Text = head + text2Stick + tail;
        }

        private void 删除所选toolStripMenuItem_Click(object sender, EventArgs e)
        {
            skinTextBox_Source.Select(skinTextBox_Source.SelectionStart, skinTextBox_Source.SelectionLength);
            // Same head/tail rebuild as cut, without touching the clipboard. With an empty
            // selection, head + tail equals the original text.
            string head = skinTextBox_Source.Text.Substring(0, skinTextBox_Source.SelectionStart);
            string tail = skinTextBox_Source.Text.Substring(skinTextBox_Source.SelectionStart + skinTextBox_Source.SelectionLength,
                skinTextBox_Source.Text.Length - skinTextBox_Source.SelectionStart - skinTextBox_Source.SelectionLength);
            skinTextBox_Source.Text = head + tail;
        }

        private void 全文复制CtrlCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            skinTextBox_Source.SelectAll();
            if (!GeneralUtil.IsNullOrEmpty(skinTextBox_Source.Text))
            {
                try
                {
                    // Unlike the selection commands, the whole-text copy passes false, so the text
                    // is not asked to persist on the clipboard after the application exits.
                    Clipboard.SetDataObject(skinTextBox_Source.Text, false, 5, 200);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine + "The problem:" + Environment.NewLine + MainForm.GetClipboardOwnerTitle());
                }
            }
            else
            {
                return;
            }
        }

        private void 全文剪切CtrlXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!GeneralUtil.IsNullOrEmpty(skinTextBox_Source.Text))
            {
                try
                {
                    Clipboard.SetDataObject(skinTextBox_Source.Text, false, 5, 200);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine + "The problem:" + Environment.NewLine + MainForm.GetClipboardOwnerTitle());
                }

                // The box is cleared after the copy attempt, even when the copy failed and the
                // error box was shown.
                skinTextBox_Source.Text = string.Empty;
            }
            else
            {
                return;
            }
        }

        private void 全文粘贴CtrlVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Replaces the whole text with the clipboard text; an empty or non-text clipboard
            // gives an empty box.
            skinTextBox_Source.Text = Clipboard.GetText();
        }

        private void 全文删除toolStripMenuItem_Click(object sender, EventArgs e)
        {
            skinTextBox_Source.Clear();
        }

        private void 删除Html代码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            skinTextBox_Source.Text = RemoveHtmlTags(skinTextBox_Source.Text);
        }

        private void skinButton_ReadText_Click(object sender, EventArgs e)
        {
            // The page HTML is fetched from the typed URL, then stripped of tags and decoded
            // before it replaces the box content.
            string html = Tools.GetHtml(skinTextBox_WebpageURL.Text);
            skinTextBox_Source.Text = RemoveHtmlTags(html);
        }

        private void 将波浪线转为破折号ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each "~" becomes two em-dash characters, so "a~b" becomes "a——b".
            skinTextBox_Source.Text = Regex.Replace(skinTextBox_Source.Text, "~", "——");
        }

        private void 转为繁体字ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            skinTextBox_Source.Text = Tools.JiantiZhuanFanti(skinTextBox_Source.Text);
        }

        private void 转为简体字ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            skinTextBox_Source.Text = Tools.FantiZhuanJianti(skinTextBox_Source.Text);
        }

        private void 转为半角toolStripMenuItem_Click(object sender, EventArgs e)
        {
            skinTextBox_Source.Text = Tools.QuanjiaoZhuanBanjiao(skinTextBox_Source.Text);
        }

        private void 转为全角toolStripMenuItem_Click(object sender, EventArgs e)
        {
            skinTextBox_Source.Text = Tools.BanjiaoZhuanQuanjiao(skinTextBox_Source.Text);
        }

        private void 删除段首空格ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            skinTextBox_Source.Text = Tools.RemoveParaSpace(skinTextBox_Source.Text);
        }

        private void 删除段内空格toolStripMenuItem_Click(object sender, EventArgs e)
        {
            skinTextBox_Source.Text = Tools.RemoveSpaceInPara(skinTextBox_Source.Text);
        }

        private void 删除OCR断行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            skinTextBox_Source.Text = Tools.RemoveOCREnter(skinTextBox_Source.Text);
        }

        private void 段首缩进ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            skinTextBox_Source.Text = Tools.UseIndentBeforePara(skinTextBox_Source.Text);
        }

        private void 曲尺双引号转中文双引号toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Corner brackets 『 and 』 map to the opening and closing double quotes respectively.
            // The two passes are independent because each replaces a different character.
            skinTextBox_Source.Text = Regex.Replace(skinTextBox_Source.Text, "『", "“");
            skinTextBox_Source.Text = Regex.Replace(skinTextBox_Source.Text, "』", "”");
        }

        private void 曲尺双引号转中文单引号toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same bracket pair as above, mapped to single quotes instead.
            skinTextBox_Source.Text = Regex.Replace(skinTextBox_Source.Text, "『", "‘");
            skinTextBox_Source.Text = Regex.Replace(skinTextBox_Source.Text, "』", "’");
        }

        private void 曲尺单引号转中文双引号toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The single corner brackets 「 and 」 map to opening and closing double quotes.
            skinTextBox_Source.Text = Regex.Replace(skinTextBox_Source.Text, "「", "“");
            skinTextBox_Source.Text = Regex.Replace(skinTextBox_Source.Text, "」", "”");
        }

        private void 曲尺单引号转中文单引号toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The single corner brackets map to opening and closing single quotes.
            skinTextBox_Source.Text = Regex.Replace(skinTextBox_Source.Text, "「", "‘");
            skinTextBox_Source.Text = Regex.Replace(skinTextBox_Source.Text, "」", "’");
        }

        private void listBox_Images_DragEnter(object sender, DragEventArgs e)
        {
            // Copy is offered only for file drops. For any other data the effect stays at its
            // default, so the drop is refused and DragDrop is not raised.
            if (e.Data.GetData(DataFormats.FileDrop) != null)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void listBox_Images_DragDrop(object sender, DragEventArgs e)
        {
            // Only the listed image extensions are added, compared in lower case, so ".JPG" is
            // accepted too. Other files are skipped silently. Unlike the load button, dropped
            // paths are not checked against the existing list, so a path can appear twice.
            string[] aryFile = (string[])e.Data.GetData(DataFormats.FileDrop);
            string Ext = string.Empty;
            for (int i = 0; i < aryFile.Length; i++)
            {
                Ext = Path.GetExtension(aryFile[i].ToLower());
                switch (Ext)
                {
                    case ".jpg":
                    case ".jpeg":
                    case ".bmp":
                    case ".png":
                    case ".tif":
                    case ".tiff":
                        listBox_Images.Items.Add(aryFile[i]);
                        break;
                }
            }
        }

        private void 删除空段落不空行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            skinTextBox_Source.Text = Tools.RemoveBlankLines(skinTextBox_Source.Text);
        }

        private void 删除空段落空一行toolStripMenuItem_Click(object sender, EventArgs e)
        {
            skinTextBox_Source.Text = Tools.RemoveBlankLines(skinTextBox_Source.Text);
            // After blank lines are removed, each CRLF is doubled, so "A\r\nB" becomes
            // "A\r\n\r\nB" with one empty line between paragraphs.
            skinTextBox_Source.Text = Regex.Replace(skinTextBox_Source.Text, "\r\n", "\r\n\r\n", RegexOptions.None);
        }

        private void 删除空段落空两行toolStripMenuItem_Click(object sender, EventArgs e)
        {
            skinTextBox_Source.Text = Tools.RemoveBlankLines(skinTextBox_Source.Text);
            // Each CRLF is tripled here, so "A\r\nB" becomes "A\r\n\r\n\r\nB" with two empty lines
            // between paragraphs.
            skinTextBox_Source.Text = Regex.Replace(skinTextBox_Source.Text, "\r\n", "\r\n\r\n\r\n", RegexOptions.None);
        }

        private void skinButton_ScreenshotRecognition_Click(object sender, EventArgs e)
        {
            // The window is minimized so it stays out of the capture. The clipboard is cleared
            // first so that any image read afterwards can only come from the capture program.
            this.WindowState = FormWindowState.Minimized;

            System.Windows.Forms.Clipboard.Clear();
            Process.Start("Capture.exe");
            // The fixed two-second wait gives the capture program time to start. The loop then
            // shows the prompt once and breaks, and the modal box holds this handler until the
            // user confirms.
            Thread.Sleep(2000);
            foreach (System.Diagnostics.Process myProcess in System.Diagnostics.Process.GetProcesses())
            {
                if (myProcess.ProcessName.ToUpper() != "CAPTURE.EXE")
                {
                    System.Windows.Forms.MessageBox.Show("截图完成或已取消，点此继续。\r\n" + "识别结果默认保存在桌面文本文件中。", "消息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                }
            }
            // The cast is null when the clipboard holds no image, for example when the capture was
            // cancelled; that case restores the window and returns.
            System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)System.Windows.Forms.Clipboard.GetImage();

            if (bitmap != null)
            {
                string OutTimeStr = DateTimeUtil.GetCurrentTime_Digit();
                // The file is named on the desktop from the current time in digits. The matching
                // .txt for the OCR result uses the same stem, so the two pair up.
                string Out_Url = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\" + OutTimeStr + ".jpg";
                // File.Delete does not fail when the file is missing. It clears any earlier file
                // with the same time-based name before the JPEG is saved.
                File.Delete(Out_Url);
                bitmap.Save(Out_Url, System.Drawing.Imaging.ImageFormat.Jpeg);
                // The capture process is ended only after the image has been written to disk.
                MainForm.KillProcesses("Capture.exe");

                try
                {
                    // The 6000 ms timeout applies to the single recognition request. Any failure
                    // from reading, the request or JSON access is reported in the message box, and
                    // the handler then continues to the cleanup.
                    Ocr client = new Ocr("YOUR_BAIDU_API_KEY", "YOUR_BAIDU_SECRET_KEY");
                    client.Timeout = 6000;

                    byte[] image = File.ReadAllBytes(Out_Url);
                    JObject data = (JObject)JsonConvert.DeserializeObject(client.GeneralBasic(image).ToString());
                    string fy = data["words_result_num"].ToString();
                    JArray jarray = (JArray)JsonConvert.DeserializeObject(data["words_result"].ToString());
                    string fystr = string.Empty;
                    for (int i = 0; i < Convert.ToInt32(fy); i++)
                    {
                        fystr += jarray[i]["words"].ToString() + "\r\n";
                        // Each write uses the screenshot's time-based name, so the last write holds
                        // all lines.
                        string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\" + OutTimeStr + ".txt";
                        File.WriteAllText(path, fystr, Encoding.UTF8);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("抱歉，识别失败。原因：" + ex.Message, "消息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // The temporary screenshot is removed whether or not recognition succeeded.
                File.Delete(Out_Url);
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
                return;
            }

            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Image转Byte[]
        /// </summary>
        public static byte[] ImageToBytes(System.Drawing.Image image)
        {
            // The image is re-encoded in its own raw format, and only JPEG, PNG, BMP, GIF and icon
            // are handled. For any other format nothing is written, ms.Length is 0 and an empty
            // array is returned.
            ImageFormat format = image.RawFormat;
            using (MemoryStream ms = new MemoryStream())
            {
                if (format.Equals(ImageFormat.Jpeg))
                {
                    image.Save(ms, ImageFormat.Jpeg);
                }
                else if (format.Equals(ImageFormat.Png))
                {
                    image.Save(ms, ImageFormat.Png);
                }
                else if (format.Equals(ImageFormat.Bmp))
                {
                    image.Save(ms, ImageFormat.Bmp);
                }
                else if (format.Equals(ImageFormat.Gif))
                {
                    image.Save(ms, ImageFormat.Gif);
                }
                else if (format.Equals(ImageFormat.Icon))
                {
                    image.Save(ms, ImageFormat.Icon);
                }
                byte[] buffer = new byte[ms.Length];
                //Image.Save()会改变MemoryStream的Position，需要重新Seek到Begin
                ms.Seek(0, SeekOrigin.Begin);
                // A single Read is enough here because a MemoryStream returns all requested bytes
                // that are present.
                ms.Read(buffer, 0, buffer.Length);
                return buffer;
            }
        }

        private void button_CreateQR_Click(object sender, EventArgs e)
        {
            // Both the QR text and the logo path must be non-empty after trimming, or a message is
            // shown and nothing is generated.
            if (GeneralUtil.IsNullOrEmpty(textBox_QR.Text.Trim()) || GeneralUtil.IsNullOrEmpty(textBox_Logo.Text.Trim()))
            {
                MessageBox.Show("对不起，输入不完整", "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The output goes to the desktop as "QR" plus a digit timestamp plus ".png", at 300 by
            // 300. The logo path has only trailing whitespace trimmed, and the path returned by
            // CreateQRWithLogo is the file that is displayed.
            var zxingqr = new ZxingQR(
                PathProvider.DesktopPathWithSuffix() +
                "QR" + DateTimeUtil.GetCurrentTime_Digit() + ".png",
                textBox_QR.Text,
                textBox_Logo.Text.TrimEnd(),
                300,
                300
                );
            string path = zxingqr.CreateQRWithLogo();
            // FromFile keeps the file open for as long as the image is shown, so the earlier one is
            // released first.
            if (pictureBox_QR.Image != null)
            {
                pictureBox_QR.Image.Dispose();
            }
            pictureBox_QR.Image = System.Drawing.Image.FromFile(path);
        }

        private void button_ImportLogo_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // The filter lists only .bmp, .jpg and .png; the chosen path is stored in the logo box
            // and read when a QR code is built.
            fileDialog.Filter = "常用图片格式(*.bmp;*.jpg;*.png)|*.bmp;*.jpg;*.png";
            fileDialog.FilterIndex = 1;
            fileDialog.DereferenceLinks = false;
            fileDialog.Title = "打开对话框";
            fileDialog.RestoreDirectory = true;
            fileDialog.ShowReadOnly = true;
            fileDialog.ReadOnlyChecked = true;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                textBox_Logo.Text = fileDialog.FileName;
            }
        }

        private void 软件官网ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.product-home.example/");
        }

        private void 正版注册ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GenericSingleton<TextCopyForm>.CreateInstrance().Show();
        }

        /// <summary>
        /// 排版：删除空行，段首缩进
        /// </summary>
        private void DoTypesetting()
        {
            // The order matters: blank lines are removed first, so indentation is added only to
            // paragraphs that have content.
            skinTextBox_Source.Text = Tools.UseIndentBeforePara(Tools.RemoveBlankLines(skinTextBox_Source.Text));
        }

        /// <summary>
        /// 文章排版：删除空行，段首缩进，段间空一行
        /// </summary>
        private void DoTypesetting_Passage()
        {
            DoTypesetting();
            // Runs plain typesetting, then doubles each CRLF, so indented paragraphs are separated
            // by one empty line: "  A\r\n  B" becomes "  A\r\n\r\n  B".
            skinTextBox_Source.Text = Regex.Replace(skinTextBox_Source.Text, "\r\n", "\r\n\r\n", RegexOptions.None);
        }

        /// <summary>
        /// 新闻排版：删除空行和段首空格，段间空一行
        /// </summary>
        private void DoTypesetting_News()
        {
            // Unlike the article mode, leading paragraph spaces are removed rather than added, and
            // then each CRLF is doubled to leave one empty line between paragraphs.
            skinTextBox_Source.Text = Tools.RemoveParaSpace(Tools.RemoveBlankLines(skinTextBox_Source.Text));
            skinTextBox_Source.Text = Regex.Replace(skinTextBox_Source.Text, "\r\n", "\r\n\r\n", RegexOptions.None);
        }

        /// <summary>
        /// 删除HTML标记并还原实体
        /// </summary>
        public static string RemoveHtmlTags(string html)
        {
            // Tags are stripped before entities are decoded, so "<p>a &amp; b</p>" becomes "a &
            // b". Encoded markup such as "&lt;b&gt;" survives as the literal text "<b>" instead of
            // being removed as a tag. The pattern runs from any "<" to the next ">", so a stray
            // "<" in plain text also removes everything up to the next ">".
            return HttpUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", string.Empty));
        }
    }
}
