using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NordaVan
{
    public partial class NastaveniPrechoduForm : Form
    {
        /// <summary>
        /// Slovník všech nastavení proměnných pohunuté větví
        /// </summary>
        public Dictionary<string, string> Hodnoty { get; private set; }
        /// <summary>
        /// Slovník dostupných možností nastavení pro každou z proměnných
        /// </summary>
        private Dictionary<string, List<string>> moznosti;
        /// <summary>
        /// Slovník proměnných, které jsou navzájem závislé, tzn. mají
        /// stejný název a musí nabývat stejných hodnot
        /// </summary>
        private Dictionary<string, List<string>> zavislosti;
        /// <summary>
        /// Proměnná obsahující kolekci konstant z mnoziny
        /// </summary>
        private IKolekceKonstant konstanty;
        /// <summary>
        /// Proměnná obsahující kolekci proměnných
        /// </summary>
        private IKolekcePromennych promenne;
        /// <summary>
        /// Proměnná obsahující kolekci barev z množin
        /// </summary>
        private IKolekceMnozinBarev barvy;
        /// <summary>
        /// slovník ID proměnných a jejich typů
        /// </summary>
        private Dictionary<string, char> identity;


        /// <summary>
        /// Konstruktor pro inicializaci okna dialogu pro nastavení
        /// proměnných pohunuté větve.
        /// </summary>
        /// <param name="prechod">Přechod k němuž se možnosti nastaveni vztahují</param>
        /// <param name="barvy">Kolekce barev z množin</param>
        /// <param name="promenne">Kolekce proměnných</param>
        /// <param name="konstanty">Kolekce konstant</param>
        /// <param name="vstupy">Slovník proměnných na vstupu přechůdu dle šipek vstupujících do přechodu</param>
        /// <param name="vystupy">Slovník proměnných na výstupu přechodu dle šipek vystupujících z přechodu</param>
        /// <param name="identity">Slovník ID a typů proměnných</param>
        public NastaveniPrechoduForm(string prechod, 
            IKolekceMnozinBarev barvy,
            IKolekcePromennych promenne,
            IKolekceKonstant konstanty,
            Dictionary<string, List<string>> vstupy,
            Dictionary<string, List<string>> vystupy,
            Dictionary<string, char> identity)
        {
            InitializeComponent();
            
            this.Text += " " + prechod;
            Hodnoty = new Dictionary<string, string>();
            this.barvy = barvy;
            this.promenne = promenne;
            this.konstanty = konstanty;
            this.identity = identity;

            moznosti = new Dictionary<string, List<string>>();
            zavislosti = new Dictionary<string, List<string>>();

            //naplnit slovníky s proměnnými z šipek
            foreach (string value in vstupy.Keys)
            {
                lBPromenne.Items.Add(value);
                Hodnoty.Add(value, null);
                moznosti.Add(value, new List<string>());
                foreach (string moznost in vstupy[value])
                {
                    if (!moznosti[value].Contains(moznost))
                    {
                        moznosti[value].Add(moznost);
                    }
                }

                //zjistit název proměnné
                string nazevpromenne = DejNazev(value);

                zavislosti.Add(value, new List<string>());
                // Two inputs depend on each other when their names agree up to " (", so the same
                // variable on several input arcs is checked for one colour on OK.
                foreach (string key in vstupy.Keys)
                {
                    if (key != value)
                    {
                        if (DejNazev(key) == nazevpromenne)
                        {
                            //máme proměnné se stejným názvem
                            zavislosti[value].Add(key);
                        }
                    }
                }
                // Only variables with at least one namesake stay in zavislosti, so the OK check
                // loops over real groups only.
                if (zavislosti[value].Count == 0)
                {
                    zavislosti.Remove(value);
                }

                //proměnná bude mít pouze jednu možnost nastaveni ->
                //, vyplníme ji a nenecháme na uživateli vybírat
                if (moznosti[value].Count == 1)
                {
                    Hodnoty[value] = moznosti[value][0];
                    
                }
            }

            foreach (string value in vystupy.Keys)
            {
                lBPromenne.Items.Add(value);
                // Output names must differ from input names, since Dictionary.Add throws on a
                // duplicate key.
                Hodnoty.Add(value, null);
                moznosti.Add(value, new List<string>());
                foreach (string moznost in vystupy[value])
                {
                    //rozlisit dynamicke a staticke
                    //dynamicke pridame nova moznost
                    if (moznost.Contains('['))
                    {
                        string[] s = moznost.Split('[', ']');
                        // Assumes the text between the first '[' and ']' is an integer; anything
                        // else throws from the constructor.
                        int instance = Int32.Parse(s[1]);
                        if (instance != 0)
                        {
                            moznosti[value].Add(moznost);
                        }
                        else
                        {
                            moznosti[value].Add(s[0] + "[nová]");
                        }
                    }
                    else
                    {
                        string typMoznosti = DejNazev(moznost);
                        string typVstupu = ZjistiTyp(typMoznosti);
                        string typVystupu = ZjistiTyp(value);

                        //jedna se o stejny typ, nabidne se hodnota beze zmeny
                        if (typVstupu == typVystupu)
                        {
                            moznosti[value].Add(moznost);
                        }
                        else
                        {
                            // Each output name must have an entry in identity, or this lookup
                            // throws.
                            char prvek = identity[value];
                            switch (prvek)
                            {
                                case 'k':
                                    IKonstanta k;
                                    k = konstanty.ZpristupniKonstantu(value);
                                    moznosti[value].Add(k.Hodnota + " [" + moznost + "]");
                                    break;

                                case 'p':
                                    IMnozinaBarev mnozina;
                                    mnozina = barvy.ZpristupniMnozinu(typVystupu);
                                    // A variable output of a different type gets one choice per
                                    // colour of its own colour set, e.g. a set of 3 colours and an
                                    // input "x" give 3 choices "c [x]".
                                    foreach (string barva in mnozina.Barvy)
                                    {
                                        moznosti[value].Add(barva + " [" + moznost + "]");
                                    }
                                    break;

                                default:
                                    moznosti[value].Add(value + " [" + moznost + "]");
                                    break;
                            }
                        }
                    }
                }
                if (moznosti[value].Count == 1)
                {
                    Hodnoty[value] = moznosti[value][0];
                }
            }
        }

        private void lBPromenne_SelectedValueChanged(object sender, EventArgs e)
        {
            string promenna = (string)lBPromenne.SelectedItem;

            if (promenna != null)
            {
                List<string> moznosti = this.moznosti[promenna];

                lBHodnoty.Items.Clear();
                foreach (string moznost in moznosti)
                {
                    lBHodnoty.Items.Add(moznost);
                }

                //pokud se ještě neměnil checkbox proměnné -> nikdy se
                //checkbox nezaškrtne!
                if (Hodnoty[promenna] != null)
                {
                    object zaskrtnuty = Hodnoty[promenna];
                    for (int i = 0; i < lBHodnoty.Items.Count; i++)
                    {
                        if (lBHodnoty.Items[i] == zaskrtnuty)
                        {
                            lBHodnoty.SetItemChecked(i, true);
                        }
                    }
                }
            }
            else
            {
                lBHodnoty.Items.Clear();
            }
        }

        private void lBHodnoty_SelectedValueChanged(object sender, EventArgs e)
        {
            string hodnota = (string)lBHodnoty.SelectedItem;
            // With no variable selected the list is empty, so no item can be clicked and promenna
            // is not used as a null key.
            string promenna = (string)lBPromenne.SelectedItem;

            // Unchecks every item but the selected one, so at most one value per variable stays
            // checked.
            for (int i = 0; i < lBHodnoty.Items.Count; i++)
            {
                if (lBHodnoty.SelectedItem != lBHodnoty.Items[i])
                {
                    lBHodnoty.SetItemChecked(i, false);
                }
            }

            // CheckOnClick toggles the item on click; if it was turned off nothing is checked and
            // the variable goes back to unset.
            if (lBHodnoty.CheckedItems.Count != 0)
            {
                //proměnná byla zaškrtnuta
                Hodnoty[promenna] = hodnota;
            }
            else
            {
                //proměnná byla odškrtnuta
                Hodnoty[promenna] = null;
            }
        }

        private void NastaveniPrechoduForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //pokud je zavření okna provedeno tlačítkem OK a je něco
            //v kontrole nalezeno je třeba okno neuzavřít
            //tak se nastaví cancel na true - zabrání se
            //uzavření okna
            //spustí se chyba
            if (this.DialogResult == DialogResult.OK){
                // Any variable left unset, including one with no options at all, blocks closing
                // with OK.
                foreach (string hodnota in Hodnoty.Values)
                {
                    if (hodnota == null)
                    {
                        e.Cancel = true;
                        MessageBox.Show("Nejsou vyplněny všechny proměnné a konstanty", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // Runs only once every value is set, so DejBarvu never gets null here; each
                // dependent pair is checked from both sides because every variable in a group
                // lists all the others.
                foreach (string promenna in zavislosti.Keys)
                {
                    string barva = DejBarvu(Hodnoty[promenna]);

                    foreach (string zavislost in zavislosti[promenna])
                    {
                        if (barva != DejBarvu(Hodnoty[zavislost]))
                        {
                            e.Cancel = true;
                            string jmenoPromenne = DejNazev(promenna);
                            MessageBox.Show(jmenoPromenne + " musí odebírat ze všech míst stejnou barvu.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }

                //vytvoření slovníku, kde je u proměnných s pevnou hodnotou uložena ta pevná hodnota,
                //u staticky dynamických proměnných je uložena velikost a proměnné s proměnlivou hodnotou
                //je uložen název proměnné, která udává hodnotu.
                Dictionary<string, string> temp = new Dictionary<string, string>();

                foreach (string jmeno in Hodnoty.Keys)
                {
                    // An entry without '[' holds either the name of another variable that gives its
                    // value, or a fixed value, which is kept as it is.
                    if (!Hodnoty[jmeno].Contains('['))
                    {
                        temp.Add(jmeno, Hodnoty.ContainsKey(Hodnoty[jmeno]) ? Hodnoty[Hodnoty[jmeno]] : Hodnoty[jmeno]);
                    }
                    else
                    {
                        // Splitting on " [" and "]" turns "a [b]" into "a", "b" and an empty
                        // trailing item, so smes[1] is the bracketed part: a number, "nová", or
                        // the name of the input variable whose value gives the instance.
                        string[] smes = Hodnoty[jmeno].Split(new string[] { " [", "]" }, StringSplitOptions.None);
                        try
                        {
                            // A numeric bracket is kept as chosen; any other text makes
                            // Int32.Parse throw, and the catch block handles the two non-numeric
                            // forms.
                            int velikost = Int32.Parse(smes[1]);
                            temp.Add(jmeno, Hodnoty[jmeno]);
                        }
                        catch (Exception)
                        {
                            if (smes[1] == "nová")
                            {
                                // The "[nová]" choice is stored as instance 0, the same form the
                                // constructor received for a new dynamic value.
                                temp.Add(jmeno, smes[0] + " [" + 0 + "]");
                            }
                            else
                            {
                                // The referenced input's chosen value must itself carry
                                // "[number]", otherwise DejInstanci fails on a missing or
                                // non-numeric bracket.
                                int velikost = DejInstanci(Hodnoty[smes[1]]);
                                temp.Add(jmeno, smes[0] + " [" + velikost + "]");
                            }
                        }
                    }
                }
                // Hodnoty is replaced only after every entry is converted, so a cancelled close
                // leaves the user's raw choices in place for further editing.
                Hodnoty = temp;
            }
        }

        #region Metody pro práci se zjištěnými daty (extrakce z a práce s nimi)

        /// <summary>
        /// Metoda pro zjištění názvu proměnné
        /// </summary>
        /// <param name="smes">Řetězec obsahující plné názvy proměnné/barvy/proměnné a barvy </param>
        /// <returns>Název proměnné/ barvy</returns>
        private string DejNazev(string smes)
        {
            // The name is the part before the first " ("; a string without it is returned whole.
            string[] s = smes.Split(new string[] { " (" }, StringSplitOptions.None);
            return s[0];
        }

        /// <summary>
        /// Metoda pro dohledání typu proměnné
        /// </summary>
        /// <param name="nazev">Název proměnné jehož typ se hledá</param>
        /// <returns>Typ proměnné</returns>
        private string ZjistiTyp(string nazev)
        {
            char prvek = identity[nazev];
            IPromenna p;
            IKonstanta k;
            switch (prvek)
            {
                case 'k':
                    k = konstanty.ZpristupniKonstantu(nazev);
                    return k.Typ;

                case 'p':
                    p = promenne.ZpristupniPromennou(nazev);
                    return p.Typ;

                // Items that are neither constants nor variables are looked up as colours; null is
                // returned when no colour set holds the name.
                default:
                    foreach (IMnozinaBarev m in barvy.Mnoziny)
                    {
                        if (m.Obsahuje(nazev))
                        {
                            return m.Nazev;
                        }
                    }
                    return null;
            }
        }

        /// <summary>
        /// Metoda pro dohledání barvy v řetězci
        /// </summary>
        /// <param name="zn">Řetězec obsahující barvu i informace o instancích barvy</param>
        /// <returns>Barva v reřezci</returns>
        private string DejBarvu(string zn)
        {
            // For "c [x]" this returns "c", so options that differ only in the bracket count as
            // the same colour.
            string[] delimitery = new string[] { " [", "]" };
            string[] priprava = zn.Split(delimitery, StringSplitOptions.None);
            return priprava[0];
        }

        /// <summary>
        /// Metoda pro dohledání informace o instanci barvy
        /// </summary>
        /// <param name="zn">Řetězec obsahující barvu i informace o instancích barvy</param>
        /// <returns>Informace o instanci barvy</returns>
        private int DejInstanci(string zn)
        {
            // Expects text like "c[2]" or "c [2]" and returns the number inside the first
            // brackets.
            string[] priprava = zn.Split('[', ']');
            return Int32.Parse(priprava[1]);
        }

        #endregion
    }
}
