/*
 * Tests the Předvolby dialog of the state-space window against the static StateGraphicSettings and
 * the file view.config. With OK, a new box length and a background colour picked in the colour
 * dialog are applied. The test checks that redrawn changes use the new size. With Storno, nothing
 * changes. The values are reset to their defaults, and a new window must then read the saved
 * values back. The finally block deletes the settings file and restores the defaults for later
 * tests.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CPNStateTool;
using Xunit;

namespace NorteNix.Tests
{
    /// <summary>Job 16: Předvolby (SettingsDialog) and view.config.</summary>
    public class SettingsTests
    {
        [Fact]
        public void OkAppliesAndKeepsSettingsStornoChangesNothing()
        {
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                // The settings are opened from a state-space window computed on the Decision net.
                var window = StateSpaceTests.Open(editor);
                var options = (ToolStripMenuItem)Ui.Get(window, "optionsToolStripMenuItem");
                Color picked = Color.Empty;
                try
                {
                    Ui.WithDialogs(() => options.PerformClick(), f =>
                    {
                        var length = (NumericUpDown)Ui.Get(f, "numLenXs");
                        // The dialog opens with the current static LenXs.
                        Assert.Equal(StateGraphicSettings.LenXs, (int)length.Value);
                        length.Value = 80;
                        var background = (Button)Ui.Get(f, "tlBaseBgColor");
                        Ui.WithDialogs(() => background.PerformClick(), colours =>
                        {
                            // a colour swatch of the colour dialog, then OK
                            Ui.Wait(200);
                            Control swatches = colours.Controls.Cast<Control>().Single(c => c.GetType().Name == "BaseColorControl");
                            // OnClick is protected, so it is called by reflection on one swatch of
                            // the colour grid.
                            Ui.Call(swatches.Controls[10], "OnClick", System.EventArgs.Empty);
                            colours.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                        });
                        picked = background.BackColor;
                        ((Button)Ui.Get(f, "tlOk")).PerformClick();
                    });
                    Assert.Equal(80, StateGraphicSettings.LenXs);
                    // The picked colour differs from the LightCyan default, so the equality
                    // checked next shows that the colour was really applied.
                    Assert.NotEqual(Color.LightCyan.ToArgb(), picked.ToArgb());
                    Assert.Equal(picked.ToArgb(), StateGraphicSettings.BaseBgColor.ToArgb());
                    // the changes are drawn from the new box size
                    IStateInfo first = StateSpaceTests.Control(window).GetStates()[0];
                    // The offset 40 is half of the new LenXs of 80.
                    Assert.Equal(first.Pos.X + 40, ((PointF)Ui.Get(first.GetNextStates()[0], "lfrom")).X);

                    Ui.WithDialogs(() => options.PerformClick(), f =>
                    {
                        ((NumericUpDown)Ui.Get(f, "numLenXs")).Value = 30;
                        ((Button)Ui.Get(f, "tlStorno")).PerformClick();
                    });
                    // Storno leaves LenXs at 80, not the 30 typed into the dialog.
                    Assert.Equal(80, StateGraphicSettings.LenXs);

                    // closing the window keeps them in view.config, which the next window reads
                    window.Close();
                    // After the defaults are restored, the new window can only produce 80 and the
                    // picked colour by reading view.config.
                    StateGraphicSettings.LenXs = 50;
                    StateGraphicSettings.BaseBgColor = Color.LightCyan;
                    using (new CPNStateTool.MainForm())
                        Assert.Equal(new[] { 80, picked.ToArgb() }, new[] { StateGraphicSettings.LenXs, StateGraphicSettings.BaseBgColor.ToArgb() });
                }
                finally
                {
                    // The file path is read from the window's settingsFile field; deleting the
                    // file and restoring the defaults keeps later tests from seeing these values.
                    File.Delete((string)Ui.Get(window, "settingsFile"));
                    StateGraphicSettings.LenXs = 50;
                    StateGraphicSettings.BaseBgColor = Color.LightCyan;
                    Nets.Close(editor);
                }
            });
        }
    }
}
