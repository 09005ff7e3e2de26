/*
 * Tests editor editing and tools by calling private handlers and reading private fields by name
 * through Ui. Each test runs inside Ui.Run, opens an editor with Nets.Editor, acts on it and
 * closes it with Nets.Close. Mouse passes a net point through the editor's DoPosunutychSouradnic
 * and hands the result to a canvas handler, so the tests can give positions in net coordinates.
 * Insert chooses a tool and then moves and presses at one point.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NordaVan;
using Xunit;

namespace NorteNix.Tests
{
    /// <summary>Jobs 3 and 4: Úpravy and Nástroje on the editor's canvas.</summary>
    public class EditorCanvasTests
    {
        /// <summary>A mouse event on the canvas at a point of the net.</summary>
        internal static void Mouse(Form editor, string handler, MouseButtons button, int x, int y)
        {
            // The converted point becomes the event's X and Y, with a click count of 1 and a wheel
            // delta of 0.
            Point screen = (Point)Ui.Call(editor, "DoPosunutychSouradnic", new Point(x, y));
            Ui.Call(editor, handler, editor, new MouseEventArgs(button, 1, screen.X, screen.Y, 0));
        }

        /// <summary>Chooses a tool and uses it at a point, moving the mouse there first.</summary>
        static void Insert(Form editor, string tool, int x, int y)
        {
            Ui.Click(editor, tool);
            // The move comes before the press, so the editor sees the pointer at the point before
            // the button goes down.
            Mouse(editor, "Platno_MouseMove", MouseButtons.None, x, y);
            Mouse(editor, "Platno_MouseDown", MouseButtons.Left, x, y);
        }

        static ElementyObrazu Drawing(Form editor)
        {
            // Reads the editor's private collection of drawn elements and guides.
            return (ElementyObrazu)Ui.Get(editor, "elementyObrazu");
        }

        [Fact]
        public void UndoZoomAndWheel()
        {
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                // The Decision net has three places, so inserting one makes four, and a single
                // undo takes it back to three and disables undo again.
                Insert(editor, "vlozMistoMenuItem_Click", 100, 300);
                Assert.Equal(4, Nets.Count(Nets.Net(editor).Mista));
                Ui.Click(editor, "zpetMenuItem_Click");
                Assert.Equal(3, Nets.Count(Nets.Net(editor).Mista));
                Assert.False(((ToolStripMenuItem)Ui.Get(editor, "zpetMenuItem")).Enabled);

                // Zooming in takes zoom to 1.2, zooming out multiplies it by 0.8 (1.2 × 0.8 =
                // 0.96), and a wheel delta of −120 zooms out once more (0.96 × 0.8 = 0.768), all
                // checked to three decimals.
                Ui.Click(editor, "priblizitMenuItem_Click");
                Assert.Equal(1.2f, (float)Ui.Get(editor, "zoom"), 3);
                Ui.Click(editor, "oddalitButton_Click");
                Assert.Equal(0.96f, (float)Ui.Get(editor, "zoom"), 3);
                Ui.Call(editor, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.Equal(0.768f, (float)Ui.Get(editor, "zoom"), 3);
                Nets.Close(editor);
            });
        }

        [Fact]
        public void InsertEveryKindOfElement()
        {
            Ui.Run(() =>
            {
                // Starts from an empty editor, so the first place and the first transition are
                // named p1 and t1.
                var editor = Nets.Editor(null);
                Insert(editor, "vlozMistoMenuItem_Click", 0, 0);
                Insert(editor, "vlozPrechodButton_Click", 100, 0);
                Ui.Click(editor, "vlozHranuMenuItem_Click");
                // The arc is dragged from the place at (0, 0) to the transition at (100, 0), which
                // should give exactly one arc from p1 to t1.
                Mouse(editor, "Platno_MouseDown", MouseButtons.Left, 0, 0);
                Mouse(editor, "Platno_MouseMove", MouseButtons.Left, 50, 10);
                Mouse(editor, "Platno_MouseUp", MouseButtons.Left, 100, 0);
                Insert(editor, "vlozTextPoznamkuMenuItem_Click", 50, 100);
                Insert(editor, "vlozHVoditkoMenuItem_Click", 0, 200);
                Insert(editor, "vlozVVoditkoMenuItem_Click", 300, 0);
                Ui.Pump();

                ICPN net = Nets.Net(editor);
                IHrana arc = net.Hrany.Cast<IHrana>().Single();
                Assert.Equal(new object[] { "p1", "t1" }, new object[] { ((IMisto)arc.VychoziVrchol).Nazev, ((IPrechod)arc.CilovyVrchol).Nazev });
                // Texts with no Vlastnik are free notes, so the text attached to an element is not
                // counted.
                Assert.Equal(1, Drawing(editor).Elementy.Cast<object>().OfType<Text>().Count(t => t.Vlastnik == null));
                // The guides are listed in the order they were inserted, horizontal first and then
                // vertical.
                Assert.Equal(new[] { true, false }, Drawing(editor).Voditka.Cast<Voditko>().Select(v => v.Horizontalni).ToArray());
                Nets.Close(editor);
            });
        }

        [Fact]
        public void MoveRemoveAndPan()
        {
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                IMisto p1 = Nets.Place(editor, "p1");
                int x = p1.X, y = p1.Y;

                // a guide drags the arc's first inner point that lies on it, and the arc's start
                // follows that point
                IHrana k = Nets.Transition(editor, "t1").VychoziHrany[0];
                // Only the first inner point, at y = 100, lies on the guide inserted below at y =
                // 100, while the second, at y = 60, does not.
                k.VnitrniBody = new System.Collections.Generic.List<VnitrniBod> { new VnitrniBod(new Point(250, 100)), new VnitrniBod(new Point(270, 60)) };
                k.NajdiSiPrusecik();
                Insert(editor, "vlozHVoditkoMenuItem_Click", 0, 100);
                // Right-dragging the guide at x = 600 from y = 100 to 200 moves the inner point on
                // it to (250, 200) and leaves its X unchanged.
                Mouse(editor, "Platno_MouseDown", MouseButtons.Right, 600, 100);
                Mouse(editor, "Platno_MouseMove", MouseButtons.Right, 600, 150);
                Mouse(editor, "Platno_MouseUp", MouseButtons.Right, 600, 200);
                Assert.Equal(new Point(250, 200), k.VnitrniBody[0].Umisteni);
                // If NajdiSiPrusecik gives the same start point again, the drag has already
                // updated the arc's start.
                Point start = (Point)Ui.Call(k, "dejBodHrany", -1);
                k.NajdiSiPrusecik();
                Assert.Equal((Point)Ui.Call(k, "dejBodHrany", -1), start);

                // an element is dragged with the right button
                Mouse(editor, "Platno_MouseDown", MouseButtons.Right, x, y);
                Mouse(editor, "Platno_MouseMove", MouseButtons.Right, x, y + 40);
                Mouse(editor, "Platno_MouseUp", MouseButtons.Right, x, y + 80);
                // The place ends up at the point where the button was released (y + 80), not at
                // the intermediate move (y + 40).
                Assert.Equal(new[] { x, y + 80 }, new[] { p1.X, p1.Y });

                // the canvas is dragged where there is no element
                float dx = (float)Ui.Get(editor, "dx");
                // No element lies at x + 1000, so the drag pans the canvas and dx grows by the
                // 30-unit horizontal drag.
                Mouse(editor, "Platno_MouseDown", MouseButtons.Right, x + 1000, y);
                Mouse(editor, "Platno_MouseMove", MouseButtons.Right, x + 1030, y);
                Mouse(editor, "Platno_MouseUp", MouseButtons.Right, x + 1030, y);
                Assert.Equal(dx + 30, (float)Ui.Get(editor, "dx"), 3);

                // removing a transition removes its arcs
                IPrechod t1 = Nets.Transition(editor, "t1");
                Ui.Click(editor, "odeberElementButton_Click");
                // After t1 is removed, one transition and two arcs remain, and p1 has no outgoing
                // arc left.
                Mouse(editor, "Platno_MouseDown", MouseButtons.Left, t1.X, t1.Y);
                Assert.Equal(1, Nets.Count(Nets.Net(editor).Prechody));
                Assert.Equal(2, Nets.Count(Nets.Net(editor).Hrany));
                Assert.Empty(p1.VychoziHrany);
                Nets.Close(editor);
            });
        }
    }
}
