/*
 * Shows caller-supplied report text read-only; the caller also supplies the save button's click
 * handler, while the close button just closes the form.
 */
using System;
using System.Windows.Forms;

namespace CPNStateTool
{
    public partial class ReportView : Form
    {
        public ReportView(string text, EventHandler saveButton)
        {
            InitializeComponent();
            textReportu.Text = text;
            tlSaveReport.Click += saveButton;
        }

        private void TlClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
