/*
 * Checks that each Nápověda command of the editor and of the state-space window names an existing
 * help page. OpenHelp asserts first that the page file exists under Help in the current directory.
 * A form timer then watches for a modal form while the command runs. From that form it takes a
 * private string field that mentions the page and closes the form with OK. If such a message
 * appeared, it must end with the page's full path.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NorteNix.Tests
{
    /// <summary>Jobs 12 and 18: Nápověda in both windows.</summary>
    public class HelpTests
    {
        /// <summary>
        /// Calls a help command. Where the machine opens file URLs, the page opens; otherwise the
        /// program's message names the page, which must be there.
        /// </summary>
        static void OpenHelp(object form, string handler, string page)
        {
            // Help pages are looked up relative to the current directory, not the assembly's
            // directory.
            string expected = Path.Combine(Environment.CurrentDirectory, "Help", page);
            Assert.True(File.Exists(expected), expected);
            var timer = new Timer { Interval = 100 };
            string message = null;
            timer.Tick += (s, e) =>
            {
                // Any visible modal form is taken to be the program's message, because the click
                // is expected to show nothing else.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (box == null)
                    return;
                // The message text is read from the box's non-public string fields, taking the
                // first one that mentions the page.
                message = box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)).FirstOrDefault(t => t != null && t.Contains(page));
                // Setting DialogResult closes the modal box so that the click can return.
                box.DialogResult = DialogResult.OK;
            };
            timer.Start();
            try { Ui.Click(form, handler); }
            finally { timer.Dispose(); }
            // If no box appeared before the click returned, the check of the page file above is
            // the only one made.
            if (message != null)
                Assert.EndsWith(expected, message);
        }

        [Fact]
        public void HelpPagesOfBothWindows()
        {
            Ui.Run(() =>
            {
                var editor = Nets.Editor(null);
                OpenHelp(editor, "obsahToolStripMenuItem_Click", "e_index.html");
                OpenHelp(editor, "oaplikaciToolStripMenuItem_Click", "about.html");
                // The state-space window is read from the editor's field stavovyProstor; its help
                // commands are checked the same way.
                var window = (CPNStateTool.MainForm)Ui.Get(editor, "stavovyProstor");
                OpenHelp(window, "ContentsToolStripMenuItem_Click", "s_index.html");
                OpenHelp(window, "AboutToolStripMenuItem_Click", "about.html");
                Nets.Close(editor);
            });
        }
    }
}
