namespace NordaVan.ADS
{
    using System.Collections;

    /// <summary>
    /// Doubly linked list; Pocet must match the number of nodes, because the indexer and the
    /// removal cases rely on it.
    /// </summary>
    public class Seznam<TypPrvek> : IEnumerable
    {
        #region Členská pole
        UzelSeznamu<TypPrvek> prvni;
        UzelSeznamu<TypPrvek> posledni;
        #endregion

        #region Vlastnosti
        /// <summary>
        /// Vrátí počet prvků v seznamu (read only).
        /// </summary>
        public int Pocet { get; private set; }

        public IEnumerable OdZacatku
        {
            get
            {
                return this;
            }
        }

        public IEnumerable OdKonce
        {
            get
            {
                // Walks backwards through the Predchozi links, so these links must be kept right
                // on every insert and removal.
                for (UzelSeznamu<TypPrvek> aktualni = posledni; aktualni != null; aktualni = aktualni.Predchozi)
                    yield return aktualni.Prvek;
            }
        }
        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public Seznam()
        {
            Pocet = 0;
            prvni = null;
            posledni = null;
        }
        #endregion

        #region Metody
        /// <summary>
        /// Ověří, zda v seznamu je požadovaný objekt.
        /// </summary>
        /// <param name="prvek">Objekt k nalezení</param>
        /// <returns>Existence objektu v seznamu</returns>
        public bool Obsahuje(TypPrvek prvek)
        {
            // procházení od prvního prvku seznamu směrem ke konci
            for (UzelSeznamu<TypPrvek> aktualni = prvni; aktualni != null; aktualni = aktualni.Dalsi)
                if (aktualni.Prvek.Equals(prvek))
                    return true;
            // Equals is called on the stored item, so a null item in the list throws here.
            return false;
        }

        /// <summary>
        /// Metoda přidá nový objektu na konec seznamu.
        /// </summary>
        /// <param name="prvek"></param>
        public void Vloz(TypPrvek prvek)
        {
            UzelSeznamu<TypPrvek> novy = new UzelSeznamu<TypPrvek>(prvek);
            // The first node is both the head and the tail.
            if (Pocet == 0)
            {
                prvni = novy;
                posledni = novy;
            }
            else
            {
                novy.Predchozi = posledni;
                posledni.Dalsi = novy;
                posledni = novy;
            }
            Pocet++;
        }

        /// <summary>
        /// Metoda odstraní objekt ze seznamu.
        /// </summary>
        /// <param name="prvek">Odstraňovaný objekt</param>
        public void Odeber(TypPrvek prvek)
        {
            // procházení od prvního prvku kolekce směrem ke konci
            for (UzelSeznamu<TypPrvek> aktualni = prvni; aktualni != null; aktualni = aktualni.Dalsi)
                // porovnávání zadaného objektu a současného objektu
                if (aktualni.Prvek.Equals(prvek))
                {
                    // odstranění uzlu
                    if (Pocet == 1)
                    {
                        // nastavení prvků s hodnotou null
                        prvni = null;
                        posledni = null;
                    }
                    else if (prvni == aktualni)
                    {
                        aktualni.Dalsi.Predchozi = null;
                        prvni = aktualni.Dalsi;
                    }
                    else if (posledni == aktualni)
                    {
                        aktualni.Predchozi.Dalsi = null;
                        posledni = aktualni.Predchozi;
                    }
                    else
                    {
                        aktualni.Predchozi.Dalsi = aktualni.Dalsi;
                        aktualni.Dalsi.Predchozi = aktualni.Predchozi;
                    }
                    Pocet--;
                }
        }

        /// <summary>
        /// Přístup k prvkům podobně jako u pole
        /// </summary>
        /// <param name="index">Index požadovaného prvku</param>
        /// <returns>Prvek na daném indexu</returns>
        public TypPrvek this[int index]
        {
            get
            {
                // nastala chyba - index mimo dosah
                if ((index < 0) || (index >= Pocet))
                {
                    // Each access walks from the head, so reading all items by index costs time
                    // quadratic in Pocet.
                    throw new System.IndexOutOfRangeException();
                }

                // procházení až do daného indexu
                int i = 0;
                UzelSeznamu<TypPrvek> aktualni = prvni;
                while (i < index) // hledání uzlu na daném indexu
                {
                    aktualni = aktualni.Dalsi;
                    i++;
                }
                return aktualni.Prvek;
            }
        }
        #endregion

        // tato metoda se volá automaticky, pokud je instance seznamu v
        // overloaded konstruktoru metody foreach jako zdroj definována instance
        public IEnumerator GetEnumerator()
        {
            // první uzel seznamu
            UzelSeznamu<TypPrvek> aktualni = prvni;
            
            // procházení seznamem až do posledního prvku
            while (aktualni != null)
            {
                // vracení prvku
                yield return aktualni.Prvek;

                // další uzel
                aktualni = aktualni.Dalsi;
            }
        }
    }

    /// <summary>
    /// A set of unique items, checked with Equals on insert; two sets are equal when their Nazev is
    /// equal.
    /// </summary>
    public class Mnozina<TypPrvek> : Seznam<TypPrvek>
    {
        public string Nazev { get; set; }

        /// <summary>
        /// Hides Seznam.Vloz, so a call through a Seznam reference skips the duplicate check.
        /// </summary>
        new public void Vloz(TypPrvek prvek)
        {
            if (Obsahuje(prvek))
                throw new System.ArgumentException("Množina už vkládaný prvek obsahuje.");
            base.Vloz(prvek);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            Mnozina<TypPrvek> mnozina = obj as Mnozina<TypPrvek>;
            if (mnozina == null)
                return false;
            return Nazev == mnozina.Nazev;
        }

        /// <summary>
        /// The hash comes from the name, as equality does.
        /// </summary>
        public override int GetHashCode()
        {
            return Nazev == null ? 0 : Nazev.GetHashCode();
        }
    }
}
