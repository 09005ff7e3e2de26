using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace NorteNix.Tests
{
    /// <summary>
    /// Runs test code on one long-lived UI thread, reaches the forms' private members, and answers
    /// the modal dialogs that a handler opens.
    /// </summary>
    static class Ui
    {
        static Control host;
        static Thread thread;

        static void Start()
        {
            // the state-space window keeps view.config under the user's data folder: a fresh one
            // for the tests
            string data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "NorteNixTests", "data");
            if (System.IO.Directory.Exists(data))
                System.IO.Directory.Delete(data, true);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            // Not a static constructor: the UI thread sets the field, which a running static
            // constructor would block.
            var ready = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                host = new Control();
                IntPtr handle = host.Handle;
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            if (watchdog == null)
                watchdog = new System.Threading.Timer(CloseForgottenDialogs, null, 1000, 1000);
        }

        static System.Threading.Timer watchdog;
        static readonly Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();

        /// <summary>
        /// A dialog that no answer expects would block its thread for ever: after 10 s it is
        /// cancelled, so the test fails instead of hanging.
        /// </summary>
        static void CloseForgottenDialogs(object state)
        {
            foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                if (!f.Visible || !f.Modal || f.IsDisposed)
                    continue;
                if (!seen.ContainsKey(f))
                    seen[f] = DateTime.Now;
                else if (DateTime.Now - seen[f] > TimeSpan.FromSeconds(10))
                {
                    Console.WriteLine("Unexpected dialog closed: " + f.Text);
                    f.BeginInvoke(new MethodInvoker(() => f.DialogResult = DialogResult.Cancel));
                    seen.Remove(f);
                }
            }
        }

        public static void Run(Action action)
        {
            if (host == null)
                Start();
            Exception error = null;
            host.Invoke(new MethodInvoker(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            }));
            if (error != null)
                throw new Exception("UI: " + error.Message, error);
        }

        /// <summary>
        /// Runs an action that ends the UI thread's message loop, as Application.Run(form) does
        /// when its form closes; the next Run starts a new UI thread.
        /// </summary>
        public static void RunEndingLoop(Action action)
        {
            Run(action);
            thread.Join();
            host = null;
        }

        /// <summary>Lets queued window messages run, as the message loop would.</summary>
        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
        }

        /// <summary>
        /// Calls a handler that opens modal dialogs; each dialog that appears is handed, in turn,
        /// to the next answer, which must close it.
        /// </summary>
        public static void WithDialogs(Action call, params Action<Form>[] answers)
        {
            var queue = new Queue<Action<Form>>(answers);
            var known = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) known.Add(f);
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!known.Contains(f) && f.Visible && f.Modal)
                    {
                        known.Add(f);
                        if (queue.Count > 0) queue.Dequeue()(f);
                        return;
                    }
                }
            };
            timer.Start();
            try { call(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (queue.Count > 0)
                throw new Exception(queue.Count + " expected dialog(s) did not appear");
        }

        /// <summary>Answers a message box or a dialog with the given result.</summary>
        public static Action<Form> Answer(DialogResult result)
        {
            return f => f.DialogResult = result;
        }

        /// <summary>Types a full path into a file dialog and confirms it.</summary>
        public static Action<Form> FileName(string path)
        {
            return f =>
            {
                // the dialog fills its file list on a worker thread; let it finish first
                Wait(300);
                foreach (Control c in f.Controls)
                    if (c is ComboBox && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList)
                        c.Text = path;
                foreach (Control c in f.Controls)
                    if (c is Button && (c.Text == "Save" || c.Text == "Open"))
                        ((Button)c).PerformClick();
            };
        }

        public static void Wait(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static object Get(object target, string name)
        {
            return Field(target.GetType(), name).GetValue(target);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Get(target, name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                    {
                        try { return m.Invoke(target, args); }
                        catch (TargetInvocationException e) { throw e.InnerException; }
                    }
                }
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        /// <summary>Calls a designer-wired event handler, as a click does.</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        static FieldInfo Field(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            throw new MissingFieldException(type.Name, name);
        }
    }
}
