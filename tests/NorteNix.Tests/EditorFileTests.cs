/*
 * Drives the editor's Soubor commands and its start-up from outside, through reflection and helper
 * calls. StartProgram runs the program's real Main and polls with a form timer until the editor
 * has loaded. It then runs a check on that editor and closes it, which lets Main return. The other
 * tests open the editor directly and make a round trip through Uložit jako, Nový, Otevřít and
 * Uložit. They also cover the save prompt asked on closing, answering each dialog through
 * Ui.WithDialogs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NordaVan;
using Xunit;

namespace NorteNix.Tests
{
    /// <summary>Jobs 1 and 2: the start, and the Soubor menu with the save prompt.</summary>
    public class EditorFileTests
    {
        /// <summary>
        /// Runs Program.Main with the arguments; once the editor it shows has loaded, checks it
        /// and closes it, which ends Main.
        /// </summary>
        static void StartProgram(string[] args, Action<Form> check)
        {
            // Main is looked up as a non-public static method of NordaVan.Program so that it can
            // be invoked with the test's own arguments.
            MethodInfo main = typeof(NordaVan.MainForm).Assembly.GetType("NordaVan.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            bool checkedEditor = false;
            // The timer has to be created and started before Main is invoked, because Main does
            // not return until its editor is closed; the ticks run inside Main's message loop.
            Ui.RunEndingLoop(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Only a visible NordaVan.MainForm whose elementyObrazu field is already set
                    // counts as loaded; until then, each tick returns and waits for the next one.
                    Form editor = Application.OpenForms.OfType<NordaVan.MainForm>().FirstOrDefault(f => f.Visible && Ui.Get(f, "elementyObrazu") != null);
                    if (editor == null)
                        return;
                    // Stopping the timer first keeps later ticks from finding the same editor and
                    // running the check a second time.
                    timer.Stop();
                    // checkedEditor is set only when the check returns without throwing, and the
                    // editor is closed in either case so that Main can end.
                    try { check(editor); checkedEditor = true; }
                    finally { Nets.Close(editor); }
                };
                timer.Start();
                // This blocks until Main's loop ends, which happens once the tick has closed the
                // editor.
                main.Invoke(null, new object[] { args });
                timer.Dispose();
            });
            // This fails when Main returned without the tick ever finding a loaded editor.
            Assert.True(checkedEditor);
        }

        [Fact]
        public void StartWithNetOpensItsPlacesTransitionsAndArcs()
        {
            int places = 0, transitions = 0, arcs = 0;
            StartProgram(new[] { Nets.Decision }, editor =>
            {
                places = Nets.Count(Nets.Net(editor).Mista);
                transitions = Nets.Count(Nets.Net(editor).Prechody);
                arcs = Nets.Count(Nets.Net(editor).Hrany);
            });
            // The Decision net p1 →t1→ p2 →d2→ p3 has three places, two transitions and four arcs.
            Assert.Equal(new[] { 3, 2, 4 }, new[] { places, transitions, arcs });
        }

        [Fact]
        public void SaveAsNewOpenAndSave()
        {
            // Temp deletes any earlier file of this name, so the File.Exists check below can only
            // pass if this save wrote the file.
            string saved = Nets.Temp("ulozena.cpn");
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                Ui.WithDialogs(() => Ui.Click(editor, "ulozitJakoMenuItem_Click"), Ui.FileName(saved));
                Assert.True(File.Exists(saved));

                // Nový replaces the net with an empty one, so the reload below has to bring the
                // three places back from the file.
                Ui.Click(editor, "novyMenuItem_Click");
                Assert.Equal(0, Nets.Count(Nets.Net(editor).Mista));

                Ui.WithDialogs(() => Ui.Click(editor, "nactiMenuItem_Click"), Ui.FileName(saved));
                Assert.Equal(3, Nets.Count(Nets.Net(editor).Mista));
                IHrana decision = Nets.Transition(editor, "d2").VychoziHrany[0];
                // The decision arc out of d2 reads variable x; if x is green it puts red,
                // otherwise it puts empty.
                Assert.Equal(new[] { "x", "green", "red", "empty" }, new[] { decision.Prom, decision.Kdyz, decision.Potom, decision.Jinak });

                // Uložit writes to the file that was opened, without asking
                Nets.Place(editor, "p3").Nazev = "konec";
                Ui.Click(editor, "ulozitMenuItem_Click");
                // The file already holds the renamed place, so the save prompt is answered "no".
                Nets.Close(editor);
            });
            Assert.Contains("<text>konec</text>", File.ReadAllText(saved));
            // one token is saved as its bare colour
            Assert.Contains("\">red</text>", File.ReadAllText(saved));
        }

        [Fact]
        public void ClosingAsksToSave()
        {
            string saved = Nets.Temp("zavrena.cpn");
            // The test works on a copy so that the shared Decision net is never changed.
            File.Copy(Nets.Decision, saved);
            Ui.Run(() =>
            {
                var editor = Nets.Editor(saved);
                Nets.Place(editor, "p3").Nazev = "konec";

                // Storno keeps the editor open and the file as it was
                Ui.WithDialogs(() => editor.Close(), Ui.Answer(DialogResult.Cancel));
                Assert.True(editor.Visible);
                Assert.DoesNotContain("konec", File.ReadAllText(saved));

                // Ano saves the net before the editor closes
                Ui.WithDialogs(() => Ui.Click(editor, "ukoncitMenuItem_Click"), Ui.Answer(DialogResult.Yes));
                // After Yes, the editor is disposed and not merely hidden, and the file is read
                // only after the UI run has finished.
                Assert.True(editor.IsDisposed);
            });
            Assert.Contains("<text>konec</text>", File.ReadAllText(saved));
        }
    }
}
