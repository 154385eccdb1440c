/*
 * Shows a read-only code built from hardware identifiers and lets the user copy it to the
 * clipboard. On Load the form asks KeyParts for the CPU id and mainboard serial, concatenates them
 * and passes the result to TextHelper.Encrypt. The copy button then reads that same text box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;

/// <summary>
/// 显示机器码窗体
/// </summary>
public sealed class TextCopyForm : CCSkinMain
{
    private System.ComponentModel.IContainer components = null;
    private SkinTextBox textBox_MCode;
    private SkinLabel label_MCode;
    private SkinButton btnCopy;
    private Button btnCancel;

    public TextCopyForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// 当窗体加载时
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FormExistingMCode_Load(object sender, EventArgs e)
    {
        KeyParts mr = new KeyParts();
        // The CPU id comes first in the concatenated input, so swapping the two calls changes the
        // resulting code.
        this.textBox_MCode.Text = TextHelper.Encrypt(mr.GetCpuId() + mr.GetMainboardSerial(), "ENCRYPTION_KEY");//计算机码
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        Launcher.Start("LAUNCH_TARGET");
    }

    private void btnCopy_Click(object sender, EventArgs e)
    {
        Clipboard.SetText(this.textBox_MCode.Text);
        MessageBox.Show("已将内容:"+this.textBox_MCode.Text+"复制到剪贴板");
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
        this.components = new System.ComponentModel.Container();
        this.textBox_MCode = new SkinTextBox();
        this.label_MCode = new SkinLabel();
        this.btnCopy = new SkinButton();
        this.btnCancel = new Button();
        this.SuspendLayout();
        // 
        // textBox_MCode
        // 
        this.textBox_MCode.BackColor = Color.Transparent;
        this.textBox_MCode.DownBack = null;
        this.textBox_MCode.Icon = null;
        this.textBox_MCode.IconIsButton = false;
        this.textBox_MCode.IconMouseState = ControlState.Normal;
        this.textBox_MCode.IsPasswordChat = '\0';
        this.textBox_MCode.IsSystemPasswordChar = false;
        this.textBox_MCode.Lines = new string[0];
        this.textBox_MCode.Location = new Point(64, 40);
        this.textBox_MCode.Margin = new Padding(0);
        this.textBox_MCode.MaxLength = 32767;
        this.textBox_MCode.MinimumSize = new Size(28, 28);
        this.textBox_MCode.MouseBack = null;
        this.textBox_MCode.MouseState = ControlState.Normal;
        this.textBox_MCode.Multiline = false;
        this.textBox_MCode.Name = "textBox_MCode";
        this.textBox_MCode.NormlBack = null;
        this.textBox_MCode.Padding = new Padding(5);
        this.textBox_MCode.ReadOnly = true;
        this.textBox_MCode.ScrollBars = ScrollBars.None;
        this.textBox_MCode.Size = new Size(390, 28);
        // 
        // textBox_MCode.SkinTxt
        // 
        this.textBox_MCode.SkinTxt.BorderStyle = BorderStyle.None;
        this.textBox_MCode.SkinTxt.Dock = DockStyle.Fill;
        this.textBox_MCode.SkinTxt.Font = new Font("微软雅黑", 9.75F);
        this.textBox_MCode.SkinTxt.Location = new Point(5, 5);
        this.textBox_MCode.SkinTxt.Name = "SkinTxt";
        this.textBox_MCode.SkinTxt.Size = new Size(283, 18);
        this.textBox_MCode.SkinTxt.TabIndex = 0;
        this.textBox_MCode.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
        this.textBox_MCode.SkinTxt.WaterText = "";
        this.textBox_MCode.TabIndex = 0;
        this.textBox_MCode.TextAlign = HorizontalAlignment.Left;
        this.textBox_MCode.WaterColor = Color.FromArgb(127, 127, 127);
        this.textBox_MCode.WaterText = "";
        this.textBox_MCode.WordWrap = true;
        // 
        // label_MCode
        // 
        this.label_MCode.AutoSize = true;
        this.label_MCode.BackColor = Color.Transparent;
        this.label_MCode.BorderColor = Color.White;
        this.label_MCode.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.label_MCode.Location = new Point(16, 45);
        this.label_MCode.Name = "label_MCode";
        this.label_MCode.Size = new Size(44, 17);
        this.label_MCode.TabIndex = 1;
        this.label_MCode.Text = "机器码";
        // 
        // btnCopy
        // 
        this.btnCopy.BackColor = Color.Transparent;
        this.btnCopy.ControlState = ControlState.Normal;
        this.btnCopy.Cursor = Cursors.Hand;
        this.btnCopy.DownBack = null;
        this.btnCopy.Location = new Point(466, 43);
        this.btnCopy.MouseBack = null;
        this.btnCopy.Name = "btnCopy";
        this.btnCopy.NormlBack = null;
        this.btnCopy.Size = new Size(56, 23);
        this.btnCopy.TabIndex = 2;
        this.btnCopy.Text = "复制";
        this.btnCopy.UseVisualStyleBackColor = false;
        this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new Point(156, 92);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(240, 23);
        this.btnCancel.TabIndex = 3;
        this.btnCancel.Text = "取消";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        // 
        // TextCopyForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(540, 151);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnCopy);
        this.Controls.Add(this.label_MCode);
        this.Controls.Add(this.textBox_MCode);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "TextCopyForm";
        this.RoundStyle = RoundStyle.None;
        this.Text = "机器码";
        this.Load += new EventHandler(this.FormExistingMCode_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
