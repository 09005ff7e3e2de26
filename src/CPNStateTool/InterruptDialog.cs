/*
 * A small fixed-size dialog with a status label and one button whose DialogResult is Cancel;
 * because that button is also the form's CancelButton, Escape triggers it too, and with the
 * control box hidden it is the dialog's own way out.
 */
namespace CPNStateTool
{
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    public class InterruptDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button tlCancel;
        private System.Windows.Forms.Label label1;
        
        // Clean up any resources being used.
        protected override void Dispose( bool disposing )
        {
            // Contained components are released only on an explicit Dispose, not during
            // finalization.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tlCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(195, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Probíhá výpočet stavového prostoru ...";
            // 
            // tlCancel
            // 
            this.tlCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.tlCancel.Location = new System.Drawing.Point(65, 55);
            this.tlCancel.Name = "tlCancel";
            this.tlCancel.Size = new System.Drawing.Size(75, 23);
            this.tlCancel.TabIndex = 1;
            this.tlCancel.Text = "Přerušit";
            this.tlCancel.UseVisualStyleBackColor = true;
            // 
            // InterruptDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.tlCancel;
            this.ClientSize = new System.Drawing.Size(217, 97);
            this.ControlBox = false;
            this.Controls.Add(this.tlCancel);
            this.Controls.Add(this.label1);
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InterruptDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Probíhá výpočet";
            this.ResumeLayout(false);

        }
        #endregion

        public InterruptDialog()
        {
            // Must run first, because it creates the label and button and assigns their fields.
            InitializeComponent();
        }
    }
}
