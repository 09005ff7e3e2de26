using System;
using System.Collections;
using System.Collections.Generic;

namespace NordaVan.ADS
{
    /// <summary>
    /// Utrideny obousměrný provazaný seznam.
    /// </summary>
    public class UtridenySeznam : IEnumerable
    {
        /// <summary>
        /// Ukazatel na první prvek seznamu.
        /// </summary>
        private UzelSeznamu<IComparable> prvni;

        /// <summary>
        /// Ukazatel na poslední prvek seznamu.
        /// </summary>
        private UzelSeznamu<IComparable> posledni;

        /// <summary>
        /// velikost seznamu
        /// </summary>
        public int Pocet { get; private set; }

        /// <summary>
        /// Vlastnost pro poskytnuti seznamu od prvni uzlu.
        /// </summary>
        public IEnumerable OdZacatku
        {
            get
            {
                // Enumeration is lazy and walks live nodes, so the list must not change while it
                // is enumerated.
                return this;
            }
        }

        /// <summary>
        /// Vlastnost pro poskytnuti seznamu od posledniho uzlu.
        /// </summary>
        public IEnumerable OdKonce
        {
            get
            {
                // This walks the Predchozi links from the last node and yields items in reverse
                // order.
                UzelSeznamu<IComparable> uzel = this.posledni;
                while (uzel != null)
                {
                    yield return uzel.Prvek;
                    uzel = uzel.Predchozi;
                }
                yield break;
            }
        }

        /// <summary>
        /// Konstruktor objektu tridy UtridenySeznam
        /// </summary>
        public UtridenySeznam()
        {
            this.Pocet = 0;
            this.prvni = null;
            this.posledni = null;
        }

        /// <summary>
        /// Metoda, ktera zjistuje, zdali se dany element nachazi v seznamu
        /// </summary>
        /// <param name="prvek">element, ktery se hleda</param>
        /// <returns></returns>
        public bool Obsahuje(IComparable prvek)
        {

            UzelSeznamu<IComparable> uzelSeznamu = this.prvni;
            while (uzelSeznamu != null)
            {
                // Membership uses Equals, not CompareTo. Items can compare equal in sort order and
                // still not be found.
                if (uzelSeznamu.Prvek.Equals(prvek)) return true;
                uzelSeznamu = uzelSeznamu.Dalsi;
            }
            return false;
        }

        /// <summary>
        /// Mtoda pro vlozeni elementu  seznamu
        /// </summary>
        /// <param name="prvek">element, ktery se vklada </param>
        public void Vloz(IComparable prvek)
        {
            UzelSeznamu<IComparable> uzelSeznamu = new UzelSeznamu<IComparable>(prvek);
            if (this.Pocet == 0) { this.prvni = uzelSeznamu; this.posledni = uzelSeznamu; }
            else
            {
                UzelSeznamu<IComparable> pozice = this.posledni;
                // The scan runs back from the end while the new item is smaller, that is while
                // CompareTo is negative, and equal items stop the scan. Ties therefore keep
                // insertion order. Example: inserting 4 into [1,3,5] stops at 3 and
                // lands between 3 and 5.
                while (pozice != null && prvek.CompareTo(pozice.Prvek) < 0)
                {
                    pozice = pozice.Predchozi;
                }
                // If pozice is null, the item is smaller than every element and becomes the new
                // head.
                if (pozice != null)
                {
                    if (pozice == this.posledni)
                    {
                        pozice.Dalsi = uzelSeznamu;
                        uzelSeznamu.Predchozi = pozice;
                        posledni = uzelSeznamu;
                    }
                    else
                    {
                        uzelSeznamu.Dalsi = pozice.Dalsi;
                        pozice.Dalsi = uzelSeznamu;
                        // This back link needs uzelSeznamu.Dalsi to be set first, as on line 717.
                        uzelSeznamu.Dalsi.Predchozi = uzelSeznamu;
                        uzelSeznamu.Predchozi = pozice;
                    }
                }
                else
                {
                    uzelSeznamu.Dalsi = prvni;
                    this.prvni.Predchozi = uzelSeznamu;
                    this.prvni = uzelSeznamu;
                }
            }
            this.Pocet++;
        }

        /// <summary>
        /// Metoda, pro odebrani elementu ze seznamu.
        /// </summary>
        /// <param name="prvek">element, ktery se ze seznamu odebira</param>
        public void Odeber(IComparable prvek)
        {
            UzelSeznamu<IComparable> uzel = this.prvni;
            while (uzel != null)
            {
                // Only the first equal item is removed. An item that is not present leaves the
                // list and Pocet unchanged.
                if (uzel.Prvek.Equals(prvek))
                {
                    // A single node leaves the list empty. Otherwise the head, the tail or an
                    // inner node is unlinked.
                    if (this.Pocet == 1) { this.prvni = null; this.posledni = null; }
                    else if (this.prvni == uzel) { uzel.Dalsi.Predchozi = null; this.prvni = uzel.Dalsi; }
                    else if (this.posledni == uzel) { uzel.Predchozi.Dalsi = null; this.posledni = uzel.Predchozi; }
                    else
                    {
                        uzel.Predchozi.Dalsi = uzel.Dalsi;
                        uzel.Dalsi.Predchozi = uzel.Predchozi;
                    }
                    this.Pocet--;
                    break;
                }
                uzel = uzel.Dalsi;
            }
        }

        /// <summary>
        /// implicitní vlastnost pro získání elementu na definovaném indexu
        /// </summary>
        /// <param name="index">index</param>
        /// <returns></returns>
        public IComparable this[int index]
        {
            get
            {
                // Indexing walks from the head, so each access costs up to Pocet steps.
                if (index < 0 || index >= this.Pocet) throw new IndexOutOfRangeException();
                int b = 0;
                UzelSeznamu<IComparable> uzel = this.prvni;
                while (b != index)
                {
                    b++;
                    uzel = uzel.Dalsi;
                }
                return uzel.Prvek;
            }
        }

        /// <summary>
        /// Metoda, ktera poskytuje seznam od prvni uzlu.
        /// </summary>
        /// <returns></returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            UzelSeznamu<IComparable> uzel = this.prvni;
            while (uzel != null)
            {
                yield return uzel.Prvek;
                uzel = uzel.Dalsi;
            }
            yield break;
        }
    }
}
