using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace NordaVan
{
    /// <summary>
    /// Třída implementující kreslení čar pomocí XorPen.
    /// </summary>
    public class Xor
    {
        /// <summary>
        /// Výčet stylů pera.
        /// </summary>
        private enum PenStyles
        {
            PS_SOLID = 0,
            PS_DASH = 1,
            PS_DOT = 2,
            PS_DASHDOT = 3,
            PS_DASHDOTDOT = 4,
            PS_NULL = 5,
            PS_INSIDEFRAME = 6,
            PS_USERSTYLE = 7,
            PS_ALTERNATE = 8,
        }

        /// <summary>
        /// Výčet čísel typu kreslení. XORPEN - XOR barva pozadí a namalované barvy.
        /// </summary>
        private enum RasterOps : int
        {
            R2_BLACK = 1,
            R2_NOTMERGEPEN = 2,
            R2_MASKNOTPEN = 3,
            R2_NOTCOPYPEN = 4,
            R2_MASKPENNOT = 5,
            R2_NOT = 6,
            R2_XORPEN = 7,
            R2_NOTMASKPEN = 8,
            R2_MASKPEN = 9,
            R2_NOTXORPEN = 10,
            R2_NOP = 11,
            R2_MERGENOTPEN = 12,
            R2_COPYPEN = 13,
            R2_MERGEPENNOT = 14,
            R2_MERGEPEN = 15,
            R2_WHITE = 16
        }

        /// <summary>
        /// Vnitřní výčet předdefinovaných objektů (štětce a pera).
        /// </summary>
        private enum StockObjects
        {
            // Štětce
            BLACK_BRUSH = 0,       // černý
            DKGRAY_BRUSH = 1,      // tmavě šedý
            GRAY_BRUSH = 2,        // šedý
            HOLLOW_BRUSH = 3,      // duté
            LTGRAY_BRUSH = 4,      // světle šedý
            NULL_BRUSH = 5,        // prázdné
            WHITE_BRUSH = 6,       // bílé

            // Pera
            BLACK_PEN = 7,         // černé pero
            NULL_PEN = 8,          // prázdné pero
            WHITE_PEN = 9,         // bílé pero
        }

        /// <summary>
        /// Import nativní metody zajišťující kreslení čáry.
        /// </summary>
        /// <param name="HDC"> Kreslící context zařízení.</param>
        /// <param name="x"> Koncový bod ve vodorovném směru.</param>
        /// <param name="y"> Koncový bod ve svislém směru.</param>
        /// <returns> Vrací zda se čáru podařilo nakreslit.</returns>
        [DllImport("gdi32.dll")]
        private static extern bool LineTo(IntPtr HDC, int x, int y);

        /// <summary>
        /// Import nativní metody zajišťující změnu módu rasterizace.
        /// </summary>
        /// <param name="HDC"> Kreslící context zařízení.</param>
        /// <param name="drawMode"> Mód rasterizace.</param>
        /// <returns> Předchozí mód rasterizace.</returns>
        [DllImport("gdi32.dll")]
        private static extern int SetROP2(IntPtr HDC, int drawMode);

        /// <summary>
        /// Import nativní metody přesouvající aktuální pozici kreslení.
        /// </summary>
        /// <param name="HDC"> Kreslící context zařízení.</param>
        /// <param name="x"> Nová pozice ve vodorovném směru.</param>
        /// <param name="y"> Nová pozice ve svislém směru.</param>
        /// <param name="lpPoint"> Předchozí pozice.</param>
        /// <returns> Vrací zda se přesun podařil.</returns>
        [DllImport("gdi32.dll")]
        private static extern bool MoveToEx(IntPtr HDC, int x, int y, IntPtr lpPoint);

        /// <summary>
        /// Import nativní metody zajišťující kreslení elipsy.
        /// </summary>
        /// <param name="HDC"> Kreslící context zařízení.</param>
        /// <param name="nLeftRect"> Levý souřadnicový bod obdélníka.</param>
        /// <param name="nTopRect"> Horní souřadnicový bod obdélníka.</param>
        /// <param name="nRightRect"> Pravý souřadnicový bod obdélníka.</param>
        /// <param name="nBottomRect"> Spodní souřadnicový bod obdélníka.</param>
        /// <returns> Vrací zda se elipsu podařilo nakreslit.</returns>
        [DllImport("gdi32.dll")]
        private static extern bool Ellipse(IntPtr HDC, int nLeftRect,
            int nTopRect, int nRightRect, int nBottomRect);

        /// <summary>
        /// Import nativní metody zajišťující kreslení obdélníka.
        /// </summary>
        /// <param name="hDC"> Kreslící context zařízení.</param>
        /// <param name="X1"> Levá souřadnice obdélníka.</param>
        /// <param name="Y1"> Horní souřadnice obdélníka.</param>
        /// <param name="X2"> Pravá souřadnice obdélníka.</param>
        /// <param name="Y2"> Spodní souřadnice obdélníka.</param>
        [DllImport("gdi32.dll")]
        private static extern void Rectangle(IntPtr hDC, int X1, int Y1, int X2, int Y2);

        /// <summary>
        /// Import nativní metody zajišťující vrácení handle na předdefinovaný objekt.
        /// </summary>
        /// <param name="brStyle"> Typ předdefinovaného objektu.</param>
        /// <returns> Zvolený objekt.</returns>
        [DllImport("gdi32.dll")]
        private static extern IntPtr GetStockObject(int brStyle);

        /// <summary>
        /// Import nativní metody zajišťující vytvoření pera.
        /// </summary>
        /// <param name="enPenStyle"> Styl pera.</param>
        /// <param name="nWidth"> Tloušťka pera.</param>
        /// <param name="crColor"> Barva pera.</param>
        /// <returns> Handle na vytvořené pero.</returns>
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreatePen(int enPenStyle, int nWidth, int crColor);

        /// <summary>
        /// Import nativní metody zajišťující zničení objektu.
        /// </summary>
        /// <param name="hObject"> Handle na ničený objekt.</param>
        /// <returns> Vrací zda se objekt podařilo zničit.</returns>
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Import nativní metody zajišťující zvolení objektu do kreslícího contextu.
        /// </summary>
        /// <param name="HDC"> Kreslící context zařízení.</param>
        /// <param name="hObject"> Zvolený objekt.</param>
        /// <returns> Handle na dříve zvolený objekt.</returns>
        [DllImport("gdi32.dll")]
        private static extern IntPtr SelectObject(IntPtr HDC, IntPtr hObject);

        /// <summary>
        /// Import nativní metody zajišťující vytvoření plného štětce.
        /// </summary>
        /// <param name="crColor"> Barva štětce.</param>
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateSolidBrush(int crColor);

        /// <summary>
        /// Metoda implementující RGB masku.
        /// </summary>
        /// <param name="r"> Červený kanál.</param>
        /// <param name="g"> Zelený kanál.</param>
        /// <param name="b"> Modrý kanál.</param>
        /// <returns> RGB maska.</returns>
        private static int RGBColor(int r, int g, int b)
        {
            // složení kanálů posuny vlevo a bitovým OR
            return (b << 16 | g << 8 | r);
        }

        /// <summary>
        /// Delegát pro vykreslení objektu.
        /// </summary>
        /// <param name="hdc"> Kreslící context zařízení.</param>
        private delegate void DrawCallback(IntPtr hdc);

        /// <summary>
        /// Metoda kreslící objekty.
        /// </summary>
        /// <param name="g">Grafika editoru.</param>
        /// <param name="callback">Zvolený objekt kreslení.</param>
        private static void Draw(Graphics g, DrawCallback callback)
        {
            // The device context stays locked until ReleaseHdc at the end; the Graphics object
            // must not be drawn on through GDI+ in between.
            IntPtr hdc = g.GetHdc();
            IntPtr lSolidPen, hOldPen, hOldBrush;
            int oldMode;

            // A one-pixel dotted black pen; under R2_XORPEN a black pen leaves pixels unchanged,
            // so the visible effect depends on the destination and the GDI pen handling.
            lSolidPen = CreatePen(
              (int)PenStyles.PS_DOT,
              1,
              RGBColor(0, 0, 0));

            // SelectObject returns the previous pen, which is kept so it can be reselected before
            // the created pen is deleted.
            hOldPen = SelectObject(hdc, lSolidPen);
            // The null stock brush leaves ellipses and rectangles unfilled, so only outlines are
            // XOR-drawn and the interior is untouched.
            hOldBrush = SelectObject(hdc, GetStockObject((int)StockObjects.NULL_BRUSH));
            // In XOR mode drawing the same shape twice restores the original pixels, which lets
            // callers erase a temporary shape by drawing it again at the same points.
            oldMode = SetROP2(hdc, (int)RasterOps.R2_XORPEN);

            // The callback runs while the pen, brush and raster mode are selected; it must not
            // release the device context itself.
            callback(hdc);

            // The created pen must be deselected before DeleteObject, because a pen still selected
            // into a device context cannot be deleted.
            SelectObject(hdc, hOldPen);
            DeleteObject(lSolidPen);
            // Stock objects are not deleted; only the previous brush is restored.
            SelectObject(hdc, hOldBrush);
            SetROP2(hdc, oldMode);
            // Releasing the device context returns drawing to the Graphics object; every GetHdc
            // must be paired with this call.
            g.ReleaseHdc(hdc);
        }

        /// <summary>
        /// Metoda kreslící čáru.
        /// </summary>
        /// <param name="g">Grafika editoru.</param>
        /// <param name="point1">První bod čáry.</param>
        /// <param name="point2">Druhý bod čáry.</param>
        public static void DrawLine(Graphics g, Point point1, Point point2)
        {
            Draw(g, delegate(IntPtr hdc)
            {
                // MoveToEx sets the start point without drawing; passing zero discards the
                // previous position.
                MoveToEx(hdc, point1.X, point1.Y, IntPtr.Zero);
                LineTo(hdc, point2.X, point2.Y);
            });
        }

        /// <summary>
        /// Metoda kreslící elipsu.
        /// </summary>
        /// <param name="g">Grafika editoru.</param>
        /// <param name="point1">Levý horní bod elipsy.</param>
        /// <param name="point2">Pravý dolní bod elipsy.</param>
        public static void DrawEllipse(Graphics g, Point point1, Point point2)
        {
            Draw(g, delegate(IntPtr hdc)
            {
                // GDI treats the two points as the bounding rectangle; the right and bottom edges
                // are excluded.
                Ellipse(hdc, point1.X, point1.Y, point2.X, point2.Y);
            });
        }

        /// <summary>
        /// Metoda kreslící obdélník.
        /// </summary>
        /// <param name="g">Grafika.</param>
        /// <param name="point1">Levý horní bod obdélníka.</param>
        /// <param name="point2">Pravý dolní bod obdélníka.</param>
        public static void DrawRectangle(Graphics g, Point point1, Point point2)
        {
            Draw(g, delegate(IntPtr hdc)
            {
                Rectangle(hdc, point1.X, point1.Y, point2.X, point2.Y);
            });
        }
    }
}
