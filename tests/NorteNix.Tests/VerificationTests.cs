/*
 * Tests the editor's error list window and the rule checks of both Verifikace.Kontrola and
 * VerifStateSpace.Kontrola. ErrorsAfter opens the decision test net, applies one change, and runs
 * the chosen check with the editor's colour sets, variables and constants, which are read by
 * reflection. It then returns the error messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NordaVan;
using Xunit;

namespace NorteNix.Tests
{
    /// <summary>Job 9: Verifikace, and the rules it checks.</summary>
    public class VerificationTests
    {
        [Fact]
        public void ErrorListShowsErrorsAndRefreshes()
        {
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                Ui.Click(editor, "verifikaceMenuItem_Click");
                var list = (VypisVerifikaceForm)Ui.Get(editor, "vypisChyb");
                Assert.True(list.Visible);
                // The unchanged test net yields no errors, so the count in the title is 0.
                Assert.Equal("Výpis nalezených chyb [0]", list.Text);

                Ui.Click(editor, "vlozMistoButton_Click");
                // With the place tool chosen, a press at (100, 400) adds place p4, which has no
                // colour set; the refresh must list that error.
                EditorCanvasTests.Mouse(editor, "Platno_MouseDown", MouseButtons.Left, 100, 400);
                Ui.Click(list, "aktualizaceButton_Click");
                var items = ((ListView)Ui.Get(list, "chybyListView")).Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                Assert.Contains("Místo p4 nemá přidělenu množinu barev.", items);
                // The count in the title must match the number of list items after the refresh.
                Assert.Equal("Výpis nalezených chyb [" + items.Count + "]", list.Text);
                list.Hide();
                Nets.Close(editor);
            });
        }

        /// <summary>The errors of the test net after a change to it, as the editor's or the
        /// state-space window's verification finds them.</summary>
        static string[] ErrorsAfter(Action<Form> change, bool forStateSpace = false)
        {
            string[] errors = null;
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                change(editor);
                // The cast gives both checks one delegate type so the flag can choose between
                // them; they receive an empty dictionary.
                errors = (forStateSpace ? (Func<ICPN, IKolekceMnozinBarev, IKolekcePromennych, IKolekceKonstant, Dictionary<string, char>, string[]>)VerifStateSpace.Kontrola : Verifikace.Kontrola)(
                    Nets.Net(editor), (IKolekceMnozinBarev)Ui.Get(editor, "barvy"),
                    (IKolekcePromennych)Ui.Get(editor, "promenne"), (IKolekceKonstant)Ui.Get(editor, "konstanty"), new Dictionary<string, char>());
                Nets.Close(editor);
            });
            return errors;
        }

        [Fact]
        public void RulesOfPlacesTransitionsAndArcs()
        {
            Assert.Contains("Vstupní místo p1 obsahuje více než jednu inicializační značku.",
                ErrorsAfter(e => Nets.Place(e, "p1").PridejZnacku("green")));
            Assert.Contains("Síť neobsahuje žádné výstupní místo.",
                ErrorsAfter(e => Nets.Place(e, "p3").Druh = DruhMista.interni));
            // a transition of another kind takes the name of its kind
            Assert.Contains("Rozhodovací hrana t2 -> p3 nevychází z rozhodovacího přechodu.",
                ErrorsAfter(e => Nets.Transition(e, "d2").Druh = DruhPrechodu.standardni));
            Assert.Contains("Výraz elementární hrany p1 -> t1 nabývá neznámé hodnoty z.",
                ErrorsAfter(e => Nets.Place(e, "p1").VychoziHrany[0].Var = "z"));
            // a condition on a variable whose colour set is not declared can never hold
            Action<Form> undeclared = e => ((IKolekcePromennych)Ui.Get(e, "promenne")).ZpristupniPromennou("x").Typ = "Nic";
            Assert.Contains("Výraz rozhodovací hrany d2 -> p3 obsahuje nesplnitelnou podmínku.", ErrorsAfter(undeclared));
            Assert.Contains("Výraz rozhodovací hrany d2 -> p3 obsahuje nesplnitelnou podmínku.", ErrorsAfter(undeclared, true));
        }
    }
}
