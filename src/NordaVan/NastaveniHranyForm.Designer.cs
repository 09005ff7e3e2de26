namespace NordaVan
{
    partial class NastaveniHranyForm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rBKonstantni = new System.Windows.Forms.RadioButton();
            this.rBRozhodovaci = new System.Windows.Forms.RadioButton();
            this.rBElementarni = new System.Windows.Forms.RadioButton();
            this.gBElementarni = new System.Windows.Forms.GroupBox();
            this.cBEProm = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gBKonstantni = new System.Windows.Forms.GroupBox();
            this.cBKBarva = new System.Windows.Forms.ComboBox();
            this.cBKKonstanta = new System.Windows.Forms.ComboBox();
            this.rBKBarva = new System.Windows.Forms.RadioButton();
            this.rBKKonst = new System.Windows.Forms.RadioButton();
            this.gBRozhodovaci = new System.Windows.Forms.GroupBox();
            this.cBRJinak = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cBRPotom = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cBRKdyz = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cBRProm = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.StornoButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.gBElementarni.SuspendLayout();
            this.gBKonstantni.SuspendLayout();
            this.gBRozhodovaci.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.rBKonstantni);
            this.groupBox1.Controls.Add(this.rBRozhodovaci);
            this.groupBox1.Controls.Add(this.rBElementarni);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(362, 52);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Zařazení";
            // 
            // rBKonstantni
            // 
            this.rBKonstantni.AutoSize = true;
            this.rBKonstantni.Location = new System.Drawing.Point(139, 19);
            this.rBKonstantni.Name = "rBKonstantni";
            this.rBKonstantni.Size = new System.Drawing.Size(77, 17);
            this.rBKonstantni.TabIndex = 2;
            this.rBKonstantni.TabStop = true;
            this.rBKonstantni.Text = "Konstantní";
            this.rBKonstantni.UseVisualStyleBackColor = true;
            this.rBKonstantni.CheckedChanged += new System.EventHandler(this.rBKonstantni_CheckedChanged);
            // 
            // rBRozhodovaci
            // 
            this.rBRozhodovaci.AutoSize = true;
            this.rBRozhodovaci.Location = new System.Drawing.Point(222, 19);
            this.rBRozhodovaci.Name = "rBRozhodovaci";
            this.rBRozhodovaci.Size = new System.Drawing.Size(90, 17);
            this.rBRozhodovaci.TabIndex = 1;
            this.rBRozhodovaci.TabStop = true;
            this.rBRozhodovaci.Text = "Rozhodovací";
            this.rBRozhodovaci.UseVisualStyleBackColor = true;
            this.rBRozhodovaci.CheckedChanged += new System.EventHandler(this.rBRozhodovaci_CheckedChanged);
            // 
            // rBElementarni
            // 
            this.rBElementarni.AutoSize = true;
            this.rBElementarni.Location = new System.Drawing.Point(51, 19);
            this.rBElementarni.Name = "rBElementarni";
            this.rBElementarni.Size = new System.Drawing.Size(82, 17);
            this.rBElementarni.TabIndex = 0;
            this.rBElementarni.TabStop = true;
            this.rBElementarni.Text = "Elementární";
            this.rBElementarni.UseVisualStyleBackColor = true;
            this.rBElementarni.CheckedChanged += new System.EventHandler(this.rBElementarni_CheckedChanged);
            // 
            // gBElementarni
            // 
            this.gBElementarni.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gBElementarni.Controls.Add(this.cBEProm);
            this.gBElementarni.Controls.Add(this.label1);
            this.gBElementarni.Location = new System.Drawing.Point(12, 70);
            this.gBElementarni.Name = "gBElementarni";
            this.gBElementarni.Size = new System.Drawing.Size(362, 56);
            this.gBElementarni.TabIndex = 1;
            this.gBElementarni.TabStop = false;
            this.gBElementarni.Text = "Elementarni";
            // 
            // cBEProm
            // 
            this.cBEProm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBEProm.FormattingEnabled = true;
            this.cBEProm.Location = new System.Drawing.Point(104, 19);
            this.cBEProm.Name = "cBEProm";
            this.cBEProm.Size = new System.Drawing.Size(219, 21);
            this.cBEProm.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Proměnné:";
            // 
            // gBKonstantni
            // 
            this.gBKonstantni.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gBKonstantni.Controls.Add(this.cBKBarva);
            this.gBKonstantni.Controls.Add(this.cBKKonstanta);
            this.gBKonstantni.Controls.Add(this.rBKBarva);
            this.gBKonstantni.Controls.Add(this.rBKKonst);
            this.gBKonstantni.Location = new System.Drawing.Point(12, 132);
            this.gBKonstantni.Name = "gBKonstantni";
            this.gBKonstantni.Size = new System.Drawing.Size(362, 92);
            this.gBKonstantni.TabIndex = 2;
            this.gBKonstantni.TabStop = false;
            this.gBKonstantni.Text = "Konstantní";
            // 
            // cBKBarva
            // 
            this.cBKBarva.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBKBarva.FormattingEnabled = true;
            this.cBKBarva.Location = new System.Drawing.Point(113, 56);
            this.cBKBarva.Name = "cBKBarva";
            this.cBKBarva.Size = new System.Drawing.Size(219, 21);
            this.cBKBarva.TabIndex = 3;
            // 
            // cBKKonstanta
            // 
            this.cBKKonstanta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBKKonstanta.FormattingEnabled = true;
            this.cBKKonstanta.Location = new System.Drawing.Point(113, 19);
            this.cBKKonstanta.Name = "cBKKonstanta";
            this.cBKKonstanta.Size = new System.Drawing.Size(219, 21);
            this.cBKKonstanta.TabIndex = 2;
            // 
            // rBKBarva
            // 
            this.rBKBarva.AutoSize = true;
            this.rBKBarva.Location = new System.Drawing.Point(30, 60);
            this.rBKBarva.Name = "rBKBarva";
            this.rBKBarva.Size = new System.Drawing.Size(53, 17);
            this.rBKBarva.TabIndex = 1;
            this.rBKBarva.Text = "Barva";
            this.rBKBarva.UseVisualStyleBackColor = true;
            this.rBKBarva.CheckedChanged += new System.EventHandler(this.rBKBarva_CheckedChanged);
            // 
            // rBKKonst
            // 
            this.rBKKonst.AutoSize = true;
            this.rBKKonst.Location = new System.Drawing.Point(30, 19);
            this.rBKKonst.Name = "rBKKonst";
            this.rBKKonst.Size = new System.Drawing.Size(73, 17);
            this.rBKKonst.TabIndex = 0;
            this.rBKKonst.Text = "Konstanta";
            this.rBKKonst.UseVisualStyleBackColor = true;
            this.rBKKonst.CheckedChanged += new System.EventHandler(this.rBKKonst_CheckedChanged);
            // 
            // gBRozhodovaci
            // 
            this.gBRozhodovaci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gBRozhodovaci.Controls.Add(this.cBRJinak);
            this.gBRozhodovaci.Controls.Add(this.label5);
            this.gBRozhodovaci.Controls.Add(this.cBRPotom);
            this.gBRozhodovaci.Controls.Add(this.label4);
            this.gBRozhodovaci.Controls.Add(this.cBRKdyz);
            this.gBRozhodovaci.Controls.Add(this.label3);
            this.gBRozhodovaci.Controls.Add(this.cBRProm);
            this.gBRozhodovaci.Controls.Add(this.label2);
            this.gBRozhodovaci.Location = new System.Drawing.Point(12, 230);
            this.gBRozhodovaci.Name = "gBRozhodovaci";
            this.gBRozhodovaci.Size = new System.Drawing.Size(362, 125);
            this.gBRozhodovaci.TabIndex = 3;
            this.gBRozhodovaci.TabStop = false;
            this.gBRozhodovaci.Text = "Rozhodovací";
            // 
            // cBRJinak
            // 
            this.cBRJinak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBRJinak.FormattingEnabled = true;
            this.cBRJinak.Location = new System.Drawing.Point(50, 82);
            this.cBRJinak.Name = "cBRJinak";
            this.cBRJinak.Size = new System.Drawing.Size(150, 21);
            this.cBRJinak.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(6, 84);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 20);
            this.label5.TabIndex = 6;
            this.label5.Text = "else";
            // 
            // cBRPotom
            // 
            this.cBRPotom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBRPotom.FormattingEnabled = true;
            this.cBRPotom.Location = new System.Drawing.Point(50, 55);
            this.cBRPotom.Name = "cBRPotom";
            this.cBRPotom.Size = new System.Drawing.Size(150, 21);
            this.cBRPotom.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(6, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "then";
            // 
            // cBRKdyz
            // 
            this.cBRKdyz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBRKdyz.FormattingEnabled = true;
            this.cBRKdyz.Location = new System.Drawing.Point(199, 27);
            this.cBRKdyz.Name = "cBRKdyz";
            this.cBRKdyz.Size = new System.Drawing.Size(150, 21);
            this.cBRKdyz.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(178, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "=";
            // 
            // cBRProm
            // 
            this.cBRProm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBRProm.FormattingEnabled = true;
            this.cBRProm.Location = new System.Drawing.Point(24, 27);
            this.cBRProm.Name = "cBRProm";
            this.cBRProm.Size = new System.Drawing.Size(150, 21);
            this.cBRProm.TabIndex = 1;
            this.cBRProm.SelectedValueChanged += new System.EventHandler(this.cBRProm_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(5, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "if";
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(115, 361);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 4;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // StornoButton
            // 
            this.StornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.StornoButton.Location = new System.Drawing.Point(196, 361);
            this.StornoButton.Name = "StornoButton";
            this.StornoButton.Size = new System.Drawing.Size(75, 23);
            this.StornoButton.TabIndex = 5;
            this.StornoButton.Text = "Storno";
            this.StornoButton.UseVisualStyleBackColor = true;
            // 
            // NastaveniHranyForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.StornoButton;
            this.ClientSize = new System.Drawing.Size(386, 392);
            this.Controls.Add(this.StornoButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.gBRozhodovaci);
            this.Controls.Add(this.gBKonstantni);
            this.Controls.Add(this.gBElementarni);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NastaveniHranyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nastavení hrany";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NastaveniHranyForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gBElementarni.ResumeLayout(false);
            this.gBElementarni.PerformLayout();
            this.gBKonstantni.ResumeLayout(false);
            this.gBKonstantni.PerformLayout();
            this.gBRozhodovaci.ResumeLayout(false);
            this.gBRozhodovaci.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rBElementarni;
        private System.Windows.Forms.RadioButton rBKonstantni;
        private System.Windows.Forms.RadioButton rBRozhodovaci;
        private System.Windows.Forms.GroupBox gBElementarni;
        private System.Windows.Forms.GroupBox gBKonstantni;
        private System.Windows.Forms.GroupBox gBRozhodovaci;
        private System.Windows.Forms.ComboBox cBEProm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cBKBarva;
        private System.Windows.Forms.ComboBox cBKKonstanta;
        private System.Windows.Forms.RadioButton rBKBarva;
        private System.Windows.Forms.RadioButton rBKKonst;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cBRJinak;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cBRPotom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cBRKdyz;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cBRProm;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button StornoButton;
    }
}
