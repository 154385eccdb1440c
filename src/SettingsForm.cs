/*
 * Edits the text file isEncodeOther, resolved against the working directory. On Load, the box is
 * filled from the file as UTF-8 when it exists. Save replaces the file with the box's text, then
 * sets DialogResult.OK, which closes the form when it was shown modally.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using CCWin;
using CCWin.SkinControl;

/// <summary>
/// 替换字典编辑窗体：编辑工作目录下的 isEncodeOther 文件，每行一个要删除的词句
/// </summary>
public sealed class SettingsForm : CCSkinMain
{
    private const string DictionaryFile = @"isEncodeOther";
    private System.ComponentModel.IContainer components = null;
    private TextBox textBox_Dic;
    private SkinButton btnSave;

    public SettingsForm()
    {
        InitializeComponent();
    }

    private void SettingsForm_Load(object sender, EventArgs e)
    {
        if (File.Exists(DictionaryFile))
        {
            this.textBox_Dic.Text = File.ReadAllText(DictionaryFile, Encoding.UTF8);
        }
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        // Encoding.UTF8 writes a byte-order mark, which ReadAllText detects and strips on the next
        // load.
        File.WriteAllText(DictionaryFile, this.textBox_Dic.Text, Encoding.UTF8);
        this.DialogResult = DialogResult.OK;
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
        this.textBox_Dic = new TextBox();
        this.btnSave = new SkinButton();
        this.SuspendLayout();
        // 
        // textBox_Dic
        // 
        this.textBox_Dic.Location = new Point(16, 36);
        this.textBox_Dic.Multiline = true;
        this.textBox_Dic.Name = "textBox_Dic";
        this.textBox_Dic.ScrollBars = ScrollBars.Vertical;
        this.textBox_Dic.Size = new Size(400, 300);
        this.textBox_Dic.TabIndex = 0;
        // 
        // btnSave
        // 
        this.btnSave.Location = new Point(170, 348);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new Size(92, 25);
        this.btnSave.TabIndex = 1;
        this.btnSave.Text = "保存";
        this.btnSave.UseVisualStyleBackColor = false;
        this.btnSave.Click += new EventHandler(this.btnSave_Click);
        // 
        // SettingsForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(432, 388);
        this.Controls.Add(this.btnSave);
        this.Controls.Add(this.textBox_Dic);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SettingsForm";
        this.Text = "编辑替换字典";
        this.Load += new EventHandler(this.SettingsForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
