using System;
using System.Collections.Generic;
using System.Linq;
using NordaVan;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Structures;

namespace Structures
{
    /// <summary>
    /// Reprezentuje místo v Petriho síti, které může obsahovat notaci mnosin barev
    /// a vícenásobný výskyt stejných značek.
    /// </summary>
    public partial class CPNPlace : IMisto, IVrchol
    {
        /// <summary>
        /// Všechny značky míst jsou uloženy v tomto seřazeném slovníku.
        /// Jako klíč slouží název značky a hodnotou je počet výskytů
        /// dané značky na daném místě.
        /// </summary>
        private SortedList<string, int> tokens;

      
        /// <summary>
        /// Všechny předcházející hrany, které končí v tomto místě jsou uloženy v tomto neočíslovaném seznamu.
        /// </summary>
        private List<IHrana> predchozi ;
        /// <summary>
        /// Všechny následující hrany, které začínají v tomto místě jsou uloženy v tomto neočíslovaném seznamu.
        /// </summary>
        private List<IHrana> nasledujici;

        /// <summary>
        /// Název místa.
        /// </summary>
        private Text t;

        /// <summary>
        /// Inicializuje novou instanci třídy CPNPlace, která je prázdná,
        /// bez obsahu značek a bez přiřazené závislosti k síti.
        /// </summary>
        public CPNPlace()
        {
            // Keys are token names kept in sorted order; each value is how many copies of that
            // token the place holds, always at least 1 for a key that is present.
            tokens = new SortedList<string, int>();
            
            // These lists are plain lists, so the same arc can be added twice and would then be
            // reported twice.
            predchozi = new List<IHrana>();
            nasledujici = new List<IHrana>();
            // The place's label is created empty here and is never replaced, so the Text getter
            // always returns this same instance.
            t = new Text();
        }


        ///  <summary>
        /// Vkládání hran před místo.
        ///  </summary>
        /// <param name="h"> 
        /// Hrana, která je vkládána před místo.
        /// </param>
        public void NapojPred(IHrana h)
        {
            // No duplicate or direction check is made; the caller decides that the arc really ends
            // in this place.
            predchozi.Add(h);
        }

        /// <summary>
        /// Vkládání hran za místo.
        /// </summary>
        /// <param name="h"> 
        /// Hrana, která je vkládána za místo.
        /// </param>
        public void NapojZa(IHrana h)
        {
            nasledujici.Add(h);
        }
        /// <summary>
        /// Odebírání hran před místem.
        /// </summary>
        /// <param name="h"> 
        /// Hrana, která je odebírána z místa.
        /// </param>
        public void OdpojPred(IHrana h)
        {
            // List.Remove drops only the first matching reference and does nothing if the arc is
            // absent.
            predchozi.Remove(h);
        }

        /// <summary>
        /// Odebírání hran za místem.
        /// </summary>
        /// <param name="h"> 
        /// Hrana, která je odebírána z místa.
        /// </param>
        public void OdpojZa(IHrana h)
        {
            // Removes the first occurrence only; an arc attached twice needs two calls.
            nasledujici.Remove(h);
        }

        /// <summary>
        /// Přidání značky k místu.
        /// </summary>
        /// <param name="znacka"> 
        /// Název vkládané značky.
        /// </param>
        public void PridejZnacku(string znacka)
        {
            int n = 0;
            // A SortedList value cannot be bumped in place through an index, so the entry is
            // removed and re-added with the count plus one. Example: a place holding "a" twice
            // ends with "a" at 3.
            int i = tokens.IndexOfKey(znacka);
            if (i >= 0)
            {
                n = tokens.Values[i];
                tokens.RemoveAt(i);
            }
            // For a new token n is 0, so the pre-increment stores 1.
            tokens.Add(znacka, ++n);
        }

        /// <summary>
        /// Fukce pro odebrání značky z místa.
        /// </summary>
        /// <param name="znacka"> 
        /// Název odebrané značky.
        /// </param>
        public void OdeberZnacku( string znacka)
        {
            int n;
            // A missing token gives n = 0, so the call ends up changing nothing.
            if (!tokens.TryGetValue(znacka, out n))
            {
                n = 0;
            }
            // The key is always removed first and is re-added only while copies remain. The last
            // copy therefore deletes the key, which keeps every stored count at 1 or more.
            // Example: 2 becomes 1, and 1 disappears.
            tokens.Remove(znacka);
            if (n > 1)
            {
                tokens.Add(znacka, --n);
            }
        }

        /// <summary>
        /// Funkce pro vymazání všech značek v daném místě.
        /// </summary>
        public void SmazZnacky()
        {
            tokens.Clear();
        }

        /// <summary>
        /// Vrátí název daného místa.
        /// </summary>
        public Text Text
        {
            get { return t; }
        }

        /// <summary>
        /// Navrací obsah notace u místa, určující povolené barvy v daném místě.
        /// </summary>
        public string MnozinaBarev { get; set; }

        /// <summary>
        /// Vrací seznam všech značek umístěných v daném místě.
        /// </summary>
        public List<string> Znacky {
            get {
                var značky = new List<string>();
                // This expands the counts into one entry per copy, in sorted key order. Example:
                // {a:2, b:1} gives [a, a, b]. The result is a new list, so changing it does not
                // affect the tokens.
                for (int i = 0; i < tokens.Count; i++)
                {
                    // Counting down from value-1 to 0 runs exactly value times; the direction has
                    // no effect on the result.
                    for (int j = tokens.Values[i] - 1; j >= 0; j--)
                    {
                        značky.Add(tokens.Keys[i]);
                    }
                }
                return značky;
            }
        }

        /// <summary>
        /// Navrací název místa.
        /// </summary>
        public string Nazev{ get; set; }


        /// <summary>
        /// Vrací barvu písma daného textu.
        /// </summary>
        public Color BarvaPisma { get; set; }
        /// <summary>
        /// Vrací barvu pozadí méista.
        /// </summary>
        public Color BarvaMista { get; set; }
        /// <summary>
        /// Pokud Vyplnit je true místo se vykreslí celé vyplněné danou barvou,
        /// v opačném případě jen s barevným okrajem.
        /// </summary>
        public bool Vyplnit { get; set; }

        /// <summary>
        /// Nastavuje poloměr místa.
        /// </summary>
        public int Polomer { get; set; }
        /// <summary>
        /// Nastavuje a navrací unikátní číslo identifikující místo.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Indikuje zda místo prošlo nebo neprošlo verifikací.
        /// </summary>
        public bool ProsloVerifikaci { get; set; }

        /// <summary>
        /// Navrací seznam hran, které směřují z daného místa.
        /// </summary>
        public IHrana[] VychoziHrany
        {
            // ToArray returns a snapshot copy, so callers cannot change the internal list through
            // it.
            get { return nasledujici.ToArray(); }
        }

        /// <summary>
        /// Navrací seznam hran, které směřují do daného místa.
        /// </summary>
        public IHrana[] PrichoziHrany
        {
            // This is also a snapshot; it does not reflect arcs attached after the call.
            get { return predchozi.ToArray(); }
        }

        /// <summary>
        /// Navrací druh daného místa.
        /// </summary>
        public DruhMista Druh { get; set; }
        
        /// <summary>
        /// Funkce pro porovnání dvou míst.
        /// </summary>
        /// <param name="obj">
        /// Element, s nímž porovnáme aktuální element.
        /// </param>
        /// <returns>
        /// Záporné číslo pokud je obj větší.
        /// Kladné číslo pokud je obj menší.
        /// 0 pokud je obj stejný.
        /// </returns>
        public int CompareTo(object obj)
        {
            // The ordering is by ID only. A null argument throws instead of sorting first.
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            // This requires the exact runtime type CPNPlace, so a subclass instance passed in
            // throws ArgumentException.
            if (obj.GetType() != typeof(CPNPlace))
            {
                throw new ArgumentException();
            }
            
            // Int32.CompareTo returns only the sign of the difference, so the comparison cannot
            // overflow.
            return this.ID.CompareTo((obj as CPNPlace).ID);
        }

        /// <summary>
        /// Souřadnice místa na ose X.
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// Souřadnice místa na ose Y.
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        /// Stav konektového stavu místa.
        /// </summary>
        public string Stav { get; set; }

    }
}
