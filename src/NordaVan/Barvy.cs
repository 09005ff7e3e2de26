namespace NordaVan
{
    using System.Collections;
    using ADS;
    
    /// <summary>
    /// Abstraktní datový typ implementující reprezentaci kolekce množin barev.
    /// </summary>
    public class Barvy : ADS.Mnozina<ADS.Mnozina<string>>, IKolekceMnozinBarev
    {
        #region Vlastnosti
        /// <summary>
        /// Vrátí počet množin v kolekci, objekt se vlastnostmi (read only).
        /// </summary>
        public int PocetMnozin
        {
            get { return Pocet; }
        }
        #endregion

        #region Metody
        /// <summary>
        /// Ověří, zda je v kolekci požadovaná množina barev.
        /// </summary>
        /// <param name="mnozina">Požadovaná množina</param>
        /// <returns>Existence množiny barev v kolekci</returns>
        public bool Obsahuje(IMnozinaBarev mnozina)
        {
            // A set that is not an ADS.Mnozina<string> turns into null here.
            return this.Obsahuje(mnozina as ADS.Mnozina<string>);
        }

        /// <summary>
        /// Metoda přidá novou množinu barev do kolekce.
        /// </summary>
        /// <param name="mnozina">Přidávaná množina barev</param>
        public void VlozMnozinu(IMnozinaBarev mnozina)
        {
            this.Vloz(mnozina as ADS.Mnozina<string>);
        }

        /// <summary>
        /// Metoda odstraní množinu z kolekce.
        /// </summary>
        /// <param name="mnozina">Odstraňovaná množina</param>
        public void OdeberMnozinu(IMnozinaBarev mnozina)
        {
            this.Odeber(mnozina as ADS.Mnozina<string>);
        }

        public IMnozinaBarev ZpristupniMnozinu(string nazevMnoziny)
        {
            // Linear search by name; the first match wins and null means there is no such set.
            foreach (IMnozinaBarev mnozina in this.OdZacatku)
                if (mnozina.Nazev == nazevMnoziny)
                    return mnozina;
            return null;
        }

        public System.Collections.IEnumerable Mnoziny
        {
            get
            {
                return this.OdZacatku;
            }
        }
        #endregion
    }
}
