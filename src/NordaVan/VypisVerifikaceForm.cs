using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace NordaVan
{
    /// <summary>
    /// Formulář pro výpis chyb při verifikaci sítě.
    /// </summary>
    public class VypisVerifikaceForm : Form
    {
        /// <summary>
        /// Kontejner komponent formuláře.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Seznam nalezených chyb.
        /// </summary>
        private ListView chybyListView;

        /// <summary>
        /// Tlačítko pro aktualizaci seznamu chyb.
        /// </summary>
        private Button aktualizaceButton;

        /// <summary>
        /// Sloupec pro chyby.
        /// </summary>
        private ColumnHeader Chyby;

        /// <summary>
        /// Delegát pro zjištění chyb.
        /// </summary>
        private ChybyCallBack zjistiChyby;

        /// <summary>
        /// Uvolnění prostředků, které jsou používané formulářem.
        /// </summary>
        /// <param name="disposing">Příznak uvolnění spravovaných prostředků.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicializační komponenty.
        /// </summary>
        private void InitializeComponent()
        {
            this.chybyListView = new System.Windows.Forms.ListView();
            this.Chyby = new System.Windows.Forms.ColumnHeader();
            this.aktualizaceButton = new System.Windows.Forms.Button();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VypisVerifikaceForm));
            this.SuspendLayout();
            // 
            // chybyListView
            // 
            this.chybyListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chybyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Chyby});
            this.chybyListView.FullRowSelect = true;
            this.chybyListView.GridLines = true;
            this.chybyListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.chybyListView.Location = new System.Drawing.Point(12, 12);
            this.chybyListView.Name = "chybyListView";
            this.chybyListView.Size = new System.Drawing.Size(530, 293);
            this.chybyListView.TabIndex = 1;
            this.chybyListView.UseCompatibleStateImageBehavior = false;
            this.chybyListView.View = System.Windows.Forms.View.Details;
            // 
            // Chyby
            // 
            this.Chyby.Text = "Chyby";
            this.Chyby.Width = 500;
            // 
            // aktualizaceButton
            // 
            this.aktualizaceButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.aktualizaceButton.Location = new System.Drawing.Point(240, 311);
            this.aktualizaceButton.Name = "aktualizaceButton";
            this.aktualizaceButton.Size = new System.Drawing.Size(75, 23);
            this.aktualizaceButton.TabIndex = 2;
            this.aktualizaceButton.Text = "Aktualizace";
            this.aktualizaceButton.UseVisualStyleBackColor = true;
            this.aktualizaceButton.Click += new System.EventHandler(this.aktualizaceButton_Click);
            // 
            // VypisVerifikaceForm
            // 
            this.AcceptButton = this.aktualizaceButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 346);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Controls.Add(this.aktualizaceButton);
            this.Controls.Add(this.chybyListView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VypisVerifikaceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Výpis nalezených chyb";
            this.Resize += new System.EventHandler(this.VypisValidaceForm_Resize);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Konstruktor výpisu chyb.
        /// </summary>
        /// <param name="chyby">Delegát pro zjištění chyb.</param>
        public VypisVerifikaceForm(ChybyCallBack chyby)
        {
            InitializeComponent();
            zjistiChyby = chyby;
        }

        /// <summary>
        /// Metoda aktualizující chyby.
        /// </summary>
        public void Aktualizace()
        {
            chybyListView.Items.Clear();
            // The delegate is called on every refresh; a null result is shown as zero errors.
            string[] chyby = zjistiChyby();
            if (chyby != null)
            {
                // The title shows the count of errors, for example "[3]" for three messages.
                this.Text = "Výpis nalezených chyb [" + chyby.Length + "]";
                foreach (string chyba in chyby)
                {
                    chybyListView.Items.Add(chyba);
                }
            }
            else
            {
                this.Text = "Výpis nalezených chyb [" + 0 + "]";
            }
        }

        /// <summary>
        /// Metoda pro změnu velikosti okna.
        /// </summary>
        /// <param name="sender">Zdroj události.</param>
        /// <param name="e">Argumenty události.</param>
        private void VypisValidaceForm_Resize(object sender, EventArgs e)
        {
            // The column follows the list width, leaving 30 pixels for the border and a vertical
            // scrollbar.
            chybyListView.Columns[0].Width = chybyListView.Width - 30;
        }

        /// <summary>
        /// Metoda pro aktualizaci.
        /// </summary>
        /// <param name="sender">Zdroj události.</param>
        /// <param name="e">Argumenty události.</param>
        private void aktualizaceButton_Click(object sender, EventArgs e)
        {
            Aktualizace();
        }

        /// <summary>
        /// Metoda pro skrytí formuláře výpisu chyb.
        /// </summary>
        /// <param name="e">Argumenty události.</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing by the user is cancelled and the form only hidden, so the same instance can
            // be shown again; any other close, such as the application's end, goes on.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Visible = false;
            }
            base.OnFormClosing(e);
        }
    }
}
