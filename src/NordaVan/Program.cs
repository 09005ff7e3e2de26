/*
 * Starts the Windows Forms application and hands the first command-line argument, if there is one,
 * to the main form. Historie keeps a bounded stack of streams: VlozHistorii pushes,
 * DejPosledniHistorii pops the newest, and the oldest entry is closed and dropped once the limit
 * is reached. StateGraphicSettings holds process-wide drawing settings, and its numeric setters
 * clamp values into fixed ranges. VnitrniBod derives two end points around its own position, each
 * pointing toward a neighbouring point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace NordaVan
{
    static class Program
    {
        /// <summary>
        /// Hlavní vstupní bod aplikace.
        /// </summary>
        [STAThread]
        static void Main(String[] args)
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, which is why it comes ahead of
            // Application.Run.
            Application.SetCompatibleTextRenderingDefault(false);
            //pokud je aplikace spuštěna s argumentem z příkazové řádky, předá se hlavnímu formuláři
            if (args.Length > 0)
                Application.Run(new MainForm(args[0]));
            else
                Application.Run(new MainForm());
        }

    }

    #region Implementace pomocné třídy "Historie" nutné pro nezbytný Undo v OBVETOR CPN Editor

    /// <summary>
    /// Stack of saved streams with a fixed maximum size. The newest entry sits at the end of the
    /// list.
    /// </summary>
    class Historie
    {
        private List<Stream> historie;
        /// <summary>
        /// Maximum number of kept entries. It is 10 unless the constructor argument sets another
        /// value.
        /// </summary>
        private int delkaHistorie;

        public int PocetUlozenychHistorii
        {
            get { return historie.Count; }
        }

        public Historie()
        {
            historie = new List<Stream>();
            delkaHistorie = 10;
        }

        public Historie(int delkaHistorie)
        {
            historie = new List<Stream>();
            this.delkaHistorie = delkaHistorie;
        }

        /// <summary>
        /// The stack grows by one per call, so checking for equality is enough to hold it at the
        /// limit. With a limit of 3 and three entries stored, the fourth call closes and removes
        /// the first entry before appending.
        /// </summary>
        public void VlozHistorii(Stream soubor)
        {
            if (historie.Count == delkaHistorie)
            {
                historie[0].Close();
                historie.RemoveAt(0);
            }
            historie.Add(soubor);
        }

        /// <summary>
        /// Returns null when the stack is empty. Otherwise it removes the newest stream and returns
        /// it without closing it, so the caller then owns that stream.
        /// </summary>
        public Stream DejPosledniHistorii()
        {
            Stream s = null;
            if (historie.Count != 0)
            {
                s = historie[historie.Count - 1];
                historie.RemoveAt(historie.Count - 1);
            }
            return s;
        }
    }

    #endregion
}

#region Implementace pomocné statické třídy "StateGraphicSettings" nutné pro CPN State Tool
namespace CPNStateTool
{
    /// <summary>
    /// Shared by all callers through static state, so a change made by one caller is seen
    /// everywhere. The initial field values bypass the setters but already lie inside the setter
    /// ranges.
    /// </summary>
    public static class StateGraphicSettings
    {
        private static int lenXs = 50;  // delka jedne prostredni usecky, kterou se na stavove hrane budou stridat
        private static int lenXv = 120; // delka jedne vnejsi kratke usecky
        private static int lenYv = 200; // vyska vnejsi sretly
        private static int gridSpace = 5; // vnitrni gridu
        private static int lineGrabDistance = 5; // vzdálenost do které se chatne caru, pro kliknuti, presun atd.

        private static Color baseColor = Color.Black; // barva hran
        private static Color selectColor = Color.White; // barva vnitřku vybrané hrany
        private static Color baseBgColor = Color.LightCyan; // standartní barva pozadi
        private static Color selectBgColor = Color.DarkRed; // barva pozadi při vyberu hrany

        private static Color sameInstanceColor = Color.Black; // barva pri kresleni hrany, ktera již v grafu jedou ( == bude táhlá)
        private static Color newInstanceColor = Color.Red; // barva pri kresleni nove hrany
        private static Color extraInstanceColor = Color.Tan; // barva kresleni hrany pro "hranu" do '?'

        /// <summary>
        /// Starts as a 12-pixel Arial font. LenYs is derived from its size.
        /// </summary>
        private static Font f = new Font("Arial", 12, GraphicsUnit.Pixel); 

        /// <summary>
        /// Each numeric setter below clamps to its own range instead of rejecting a value. For
        /// example, setting 20 stores 30, setting 150 stores 100, and setting 70 stores 70.
        /// </summary>
        public static int LenXs
        {
            get 
            {
                return lenXs;
            }
            set
            {
                if (value < 30)
                    lenXs = 30;
                else
                {
                    if (value > 100)
                        lenXs = 100;
                    else
                        lenXs = value;
                }
            }
        }

        public static int LenXv
        {
            get
            {
                return lenXv;
            }
            set
            {
                if (value < 100)
                    lenXv = 100;
                else
                {
                    if (value > 200)
                        lenXv = 200;
                    else
                        lenXv = value;
                }
            }
        }

        /// <summary>
        /// Read-only and derived from the current font, so it changes whenever GraphicsFont is
        /// replaced. With the default 12-pixel font it returns 15.
        /// </summary>
        public static int LenYs
        {
            get
            {
                return (int)f.Size + 3;
            }
        }

        public static int LenYv
        {
            get
            {
                return lenYv;
            }
            set
            {
                if (value < 100)
                    lenYv = 100;
                else
                {
                    if (value > 500)
                        lenYv = 500;
                    else
                        lenYv = value;
                }
            }
        }

        public static int GridSpace
        {
            get
            {
                return gridSpace;
            }
            set
            {
                if (value < 2)
                    gridSpace = 2;
                else
                {
                    if (value > 50)
                        gridSpace = 50;
                    else
                        gridSpace = value;
                }
            }
        }

        public static int LineGrabDistance
        {
            get
            {
                return lineGrabDistance;
            }
            set
            {
                if (value < 2)
                    lineGrabDistance = 2;
                else
                {
                    if (value > 15)
                        lineGrabDistance = 15;
                    else
                        lineGrabDistance = value;
                }
            }
        }

        /// <summary>
        /// The setter disposes the previous font before storing the new one. Any code still holding
        /// the old Font object must not draw with it afterwards.
        /// </summary>
        public static Font GraphicsFont
        {
            get { return f; }
            set
            {
                f.Dispose();
                f = value;
            }
        }

        public static Color BaseColor
        {
            get { return baseColor; }
            set { baseColor = value; }
        }

        public static Color SelectColor
        {
            get { return selectColor; }
            set { selectColor = value; }
        }

        public static Color BaseBgColor
        {
            get { return baseBgColor; }
            set { baseBgColor = value; }
        }

        public static Color SelectBgColor
        {
            get { return selectBgColor; }
            set { selectBgColor = value; }
        }

        public static Color SameInstanceColor
        {
            get { return sameInstanceColor; }
            set { sameInstanceColor = value; }
        }

        public static Color NewInstanceColor
        {
            get { return newInstanceColor; }
            set { newInstanceColor = value; }
        }

        public static Color ExtraInstanceColor
        {
            get { return extraInstanceColor; }
            set { extraInstanceColor = value; }
        }
    }
}
#endregion

namespace NordaVan
{
    #region Třída interního bodu používaná pro implementaci CPN state tool
    /// <summary>
    /// A point with two derived end points, PrvniKrajniBod and DruhyKrajniBod, which lie on the
    /// lines toward the neighbouring points. Only the three-argument constructor computes them; the
    /// other constructors leave them at Point's default value.
    /// </summary>
    public class VnitrniBod
    {
        public Point Umisteni{get; set;}
        public Point PrvniKrajniBod { get; set; }
        public Point DruhyKrajniBod { get; set; }

        public VnitrniBod() 
        { 
        }

        public VnitrniBod(Point umisteni)
        {
            this.Umisteni = umisteni;
        }
        public VnitrniBod(Point umisteni, Point predchudce, Point naslednik)
        {
            this.Umisteni = umisteni;
            nastavSiKrajniBody(predchudce, naslednik);
        }

        /// <summary>
        /// nastavi souradnice pro vykresleni vnitrnich bodu coloured petri sits
        /// </summary>
        public void nastavSiKrajniBody(Point pocatek, Point konec)
        {
            // x and y form the vector from Umisteni toward pocatek, and d is its length.
            int x = pocatek.X - this.Umisteni.X;
            int y =  pocatek.Y - this.Umisteni.Y;
            double d = Math.Sqrt(Math.Pow((pocatek.X - this.Umisteni.X), 2) + Math.Pow(( pocatek.Y - this.Umisteni.Y), 2));
            double pomer;
            // Below 60 pixels the end point is placed halfway along the vector; otherwise it is
            // placed 30 pixels from Umisteni. For a neighbour 100 px away, pomer = 0.3 and the end
            // point lands 30 px out. For a neighbour 40 px away, pomer = 0.5 and it lands 20 px
            // out. When d is 0 the end point equals Umisteni.
            if (d < 60)
                pomer = 0.50;
            else
                pomer = 30 / d;
            // Coordinates are truncated toward zero by the int cast.
            PrvniKrajniBod = new Point((int)(this.Umisteni.X + (x * pomer)), (int)(this.Umisteni.Y + (y * pomer)));
            // Repeats the same calculation for the second neighbour, konec. This reuses x, y, d
            // and pomer, which is fine because PrvniKrajniBod has already been stored.
            x = konec.X - this.Umisteni.X;
            y = konec.Y - this.Umisteni.Y;
            d = Math.Sqrt(Math.Pow((konec.X - this.Umisteni.X), 2) + Math.Pow((konec.Y - this.Umisteni.Y), 2));
            if (d < 60)
                pomer = 0.50;
            else
                pomer = 30 / d;
            DruhyKrajniBod = new Point((int)(this.Umisteni.X + (x * pomer)), (int)(this.Umisteni.Y + (y * pomer)));
        }
    }
    #endregion
}
