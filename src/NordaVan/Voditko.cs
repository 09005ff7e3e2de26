using System;
using System.ComponentModel;
using System.Drawing;

namespace NordaVan
{
    /// <summary>
    /// Vodicí čára na plátně, vodorovná nebo svislá.
    /// </summary>
    public class Voditko : IElementObrazu
    {
        /// <summary>
        /// Zda je voditko horizontální či vertikální.
        /// </summary>
        [Browsable(false)]
        public bool Horizontalni { get; private set; }

        /// <summary>
        /// Souřadnice daného voditka.
        /// </summary>
        [Browsable(false)]
        public int Souradnice { get; set; }

        /// <summary>
        /// Implicitní konstruktor. Voditko je inicializované jako vertikální
        /// na souřadnici 0.
        /// </summary>
        public Voditko()
        {
        }

        /// <summary>
        /// Primarní konstruktor voditka, ve kterém se určuje jeho orientace a souřadnice.
        /// </summary>
        /// <param name="horizontalni">Zda je voditko horizontální či vertikální.</param>
        /// <param name="souradnice">Souřadnice daného voditka.</param>
        public Voditko(bool horizontalni, int souradnice)
        {
            // The orientation is fixed after construction because its setter is private; only the
            // coordinate can be moved.
            this.Horizontalni = horizontalni;
            this.Souradnice = souradnice;
        }

        /// <summary>
        /// Primární funkce, která překrelsí voditko, které je vybráno XOR grafikou, na zadaný bod.
        /// </summary>
        /// <param name="gr">Grafika, do které má nakreslit voditko.</param>
        /// <param name="bod">Bod, na který se nakreslí XOR verze voditka.</param>
        public void VykresliXor(Graphics gr, Point bod)
        {
            // A horizontal guide uses only bod.Y and a vertical one only bod.X. The line spans the
            // visible clip bounds, so it covers the whole visible canvas whatever the scroll
            // position.
            if (this.Horizontalni)
            {
                Xor.DrawLine(gr, new Point((int)gr.VisibleClipBounds.Left, bod.Y), new Point((int)gr.VisibleClipBounds.Right, bod.Y));
               
            }
            else
            {
                Xor.DrawLine(gr, new Point(bod.X, (int)gr.VisibleClipBounds.Top), new Point(bod.X, (int)gr.VisibleClipBounds.Bottom));
            }
        }

        /// <summary>
        /// Pořadí voditka v hierarchii vykreslování.
        /// </summary>
        [Browsable(false)]
        public int PoradiVykresleni { get { return 1; } }

        /// <summary>
        /// Slouží pro zjištění, zda voditko, které se nabízí na testování je na souřadnicích, či v jejích blízkosti
        /// kliknutých myší.
        /// </summary>
        /// <param name="bod">Bod, který je parametrem kliknutí myší.</param>
        /// <returns>Zda voditko na bod myši určitě padá, nebo ne.</returns>
        public bool ObsahujeBod(Point bod)
        {
            if (this.Horizontalni)
            {
                // The grab tolerance is ±4 px inclusive, so a 9 px wide band. Example: a guide at
                // 100 is hit for Y from 96 to 104.
                if (bod.Y <= this.Souradnice + 4 && bod.Y >= this.Souradnice - 4)
                {
                    return true;
                }
                return false;
            }

            // The same ±4 px band, measured on X for a vertical guide.
            if (bod.X <= this.Souradnice + 4 && bod.X >= this.Souradnice -4)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Nakreslí voditko přes celou viditelnou oblast zadané grafiky.
        /// </summary>
        /// <param name="gr">Grafika, na kterou se voditko má nakreslit.</param>
        public void Vykresli(Graphics gr)
        {
            if (this.Horizontalni)
            {
                // The visible clip bounds are floats and are truncated to int for the line
                // endpoints.
                gr.DrawLine(Pens.LightGray, new Point((int)gr.VisibleClipBounds.Left, this.Souradnice), new Point((int)gr.VisibleClipBounds.Right, this.Souradnice));
            }
            else
            {
                gr.DrawLine(Pens.LightGray, new Point(this.Souradnice, (int)gr.VisibleClipBounds.Top), new Point(this.Souradnice, (int)gr.VisibleClipBounds.Bottom));
            }

        }

        /// <summary>
        /// Zvýrazní voditko.
        /// </summary>
        /// <param name="gr">Grafika na nímž se vykreslí zvýraznění.</param>
        /// <param name="barva">Barva, kterou se voditko zvýrazní</param>
        public void Zvyrazni(Graphics gr, Color barva)
        {
            // Seven strokes run from thin and opaque to wide and faint: pen width is i+2 (3..9 px)
            // and alpha is 255/i.
            for (int i = 1; i < 8; i++)
            {
                // A new Pen is created on each pass, and released after it.
                Pen p = new Pen(Color.FromArgb(255 / i, barva), i + 2);

                if (this.Horizontalni)
                {
                    gr.DrawLine(p, new Point((int)gr.VisibleClipBounds.Left, this.Souradnice), new Point((int)gr.VisibleClipBounds.Right, this.Souradnice));
                }
                else
                {
                    gr.DrawLine(p, new Point(this.Souradnice, (int)gr.VisibleClipBounds.Top), new Point(this.Souradnice, (int)gr.VisibleClipBounds.Bottom));
                }
                p.Dispose();

            }
        }

        /// <summary>
        /// Porovnávací operátor pro ordering.
        /// </summary>
        /// <param name="obj">Object, vůči kterému se srovnává.</param>
        /// <returns>Overwritnutý int, které se používá v srovnávači.</returns>
        public int CompareTo(object obj)
        {
            // Ordering is by drawing rank only, consistent with Text.CompareTo, so mixed elements
            // sort by layer.
            if ((obj as IElementObrazu).PoradiVykresleni < this.PoradiVykresleni)
            {
                return 1;
            }
            if ((obj as IElementObrazu).PoradiVykresleni > this.PoradiVykresleni)
            {
                return -1;
            }
            return 0;
        }
    }
}
