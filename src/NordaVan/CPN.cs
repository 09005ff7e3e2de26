namespace NordaVan
{
    using System;
    using System.Collections.Generic;
    using System.Collections;

    /// <summary>
    /// Výchozí a základní struktura pro dané CPN, vše co by v editoru mělo být.
    /// </summary>
    public class CPN : ICPN
    {
        #region Položky

        /// <summary>
        /// Prvotní struktura celé obarvené Petriho sítě, seznam 
        /// všech vrcholů.
        /// </summary>
        private ADS.Seznam<Vrchol> prvotniStruktura;

        /// <summary>
        ///  Hodnota, jaké ID má další prvek, který potřebují ID.
        /// </summary>
        private int dalsiId;

        #endregion

        #region Vlastnosti

        #region Implementace ICPN

        /// <summary>
        /// Počet míst CPN.
        /// </summary>
        public int PocetMist { get; private set; }

        /// <summary>
        /// Počet přechodů CPN.
        /// </summary>
        public int PocetPrechodu { get; private set; }

        /// <summary>
        /// Počet hran CPN.
        /// </summary>
        public int PocetHran { get; private set; }

        #endregion
        
        #endregion

        #region Metody
        
        /// <summary>
        /// Konstruktor pro CPN. V podstatě jen "obarvenou"
        /// Petriho sítí.
        /// </summary>
        public CPN()
        {
            // One list holds places and transitions together; edges are not stored here but in
            // each vertex's outgoing and incoming lists.
            this.prvotniStruktura = new ADS.Seznam<Vrchol>();
            this.PocetMist = 0;
            this.PocetPrechodu = 0;
            this.PocetHran = 0;
            // IDs start at 1 and are shared by places, transitions and edges, so an ID names
            // exactly one element of any kind; removal never lowers this counter, so IDs are not
            // reused.
            this.dalsiId = 1;
        }

        /// <summary>
        /// Vloží daný vrchol do prvotní struktury.
        /// </summary>
        /// <param name="v">Vrchol, který bude vložen do prvotní struktury.</param>
        private void VlozVrchol(Vrchol v)
        {
            this.prvotniStruktura.Vloz(v);
        }

        /// <summary>
        /// Odebere daný vrchol z prvotní struktury a odebere všechny
        /// hrany z něj vystupující a do něj vstupující.
        /// </summary>
        /// <param name="v">Vrchol, který bude odebrán z prvotní struktury i z celé CPN.</param>
        private void OdeberVrchol(Vrchol v)
        {
            // OdeberHranu removes the edge from this same PrichoziHrany list, so the loop changes
            // the collection it walks; whether that is tolerated depends on how ADS.Seznam
            // enumerates.
            foreach (Hrana tmp in v.PrichoziHrany)
            {
                this.OdeberHranu(tmp);
            }

            foreach (Hrana tmp in v.VychoziHrany)
            {
                this.OdeberHranu(tmp);
            }

            // The vertex is taken out only after its edges, so no edge keeps pointing at a vertex
            // that is no longer in the net.
            this.prvotniStruktura.Odeber(v);
        }

        /// <summary>
        /// Najde vrchol v prvotní struktuře podle ID.
        /// </summary>
        /// <param name="idVrcholu">ID hledaného vrcholu.</param>
        /// <returns>Vrchol, který se našel v prvotní struktuře. Jestliže není
        /// nalezen, je vrácena hodnota null.</returns>
        private Vrchol NajdiVrchol(int idVrcholu)
        {
            // Linear scan over all vertices; with IDs unique across kinds, the first match is the
            // only one.
            foreach (Vrchol tmp in this.prvotniStruktura)
            {
                if (tmp.ID == idVrcholu)
                {
                    return tmp;
                }
            }

            return null;
        }

        /// <summary>
        /// Vloží danou hranu do CPN.
        /// </summary>
        /// <param name="hrana">Hrana, která bude vložena do CPN.</param>
        public void VlozHranu(Hrana hrana)
        {
            // The ID is assigned before the edge is linked into both endpoints, so every list
            // already sees its final ID.
            hrana.ID = this.dalsiId;
            // Each edge is stored twice, in the source's outgoing and the target's incoming list;
            // lookups and enumeration use only the outgoing side, so each edge is found once.
            hrana.OriginalVychoziVrchol.VychoziHrany.Vloz(hrana);
            hrana.OriginalCilovyVrchol.PrichoziHrany.Vloz(hrana);
            this.PocetHran += 1;
            this.dalsiId++;

            // A new edge starts with an empty label; AktualizaceVypisu fills it later from the
            // edge's kind.
            hrana.Text.NastavObsah(string.Empty);
        }

        /// <summary>
        /// Vloží dané místo do CPN.
        /// </summary>
        /// <param name="misto">Místo, které bude vloženo do CPN.</param>
        public void VlozMisto(Misto misto)
        {
            misto.ID = this.dalsiId;
            this.VlozVrchol(misto);
            this.dalsiId++;
            this.PocetMist += 1;
            // The name comes from the current count, not the ID; after a removal a new place can
            // repeat an existing name, e.g. p1,p2,p3 minus p2 leaves count 2, so the next place is
            // again "p3".
            misto.Nazev = "p" + this.PocetMist;
        }

        /// <summary>
        /// Vloží daný přechod do CPN.
        /// </summary>
        /// <param name="prechod">Přechod, který bude do CPN vložen.</param>
        public void VlozPrechod(Prechod prechod)
        {
            prechod.ID = this.dalsiId;
            this.VlozVrchol(prechod);
            this.dalsiId++;
            this.PocetPrechodu += 1;
            // Same naming rule as places: "t" plus the current count, so names can repeat after
            // removals.
            prechod.Nazev = "t" + this.PocetPrechodu;
        }

        /// <summary>
        /// Najde hledanou hranu v prvotní struktuře způsobem,
        /// kdy první nalezená daná hrana se vrací. Nemá tedy
        /// v tomto případě používání úplně využití, jestliže
        /// nám jde o stejný objekt, jelikož v prvotní struktuře
        /// je ukládaný originální objekt. Spíše se mu jedná 
        /// o to, aby se výsledkem stala hrana, která má
        /// stejnou útržkovou informaci (vizualizace, barva, atd.),
        /// aniž by se musela starat o absolutní odpovídání objektu.
        /// </summary>
        /// <param name="idHrany">ID hledané hrany.</param>
        /// <returns>Vrací první hranu ze všech, které mají toto ID. </returns>
        public Hrana NajdiOriginalHranu(int idHrany)
        {
            // Only outgoing lists are searched; since every edge sits in exactly one outgoing
            // list, this covers all edges.
            foreach (Vrchol v in this.prvotniStruktura)
            {
                foreach (Hrana h in v.VychoziHrany)
                {
                    if (h.ID == idHrany)
                    {
                        return h;
                    }
                }
            }

            // Unlike the place and transition lookups, a missing edge gives null rather than an
            // exception.
            return null;
        }

        /// <summary>
        /// Najde hledané místo v prvotní struktuře způsobem,
        /// kdy první nalezené dané místo se vrací. Nemá tedy
        /// v tomto případě používání úplně využití, jestliže
        /// nám jde o stejný objekt, jelikož v prvotní struktuře
        /// je ukládaný originální objekt. Spíše se mu jedná 
        /// o to, aby se výsledkem stalo místo, které má
        /// stejnou útržkovou informaci (vizualizace, barva, atd.),
        /// aniž by se musela starat o absolutní odpovídání objektu.
        /// </summary>
        /// <param name="idMista">ID hledaného místa.</param>
        /// <returns>Vrací první místo ze všech, které mají toto ID.</returns>
        /// <exception cref="System.ArgumentException">Jestliže se zeptáme 
        /// na místo, které v prvotní struktuře neexistuje.</exception>
        public Misto NajdiOriginalMisto(int idMista)
        {
            var vrc = this.NajdiVrchol(idMista);

            // A null from NajdiVrchol fails the type test too, so both a missing ID and an ID of
            // the other kind throw.
            if (vrc is Misto)
            {
                return vrc as Misto;
            }
            else
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// Najde hledaný přechod v prvotní struktuře způsobem,
        /// kdy první nalezený daný přechod se vrací. Nemá tedy
        /// v tomto případě používání úplně využití, jestliže
        /// nám jde o stejný objekt, jelikož v prvotní struktuře
        /// je ukládaný originální objekt. Spíše se mu jedná 
        /// o to, aby se výsledkem stal přechod, který má
        /// stejnou útržkovou informaci (vizualizace, barva, atd.),
        /// aniž by se musela starat o absolutní odpovídání objektu.
        /// </summary>
        /// <param name="idPrechodu">ID hledaného přechodu.</param>
        /// <returns>Vrací první přechod ze všech, které mají toto ID.</returns>
        /// <exception cref="System.ArgumentException">Jestliže se zeptáme 
        /// na přechod, který v prvotní struktuře neexistuje.</exception>
        public Prechod NajdiOriginalPrechod(int idPrechodu)
        {
            var vrc = this.NajdiVrchol(idPrechodu);

            // A null from NajdiVrchol fails the type test too, so both a missing ID and an ID of
            // the other kind throw.
            if (vrc is Prechod)
            {
                return vrc as Prechod;
            }
            else
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// Odebere danou hranu z CPN.
        /// </summary>
        /// <param name="hrana">Hrana, která bude odebrána z celé CPN.</param>
        public void OdeberHranu(Hrana hrana)
        {
            // Both endpoint lists must drop the edge, otherwise Hrany would still list it or a
            // vertex would keep a dangling incoming edge.
            hrana.OriginalVychoziVrchol.VychoziHrany.Odeber(hrana);
            hrana.OriginalCilovyVrchol.PrichoziHrany.Odeber(hrana);
            // The count drops even when the edge was not in the lists, so removing the same edge
            // twice makes PocetHran too low.
            this.PocetHran -= 1;
        }

        /// <summary>
        /// Odebere dané místo z CPN.
        /// </summary>
        /// <param name="misto">Místo, které bude odebráno z CPN.</param>
        public void OdeberMisto(Misto misto)
        {
            this.OdeberVrchol(misto);
            // The edge count is lowered inside OdeberVrchol for each attached edge; only the place
            // count is handled here.
            this.PocetMist -= 1;
        }

        /// <summary>
        /// Odebere daný přechod z CPN.
        /// </summary>
        /// <param name="prechod">Přechod, který bude odebrán z CPN.</param>
        public void OdeberPrechod(Prechod prechod)
        {
            this.OdeberVrchol(prechod);
            this.PocetPrechodu -= 1;
        }

        #endregion

        #region Implementace ICPN

        #region Propriety
        
        /// <summary>
        /// Enumerábl všech míst CPN.
        /// </summary>
        public IEnumerable Mista
        {
            get 
            {
                // Lazily evaluated: the list is read when iterated, so adding or removing vertices
                // during iteration affects the walk.
                foreach (Vrchol v in this.prvotniStruktura)
                {
                    if (v is IMisto)
                    {
                        yield return v;
                    }
                }
            }
        }
        
        /// <summary>
        /// Enumerábl všech přechodů CPN.
        /// </summary>
        public IEnumerable Prechody
        {
            get 
            {
                foreach (Vrchol v in this.prvotniStruktura)
                {
                    if (v is IPrechod)
                    {
                        yield return v;
                    }
                }
            }
        }
        
        /// <summary>
        /// Enumerábl všech hran CPN.
        /// </summary>
        public IEnumerable Hrany
        {
            get 
            {
                foreach (Vrchol v in this.prvotniStruktura)
                {
                    // Walking only outgoing lists yields each edge exactly once, whichever
                    // endpoint holds it.
                    foreach (Hrana h in v.VychoziHrany)
                    {
                        yield return h;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Vloží danou hranu do CPN. Hrana je interní třída 
        /// a rozhraní ICPN je veřejné se znalostí rozhraní IHrana.
        /// </summary>
        /// <param name="hrana">Hrana, která bude do CPN vložena.</param>
        public void VlozHranu(IHrana hrana)
        {
            // The 'as' cast gives null for any IHrana that is not a Hrana, and the call then fails
            // on the null.
            this.VlozHranu(hrana as Hrana);
        }

        /// <summary>
        /// Vloží dané místo do CPN. Místo je interní třída 
        /// a rozhraní ICPN je veřejné se znalostí rozhraní IMisto.
        /// </summary>
        /// <param name="misto">Místo, které má být do CPN vloženo.</param>
        public void VlozMisto(IMisto misto)
        {
            this.VlozMisto(misto as Misto);
        }

        /// <summary>
        /// Vloží daný přechod do CPN. Přechod je interní třída 
        /// a rozhraní ICPN je veřejné se znalostí rozhraní IPrechod.
        /// </summary>
        /// <param name="prechod">Přechod, který bude vložen do CPN.</param>
        public void VlozPrechod(IPrechod prechod)
        {
            this.VlozPrechod(prechod as Prechod);
        }
        
        /// <summary>
        /// Najde danou hranu v CPN, ale prohledá pouze
        /// první množinu vrcholů, která je uložená v atributu
        /// VychoziHrany. Vrací vždy pouze první výskyt hrany,
        /// kterou najde, nelze tedy tuto metodu použít pro to, aby
        /// se zjistilo, zda se v CPN nachází daná hrana. To se
        /// děje z důvodu, kdy jde čistě o to najít danou hranu 
        /// a co nejrychleji, ale to aby výsledná hrana musela mít
        /// stejné ID, ale nemusela být stejným objektem.
        /// </summary>
        /// <param name="idHrany">Id hrany, která se hledá.</param>
        /// <returns>Pokud najde hranu, vrací ji, jinak vrací null.</returns>
        public IHrana NajdiHranu(int idHrany)
        {
            return this.NajdiOriginalHranu(idHrany);
        }

        /// <summary>
        /// Najde dané místo v CPN, ovšem kontroluje
        /// všechny vrcholy, jestli se shodují v ID. 
        /// Vrací vždy první vrchol, na který narazí.
        /// </summary>
        /// <param name="idMista"> Id místa, které se hledá.</param>
        /// <returns> Vrací místo, jestliže existuje.</returns>
        /// <exception cref="System.ArgumentException">Jestliže žádné místo
        /// s tímto ID neexistuje.</exception>
        public IMisto NajdiMisto(int idMista)
        {
            return this.NajdiOriginalMisto(idMista);
        }

        /// <summary>
        /// Najde daný přechod v CPN, ovšem kontroluje
        /// všechny vrcholy, jestli se shodují v ID.
        /// Vrací vždy první vrchol, na který narazí.
        /// </summary>
        /// <param name="idPrechodu">Id přechodu, který se hledá.</param>
        /// <returns> Vrací přechod, jestliže existuje.</returns>
        /// <exception cref="System.ArgumentException">Jestliže žádný přechod
        /// s tímto ID neexistuje.</exception>
        public IPrechod NajdiPrechod(int idPrechodu)
        {
            return this.NajdiOriginalPrechod(idPrechodu);
        }
        
        /// <summary>
        /// Odebere ze sítě danou hranu.
        /// Jestliže se v síti nenachází, odebírá se totiž ten 
        /// totožný objekt (reference), tak se žádná chyba za běhu nevyhodí.
        /// </summary>
        /// <param name="hrana">Hrana jako objekt určený ke smazání z CPN.</param>
        public void OdeberHranu(IHrana hrana)
        {
            this.OdeberHranu(hrana as Hrana);
        }

        /// <summary>
        /// Odebere ze sítě dané místo.
        /// Jestliže se v síti nenachází, odebírá se totiž ten 
        /// totožný objekt (reference), tak se žádná chyba za běhu nevyhodí.
        /// </summary>
        /// <param name="misto">Misto jako objekt určený ke smazání z CPN.</param>
        public void OdeberMisto(IMisto misto)
        {
            this.OdeberMisto(misto as Misto);
        }

        /// <summary>
        /// Odebere ze sítě daný přechod.
        /// Jestliže se v síti nenachází, odebírá se totiž ten 
        /// totožný objekt (reference), tak se žádná chyba za běhu nevyhodí.
        /// </summary>
        /// <param name="prechod">Přechod jako objekt určený ke smazání z CPN.</param>
        public void OdeberPrechod(IPrechod prechod)
        {
            this.OdeberPrechod(prechod as Prechod);
        }

        #endregion
    }
}
