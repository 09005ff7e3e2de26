/*
 * Shows the current values of the static StateGraphicSettings in a modal dialog and writes them
 * back only when OK is clicked. The constructor copies six numeric values and seven colours into
 * the controls. Each colour lives only in its button's BackColor until confirmed, and the shared
 * ColorButton_Click edits it through colorDialog. TlOk_Click copies every value back and closes
 * with DialogResult.OK, while Storno closes through the Cancel DialogResult that the designer
 * sets, leaving the settings untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CPNStateTool
{
    /// <summary>
    /// Předvolby zobrazení stavového prostoru. Ukazuje hodnoty StateGraphicSettings
    /// a po potvrzení je do nich zapíše; Storno nemění nic.
    /// </summary>
    public partial class SettingsDialog : Form
    {
        public SettingsDialog()
        {
            // InitializeComponent has to run first, because it creates the controls and sets their
            // Minimum and Maximum.
            InitializeComponent();

            // aktuální hodnoty
            numLenXs.Value = StateGraphicSettings.LenXs;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside the designer's range,
            // so a stored LenXv of 250 (range 100–200) would make the constructor fail.
            numLenXv.Value = StateGraphicSettings.LenXv;
            numLenYv.Value = StateGraphicSettings.LenYv;
            // The font size is a float and Value is a decimal, so the value is cast.
            numFontSize.Value = (decimal)StateGraphicSettings.GraphicsFont.Size;
            numLineGrabDistance.Value = StateGraphicSettings.LineGrabDistance;
            numGridSpace.Value = StateGraphicSettings.GridSpace;

            // Until OK is clicked, each chosen colour is held only in its button's BackColor.
            tlBaseColor.BackColor = StateGraphicSettings.BaseColor;
            tlBaseBgColor.BackColor = StateGraphicSettings.BaseBgColor;
            tlSelectColor.BackColor = StateGraphicSettings.SelectColor;
            tlSelectBgColor.BackColor = StateGraphicSettings.SelectBgColor;
            tlSameInstanceColor.BackColor = StateGraphicSettings.SameInstanceColor;
            tlNewInstanceColor.BackColor = StateGraphicSettings.NewInstanceColor;
            tlExtraInstanceColor.BackColor = StateGraphicSettings.ExtraInstanceColor;
        }

        // výběr barvy tlačítka, které na barvu ukazuje
        private void ColorButton_Click(object sender, EventArgs e)
        {
            // All seven colour buttons share this handler, so sender tells which one was clicked.
            Button button = sender as Button;
            // The picker opens on the button's current colour, and cancelling it leaves BackColor
            // as it was.
            colorDialog.Color = button.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                button.BackColor = colorDialog.Color;
            }
        }

        // zapiš nastavení
        private void TlOk_Click(object sender, EventArgs e)
        {
            // Casting the decimal to int truncates it, and the Minimum and Maximum keep each value
            // inside its range.
            StateGraphicSettings.LenXs = (int)numLenXs.Value;
            StateGraphicSettings.LenXv = (int)numLenXv.Value;
            StateGraphicSettings.LenYv = (int)numLenYv.Value;
            // setter uvolní starý font
            StateGraphicSettings.GraphicsFont = new Font("Arial", (float)numFontSize.Value, GraphicsUnit.Pixel);
            StateGraphicSettings.LineGrabDistance = (int)numLineGrabDistance.Value;
            StateGraphicSettings.GridSpace = (int)numGridSpace.Value;

            StateGraphicSettings.BaseColor = tlBaseColor.BackColor;
            StateGraphicSettings.BaseBgColor = tlBaseBgColor.BackColor;
            StateGraphicSettings.SelectColor = tlSelectColor.BackColor;
            StateGraphicSettings.SelectBgColor = tlSelectBgColor.BackColor;
            StateGraphicSettings.SameInstanceColor = tlSameInstanceColor.BackColor;
            StateGraphicSettings.NewInstanceColor = tlNewInstanceColor.BackColor;
            StateGraphicSettings.ExtraInstanceColor = tlExtraInstanceColor.BackColor;

            // The caller tests for DialogResult.OK to know whether the settings were changed.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
