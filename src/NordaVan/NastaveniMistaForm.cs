/*
 * Edits one place: its kind (input, internal, output), its colour set and, for input places, the
 * single initial token. The constructor loads the current values into the controls. Picking a
 * colour set refills the colour list. Closing with OK validates the choices, calls the history
 * callback and then writes the values back; if validation fails, the dialog stays open.
 */
using System;
using System.Windows.Forms;

namespace NordaVan
{
    public partial class NastaveniMistaForm : Form
    {
        IMisto nastavovaneMisto;
        IKolekceMnozinBarev mnozinyBarev;
        /// <summary>
        /// Called once per accepted edit, before the place is touched, so the saved history holds
        /// the state prior to the change.
        /// </summary>
        AkceCallBack ulozHistorii;

        public NastaveniMistaForm(IMisto misto, IKolekceMnozinBarev mnoziny, AkceCallBack ulozeniHistoie)
        {
            InitializeComponent();

            this.Text += " " + misto.Nazev;

            nastavovaneMisto = misto;
            mnozinyBarev = mnoziny;
            ulozHistorii = ulozeniHistoie;

            DruhMista druhMista = misto.Druh;

            // Setting Checked also fires the CheckedChanged handlers wired in InitializeComponent;
            // only an input place keeps the initialisation group enabled.
            switch (druhMista)
            {
                case DruhMista.vstupni:
                    rBVstupni.Checked = true;
                    break;
                case DruhMista.vystupni:
                    rBVystupni.Checked = true;
                    initGroupBox.Enabled = false;
                    break;
                case DruhMista.interni:
                    rBInterni.Checked = true;
                    initGroupBox.Enabled = false;
                    break;
            }

            foreach (IMnozinaBarev mnozina in mnoziny.Mnoziny)
            {
                mnozinyComboBox.Items.Add(mnozina.Nazev);
            }

            if (nastavovaneMisto.MnozinaBarev != null)
            {
                // On a DropDownList combo this selects the matching item, and the resulting
                // SelectedValueChanged refills barvyComboBox, so the items must already be added.
                mnozinyComboBox.Text = nastavovaneMisto.MnozinaBarev;
            }

            // The colour is preselected only when the place has exactly one token; otherwise the
            // colour box stays empty.
            if (misto.Druh == DruhMista.vstupni && misto.Znacky.Count == 1)
            {
                barvyComboBox.Text = misto.Znacky[0];
            }
        }

        private void rBInterni_CheckedChanged(object sender, EventArgs e)
        {
            if (rBInterni.Checked)
            {
                initGroupBox.Enabled = false;
            }
        }

        private void rBVstupni_CheckedChanged(object sender, EventArgs e)
        {
            if (rBVstupni.Checked)
            {
                initGroupBox.Enabled = true;
            }
        }

        private void rBVystupni_CheckedChanged(object sender, EventArgs e)
        {
            if (rBVystupni.Checked)
            {
                initGroupBox.Enabled = false;
            }
        }

        private void mnozinyComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Clearing first keeps a colour from the previous set from surviving; an unknown set
            // name yields null and leaves the list empty.
            barvyComboBox.Items.Clear();
            barvyComboBox.Text = "";

            IMnozinaBarev mnozina = mnozinyBarev.ZpristupniMnozinu(mnozinyComboBox.Text);

            if (mnozina != null)
            {
                foreach (string barva in mnozina.Barvy)
                {
                    barvyComboBox.Items.Add(barva);
                }
            }
        }

        private void NastaveniMistaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK is validated; Storno or any other close leaves the place unchanged.
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                if (mnozinyComboBox.Text == "")
                {
                    MessageBox.Show("Vyberte množinu barev", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                    return;
                }

                if (rBVstupni.Checked && barvyComboBox.Text == "")
                {
                    MessageBox.Show("Vyberte inicializační značku", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                    return;
                }

                ulozHistorii();

                nastavovaneMisto.MnozinaBarev = mnozinyComboBox.Text;
                // Tokens are cleared for every kind, and only an input place gets its one chosen
                // token back.
                nastavovaneMisto.SmazZnacky();

                if (rBVstupni.Checked)
                {
                    nastavovaneMisto.Druh = DruhMista.vstupni;
                    nastavovaneMisto.PridejZnacku(barvyComboBox.Text);
                }
                else if (rBInterni.Checked)
                {
                    nastavovaneMisto.Druh = DruhMista.interni;
                }
                else
                {
                    nastavovaneMisto.Druh = DruhMista.vystupni;
                }
            }
        }
    }
}
