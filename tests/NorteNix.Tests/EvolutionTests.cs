using System.Linq;
using System.Windows.Forms;
using NordaVan;
using Xunit;

namespace NorteNix.Tests
{
    /// <summary>Job 10: Evoluce, on the net with a decision transition (issue 6).</summary>
    public class EvolutionTests
    {
        /// <summary>The colours of a place's tokens, without their instance numbers.</summary>
        internal static string Marking(Form editor, string place)
        {
            return string.Join(",", Nets.Place(editor, place).Znacky.Select(z => z.Split('[')[0].Trim()));
        }

        internal static string Markings(Form editor)
        {
            return Marking(editor, "p1") + "|" + Marking(editor, "p2") + "|" + Marking(editor, "p3");
        }

        static void ClickTransition(Form editor, string name)
        {
            IPrechod t = Nets.Transition(editor, name);
            EditorCanvasTests.Mouse(editor, "Platno_MouseDown", MouseButtons.Left, t.X, t.Y);
        }

        [Fact]
        public void EveryFiringModeFiresTheDecisionTransition()
        {
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                var mode = (ToolStripComboBox)Ui.Get(editor, "modComboBox");
                mode.SelectedIndex = 1;
                Assert.NotNull(Ui.Get(editor, "interpret"));

                // automatic firing: a click on the transition
                Ui.Click(editor, "aPPMenuItem_Click");
                ClickTransition(editor, "t1");
                Assert.Equal("|green|", Markings(editor));
                ClickTransition(editor, "d2");
                Assert.Equal("||red", Markings(editor));

                Ui.Click(editor, "zNZMenuItem_Click");
                Assert.Equal("red||", Markings(editor));

                // controlled firing: the binding is confirmed in Nastavení přechodu
                Ui.Click(editor, "kPPMenuItem_Click");
                Ui.WithDialogs(() => ClickTransition(editor, "t1"), f => ((Button)Ui.Get(f, "okButton")).PerformClick());
                Ui.WithDialogs(() => ClickTransition(editor, "d2"), f => ((Button)Ui.Get(f, "okButton")).PerformClick());
                Assert.Equal("||red", Markings(editor));

                // Spustit evoluci fires one transition a tick until none is enabled
                Ui.Click(editor, "zNZMenuItem_Click");
                Ui.Click(editor, "sEMenuItem_Click");
                for (int i = 0; i < 50 && Markings(editor) != "||red"; i++)
                    Ui.Wait(100);
                Assert.Equal("||red", Markings(editor));

                // Rychlé provedení sítě
                Ui.Click(editor, "zNZMenuItem_Click");
                Ui.Click(editor, "rPSMenuItem_Click");
                Assert.Equal("||red", Markings(editor));

                // back in Editace, with Spustit evoluci running, the net has the marking it had
                // before the evolution, and the evolution's timer stops
                Ui.Click(editor, "zNZMenuItem_Click");
                Ui.Click(editor, "sEMenuItem_Click");
                mode.SelectedIndex = 0;
                Assert.Equal("red||", Markings(editor));
                Assert.False(((Timer)Ui.Get(editor, "casovac")).Enabled);
                Nets.Close(editor);
            });
        }

        [Fact]
        public void ControlledFiringTakesATokenPutOnAPlaceInEditace()
        {
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                Nets.Place(editor, "p2").PridejZnacku("green");
                ((ToolStripComboBox)Ui.Get(editor, "modComboBox")).SelectedIndex = 1;
                Ui.Click(editor, "aPPMenuItem_Click");
                ClickTransition(editor, "t1");
                // d2 is given the token put on p2 before the evolution, not the one t1 put there
                Ui.Click(editor, "kPPMenuItem_Click");
                Ui.WithDialogs(() => ClickTransition(editor, "d2"), f =>
                {
                    Ui.Get<ListBox>(f, "lBPromenne").SelectedItem = "x";
                    var values = Ui.Get<CheckedListBox>(f, "lBHodnoty");
                    values.SetItemChecked(values.Items.IndexOf("green"), true);
                    values.SelectedItem = "green";
                    ((Button)Ui.Get(f, "okButton")).PerformClick();
                });
                Assert.DoesNotContain("green", Nets.Place(editor, "p2").Znacky);
                Assert.Equal("|green|red", Markings(editor));
                ((ToolStripComboBox)Ui.Get(editor, "modComboBox")).SelectedIndex = 0;
                Nets.Close(editor);
            });
        }

        [Fact]
        public void DecisionElseBranchEmptyPutsNothingAndEndsEvolution()
        {
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                // t1 puts red into p2 instead of k = green, so d2 takes its else branch
                IHrana k = Nets.Transition(editor, "t1").VychoziHrany[0];
                k.Val = null;
                k.Col = "red";
                ((ToolStripComboBox)Ui.Get(editor, "modComboBox")).SelectedIndex = 1;
                Ui.Click(editor, "aPPMenuItem_Click");
                ClickTransition(editor, "t1");
                Assert.Equal("|red|", Markings(editor));
                ClickTransition(editor, "d2");
                Assert.Equal("||", Markings(editor));
                Assert.False(((ToolStripButton)Ui.Get(editor, "autoProvedPrechodButton")).Enabled);
                ((ToolStripComboBox)Ui.Get(editor, "modComboBox")).SelectedIndex = 0;
                Nets.Close(editor);
            });
        }
    }
}
