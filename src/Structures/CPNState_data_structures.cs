using System;
using System.Collections.Generic;
using System.Collections;
using NordaVan;

namespace Structures
{
    #region Třídy stromových struktur
    /// <summary>
    /// Třída zpřístušnující promennou
    /// </summary>
    public class Varaible : IPromenna
    {
        public string Nazev
        {
            get;
            set;
        }

        public string Typ
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Třída zapouzdřující množinu promennnách
    /// </summary>
    public class Variables : IKolekcePromennych
    {
        private IDictionary<string, IPromenna> vars;

        #region Konstruktor
        public Variables()
        {
            vars = new Dictionary<string, IPromenna>();
        }
        #endregion

        #region Metody pro přístup do struktury
        /// <summary>
        /// Vrací, je-li promenná ve množině
        /// </summary>
        /// <param name="promenna">Promenná, na niž se ptáme</param>
        /// <returns>True - je-li ve množině</returns>
        public bool Obsahuje(IPromenna promenna)
        {
            // Variables are keyed by name only. Two variables with the same name but different
            // types count as the same variable.
            return vars.ContainsKey(promenna.Nazev);
        }

        /// <summary>
        /// Metoda vkládající promennou do množiny
        /// </summary>
        /// <param name="promenna">Promenná, která má být uložena</param>
        public void VlozPromennou(IPromenna promenna)
        {
            // Dictionary.Add throws if the name is already present, so check Obsahuje before
            // inserting.
            vars.Add(promenna.Nazev, promenna);
        }

        /// <summary>
        /// Metoda odebírající promennou z množiny
        /// </summary>
        /// <param name="promenna">Promenná, která má být odebrána</param>
        public void OdeberPromennou(IPromenna promenna)
        { 
            // Removing a name that is not present does nothing.
            vars.Remove(promenna.Nazev);      
        }

        /// <summary>
        /// Vrací promennou s daným názvem
        /// </summary>
        /// <param name="nazev">Název promenné, se kterou chceme pracovat</param>
        /// <returns>Pokud promenná existuje, vrací ji - jinak vrací null</returns>
        public IPromenna ZpristupniPromennou(string nazev)
        {
            try
            {
                // A missing name returns null rather than throwing.
                return this.vars[nazev];
            }
            catch (KeyNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// Počet promených ve struktuře
        /// </summary>
        public int PocetPromennych
        {
            get
            {
                return this.vars.Count;
            }
        }
        #endregion

        public IEnumerable Promenne
        {
            get
            {
                return vars.Values;
            }
        }
    }

    /// <summary>
    /// Třída zpřístušnující konstantu
    /// </summary>
    public class Constant : IKonstanta
    {
        /// <summary>
        /// Constants are keyed by Nazev in Constants, so the name should not change after
        /// insertion.
        /// </summary>
        public string Nazev
        {
            get;
            set;
        }

        public string Typ
        {
            get;
            set;
        }

        public string Hodnota
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Třída zapouzdřující množinu konstant
    /// </summary>
    public class Constants : IKolekceKonstant
    {
        private IDictionary <string ,IKonstanta> consts;

        #region Konstruktor
        public Constants()
        {
            this.consts = new Dictionary<string, IKonstanta>();
        }
        #endregion

        #region Metody pro přístup do struktury
        /// <summary>
        /// Vrací, je-li konstanta ve množině
        /// </summary>
        /// <param name="konstana">Konstanta, na niž se ptáme</param>
        /// <returns>True - je-li ve množině</returns>
        public bool Obsahuje(IKonstanta konstana)
        {
            return this.consts.ContainsKey(konstana.Nazev);
        }

        /// <summary>
        /// Metoda vkládající konstantu do množiny
        /// </summary>
        /// <param name="konstana">Konstanta, která má být uložena</param>
        public void VlozKonstantu(IKonstanta konstana)
        {
            // Throws on a duplicate name, just as inserting a variable does.
            this.consts.Add(konstana.Nazev, konstana);
        }

        /// <summary>
        /// Metoda odebírající konstantu z množiny
        /// </summary>
        /// <param name="konstana">Konstanta, která má být odebrána</param>
        public void OdeberKonstantu(IKonstanta konstana)
        {
            this.consts.Remove(konstana.Nazev);
        }

        /// <summary>
        /// Vrací konstantu s daným názvem
        /// </summary>
        /// <param name="nazev">Název konstanty, se kterou chceme pracovat</param>
        /// <returns>Pokud konstanta existuje, vrací ji - jinak vrací null</returns>
        public IKonstanta ZpristupniKonstantu(string nazev)
        {
            try
            {
                // A missing name returns null.
                return this.consts[nazev];
            }
            catch (KeyNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// Počet konstant ve struktuře
        /// </summary>
        public int PocetKonstant
        {
            get
            {
                return this.consts.Count;
            }
        }
        #endregion

        public IEnumerable Konstanty
        {
            get
            {
                return consts.Values;
            }
        }
    }

    /// <summary>
    /// Třída zpřístušnující množinu barev
    /// </summary>
    public class ColourSet : IMnozinaBarev
    {
        private SortedSet<string> clrs;
        private string name;

        #region Konstruktor
        public ColourSet(string name)
        {
            // SortedSet ignores duplicate colours and keeps them in ordinal string order, which is
            // the order the indexer follows.
            this.clrs = new SortedSet<string>();
            this.name = name;
        }
        #endregion

        public bool Obsahuje(string barva)
        {
            return this.clrs.Contains(barva);
        }

        public void VlozBarvu(string barva)
        {
            this.clrs.Add(barva);
        }

        public void OdeberBarvu(string barva)
        {
            this.clrs.Remove(barva);
        }

        public int PocetBarev
        {
            get
            {
                return this.clrs.Count;
            }
        }

        public string Nazev
        {
            get
            {
                return this.name;
            }
        }

        public IEnumerable Barvy
        {
            get
            {
                return this.clrs;
            }
        }

        public string this[int index]
        {
            get
            {
                // An index outside 0 to Count-1 throws ArgumentException, not
                // IndexOutOfRangeException.
                if (index >= this.clrs.Count || index < 0)
                {
                    throw new ArgumentException("index does not exist");
                }
                // Walks the sorted set, so access by index is O(n).
                for (IEnumerator i = clrs.GetEnumerator(); i.MoveNext(); index--)
                {
                    if (index == 0)
                    {
                        return (string)i.Current;
                    }
                }

                // This is not reached for a valid index.
                return "";
            }
        }
    }

    /// <summary>
    /// Třída zapouzdřující množinu množin barev
    /// </summary>
    public class ColourSets : IKolekceMnozinBarev
    {
        private IDictionary<string, IMnozinaBarev> clrSets;

        public ColourSets()
        {
            clrSets = new Dictionary<string,IMnozinaBarev>();
        }

        public bool Obsahuje(IMnozinaBarev mnozina)
        {
            return this.clrSets.ContainsKey(mnozina.Nazev);
        }

        public void VlozMnozinu(IMnozinaBarev mnozina)
        {
            // Throws if a set with the same name already exists.
            this.clrSets.Add(mnozina.Nazev, mnozina);
        }

        public void OdeberMnozinu(IMnozinaBarev mnozina)
        {
            this.clrSets.Remove(mnozina.Nazev);
        }

        public IMnozinaBarev ZpristupniMnozinu(string nazevMnoziny)
        {
            // Unlike the variable and constant lookups, a missing name throws KeyNotFoundException
            // here instead of returning null.
            return this.clrSets[nazevMnoziny];
        }

        public int PocetMnozin
        {
            get
            {
                return this.clrSets.Count;
            }
        }

        public IEnumerable Mnoziny
        {
            get
            {
                return clrSets.Values;
            }
        }
    }
    #endregion
}
