namespace CPNStateTool
{
    partial class ReportView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button tlSaveReport;
        private System.Windows.Forms.Button tlClose;
        private System.Windows.Forms.TextBox textReportu;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textReportu = new System.Windows.Forms.TextBox();
            this.tlClose = new System.Windows.Forms.Button();
            this.tlSaveReport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textReportu
            // 
            this.textReportu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textReportu.Location = new System.Drawing.Point(0, 0);
            this.textReportu.Multiline = true;
            this.textReportu.Name = "textReportu";
            this.textReportu.ReadOnly = true;
            this.textReportu.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textReportu.Size = new System.Drawing.Size(630, 405);
            this.textReportu.TabIndex = 0;
            // 
            // tlClose
            // 
            this.tlClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tlClose.Location = new System.Drawing.Point(310, 415);
            this.tlClose.Name = "tlClose";
            this.tlClose.Size = new System.Drawing.Size(110, 23);
            this.tlClose.TabIndex = 1;
            this.tlClose.Text = "Zavřít";
            this.tlClose.UseVisualStyleBackColor = true;
            this.tlClose.Click += new System.EventHandler(this.TlClose_Click);
            // 
            // tlSaveReport
            // 
            this.tlSaveReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tlSaveReport.Location = new System.Drawing.Point(190, 415);
            this.tlSaveReport.Name = "tlSaveReport";
            this.tlSaveReport.Size = new System.Drawing.Size(115, 23);
            this.tlSaveReport.TabIndex = 2;
            this.tlSaveReport.Text = "Uložit";
            this.tlSaveReport.UseVisualStyleBackColor = true;
            // 
            // ReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 441);
            this.Controls.Add(this.tlSaveReport);
            this.Controls.Add(this.tlClose);
            this.Controls.Add(this.textReportu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportView";
            this.Text = "Report";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
