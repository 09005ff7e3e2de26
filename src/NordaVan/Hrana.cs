namespace NordaVan
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.ComponentModel;

    /// <summary>
    /// Implementace abstraktní třídy hrany, která je určená pro CPN.
    /// </summary>
    public class Hrana : IHrana, IElementObrazu, IComparable, IVlastnikTextu
    {
        #region Položky

        /// <summary>
        /// Barva hrany.
        /// </summary>
        private Color barvaHrany;

        /// <summary>
        /// Hrot hrany jako takový.
        /// </summary>
        private CustomLineCap zakonceni;

        /// <summary>
        /// Cesta hrotu hrany, která je nastavená na vykreslení.
        /// A pro úchopné místo.
        /// </summary>
        private GraphicsPath cesta;

        /// <summary>
        /// Bod, u které hrana "končí".
        /// </summary>
        private Point prusecik;

        /// <summary>
        /// Bod, u které hrana "začíná".
        /// </summary>
        private Point vychoziPrusecik;

        /// <summary>
        /// Index segmentu hrany, na který se kliklo, jinak -1.
        /// </summary>
        private int delenaHrana;

        /// <summary>
        /// Index uchopeného vnitřního bodu hrany, jinak -1.
        /// </summary>
        private int chycenyBod;

        /// <summary>
        /// Šířka hrany.
        /// </summary>
        private int sirka;

        /// <summary>
        /// Druh popisující, čím je daná hrana.
        /// </summary>
        private DruhyHrany druh;

        /// <summary>
        /// Výchozí vrchol hrany.
        /// </summary>
        private Vrchol vychoziVrchol;

        /// <summary>
        /// Cílový vrchol hrany.
        /// </summary>
        private Vrchol cilovyVrchol;

        /// <summary>
        /// Vnitřní body (je jich 0 nebo více) v hraně.
        /// </summary>
        private List<VnitrniBod> vnitrniBody;

        #endregion

        #region Vlastnosti

        #region Pro vizualizaci

        /// <summary>
        /// Výchozí vrchol hrany jako původní objekt.
        /// </summary>
        [Browsable(false)]
        public Vrchol OriginalVychoziVrchol
        {
            // The concrete vertex; CPN uses it to reach the vertex's edge lists.
            get
            {
                return this.vychoziVrchol;
            }
        }

        /// <summary>
        /// Cílový vrchol hrany jako původní objekt.
        /// </summary>
        [Browsable(false)]
        public Vrchol OriginalCilovyVrchol
        {
            get
            {
                return this.cilovyVrchol;
            }
        }

        #region Text

        /// <summary>
        /// Text hrany. U prvotního místa textem bylo název, nyní je 
        /// to text.
        /// </summary>
        [Browsable(false)]
        public Text Text { get; private set; }

        #endregion

        #endregion

        /// <summary>
        /// ID hrany.
        /// </summary>
        [Browsable(false)]
        public int ID { get; set; }

        /// <summary>
        /// Vlastnost druhu dané hrany. Při změně se vynulují atributy,
        /// které k danému druhu nepatří.
        /// </summary>
        [Browsable(false)]
        public DruhyHrany Druh
        {
            set
            {
                // Setting the kind clears the fields the other kinds use, so a label never mixes
                // fields of two kinds.
                this.druh = value;
                switch (value)
                {
                    case DruhyHrany.rozhodovaci:
                        {
                            this.Val = null;
                            this.Var = null;
                            this.Col = null;
                            break;
                        }
                    case DruhyHrany.elementarni:
                        {
                            this.Kdyz = null;
                            this.Prom = null;
                            this.Potom = null;
                            this.Jinak = null;
                            this.Val = null;
                            this.Col = null;
                            break;
                        }
                    case DruhyHrany.konstantni:
                        {
                            this.Kdyz = null;
                            this.Prom = null;
                            this.Potom = null;
                            this.Jinak = null;
                            this.Var = null;
                            break;
                        }
                }
            }
            get
            {
                return this.druh;
            }
        }

        /// <summary>
        /// Vlastnost pro barvu hrany. Nesmí se nastavit nikdy transparentní barva, jelikož
        /// to nemá v technickém světě příliš velký smysl.
        /// </summary>
        [Category("Vizuální úpravy")]
        public Color BarvaHrany
        {
            get
            {
                return this.barvaHrany;
            }
            set
            {
                // A transparent colour is ignored; the old colour stays.
                if (value != Color.Transparent)
                {
                    this.barvaHrany = value;
                }
            }
        }

        /// <summary>
        /// Vlastnost pro šířku hrany. Nesmí se možnost šířky vystoupit z povolených možností
        /// od 1 do 5, jelikož nikde není definována jiná.
        /// </summary>
        [Category("Vizuální úpravy")]
        public int Sirka
        {
            get
            {
                return this.sirka;
            }
            set
            {
                // Width is clamped to 1..5, e.g. 0 becomes 1 and 9 becomes 5.
                if (value < 1)
                {
                    this.sirka = 1;
                }
                else if (value > 5)
                {
                    this.sirka = 5;
                }
                else
                {
                    this.sirka = value;
                }

                // The arrow head scales inversely to the pen width, so it keeps its size: width 1
                // gives 20, width 5 gives 4.
                this.zakonceni.WidthScale = 20f / this.sirka;
            }
        }

        /// <summary>
        /// Vlastnost pro vnitřní body v hraně.
        /// </summary>
        [Browsable(false)]
        public List<VnitrniBod> VnitrniBody
        {
            get
            {
                return this.vnitrniBody;
            }
            set
            {
                this.vnitrniBody = value;
            }
        }

        #region HolaNecachni

        /// <summary>
        /// Vlastnost pro proměnnou v podmínce if.
        /// </summary>
        [Browsable(false)]
        public string Prom { get; set; }

        /// <summary>
        /// Vlastnost pro hodnotu, se kterou se proměnná v podmínce if porovnává.
        /// </summary>
        [Browsable(false)]
        public string Kdyz { get; set; }

        /// <summary>
        /// Vlastnost pro větev then.
        /// </summary>
        [Browsable(false)]
        public string Potom { get; set; }

        /// <summary>
        /// Vlastnost pro větev else.
        /// </summary>
        [Browsable(false)]
        public string Jinak { get; set; }

        /// <summary>
        /// Vlastnost pro název proměnné.
        /// </summary>
        [Browsable(false)]
        public string Var { get; set; }

        /// <summary>
        /// Vlastnost pro hodnotu (pro konstantní hranu).
        /// </summary>
        [Browsable(false)]
        public string Val { get; set; }

        /// <summary>
        /// Vlastnost pro název barvy.
        /// </summary>
        [Browsable(false)]
        public string Col { get; set; }


        #endregion

        #region Implementace propert pro knihovní CPN

        /// <summary>
        /// Výchozí vrchol hrany.
        /// </summary>
        [Browsable(false)]
        public IVrchol VychoziVrchol
        {
            get
            {
                return this.vychoziVrchol as IVrchol;
            }
        }

        /// <summary>
        /// Cílový vrchol hrany.
        /// </summary>
        [Browsable(false)]
        public IVrchol CilovyVrchol
        {
            get
            {
                return this.cilovyVrchol as IVrchol;
            }
        }

        #endregion

        #region Pro CPN

        /// <summary>
        /// Zpráva pro interpretaci vypsání kontroly, zda daná hrana prošla
        /// korektní verifikací.
        /// </summary>
        [Browsable(false)]
        public bool ProslaVerifikaci { get; set; }

        #endregion

        #endregion

        #region Konstruktory

        /// <summary>
        /// Konstruktor pro tvorbu hrany.
        /// </summary>
        /// <param name="vychozi">Rozhraní pro výchozí vrchol hrany.</param>
        /// <param name="cilovy">Rozhraní pro cílový vrchol hrany.</param>
        /// <param name="druh">Druh hrany.</param>
        /// <exception cref="System.ArgumentException">Jestliže se
        /// dva vrcholy daného typu nachází u sebe.</exception>
        public Hrana(IVrchol vychozi, IVrchol cilovy, DruhyHrany druh)
        {
            // Only place-to-transition or transition-to-place edges are allowed; any other pair
            // throws before any field is set.
            if (((vychozi is Misto) && (cilovy is Prechod)) ||
                ((vychozi is Prechod) && (cilovy is Misto)))
            {
                this.vnitrniBody = new List<VnitrniBod>();
                this.vychoziVrchol = (Vrchol)vychozi;
                this.cilovyVrchol = (Vrchol)cilovy;
                // Needs vnitrniBody and both vertices set first; with no inner points it clips the
                // centre line to both outlines.
                this.NajdiSiPrusecik();
                // The setter clears the fields of other kinds, so the starting edge carries only
                // its own kind's fields.
                this.Druh = druh;
                this.BarvaHrany = Color.Black;
                // The arrow head is built after Druh and BarvaHrany, but Sirka needs zakonceni, so
                // the width is set only after the cap exists.
                this.cesta = new GraphicsPath();
                PointF[] body = { new PointF(-0.2f, -0.6f), new PointF(0f, 0f), new PointF(0.2f, -0.6f) };
                this.cesta.AddPolygon(body);
                this.zakonceni = new CustomLineCap(this.cesta, null, LineCap.Custom, 0.6f);
                this.Sirka = 1;
                // Sets again the same value Sirka = 1 already produced (20 / 1).
                this.zakonceni.WidthScale = 20f;

                this.Text = new Text();
                this.Text.Vlastnik = this;
                // Nothing is under the mouse yet; chycenyBod keeps its default 0 until ObsahujeBod
                // sets it.
                this.delenaHrana = -1;

                this.ProslaVerifikaci = true;
            }
            else if (vychozi is Misto)
            {
                // Since the first test failed, a place source means the target is also a place;
                // otherwise it is taken as transition to transition.
                throw new ArgumentException("Nelze vytvořit hranu mezi dvěma místy.");
            }
            else
            {
                throw new ArgumentException("Nelze vytvořit hranu mezi dvěma přechody.");
            }
        }

        #endregion

        #region Pomocné metody

        /// <summary>
        /// Aktualizuje hranu, jestliže je zavoláno, tak se všechny
        /// vnitřní body aktualizují. Speciálně v případě, kdy se jiný 
        /// krajní bod posunul k vnitřnímu bodu jiné hrany.
        /// </summary>
        private void AktualizaceHrany()
        {
            for (int i = 0; i < this.vnitrniBody.Count; i++)
            {
                // Each inner point gets its neighbours as ends, where index -1 is the start
                // crossing and Count is the end crossing.
                this.vnitrniBody[i].nastavSiKrajniBody(this.dejBodHrany(i - 1), this.dejBodHrany(i + 1));
            }
        }

        /// <summary>
        /// Kontroluje, zda daný segment hrany, jenž je reprezentován pomocí dvou
        /// bodů a má toleranci tolerance, obsahuje daný bod.
        /// </summary>
        /// <param name="x1"> Souřadnice x-ová prvního bodu definujícího segment hrany.</param>
        /// <param name="y1"> Souřadnice y-ová prvního bodu definujícího segment hrany.</param>
        /// <param name="x2"> Souřadnice x-ová druhého bodu definujícího segment hrany.</param>
        /// <param name="y2"> Souřadnice y-ová druhého bodu definujícího segment hrany.</param>
        /// <param name="tolerance"> Tolerance od segmentu hrany.</param>
        /// <param name="bod"> Bod, u kterého se testuje, zdaje týká hrany.</param>
        /// <returns> Jestliže se testovaný bod týká hrany, vrací se true, v opačném případě false.</returns>
        /// <remarks>Algoritmus vzdálenosti bodu od segmentu (Point to Segment).
        /// </remarks>
        private bool ObsahujeHranaBod(int x1, int y1, int x2, int y2, int tolerance, Point bod)
        {
            // Bounding box test with margin first, so most far points are rejected without the
            // square root.
            if (bod.X < Math.Min(x1, x2) - tolerance ||
                bod.X > Math.Max(x1, x2) + tolerance ||
                bod.Y < Math.Min(y1, y2) - tolerance ||
                bod.Y > Math.Max(y1, y2) + tolerance)
            {
                return false;
            }

            // A zero-length segment gives delka 0 and division by zero below; the result is NaN or
            // infinity and the range test fails.
            double delka = Math.Sqrt(Math.Pow(Math.Abs(x1 - x2), 2) + Math.Pow(Math.Abs(y1 - y2), 2));
            // r is the projection of the point onto the segment direction, in pixels from the
            // first end; only 0..delka lies over the segment.
            double r = (((x2 - x1) * (bod.X - x1)) + ((y2 - y1) * (bod.Y - y1))) / delka;
            if (r >= 0 && r <= delka)
            {
                // s is the signed perpendicular distance, e.g. segment (0,0)-(10,0) and point
                // (5,3) gives r = 5 and s = 3.
                double s = (((y1 - bod.Y) * (x2 - x1)) - ((x1 - bod.X) * (y2 - y1))) / delka;
                if (Math.Abs(s) <= tolerance)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Posouvá souřadnice dle daného zoomu.
        /// </summary>
        /// <param name="x">Souřadnice x-ová.</param>
        /// <param name="y">Souřadnice y-ová.</param>
        /// <param name="dx">Posun v horizontální rovině.</param>
        /// <param name="dy">Posun ve vertikální rovině.</param>
        /// <param name="zoom">Míra zoomu.</param>
        /// <returns>Posunutý bod dle zoomu od posunu.</returns>
        private Point PosunSouradnic(int x, int y, int dx, int dy, float zoom)
        {
            // The shift is added before scaling, e.g. x = 10, dx = 5, zoom 2 gives 30; the cast
            // truncates toward zero.
            return new Point((int)((x + dx) * zoom), (int)((y + dy) * zoom));
        }

        /// <summary>
        /// Každá hrana má průsečík a dva krajní, tato metoda se stará
        /// o vracení při známém indexu.
        /// </summary>
        /// <param name="index">Zpočátku je hodnota -1, do hodnoty velikost++,
        /// kde velikost je pak klasicky U.Count().</param>
        /// <returns>Vrací úchopný bod, jenž je příslušný danému indexu.</returns> 
        /// <exception cref="System.IndexOutOfRangeException">Jestliže index není mezi -1... a velikost++.</exception>
        private Point dejBodHrany(int index)
        {
            // Indices -1 and Count stand for the start and end crossings, so a path can be walked
            // as -1..Count without special cases.
            if (index >= 0 && index < this.vnitrniBody.Count)
            {
                return this.vnitrniBody[index].Umisteni;
            }
            else if (index == -1)
            {
                return new Point(this.vychoziPrusecik.X, this.vychoziPrusecik.Y);
            }
            else if (index == this.vnitrniBody.Count)
            {
                return new Point(this.prusecik.X, this.prusecik.Y);
            }

            throw new IndexOutOfRangeException();
        }

        /// <summary>
        /// Zvýrazní hranu jakou barvou se požaduje.
        /// V případě, kdy se jedná o hranu neproslou CPN verifikátorem.
        /// </summary>
        /// <param name="gr">Kde se to má vykreslit.</param>
        /// <param name="barva">Barva, která se bude vykreslovat.</param>
        private void ZvyrazniJakoChybu(Graphics gr, Color barva)
        {
            // A wide half-transparent stroke under the normal line, following the same straight
            // and curved pieces as Vykresli.
            Pen p = new Pen(Color.FromArgb(200, barva), 6);
            Point a = this.dejBodHrany(-1);
            for (int i = 0; i < this.vnitrniBody.Count; i++)
            {
                gr.DrawLine(p, a, this.vnitrniBody[i].PrvniKrajniBod);
                gr.DrawBezier(p, this.vnitrniBody[i].PrvniKrajniBod, this.vnitrniBody[i].Umisteni,
                              this.vnitrniBody[i].Umisteni, this.vnitrniBody[i].DruhyKrajniBod);
                a = this.vnitrniBody[i].DruhyKrajniBod;
            }

            gr.DrawLine(p, a, this.dejBodHrany(this.vnitrniBody.Count));
            p.Dispose();
        }
        #endregion

        #region Metody

        /// <summary>
        /// Najde průsečík křivky a hrany.
        /// </summary>
        public void NajdiSiPrusecik()
        {
            // Bez vnitřních bodů se hledají průsečíky přímky spojující
            // středy obou vrcholů s okraji těchto vrcholů.
            if (this.vnitrniBody.Count == 0)
            {
                // (a, b) is the normal of the line from source to target centre; both zero means
                // the two centres coincide.
                double a = this.CilovyVrchol.Y - this.VychoziVrchol.Y;
                double b = -(this.CilovyVrchol.X - this.VychoziVrchol.X);

                if (a == 0 && b == 0)
                {
                    // With coinciding centres there is no direction, so the centres stand in for
                    // the crossings.
                    this.vychoziPrusecik = new Point(this.VychoziVrchol.X, this.VychoziVrchol.Y);
                    this.prusecik = new Point(this.CilovyVrchol.X, this.CilovyVrchol.Y);
                }
                else
                {
                    // The line is given as a*x + b*y + c = 0 through the target centre, with the
                    // normal flipped for the source crossing.
                    double c = -(-a * this.CilovyVrchol.X + -b * this.CilovyVrchol.Y);
                    this.vychoziPrusecik = this.VychoziVrchol.DejPrusecik(-a, -b, c, this.CilovyVrchol.X, this.CilovyVrchol.Y);

                    // najde druhý průsečík, tj. s cílovým vrcholem
                    c = -(a * this.VychoziVrchol.X + b * this.VychoziVrchol.Y);
                    this.prusecik = this.CilovyVrchol.DejPrusecik(a, b, c, this.VychoziVrchol.X, this.VychoziVrchol.Y);
                }
            }
            else
            {
                // jinak vektor je z centra do prvního bodu segmentu

                // Rozděleno do tří zásadních částí, které jsou všude prefixem:
                // Na průsečík
                // - _vychozi nebo _cilovy;
                // Zda se jedná o vrchol (v) nebo bod (b);
                // Zda se jedna o x (x) nebo o y (y).
                // Poté dodatečná informace, která znamená, jaká je hodnota 
                // potřebná (mnohdy vždy stejná) k tomu, aby byl průsečík hran nalezen.

                #region VychoziPrusecik
                IVrchol vychozi_v = this.VychoziVrchol;
                Point vychozi_b = this.VnitrniBody[0].Umisteni;

                // Y is negated so the vector uses an upward y axis, e.g. source (100,100) and
                // point (140,60) give (40, 40).
                double vychozi_vektor_y = -vychozi_b.Y - -vychozi_v.Y;
                double vychozi_vektor_x = vychozi_b.X - vychozi_v.X;

                if (vychozi_v is IMisto)
                {
                    // A component smaller than the radius is set to zero, so a point nearly
                    // straight above or beside the vertex yields a straight vertical or horizontal
                    // stub.
                    if (Math.Abs(vychozi_vektor_y) < (vychozi_v as Misto).Polomer) { vychozi_vektor_y = 0; }
                    if (Math.Abs(vychozi_vektor_x) < (vychozi_v as Misto).Polomer) { vychozi_vektor_x = 0; }
                }
                else
                {
                    // For a transition the threshold is half its height for y and half its width
                    // for x.
                    if (Math.Abs(vychozi_vektor_y) < (vychozi_v as Prechod).Vyska / 2) { vychozi_vektor_y = 0; }
                    if (Math.Abs(vychozi_vektor_x) < (vychozi_v as Prechod).Sirka / 2) { vychozi_vektor_x = 0; }
                }

                // vektor musí mít na paralelní upravenou hodnotu
                double vychozi_c_temp = -(vychozi_vektor_y * vychozi_b.X + vychozi_vektor_x * vychozi_b.Y);

                // When the point lies within the vertex extent on both axes, the point itself is
                // used as the crossing.
                if (vychozi_vektor_y == 0 && vychozi_vektor_x == 0)
                {
                    this.vychoziPrusecik = vychozi_b;
                }
                else
                {
                    this.vychoziPrusecik = vychozi_v.DejPrusecik(vychozi_vektor_y, vychozi_vektor_x,
                    vychozi_c_temp, vychozi_b.X, vychozi_b.Y);
                }
                #endregion

                #region PruesecikCil

                Point cil_b = this.VnitrniBody[this.VnitrniBody.Count - 1].Umisteni;
                IVrchol cil_v = this.CilovyVrchol;

                // The target side keeps screen y but negates x, so its signs differ from the
                // source side; both must stay consistent with DejPrusecik.
                double cil_vektor_y = cil_v.Y - cil_b.Y;
                double cil_vektor_x = -(cil_v.X - cil_b.X);

                if (cil_v is IMisto)
                {
                    if (Math.Abs(cil_vektor_y) < (cil_v as Misto).Polomer) { cil_vektor_y = 0; }
                    if (Math.Abs(cil_vektor_x) < (cil_v as Misto).Polomer) { cil_vektor_x = 0; }
                }
                else
                {
                    if (Math.Abs(cil_vektor_y) < (cil_v as Prechod).Vyska / 2) { cil_vektor_y = 0; }
                    if (Math.Abs(cil_vektor_x) < (cil_v as Prechod).Sirka / 2) { cil_vektor_x = 0; }
                }

                // vektor musí mít na paralelní upravenou hodnotu
                double cil_c_temp = -(cil_vektor_y * cil_b.X + cil_vektor_x * cil_b.Y);


                if (cil_vektor_y == 0 && cil_vektor_x == 0)
                {
                    this.prusecik = cil_b;
                }
                else
                {
                    this.prusecik = cil_v.DejPrusecik(cil_vektor_y, cil_vektor_x,
                    cil_c_temp, cil_b.X, cil_b.Y);
                }
                #endregion
            }

            // Runs in every branch, so inner points get fresh end points after the crossings move.
            this.AktualizaceHrany();
        }

        /// <summary>
        /// Vykreslí XOR za zrůstajícího zoomu v danou pozici podle daného kontextu.
        /// </summary>
        /// <param name="gr">Kontext, kde se má vykreslit.</param>
        /// <param name="bod">Bod, kde se má XOR vykreslit.</param>
        /// <param name="posunX">Posun po ose x.</param>
        /// <param name="posunY">Posun po ose y.</param>
        /// <param name="zoom">Míra zoomu.</param>
        public void VykresliXor(Graphics gr, Point bod, int posunX, int posunY, float zoom)
        {
            // With no inner points the preview is two lines from the vertex centres to the mouse.
            if (this.vnitrniBody.Count == 0)
            {
                Xor.DrawLine(gr, this.PosunSouradnic(this.VychoziVrchol.X, this.VychoziVrchol.Y, posunX, posunY, zoom), bod);
                Xor.DrawLine(gr, this.PosunSouradnic(this.CilovyVrchol.X, this.CilovyVrchol.Y, posunX, posunY, zoom), bod);
                return;
            }

            // delenaHrana > -1 means a segment was clicked and a new point is being placed;
            // otherwise an existing inner point is being dragged.
            if (this.delenaHrana > -1)
            {
                // Posouvá se ve hraně, podle toho, kde je posouvanej bod;
                if (this.delenaHrana == 0)
                {
                    Xor.DrawLine(gr, this.PosunSouradnic(this.VychoziVrchol.X, this.VychoziVrchol.Y, posunX, posunY, zoom), bod);
                }
                else
                {
                    Xor.DrawLine(gr, this.PosunSouradnic(this.vnitrniBody[this.delenaHrana - 1].Umisteni.X, this.vnitrniBody[this.delenaHrana - 1].Umisteni.Y, posunX, posunY, zoom), bod);
                }

                // Segment index Count is the last segment, so the new point sits between the last
                // inner point and the target.
                if (this.delenaHrana == this.vnitrniBody.Count)
                {
                    Xor.DrawLine(gr, this.PosunSouradnic(this.CilovyVrchol.X, this.CilovyVrchol.Y, posunX, posunY, zoom), bod);
                    return;
                }

                // Jinak je to mezi dvěma vnitřními body.
                Xor.DrawLine(gr, this.PosunSouradnic(this.vnitrniBody[this.delenaHrana].Umisteni.X, this.vnitrniBody[this.delenaHrana].Umisteni.Y, posunX, posunY, zoom), bod);
            }
            else
            {
                // Posouvá se uchopený vnitřní bod hrany.
                if (this.chycenyBod == 0)
                {
                    Xor.DrawLine(gr, this.PosunSouradnic(this.VychoziVrchol.X, this.VychoziVrchol.Y, posunX, posunY, zoom), bod);
                }
                else
                {
                    Xor.DrawLine(gr, this.PosunSouradnic(this.vnitrniBody[this.chycenyBod - 1].Umisteni.X, this.vnitrniBody[this.chycenyBod - 1].Umisteni.Y, posunX, posunY, zoom), bod);
                }

                // The dragged last point connects to the target vertex instead of another inner
                // point.
                if (this.chycenyBod == this.vnitrniBody.Count - 1)
                {
                    Xor.DrawLine(gr, this.PosunSouradnic(this.CilovyVrchol.X, this.CilovyVrchol.Y, posunX, posunY, zoom), bod);
                    return;
                }

                Xor.DrawLine(gr, this.PosunSouradnic(this.vnitrniBody[this.chycenyBod + 1].Umisteni.X, this.vnitrniBody[this.chycenyBod + 1].Umisteni.Y, posunX, posunY, zoom), bod);
            }
        }

        /// <summary>
        /// Přidá vnitřní bod do hrany, vždy mezi dva body, kdy na to
        /// detekuje.
        /// </summary>
        /// <param name="bod">Bod který se má přidat do hrany.</param>
        /// <example>Nechť existuje hrana s vnitřními body ABC, jestliže
        /// se stane příkaz: PridejVnitrniBod(bodD), tak se poskládají
        /// v souladu s tím, kde se kliklo, do: ADBC; jelikož
        /// se klikalo mezi body A a B, tak delenaHrana = 1.
        /// </example>
        public void PridejVnitrniBod(Point bod)
        {
            // Relies on ObsahujeBod having set delenaHrana or chycenyBod for the same click.
            if (this.delenaHrana > -1)
            {
                // Tady se jedná o přidání vnitřní bodu
                this.vnitrniBody.Add(new VnitrniBod(bod));
                // Appends at the end, then bubbles the position back to index delenaHrana, e.g.
                // ABC with delenaHrana 1 becomes ADBC; only positions move, the VnitrniBod objects
                // stay put.
                for (int i = this.vnitrniBody.Count - 1; i != this.delenaHrana; i--)
                {
                    Point temp = this.vnitrniBody[i - 1].Umisteni;
                    this.vnitrniBody[i - 1].Umisteni = this.vnitrniBody[i].Umisteni;
                    this.vnitrniBody[i].Umisteni = temp;
                }


            }
            else
            {
                // Tady se přesouvá uchopený vnitřní bod.
                this.vnitrniBody[this.chycenyBod].Umisteni = bod;
            }

            // The first or last point may have moved, so the crossings and Bezier ends are
            // recomputed.
            this.NajdiSiPrusecik();
        }

        /// <summary>
        /// Posune bod v hraně dle voditka, resp. pokud se voditko posunulo, 
        /// pak se posune se o daný počet (buď x nebo y) všechny hrany, které jsou 
        /// naležející do "voditka" 
        /// </summary>
        /// <param name="v">Voditko, které se posouvá.</param>
        /// <param name="novaPozice">Bod na kterému se voditko nachází.</param>
        public void PosunBoduDleVoditka(Voditko v, Point novaPozice)
        {
            // Posouvají se pouze body, které leží na voditku.
            for (int i = 0; i < this.vnitrniBody.Count; i++)
            {
                bool zmena = false;
                // A horizontal guide matches on Y and moves only Y; a vertical one matches on X
                // and moves only X.
                if (v.Horizontalni)
                {
                    if (this.vnitrniBody[i].Umisteni.Y == v.Souradnice)
                    {
                        this.vnitrniBody[i].Umisteni = new Point(this.vnitrniBody[i].Umisteni.X, novaPozice.Y);
                        zmena = true;
                    }
                }

                if (!v.Horizontalni)
                {
                    if (this.vnitrniBody[i].Umisteni.X == v.Souradnice)
                    {
                        this.vnitrniBody[i].Umisteni = new Point(novaPozice.X, this.vnitrniBody[i].Umisteni.Y);
                        zmena = true;
                    }
                }


                if (zmena)
                {
                    this.AktualizaceHrany();
                }
                
                // Crossings are recomputed when the first or the last point moved, since they
                // depend on those two.
                if (zmena && (i == 0 || i == this.vnitrniBody.Count - 1))
                {
                    this.NajdiSiPrusecik();
                }
            }
        }

        /// <summary>
        /// Metoda která na základě stavu atributů třídy Hrana
        /// z hrany vyrobí mikro - jazyk String, který je pak vypsán
        /// na prvním místě hrany.
        /// </summary>
        public void AktualizaceVypisu()
        {
            switch (this.druh)
            {
                case DruhyHrany.rozhodovaci:
                    {
                        string a, b;
                        // "empty" is kept as a keyword; any other value gets the multiset prefix
                        // 1`, e.g. "x" becomes "1`x".
                        if (this.Potom == "empty")
                        {
                            a = "empty";
                        }
                        else
                        {
                            a = "1`" + this.Potom;
                        }

                        if (this.Jinak == "empty")
                        {
                            b = "empty";
                        }
                        else
                        {
                            b = "1`" + this.Jinak;
                        }

                        this.Text.NastavObsah("if " + this.Prom + "=" + this.Kdyz + "\r\nthen " + a +
                                                    "\r\nelse " + b);
                        break;
                    }

                case DruhyHrany.elementarni:
                    {
                        if (this.Var != null)
                        {
                            this.Text.NastavObsah(this.Var);
                        }
                        break;
                    }

                case DruhyHrany.konstantni:
                    {
                        // A constant edge shows Val when set, otherwise the colour name Col.
                        if (this.Val == null)
                        {
                            this.Text.NastavObsah(this.Col);
                        }
                        else
                        {
                            this.Text.NastavObsah(this.Val);
                        }
                        break;
                    }
                default: break;
            }
        }

        #endregion

        #region Rozhraní úkolu a IComparable

        /// <summary>
        /// Priorita pro vykreslování prvků v úkolu.
        /// </summary>
        [Browsable(false)]
        public int PoradiVykresleni
        {
            // All edges share draw order 2; CompareTo sorts by this value only.
            get { return 2; }
        }

        /// <summary>
        /// Metoda, která za definovaných souřadnic bodu, kontroluje zda
        /// se na testovaném bodu nachází hrana nebo její vnitřní bod.
        /// </summary>
        /// <param name="bod">Bod, pro který se testuje hrana, zda ten bod neobsahuje.</param>
        /// <returns>Hodnota true, jestli se hrana dotkla testovaného bodu, v opačném
        /// případě false.</returns>
        public bool ObsahujeBod(Point bod)
        {
            foreach (VnitrniBod z in this.vnitrniBody)
            {
                Point a = z.Umisteni;
                // An inner point within 8 pixels wins over the segments, so a point on a line can
                // still be grabbed.
                if (Math.Sqrt(Math.Pow(a.X - bod.X, 2) + Math.Pow(z.Umisteni.Y - bod.Y, 2)) <= 8)
                {
                    // A grab clears delenaHrana, so PridejVnitrniBod and VykresliXor take the drag
                    // branch.
                    this.chycenyBod = this.vnitrniBody.IndexOf(z);
                    this.delenaHrana = -1;
                    return true;
                }
            }

            // pokud bod neleží u žádného vnitřního bodu, může ležet na segmentu hrany.

            // Žádný vnitřní bod, takže testování mezi prusecikem.
            if (this.vnitrniBody.Count == 0)
            {
                bool casText = this.ObsahujeHranaBod(this.vychoziPrusecik.X, this.vychoziPrusecik.Y, this.prusecik.X, this.prusecik.Y, 4, bod);
                if (casText)
                {
                    // Segment index 0 is the piece from the start crossing; index i lies between
                    // inner points i-1 and i, and Count is the last piece.
                    this.delenaHrana = 0;
                    this.chycenyBod = -1;
                }

                return casText;
            }

            // Testování segmentu mezi výchozím průsečíkem a prvním bodem hrany.
            bool temp = this.ObsahujeHranaBod(this.vychoziPrusecik.X, this.vychoziPrusecik.Y, this.vnitrniBody[0].Umisteni.X,
                this.vnitrniBody[0].Umisteni.Y, 4, bod);

            if (temp)
            {
                this.delenaHrana = 0;
                this.chycenyBod = -1;
                return true;
            }

            // Testování segmentu mezi další body.
            for (int i = 1; i < this.vnitrniBody.Count; i++)
            {
                // Segments are tested with a 4 pixel margin, half the radius used for inner
                // points.
                temp = this.ObsahujeHranaBod(this.vnitrniBody[i].Umisteni.X, this.vnitrniBody[i].Umisteni.Y,
                    this.vnitrniBody[i - 1].Umisteni.X, this.vnitrniBody[i - 1].Umisteni.Y, 4, bod);

                if (temp)
                {
                    this.delenaHrana = i;
                    this.chycenyBod = -1;
                    return true;
                }
            }

            // Testování segmentu mezi posledním bodem hrany a cílovým přůsečíkem.
            temp = this.ObsahujeHranaBod(this.vnitrniBody[this.vnitrniBody.Count - 1].Umisteni.X, this.vnitrniBody[this.vnitrniBody.Count - 1].Umisteni.Y,
                this.prusecik.X, this.prusecik.Y, 4, bod);
            if (temp)
            {
                this.delenaHrana = this.vnitrniBody.Count;
                this.chycenyBod = -1;
            }

            return temp;
        }

        /// <summary>
        /// Metoda, která vykreslí danou hranu do daného grafického kontextu.
        /// Neprošla-li hrana verifikací, je nejprve zvýrazněna červeně.
        /// </summary>
        /// <param name="gr">Grafický kontext, do kterého se hrana vykreslí.</param>
        public void Vykresli(Graphics gr)
        {
            if (!this.ProslaVerifikaci)
            {
                this.ZvyrazniJakoChybu(gr, System.Drawing.Color.Red);
            }

            // Each inner point is drawn as a straight line to its first end, then a Bezier through
            // the point to its second end, giving rounded corners.
            Pen p = new Pen(this.BarvaHrany, this.Sirka);
            p.StartCap = LineCap.Round;
            Point a = this.dejBodHrany(-1);

            for (int i = 0; i < this.vnitrniBody.Count; i++)
            {
                gr.DrawLine(p, a, this.vnitrniBody[i].PrvniKrajniBod);
                gr.DrawBezier(p, this.vnitrniBody[i].PrvniKrajniBod, this.vnitrniBody[i].Umisteni,
                              this.vnitrniBody[i].Umisteni, this.vnitrniBody[i].DruhyKrajniBod);
                a = this.vnitrniBody[i].DruhyKrajniBod;
            }

            // The arrow cap is set only for the last line, so only the target end gets the arrow.
            p.CustomEndCap = this.zakonceni;
            gr.DrawLine(p, a, this.dejBodHrany(this.vnitrniBody.Count));
            p.Dispose();
        }
        /// <summary>
        /// Metoda, která vykreslí kolem hrany postupně slábnoucí zvýraznění.
        /// </summary>
        /// <param name="gr">Grafický kontext, do kterého se zvýraznění vykreslí.</param>
        /// <param name="barva">Barva, kterou se má hrana obtáhnout.</param>
        public void Zvyrazni(Graphics gr, Color barva)
        {
            for (int i = 1; i < 8; i++)
            {
                // Seven passes get wider and fainter: alpha 255 / i falls from 255 to 36 while
                // width grows from 3 to 9.
                Pen p = new Pen(Color.FromArgb(255 / i, barva), i + 2);
                Point a = this.dejBodHrany(-1);
                for (int j = 0; j < this.vnitrniBody.Count; j++)
                {
                    gr.DrawLine(p, a, this.vnitrniBody[j].PrvniKrajniBod);
                    gr.DrawBezier(p, this.vnitrniBody[j].PrvniKrajniBod, this.vnitrniBody[j].Umisteni,
                                  this.vnitrniBody[j].Umisteni, this.vnitrniBody[j].DruhyKrajniBod);
                    a = this.vnitrniBody[j].DruhyKrajniBod;
                }

                gr.DrawLine(p, a, this.dejBodHrany(this.vnitrniBody.Count));
                p.Dispose();
            }
        }

        /// <summary>
        /// Metoda pro porovnávání dvou objektů, které dědí od IElementObrazu.
        /// </summary>
        /// <param name="obj">Druhý objekt, který se má porovnat s tímto.</param>
        /// <returns>Jestliže vrací 0, mají stejné pořadí vykreslení,
        /// jestliže má tento objekt vyšší pořadí vykreslení než druhý, vrací 1,
        /// jestliže má tento objekt nižší pořadí vykreslení než druhý, vrací -1. </returns>
        public int CompareTo(object obj)
        {
            // The argument is cast with 'as', so an object that is not an IElementObrazu fails
            // with a null reference.
            if ((obj as IElementObrazu).PoradiVykresleni < this.PoradiVykresleni)
            {
                return 1;
            }
            else if ((obj as IElementObrazu).PoradiVykresleni > this.PoradiVykresleni)
            {
                return -1;
            }

            return 0;
        }

        #region Vlastnosti IElementObrazu

        /// <summary>
        /// Referenční bod, nehledě na to, kolik je vnitřních bodů hrany,
        /// a na to, zda je lichý nebo sudý počet vnitřních bodů hrany, tak se nalezne ve
        /// vztahu k průměru souřadnic x a y, element, jenž se má používat jako referenční pro následnou manipulaci.
        /// </summary>
        [Browsable(false)]
        public Point ReferencniBod
        {
            get
            {
                // Žádný vnitřní bod
                if (this.vnitrniBody.Count == 0)
                {
                    // Midpoint of the vertex centres computed as min plus half the gap, e.g. X 10
                    // and 31 give 20 in integer division.
                    return new Point(Math.Min(this.VychoziVrchol.X, this.CilovyVrchol.X) +
                        Math.Abs(this.VychoziVrchol.X - this.CilovyVrchol.X) / 2,
                        Math.Min(this.VychoziVrchol.Y, this.CilovyVrchol.Y) +
                        Math.Abs(this.VychoziVrchol.Y - this.CilovyVrchol.Y) / 2);
                }
                else
                {
                    // Lichý počet vnitřních bodů.
                    if (this.vnitrniBody.Count % 2 == 1)
                    {
                        // For an odd count the middle inner point is used, e.g. 5 points give
                        // index 2.
                        return this.vnitrniBody[this.vnitrniBody.Count / 2].Umisteni;
                    }

                    // Sudý počet vnitřních bodů.
                    Point a = this.vnitrniBody[this.vnitrniBody.Count / 2 - 1].Umisteni;
                    // For an even count the midpoint of the two middle points is used, e.g. 4
                    // points use indices 1 and 2.
                    Point b = this.vnitrniBody[this.vnitrniBody.Count / 2].Umisteni;
                    return new Point(Math.Min(a.X, b.X) + Math.Abs(a.X - b.X) / 2, Math.Min(a.Y, b.Y) + Math.Abs(a.Y - b.Y) / 2);
                }
            }
        }

        #endregion

        #endregion
    }
}
