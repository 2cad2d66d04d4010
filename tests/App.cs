/*
 * A harness that drives the exam program's real main window from xUnit tests. Run builds the
 * window on a fresh STA thread and blocks the calling test until the body returns. A WinForms
 * timer on that thread answers each modal form from a shared queue. The other helpers reach
 * private controls by reflection, click by button or menu text, and read or write the database
 * through MyModule, while Site points the default web proxy at the in-process ExamServer.
 * Everything here is static and shared, so tests run one at a time and Reset must come before each
 * test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataClass;
using DXexamSystem;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ExamSystem.Tests
{
    /// <summary>
    /// Starts the program's main window on a UI thread of its own and answers the modal dialogs it
    /// opens: each dialog is handed to the next queued answer, or else confirmed.
    /// </summary>
    public static class App
    {
        public static readonly MyModule Db = new MyModule();
        /// <summary>
        /// Consumed strictly in order, one entry per modal form as it appears; once the queue is
        /// empty, each further form gets Ok.
        /// </summary>
        public static readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
        public static readonly List<Form> Seen = new List<Form>();
        /// <summary>
        /// Text is captured when a dialog first appears, so SawText still works after the dialog
        /// has been closed and disposed.
        /// </summary>
        private static readonly List<string> seenTexts = new List<string>();
        public static readonly string Dir = System.Windows.Forms.Application.StartupPath;
        /// <summary>
        /// Port 1 stands in for a closed port when Site(false) is called.
        /// </summary>
        private const int SitePort = 18931;
        /// <summary>
        /// The server thread is a background thread that is never stopped, so it starts once per
        /// test process and then stays up.
        /// </summary>
        private static bool siteStarted;

        public static void Run(Action<Frm_main> body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                // The timer ticks every 100 ms while a dialog stays visible, so this set keeps
                // each form from being answered twice.
                var handled = new HashSet<Form>();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // A modal dialog runs its own message loop on this thread, so Tick keeps
                    // firing while the body is blocked inside ShowDialog; this is how the answer
                    // reaches the dialog.
                    foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && handled.Add(f)).ToList())
                    {
                        Seen.Add(f);
                        seenTexts.Add(Text(f));
                        // Posted, so a dialog that the answer opens finds the timer free.
                        Action<Form> answer = Answers.Count > 0 ? Answers.Dequeue() : Ok;
                        f.BeginInvoke((Action)(() => answer(f)));
                    }
                };
                timer.Start();
                Frm_main main = null;
                try
                {
                    // Removes the program's registry key so that each run starts with no trial
                    // count and no saved registration code; the false argument keeps this from
                    // throwing when the key is absent.
                    Registry.CurrentUser.DeleteSubKeyTree("Software\\顶伯单机版考试系统", false);
                    main = new Frm_main();
                    main.Show();
                    body(main);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                // Disposing the timer first stops it from answering any dialogs that appear while
                // the window is being disposed.
                timer.Dispose();
                main?.Dispose();
            });
            // WinForms controls and the common dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception("UI thread failed", error);
        }

        /// <summary>A fresh bank, with no queued answers and no dialogs seen.</summary>
        public static void Reset()
        {
            File.Delete(Path.Combine(Dir, "info.exe"));
            Answers.Clear();
            Seen.Clear();
            seenTexts.Clear();
            CommonClass.kemu = "";
        }

        public static void Sql(string sql, params object[] pram)
        {
            // Wraps the one statement in the list form that getsqlcom takes, and throws if
            // getsqlcom reports failure.
            Assert(Db.getsqlcom(new List<SqlStrParameter> { new SqlStrParameter { strsql = sql, pram = pram } }));
        }

        public static DataTable Query(string sql, params object[] pram)
        {
            return Db.getDataTable(sql, pram);
        }

        /// <summary>Routes the program's web requests to the site stand-in, or to a closed port.</summary>
        public static void Site(bool up)
        {
            if (up && !siteStarted)
            {
                // There is no readiness signal from the listener, so the 500 ms sleep gives it
                // time to start before the first request.
                siteStarted = true;
                new Thread(() => ExamServer.Program.Main(new[] { SitePort.ToString() })) { IsBackground = true }.Start();
                Thread.Sleep(500);
            }
            // Only requests that use the default proxy are redirected; with up false they go to
            // loopback port 1, where they are expected to fail to connect.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + (up ? SitePort : 1));
        }

        public static string SiteDir
        {
            get { return Path.Combine(Dir, "www"); }
        }

        public static void Ok(Form f)
        {
            // Clicking AcceptButton runs the form's own handlers and DialogResult; a form without
            // one is simply closed.
            if (f.AcceptButton != null) f.AcceptButton.PerformClick();
            else f.Close();
        }

        public static void Cancel(Form f)
        {
            ((Button)f.CancelButton).PerformClick();
        }

        /// <summary>Types a path into a file dialog and confirms it.</summary>
        public static Action<Form> FileDialog(string path)
        {
            return f =>
            {
                // Assumes the dialog is a Form whose file-name box is its first editable ComboBox.
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Ok(f);
            };
        }

        /// <summary>The text a dialog shows: a message box's message, or its labels.</summary>
        public static string Text(Form f)
        {
            // Message forms keep their text in a private msgbox_text field, which is looked up on
            // the runtime type only; any other form yields its labels joined with spaces in
            // control order, such as "A B".
            FieldInfo msg = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return msg != null ? (string)msg.GetValue(f) : string.Join(" ", All<Label>(f).Select(l => l.Text));
        }

        public static bool SawText(string part)
        {
            return seenTexts.Any(t => t.Contains(part));
        }

        public static T Field<T>(object o, string name)
        {
            // GetField does not return private fields declared on base types, so the loop walks up
            // the hierarchy itself. A field of another type fails the cast with
            // InvalidCastException.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (fi != null) return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static IEnumerable<T> All<T>(Control root)
        {
            // Walks depth-first and yields each parent before its children; the object cast is
            // needed because T is unconstrained.
            foreach (Control c in root.Controls)
            {
                if (c is T) yield return (T)(object)c;
                foreach (T inner in All<T>(c)) yield return inner;
            }
        }

        public static void Click(Control root, string text)
        {
            // Matches the exact button text anywhere in the tree, and First throws if no button
            // matches.
            All<Button>(root).First(b => b.Text == text).PerformClick();
        }

        public static void Menu(Frm_main main, string text)
        {
            // Searches only the top-level items of the main form's context menu.
            main.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == text).PerformClick();
        }

        public static void Tool(Frm_main main, int index)
        {
            // Sets the index directly rather than clicking; because the setter ignores an
            // unchanged value, selecting the current page raises no event. Exactly one toolbar
            // must exist.
            All<Paway.Windows.Forms.ToolBar>(main).Single().SelectedIndex = index;
        }

        public static void Pump()
        {
            // Processes messages for about one second (20 × 50 ms) so that posted answers and
            // background replies can finish.
            for (int i = 0; i < 20; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private static void Assert(bool ok)
        {
            if (!ok) throw new Exception("test SQL failed");
        }
    }
}
