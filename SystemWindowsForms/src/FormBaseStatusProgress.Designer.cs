using System.Drawing;

namespace System.Windows.Forms
{
    partial class FormBaseStatusProgress
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlpStatusBar = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pblStatus = new System.Windows.Forms.ProgressBarLucid();
            this.tlpStatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpStatusBar
            // 
            this.tlpStatusBar.BackColor = System.Drawing.Color.Transparent;
            this.tlpStatusBar.ColumnCount = 1;
            this.tlpStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStatusBar.Controls.Add(this.lblStatus, 0, 1);
            this.tlpStatusBar.Controls.Add(this.pblStatus, 0, 0);
            this.tlpStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpStatusBar.Location = new System.Drawing.Point(0, 133);
            this.tlpStatusBar.Margin = new System.Windows.Forms.Padding(0);
            this.tlpStatusBar.Name = "tlpStatusBar";
            this.tlpStatusBar.RowCount = 2;
            this.tlpStatusBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tlpStatusBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 72F));
            this.tlpStatusBar.Size = new System.Drawing.Size(384, 28);
            this.tlpStatusBar.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStatus.Location = new System.Drawing.Point(4, 7);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStatus.Size = new System.Drawing.Size(376, 21);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "Done";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pblStatus
            // 
            this.pblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pblStatus.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.pblStatus.Location = new System.Drawing.Point(4, 1);
            this.pblStatus.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.pblStatus.MinimumSize = new System.Drawing.Size(20, 2);
            this.pblStatus.Name = "pblStatus";
            this.pblStatus.Size = new System.Drawing.Size(376, 5);
            this.pblStatus.TabIndex = 100;
            this.pblStatus.TabStop = false;
            this.pblStatus.UnderlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            // 
            // FormBaseStatusProgress
            // 
            this.Controls.Add(this.tlpStatusBar);
            this.Name = "FormBaseStatusProgress";
            this.Text = "FormBaseStatusProgress";
            this.tlpStatusBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tlpStatusBar;
        private System.Windows.Forms.Label lblStatus;
        protected System.Windows.Forms.ProgressBarLucid pblStatus;
    }
}
