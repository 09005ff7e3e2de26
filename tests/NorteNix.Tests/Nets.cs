using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NordaVan;

namespace NorteNix.Tests
{
    /// <summary>The test nets, and the editor opened on them as the program opens it.</summary>
    static class Nets
    {
        /// <summary>p1 –x→ t1 –k→ p2 –x→ d2 –(if x=green then 1`red else empty)→ p3, p1 = red.</summary>
        public static readonly string Decision = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "rozhodovaci.cpn");

        public static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "NorteNixTests");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.Delete(path);
            return path;
        }

        /// <summary>Shows the editor as Program.Main does; on UI thread.</summary>
        public static NordaVan.MainForm Editor(string file)
        {
            NordaVan.MainForm editor = file == null ? new NordaVan.MainForm() : new NordaVan.MainForm(file);
            editor.Show();
            Ui.Pump();
            return editor;
        }

        /// <summary>Closes the editor, answering "no" to the save prompt.</summary>
        public static void Close(Form editor)
        {
            Ui.WithDialogs(() => editor.Close(), Ui.Answer(DialogResult.No));
        }

        public static ICPN Net(Form editor)
        {
            return (ICPN)Ui.Get(editor, "sit");
        }

        public static IMisto Place(Form editor, string name)
        {
            return Net(editor).Mista.Cast<IMisto>().Single(m => m.Nazev == name);
        }

        public static IPrechod Transition(Form editor, string name)
        {
            return Net(editor).Prechody.Cast<IPrechod>().Single(p => p.Nazev == name);
        }

        public static int Count(System.Collections.IEnumerable items)
        {
            return items.Cast<object>().Count();
        }
    }
}
