/*
 * Wraps an inherited set of Promenna items behind the IKolekcePromennych interface. Each IPromenna
 * argument is converted with as before it reaches the inherited set operations, and variables are
 * looked up by name with a linear scan.
 */
using System.Collections.Generic;

namespace NordaVan
{
    public class Promenne : ADS.Mnozina<Promenna>, IKolekcePromennych
    {
        // vlastnosti
        public int PocetPromennych { get { return this.Pocet; } }

        // metody
        public bool Obsahuje(IPromenna promenna)
        {
            return base.Obsahuje(promenna as Promenna);
        }
        public void VlozPromennou(IPromenna promenna)
        {
            this.Vloz(promenna as Promenna);
        }
        public void OdeberPromennou(IPromenna promenna)
        {
            this.Odeber(promenna as Promenna);
        }
        /// <summary>
        /// Returns the first variable whose Nazev equals nazev exactly, by case-sensitive ordinal
        /// comparison, or null when none matches.
        /// </summary>
        public IPromenna ZpristupniPromennou(string nazev)
        {
            foreach (IPromenna pro in this.OdZacatku)
            {
                if (pro.Nazev == nazev)
                    return pro;
            }
            return null;
        }

        // rozhrani
        System.Collections.IEnumerable IKolekcePromennych.Promenne { get { return this.OdZacatku; } }
    }
}
