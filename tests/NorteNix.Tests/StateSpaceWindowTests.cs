/*
 * Drives the editor's state-space window through its menus, canvas, list and ruler, all on the
 * single UI thread that Ui.Run uses. WithWindow opens the editor on the decision test net, opens
 * that net's state space, and passes the window and its control interface to a test. It closes the
 * editor afterwards, even when the test throws. Canvas replays presses, drags and releases by
 * calling the window's private mouse handlers by name, so no real mouse is needed. Menu items that
 * open dialogs are clicked inside Ui.WithDialogs, which answers each dialog in turn and throws if
 * an expected dialog never appears.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CPNStateTool;
using Xunit;

namespace NorteNix.Tests
{
    /// <summary>Jobs 14 to 17: the state-space window's menus, canvas and list.</summary>
    public class StateSpaceWindowTests
    {
        /// <summary>
        /// The handler is found by reflection and called with the canvas panel as sender and a
        /// one-click event whose wheel delta is zero, as the panel itself would raise it.
        /// </summary>
        static void Canvas(CPNStateTool.MainForm window, string handler, MouseButtons button, Point p)
        {
            Ui.Call(window, handler, Ui.Get<Control>(window, "canvasPanel"), new MouseEventArgs(button, 1, p.X, p.Y, 0));
        }

        /// <summary>
        /// Returns the point three pixels right of and below Pos, for example (103, 53) for an item
        /// at (100, 50); the tests treat this point as lying on the item.
        /// </summary>
        static Point Inside(IMovable item)
        {
            return new Point(item.Pos.X + 3, item.Pos.Y + 3);
        }

        /// <summary>Runs a test on the state space of the test net, as the editor opens it.</summary>
        static void WithWindow(Action<CPNStateTool.MainForm, IControl> test)
        {
            // Ui.Run wraps any exception thrown inside and rethrows it, so a failed Assert inside
            // the test still fails the test.
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                var window = StateSpaceTests.Open(editor);
                // The finally closes the editor even after a failed Assert, so the next test does
                // not find an editor left open.
                try { test(window, StateSpaceTests.Control(window)); }
                finally { Nets.Close(editor); }
            });
        }

        [Fact]
        public void FileMenu()
        {
            string space = Nets.Temp("prostor.stsp");
            WithWindow((window, c) =>
            {
                // Saves the shown space to a temporary file; the file-name answer types the path
                // and confirms the dialog.
                Ui.WithDialogs(() => Ui.Get<ToolStripMenuItem>(window, "toolStripMenuItem1").PerformClick(), Ui.FileName(space));
                Assert.True(File.Exists(space));

                // Otevřít síť… computes the state space of a net file; Přepočítat computes it again
                Ui.WithDialogs(() => Ui.Get<ToolStripMenuItem>(window, "openNetToolStripMenuItem").PerformClick(), Ui.FileName(Nets.Decision));
                // Opening a net replaces the title with the path of that net.
                Assert.Equal("Stavový prostor - " + Nets.Decision, window.Text);
                IStateInfo first = c.GetStates()[0];
                Ui.Get<ToolStripMenuItem>(window, "obnovitToolStripMenuItem").PerformClick();
                // The first state is held from before the recomputation; NotSame shows that
                // recomputing builds new state objects, while the count of four states stays the
                // same.
                Assert.NotSame(first, c.GetStates()[0]);
                Assert.Equal(4, c.GetStates().Count);

                // Reloads the space saved at the start of this test, which restores four list
                // lines and three state changes.
                Ui.WithDialogs(() => Ui.Get<ToolStripMenuItem>(window, "OpenStateSpaceToolStripMenuItem").PerformClick(), Ui.FileName(space));
                Assert.Equal(4, Ui.Get<CheckedListBox>(window, "stateListListBox").Items.Count);
                Assert.Equal(3, c.GetStateChanges().Count);

                // Vytisknout prints the state space on as many pages as it needs
                int pages = 0;
                // Counts PrintPage calls; the print dialog is answered by clicking its OK button,
                // not with a file name.
                Ui.Get<PrintDocument>(window, "doc").PrintPage += (s, e) => pages++;
                Ui.WithDialogs(() => Ui.Get<ToolStripMenuItem>(window, "vytisknoutToolStripMenuItem").PerformClick(),
                    f => f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick());
                Assert.True(pages >= 1);

                // Exit hides the window; it does not close it.
                Ui.Get<ToolStripMenuItem>(window, "exitToolStripMenuItem").PerformClick();
                Assert.False(window.Visible);
            });
        }

        [Fact]
        public void ViewMenu()
        {
            string png = Nets.Temp("prostor.png");
            WithWindow((window, c) =>
            {
                IStateInfo state = c.GetStates()[0];
                Point from = state.Pos;
                // Presses at a point 3 pixels inside the state, drags 20 pixels right and releases
                // 40 pixels right; the state ends exactly 40 to the right, the release offset.
                Canvas(window, "canvasDown", MouseButtons.Left, Inside(state));
                Canvas(window, "canvasDrag", MouseButtons.Left, Inside(state) + new Size(20, 0));
                Canvas(window, "canvasUp", MouseButtons.Left, Inside(state) + new Size(40, 0));
                Assert.Equal(from + new Size(40, 0), state.Pos);

                // After undo and redo the state is read again from the list rather than from the
                // held variable.
                Ui.Get<ToolStripMenuItem>(window, "undoToolStripMenuItem").PerformClick();
                Assert.Equal(from, c.GetStates()[0].Pos);
                Ui.Get<ToolStripButton>(window, "tlRedo").PerformClick();
                Assert.Equal(from + new Size(40, 0), c.GetStates()[0].Pos);

                // Zooming in from 1.0 gives 2.0, and two zoom-outs give 0.5, which bears out
                // doubling and halving per step; the 1:1 item then resets the factor to 1.0.
                Ui.Get<ToolStripMenuItem>(window, "priblizitToolStripMenuItem").PerformClick();
                Assert.Equal(2.0, Ui.Get<double>(window, "zoomFactor"));
                Ui.Get<ToolStripMenuItem>(window, "oddalitToolStripMenuItem").PerformClick();
                Ui.Get<ToolStripMenuItem>(window, "oddalitToolStripMenuItem").PerformClick();
                Assert.Equal(0.5, Ui.Get<double>(window, "zoomFactor"));
                Ui.Get<ToolStripMenuItem>(window, "zobrazení11ToolStripMenuItem").PerformClick();
                Assert.Equal(1.0, Ui.Get<double>(window, "zoomFactor"));

                // The exported image must be wider than one state's grab box and taller than two
                // grab boxes.
                Ui.WithDialogs(() => Ui.Get<ToolStripMenuItem>(window, "exportDoPNGToolStripMenuItem").PerformClick(), Ui.FileName(png));
                using (var image = Image.FromFile(png))
                    Assert.True(image.Width > state.GrabSize.Width && image.Height > 2 * state.GrabSize.Height);
            });
        }

        [Fact]
        public void OptionsMenu()
        {
            string saved = Nets.Temp("report.txt"), fromView = Nets.Temp("report2.txt");
            WithWindow((window, c) =>
            {
                // The report dialog's text must equal the control's report; its own save button
                // opens a nested file dialog, which is answered by a WithDialogs call inside this
                // answer before the dialog is closed.
                Ui.WithDialogs(() => Ui.Get<ToolStripMenuItem>(window, "zobrazitReportToolStripMenuItem").PerformClick(), f =>
                {
                    Assert.Equal(c.GetReport(), Ui.Get<TextBox>(f, "textReportu").Text);
                    Ui.WithDialogs(() => Ui.Get<Button>(f, "tlSaveReport").PerformClick(), Ui.FileName(fromView));
                    Ui.Get<Button>(f, "tlClose").PerformClick();
                });
                Ui.WithDialogs(() => Ui.Get<ToolStripMenuItem>(window, "saveToolStripMenuItem").PerformClick(), Ui.FileName(saved));
                // Both files are read only after all dialogs have closed; both must hold the same
                // report text.
                Assert.Equal(c.GetReport(), File.ReadAllText(saved));
                Assert.Equal(c.GetReport(), File.ReadAllText(fromView));
            });
        }

        [Fact]
        public void CanvasAndList()
        {
            WithWindow((window, c) =>
            {
                var list = Ui.Get<CheckedListBox>(window, "stateListListBox");
                IStateInfo first = c.GetStates()[0], second = c.GetStates()[1], third = c.GetStates()[2];

                // a click selects a state and its line in the list
                Canvas(window, "canvasDown", MouseButtons.Left, Inside(second));
                Canvas(window, "canvasUp", MouseButtons.Left, Inside(second));
                Assert.True(second.Selected);
                Assert.Equal(second.ListNumber, list.SelectedIndex);

                // a rubber band from empty space selects what it covers
                Point corner = new Point(Math.Max(first.Pos.X, second.Pos.X) + first.GrabSize.Width, first.Pos.Y + first.GrabSize.Height);
                Canvas(window, "canvasDown", MouseButtons.Left, new Point(1, 1));
                Canvas(window, "canvasDrag", MouseButtons.Left, corner);
                Canvas(window, "canvasUp", MouseButtons.Left, corner);
                Assert.True(first.Selected && second.Selected && !third.Selected);

                // a click by a change's line shows its detail text
                IStateChangeInfo change = third.GetNextStates()[0];
                // The point lies at the horizontal centre of the third state, halfway down towards
                // its next state; for example, with the state at (100, 200), width 60 and the next
                // state at y 300, it is (130, 250).
                Point onLine = new Point(third.Pos.X + third.GrabSize.Width / 2, (third.Pos.Y + change.EndState.Pos.Y) / 2);
                Assert.False(change.DetailText.Visible);
                Canvas(window, "canvasDown", MouseButtons.Left, onLine);
                Assert.True(change.DetailText.Visible);

                // unchecking a state in the list hides it
                list.SelectedIndex = third.ListNumber;
                list.SetItemChecked(third.ListNumber, false);
                Assert.False(third.Visible);

                // the ruler moves everything right of its line
                Ui.Get<ToolStripMenuItem>(window, "zobrazení11ToolStripMenuItem").PerformClick();
                int x = third.Pos.X;
                // The ruler is pressed at x 0, moved to x 50 and released there.
                Ui.Call(window, "MoveHoriz_MouseDown", Ui.Get<Control>(window, "moveHoriz"), new MouseEventArgs(MouseButtons.Left, 1, 0, 5, 0));
                Ui.Call(window, "MoveHoriz_MouseMove", Ui.Get<Control>(window, "moveHoriz"), new MouseEventArgs(MouseButtons.Left, 1, 50, 5, 0));
                Ui.Call(window, "MoveHoriz_MouseUp", Ui.Get<Control>(window, "moveHoriz"), new MouseEventArgs(MouseButtons.Left, 1, 50, 5, 0));
                Assert.Equal(x + 50, third.Pos.X);
            });
        }
    
        [Fact]
        public void AnAbandonedComputationLeavesTheUndoHistoryOfTheSpaceShown()
        {
            WithWindow((window, c) =>
            {
                IStateInfo state = c.GetStates()[0];
                Point from = state.Pos;
                // Moves the first state 40 pixels right through the control, and Changed then
                // records the move so that it can be undone.
                c.Move(from.X, from.Y, from.X + 40, from.Y);
                c.Changed();
                // a computation of the net again, abandoned as Přerušit abandons it
                c.LoadCPN(Nets.Decision);
                // After the interruption is renewed, the states are still the same objects, and
                // undo and redo still act on the move made before the computation.
                c.ComputeStates();
                c.RenewInterruption();
                Assert.Same(state, c.GetStates()[0]);
                c.Change(true);
                Assert.Equal(from, state.Pos);
                c.Change(false);
                Assert.Equal(from + new Size(40, 0), state.Pos);
            });
        }

        [Fact]
        public void ANetWhoseArcHasNoInscriptionIsReportedAndNotComputed()
        {
            string net = Nets.Temp("bez_napisu.cpn");
            // Writes a copy of the test net with one arc's inscription text cut out of its
            // annotation.
            File.WriteAllText(net, File.ReadAllText(Nets.Decision).Replace("<text>x</text>\n      </annot>", "</annot>"));
            WithWindow((window, c) =>
            {
                string message = null;
                // Two dialogs are answered in order: the file dialog first, then the message box,
                // whose title is captured.
                Ui.WithDialogs(() => Ui.Get<ToolStripMenuItem>(window, "openNetToolStripMenuItem").PerformClick(),
                    Ui.FileName(net), box => { message = box.Text; box.DialogResult = DialogResult.OK; });
                // the message that verification found errors, and the space shown stays
                Assert.Equal("", message);
                // The space computed earlier is still shown, with four states.
                Assert.Equal(4, c.GetStates().Count);
            });
        }

        [Fact]
        public void OpeningAFileThatIsNoSavedSpaceSaysSo()
        {
            WithWindow((window, c) =>
            {
                string message = null;
                // A net file is offered as a saved space; the message box that follows must be
                // titled Chyba, and the list keeps the four states it held.
                Ui.WithDialogs(() => Ui.Get<ToolStripMenuItem>(window, "OpenStateSpaceToolStripMenuItem").PerformClick(),
                    Ui.FileName(Nets.Decision),
                    box => { message = box.Text; box.DialogResult = DialogResult.OK; });
                Assert.Equal("Chyba", message);
                // the list shows the space the window still holds
                Assert.Equal(4, Ui.Get<CheckedListBox>(window, "stateListListBox").Items.Count);
            });
        }
    }
}
