/*
 * Checks that a net saved in the .cpn format reopens with the same content. The first test adds a
 * guide, a text note, an arc bend point and extra tokens on the canvas, saves the net and closes
 * the editor. It then reopens the file in a new editor and reads each item back from the drawing
 * and the net. The theory opens the same file under en-US and cs-CZ. It checks that the zoom and
 * the view centre are read back the same under both cultures.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NordaVan;
using Xunit;

namespace NorteNix.Tests
{
    /// <summary>The .cpn format as Ukladani writes it and the editor reads it.</summary>
    public class FormatTests
    {
        [Fact]
        public void SavedNetReopensWithGuidesNotesBendPointsAndInscriptions()
        {
            string saved = Nets.Temp("vse.cpn");
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                // With the horizontal guide tool chosen, a click at y 300 places the guide whose
                // Souradnice is checked after reopening.
                Ui.Click(editor, "vlozHVoditkoMenuItem_Click");
                EditorCanvasTests.Mouse(editor, "Platno_MouseDown", MouseButtons.Left, 0, 300);
                Ui.Click(editor, "vlozTextPoznamkuMenuItem_Click");
                // The note is free text, so after reopening it is the single Text element whose
                // Vlastnik is null; the other Text elements belong to net elements.
                EditorCanvasTests.Mouse(editor, "Platno_MouseDown", MouseButtons.Left, 200, 250);
                // dragging an arc by its middle adds a bend point
                EditorCanvasTests.Mouse(editor, "Platno_MouseDown", MouseButtons.Right, 150, 150);
                // A right-button drag from (150, 150) to (150, 100) leaves one bend point at (150,
                // 100), which is checked on p1's outgoing arc after reopening.
                EditorCanvasTests.Mouse(editor, "Platno_MouseUp", MouseButtons.Right, 150, 100);
                // several tokens are saved as a multiset, one part per colour
                Nets.Place(editor, "p1").PridejZnacku("green");
                // With p1's starting red token, p1 holds red, green and red; it reads back as red,
                // red, green, with the tokens grouped by colour.
                Nets.Place(editor, "p1").PridejZnacku("red");
                Ui.WithDialogs(() => Ui.Click(editor, "ulozitJakoMenuItem_Click"), Ui.FileName(saved));
                Nets.Close(editor);

                // The variable is reassigned, so every check after this line reads the reopened
                // file and not the edited net.
                editor = Nets.Editor(saved);
                var drawing = (ElementyObrazu)Ui.Get(editor, "elementyObrazu");
                Voditko guide = drawing.Voditka.Cast<Voditko>().Single();
                Assert.True(guide.Horizontalni);
                Assert.Equal(300, guide.Souradnice);
                Assert.Equal("text", drawing.Elementy.Cast<object>().OfType<Text>().Single(t => t.Vlastnik == null).Obsah);
                IHrana x = Nets.Place(editor, "p1").VychoziHrany[0];
                Assert.Equal(new[] { 150, 100 }, new[] { x.VnitrniBody.Single().Umisteni.X, x.VnitrniBody.Single().Umisteni.Y });
                Assert.Equal("x", x.Var);
                Assert.Equal(new[] { "k", null }, new[] { Nets.Transition(editor, "t1").VychoziHrany[0].Val, Nets.Transition(editor, "t1").VychoziHrany[0].Col });
                Assert.Equal(DruhyHrany.rozhodovaci, Nets.Transition(editor, "d2").VychoziHrany[0].Druh);
                Assert.Equal(new[] { "red", "red", "green" }, Nets.Place(editor, "p1").Znacky);
                Assert.Equal(new[] { DruhMista.vstupni, DruhMista.interni, DruhMista.vystupni },
                    new[] { "p1", "p2", "p3" }.Select(p => Nets.Place(editor, p).Druh).ToArray());
                Nets.Close(editor);
            });
        }

        [Theory]
        [InlineData("en-US")]
        [InlineData("cs-CZ")]
        public void ViewIsReadInTheCultureItWasWritten(string culture)
        {
            Ui.Run(() =>
            {
                CultureInfo before = Thread.CurrentThread.CurrentCulture;
                // cs-CZ uses a comma as its decimal separator, so the file's numbers must be read
                // regardless of the thread's culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                try
                {
                    var editor = Nets.Editor(Nets.Decision);
                    // The file's zoom must read back as exactly 1.0 under either culture.
                    Assert.Equal(1.0f, (float)Ui.Get(editor, "zoom"));
                    // the file's view centre, panx = -300
                    Assert.Equal(-300f, ((System.Drawing.PointF)Ui.Call(editor, "DejStredPlatna")).X, 1);
                    Nets.Close(editor);
                }
                finally { Thread.CurrentThread.CurrentCulture = before; }
            });
        }
    }
}
