using System.Collections.Generic;

using NordaVan.ADS;

namespace NordaVan
{
    /// <summary>
    /// Mnozina konstant definovanych v textove oblasti Declarations.
    /// </summary>
    public class Konstanty : Mnozina<Konstanta>, IKolekceKonstant
    {
        /// <summary>
        /// Vlastnost pro ziskani poctu konstant.
        /// </summary>
        public int PocetKonstant
        {
            get { return this.Pocet; }
        }

        /// <summary>
        /// Metoda, ktera zjistuje, zda kolekce obsahuje konstantu.
        /// </summary>
        /// <param name="konstana">konstanta, ktera se zjistuje, zda byla nalezena</param>
        /// <returns></returns> 
        public bool Obsahuje(IKonstanta konstana)
        {
            // An IKonstanta that is not a Konstanta is passed on as null.
            return base.Obsahuje(konstana as Konstanta);
        }

        /// <summary>
        /// Metoda, ktera vlozi konstanta do kolekce
        /// </summary>
        /// <param name="konstana">konstanta, ktera se vklada</param>
        public void VlozKonstantu(IKonstanta konstana) { this.Vloz(konstana as Konstanta); }

        /// <summary>
        /// Metoda, ktera odebere konstanta z kolekce
        /// </summary>
        /// <param name="konstana">konstanta, ktera se odebira</param>
        public void OdeberKonstantu(IKonstanta konstana) { this.Odeber(konstana as Konstanta); }

        /// <summary>
        /// Metoda, ktera vrati referenci na pozadovanou konstantu s konkretizovanym nazvem. pokud takovou konstantu nenalezne, vrati vysledek null
        /// </summary>
        /// <param name="nazev">nazev konstanty, ktera se hleda a po nalezeni vrati metoda jeji referenci</param>
        /// <returns></returns>
        public IKonstanta ZpristupniKonstantu(string nazev)
        {

            // This is a linear scan that returns the first constant whose name matches exactly,
            // case-sensitive. It returns null when none matches.
            foreach (IKonstanta konstanta in this.OdZacatku)
            {
                if (konstanta.Nazev == nazev) return konstanta;
            }
            return null;

        }

        /// <summary>
        /// vlastnost pro ziskani pozadovanych konstant
        /// </summary>
        System.Collections.IEnumerable IKolekceKonstant.Konstanty { get { return this.OdZacatku; } }
    }
}
