using System.Drawing;

namespace System.Windows.Forms
{
    partial class FormBaseColorScheme
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        SuspendLayout();
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.FromArgb(41, 41, 41);
        ClientSize = new Size(384, 161);
        Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
        ForeColor = Color.FromArgb(248, 248, 248);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "FormBaseColorScheme";
        Text = "FormBaseColorScheme";
        ResumeLayout(false);
        }
    }
}
