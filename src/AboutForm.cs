/*
 * Shows a small about dialog whose label is filled at construction with the running application's
 * product name and version. Its OK button, also pressed by Enter through AcceptButton, closes the
 * form with DialogResult.OK when it is shown with ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CCWin;
using CCWin.SkinControl;

/// <summary>
/// 关于窗体
/// </summary>
public sealed class AboutForm : CCSkinMain
{
    private System.ComponentModel.IContainer components = null;
    private SkinLabel label_About;
    private SkinButton btnOk;

    public AboutForm()
    {
        InitializeComponent();
        // The program's name and version come from the running assembly.
        this.label_About.Text = Application.ProductName + "  版本 " + Application.ProductVersion;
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
        this.label_About = new SkinLabel();
        this.btnOk = new SkinButton();
        this.SuspendLayout();
        // 
        // label_About
        // 
        this.label_About.AutoSize = true;
        this.label_About.BackColor = Color.Transparent;
        this.label_About.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.label_About.Location = new Point(24, 40);
        this.label_About.Name = "label_About";
        this.label_About.TabIndex = 0;
        // 
        // btnOk
        // 
        this.btnOk.DialogResult = DialogResult.OK;
        this.btnOk.Location = new Point(132, 84);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new Size(75, 23);
        this.btnOk.TabIndex = 1;
        this.btnOk.Text = "确定";
        this.btnOk.UseVisualStyleBackColor = false;
        // 
        // AboutForm
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(340, 124);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.label_About);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AboutForm";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "关于";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
