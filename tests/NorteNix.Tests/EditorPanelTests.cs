/*
 * Tests the editor's left panel, clicking its buttons and setting its controls directly.
 * SelectAndOpenDetail clicks the canvas with no tool, which selects the element under the point.
 * It then opens Další… on that element and lets a callback fill in the detail dialog. The tests
 * check that the element lands in the property grid and that the change reaches the net. Other
 * tests add and remove colour sets, colours, constants and variables, and check the overview
 * tree's nodes. The last test collapses and restores the split container's left panel.
 */
using System.Linq;
using System.Windows.Forms;
using NordaVan;
using Xunit;

namespace NorteNix.Tests
{
    /// <summary>Jobs 5 to 8: the left panel's tabs, the overview tree, hiding the panel.</summary>
    public class EditorPanelTests
    {
        /// <summary>Selects an element by a click with no tool and opens Další… on it.</summary>
        static void SelectAndOpenDetail(Form editor, int x, int y, System.Action<Form> answer)
        {
            EditorCanvasTests.Mouse(editor, "Platno_MouseDown", MouseButtons.Left, x, y);
            // Další… is expected to be enabled only once the click has selected something, so this
            // also checks that the point hit an element.
            Assert.True(Ui.Get<Button>(editor, "nastaveniButton").Enabled);
            Ui.WithDialogs(() => Ui.Click(editor, "nastaveniButton_Click"), answer);
        }

        [Fact]
        public void PropertiesAndDetailDialogsOfPlaceAndArc()
        {
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                IMisto p1 = Nets.Place(editor, "p1");
                SelectAndOpenDetail(editor, p1.X, p1.Y, f =>
                {
                    // Choosing green here replaces p1's starting red token, so afterwards p1 holds
                    // green alone.
                    Ui.Get<ComboBox>(f, "barvyComboBox").Text = "green";
                    Ui.Get<Button>(f, "okButton").PerformClick();
                });
                Assert.Same(p1, Ui.Get<PropertyGrid>(editor, "propertyGrid").SelectedObject);
                Assert.Equal(new[] { "green" }, p1.Znacky);

                IHrana k = Nets.Transition(editor, "t1").VychoziHrany[0];
                // The point 250,150 is expected to hit t1's outgoing arc; the assertion that
                // follows checks that this arc became the selected object.
                SelectAndOpenDetail(editor, 250, 150, f =>
                {
                    Ui.Get<RadioButton>(f, "rBKBarva").Checked = true;
                    Ui.Get<ComboBox>(f, "cBKBarva").Text = "red";
                    Ui.Get<Button>(f, "OkButton").PerformClick();
                });
                Assert.Same(k, Ui.Get<PropertyGrid>(editor, "propertyGrid").SelectedObject);
                // Choosing a colour for the arc leaves its value empty, so the arc no longer
                // carries k.
                Assert.Equal(new[] { "red", null }, new[] { k.Col, k.Val });
                Nets.Close(editor);
            });
        }

        [Fact]
        public void ColourSetsAndColours()
        {
            Ui.Run(() =>
            {
                // A null file gives an editor with an empty net, so the set Svetla is new.
                var editor = Nets.Editor(null);
                var barvy = (IKolekceMnozinBarev)Ui.Get(editor, "barvy");
                Ui.Get<TextBox>(editor, "textBoxNazevMnoziny").Text = "Svetla";
                Ui.Click(editor, "buttonPridatMnozinu_Click");
                // The colour is added to whichever set the combo box names, so the set has to be
                // chosen first.
                Ui.Get<ComboBox>(editor, "comboBoxNazevMnoziny").Text = "Svetla";
                Ui.Get<TextBox>(editor, "textBoxNazevBarvy").Text = "zluta";
                Ui.Click(editor, "buttonPridatBarvu_Click");
                Assert.True(barvy.ZpristupniMnozinu("Svetla").Obsahuje("zluta"));

                // Removal takes the colour name that is still in textBoxNazevBarvy, zluta;
                // removing the set afterwards makes ZpristupniMnozinu return null.
                Ui.Click(editor, "buttonOdebratBarvu_Click");
                Assert.False(barvy.ZpristupniMnozinu("Svetla").Obsahuje("zluta"));
                Ui.Click(editor, "buttonOdebratMnozinu_Click");
                Assert.Null(barvy.ZpristupniMnozinu("Svetla"));
                Nets.Close(editor);
            });
        }

        [Fact]
        public void ConstantsVariablesAndOverviewTree()
        {
            Ui.Run(() =>
            {
                var editor = Nets.Editor(Nets.Decision);
                var konstanty = (IKolekceKonstant)Ui.Get(editor, "konstanty");
                var promenne = (IKolekcePromennych)Ui.Get(editor, "promenne");
                // The set Barva chosen here also serves as the type of the variable y added later.
                Ui.Get<ComboBox>(editor, "comboBoxMnoziny").Text = "Barva";
                Ui.Get<RadioButton>(editor, "radioButtonKonstanta").Checked = true;
                Ui.Get<ComboBox>(editor, "comboBoxBarva").Text = "red";
                Ui.Get<TextBox>(editor, "textBoxNazev").Text = "c";
                Ui.Click(editor, "buttonPridatPromennou_Click");
                Assert.Equal("red", konstanty.ZpristupniKonstantu("c").Hodnota);

                // The name box now holds y and the set is still Barva, so this adds a variable of
                // type Barva.
                Ui.Get<RadioButton>(editor, "radioButtonPromenna").Checked = true;
                Ui.Get<TextBox>(editor, "textBoxNazev").Text = "y";
                Ui.Click(editor, "buttonPridatPromennou_Click");
                Assert.Equal("Barva", promenne.ZpristupniPromennou("y").Typ);

                // a node of the overview tree chooses the name to remove
                TreeView tree = Ui.Get<TreeView>(editor, "treeViewPrehled");
                // Nodes are keyed by name under the Konstanty group, and a constant's text shows
                // its value.
                TreeNode c = tree.Nodes["Konstanty"].Nodes["c"];
                Assert.Equal("c = red", c.Text);
                // Selecting the node copies its name into textBoxNazev, which the remove button
                // then reads.
                tree.SelectedNode = c;
                Assert.Equal("c", Ui.Get<TextBox>(editor, "textBoxNazev").Text);
                Ui.Click(editor, "buttonOdebratPromennou_Click");
                Assert.Null(konstanty.ZpristupniKonstantu("c"));
                // Removing the constant also removes its node from the tree.
                Assert.False(tree.Nodes["Konstanty"].Nodes.ContainsKey("c"));
                Nets.Close(editor);
            });
        }

        [Fact]
        public void HideLeftPanel()
        {
            Ui.Run(() =>
            {
                var editor = Nets.Editor(null);
                var split = Ui.Get<SplitContainer>(editor, "splitContainerMain");
                // Each click toggles Panel1Collapsed, so two clicks bring the panel back.
                Ui.Get<ToolStripButton>(editor, "schovatPanelButton").PerformClick();
                Assert.True(split.Panel1Collapsed);
                Ui.Get<ToolStripButton>(editor, "schovatPanelButton").PerformClick();
                Assert.False(split.Panel1Collapsed);
                Nets.Close(editor);
            });
        }
    }
}
