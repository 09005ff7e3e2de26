using System;
using System.Drawing;
using NordaVan;

namespace Structures
{
    /// <summary>
    /// Část místa, kterou vyžadují rozhraní editoru. Kopie sítě ve stavovém prostoru
    /// nese jen data, nevykresluje se a nemá geometrii na plátně editoru.
    /// </summary>
    public partial class CPNPlace
    {
        /// <summary>
        /// Pořadí vykreslení, stejné jako u místa editoru.
        /// </summary>
        public int PoradiVykresleni
        {
            get { return 3; }
        }

        /// <summary>
        /// Referenční bod je poloha místa.
        /// </summary>
        public Point ReferencniBod
        {
            get { return new Point(X, Y); }
        }

        /// <summary>
        /// Text značek na plátně; kopie sítě ve stavovém prostoru ho nemá.
        /// </summary>
        public Text TextZnacky
        {
            get { throw new NotSupportedException("Kopie sítě ve stavovém prostoru se nevykresluje."); }
        }

        public void AktualizaceVypisuZnacek()
        {
            throw new NotSupportedException("Kopie sítě ve stavovém prostoru se nevykresluje.");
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
