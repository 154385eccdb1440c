/*
 * Shows two read-only, vertically scrolling, word-wrapping text boxes, one on each page of a
 * skinned tab control. InitializeComponent builds every control and hooks the Load handler, which
 * then changes the selected page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;

public sealed class LogViewerForm : CCSkinMain
{
    private System.ComponentModel.IContainer components = null;
    private SkinTabControl skinTabControl1;
    private SkinTabPage skinTabPage1;
    private SkinTabPage skinTabPage2;
    private SkinTextBox skinTextBox1;
    private SkinTextBox skinTextBox2;

    public LogViewerForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// 当窗体Load事件触发时
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LogViewerForm_Load(object sender, EventArgs e)
    {
        // InitializeComponent leaves the second page selected, so this reset puts the first page
        // in front when the form opens.
        this.skinTabControl1.SelectedIndex = 0;//默认是第一个Tab页
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(LogViewerForm));
        this.skinTabControl1 = new SkinTabControl();
        this.skinTabPage1 = new SkinTabPage();
        this.skinTabPage2 = new SkinTabPage();
        this.skinTextBox1 = new SkinTextBox();
        this.skinTextBox2 = new SkinTextBox();
        this.skinTabControl1.SuspendLayout();
        this.skinTabPage1.SuspendLayout();
        this.skinTabPage2.SuspendLayout();
        this.SuspendLayout();
        // 
        // skinTabControl1
        // 
        this.skinTabControl1.AnimatorType = AnimationType.HorizSlide;
        this.skinTabControl1.CloseRect = new Rectangle(2, 2, 12, 12);
        this.skinTabControl1.Controls.Add(this.skinTabPage1);
        this.skinTabControl1.Controls.Add(this.skinTabPage2);
        this.skinTabControl1.HeadBack = null;
        this.skinTabControl1.ImgTxtOffset = new Point(0, 0);
        this.skinTabControl1.ItemSize = new Size(70, 36);
        this.skinTabControl1.Location = new Point(17, 29);
        this.skinTabControl1.Name = "skinTabControl1";
        this.skinTabControl1.PageArrowDown = ((Image)(resources.GetObject("skinTabControl1.PageArrowDown")));
        this.skinTabControl1.PageArrowHover = ((Image)(resources.GetObject("skinTabControl1.PageArrowHover")));
        this.skinTabControl1.PageCloseHover = ((Image)(resources.GetObject("skinTabControl1.PageCloseHover")));
        this.skinTabControl1.PageCloseNormal = ((Image)(resources.GetObject("skinTabControl1.PageCloseNormal")));
        this.skinTabControl1.PageDown = ((Image)(resources.GetObject("skinTabControl1.PageDown")));
        this.skinTabControl1.PageHover = ((Image)(resources.GetObject("skinTabControl1.PageHover")));
        this.skinTabControl1.PageImagePosition = SkinTabControl.ePageImagePosition.Left;
        this.skinTabControl1.PageNorml = null;
        this.skinTabControl1.SelectedIndex = 1;
        this.skinTabControl1.Size = new Size(546, 400);
        this.skinTabControl1.SizeMode = TabSizeMode.Fixed;
        this.skinTabControl1.TabIndex = 0;
        // 
        // skinTabPage1
        // 
        this.skinTabPage1.BackColor = Color.White;
        this.skinTabPage1.Controls.Add(this.skinTextBox1);
        this.skinTabPage1.Dock = DockStyle.Fill;
        this.skinTabPage1.Location = new Point(0, 36);
        this.skinTabPage1.Name = "skinTabPage1";
        this.skinTabPage1.Size = new Size(546, 364);
        this.skinTabPage1.TabIndex = 0;
        this.skinTabPage1.TabItemImage = null;
        this.skinTabPage1.Text = "选项卡1";
        // 
        // skinTabPage2
        // 
        this.skinTabPage2.BackColor = Color.White;
        this.skinTabPage2.Controls.Add(this.skinTextBox2);
        this.skinTabPage2.Dock = DockStyle.Fill;
        this.skinTabPage2.Location = new Point(0, 36);
        this.skinTabPage2.Name = "skinTabPage2";
        this.skinTabPage2.Size = new Size(546, 364);
        this.skinTabPage2.TabIndex = 1;
        this.skinTabPage2.TabItemImage = null;
        this.skinTabPage2.Text = "选项卡2";
        // 
        // skinTextBox1
        // 
        this.skinTextBox1.BackColor = Color.Transparent;
        this.skinTextBox1.Dock = DockStyle.Fill;
        this.skinTextBox1.DownBack = null;
        this.skinTextBox1.Icon = null;
        this.skinTextBox1.IconIsButton = false;
        this.skinTextBox1.IconMouseState = ControlState.Normal;
        this.skinTextBox1.IsPasswordChat = '\0';
        this.skinTextBox1.IsSystemPasswordChar = false;
        this.skinTextBox1.Lines = new string[] {
            "第1行",
            "",
            "第2行",
            "",
            "第3行",
            "",
            "第4行",
            "",
            "第5行",
            "",
            "第6行",
            "",
            "第7行",
            "",
            "第8行",
            "",
            "第9行",
            "",
            "第10行",
            "",
            "第11行",
            "",
            "第12行"};
        this.skinTextBox1.Location = new Point(0, 0);
        this.skinTextBox1.Margin = new Padding(0);
        this.skinTextBox1.MaxLength = 32767;
        this.skinTextBox1.MinimumSize = new Size(28, 28);
        this.skinTextBox1.MouseBack = null;
        this.skinTextBox1.MouseState = ControlState.Normal;
        this.skinTextBox1.Multiline = true;
        this.skinTextBox1.Name = "skinTextBox1";
        this.skinTextBox1.NormlBack = null;
        this.skinTextBox1.Padding = new Padding(5);
        this.skinTextBox1.ReadOnly = true;
        this.skinTextBox1.ScrollBars = ScrollBars.Vertical;
        this.skinTextBox1.Size = new Size(546, 364);
        // 
        // skinTextBox1.SkinTxt
        // 
        this.skinTextBox1.SkinTxt.BorderStyle = BorderStyle.None;
        this.skinTextBox1.SkinTxt.Dock = DockStyle.Fill;
        this.skinTextBox1.SkinTxt.Font = new Font("微软雅黑", 9.75F);
        this.skinTextBox1.SkinTxt.Location = new Point(5, 5);
        this.skinTextBox1.SkinTxt.Multiline = true;
        this.skinTextBox1.SkinTxt.Name = "SkinTxt";
        this.skinTextBox1.SkinTxt.ReadOnly = true;
        this.skinTextBox1.SkinTxt.ScrollBars = ScrollBars.Vertical;
        this.skinTextBox1.SkinTxt.Size = new Size(536, 354);
        this.skinTextBox1.SkinTxt.TabIndex = 0;
        this.skinTextBox1.SkinTxt.Text = resources.GetString("skinTextBox1.SkinTxt.Text");
        this.skinTextBox1.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
        this.skinTextBox1.SkinTxt.WaterText = "";
        this.skinTextBox1.TabIndex = 0;
        this.skinTextBox1.Text = resources.GetString("skinTextBox1.Text");
        this.skinTextBox1.TextAlign = HorizontalAlignment.Left;
        this.skinTextBox1.WaterColor = Color.FromArgb(127, 127, 127);
        this.skinTextBox1.WaterText = "";
        this.skinTextBox1.WordWrap = true;
        // 
        // skinTextBox2
        // 
        this.skinTextBox2.BackColor = Color.Transparent;
        this.skinTextBox2.Dock = DockStyle.Fill;
        this.skinTextBox2.DownBack = null;
        this.skinTextBox2.Icon = null;
        this.skinTextBox2.IconIsButton = false;
        this.skinTextBox2.IconMouseState = ControlState.Normal;
        this.skinTextBox2.IsPasswordChat = '\0';
        this.skinTextBox2.IsSystemPasswordChar = false;
        this.skinTextBox2.Lines = new string[] {
            "第1行",
            "分隔行",
            "第2行",
            "分隔行",
            "第3行",
            "分隔行",
            "第4行",
            "分隔行",
            "第5行",
            "分隔行",
            "第6行",
            "分隔行",
            "第7行",
            "分隔行",
            "第8行"};
        this.skinTextBox2.Location = new Point(0, 0);
        this.skinTextBox2.Margin = new Padding(0);
        this.skinTextBox2.MaxLength = 32767;
        this.skinTextBox2.MinimumSize = new Size(28, 28);
        this.skinTextBox2.MouseBack = null;
        this.skinTextBox2.MouseState = ControlState.Normal;
        this.skinTextBox2.Multiline = true;
        this.skinTextBox2.Name = "skinTextBox2";
        this.skinTextBox2.NormlBack = null;
        this.skinTextBox2.Padding = new Padding(5);
        this.skinTextBox2.ReadOnly = true;
        this.skinTextBox2.ScrollBars = ScrollBars.Vertical;
        this.skinTextBox2.Size = new Size(546, 364);
        // 
        // skinTextBox2.SkinTxt
        // 
        this.skinTextBox2.SkinTxt.BorderStyle = BorderStyle.None;
        this.skinTextBox2.SkinTxt.Dock = DockStyle.Fill;
        this.skinTextBox2.SkinTxt.Font = new Font("微软雅黑", 9.75F);
        this.skinTextBox2.SkinTxt.Location = new Point(5, 5);
        this.skinTextBox2.SkinTxt.Multiline = true;
        this.skinTextBox2.SkinTxt.Name = "SkinTxt";
        this.skinTextBox2.SkinTxt.ReadOnly = true;
        this.skinTextBox2.SkinTxt.ScrollBars = ScrollBars.Vertical;
        this.skinTextBox2.SkinTxt.Size = new Size(536, 354);
        this.skinTextBox2.SkinTxt.TabIndex = 0;
        this.skinTextBox2.SkinTxt.Text = resources.GetString("skinTextBox2.SkinTxt.Text");
        this.skinTextBox2.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
        this.skinTextBox2.SkinTxt.WaterText = "";
        this.skinTextBox2.TabIndex = 1;
        this.skinTextBox2.Text = resources.GetString("skinTextBox2.Text");
        this.skinTextBox2.TextAlign = HorizontalAlignment.Left;
        this.skinTextBox2.WaterColor = Color.FromArgb(127, 127, 127);
        this.skinTextBox2.WaterText = "";
        this.skinTextBox2.WordWrap = true;
        // 
        // LogViewerForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(580, 449);
        this.Controls.Add(this.skinTabControl1);
        this.MaximizeBox = false;
        this.Name = "LogViewerForm";
        this.Text = "日志";
        this.Load += new EventHandler(this.LogViewerForm_Load);
        this.skinTabControl1.ResumeLayout(false);
        this.skinTabPage1.ResumeLayout(false);
        this.skinTabPage2.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
