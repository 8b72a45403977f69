/*
 * Runs every window on one background STA thread that starts on the first Run call and keeps a
 * message loop alive for the rest of the process. Run sends work to that thread through a hidden
 * Control's Invoke and rethrows failures on the caller's thread. A timer on the same thread checks
 * every 100 ms for visible modal windows, records message box texts for TakeMessages and closes
 * each window with the result from OnDialog. The other helpers reach the form's private fields and
 * methods through reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SWL90_UT3.Tests
{
    /// <summary>
    /// Runs the program's windows on one UI thread, as Program.Main does, and answers the modal
    /// windows they open (message boxes, file dialogs, setting dialogs) with the test's handler.
    /// </summary>
    public static class Ui
    {
        private static Control s_marshal;
        private static readonly List<string> s_messages = new List<string>();

        /// <summary>Answers each modal window that opens; the default presses OK.</summary>
        public static Func<Form, DialogResult> OnDialog;

        private static readonly object s_lock = new object();

        /// <summary>
        /// Loads Util.rci before starting the thread; a load failure throws here and no UI thread
        /// is created.
        /// </summary>
        private static void Start()
        {
            string rci = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Util.rci");
            if (!SWL31_UT.ResourcesDat.Instance.Initialize(rci))
            {
                throw new InvalidOperationException("Util.rci did not load");
            }
            ManualResetEvent ready = new ManualResetEvent(false);
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    s_marshal = new Control();
                    // Reading Handle creates the control's window on this thread, which Invoke
                    // needs in order to send work here.
                    IntPtr handle = s_marshal.Handle;
                }
                catch (Exception ex)
                {
                    // Without a display the thread ends here; the test fails with the cause instead of waiting.
                    failure = ex;
                    // Leaving s_marshal null lets the next Run call try Start again.
                    s_marshal = null;
                    ready.Set();
                    return;
                }
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += (s, e) => AnswerDialogs();
                closer.Start();
                ready.Set();
                // With no form argument the loop runs until the process ends; IsBackground keeps
                // it from holding the process open.
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // Blocks until the handle exists or the start has failed, so Run's Invoke always has a
            // target.
            ready.WaitOne();
            if (failure != null) throw new InvalidOperationException("the UI thread did not start", failure);
        }

        /// <summary>Runs an action on the UI thread and waits for it.</summary>
        public static void Run(Action action)
        {
            lock (s_lock)
            {
                // Taking the lock lets only one of several first callers start the thread.
                if (s_marshal == null) Start();
            }
            Exception error = null;
            s_marshal.Invoke((MethodInvoker)(() =>
            {
                // The exception is caught on the UI thread and rethrown on the caller's thread as
                // the InnerException of a TargetInvocationException.
                try { action(); } catch (Exception ex) { error = ex; }
            }));
            if (error != null) throw new TargetInvocationException(error);
        }

        public static T Get<T>(Func<T> func)
        {
            T value = default(T);
            Run(() => value = func());
            return value;
        }

        /// <summary>Texts of the message boxes answered since the last call.</summary>
        public static List<string> TakeMessages()
        {
            lock (s_messages)
            {
                List<string> list = new List<string>(s_messages);
                s_messages.Clear();
                return list;
            }
        }

        private static bool s_answering;

        private static void AnswerDialogs()
        {
            // If the handler pumps messages, for example by showing its own modal window, the
            // timer can fire inside this call; the flag stops a nested pass.
            if (s_answering) return;
            s_answering = true;
            try
            {
                // Copies the open forms first, so forms that close during the loop do not change
                // the collection being walked.
                foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (!form.Modal || !form.Visible) continue;
                    // Only windows with a private msgbox_text field count as message boxes.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        // Locked because TakeMessages runs on the test thread.
                        lock (s_messages) s_messages.Add((string)text.GetValue(form));
                    }
                    Func<Form, DialogResult> handler = OnDialog;
                    DialogResult result = handler != null ? handler(form) : DialogResult.OK;
                    // None leaves the window open, and a window the handler already closed is
                    // skipped.
                    if (result != DialogResult.None && form.Visible)
                    {
                        form.DialogResult = result;
                    }
                }
            }
            finally
            {
                s_answering = false;
            }
        }

        private static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }

        public static IEnumerable<object> Cast(this ComboBox.ObjectCollection items)
        {
            foreach (object o in items) yield return o;
        }

        /// <summary>Reads or calls a private member of the window.</summary>
        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // Takes the first public or non-public instance method whose name and parameter count
            // match, so same-count overloads resolve by declaration order.
            foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
            {
                if (m.Name == name && m.GetParameters().Length == args.Length)
                {
                    return m.Invoke(target, args);
                }
            }
            throw new MissingMethodException(name);
        }

        /// <summary>Creates and shows the main window as Program.Main does.</summary>
        public static Form1 OpenMainWindow()
        {
            return Get(() =>
            {
                Form1 form = new Form1();
                form.Show();
                return form;
            });
        }

        public static DataGridView Grid(Form1 form)
        {
            return (DataGridView)Field(form, "dataGridView1");
        }

        /// <summary>Clicks the grid button of a row and column, as a user's click reaches the form.</summary>
        public static void ClickCell(Form1 form, int column, int row)
        {
            // Calls the form's handler directly with a new event argument for the given column and
            // row.
            Run(() => Call(form, "dataGridView1_CellContentClick", Grid(form), new DataGridViewCellEventArgs(column, row)));
        }

        /// <summary>Closes the window without the unsaved-changes prompt.</summary>
        public static void Close(Form1 form)
        {
            Run(() =>
            {
                form.GetType().GetField("m_bAppCommited", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, false);
                form.Close();
            });
        }
    }
}
