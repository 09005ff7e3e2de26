/*
 * Panel that paints itself double-buffered, all within WM_PAINT, to reduce redraw flicker.
 */
using System.Windows.Forms;

namespace System.Windows.Forms
{
    public class DBPanel : Panel
    {
        public DBPanel()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
    }
}
