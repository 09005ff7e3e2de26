using System;
using System.Linq;
using System.Drawing;

namespace NordaVan
{
    /// <summary>
    /// Podkladovy a reprezentujici element Logicke strukturu. V diagramu se zobrazuje jako vysej obdely, ktery je vyplnen bilou barvou. Jeho nazev (jde se změnit) je umisten do stredu.
    /// </summary>
    public class Prechod : Vrchol, IPrechod
    {

        private DruhPrechodu druh;
        private Color barvaPrechodu;
        private Color barvaPisma;
        private Font pismo;
        private String nazev;
        private int x, y, vyska, sirka;
        private StringFormat format;

        /// <summary>
        /// Implicitni konstruktor objektu třídy Prechod
        /// </summary>
        public Prechod()
        {


            // The size is in pixels, not points, so the label size does not change with screen
            // DPI.
            this.pismo = new Font("Calibri", 15, GraphicsUnit.Pixel);
            this.BarvaPisma = Color.Black;
            this.BarvaPrechodu = Color.Black;
            this.Vyplnit = false;
            // The fields are set directly because the Sirka and Vyska setters would walk the
            // attached edges and recompute their intersections.
            this.sirka = 30; this.vyska = 50;
            this.druh = DruhPrechodu.standardni;
            this.format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            this.ProselVerifikaci = true;
            // Nazev is still null here, and the Druh setter reads Nazev, so a name must be set
            // before Druh is assigned.
            this.Stav = "fresh";
        }

        /// <summary>
        /// Zvyrazni prechod jako chybny, pokud neprosel verifikaci
        /// </summary>
        /// <param name="gr">kam se bude vykreslovat</param>
        /// <param name="barva">kterou barvou se zvyraznuje</param>
        private void ZvyrazniJakoChybu(Graphics gr, Color barva)
        {
            // Draws a red frame just outside the outline. For X 100 and Sirka 30 the body spans 85
            // to 115 and this frame starts at 83 with width 34.
            Pen pero = new Pen(barva, 3);
            pero.Alignment = System.Drawing.Drawing2D.PenAlignment.Outset;
            // Setting the brush replaces the pen colour with the same colour at alpha 200.
            Brush stetec = new SolidBrush(Color.FromArgb(200, barva));
            pero.Brush = stetec;
            gr.DrawRectangle(pero, this.X - 1 - this.Sirka / 2 - 1, this.Y - 1 - this.Vyska / 2 - 1, this.Sirka + 4, this.Vyska + 4);
            // The pen only refers to its brush, so the brush is released after the pen's last use.
            pero.Dispose();
            stetec.Dispose();
        }

        /// <summary>
        /// implicitní vlastnost pro získání a nastavení názvu prechodu
        /// </summary>
        [System.ComponentModel.Category("Vizuální úpravy")]
        public string Nazev
        {
            get { return this.nazev; }
            set
            {
                // A typed "\n" becomes a real line break, so a name can span several lines.
                String nazev = value.Replace("\\n", "\n");
                // A name that fails the character check is ignored silently, and the old name
                // stays.
                if (Verifikace.SlabsiKontrolaPovolenychZnaku(nazev)) this.nazev = nazev;
            }

        }

        /// <summary>
        /// implicitní vlastnost pro nastavení a získání barvy písma názvu prechodu
        /// </summary>
        [System.ComponentModel.Category("Vizuální úpravy")]
        public Color BarvaPisma
        {
            get
            {
                return this.barvaPisma;
            }
            set
            {
                // Colours are always stored opaque. A colour with alpha 128 and RGB 255,0,0 is
                // stored with alpha 255 and the same RGB.
                if (value.A == 255) this.barvaPisma = value;
                else this.barvaPisma = Color.FromArgb(255, value);
            }
        }

        /// <summary>
        /// implicitní vlastnost pro nastavení a získání barvy prechodu
        /// </summary>
        [System.ComponentModel.Category("Vizuální úpravy")]
        public Color BarvaPrechodu
        {
            get
            {
                return this.barvaPrechodu;
            }
            set
            {
                if (value.A == 255) this.barvaPrechodu = value;
                else this.barvaPrechodu = Color.FromArgb(255, value);
            }
        }

        /// <summary>
        /// implicitní vlastnost pro nastavení a získání vyplnění prechodu
        /// </summary>
        [System.ComponentModel.Category("Vizuální úpravy")]
        public bool Vyplnit { get; set; }

        /// <summary>
        /// implicitní vlastnost pro nastavení a získání šířky prechodu
        /// </summary>
        [System.ComponentModel.Category("Vizuální úpravy")]
        public int Sirka
        {
            get { return this.sirka; }
            set
            {
                // Each attached edge must be told about the new size, because its end point lies
                // on the outline. Every edge here is expected to be a Hrana; any other IHrana
                // casts to null.
                if (value != sirka)
                {
                    this.sirka = value;
                    Hrana h;
                    foreach (IHrana i in PrichoziHrany)
                    {
                        h = i as Hrana;
                        h.NajdiSiPrusecik();
                    }
                    foreach (IHrana i in VychoziHrany)
                    {
                        h = i as Hrana;
                        h.NajdiSiPrusecik();
                    }
                }
            }
        }

        /// <summary>
        /// implicitní vlastnost pro nastavení a získání výšky prechodu
        /// </summary>
        [System.ComponentModel.Category("Vizuální úpravy")]
        public int Vyska
        {
            get { return this.vyska; }
            set
            {
                if (value != vyska)
                {
                    this.vyska = value;
                    Hrana h;
                    foreach (IHrana i in PrichoziHrany)
                    {
                        h = i as Hrana;
                        h.NajdiSiPrusecik();
                    }
                    foreach (IHrana i in VychoziHrany)
                    {
                        h = i as Hrana;
                        h.NajdiSiPrusecik();
                    }
                }
            }
        }

        /// <summary>
        /// implicitní vlastnost pro určení schopnosti provedení prechodu ve Stavovém prostoru
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool Proveditelny { get; set; }

        /// <summary>
        /// implicitní vlastnost pro zjištění, zda prošel verifikací
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool ProselVerifikaci { get; set; }

        /// <summary>
        /// implicitní vlastnost pro nastavení a získání druhu prechodu
        /// </summary>
        [System.ComponentModel.Category("Druh")]
        public DruhPrechodu Druh
        {
            get
            {
                return druh;
            }
            set
            {
                this.druh = value;
                // The first character of the name acts as the kind prefix: d, a, s or t. For
                // example, "t3" set to odesilaci becomes "s3". An empty name has no c[0] to
                // replace.
                char[] c = this.Nazev.ToCharArray();
                switch (value)
                {
                    case DruhPrechodu.rozhodovaci:
                        {
                            c[0] = 'd';
                            break;
                        }
                    case DruhPrechodu.asistencni:
                        {
                            c[0] = 'a';
                            break;
                        }
                    case DruhPrechodu.odesilaci:
                        {
                            c[0] = 's';
                            break;
                        }
                    case DruhPrechodu.standardni:
                        {
                            c[0] = 't';
                            break;
                        }


                }
                // This assignment goes through the Nazev setter. If the character check fails, the
                // kind changes but the name keeps its old prefix.
                Nazev = new string(c);
            }
        }

        /// <summary>
        /// Metoda, ktera slouzi pro vykreslovani prechodu pri vyberu vice elementu
        /// </summary>
        /// <param name="gr">kam se bude objekt vykreslovat</param>
        /// <param name="bod">bod diagramu, kde se prechod ma vykreslit</param>
        /// <param name="zoom">faktor zvetseni</param>
        public void VykresliXor(Graphics gr, Point bod, float zoom)
        {
            // The outline is scaled by zoom around the given point. For point (200,100), a 30×50
            // transition and zoom 2, the corners are (170,50) and (230,150).
            Xor.DrawRectangle(gr, new Point((int)(bod.X - this.Sirka * zoom / 2f), (int)(bod.Y - this.Vyska * zoom / 2f)), new Point((int)(bod.X + this.Sirka * zoom / 2f), (int)(bod.Y + this.Vyska * zoom / 2f)));
        }

        #region IVrchol Members

        /// <summary>
        /// implicitni vlastnost pro nastaveni a ziskani souradnice x prechodu
        /// </summary>
        [System.ComponentModel.Category("Umístění")]
        public int X
        {
            get { return this.x; }
            set
            {
                if (this.x != value)
                {
                    // Moving the transition moves where each edge meets its border, so every edge
                    // recomputes its intersection.
                    this.x = value;
                    Hrana h;
                    foreach (IHrana i in VychoziHrany)
                    {
                        h = i as Hrana;
                        h.NajdiSiPrusecik();
                    }
                    foreach (IHrana i in PrichoziHrany)
                    {
                        h = i as Hrana;
                        h.NajdiSiPrusecik();
                    }

                }
            }
        }

        /// <summary>
        /// implicitni vlastnost pro nastaveni a ziskani souradnice y prechodu
        /// </summary>
        [System.ComponentModel.Category("Umístění")]
        public int Y
        {
            get { return this.y; }
            set
            {
                if (this.y != value)
                {
                    this.y = value;
                    Hrana h;
                    foreach (IHrana i in VychoziHrany)
                    {
                        h = i as Hrana;
                        h.NajdiSiPrusecik();
                    }
                    foreach (IHrana i in PrichoziHrany)
                    {
                        h = i as Hrana;
                        h.NajdiSiPrusecik();
                    }
                }
            }
        }

        /// <summary>
        /// vlastnost pro získání vychozích hran
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new IHrana[] VychoziHrany
        {
            get
            {
                // This returns a new array, so the setters above iterate over a snapshot of the
                // edges.
                return base.VychoziHrany.Cast<IHrana>().ToArray();
            }
        }

        /// <summary>
        /// vlastnost pro získání prichozích hran
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new IHrana[] PrichoziHrany
        {
            get
            {
                return base.PrichoziHrany.Cast<IHrana>().ToArray();
            }
        }

        /// <summary>
        /// Vypočítá a vrátí prusečík přímek, kde jedna prochází dvěma body prichozí a výchozí hrany (tedy té aktuální) a druhá co je stěna prechodu, která nemá stejné souřadnice v ose x nebo y
        /// </summary>
        public Point DejPrusecik(double a, double b, double c, int vychoziX, int vychoziY)
        {
            // The line ax+by+c=0 is rewritten as y = d·x + e. The left or right side is tried
            // first, whichever faces the source point. The top or bottom side is used only when y
            // falls outside that side. Example: a 30×50 transition at (100,100) and a horizontal
            // line y=100 from x=0 gives (85,100).
            double d = -a / b;
            double e = -c / b;
            double g;
            if (vychoziX < this.X)
            {
                // Sirka/2 is integer division, so for an odd width 31 the side is taken at X−15.
                g = d * (X - Sirka / 2) + e;
                if (g >= this.Y - Vyska / 2 && g <= this.Y + Vyska / 2) return new Point(this.X - Sirka / 2, (int)g);
            }
            else
            {
                g = d * (X + Sirka / 2) + e;
                if (g >= Y - Vyska / 2 && g <= this.Y + Vyska / 2) return new Point(this.X + Sirka / 2, (int)g);
            }

            // The same line is rewritten as x = d·y + e to meet the top or bottom side.
            d = -b / a;
            e = -c / a;
            if (vychoziY < Y)
            {
                return new Point((int)(d * (Y - Vyska / 2) + e), Y - Vyska / 2);
            }
            else
            {
                return new Point((int)(d * (Y + Vyska / 2) + e), Y + Vyska / 2);
            }
        }

        /// <summary>
        /// vlastnost pro nastavení a získání stavu prechodu
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Stav { get; set; }
        #endregion

        #region IElementObrazu Members
        /// <summary>
        /// implicitní vlastnost pro ziskani cisla, ve kterem je poradi vykresleni prechodu
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int PoradiVykresleni
        {
            // CompareTo orders elements by this value alone.
            get { return 3; }
        }

        /// <summary>
        /// Metoda, ktera zjistuje pripadne obsahmuje elementu bod
        /// </summary>
        /// <param name="bod">bod, ktery se zjistuje jeslti je obsahem</param>
        /// <returns></returns>
        public bool ObsahujeBod(Point bod)
        {
            // The borders count as inside. For an odd width, the hit area is one pixel narrower
            // than the drawn rectangle on the right.
            if (bod.X >= this.X - this.Sirka / 2 && bod.X <= this.X + this.Sirka / 2 && bod.Y >= this.Y - this.Vyska / 2 && bod.Y <= this.Y + this.Vyska / 2)
                return true;
            return false;
        }

        /// <summary>
        /// Metoda, ktera vykresli element do diagramu
        /// </summary>
        /// <param name="gr">kam se ma vykreslit</param>
        public void Vykresli(Graphics gr)
        {
            // The error frame is drawn first, so the body is painted over it wherever they
            // overlap.
            if (!this.ProselVerifikaci)
            {
                this.ZvyrazniJakoChybu(gr, Color.Red);
            }
            if (Vyplnit)
            {
                using (Brush stetec = new SolidBrush(this.BarvaPrechodu))
                    gr.FillRectangle(stetec, this.X - this.Sirka / 2, this.Y - this.Vyska / 2, this.Sirka, this.Vyska);
            }
            else
            {
                // When the transition is not filled, the body is painted white so nothing drawn
                // beneath it shows through.
                gr.FillRectangle(Brushes.White, this.X - this.Sirka / 2, this.Y - this.Vyska / 2, this.Sirka, this.Vyska);
            }
            using (Pen pero = new Pen(this.BarvaPrechodu, 1))
                gr.DrawRectangle(pero, this.X - this.Sirka / 2, this.Y - this.Vyska / 2, this.Sirka, this.Vyska);
            // The label is centred on (X,Y) by the centre alignments set in the constructor.
            using (Brush stetec = new SolidBrush(BarvaPisma))
                gr.DrawString(Nazev, this.pismo, stetec, new PointF(this.X, this.Y), this.format);

        }

        /// <summary>
        /// Metoda, ktera zvyrazni prechod v diagramu.
        /// </summary>
        /// <param name="gr">kde se ma vykreslit</param>
        /// <param name="barva">v jake barve se ma zvyraznit</param>
        public void Zvyrazni(Graphics gr, Color barva)
        {
            Pen pero = new Pen(barva, 3);
            pero.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
            // Seven frames grow one pixel per step with alpha 255/i (255, 127, 85, 63, 51, 42,
            // 36), giving a halo that fades outward.
            for (int i = 1; i < 8; i++)
            {
                Brush stetec = new SolidBrush(Color.FromArgb(255 / i, barva));
                pero.Brush = stetec;
                gr.DrawRectangle(pero, this.X - i - this.Sirka / 2 - 1, this.Y - i - this.Vyska / 2 - 1, 2 * i + this.Sirka + 2, 2 * i + this.Vyska + 2);
                stetec.Dispose();
            }
            pero.Dispose();
        }

        /// <summary>
        /// Metoda, ktera porovnava dve instance tridy
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // obj must implement IElementObrazu, or this dereferences null. Elements with equal
            // drawing order compare as 0.
            if ((obj as IElementObrazu).PoradiVykresleni < this.PoradiVykresleni)
                return 1;
            else
                if ((obj as IElementObrazu).PoradiVykresleni > this.PoradiVykresleni)
                return -1;
            return 0;
        }
        #endregion


    }
}
