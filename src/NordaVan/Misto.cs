/*
 * Models a circular place of a net diagram, with a name, colors, radius, position, a token list
 * and two attached labels. Changing X, Y or the radius asks every incoming and outgoing edge to
 * recompute its intersection with the circle. Changing the tokens rebuilds the token label as
 * counts of each distinct token. DejPrusecik finds where a line from a given point first meets the
 * circle, and Vykresli, Zvyrazni and VykresliXor draw the place in plain, highlighted and XOR
 * forms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

using NordaVan.ADS;

namespace NordaVan {
    public class Misto : Vrchol, IMisto {
        private Color barvaMista;
        private Color barvaPisma;
        private Font pismo;

        private string nazev;
        private int x;
        private int y;
        private int polomer;
        private string mnozinaBarev;
        /// <summary>
        /// A multiset: the same token string may appear more than once.
        /// </summary>
        private List<string> znacky;


        /// <summary>
        /// Centers the name on the place's center point in both directions.
        /// </summary>
        private StringFormat format;


        /// <summary>
        /// The defaults are a radius of 25 with the name label 35 pixels above the center and the
        /// token label 35 pixels below.
        /// </summary>
        public Misto() {
            pismo = new Font("Calibri", 15, GraphicsUnit.Pixel);
            
            BarvaPisma = Color.Black;
            BarvaMista = Color.Black;

            Vyplnit = false;

            polomer = 25;

            Druh = DruhMista.interni;

            Text = new Text();
            Text.Vlastnik = this;
            Text.Posun = new Point(0, -35);

            TextZnacky = new Text();
            TextZnacky.Znacka = true;
            TextZnacky.Vlastnik = this;
            TextZnacky.Posun = new Point(0, 35);
            znacky = new List<string>();

            format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            ProsloVerifikaci = true;

            Stav = "fresh";
        }

        private void ZvyrazniJakoChybu(Graphics gr, Color barva) {
            Pen chybovePero = new Pen(barva, 3);
            chybovePero.Alignment = PenAlignment.Outset;
            Brush stetec = new SolidBrush(Color.FromArgb(200, barva));
            chybovePero.Brush = stetec;

            // With radius 25 and X 100, the box starts at 73 and is 54 wide, so the outset pen
            // draws just outside the normal outline.
            gr.DrawEllipse(chybovePero, X - Polomer - 2, Y - Polomer - 2, 2 * (Polomer + 1) + 2, 2 * (Polomer + 1) + 2);
            // The pen only refers to its brush, so the brush is released after the pen's last use.
            chybovePero.Dispose();
            stetec.Dispose();
        }

        [System.ComponentModel.Browsable(false)]
        public Text Text { get; private set; }

        [System.ComponentModel.Browsable(false)]
        public Text TextZnacky {
            get;
            private set;
        }

        [System.ComponentModel.Browsable(false)]
        public string MnozinaBarev {
            get { return mnozinaBarev; }
            // A null value shows as empty label text.
            set {
                mnozinaBarev = value;
                if (value != null) {
                    Text.NastavObsah(mnozinaBarev);
                } else {
                    Text.NastavObsah("");
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public List<string> Znacky {
            get { return znacky; }
        }

        [System.ComponentModel.Category("Vizuální úpravy")]
        public string Nazev {
            get {
                return nazev;
            }
            set {
                // Turns the two-character sequence backslash-n into a real line break; a name that
                // fails the character check is ignored and the old name stays.
                string presetovanyNazev = value.Replace("\\n", "\n");
                if (Verifikace.SlabsiKontrolaPovolenychZnaku(presetovanyNazev)) {
                    nazev = presetovanyNazev;
                }
            }
        }

        [System.ComponentModel.Category("Vizuální úpravy")]
        public Color BarvaPisma {
            get {
                return barvaPisma;
            }
            set {
                // Forces full opacity, so a half-transparent red is stored as opaque red.
                if (value.A == 255) {
                    barvaPisma = value;
                } else {
                    barvaPisma = Color.FromArgb(255, value);
                }
            }
        }

        [System.ComponentModel.Category("Vizuální úpravy")]
        public Color BarvaMista {
            get {
                return barvaMista;
            }
            set {
                if (value.A == 255) {
                    barvaMista = value;
                } else {
                    barvaMista = Color.FromArgb(255, value);
                }
            }
        }

        [System.ComponentModel.Category("Vizuální úpravy")]
        public bool Vyplnit {
            get;
            set;
        }

        [System.ComponentModel.Category("Vizuální úpravy")]
        public int Polomer {
            get {
                return polomer;
            }

            set {
                // Edges are recomputed only on a real change; the cast to Hrana holds because the
                // edge arrays are built from lists of Hrana.
                if (value != polomer) {
                    polomer = value;

                    foreach (IHrana h in PrichoziHrany) {
                        Hrana hrana = (Hrana)h;
                        hrana.NajdiSiPrusecik();
                    }

                    foreach (IHrana h in VychoziHrany) {
                        Hrana hrana = (Hrana)h;
                        hrana.NajdiSiPrusecik();
                    }
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public DruhMista Druh { get; set; }

        [System.ComponentModel.Browsable(false)]
        public bool ProsloVerifikaci {
            get;
            set;
        }

        public void VykresliXor(Graphics gr, Point bod, float zoom) {
            // The ellipse's bounding corners are the center minus and plus the radius scaled by
            // zoom.
            Xor.DrawEllipse(gr, new Point((int)(bod.X - (Polomer * zoom)), (int)(bod.Y - (Polomer * zoom))), new Point((int)(bod.X + (Polomer * zoom)), (int)(bod.Y + (Polomer * zoom))));
            return;
        }

        public void PridejZnacku(string znacka) {
            // Each add, remove or clear rebuilds the token label; List.Remove drops only the first
            // matching copy.
            znacky.Add(znacka);

            AktualizaceVypisuZnacek();
        }

        public void OdeberZnacku(string znacka) {
            znacky.Remove(znacka);

            AktualizaceVypisuZnacek();
        }

        public void SmazZnacky() {
            znacky.Clear();

            AktualizaceVypisuZnacek();
        }

        /// <summary>
        /// Builds one line "count`token" per distinct token in first-appearance order, so tokens
        /// [a, b, a] give "2`a", newline, "1`b".
        /// </summary>
        public void AktualizaceVypisuZnacek() {
            TextZnacky.NastavObsah("");

            List<string> tempSeznam = new List<string>(znacky);
            while(tempSeznam.Count > 0) {
                string testovanaZnacka = tempSeznam[0];
                int pocet = 0;
                foreach (string znacka in tempSeznam) {
                    if(znacka == testovanaZnacka) {
                        pocet++;
                    }
                }

                if(TextZnacky.Obsah == "") {
                    TextZnacky.NastavObsah(TextZnacky.Obsah + pocet.ToString() + "`" + testovanaZnacka);
                } else {
                    TextZnacky.NastavObsah(TextZnacky.Obsah + "\n" + pocet.ToString() + "`" + testovanaZnacka);
                }
                // Removes every copy of the counted token so it is not counted again and the loop
                // ends.
                while (tempSeznam.Remove(testovanaZnacka)) { }
            }
        }

        [System.ComponentModel.Category("Umístění")]
        public int X {
            get {
                return x;
            }
            set {
                // Same rule as for the radius: a real change makes each attached edge recompute
                // its intersection.
                if (x != value) {
                    x = value;

                    foreach (IHrana h in VychoziHrany) {
                        Hrana hrana = (Hrana)h;
                        hrana.NajdiSiPrusecik();
                    }

                    foreach (IHrana h in PrichoziHrany) {
                        Hrana hrana = (Hrana)h;
                        hrana.NajdiSiPrusecik();
                    }
                }
            }
        }

        [System.ComponentModel.Category("Umístění")]
        public int Y {
            get {
                return y;
            }
            set {
                if (y != value) {
                    y = value;

                    foreach (IHrana h in VychoziHrany) {
                        Hrana hrana = (Hrana)h;
                        hrana.NajdiSiPrusecik();
                    }

                    foreach (IHrana h in PrichoziHrany) {
                        Hrana hrana = (Hrana)h;
                        hrana.NajdiSiPrusecik();
                    }
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public IHrana[] VychoziHrany {
            // Builds a new array on each call, so changing the array does not change the edges.
            get { return base.VychoziHrany.Cast<IHrana>().ToArray(); }
        }

        [System.ComponentModel.Browsable(false)]
        public IHrana[] PrichoziHrany {
            get { return base.PrichoziHrany.Cast<IHrana>().ToArray(); }
        }



        /// <summary>
        /// Moves from the start point along direction (-b, a) and solves |start + t·dir − center|²
        /// = R² as a quadratic, taking the smaller root. With center (0,0), R 5, start (-10,0), a 0
        /// and b -1, the direction is (1,0), pb = -20, pc = 75 and dk = 100, so t = (20 − 10) / 2 =
        /// 5 and the point is (-5,0).
        /// </summary>
        public Point DejPrusecik(double a, double b, double c, int vychoziX, int vychoziY) {
            // The direction is truncated to whole numbers before use.
            int generatorX = (int)-b; //normalovy vektor ve smeru primky (je otocen o 90 stupnu proti smeru hodin)
            int generatorY = (int)a;
            double generatorXNaDruhou = Math.Pow(generatorX, 2);
            double generatorYNaDruhou = Math.Pow(generatorY, 2);
            double generatorSc = generatorXNaDruhou + generatorYNaDruhou;

            double pb = 2 * vychoziX * generatorX - 2 * generatorX * X + 2 * vychoziY * generatorY - 2 * generatorY * Y;
            double pc = Math.Pow(vychoziX, 2) - 2 * vychoziX * X + Math.Pow(X, 2) + Math.Pow(vychoziY, 2) - 2 * vychoziY * Y + Math.Pow(Y, 2) - Math.Pow(Polomer, 2);

            double dk = Math.Pow(pb, 2) - 4 * generatorSc * pc;
            double koeficient = (-pb - Math.Sqrt(dk)) / (2 * generatorSc);
            return new Point((int)(vychoziX + generatorX * koeficient), (int)(vychoziY + generatorY * koeficient));
        }

        [System.ComponentModel.Browsable(false)]
        public string Stav {
            get;
            set;
        }



        [System.ComponentModel.Browsable(false)]
        public int PoradiVykresleni {
            // Fixed draw order used by CompareTo.
            get { return 3; }
        }

        public bool ObsahujeBod(Point bod) {
            // A point exactly on the rim counts as inside.
            if(Math.Sqrt(Math.Pow(X - bod.X, 2) + Math.Pow(Y - bod.Y, 2)) <= Polomer) {
                return true;
            } else {
                return false;
            }
        }

        public void Vykresli(Graphics gr) {
            // The error ring is drawn first, outside the radius, so the body drawn next does not
            // cover it.
            if(!ProsloVerifikaci) {
                ZvyrazniJakoChybu(gr, Color.Red);
			}

            if (Vyplnit) {
                using (Brush stetec = new SolidBrush(BarvaMista))
                    gr.FillEllipse(stetec, X - Polomer, Y - Polomer, 2 * Polomer, 2 * Polomer);
            } else {
                // An unfilled place still gets a white body, hiding whatever lies behind it.
                gr.FillEllipse(Brushes.White, X - Polomer, Y - Polomer, 2 * Polomer, 2 * Polomer);
            }
            using (Pen pero = new Pen(BarvaMista, 1))
                gr.DrawEllipse(pero, X - Polomer, Y - Polomer, 2 * Polomer, 2 * Polomer);
            using (Brush stetec = new SolidBrush(BarvaPisma))
                gr.DrawString(Nazev, pismo, stetec, X, Y, format);
        }

        public void Zvyrazni(Graphics gr, Color barva) {
            Pen pero = new Pen(barva, 3);
            pero.Alignment = PenAlignment.Inset;
            // Draws seven rings growing outward by one pixel each, with alpha 255/i giving 255,
            // 127, 85, 63, 51, 42 and 36, so the glow fades out.
            for (int i = 1; i < 8; i++) {
                Brush stetec = new SolidBrush(Color.FromArgb(255 / i, barva));
                pero.Brush = stetec;

                gr.DrawEllipse(pero, X - i - Polomer - 1, Y - i - Polomer - 1, 2 * (Polomer + i) + 2, 2 * (Polomer + i) + 2);
                stetec.Dispose();
            }
            pero.Dispose();
        }
        
        public int CompareTo(object obj) {
            // obj must implement IElementObrazu; elements sort by ascending PoradiVykresleni.
            if (((obj as IElementObrazu).PoradiVykresleni) < (PoradiVykresleni)) {
                return 1;
            } else if (((obj as IElementObrazu).PoradiVykresleni) > (PoradiVykresleni)) {
                return -1;
            } else {
                return 0;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public Point ReferencniBod {
            get {
                return new Point(X, Y);
            }
        }
    }
}
