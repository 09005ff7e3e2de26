using System;
using System.Collections.Generic;
using NordaVan;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Structures
{
    /// <summary>
    /// Reprezentuje hranu v Petriho síti, které může mít
    /// určitou šířku a může na něm být uvedena inskripce pro jednotlivá místa připojených k ní.
    /// </summary>
    public partial class CPNArc : IHrana
     {
         /// <summary>
         /// Reference, která reprezentuje začátek hrany nebo lomeno hranu.
         /// </summary>
        private IVrchol vstup;

         /// <summary>
         /// Reference, která reprezentuje konec hrany s hrotem.
         /// </summary>
        private IVrchol vystup;

        /// <summary>
        /// Inicializuje novou instanci třídy CPNArc, která navazuje
        /// na dané místo a přechod v Petriho síti.
        /// Smí existovat pouze v Petriho síti.
        /// </summary>
        public CPNArc(IMisto vstupni, IPrechod vystupni)
        {
            // The first argument is the vertex the arc enters (CilovyVrchol), the second the one it
            // leaves (VychoziVrchol): this overload makes a transition→place arc, the one below a
            // place→transition arc. Together they ensure an arc always links one place with one
            // transition, never two of the same kind.
            vstup = vstupni;
            vystup = vystupni;
            // The inscription label is created once here, so Text is never null for a constructed
            // arc.
            inskripce = new Text();
        }

        /// <summary>
        /// Inicializuje novou instanci třídy CPNArc, která navazuje
        /// na dané místo a přechod v Petriho síti.
        /// Smí existovat pouze v Petriho síti.
        /// </summary>
        public CPNArc(IPrechod vstupni, IMisto vystupni)
        {
            // In this direction the transition is stored in vstup and the place in vystup.
            vstup = vstupni;
            vystup = vystupni;
            // This is a separate Text instance per arc, so moving one inscription does not move
            // another.
            inskripce = new Text();
        }

        /// <summary>
        /// Text inskripce hrany.
        /// </summary>
        private Text inskripce;

        /// <summary>
        /// Vrátí objekt obsahující veškeré informace týkající se zobrazování textu inskripce.
        /// </summary>
        public Text Text
        {
            // Returns the same instance every time; callers edit the inscription through this
            // reference.
            get { return inskripce; }
        }
        /// <summary>
        ///  Funkce (property) pro nastavení nebo načtení šířky hrany v pixelech.
        /// </summary>
        public int Sirka { get; set; }


        /// <summary>
        /// Nastavení nebo navracení jednoznačného identifikačního čísla hrany.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Nastavení nebo navracení druhu hrany.
        /// </summary>
        public DruhyHrany Druh { get; set; }

        /// <summary>
        /// Nastavuje nebo navrací barvu hrany.
        /// </summary>
        public Color BarvaHrany { get; set; }

        /// <summary>
        /// Navracení nebo nastavení seznamu vnitřních bodů hrany
        /// (reference získávaná při posouvání hrany).
        /// </summary>
        public List<VnitrniBod> VnitrniBody { get; set; }

        /// <summary>
        /// Nastavení nebo navracení existenčního kvantifikátoru, který zastává
        /// v této implementaci roli inskripce.
        /// </summary>
        public string Prom { get; set; }

        /// <summary>
        /// Nastavení nebo navracení existenčního kvantifikátoru, který zastává
        /// v této implementaci roli notace pro podmínku.
        /// </summary>
        public string Kdyz { get; set; }

        /// <summary>
        /// Nastavení nebo navracení existenčního kvantifikátoru, který zastává
        /// v této implementaci roli notace pokud vyhoví daná podmínka.
        /// </summary>
        public string Potom { get; set; }

        /// <summary>
        /// Nastavení nebo navracení existenčního kvantifikátoru, který zastává
        /// v této implementaci roli notace jinak.
        /// </summary>
        public string Jinak { get; set; }

        /// <summary>
        /// Nastavení nebo navracení existenčního kvantifikátoru, který zastává
        /// v této implementaci roli notace proměnné.
        /// </summary>
        public string Var { get; set; }

        /// <summary>
        /// Nastavení nebo navracení existenčního kvantifikátoru, který zastává
        /// v této implementaci roli notace hodnoty.
        /// </summary>
        public string Val { get; set; }

        /// <summary>
        /// Nastavení nebo navracení existenčního kvantifikátoru, který zastává
        /// v této implementaci roli notace barvy.
        /// </summary>
        public string Col { get; set; }

        /// <summary>
        /// Indikuje zda hrana prošla verifikací.
        /// </summary>
        public bool ProslaVerifikaci { get; set; }

        /// <summary>
        /// Navracení výchozího vrcholu hrany.
        /// </summary>
        public IVrchol VychoziVrchol
        {
            // Returns the vertex stored as vystup, the second constructor argument.
            get { return vystup; }
        }

        /// <summary>
        /// Navracení cílového vrcholu hrany.
        /// </summary>
        public IVrchol CilovyVrchol
        {
            // Returns the vertex stored as vstup, the first constructor argument.
            get { return vstup; }
        }

        /// <summary>
        /// Funkce pro porovnání dvou hran.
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
            // Arcs are ordered by ID alone, and a null argument throws ArgumentNullException.
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            // Only an exact CPNArc is accepted; any other runtime type throws ArgumentException.
            if (obj.GetType() != typeof(CPNArc))
            {
                throw new ArgumentException();
            }

            // Returns the sign of the ID comparison and cannot overflow.
            return this.ID.CompareTo((obj as CPNArc).ID);
        }
    }
}
