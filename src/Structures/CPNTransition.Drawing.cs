using System;
using System.Drawing;
using NordaVan;

namespace Structures
{
    /// <summary>
    /// Část přechodu, kterou vyžadují rozhraní editoru. Kopie sítě ve stavovém prostoru
    /// nese jen data, nevykresluje se a nemá geometrii na plátně editoru.
    /// </summary>
    public partial class CPNTransition
    {
        /// <summary>
        /// Pořadí vykreslení, stejné jako u přechodu editoru.
        /// </summary>
        public int PoradiVykresleni
        {
            get { return 3; }
        }

        public Point DejPrusecik(double a, double b, double c, int vychoziX, int vychoziY)
        {
            throw new NotSupportedException("Kopie sítě ve stavovém prostoru se nevykresluje.");
        }

        public bool ObsahujeBod(Point bod)
        {
            throw new NotSupportedException("Kopie sítě ve stavovém prostoru se nevykresluje.");
        }

        public void Vykresli(Graphics gr)
        {
            throw new NotSupportedException("Kopie sítě ve stavovém prostoru se nevykresluje.");
        }

        public void VykresliXor(Graphics gr, Point bod, float zoom)
        {
            throw new NotSupportedException("Kopie sítě ve stavovém prostoru se nevykresluje.");
        }

        public void Zvyrazni(Graphics gr, Color barva)
        {
            throw new NotSupportedException("Kopie sítě ve stavovém prostoru se nevykresluje.");
        }
    }
}
