using System;
using System.Collections.Generic;
using System.Linq;
using NordaVan;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Structures
{
    /// <summary>
    /// Reprezentuje přechod v Petriho síti, které může mít
    /// určitou délku a šířku a může na něm být uvedena guarda,
    /// tedy notace k danému přechodu.
    /// </summary>
     public partial class CPNTransition : IPrechod
    {
        /// <summary>
        /// Všechny předcházející hrany, které končí v tomto přechodu jsou uloženy v tomto neočíslovaném seznamu.
        /// </summary>
        private List<IHrana> predchozi ;

        /// <summary>
        /// Všechny následující hrany, které začínají v tomto přechodu jsou uloženy v tomto neočíslovaném seznamu.
        /// </summary>
        private List<IHrana> nasledujici;

        /// <summary>
        /// Inicializuje novou instanci třídy CPNTransition, která je prázdná.
        /// </summary>
        public CPNTransition()
        {
            // Lists of arcs ending in and starting from this transition. They start empty and are
            // changed only through the Napoj/Odpoj methods.
            predchozi = new List<IHrana>();
            nasledujici = new List<IHrana>();
        }
                
        /// <summary>
        /// Vkládání hran před přechod.
        /// </summary>
        /// <param name="h"> 
        /// Hrana, která je vkládána před přechod.
        /// </param>
        public void NapojPred(IHrana h)
        {
            // There is no check for a duplicate or for the arc's actual endpoints; the caller
            // keeps the two lists consistent.
            predchozi.Add(h);
        }

        /// <summary>
        /// Vkládání hran za přechod.
        /// </summary>
        /// <param name="h"> 
        /// Hrana, která je vkládána za přechod.
        /// </param>
        public void NapojZa(IHrana h)
        {
            // The same arc can be appended more than once; nothing prevents it.
            nasledujici.Add(h);
        }
        /// <summary>
        /// Odebírání hran před přechodem.
        /// </summary>
        /// <param name="h"> 
        /// Hrana, která je odebírána z přechodu.
        /// </param>
        public void OdpojPred(IHrana h)
        {
            // Removes only the first matching reference; an absent arc is silently ignored.
            predchozi.Remove(h);
        }

        /// <summary>
        /// Odebírání hran za přechodem.
        /// </summary>
        /// <param name="h"> 
        /// Hrana, která je odebírána z přechodu.
        /// </param>
        public void OdpojZa(IHrana h)
        {
            // Removes the first occurrence only; an arc that was never attached leaves the list
            // unchanged.
            nasledujici.Remove(h);
        }
        
        /// <summary>
        /// Navrací nebo nastavující název přechodu.
        /// </summary>
        public String Nazev{ get; set; }

        /// <summary>
        /// Navrací nebo nastavující barvu písma daného přechodu.
        /// </summary>
        public Color BarvaPisma { get; set; }
        /// <summary>
        /// Navrací nebo nastavující barvu přechodu.
        /// </summary>
        public Color BarvaPrechodu { get; set; }
        /// <summary>
        /// Pokud jeho hodnota je nastavena na true místa se
        /// budou přechodem provádět proveditelnými hranami
        /// dokag bude značek v místech dostačující.
        /// </summary>
        public bool Proveditelny { get; set; }
        /// <summary>
        /// Navrací nebo nastavující šířku přechodu.
        /// </summary>
        public int Sirka { get; set; }
        /// <summary>
        /// Navrací nebo nastavující výšku přechodu.
        /// </summary>
        public int Vyska { get; set; }
        /// <summary>
        /// Pokud Vyplnit je true přechod se vykreslí celý vyplněný danou barvou,
        /// v opačném případě jen s barevným okrajem.
        /// </summary>
        public bool Vyplnit { get; set; }
        /// <summary>
        /// Navrací nebo nastavující identifikační číslo přechodu.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Indikuje zda přechod prošel nebo neprošel verifikací.
        /// </summary>
        public bool ProselVerifikaci { get; set; }

        /// <summary>
        /// Navrací nebo nastavuje stav Konekčního stavu.
        /// </summary>
        public string Stav { get; set; }

        /// <summary>
        /// Navrací nebo nastavuje druh přechodu.
        /// </summary>
        public DruhPrechodu Druh { get; set; }


        /// <summary>
        /// Navrací pole hran, které vychází z daného přechodu.
        /// </summary>
        public IHrana[] VychoziHrany
        {
            // Returns a fresh array each call, so the caller cannot change the internal list
            // through it.
            get { return nasledujici.ToArray(); }
        }


        /// <summary>
        /// Navrací pole hran, které končí v daném přechodu.
        /// </summary>
        public IHrana[] PrichoziHrany 
        {
            // This is a snapshot copy; arcs connected later do not appear in it.
            get { return predchozi.ToArray(); }
        }

        /// <summary>
        /// Funkce pro porovnání dvou přechodů.
        /// </summary>
        /// <param name="obj">
        /// Element, s nímž porovnáme aktuální element.
        ///</param>
        /// <returns>
        /// Záporné číslo pokud je obj větší.
        /// Kladné číslo pokud je obj menší.
        /// 0 pokud je obj stejný.
        /// </returns>
        public int CompareTo(object obj)
        {
            // The order is by ID alone, and a null argument throws ArgumentNullException.
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            // This is an exact type match, so even a derived transition class is rejected with
            // ArgumentException.
            if (obj.GetType() != typeof(CPNTransition))
            {
                throw new ArgumentException();
            }

            // Returns the sign of the ID comparison; equal IDs give 0 even for different objects.
            return this.ID.CompareTo((obj as CPNTransition).ID);
        }

        /// <summary>
        /// Souřadnice přechodu na ose X.
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// Souřadnice přechodu na ose Y.
        /// </summary>
        public int Y { get; set; }

    }
}
