namespace NordaVan
{
    /// <summary>
    /// Promenna z textove oblasti Decalared variables
    /// </summary>
    public class Promenna : IPromenna
    {
        /// <summary>
        /// implicitni vlastnost pro ziskani a nastaveni nazvu promenne
        /// </summary>
        public string Nazev { get; set; }

        /// <summary>
        /// implicitni vlastnost pro ziskani a nastaveni typu promenne
        /// </summary>
        public string Typ { get; set; }

        /// <summary>
        /// Implicitní konstruktor objektu třídy Promenna, ktera slouzi pro definice promennych v textove oblasti Decalared variables v modelu elementarni site
        /// </summary>
        public Promenna()
        {

        }

        /// <summary>
        /// parametricky konstruktor objektu třídy Promenna, ktera slouzi pro definice promennych v textove oblasti Decalared variables v modelu elementarni site
        /// </summary>
        /// <param name="nazev">nazev promenne, kterou se vytvori</param>
        /// <param name="typ">typ promenne promenne, kterou se vytvori</param>
        public Promenna(string nazev, string typ)
        {
            this.Nazev = nazev;
            this.Typ = typ;
        }

        /// <summary>
        /// Metoda, ktera porovna dva objekty podle nazvu promenne
        /// </summary>
        /// <param name="obj">objekt, ktery se verifikuje, zda se jedna o objekt tridy Promenna</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Null and objects of other types are never equal to a Promenna.
            if (obj == null)
                return false;
            Promenna prom = obj as Promenna;
            if (prom == null)
                return false;
            // Equality compares only the name. Two variables with the same name but different
            // types are equal.
            return this.Nazev == prom.Nazev;
        }

        /// <summary>
        /// metoda, ktera je prepsana spolu s metodou Equals()
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash comes from the name, as equality does.
            return Nazev == null ? 0 : Nazev.GetHashCode();
        }
    }
}
