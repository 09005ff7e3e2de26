using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Xml.Serialization;

namespace NordaVan
{
    /// <summary>
    /// Třída definující strukturu veškerého textu v programu. Počínaje jménem úrovně, konče inskripcí na hraně.
    /// </summary>
    public class Text : IElementObrazu
    {
        /// <summary>
        /// Velikost textu v pixelech.
        ///
        /// Velikost textu se vypočítá z délky textu při každém jeho vykreslení.
        /// </summary>
        private SizeF velikost;

        /// <summary>
        /// Formát vypisovaného textu.
        /// </summary>
        private StringFormat format;

        /// <summary>
        /// Písmo textu.
        /// </summary>
        private Font pismo;


        /// <summary>
        /// The text colour, which the Barva setter always keeps fully opaque.
        /// </summary>
        private Color barva;

        /// <summary>
        /// Obsah textu.
        /// </summary>
        private string obsah;

        /// <summary>
        /// Pevně daná X souřadnice, která nezávisí na referenčním bodu textu,
        /// která je kombe dualitou ve vztahu k parametru text.Posun.
        /// </summary>
        private int x;

        /// <summary>
        /// Pevně daná Y souřadnice, která nezávisí na referenčním bodu textu,
        /// která je kombe dualitou ve vztahu k parametru text.Posun.
        /// </summary>
        private int y;

        /// <summary>
        /// Uchovává počet řádků textu.
        /// </summary>
        private int pocetRadku;

        /// <summary>
        /// Barva textu. Pokud barva není plně neprůhledná, uloží se její plně neprůhledná varianta.
        /// </summary>
        [Category("Vizuální úpravy")]
        public Color Barva
        {
            get { return barva; }
            set
            {
                // A colour with any transparency is forced to alpha 255 with the same RGB.
                // Example: ARGB(128,10,20,30) is stored as (255,10,20,30).
                if (value.A == Byte.MaxValue)
                {
                    barva = value;
                }
                else
                {
                    barva = Color.FromArgb(Byte.MaxValue, value);
                }
            }
        }

        /// <summary>
        /// Obsah textu.
        /// </summary>
        [Category("Vizuální úpravy")]
        public string Obsah
        {
            get { return obsah; }
            set
            {
                // The content is changed through this setter only while the text has no owner;
                // with an owner set, the assignment is ignored. NastavObsah bypasses this rule.
                if (Vlastnik == null)
                {
                    // The two-character sequence backslash-n typed by the user becomes a real line
                    // break, so "a\\nb" is stored as two lines.
                    string temp = value.Replace("\\n", "\n");

                    // A value that fails the character check is dropped entirely, and the previous
                    // content and line count stay as they were.
                    if (Verifikace.SlabsiKontrolaPovolenychZnaku(temp))
                    {
                        obsah = temp;
                        // The line count is the number of newlines plus one, so "a\nb\nc" gives 3.
                        // It is never 0 after a successful set, which matters because drawing
                        // divides by it.
                        int i = 1;
                        foreach (char c in obsah.ToCharArray())
                        {
                            if (c == '\n')
                            {
                                i++;
                            }
                        }
                        pocetRadku = i;
                    }
                }
            }
        }

        /// <summary>
        /// Pevně daná X souřadnice, která nezávisí na referenčním bodu textu,
        /// která je kombe dualitou ve vztahu k parametru text.Posun.
        /// </summary>
        [Category("Umístění")]
        public int X
        {
            get { return x; }
            set {
                x = value;
                if (Vlastnik != null)
                {
                    // The offset and X are kept in step: Posun.X = owner reference X − X.
                    // AktualizaceSouradnic inverts this, so the two must change together.
                    Posun = new Point(Vlastnik.ReferencniBod.X - x, Posun.Y);
                }
            }
        }

        /// <summary>
        /// Pevně daná Y souřadnice, která nezávisí na referenčním bodu textu,
        /// která je kombe dualitou ve vztahu k parametru text.Posun.
        /// </summary>
        [Category("Umístění")]
        public int Y
        {
            get { return y; }
            set
            {
                y = value;
                if (Vlastnik != null)
                {
                    // The mirror of the X setter: Posun.Y = owner reference Y − Y.
                    Posun = new Point(Posun.X, Vlastnik.ReferencniBod.Y - y);
                }
            }
        }

        /// <summary>
        /// Posun textu od svého vlastníka. Parametr je nastaven,
        /// pouze pokud text je umístěn na místě nebo přechodu.
        /// </summary>
        [Browsable(false)]
        public Point Posun { get; set; }

        /// <summary>
        /// Pokud je true, tento text vypadá jako označení značky v místě,
        /// pokud vlastník je umístěn v síti.
        /// </summary>
        [Browsable(false)]
        public bool Znacka { get; set; }

        /// <summary>
        /// Uchovává vlastníka, pokud text je umístěn na místě nebo
        /// přechodu.
        /// </summary>
        [Browsable(false)]
        public IVlastnikTextu Vlastnik { get; set; }

        /// <summary>
        /// Inicializuje novou instanci třídy Text, která je prázdný.
        /// </summary>
        public Text()
        {
            format = new StringFormat();
            format.LineAlignment = StringAlignment.Near;
            format.Alignment = StringAlignment.Near;
            // The font size is in pixels, so the measured size does not depend on the screen DPI.
            pismo = new Font("Calibri", 15, GraphicsUnit.Pixel);
            // Goes through the property so the opacity rule applies from the start.
            Barva = Color.Black;
            Znacka = false;
        }

        /// <summary>
        /// Překreslí text, který je právě přesouván.
        /// </summary>
        /// <param name="gr">Grafika, do které se nakreslí.</param>
        /// <param name="referencni">Reference, z níž kreslit text.</param>
        /// <param name="bod">Bod, na který je text přesouván.</param>
        /// <param name="zoom">Koeficient přiblížení.</param>
        public void VykresliXor(Graphics gr, Point referencni, Point bod, float zoom)
        {
            // The XOR line runs from the reference point to the drag point; drawing it again at
            // the same place erases it.
            Xor.DrawLine(gr, referencni, bod);
            if (Vlastnik != null)
            {
                // An owned text is centred on the point, so the box spans half the zoomed size on
                // each side. Example: width 40 at zoom 2 gives ±40 px.
                Xor.DrawRectangle(gr, new Point(bod.X - (int)(velikost.Width * zoom / 2f), bod.Y - (int)(velikost.Height * zoom / 2f)), new Point(bod.X + (int)(velikost.Width * zoom / 2f), bod.Y + (int)(velikost.Height * zoom / 2f)));
            }
            else
            {
                // A free text is anchored on its first line: the box starts one line height (total
                // height / line count) above the point and extends down for the remaining lines.
                Xor.DrawRectangle(gr, new Point(bod.X, bod.Y - (int)(velikost.Height * zoom / pocetRadku)), new Point(bod.X + (int)(velikost.Width * zoom), bod.Y + (int)((velikost.Height - velikost.Height / pocetRadku) * zoom)));
            }

        }
        /// <summary>
        /// Nastaví vlastní souřadnice textu na základě posunu.
        /// 
        /// Používá se pro účel animování vlastníka textu a automatické aktualizování X a Y.
        /// </summary>
        public void AktualizaceSouradnic()
        {
            if (Vlastnik != null)
            {
                // Recomputes X and Y from the owner's current reference point and the stored
                // offset, so the label follows its owner when the owner moves.
                X = Vlastnik.ReferencniBod.X - Posun.X;
                Y = Vlastnik.ReferencniBod.Y - Posun.Y;
            }
        }

        /// <summary>
        /// Nastaví obsah textu, aniž by narušovala základní omezení,
        /// která ukládá textu setter.
        /// </summary>
        /// <param name="napis">Obsah, do kterého text uloží atribut obsah.</param>
        public void NastavObsah(string napis)
        {
            // Stores the content as given. This skips the owner rule, the newline conversion and
            // the character check, and it leaves pocetRadku as it was.
            obsah = napis;
        }

        /// <summary>
        /// Pořadí vykreslování.
        /// </summary>
        [Browsable(false)]
        public int PoradiVykresleni { get { return Znacka ? 5 : 4; } }

        /// <summary>
        /// Zjistí, zda text je kliknut.
        /// </summary>
        /// <param name="bod">Bod, který programu říká, kam bylo kliknuto.</param>
        /// <returns>Return, zda na daný element se na síti kliklo.</returns>
        public bool ObsahujeBod(Point bod)
        {
            // Syncs with the owner first so the hit test uses its current position.
            this.AktualizaceSouradnic();

            if (Vlastnik != null)
            {
                // The hit box uses the size from the last Vykresli or Zvyrazni call; before the
                // first draw the size is zero and only the exact point can match.
                if (bod.X >= X - velikost.Width / 2f &&
                    bod.X <= X + velikost.Width / 2 &&
                    bod.Y >= Y - velikost.Height / 2 &&
                    bod.Y <= Y + velikost.Height / 2)
                {
                    return true;
                }
                return false;
            }

            // The box for a free text matches the layout used in Vykresli: it starts one line
            // height above Y and extends down for the remaining lines.
            if (bod.X >= X &&
                bod.X <= X + velikost.Width &&
                bod.Y >= Y - velikost.Height / pocetRadku &&
                bod.Y <= Y + velikost.Height - velikost.Height / pocetRadku)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// Nakresli text do plátna.
        /// </summary>
        /// <param name="gr">Grafika, do níž se kreslí.</param>
        public void Vykresli(Graphics gr)
        {
            AktualizaceSouradnic();

            // The size is measured on every draw and cached for the XOR outline and the hit test,
            // so those reflect the most recently drawn content.
            velikost = gr.MeasureString(Obsah, pismo);

            if (Znacka)
            {
                // The token background is filled before the string so the text stays visible on
                // top of it.
                using (Brush pozadi = new SolidBrush(Color.FromArgb(54, 219, 50)))
                    gr.FillRectangle(pozadi, X - velikost.Width / 2, Y - velikost.Height / 2, velikost.Width, velikost.Height);
            }

            using (Brush stetec = new SolidBrush(Barva))
            if (Vlastnik != null)
            {
                gr.DrawString(Obsah, pismo, stetec, X - velikost.Width / 2, Y - velikost.Height / 2, format);
            }
            else
            {
                // Y marks the baseline area of the first line, so drawing starts one line height
                // above Y.
                gr.DrawString(Obsah, pismo, stetec, X, Y - velikost.Height / pocetRadku, format);
            }

        }

        /// <summary>
        /// Zvýraznění textu , pokud na něj bylo kliknuto.
        /// </summary>
        /// <param name="gr">Grafika, do které se zvýraznění kreslí.</param>
        /// <param name="barva">Barva, kterou se zvýraznění provede.</param>
        public void Zvyrazni(Graphics gr, Color barva)
        {
            var p = new Pen(barva, 3);
            // Inset alignment keeps each stroke inside its rectangle, so the growing rectangles do
            // not overlap each other's strokes.
            p.Alignment = PenAlignment.Inset;
            this.AktualizaceSouradnic();

            velikost = gr.MeasureString(Obsah, pismo);

            // Seven rings grow by 1 px each while alpha falls as 255/i (255, 127, 85, … 36), which
            // gives a fading glow.
            for (int i = 1; i < 8; i++)
            {
                Brush stetec = new SolidBrush(Color.FromArgb(255 / i, barva));
                p.Brush = stetec;

                if (Vlastnik != null)
                {
                    gr.DrawRectangle(p, X - i - velikost.Width / 2f, Y - i - velikost.Height / 2f,
                                             2 * i + velikost.Width, 2 * i + velikost.Height);
                }
                else
                {
                    gr.DrawRectangle(p, X - i, Y - i - velikost.Height / pocetRadku,
                                             2 * i + velikost.Width, 2 * i + velikost.Height);
                }
                // The pen only refers to its brush, so the brush is released after its last use.
                stetec.Dispose();
            }
            p.Dispose();
        }

        /// <summary>
        /// Pořadí vykreslování textu.
        /// </summary>
        /// <param name="obj">Element, s id vykreslování které porovnáváme.</param>
        /// <returns>stejné 0;;; vyšší id vykreslování 1;;; nižší id vykreslování -1</returns>
        public int CompareTo(object obj)
        {
            // Ordering is by drawing rank only, not by content or position. An argument that is
            // not an IElementObrazu makes the cast null, and the member access then throws
            // NullReferenceException.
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
