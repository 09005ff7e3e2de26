namespace NordaVan
{
    partial class NastaveniMistaForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rBVystupni = new System.Windows.Forms.RadioButton();
            this.rBVstupni = new System.Windows.Forms.RadioButton();
            this.rBInterni = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.mnozinyComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.stornoButton = new System.Windows.Forms.Button();
            this.initGroupBox = new System.Windows.Forms.GroupBox();
            this.barvyComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.initGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.rBVystupni);
            this.groupBox1.Controls.Add(this.rBVstupni);
            this.groupBox1.Controls.Add(this.rBInterni);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(231, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Zařazení";
            // 
            // rBVystupni
            // 
            this.rBVystupni.AutoSize = true;
            this.rBVystupni.Location = new System.Drawing.Point(149, 18);
            this.rBVystupni.Name = "rBVystupni";
            this.rBVystupni.Size = new System.Drawing.Size(67, 17);
            this.rBVystupni.TabIndex = 2;
            this.rBVystupni.TabStop = true;
            this.rBVystupni.Text = "Výstupní";
            this.rBVystupni.UseVisualStyleBackColor = true;
            this.rBVystupni.CheckedChanged += new System.EventHandler(this.rBVystupni_CheckedChanged);
            // 
            // rBVstupni
            // 
            this.rBVstupni.AutoSize = true;
            this.rBVstupni.Location = new System.Drawing.Point(19, 18);
            this.rBVstupni.Name = "rBVstupni";
            this.rBVstupni.Size = new System.Drawing.Size(62, 17);
            this.rBVstupni.TabIndex = 1;
            this.rBVstupni.TabStop = true;
            this.rBVstupni.Text = "Vstupní";
            this.rBVstupni.UseVisualStyleBackColor = true;
            this.rBVstupni.CheckedChanged += new System.EventHandler(this.rBVstupni_CheckedChanged);
            // 
            // rBInterni
            // 
            this.rBInterni.AutoSize = true;
            this.rBInterni.Location = new System.Drawing.Point(87, 18);
            this.rBInterni.Name = "rBInterni";
            this.rBInterni.Size = new System.Drawing.Size(56, 17);
            this.rBInterni.TabIndex = 0;
            this.rBInterni.TabStop = true;
            this.rBInterni.Text = "Interní";
            this.rBInterni.UseVisualStyleBackColor = true;
            this.rBInterni.CheckedChanged += new System.EventHandler(this.rBInterni_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.mnozinyComboBox);
            this.groupBox2.Location = new System.Drawing.Point(12, 66);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(231, 54);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Množina barev";
            // 
            // mnozinyComboBox
            // 
            this.mnozinyComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mnozinyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mnozinyComboBox.FormattingEnabled = true;
            this.mnozinyComboBox.Location = new System.Drawing.Point(19, 19);
            this.mnozinyComboBox.Name = "mnozinyComboBox";
            this.mnozinyComboBox.Size = new System.Drawing.Size(192, 21);
            this.mnozinyComboBox.TabIndex = 0;
            this.mnozinyComboBox.SelectedValueChanged += new System.EventHandler(this.mnozinyComboBox_SelectedValueChanged);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(49, 188);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "Ok";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // stornoButton
            // 
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stornoButton.Location = new System.Drawing.Point(130, 188);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 3;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // initGroupBox
            // 
            this.initGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.initGroupBox.Controls.Add(this.barvyComboBox);
            this.initGroupBox.Location = new System.Drawing.Point(12, 126);
            this.initGroupBox.Name = "initGroupBox";
            this.initGroupBox.Size = new System.Drawing.Size(231, 56);
            this.initGroupBox.TabIndex = 4;
            this.initGroupBox.TabStop = false;
            this.initGroupBox.Text = "Inicializace";
            // 
            // barvyComboBox
            // 
            this.barvyComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.barvyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.barvyComboBox.FormattingEnabled = true;
            this.barvyComboBox.Location = new System.Drawing.Point(19, 19);
            this.barvyComboBox.Name = "barvyComboBox";
            this.barvyComboBox.Size = new System.Drawing.Size(192, 21);
            this.barvyComboBox.TabIndex = 0;
            // 
            // NastaveniMistaForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stornoButton;
            this.ClientSize = new System.Drawing.Size(255, 225);
            this.Controls.Add(this.initGroupBox);
            this.Controls.Add(this.stornoButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NastaveniMistaForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nastavení místa";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NastaveniMistaForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.initGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rBVstupni;
        private System.Windows.Forms.RadioButton rBInterni;
        private System.Windows.Forms.RadioButton rBVystupni;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox mnozinyComboBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button stornoButton;
        private System.Windows.Forms.GroupBox initGroupBox;
        private System.Windows.Forms.ComboBox barvyComboBox;
    }
}
