namespace NordaVan
{
    partial class NastaveniPrechoduForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lBPromenne = new System.Windows.Forms.ListBox();
            this.lBHodnoty = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.stornoButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lBPromenne
            // 
            this.lBPromenne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lBPromenne.FormattingEnabled = true;
            this.lBPromenne.HorizontalScrollbar = true;
            this.lBPromenne.Location = new System.Drawing.Point(12, 25);
            this.lBPromenne.Name = "lBPromenne";
            this.lBPromenne.Size = new System.Drawing.Size(163, 199);
            this.lBPromenne.TabIndex = 0;
            this.lBPromenne.SelectedValueChanged += new System.EventHandler(this.lBPromenne_SelectedValueChanged);
            // 
            // lBHodnoty
            // 
            this.lBHodnoty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lBHodnoty.CheckOnClick = true;
            this.lBHodnoty.FormattingEnabled = true;
            this.lBHodnoty.HorizontalScrollbar = true;
            this.lBHodnoty.Location = new System.Drawing.Point(181, 25);
            this.lBHodnoty.Name = "lBHodnoty";
            this.lBHodnoty.Size = new System.Drawing.Size(163, 199);
            this.lBHodnoty.TabIndex = 1;
            this.lBHodnoty.SelectedValueChanged += new System.EventHandler(this.lBHodnoty_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Proměnné a konstanty";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(178, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Značky / Závislosti";
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(100, 239);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "Ok";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // stornoButton
            // 
            this.stornoButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stornoButton.Location = new System.Drawing.Point(181, 239);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 5;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // NastaveniPrechoduForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stornoButton;
            this.ClientSize = new System.Drawing.Size(356, 270);
            this.Controls.Add(this.stornoButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lBHodnoty);
            this.Controls.Add(this.lBPromenne);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NastaveniPrechoduForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nastavení přechodu";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NastaveniPrechoduForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lBPromenne;
        private System.Windows.Forms.CheckedListBox lBHodnoty;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button stornoButton;
    }
}
