/*
 * Tests the state-space window that the editor's toolbar opens and computes for the editor's net.
 * Open clicks the toolbar button, pumps messages and returns the window from the editor's field.
 * Control reads the window's field c as an IControl. The tests check the state list and the number
 * of state changes, and that the editor's marking afterwards is the one it had before. They also
 * cover a computation cancelled with Přerušit, a net with verification errors that is not
 * computed, and a zoomed repaint of a clipped area.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CPNStateTool;
using NordaVan;
using Xunit;

namespace NorteNix.Tests
{
    /// <summary>Jobs 11 and 13: the state space of the editor's net, and Přerušit.</summary>
    public class StateSpaceTests
    {
        /// <summary>The state-space window that the editor's toolbar button opened and computed.</summary>
        internal static CPNStateTool.MainForm Open(Form editor)
        {
            // The click computes the states before the window is returned.
            Ui.Click(editor, "stavProstorButton_Click");
            Ui.Pump();
            return (CPNStateTool.MainForm)Ui.Get(editor, "stavovyProstor");
        }

        internal static IControl Control(CPNStateTool.MainForm window)
        {
            return (IControl)Ui.Get(window, "c");
        }

        [Fact]
        public void ToolbarButtonComputesStatesOfTheEditorsNet()
        {
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                var window = Open(editor);
                Assert.True(window.Visible);
                Assert.True(window.Enabled);
                Assert.True(editor.Enabled);
                // p1=red, p1=green → p2=green → p3=red
                Assert.Equal(new[] { "*Stav 1", "*Stav 2", "Stav 3", "Stav 4*" },
                    ((CheckedListBox)Ui.Get(window, "stateListListBox")).Items.Cast<object>().Select(o => o.ToString()).ToArray());
                Assert.Equal(3, Control(window).GetStateChanges().Count);
                // After the computation, the editor's net is back at its starting marking.
                Assert.Equal("red||", EvolutionTests.Markings(editor));
                Nets.Close(editor);
            });
        }

        [Fact]
        public void CancelledComputationLeavesTheMarkingAsItWas()
        {
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                // 2000 more colours of p1: a computation of some seconds
                IMnozinaBarev colours = ((IKolekceMnozinBarev)Ui.Get(editor, "barvy")).ZpristupniMnozinu("Barva");
                // Each added colour of Barva adds more possible tokens for p1, which makes the
                // computation long enough to be cancelled.
                for (int i = 0; i < 2000; i++)
                    colours.VlozBarvu("c" + i);
                // Přerušit, pressed on the dialog's own thread once the computation has changed
                // the net's marking
                IMisto p1 = Nets.Place(editor, "p1");
                // A separate thread is needed because Open does not return while the interrupt
                // dialog is showing; the thread polls every 10 ms, up to 1000 times.
                var cancel = new Thread(() =>
                {
                    for (int i = 0; i < 1000; i++)
                    {
                        var dialog = Application.OpenForms.OfType<InterruptDialog>().FirstOrDefault(d => d.Visible);
                        // The dialog is cancelled only once p1 no longer holds just red, which
                        // shows that the computation has already changed the marking.
                        if (dialog != null && !p1.Znacky.ToArray().SequenceEqual(new[] { "red" }))
                        {
                            // DialogResult is set through Invoke so that it runs on the dialog's
                            // own thread.
                            dialog.Invoke(new MethodInvoker(() => dialog.DialogResult = DialogResult.Cancel));
                            return;
                        }
                        Thread.Sleep(10);
                    }
                });
                cancel.Start();
                var window = Open(editor);
                // Joining waits for the cancel thread to finish before the results are checked.
                cancel.Join();
                Assert.False(Control(window).IsComputed());
                // The marking is waited for, up to 100 waits of 20 ms, until p1 is back to red.
                for (int i = 0; i < 100 && EvolutionTests.Marking(editor, "p1") != "red"; i++)
                    Ui.Wait(20);
                Assert.Equal("red||", EvolutionTests.Markings(editor));
                Nets.Close(editor);
            });
        }
    
        [Fact]
        public void NetWithVerificationErrorsIsNotComputed()
        {
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                Ui.Click(editor, "vlozMistoButton_Click");
                // The new place at (100, 400) has no arcs, which gives the net the verification
                // errors that stop the computation.
                EditorCanvasTests.Mouse(editor, "Platno_MouseDown", MouseButtons.Left, 100, 400);
                CPNStateTool.MainForm window = null;
                // The message about the errors is answered with OK.
                Ui.WithDialogs(() => window = Open(editor), Ui.Answer(DialogResult.OK));
                Assert.False(Control(window).IsComputed());
                Nets.Close(editor);
            });
        }

        [Fact]
        public void ZoomedRepaintDrawsEveryStateOfTheUncoveredArea()
        {
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                IControl c = Control(Open(editor));
                IStateInfo state = c.GetStates()[1];
                // The second state is moved to (550, 10), which zoom 2 maps to (1100, 20) on the
                // bitmap.
                c.Move(state.Pos.X, state.Pos.Y, 550, 10);
                using (var canvas = new Bitmap(1300, 200))
                using (Graphics g = Graphics.FromImage(canvas))
                {
                    // at zoom 2 the state lies at 1100..1100+2·LenXs on the screen; only
                    // 1000..1200 is repainted
                    c.Redraw(g, new Rectangle(1000, 0, 200, 200), 0, 0, 2.0);
                    // The pixel (1150, 45) lies inside the repainted rectangle, where the state's
                    // background colour is expected.
                    Assert.Equal(StateGraphicSettings.BaseBgColor.ToArgb(), canvas.GetPixel(1150, 45).ToArgb());
                }
                Nets.Close(editor);
            });
        }
    }
}
