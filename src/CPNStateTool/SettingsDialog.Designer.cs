namespace CPNStateTool
{
    partial class SettingsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown numLenXs;
        private System.Windows.Forms.NumericUpDown numLenXv;
        private System.Windows.Forms.NumericUpDown numLenYv;
        private System.Windows.Forms.NumericUpDown numFontSize;
        private System.Windows.Forms.NumericUpDown numLineGrabDistance;
        private System.Windows.Forms.NumericUpDown numGridSpace;
        private System.Windows.Forms.Button tlBaseColor;
        private System.Windows.Forms.Button tlBaseBgColor;
        private System.Windows.Forms.Button tlSelectColor;
        private System.Windows.Forms.Button tlSelectBgColor;
        private System.Windows.Forms.Button tlSameInstanceColor;
        private System.Windows.Forms.Button tlNewInstanceColor;
        private System.Windows.Forms.Button tlExtraInstanceColor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button tlOk;
        private System.Windows.Forms.Button tlStorno;
        private System.Windows.Forms.ColorDialog colorDialog;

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
            this.numLenXs = new System.Windows.Forms.NumericUpDown();
            this.numLenXv = new System.Windows.Forms.NumericUpDown();
            this.numLenYv = new System.Windows.Forms.NumericUpDown();
            this.numFontSize = new System.Windows.Forms.NumericUpDown();
            this.numLineGrabDistance = new System.Windows.Forms.NumericUpDown();
            this.numGridSpace = new System.Windows.Forms.NumericUpDown();
            this.tlBaseColor = new System.Windows.Forms.Button();
            this.tlBaseBgColor = new System.Windows.Forms.Button();
            this.tlSelectColor = new System.Windows.Forms.Button();
            this.tlSelectBgColor = new System.Windows.Forms.Button();
            this.tlSameInstanceColor = new System.Windows.Forms.Button();
            this.tlNewInstanceColor = new System.Windows.Forms.Button();
            this.tlExtraInstanceColor = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tlOk = new System.Windows.Forms.Button();
            this.tlStorno = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numLenXs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLenXv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLenYv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineGrabDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGridSpace)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Délka bloku stavu:";
            // 
            // numLenXs
            // 
            this.numLenXs.Location = new System.Drawing.Point(190, 12);
            this.numLenXs.Maximum = new decimal(new int[] { 100, 0, 0, 0});
            this.numLenXs.Minimum = new decimal(new int[] { 30, 0, 0, 0});
            this.numLenXs.Name = "numLenXs";
            this.numLenXs.Size = new System.Drawing.Size(75, 20);
            this.numLenXs.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Šířka popisu stavu:";
            // 
            // numLenXv
            // 
            this.numLenXv.Location = new System.Drawing.Point(190, 38);
            this.numLenXv.Maximum = new decimal(new int[] { 200, 0, 0, 0});
            this.numLenXv.Minimum = new decimal(new int[] { 100, 0, 0, 0});
            this.numLenXv.Name = "numLenXv";
            this.numLenXv.Size = new System.Drawing.Size(75, 20);
            this.numLenXv.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(170, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Výška popisu stavu:";
            // 
            // numLenYv
            // 
            this.numLenYv.Location = new System.Drawing.Point(190, 64);
            this.numLenYv.Maximum = new decimal(new int[] { 500, 0, 0, 0});
            this.numLenYv.Minimum = new decimal(new int[] { 100, 0, 0, 0});
            this.numLenYv.Name = "numLenYv";
            this.numLenYv.Size = new System.Drawing.Size(75, 20);
            this.numLenYv.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(170, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Velikost písma (px):";
            // 
            // numFontSize
            // 
            this.numFontSize.Location = new System.Drawing.Point(190, 90);
            this.numFontSize.Maximum = new decimal(new int[] { 40, 0, 0, 0});
            this.numFontSize.Minimum = new decimal(new int[] { 6, 0, 0, 0});
            this.numFontSize.Name = "numFontSize";
            this.numFontSize.Size = new System.Drawing.Size(75, 20);
            this.numFontSize.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(170, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "Vzdálenost zachycení hrany:";
            // 
            // numLineGrabDistance
            // 
            this.numLineGrabDistance.Location = new System.Drawing.Point(190, 116);
            this.numLineGrabDistance.Maximum = new decimal(new int[] { 15, 0, 0, 0});
            this.numLineGrabDistance.Minimum = new decimal(new int[] { 2, 0, 0, 0});
            this.numLineGrabDistance.Name = "numLineGrabDistance";
            this.numLineGrabDistance.Size = new System.Drawing.Size(75, 20);
            this.numLineGrabDistance.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 144);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(170, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "Krok mřížky:";
            // 
            // numGridSpace
            // 
            this.numGridSpace.Location = new System.Drawing.Point(190, 142);
            this.numGridSpace.Maximum = new decimal(new int[] { 50, 0, 0, 0});
            this.numGridSpace.Minimum = new decimal(new int[] { 2, 0, 0, 0});
            this.numGridSpace.Name = "numGridSpace";
            this.numGridSpace.Size = new System.Drawing.Size(75, 20);
            this.numGridSpace.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 172);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(170, 20);
            this.label7.TabIndex = 12;
            this.label7.Text = "Barva popisků:";
            // 
            // tlBaseColor
            // 
            this.tlBaseColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tlBaseColor.Location = new System.Drawing.Point(190, 168);
            this.tlBaseColor.Name = "tlBaseColor";
            this.tlBaseColor.Size = new System.Drawing.Size(75, 23);
            this.tlBaseColor.TabIndex = 13;
            this.tlBaseColor.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 198);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(170, 20);
            this.label8.TabIndex = 14;
            this.label8.Text = "Barva pozadí:";
            // 
            // tlBaseBgColor
            // 
            this.tlBaseBgColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tlBaseBgColor.Location = new System.Drawing.Point(190, 194);
            this.tlBaseBgColor.Name = "tlBaseBgColor";
            this.tlBaseBgColor.Size = new System.Drawing.Size(75, 23);
            this.tlBaseBgColor.TabIndex = 15;
            this.tlBaseBgColor.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 224);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(170, 20);
            this.label9.TabIndex = 16;
            this.label9.Text = "Barva vybraného popisku:";
            // 
            // tlSelectColor
            // 
            this.tlSelectColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tlSelectColor.Location = new System.Drawing.Point(190, 220);
            this.tlSelectColor.Name = "tlSelectColor";
            this.tlSelectColor.Size = new System.Drawing.Size(75, 23);
            this.tlSelectColor.TabIndex = 17;
            this.tlSelectColor.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 250);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(170, 20);
            this.label10.TabIndex = 18;
            this.label10.Text = "Barva pozadí výběru:";
            // 
            // tlSelectBgColor
            // 
            this.tlSelectBgColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tlSelectBgColor.Location = new System.Drawing.Point(190, 246);
            this.tlSelectBgColor.Name = "tlSelectBgColor";
            this.tlSelectBgColor.Size = new System.Drawing.Size(75, 23);
            this.tlSelectBgColor.TabIndex = 19;
            this.tlSelectBgColor.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(12, 276);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(170, 20);
            this.label11.TabIndex = 20;
            this.label11.Text = "Hrana beze změny:";
            // 
            // tlSameInstanceColor
            // 
            this.tlSameInstanceColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tlSameInstanceColor.Location = new System.Drawing.Point(190, 272);
            this.tlSameInstanceColor.Name = "tlSameInstanceColor";
            this.tlSameInstanceColor.Size = new System.Drawing.Size(75, 23);
            this.tlSameInstanceColor.TabIndex = 21;
            this.tlSameInstanceColor.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(12, 302);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(170, 20);
            this.label12.TabIndex = 22;
            this.label12.Text = "Hrana s novými hodnotami:";
            // 
            // tlNewInstanceColor
            // 
            this.tlNewInstanceColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tlNewInstanceColor.Location = new System.Drawing.Point(190, 298);
            this.tlNewInstanceColor.Name = "tlNewInstanceColor";
            this.tlNewInstanceColor.Size = new System.Drawing.Size(75, 23);
            this.tlNewInstanceColor.TabIndex = 23;
            this.tlNewInstanceColor.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(12, 328);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(170, 20);
            this.label13.TabIndex = 24;
            this.label13.Text = "Hrana s přidanými vazbami:";
            // 
            // tlExtraInstanceColor
            // 
            this.tlExtraInstanceColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tlExtraInstanceColor.Location = new System.Drawing.Point(190, 324);
            this.tlExtraInstanceColor.Name = "tlExtraInstanceColor";
            this.tlExtraInstanceColor.Size = new System.Drawing.Size(75, 23);
            this.tlExtraInstanceColor.TabIndex = 25;
            this.tlExtraInstanceColor.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // tlOk
            // 
            this.tlOk.Location = new System.Drawing.Point(60, 360);
            this.tlOk.Name = "tlOk";
            this.tlOk.Size = new System.Drawing.Size(75, 23);
            this.tlOk.TabIndex = 26;
            this.tlOk.Text = "OK";
            this.tlOk.UseVisualStyleBackColor = true;
            this.tlOk.Click += new System.EventHandler(this.TlOk_Click);
            // 
            // tlStorno
            // 
            this.tlStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.tlStorno.Location = new System.Drawing.Point(145, 360);
            this.tlStorno.Name = "tlStorno";
            this.tlStorno.Size = new System.Drawing.Size(75, 23);
            this.tlStorno.TabIndex = 27;
            this.tlStorno.Text = "Storno";
            this.tlStorno.UseVisualStyleBackColor = true;
            // 
            // SettingsDialog
            // 
            this.AcceptButton = this.tlOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.tlStorno;
            this.ClientSize = new System.Drawing.Size(280, 395);
            this.Controls.Add(this.tlStorno);
            this.Controls.Add(this.tlOk);
            this.Controls.Add(this.tlBaseColor);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tlBaseBgColor);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tlSelectColor);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tlSelectBgColor);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tlSameInstanceColor);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tlNewInstanceColor);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tlExtraInstanceColor);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.numLenXs);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numLenXv);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numLenYv);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numFontSize);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numLineGrabDistance);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numGridSpace);
            this.Controls.Add(this.label6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Předvolby";
            ((System.ComponentModel.ISupportInitialize)(this.numLenXs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLenXv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLenYv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineGrabDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGridSpace)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
