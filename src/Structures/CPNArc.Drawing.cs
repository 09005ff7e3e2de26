using System;
using System.Drawing;
using NordaVan;

namespace Structures
{
    /// <summary>
    /// Část hrany, kterou vyžadují rozhraní editoru. Kopie sítě ve stavovém prostoru
    /// nese jen data, nevykresluje se a nemá geometrii na plátně editoru.
    /// </summary>
    public partial class CPNArc
    {
        /// <summary>
        /// Pořadí vykreslení, stejné jako u hrany editoru.
        /// </summary>
        public int PoradiVykresleni
        {
            get { return 2; }
        }

        /// <summary>
        /// Hrana kopie sítě nemá vlastní polohu.
        /// </summary>
        public Point ReferencniBod
        {
            get { throw new NotSupportedException("Kopie sítě ve stavovém prostoru se nevykresluje."); }
        }

        public void AktualizaceVypisu()
        {
            throw new NotSupportedException("Kopie sítě ve stavovém prostoru se nevykresluje.");
        }

        public void NajdiSiPrusecik()
        {
            throw new NotSupportedException("Kopie sítě ve stavovém prostoru se nevykresluje.");
        }

        public bool ObsahujeBod(Point bod)
        {
            throw new NotSupportedException("Kopie sítě ve stavovém prostoru se nevykresluje.");
        }

        public void PosunBoduDleVoditka(Voditko v, Point novaPozice)
        {
            throw new NotSupportedException("Kopie sítě ve stavovém prostoru se nevykresluje.");
        }

        public void PridejVnitrniBod(Point bod)
        {
            throw new NotSupportedException("Kopie sítě ve stavovém prostoru se nevykresluje.");
        }

        public void Vykresli(Graphics gr)
        {
            throw new NotSupportedException("Kopie sítě ve stavovém prostoru se nevykresluje.");
        }

        public void VykresliXor(Graphics gr, Point bod, int posunX, int posunY, float zoom)
        {
            throw new NotSupportedException("Kopie sítě ve stavovém prostoru se nevykresluje.");
        }

        public void Zvyrazni(Graphics gr, Color barva)
        {
            throw new NotSupportedException("Kopie sítě ve stavovém prostoru se nevykresluje.");
        }
    }
}
