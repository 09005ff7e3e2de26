using System.Collections.Generic;

using NordaVan.ADS;

namespace NordaVan
{
    /// <summary>
    /// Jedna mnozina barev definovane v textove casti Color set diagramu.
    /// </summary>
    public class MnozinaBarev : Mnozina<string>, IMnozinaBarev
    {

        /// <summary>
        /// Konstruktor objektu tridy MnozinaBarev
        /// </summary>
        /// <param name="nazev">nazev mnoziny barev</param>
        public MnozinaBarev(string nazev)
        {
            // The name is fixed here; IMnozinaBarev exposes it as read-only.
            this.Nazev = nazev;
        }

        /// <summary>
        /// Vlastnost pro ziskani poctu barev.
        /// </summary>
        public int PocetBarev
        {
            get { return this.Pocet; }
        }

        /// <summary>
        /// Metoda, ktera vlozi barvu do kolekce
        /// </summary>
        /// <param name="barva">barva, ktera se do kolekce vklada</param>
        public void VlozBarvu(string barva) { this.Vloz(barva); }

        /// <summary>
        /// Metoda, ktera odebere barvu z kolekce
        /// </summary>
        /// <param name="barva">barva, ktera se z kolekce odebira</param>
        public void OdeberBarvu(string barva) { this.Odeber(barva); }

        /// <summary>
        /// vlastnost pro ziskani barev
        /// </summary>
        public System.Collections.IEnumerable Barvy { get { return this.OdZacatku; } }
    }
}
