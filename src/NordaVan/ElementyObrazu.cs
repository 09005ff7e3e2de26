/*
 * Keeps every element of a picture in one sorted list and keeps guides (Voditko) in a second list
 * as well. It tracks the selected element and raises an event whenever the selection changes.
 * Inserting an arc or place also inserts its label texts into the same list, and removing it takes
 * them out again. Hit tests walk the list from its end, so the element drawn last, which is on
 * top, wins. Guides snap points to their coordinate and drag the vertices that lie on them.
 */
using System;
using System.Drawing;
using NordaVan.ADS;

namespace NordaVan
{
    public class ElementyObrazu
    {
        #region Události
        public event NoveOznaceniEventHandler NoveOznaceni;
        /// <summary>
        /// Raises the event only when there are subscribers; without the null check, an event with
        /// no handlers would throw.
        /// </summary>
        protected virtual void OnNoveOznaceni(EventArgs e)
        {
            if (NoveOznaceni != null)
            {
                NoveOznaceni(this, e);
            }
        }

        public event ZadneOznaceniEventHandler ZadneOznaceni;
        protected virtual void OnZadneOznaceni(EventArgs e)
        {
            if (ZadneOznaceni != null)
            {
                ZadneOznaceni(this, e);
            }
        }
        #endregion

        #region Atributy
        /// <summary>
        /// Holds every element, including guides and the label texts of arcs and places; its order
        /// is both the drawing order and the reverse of the hit-test order.
        /// </summary>
        private UtridenySeznam elementy;
        private Seznam<Voditko> voditka;
        private IElementObrazu oznaceni;
        #endregion

        #region Vlastnosti
        /// <summary>
        /// Counts VlozElement calls minus OdeberElement calls; label texts inserted alongside are
        /// not counted, so Pocet can be smaller than the number of entries in elementy.
        /// </summary>
        public int Pocet { get; private set; }

        public IElementObrazu Oznaceny
        {
            get { return oznaceni; }
            // Clearing a non-null selection raises ZadneOznaceni, and any other change raises
            // NoveOznaceni; assigning the current value again raises nothing.
            set
            {
                if (oznaceni != null && value == null)
                {
                    oznaceni = value;
                    OnZadneOznaceni(EventArgs.Empty);
                }
                else if (oznaceni != value)
                {
                    oznaceni = value;
                    OnNoveOznaceni(EventArgs.Empty);
                }
            }
        }

        public Seznam<Voditko> Voditka
        {
            get { return voditka; }
        }
        public UtridenySeznam Elementy
        {
            get { return elementy; }
        }
        #endregion

        #region Metody
        public ElementyObrazu()
        {
            elementy = new UtridenySeznam();
            voditka = new Seznam<Voditko>();

            Pocet = 0;
            // oznaceni is still null here, so this assignment raises no event.
            Oznaceny = null;
        }

        #region Práce s elementy
        /// <summary>
        /// Vloží element do kolekce
        /// </summary>
        public void VlozElement(IElementObrazu element)
        {
            elementy.Vloz(element);

            // Only the first matching branch runs: a guide also goes into voditka, an arc adds its
            // Text, and a place adds both Text and TextZnacky.
            if (element is Voditko)
            {
                voditka.Vloz((Voditko)element);
            }
            else if (element is IHrana)
            {
                elementy.Vloz(((IHrana)element).Text); //Text se vkládá zvlášt
            }
            else if (element is IMisto)
            {
                elementy.Vloz(((IMisto)element).Text); //Text se vkládá zvlášt
                elementy.Vloz(((IMisto)element).TextZnacky); //Text se vkládá zvlášt
            }

            Pocet++;
        }

        /// <summary>
        /// Odebere element od kolekce
        /// </summary>
        public void OdeberElement(IElementObrazu element)
        {
            // Mirrors VlozElement so that the texts inserted with an arc or place leave together
            // with it.
            elementy.Odeber(element);

            if (element is Voditko)
            {
                voditka.Odeber((Voditko)element);
            }
            else if (element is IHrana)
            {
                elementy.Odeber(((IHrana)element).Text);
            }
            else if (element is IMisto)
            {
                elementy.Odeber(((IMisto)element).Text);
                elementy.Odeber(((IMisto)element).TextZnacky);
            }

            Pocet--;
        }
        #endregion

        #region Najití elementu
        /// <summary>
        /// Vrací element nacházející se v daném bodě
        /// </summary>
        public IElementObrazu NajdiElement(Point bod)
        {
            // Walks from the top element downward and returns the first one containing the point,
            // or null if none does.
            foreach (IElementObrazu element in elementy.OdKonce)
            {
                if (element.ObsahujeBod(bod))
                {
                    return element;
                }
            }

            return null;
        }

        /// <summary>
        /// Vrací vrchol nacházející se v daném bodě
        /// </summary>
        public IVrchol NajdiVrchol(Point bod)
        {
            foreach (IElementObrazu element in elementy.OdKonce)
            {
                if (element is IVrchol && element.ObsahujeBod(bod))
                {
                    return element as IVrchol;
                }
            }

            return null;
        }
        public IElementObrazu NajdiZnacku(Point bod)
        {
            foreach (IElementObrazu element in elementy.OdKonce)
            {
                // Only Text elements with Znacka set qualify, so other texts at the same point are
                // passed over.
                if ((element is Text) && (element as Text).Znacka && element.ObsahujeBod(bod))
                {
                    return element as Text;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns free-standing texts (no Vlastnik), places, transitions, arcs and guides; texts
        /// owned by another element are skipped, so a click on a label falls through to the
        /// elements beneath it.
        /// </summary>
        public IElementObrazu NajdiKOdebrani(Point bod)
        {
            foreach (IElementObrazu element in elementy.OdKonce)
            {
                if ((element is Text) && ((element as Text).Vlastnik == null))
                {
                    if (element.ObsahujeBod(bod))
                    {
                        return element;
                    }
                }
                if (element is IMisto || element is IPrechod || element is IHrana || element is Voditko)
                {
                    if (element.ObsahujeBod(bod))
                    {
                        return element;
                    }
                }
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Each guide that contains the point overrides one coordinate, and a later guide overrides
        /// an earlier one of the same orientation. Example: (10,20) under a horizontal guide at 25
        /// and a vertical guide at 12 becomes (12,25).
        /// </summary>
        public Point NajdiBodDleVodítek(Point bod)
        {
            Point vysl = new Point(bod.X, bod.Y);

            foreach (Voditko voditko in voditka.OdZacatku)
            {
                if (voditko.ObsahujeBod(bod))
                {
                    if (voditko.Horizontalni) //Je-li vodítko horizontální, bod je na něj přichycen na y ose.
                    {
                        vysl.Y = voditko.Souradnice;
                    }
                    else
                    {
                        vysl.X = voditko.Souradnice;
                    }
                }
            }

            return vysl;
        }

        public void PosunElementyNaVoditku(Voditko voditko, Point novaPozice)
        {
            foreach (IElementObrazu element in elementy.OdZacatku)
            {
                if (element is IVrchol) //Je-li element vrchol, posune se
                {
                    // Matches vertices against the guide's Souradnice at the time of the call,
                    // using exact equality; the guide's own coordinate is not changed here.
                    if (voditko.Horizontalni && voditko.Souradnice == ((IVrchol)element).Y)
                    {
                        ((IVrchol)element).Y = novaPozice.Y;
                    }
                    if (!voditko.Horizontalni && voditko.Souradnice == ((IVrchol)element).X)
                    {
                        ((IVrchol)element).X = novaPozice.X;
                    }
                }
                // Arcs move their own points through PosunBoduDleVoditka rather than by this
                // exact-match test.
                if (element is IHrana) //Je-li element hrana, posune se každý bod
                {
                    (element as IHrana).PosunBoduDleVoditka(voditko, novaPozice);
                }
            }
        }

        public void Vykresli(System.Drawing.Graphics gr)
        {
            foreach (IElementObrazu element in elementy.OdZacatku)
            {
                // The highlight is painted before the element itself, so it sits underneath the
                // element.
                if (element == Oznaceny)
                {
                    element.Zvyrazni(gr, Color.FromArgb(128, 128, 255));
                }

                element.Vykresli(gr);
            }
        }

        /// <summary>
        /// Same pass as Vykresli, but it highlights transitions whose Proveditelny is set instead
        /// of the selection.
        /// </summary>
        public void VykresliEvoluci(System.Drawing.Graphics gr)
        {
            foreach (IElementObrazu element in elementy.OdZacatku)
            {
                if (element is IPrechod && (element as IPrechod).Proveditelny)
                {
                    element.Zvyrazni(gr, Color.FromArgb(54, 219, 50));
                }

                element.Vykresli(gr);
            }
        }
        #endregion
    }
}
