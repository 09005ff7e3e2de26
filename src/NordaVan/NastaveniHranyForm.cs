/*
 * A dialog that edits the settings of one IHrana. The constructor fills the combo boxes from the
 * variable, constant and colour-set collections, narrowing them to the colour set of a
 * neighbouring IMisto when that set is found, and then loads the current Druh and values of
 * nastavovanaHrana into the controls. Three radio buttons choose which group box is enabled. On
 * closing with OK, FormClosing runs the check for the chosen kind. A failed check shows a message
 * and keeps the dialog open. A passing check calls ulozHistorii, writes the values back and calls
 * AktualizaceVypisu.
 */
using System;
using System.Windows.Forms;

namespace NordaVan
{
    public partial class NastaveniHranyForm : Form
    {
        private IHrana nastavovanaHrana;
        private IKolekceMnozinBarev mnozinyBarev;
        private IKolekceKonstant mnozinaKonstant;
        private IKolekcePromennych mnozinaPromennych;
        /// <summary>
        /// Invoked by each successful check before any field of nastavovanaHrana is changed; a
        /// rejected attempt never calls it.
        /// </summary>
        private AkceCallBack ulozHistorii;

        public NastaveniHranyForm(IHrana hrana, IKolekceMnozinBarev mnoziny,
            IKolekceKonstant konstanty, IKolekcePromennych promenne,AkceCallBack ulozeniHistorie)
        {
            InitializeComponent();
            nastavovanaHrana = hrana;
            mnozinyBarev = mnoziny;
            mnozinaKonstant = konstanty;
            mnozinaPromennych = promenne;
            ulozHistorii = ulozeniHistorie;

            // The sub-option is chosen from Col alone: a null Col selects rBKKonst, whose handler
            // disables cBKBarva, and any other value selects rBKBarva.
            if (hrana.Col == null)
                rBKKonst.Checked = true;
            else
                rBKBarva.Checked = true;

            // When the starting vertex is an IMisto, the rozhodovaci option cannot be chosen. The
            // fill below also leaves its combos empty, because jeNaVystupu stays false in that
            // case.
            if (nastavovanaHrana.VychoziVrchol is IMisto)
                rBRozhodovaci.Enabled = false;

            // Items must be filled before the switch. The combos use DropDownList style, so
            // assigning Text only selects an entry already present in Items.
            ComboBoxyInitOmezeniMistem();
           

            switch (hrana.Druh)
            {
                case DruhyHrany.elementarni:
                    {
                        // Checking the radio button runs its CheckedChanged handler, which enables
                        // this group box and disables the other two.
                        rBElementarni.Checked = true;
                        if (hrana.Var != null)
                            cBEProm.Text = hrana.Var;
                        break;
                    }
                case DruhyHrany.konstantni:
                    {
                        rBKonstantni.Checked = true;
                        // A non-null Val fills the constant combo; otherwise the colour from Col
                        // is shown. This matches the radio choice made from Col above.
                        if (hrana.Val != null)
                        {
                            cBKKonstanta.Text = hrana.Val;
                        }
                        else
                        cBKBarva.Text = hrana.Col;

                        break;
                    }
                case DruhyHrany.rozhodovaci:
                    {
                        rBRozhodovaci.Checked = true;
                        // cBRProm must be set first. Selecting an item raises
                        // cBRProm_SelectedValueChanged, which clears cBRKdyz and refills it with
                        // the colours of the variable's type, so Kdyz can only be set afterwards.
                        cBRProm.Text = hrana.Prom;
                        cBRKdyz.Text = hrana.Kdyz;

                        // Stored values lack the two-character "1`" prefix carried by the combo
                        // items, so it is added back here; "empty" is listed without a prefix and
                        // is used as is. For a Potom of "x", the combo text becomes "1`x".
                        if (hrana.Potom == "empty")
                            cBRPotom.Text = hrana.Potom;
                        else
                        cBRPotom.Text = "1`"+hrana.Potom;

                        if (hrana.Jinak == "empty")
                            cBRJinak.Text = hrana.Jinak;
                        else
                        cBRJinak.Text = "1`"+ hrana.Jinak;

                        break;
                    }

            }

        }

        ///<summary>
        ///Komponenty se naplni v nejhorsim pripade vsemi moznostmi, typ neni nijak omezen
        ///</summary>
        private void ComboBoxyInitBezOmezeni()
        {
            // jeNaVystupu is true only when the starting vertex is an IPrechod, and only then are
            // the rozhodovaci combos filled.
            bool jeNaVystupu = false;
            IPrechod prchd = null;

            if (nastavovanaHrana.VychoziVrchol is IPrechod)
            {
                jeNaVystupu = true;
                prchd = nastavovanaHrana.VychoziVrchol as IPrechod;
            }

            if (jeNaVystupu)
            {
                cBRJinak.Items.Add("empty");
                cBRPotom.Items.Add("empty");

                // cBRProm lists only the variables named by Var on the incoming edges of that
                // IPrechod; names the collection cannot resolve are skipped.
                foreach (IHrana h in prchd.PrichoziHrany)
                {
                    IPromenna prom = mnozinaPromennych.ZpristupniPromennou(h.Var);
                    if (prom != null)
                        cBRProm.Items.Add(prom.Nazev);
                }
            }

            // Without a restriction, every variable, constant and colour is offered, whatever its
            // type.
            foreach (IPromenna p in mnozinaPromennych.Promenne)
            {
                if (jeNaVystupu)
                {
                    cBRPotom.Items.Add("1`" + p.Nazev);
                    cBRJinak.Items.Add("1`" + p.Nazev);
                 }
                cBEProm.Items.Add(p.Nazev);
            }

            foreach (IKonstanta k in mnozinaKonstant.Konstanty)
            {
                cBKKonstanta.Items.Add(k.Nazev);

                if (jeNaVystupu)
                {
                    cBRPotom.Items.Add("1`" + k.Nazev);
                    cBRJinak.Items.Add("1`" + k.Nazev);
                }
            }


            // Colours from all sets go into cBKBarva, and their "1`"-prefixed forms go into the
            // then and else lists.
            foreach (IMnozinaBarev mnoz in mnozinyBarev.Mnoziny)
            {
                foreach (string barva in mnoz.Barvy)
                {
                    cBKBarva.Items.Add(barva);

                    if (jeNaVystupu)
                    {
                        cBRPotom.Items.Add("1`" + barva);
                        cBRJinak.Items.Add("1`" + barva);
                    }

                }
            }
        }

        ///<summary>
        ///Komponenty se naplni pouze pokud vyhovuji zvolenemu typu, typ lze dopredu zavzit z okolnich vrcholu
        ///</summary>
        private void ComboBoxyInitOmezeniMistem()
        {

            IMisto mist = null;
            bool jeNaVystupu = false;
            IPrechod prchd = null;

            // The restricting IMisto is the starting vertex when it is one. Otherwise the target
            // vertex is used, and the starting vertex is taken as the IPrechod, which turns on
            // filling of the rozhodovaci combos.
            if (nastavovanaHrana.VychoziVrchol is IMisto)
                mist = nastavovanaHrana.VychoziVrchol as IMisto;
            else
            {
                mist = nastavovanaHrana.CilovyVrchol as IMisto;
                prchd = nastavovanaHrana.VychoziVrchol as IPrechod;
                jeNaVystupu = true;
            }

            // mist.MnozinaBarev names the colour set. If the collection has no set by that name,
            // the method falls back to the unrestricted fill and returns at once, so nothing is
            // added twice.
            IMnozinaBarev mnoz = mnozinyBarev.ZpristupniMnozinu(mist.MnozinaBarev);

            if (mnoz == null)
            {
                ComboBoxyInitBezOmezeni();
                return;
            }

            if (jeNaVystupu)
            {
                cBRJinak.Items.Add("empty");
                cBRPotom.Items.Add("empty");

                // Same rule as in the unrestricted fill: only resolvable Var names of the incoming
                // edges are offered as the decision variable.
                foreach (IHrana h in prchd.PrichoziHrany)
                {
                    IPromenna prom = mnozinaPromennych.ZpristupniPromennou(h.Var);
                    if (prom != null)
                        cBRProm.Items.Add(prom.Nazev);
                }
            }

            // A variable or constant is offered only when its Typ equals the name in
            // mist.MnozinaBarev.
            foreach (IPromenna p in mnozinaPromennych.Promenne)
            {
                if (p.Typ == mist.MnozinaBarev)
                {
                    cBEProm.Items.Add(p.Nazev);
                    if (jeNaVystupu)
                    {
                        cBRPotom.Items.Add("1`"+p.Nazev);
                        cBRJinak.Items.Add("1`" + p.Nazev);
                    }
                }
            }

            foreach (IKonstanta k in mnozinaKonstant.Konstanty)
            {
                if (k.Typ == mist.MnozinaBarev)
                {
                    cBKKonstanta.Items.Add(k.Nazev);

                    if (jeNaVystupu)
                    {
                        cBRPotom.Items.Add("1`" + k.Nazev);
                        cBRJinak.Items.Add("1`" + k.Nazev);
                    }
                }
            }


            // Every set is scanned, but a colour is kept only if mnoz, the place's own set,
            // contains it.
            foreach (IMnozinaBarev mnoziny in mnozinyBarev.Mnoziny)
            {
                foreach (string barva in mnoziny.Barvy)
                {
                    if (mnoz.Obsahuje(barva))
                    {
                        cBKBarva.Items.Add(barva);

                        if (jeNaVystupu)
                        {
                            cBRPotom.Items.Add("1`" + barva);
                            cBRJinak.Items.Add("1`" + barva);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// CheckedChanged also fires when a button becomes unchecked, so each of these handlers
        /// acts only for the checked button. This leaves the group box of the chosen kind as the
        /// only enabled one.
        /// </summary>
        private void rBElementarni_CheckedChanged(object sender, EventArgs e)
        {
            if (rBElementarni.Checked)
            {
                gBElementarni.Enabled = true;
                gBKonstantni.Enabled = false;
                gBRozhodovaci.Enabled = false;
            }
        }
        private void rBKonstantni_CheckedChanged(object sender, EventArgs e)
        {
            if (rBKonstantni.Checked)
            {
                gBElementarni.Enabled = false;
                gBKonstantni.Enabled = true;
                gBRozhodovaci.Enabled = false;
            }
        }
        private void rBRozhodovaci_CheckedChanged(object sender, EventArgs e)
        {
            if (rBRozhodovaci.Checked)
            {
                gBElementarni.Enabled = false;
                gBKonstantni.Enabled = false;
                gBRozhodovaci.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds cBRKdyz whenever the chosen variable changes. The old text and items are
        /// cleared first, then the colours of the set named by the variable's Typ are added. An
        /// unknown variable or type leaves cBRKdyz empty, which the OK check then rejects.
        /// </summary>
        private void cBRProm_SelectedValueChanged(object sender, EventArgs e)
        {
           
                cBRKdyz.Text = "";
                cBRKdyz.Items.Clear();

                if (cBRProm.Text != "")
                {
                    IPromenna prom = mnozinaPromennych.ZpristupniPromennou(cBRProm.Text);
                    IMnozinaBarev mnoz = null;
                    if (prom != null)
                    {
                        mnoz = mnozinyBarev.ZpristupniMnozinu(prom.Typ);
                    }
                    if (mnoz != null)
                    {
                        foreach (string barva in mnoz.Barvy)
                        {
                            cBRKdyz.Items.Add(barva);
                        }
                    }
                }
        }

        /// <summary>
        /// The checks run only for an OK result; Storno or closing the window skips them and leaves
        /// nastavovanaHrana unchanged. Setting e.Cancel keeps the dialog open so the input can be
        /// corrected. The final else covers the rozhodovaci option.
        /// </summary>
        private void NastaveniHranyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                if (rBElementarni.Checked)
                {
                    if (!KontrolaVystupuElementarni())
                        e.Cancel = true;
                }
                else
                    if (rBKonstantni.Checked)
                    {
                        if (!KontrolaVystupuKonstantni())
                            e.Cancel = true;
                    }
                    else
                        if (!KontrolaVystupuRozhodovaci())
                            e.Cancel = true;
            }
        }

        ///<summary>
        ///Vlozi hodnoty do hrany, pokud vse probehne vporadku
        ///</summary>
        private bool KontrolaVystupuElementarni()
        {
            if (cBEProm.Text == "")
            {
                MessageBox.Show("Vyplňte všechny udaje.", "Chyba",
                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                // ulozHistorii runs before any field is written, and only once the input has
                // passed the check.
                ulozHistorii.Invoke();
                // Var is set from the resolved variable's Nazev rather than from the raw combo
                // text.
                IPromenna prom = mnozinaPromennych.ZpristupniPromennou(cBEProm.Text);
                nastavovanaHrana.Druh = DruhyHrany.elementarni;
                nastavovanaHrana.Var = prom.Nazev;
                nastavovanaHrana.AktualizaceVypisu();
                return true;
            }
        }

        private bool KontrolaVystupuKonstantni()
        {
            if (rBKBarva.Checked)
            {
                if (cBKBarva.Text == "")
                {
                    MessageBox.Show("Vyplňte všechny udaje.", "Chyba",
                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    ulozHistorii.Invoke();
                    nastavovanaHrana.Druh = DruhyHrany.konstantni;
                    nastavovanaHrana.Col = cBKBarva.Text;
                    // Only one of Col and Val is left non-null. The constructor relies on this: it
                    // picks rBKKonst when Col is null and shows Val when Val is not null.
                    nastavovanaHrana.Val = null;
                    nastavovanaHrana.AktualizaceVypisu();
                    return true;
                }
            }
            else
            {
                if (cBKKonstanta.Text == "")
                {
                    MessageBox.Show("Vyplňte všechny udaje.", "Chyba",
                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    ulozHistorii.Invoke();
                    nastavovanaHrana.Druh = DruhyHrany.konstantni;
                    nastavovanaHrana.Val = cBKKonstanta.Text;
                    nastavovanaHrana.Col = null;
                    nastavovanaHrana.AktualizaceVypisu();
                    return true;
                }
            }
        }

        private bool KontrolaVystupuRozhodovaci()
        {

            // All four combos need a choice. cBRKdyz is emptied whenever cBRProm changes, so it
            // must be chosen again after picking a new variable.
            if (cBRProm.Text == "" || cBRKdyz.Text == "" || cBRPotom.Text == "" || cBRJinak.Text == "")
            {
                MessageBox.Show("Vyplňte všechny udaje.", "Chyba",
               MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                ulozHistorii.Invoke();
                nastavovanaHrana.Druh = DruhyHrany.rozhodovaci;
                nastavovanaHrana.Prom = cBRProm.Text;
                nastavovanaHrana.Kdyz = cBRKdyz.Text;

                // Strips the "1`" prefix from every non-"empty" item, so "1`x".Substring(2) gives
                // "x". This is the form the constructor expects when it adds the prefix again.
                if (cBRPotom.Text == "empty")
                    nastavovanaHrana.Potom = cBRPotom.Text;
                else
                nastavovanaHrana.Potom = cBRPotom.Text.Substring(2);

                if (cBRJinak.Text == "empty")
                    nastavovanaHrana.Jinak = cBRJinak.Text;
                else
                nastavovanaHrana.Jinak = cBRJinak.Text.Substring(2);

                nastavovanaHrana.AktualizaceVypisu();
                return true;
            }
        }

        /// <summary>
        /// Switching the sub-option disables the other combo and clears its text, so only the
        /// active combo keeps a value.
        /// </summary>
        private void rBKKonst_CheckedChanged(object sender, EventArgs e)
        {
            if (rBKKonst.Checked)
            {
                cBKKonstanta.Enabled = true;
                cBKBarva.Enabled = false;
                cBKBarva.Text = "";
            }
        }

        private void rBKBarva_CheckedChanged(object sender, EventArgs e)
        {
            if (rBKBarva.Checked)
            {
                cBKKonstanta.Enabled = false;
                cBKKonstanta.Text = "";
                cBKBarva.Enabled = true;
            }
        }
    }
}
