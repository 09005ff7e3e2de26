namespace NordaVan
{
    /// <summary>
    /// Třída implementující konstantu.
    /// </summary>
    public class Konstanta : IKonstanta
    {
        /// <summary>
        /// Název konstanty.
        /// </summary>
        public string Nazev { get; set; }

        /// <summary>
        /// Typ konstanty.
        /// </summary>
        public string Typ { get; set; }

        /// <summary>
        /// Hodnota konstanty.
        /// </summary>
        public string Hodnota { get; set; }

        /// <summary>
        /// Konstruktor konstanty.
        /// </summary>
        public Konstanta()
        { }

        /// <summary>
        /// Konstruktor konstanty.
        /// </summary>
        /// <param name="nazev">Název konstanty.</param>
        /// <param name="typ">Typ konstanty.</param>
        /// <param name="hodnota">Hodnota konstanty.</param>
        public Konstanta(string nazev, string typ, string hodnota)
        {
            Nazev = nazev;
            Typ = typ;
            Hodnota = hodnota;
        }

        /// <summary>
        /// Přetížená metoda Equals pro konstantu, porovnává podle názvu.
        /// </summary>
        /// <param name="obj">Porovnávaný objekt.</param>
        /// <returns>Příznak shody.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            Konstanta y = obj as Konstanta;
            if (y == null)
            {
                return false;
            }
            // Equality uses only the name, so two constants with the same name but different type
            // or value compare equal.
            return Nazev == y.Nazev;
        }

        /// <summary>
        /// Přetížená metoda getHashCode pro konstantu.
        /// </summary>
        /// <returns>Hash.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the name, as equality does.
            return Nazev == null ? 0 : Nazev.GetHashCode();
        }
    }
}
