using System;
using System.Collections.Generic;
using System.Linq;

namespace NordaVan
{
    /// <summary>
    /// Trida umoznujici ROZNE druhy simulace pro OBVETOR-CPN.
    /// </summary>
    public class InterpretABACPN
    {
        /// <summary>
        /// Kompletni seznam vsech prechodu v aktualnim stavu simulace site
        /// klicem je id prechodu, hodnotou je objekt prechodu.
        /// </summary>
        public SortedList<int, IPrechod> ProveditelnePrechody
        {
            get;
            private set;
        }

        #region atributy
        //ukazatele na OBVETOR-CPN siti, k jeji kolekci promennych, konstant a mnozin barev
        private ICPN sit;
        private IKolekcePromennych promenne;
        private IKolekceKonstant konstanty;
        private IKolekceMnozinBarev barvy;

        //kolekce umistujici nazev kazde promenne a konstanty ke svemu typu (id : mnozina barev)
        private Dictionary<string, Char> identity;

        private IMisto vstupniMisto;
        private int instance;
        private string initZnacka;
        private Random generator;

        #endregion

        #region prace s udalostmi
        /// <summary>
        /// Udalost ZmenaStavu.
        /// </summary>
        public event ZmenaStavuSiteEventHandler ZmenaStavu;

        /// <summary>
        /// Udalost UkonceniEvoluce.
        /// </summary>
        public event UkonceniEvoluceEventHandler UkonceniEvoluce;
        #endregion

        #region konstruktory
        /// <summary>
        /// Konstruktor s nejvice parametry.
        /// </summary>
        public InterpretABACPN(ICPN sit, IKolekcePromennych promenne, IKolekceKonstant konstanty, IKolekceMnozinBarev barvy, Dictionary<string, Char> identity)
        {
            this.sit = sit;
            this.konstanty = konstanty;
            this.promenne = promenne;
            this.barvy = barvy;
            this.identity = identity;

            generator = new Random();
            instance = 1;

            foreach (IMisto m in sit.Mista)
            {
                // Only the first input place is used; its first token is kept as the template and
                // renumbered as instance 1.
                if (m.Druh == DruhMista.vstupni)
                {
                    vstupniMisto = m;
                    initZnacka = m.Znacky[0];
                    m.OdeberZnacku(initZnacka);
                    m.PridejZnacku(NastavZnacku(initZnacka, instance));
                    break;
                }
            }

            ProveditelnePrechody = new SortedList<int, IPrechod>();

            // The first transition is found through the input place's first outgoing arc; a net
            // without an input place fails here.
            IPrechod ip = (IPrechod)vstupniMisto.VychoziHrany[0].CilovyVrchol;
            ip.Proveditelny = ZjistiProveditelnostPrechodu(ip);

            if (ip.Proveditelny)
            {
                ProveditelnePrechody.Add(ip.ID, ip);
                //uspesna instance simulace
            }
            else
            {
                // Raised from the constructor, before any handler can be attached, so nobody
                // receives it.
                OnUkonceniEvoluce(new EventArgs());
            }
        }
        #endregion

        #region verejne metody
        /// <summary>
        /// Metoda, s jejimz pomoci je mozne provest cinnost prechodu typu Automaticky.
        /// </summary>
        /// <param name="prechod">Automaticky prechod urceny k provedeni cinnosti.</param>
        public void AutomatickyProvedPrechod(IPrechod prechod)
        {
            if (prechod == null)
            {
                if (ProveditelnePrechody.Count == 0)
                {
                    return;
                }
                // With a null argument a random enabled transition is picked; with none enabled
                // the call does nothing and raises no event.
                int indexPrechodu = generator.Next(ProveditelnePrechody.Count);
                prechod = ProveditelnePrechody.Values[indexPrechodu];
            }

            Dictionary<string, List<string>> vstupy;
            Dictionary<string, List<string>> vystupy;
            ZjistiMoznostiPrechodu(prechod, out vstupy, out vystupy);
            Dictionary<string, string> hodnoty = new Dictionary<string, string>();
            // Input values must be chosen before output values, because outputs copy or derive
            // instances from the chosen inputs.
            ZvolVstupniHodnoty(vstupy, hodnoty);
            ZvolVystupniHodnoty(vstupy, vystupy, hodnoty);
            KontrolovaneProvedPrechod(prechod, hodnoty);
        }

        /// <summary>
        /// Metoda, s jejimz pomoci je mozne provest cinnost prechodu.
        /// </summary>
        /// <param name="prechod">Prechod k provedeni.</param>
        /// <param name="hodnoty">Zvolene vstupni a vystupni hodnoty (promenne a konstanty).</param>
        public void KontrolovaneProvedPrechod(IPrechod prechod, Dictionary<string, string> hodnoty)
        {
            if (prechod == null || hodnoty == null)
            {
                throw new NullReferenceException();
            }

            // Any failure while firing, such as a missing key in hodnoty, surfaces as
            // ArgumentException; tokens already moved before the failure stay moved.
            try
            {
                switch (prechod.Druh)
                {
                    case DruhPrechodu.rozhodovaci:
                        ProvedRozhodovaciPrechod(prechod, hodnoty);
                        break;
                    case DruhPrechodu.asistencni:
                        ProvedAsistencniPrechod(prechod, hodnoty);
                        break;
                    case DruhPrechodu.odesilaci:
                        ProvedOdesilaciPrechod(prechod, hodnoty);
                        break;
                    case DruhPrechodu.standardni:
                        ProvedStandardniPrechod(prechod, hodnoty);
                        break;
                }                
            }
            catch (Exception)
            {
                throw new ArgumentException();
            }

            // The state-change event fires before the end event, so listeners see the final state
            // first; an empty enabled list after any firing ends the run.
            OnZmenaStavu(new EventArgs());
            if (ProveditelnePrechody.Count == 0)
            {
                OnUkonceniEvoluce(new EventArgs());
            }
        }

        /// <summary>
        /// Metoda, s jejimz pomoci je mozne obnovit simulovanou sit. Znacky se vrati 
        /// na svoje initialni hodnoty a proveditelne prechody se oznaci jako neproveditelne.
        /// </summary>
        public void ObnovSit()
        {
            foreach (IPrechod p in ProveditelnePrechody.Values)
            {
                p.Proveditelny = false;
            }
            foreach (IMisto m in sit.Mista)
            {
                m.SmazZnacky();
            }
            // Restores the template token as stored, without instance renumbering; ZpetNaZacatek
            // replaces it with instance 1.
            vstupniMisto.PridejZnacku(initZnacka);
        }

        /// <summary>
        /// Metoda, s jejimz pomoci je mozne resetovat simulovanou sit. Znacky se vrati 
        /// na svoje initialni hodnoty, instance se vrati na jednicku a proveditelne 
        /// zustanou pouze ty prechody, ktere jsou proveditelne na pocatku simulace.
        /// </summary>
        public void ZpetNaZacatek()
        {
            ObnovSit();
            // ObnovSit already put the template back, so it is removed before the numbered token
            // is added.
            vstupniMisto.SmazZnacky();

            instance = 1;
            vstupniMisto.PridejZnacku(NastavZnacku(initZnacka, instance));

            ProveditelnePrechody.Clear();
            IPrechod ip = (IPrechod)vstupniMisto.VychoziHrany[0].CilovyVrchol;
            ip.Proveditelny = ZjistiProveditelnostPrechodu(ip);
            if (ip.Proveditelny)
            {
                ProveditelnePrechody.Add(ip.ID, ip);
            }
        }

        /// <summary>
        /// Metoda vracejici moznosti daneho prechodu, tj. vsechny jeho vstupni a vystupni 
        /// hodnoty (v pripade konstant nejen ty, ktere jsou dosazene ale i ty, ktera jsou
        /// definovane).
        /// </summary>
        /// <param name="prechod">Prechod, moznosti ktereho se zjistuji.</param>
        /// <param name="vstupy">Vsechny mozne vstupni hodnoty.</param>
        /// <param name="vystupy">Vsechny mozne vystupni hodnoty.</param>
        public void ZjistiMoznostiPrechodu(IPrechod prechod, out Dictionary<string, List<string>> vstupy, out Dictionary<string, List<string>> vystupy)
        {
            if (prechod == null)
            {
                throw new NullReferenceException();
            }

            vstupy = ZjistiVstupy(prechod);
            vystupy = ZjistiVystupy(prechod, vstupy);
        }
        #endregion

        #region pomocne metody apod.
        /// <summary>
        /// Metoda overujici proveditelnost daneho prechodu.
        /// </summary>
        /// <param name="prechod">Prechod, jehoz proveditelnost se zjistuje.</param>
        /// <returns>Pravdivostni hodnota proveditelnosti zadaneho prechodu.</returns>
        private bool ZjistiProveditelnostPrechodu(IPrechod prechod)
        {
            bool proveditelny = true;
            Dictionary<string, List<IMisto>> incidentniMista = new Dictionary<string, List<IMisto>>();

            foreach (IHrana h in prechod.PrichoziHrany)
            {
                IMisto misto = (IMisto)h.VychoziVrchol;
                // An empty input place disables the transition at once.
                if (misto.Znacky.Count == 0)
                {
                    proveditelny = false;
                    break;
                }

                if (h.Druh == DruhyHrany.konstantni)
                {
                    bool pritomno = false;
                    string hodnotaKonstanty = null;
                    // Col holds a colour written on the arc; otherwise Val names a constant whose
                    // value is used.
                    if (h.Col != null)
                    {
                        hodnotaKonstanty = h.Col;
                    }
                    else
                    {
                        hodnotaKonstanty = konstanty.ZpristupniKonstantu(h.Val).Hodnota;
                    }

                    foreach (string zn in misto.Znacky)
                    {
                        if (hodnotaKonstanty == DejBarvu(zn))
                        {
                            pritomno = true;
                            break;
                        }
                    }

                    if (!pritomno)
                    {
                        proveditelny = false;
                        break;
                    }
                }

                // Only standard transitions require the same variable on several arcs to share a
                // colour across their places.
                if (prechod.Druh == DruhPrechodu.standardni && h.Druh == DruhyHrany.elementarni)
                {
                    // The first place for a variable is just remembered; matching starts with the
                    // second.
                    if (!incidentniMista.ContainsKey(h.Var))
                    {
                        incidentniMista.Add(h.Var, new List<IMisto>());
                        incidentniMista[h.Var].Add(misto);
                        continue;
                    }

                    List<string> barvyVmisteNaVstupu = new List<string>();
                    foreach (string zn in misto.Znacky)
                    {
                        string barva = DejBarvu(zn);
                        if (!barvyVmisteNaVstupu.Contains(barva))
                        {
                            barvyVmisteNaVstupu.Add(barva);
                        }
                    }

                    bool shodneBarvy = false;
                    foreach (string barva in barvyVmisteNaVstupu)
                    {
                        shodneBarvy = true;

                        foreach (IMisto incMisto in incidentniMista[h.Var])
                        {
                            bool pritomna = false;

                            foreach (string zn in incMisto.Znacky)
                            {
                                if (DejBarvu(zn) == barva)
                                {
                                    pritomna = true;
                                    break;
                                }
                            }

                            if (!pritomna)
                            {
                                shodneBarvy = false;
                                break;
                            }
                        }

                        if (shodneBarvy)
                        {//pokud jsou barvy ve dvou mistech identicke, nemusi se prohledavat ostatni barvy
                            incidentniMista[h.Var].Add(misto);
                            break;
                        }
                    }

                    if (!shodneBarvy)
                    {//nejsou-li v zadnem z incidentnich mist tyze tokeny, nemuze byt prechod provaditelny
                        proveditelny = false;
                        break;
                    }
                }
            }
            
            return proveditelny;
        }

        /// <summary>
        /// Metoda vracejici seznam vsech moznych hodnot vstupu daneho prechodu.
        /// </summary>
        /// <param name="prechod">Prechod, vstupni hodnoty ktereho se zjistuji.</param>
        /// <returns>Seznam hodnot se jmeny promennych jako klici.</returns>
        private Dictionary<string, List<string>> ZjistiVstupy(IPrechod prechod)
        {
            Dictionary<string, List<string>> retVal = new Dictionary<string, List<string>>();
            Dictionary<string, List<IMisto>> incidentniMista = new Dictionary<string, List<IMisto>>();//seznam pro funkci PridejPromennouDoSeznamu

            IMisto misto;
            foreach (IHrana h in prechod.PrichoziHrany)
            {
                misto = (IMisto)h.VychoziVrchol;

                if (h.Druh == DruhyHrany.elementarni)
                {
                    if (!incidentniMista.ContainsKey(h.Var))
                    {
                        incidentniMista.Add(h.Var, new List<IMisto>());
                    }
                    incidentniMista[h.Var].Add(misto);
                    PridejPromennouDoSeznamu(h.Var, incidentniMista[h.Var], retVal);
                }
                else if (h.Val != null)
                {
                    if (!incidentniMista.ContainsKey(h.Val))
                    {
                        incidentniMista.Add(h.Val, new List<IMisto>());
                    }
                    incidentniMista[h.Val].Add(misto);
                    PridejKonstantuDoSeznamu(h.Val, incidentniMista[h.Val], retVal, true);
                }
                else
                {
                    if (!incidentniMista.ContainsKey(h.Col))
                    {
                        incidentniMista.Add(h.Col, new List<IMisto>());
                    }
                    incidentniMista[h.Col].Add(misto);
                    PridejKonstantuDoSeznamu(h.Col, incidentniMista[h.Col], retVal, false);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Metoda vracejici seznam vsech moznych hodnot vystupu daneho prechodu.
        /// </summary>
        /// <param name="prechod">Prechod, vystupni hodnoty ktereho se zjistuji.</param>
        /// <param name="vstupy">Seznam vstupnich hodnot prechodu.</param>
        /// <returns>Vystupni hodnoty se jmeny promennych jako klici.</returns>
        private Dictionary<string, List<string>> ZjistiVystupy(IPrechod prechod, Dictionary<string, List<string>> vstupy)
        {
            Dictionary<string, List<string>> vystupy = new Dictionary<string, List<string>>();
            
            foreach (IHrana h in prechod.VychoziHrany)
            {
                string identifikatorHrany;
                string hodnotaKonstanty;

                switch (h.Druh)
                {
                    case DruhyHrany.elementarni:
                        PridejNaVystupPromennou(h.Var, vstupy, vystupy);
                        break;

                    case DruhyHrany.konstantni:
                        if (h.Val != null)
                        {
                            identifikatorHrany = h.Val;
                            hodnotaKonstanty = konstanty.ZpristupniKonstantu(identifikatorHrany).Hodnota;
                        }
                        else
                        {
                            identifikatorHrany = h.Col;
                            hodnotaKonstanty = identifikatorHrany;//barva dana primo, nikoliv pres konstantu
                        }
                        PridejNaVystupKonstantu(identifikatorHrany, hodnotaKonstanty, vstupy, vystupy);
                        break;

                    default:
                        if (h.Potom != "empty")
                        {
                            if (promenne.ZpristupniPromennou(h.Potom) != null)
                            {//je-li Potom promenna
                                PridejNaVystupPromennou(h.Potom, vstupy, vystupy);
                            }
                            else
                            {//je-li Potom konstanta
                                IKonstanta k = konstanty.ZpristupniKonstantu(h.Potom);
                                string hodnotaPotom;
                                if (k != null)
                                {
                                    hodnotaPotom = k.Hodnota;
                                }
                                else
                                {
                                    hodnotaPotom = h.Potom;
                                }

                                PridejNaVystupKonstantu(h.Potom, hodnotaPotom, vstupy, vystupy);
                            }
                        }

                        if (h.Jinak != "empty")
                        {
                            if (promenne.ZpristupniPromennou(h.Jinak) != null)
                            {//je-li Jinak promenna
                                PridejNaVystupPromennou(h.Jinak, vstupy, vystupy);
                            }
                            else
                            {//je-li Jinak konstanta
                                IKonstanta k = konstanty.ZpristupniKonstantu(h.Jinak);
                                string hodnotaJinak;
                                if (k != null)
                                {
                                    hodnotaJinak = k.Hodnota;
                                }
                                else
                                {
                                    hodnotaJinak = h.Jinak;
                                }

                                PridejNaVystupKonstantu(h.Jinak, hodnotaJinak, vstupy, vystupy);
                            }
                        }
                        break;
                }
            }

            return vystupy;
        }

        private void PridejNaVystupPromennou(string nazev, Dictionary<string, List<string>> vstupy, Dictionary<string, List<string>> vystupy)
        {

            // Names already present as inputs or outputs are skipped, so each output name is
            // listed once.
            if (!(vstupy.ContainsKey(nazev) || vystupy.ContainsKey(nazev)))
            {
                List<string> hodnoty = new List<string>();
                bool pritomna = false;

                foreach (string key in vstupy.Keys)
                {//mela by byt jenom jedna prom. bez suffixu, ale je tam FOREACH, protoze i tak se to prohledava stejne
                    if (DejNazev(key) == nazev)
                    {
                        pritomna = true;
                        hodnoty.Add(key);
                    }
                }
                if (!pritomna)
                {//pokud nenajde promennou bez suffixu (nejspice protoze nebyla v zadnem incidentnim miste), 
                    //hleda promennou podle prvniho pismena
                    foreach (string key in vstupy.Keys)
                    {
                        // Fallback match on the first letter only, e.g. output "y2" may take input
                        // "y1 (P)"; the same first letter in unrelated names also matches.
                        if (DejNazev(key)[0] == nazev[0])
                        {
                            pritomna = true;
                            hodnoty.Add(key);
                        }
                    }
                }

                if (!pritomna)
                {//stale, pokud se nenajde barva ani podle prvniho pismena, je treba ji definovat sam
                    IPromenna promenna = promenne.ZpristupniPromennou(nazev);
                    IMnozinaBarev mnozina = barvy.ZpristupniMnozinu(promenna.Typ);
                    foreach (string barva in mnozina.Barvy)
                    {
                        // Without any matching input every colour of the variable's set becomes a
                        // candidate with instance 0, to be numbered when placed.
                        hodnoty.Add(NastavZnacku(barva, 0));
                    }
                }

                vystupy.Add(nazev, hodnoty);
            }
        }

        private void PridejNaVystupKonstantu(string nazev, string hodnota, Dictionary<string, List<string>> vstupy, Dictionary<string, List<string>> vystupy)
        {
            if (!(vstupy.ContainsKey(nazev) || vystupy.ContainsKey(nazev)))
            {
                List<string> hodnoty = new List<string>();
                bool pritomna = false;

                foreach (string key in vstupy.Keys)
                {//mela by byt jenom jedna prom. bez suffixu, ale je tam FOREACH, protoze i tak se to prohledava stejne
                    if (DejNazev(key) == nazev)
                    {
                        pritomna = true;
                        hodnoty.Add(key);
                    }
                }
                if (!pritomna)
                {//pokud nenajde promennou bez suffixu (nejspice protoze nebyla v zadnem incidentnim miste), 
                    //hleda promennou podle prvniho pismena
                    foreach (string key in vstupy.Keys)
                    {
                        if (DejNazev(key)[0] == nazev[0])
                        {
                            pritomna = true;
                            hodnoty.Add(key);
                        }
                    }
                }

                if (!pritomna)
                {//stale, pokud se nenajde barva ani podle prvniho pismena, je treba ji definovat sam
                    // A constant without a matching input gets its value as a single candidate
                    // with instance 0.
                    hodnoty.Add(NastavZnacku(hodnota, 0));
                }

                vystupy.Add(nazev, hodnoty);
            }
        }

        private void PridejPromennouDoSeznamu(string nazev, List<IMisto> incidentniMista, Dictionary<string, List<string>> seznam)
        {
            // First incident place: all its tokens are candidates under the bare name.
            if (incidentniMista.Count == 1)
            {
                List<string> nove = new List<string>();
                foreach (string zn in incidentniMista[0].Znacky)
                {
                    nove.Add(zn);
                }
                seznam.Add(nazev, nove);
            }
            else if (incidentniMista.Count == 2)
            {
                // Second place: the bare entry is replaced by two suffixed entries, each kept only
                // with colours present in both places.
                List<string> staryList = seznam[nazev];
                seznam.Remove(nazev);

                List<string> shodne = new List<string>();
                foreach (string zn in incidentniMista[1].Znacky)
                {
                    string barva = DejBarvu(zn);

                    foreach (string stara in staryList)
                    {
                        if (DejBarvu(stara) == barva)
                        {
                            shodne.Add(zn);
                            break;
                        }
                    }
                }

                List<string> nevyhovujici = new List<string>();
                foreach (string zn in staryList)
                {
                    string barva = DejBarvu(zn);
                    
                    bool nalezena = false;
                    foreach (string shodna in shodne)
                    {
                        if (DejBarvu(shodna) == barva)
                        {
                            nalezena = true;
                            break;
                        }
                    }

                    if (!nalezena)
                    {
                        nevyhovujici.Add(zn);
                    }
                }
                foreach (string barva in nevyhovujici)
                {
                    staryList.Remove(barva);
                }

                seznam.Add(PridejKNazvuMisto(nazev, incidentniMista[0].Nazev), staryList);
                seznam.Add(PridejKNazvuMisto(nazev, incidentniMista[1].Nazev), shodne);
            }
            else if (incidentniMista.Count > 2)//obecna metoda pro libovolny pocet mist krome dvou a jednoho
            {
                List<string> posledniMisto = new List<string>();
                foreach (string zn in incidentniMista[incidentniMista.Count - 1].Znacky)
                {
                    string barva = DejBarvu(zn);
                    bool narazeno = true;

                    // Checks the new place's colours against the earlier suffixed lists; note the
                    // loop stops at Count - 2, skipping the list directly before the last place.
                    for (int i = 0; i < incidentniMista.Count - 2; i++)
                    {
                        bool barvaObsazena = false;
                        
                        foreach (string barevna in seznam[PridejKNazvuMisto(nazev, incidentniMista[i].Nazev)])
                        {
                            if (barva == DejBarvu(barevna))
                            {
                                barvaObsazena = true;
                                break;
                            }
                        }

                        if (!barvaObsazena)
                        {
                            narazeno = false;
                            break;
                        }
                    }

                    if (narazeno)
                    {
                        posledniMisto.Add(zn);
                    }
                }

                seznam.Add(PridejKNazvuMisto(nazev, incidentniMista[incidentniMista.Count - 1].Nazev),posledniMisto);

                // Earlier lists are then narrowed to colours that also occur in the last place,
                // keeping all places consistent.
                for (int i = 0; i < incidentniMista.Count - 1; i++)
                {
                    List<string> barevneNevyhovujici = new List<string>();

                    foreach (string barevna in seznam[PridejKNazvuMisto(nazev, incidentniMista[i].Nazev)])
                    {
                        string barevnaBarva = DejBarvu(barevna);
                        bool barevnaVhodna = false;

                        foreach (string barva in posledniMisto)
                        {
                            if (DejBarvu(barva) == barevnaBarva)
                            {
                                barevnaVhodna = true;
                                break;
                            }
                        }

                        if (!barevnaVhodna)
                        {
                            barevneNevyhovujici.Add(barevna);
                        }
                    }

                    foreach (string barevna in barevneNevyhovujici)
                    {
                        seznam[PridejKNazvuMisto(nazev, incidentniMista[i].Nazev)].Remove(barevna);
                    }

                }

            }
        }

        private void PridejKonstantuDoSeznamu(string nazev, List<IMisto> incidentniMista, Dictionary<string, List<string>> seznam, bool definovana)
        {
            string hodnotaKonstanty = null;
            // Defined constants are looked up for their value; a directly written colour is its
            // own value.
            if (definovana)
            {
                hodnotaKonstanty = konstanty.ZpristupniKonstantu(nazev).Hodnota;
            }
            else
            {
                hodnotaKonstanty = nazev;
            }

            // Candidates are only the tokens whose colour equals the constant value.
            if (incidentniMista.Count == 1)
            {
                List<string> tokeny = new List<string>();
                foreach (string z in incidentniMista[0].Znacky)
                {
                    if (DejBarvu(z) == hodnotaKonstanty)
                    {
                        tokeny.Add(z);
                    }
                }
                seznam.Add(nazev, tokeny);
            }
            else if (incidentniMista.Count == 2)
            {
                List<string> staryList = seznam[nazev];
                seznam.Remove(nazev);
                // With a second place the bare key is renamed to the first place's suffixed key,
                // so later counts can find it.
                seznam.Add(PridejKNazvuMisto(nazev, incidentniMista[0].Nazev), staryList);

                List<string> seznamNovy = new List<string>();
                foreach (string z in incidentniMista[1].Znacky)
                {
                    if (DejBarvu(z) == hodnotaKonstanty)
                    {
                        seznamNovy.Add(z);
                    }
                }
                seznam.Add(PridejKNazvuMisto(nazev, incidentniMista[1].Nazev), seznamNovy);
            }
            else if (incidentniMista.Count > 2)//obecna metoda pro libovolny pocet mist krome dvou a jednoho
            {
                List<string> posledniMisto = new List<string>();
                foreach (string zn in incidentniMista[incidentniMista.Count - 1].Znacky)
                {
                    if (DejBarvu(zn) == hodnotaKonstanty)
                    {
                        posledniMisto.Add(zn);
                    }
                }

                seznam.Add(PridejKNazvuMisto(nazev, incidentniMista[incidentniMista.Count - 1].Nazev), posledniMisto);
            }
        }

        /// <summary>
        /// Metoda, ktera nahodne vybere hodnoty na vstup prechodu kontrolovane simulace.
        /// </summary>
        /// <param name="vstupy">Seznam moznych hodnot na vstupum prechodu.</param>
        /// <param name="hodnoty">Seznam vstupnich hodnot. Metoda tento seznam vraci naplneny.</param>
        private void ZvolVstupniHodnoty(Dictionary<string, List<string>> vstupy, Dictionary<string, string> hodnoty)
        {
            foreach (string identifikator in vstupy.Keys)
            {
                string nazev = DejNazev(identifikator);
                bool jeTam = false;

                foreach (string v in hodnoty.Keys)
                {
                    if (DejNazev(v) == nazev)
                    {
                        jeTam = true;
                        List<string> vstupovaci = vstupy[identifikator];
                        string barva = DejBarvu(hodnoty[v]);

                        int vybranaPozice;
                        bool vyber;
                        // When the same name already has a value from another place, a value of
                        // the same colour is drawn at random until one matches; this loops forever
                        // if the list holds no such colour.
                        do
                        {
                            vybranaPozice = generator.Next(vstupovaci.Count);
                            vyber = true;
                            if (DejBarvu(vstupovaci[vybranaPozice]) == barva)
                            {
                                vyber = false;
                            }
                        } while (vyber);
                        hodnoty.Add(identifikator, vstupovaci[vybranaPozice]);
                        break;
                    }
                }

                if (!jeTam)
                {
                    // Random.Next(0) returns 0, so an empty candidate list makes the index lookup
                    // throw.
                    int pozice = generator.Next(vstupy[identifikator].Count);
                    hodnoty.Add(identifikator, vstupy[identifikator][pozice]);
                }
            }
        }

        /// <summary>
        /// Metoda, ktera nahodne vybere hodnoty na vystup prechodu kontrolovane simulace.
        /// </summary>
        /// <param name="vstupy">Seznam vstupnich hodnot.</param>
        /// <param name="vystupy">Seznam moznych verzi hodnot na vystupum prechodu.</param>
        /// <param name="hodnoty">Seznam vystupnich hodnot. Metoda tento seznam vraci naplneny.</param>
        private void ZvolVystupniHodnoty(Dictionary<string, List<string>> vstupy, Dictionary<string, List<string>> vystupy, Dictionary<string, string> hodnoty)
        {
            foreach (string identifikator in vystupy.Keys)
            {
                int pozice = generator.Next(vystupy[identifikator].Count);
                string vybranaHodnota = vystupy[identifikator][pozice];
                
                // A value with "[" is an existing token and is taken as is.
                if (vybranaHodnota.Contains("["))//ma instanci - jde o vstupni hodnotu
                {
                    hodnoty.Add(identifikator, vybranaHodnota);
                }
                else if (vybranaHodnota.Contains("(") && DejNazev(vybranaHodnota) == identifikator)
                {//jde o vypocteny vystup (nema instanci, ale ma onu mistni indikaci)
                    // A value like "x (P1)" refers to an input key, so the already chosen input
                    // token is copied.
                    hodnoty.Add(identifikator, hodnoty[vybranaHodnota]);
                }
                else
                {
                    string typVystupu = ZjistiTyp(identifikator);
                    string typVstupu = ZjistiTyp(DejNazev(vybranaHodnota));
                    // Same colour set on input and output: the input token is passed through
                    // unchanged, keeping its instance.
                    if (typVystupu == typVstupu)//je na vstup dana stejnojmenna mnozina
                    {
                        hodnoty.Add(identifikator, hodnoty[vybranaHodnota]);
                        continue;
                    }
                    
                    // Otherwise a new value is produced carrying the instance of the matched
                    // input, so the output stays in the same process instance.
                    int instance = DejInstanci(hodnoty[vybranaHodnota]);
                    // identity marks each name as 'k' constant or 'p' variable; any other mark
                    // means the name is a colour written directly.
                    Char typ = identity[identifikator];

                    switch (typ)
                    {
                        case 'k'://konstanta
                            IKonstanta konsta = konstanty.ZpristupniKonstantu(identifikator);
                            hodnoty.Add(identifikator, NastavZnacku(konsta.Hodnota, instance));
                            break;
                        case 'p'://promenna
                            IPromenna promen = promenne.ZpristupniPromennou(identifikator);
                            IMnozinaBarev mnozina = barvy.ZpristupniMnozinu(promen.Typ);
                            string barva = GenerujHodnotuMnozinyBarev(mnozina);
                            hodnoty.Add(identifikator, NastavZnacku(barva, instance));
                            break;
                        default://barva zadana primo
                            // A directly written colour is its own value.
                            hodnoty.Add(identifikator, NastavZnacku(identifikator, instance));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Metoda provadejici cinnost standardniho prechodu, s kontrolou.
        /// </summary>
        /// <param name="prechod">Standardni prechod simulace.</param>
        /// <param name="hodnoty">Seznam vstupnich a vystupnich hodnot.</param>
        private void ProvedStandardniPrechod(IPrechod prechod, Dictionary<string, string> hodnoty)
        {
            //konzumace
            foreach (IHrana h in prechod.PrichoziHrany)
            {
                switch(h.Druh)
                    {
                    case DruhyHrany.elementarni:
                            ProvedElementarniHranuPtoT(h, hodnoty);
                            break;

                    case DruhyHrany.konstantni:
                            ProvedKonstantniHranuPtoT(h, hodnoty);
                            break;
                    }
            }

            // Tokens are added after all inputs are consumed, so an output placed into an input
            // place is not removed by the same firing.
            foreach (IHrana h in prechod.VychoziHrany)//provedeni samotne akce modelu site (pridavani tokenu)
            {
                switch (h.Druh)
                {
                    case DruhyHrany.elementarni:
                        ProvedElementarniHranuTtoP(h, hodnoty);
                        break;

                    case DruhyHrany.konstantni:
                        ProvedKonstantniHranuTtoP(h, hodnoty);
                        break;
                }

                IMisto misto = (IMisto)h.CilovyVrchol;
                if (misto.Druh != DruhMista.vystupni)
                {
                    // Only the first outgoing arc of a place is followed, so each non-output place
                    // is assumed to feed a single transition.
                    IPrechod posledni = (IPrechod)(misto.VychoziHrany[0].CilovyVrchol);

                    //aktualizace seznamu provaditelnych prechodu - proveditelnost POSLEDNIHO prechodu
                    if (ZjistiProveditelnostPrechodu(posledni))
                    {//posledni prechod byl vyhodnocen jako proveditelny
                        try
                        {
                            // SortedList.Add throws ArgumentException on a duplicate key; the
                            // catch turns that into "already enabled", so Proveditelny is set only
                            // on first insertion.
                            ProveditelnePrechody.Add(posledni.ID, posledni);
                            posledni.Proveditelny = true;
                        }
                        catch (ArgumentException)
                        {//hodnota je jiz v kolekci
                        }
                    }
                }
            }

            //aktualizace seznamu provaditelnych prechodu - proveditelnost PRVNIHO prechodu
            if (!ZjistiProveditelnostPrechodu(prechod))
            {//prvni prechod byl vyhodnocen jako neproveditelny
                prechod.Proveditelny = false;
                ProveditelnePrechody.Remove(prechod.ID);
            }
        }

        /// <summary>
        /// Metoda provadejici cinnost asistencniho prechodu, s kontrolou.
        /// </summary>
        /// <param name="prechod">Asistencni prechod simulace.</param>
        /// <param name="hodnoty">Seznam vstupnich a vystupnich hodnot.</param>
        private void ProvedAsistencniPrechod(IPrechod prechod, Dictionary<string, string> hodnoty)
        {
            //konzumace
            IHrana h = prechod.PrichoziHrany[0];
            switch (h.Druh)
            {
                case DruhyHrany.elementarni:
                    ProvedElementarniHranuPtoT(h, hodnoty);
                    break;

                case DruhyHrany.konstantni:
                    ProvedKonstantniHranuPtoT(h, hodnoty);
                    break;
            }

            foreach (IHrana l in prechod.VychoziHrany)//provedeni samotne akce modelu site (pridavani tokenu)
            {
                switch (l.Druh)
                {
                    case DruhyHrany.elementarni:
                        ProvedElementarniHranuTtoP(l, hodnoty);
                        break;

                    case DruhyHrany.konstantni:
                        ProvedKonstantniHranuTtoP(l, hodnoty);
                        break;
                }

                IMisto misto = (IMisto)l.CilovyVrchol;
                if (misto.Druh != DruhMista.vystupni)
                {
                    IPrechod posledni = (IPrechod)(misto.VychoziHrany[0].CilovyVrchol);

                    //aktualizace seznamu provaditelnych prechodu - proveditelnost POSLEDNIHO prechodu
                    if (ZjistiProveditelnostPrechodu(posledni))
                    {//posledni prechod byl vyhodnocen jako proveditelny
                        try
                        {
                            ProveditelnePrechody.Add(posledni.ID, posledni);
                            posledni.Proveditelny = true;
                        }
                        catch (ArgumentException)
                        {//hodnota je jiz v kolekci
                        }
                    }
                }
            }

            //aktualizace seznamu provaditelnych prechodu - proveditelnost PRVNIHO prechodu
            if (!ZjistiProveditelnostPrechodu(prechod))
            {//prvni prechod byl vyhodnocen jako neproveditelny
                prechod.Proveditelny = false;
                ProveditelnePrechody.Remove(prechod.ID);
            }
        }

        /// <summary>
        /// Metoda provadejici cinnost odesilaciho prechodu, s kontrolou.
        /// </summary>
        /// <param name="prechod">Odesilaci prechod simulace.</param>
        /// <param name="hodnoty">Seznam vstupnich a vystupnich hodnot.</param>
        private void ProvedOdesilaciPrechod(IPrechod prechod, Dictionary<string, string> hodnoty)
        {
            // A sending transition fires exactly like an assisting one.
            ProvedAsistencniPrechod(prechod, hodnoty);
        }

        /// <summary>
        /// Metoda provadejici cinnost rozhodovaciho prechodu, s kontrolou.
        /// </summary>
        /// <param name="prechod">Rozhodovaci prechod simulace.</param>
        /// <param name="hodnoty">Seznam vstupnich a vystupnich hodnot.</param>
        private void ProvedRozhodovaciPrechod(IPrechod prechod, Dictionary<string, string> hodnoty)
        {
            IHrana hranaVstupu = prechod.PrichoziHrany[0];
            IMisto vstupniMisto = (IMisto)hranaVstupu.VychoziVrchol;
            // The input value is read before the token is consumed, because the branch is chosen
            // from it; the key carries the place name when the variable appeared in more than one
            // input place.
            string klic = PridejKNazvuMisto(hranaVstupu.Var, vstupniMisto.Nazev);

            string hodnotaPromenne;
            if (hodnoty.ContainsKey(klic))
            {
                hodnotaPromenne = hodnoty[klic];
            }
            else
            {
                // Falls back to the bare variable name when the value was stored without a place
                // suffix, i.e. the variable had only one incident place.
                hodnotaPromenne = hodnoty[hranaVstupu.Var];
            }

            ProvedElementarniHranuPtoT(hranaVstupu, hodnoty);
            foreach (IHrana hranaVystupu in prechod.VychoziHrany)
            {
                if(ProvedRozhodovaciHranuTtoP(hranaVystupu, hodnotaPromenne, hodnoty))
                {
                    IMisto misto = (IMisto)hranaVystupu.CilovyVrchol;
                    if (misto.Druh != DruhMista.vystupni)
                    {
                        IPrechod posledni = (IPrechod)(misto.VychoziHrany[0].CilovyVrchol);

                        //aktualizace seznamu provaditelnych prechodu - proveditelnost POSLEDNIHO prechodu
                        if (ZjistiProveditelnostPrechodu(posledni))
                        {//posledni prechod byl vyhodnocen jako proveditelny
                            try
                            {
                                ProveditelnePrechody.Add(posledni.ID, posledni);
                                posledni.Proveditelny = true;
                            }
                            catch (ArgumentException)
                            {//hodnota je jiz v kolekci
                            }
                        }
                    }
                }
            }

            //aktualizace seznamu provaditelnych prechodu - proveditelnost PRVNIHO prechodu
            if (!ZjistiProveditelnostPrechodu(prechod))
            {//prvni prechod byl vyhodnocen jako neproveditelny
                prechod.Proveditelny = false;
                ProveditelnePrechody.Remove(prechod.ID);
            }
        }

        /// <summary>
        /// Metoda provadejici cinnost elementarni hrany z mista do prechodu, bez kontroly.
        /// </summary>
        /// <param name="hrana">Hrana.</param>
        /// <param name="hodnoty">Seznam vstupnich a vystupnich hodnot.</param>
        private void ProvedElementarniHranuPtoT(IHrana hrana, Dictionary<string, string> hodnoty)
        {
            IMisto misto = (IMisto)hrana.VychoziVrchol;

            string klic = PridejKNazvuMisto(hrana.Var, misto.Nazev);
            string hodnotaVarMista;
            // Values are keyed by "name (place)" when the name occurs in several input places,
            // otherwise by the bare name; both spellings are tried.
            if (hodnoty.ContainsKey(klic))
            {
                hodnotaVarMista = hodnoty[klic];
            }
            else
            {
                hodnotaVarMista = hodnoty[hrana.Var];
            }

            misto.OdeberZnacku(hodnotaVarMista);
        }

        /// <summary>
        /// Metoda provadejici cinnost konstantni hrany z mista do prechodu, bez kontroly.
        /// </summary>
        /// <param name="hrana">Hrana.</param>
        /// <param name="hodnoty">Seznam vstupnich a vystupnich hodnot.</param>
        private void ProvedKonstantniHranuPtoT(IHrana hrana, Dictionary<string, string> hodnoty)
        {
            string identifikatorHrany;
            if (hrana.Col != null)
            {
                identifikatorHrany = hrana.Col;
            }
            else
            {
                identifikatorHrany = hrana.Val;
            }
            IMisto misto = (IMisto)hrana.VychoziVrchol;
            
            string klic = PridejKNazvuMisto(identifikatorHrany, misto.Nazev);
            string hodnotaKonstanty;
            // Same two-key lookup as for elementary arcs; Col takes precedence over Val as the
            // identifier.
            if (hodnoty.ContainsKey(klic))
            {
                hodnotaKonstanty = hodnoty[klic];
            }
            else
            {
                hodnotaKonstanty = hodnoty[identifikatorHrany];
            }

            misto.OdeberZnacku(hodnotaKonstanty);
        }

        /// <summary>
        /// Metoda provadejici cinnost elementarni hrany z prechodu do mista, bez kontroly.
        /// </summary>
        /// <param name="hrana">Hrana.</param>
        /// <param name="hodnoty">Seznam vstupnich a vystupnich hodnot.</param>
        private void ProvedElementarniHranuTtoP(IHrana hrana, Dictionary<string, string> hodnoty)
        {
            IMisto misto = (IMisto)hrana.CilovyVrchol;
            // Output values are always keyed by the bare name, never with a place suffix.
            string hodnotaVarMista = hodnoty[hrana.Var];
            if (DejInstanci(hodnotaVarMista) == 0)
            {
                string barva = DejBarvu(hodnotaVarMista);
                // A zero instance means the value was generated rather than taken from an input
                // token, so it receives the next instance number; the counter only ever grows
                // until ZpetNaZacatek.
                hodnotaVarMista = NastavZnacku(barva, ++instance);
            }

            misto.PridejZnacku(hodnotaVarMista);
        }

        /// <summary>
        /// Metoda provadejici cinnost konstantni hrany z prechodu do mista, bez kontroly.
        /// </summary>
        /// <param name="hrana">Hrana.</param>
        /// <param name="hodnoty">Seznam vstupnich a vystupnich hodnot.</param>
        private void ProvedKonstantniHranuTtoP(IHrana hrana, Dictionary<string, string> hodnoty)
        {
            IMisto misto = (IMisto)hrana.CilovyVrchol;
            string identifikatorHrany;
            if (hrana.Col != null)
            {
                identifikatorHrany = hrana.Col;
            }
            else
            {
                identifikatorHrany = hrana.Val;
            }
            string hodnotaKonstanty = hodnoty[identifikatorHrany];
            if (DejInstanci(hodnotaKonstanty) == 0)
            {
                string barva = DejBarvu(hodnotaKonstanty);
                // Same rule as for elementary arcs: generated constants with instance 0 get a
                // fresh instance number before they are placed.
                hodnotaKonstanty = NastavZnacku(barva, ++instance);
            }

            misto.PridejZnacku(hodnotaKonstanty);
        }

        /// <summary>
        /// Metoda provadejici cinnost rozhodovaci hrany z prechodu do mista, bez kontroly.
        /// </summary>
        /// <param name="hrana">Hrana.</param>
        /// <param name="vstupniHodnota">Hodnota vstupni promenne prechodu.</param>
        /// <param name="hodnoty">Seznam vstupnich a vystupnich hodnot.</param>
        private bool ProvedRozhodovaciHranuTtoP(IHrana hrana, string vstupniHodnota, Dictionary<string, string> hodnoty)
        {
            IMisto misto = (IMisto)hrana.CilovyVrchol;

            string potomJinak = VyhodnotRozhodovaciHranu(vstupniHodnota, hrana);
            // "empty" on the chosen branch means nothing is produced, and the false return tells
            // the caller not to re-check the following transition.
            if (potomJinak != "empty")
            {
                string identifikatorHodnoty = potomJinak;
                string hodnotaIdentifikatoru = hodnoty[identifikatorHodnoty];
                if (DejInstanci(hodnotaIdentifikatoru) == 0)
                {
                    string barva = DejBarvu(hodnotaIdentifikatoru);
                    // Generated decision outputs also get a fresh instance number, so the instance
                    // counter advances once per such token.
                    hodnotaIdentifikatoru = NastavZnacku(barva, ++instance);
                }

                misto.PridejZnacku(hodnotaIdentifikatoru);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Metoda, ktera vyhodnoti rozhodovaci hranu.
        /// </summary>
        /// <param name="hodnotaVstupniPromenne">Hodnota vstupni promenne prechodu.</param>
        /// <param name="hrana">Vychozi hrana prechodu, obsahujici rozhodovaci prvky.</param>
        /// <returns>Vystupni identifikator (promenna, konstanta) urceny podle algoritmu:
        /// if barva(hodnotaVstupniPromenne) == Kdyz then
        /// vystupIdentifikator = Potom 
        /// else
        /// vystupIdentifikator = Jinak</returns>
        private string VyhodnotRozhodovaciHranu(string hodnotaVstupniPromenne, IHrana hrana)
        {
            string barva = DejBarvu(hodnotaVstupniPromenne); 
            // Only the colour is compared, so the instance number of the input token never affects
            // which branch is taken.
            if (barva == hrana.Kdyz)
            {
                return hrana.Potom;
            }
            return hrana.Jinak;
        }
        #endregion

        #region zpracovani udalosti

        /// <summary>
        /// Metoda pro zpracovani udalosti ZmenaStavu.
        /// </summary>
        /// <param name="e">EventArgs.</param>
        protected virtual void OnZmenaStavu(EventArgs e)
        {
            if (ZmenaStavu != null)
                ZmenaStavu(this, e);
        }

        /// <summary>
        /// Metoda pro zpracovani udalosti UkonceniEvoluce.
        /// </summary>
        /// <param name="e">EventArgs.</param>
        protected virtual void OnUkonceniEvoluce(EventArgs e)
        {
            if (UkonceniEvoluce != null)
                UkonceniEvoluce(this, e);
        }
        #endregion

        #region prace se smisenymi retezci a instancemi
        private string PridejKNazvuMisto(string nazev, string misto)
        {
            // Keys for a name seen in several input places get the place appended, e.g. ("x",
            // "P1") gives "x (P1)"; DejNazev undoes this.
            return nazev + " (" + misto + ")";
        }

        private string DejNazev(string smes)
        {
            // Everything before the first " (" is the bare name, so "x (P1)" and "x" both give
            // "x".
            return smes.Split(new string[] { " (" }, StringSplitOptions.None)[0];
        }

        private string DejMisto(string smes)
        {
            return smes.Split(new string[] { " (", ")" }, StringSplitOptions.None)[1];
        }

        private string DejBarvu(string zn)
        {
            // Returns the colour part of a token, e.g. "red [3]" gives "red"; a string without "
            // [" comes back whole, so plain colours compare equal to token colours.
            return zn.Split(new string[] { " [", "]" }, StringSplitOptions.None)[0];
        }

        private int DejInstanci(string zn)
        {
            // Reads the number between the first '[' and ']'; a token without brackets makes the
            // index 1 lookup throw, so every value passed here must already carry an instance.
            return Int32.Parse(zn.Split(new Char[] { '[', ']' })[1]);
        }

        private string NastavZnacku(string zn, int instance)
        {
            // Builds a token as colour plus instance, e.g. ("red", 3) gives "red [3]"; instance 0
            // marks a value that has not yet been given a real instance number.
            return zn + " [" + instance.ToString() + "]";
        }

        #endregion

        #region pomocne metody
        private string ZjistiTyp(string nazev)
        {
            Char c = identity[nazev];

            switch (c)
            {
                case 'k':
                    IKonstanta konsta = konstanty.ZpristupniKonstantu(nazev);
                    return konsta.Typ;
                case 'p':
                    IPromenna promen = promenne.ZpristupniPromennou(nazev);
                    return promen.Typ;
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

        private string GenerujHodnotuMnozinyBarev(IMnozinaBarev mnozina)
        {
            return mnozina[generator.Next(mnozina.PocetBarev)];
        }
        #endregion
    }
}
