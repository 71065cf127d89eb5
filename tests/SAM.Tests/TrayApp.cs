using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SamClientTray;

namespace SAM.Tests
{
    /// <summary>
    /// The tray program as its start runs it: config.xml, this PC's row and server_info written,
    /// then MyCustomApplicationContext created and run on a window thread of its own, once for all
    /// tests. Run executes on that thread.
    /// </summary>
    public static class TrayApp
    {
        public const string PcId = "pc-tray";
        public const int TrayPort = 19801;
        public const int FilePort = 19880;
        public static readonly string Files = Path.Combine(Path.GetTempPath(), "samtray-files");
        public static MyCustomApplicationContext Context;
        private static SynchronizationContext ui;
        private static Thread uiThread;
        private static FileServer.FileServer fileServer;

        public static void Start()
        {
            Db.Exec("INSERT IGNORE INTO computer (id, pid, name, ip, dept_id, dept_name, sam_install_yn) VALUES (@p0, 'E1', 'TRAY-PC', '127.0.0.1', 1, 'SAM', 'Y')", PcId);
            if (ui != null) return;
            Db.Clear("server_info", "pcsoftware_delete");
            Db.Exec("INSERT INTO server_info (tcp_server_ip, server_service_port, client_tray_port, version) VALUES ('127.0.0.1', 19802, @p0, 'D')", TrayPort);
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Assembly.GetEntryAssembly().GetName().Name);
            Directory.CreateDirectory(dir);
            var b = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(Db.Conn);
            File.WriteAllText(Path.Combine(dir, "config.xml"),
                "<config><mysql><server>" + b.Server + "</server><database>" + b.Database + "</database><port>" + b.Port + "</port><id>" + b.UserID +
                "</id><password>" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(b.Password)) + "</password></mysql>" +
                "<ftp><server>http://127.0.0.1</server><port>" + FilePort + "</port><user></user><password></password></ftp></config>");
            Directory.CreateDirectory(Files);
            fileServer = new FileServer.FileServer(Files, FilePort);
            fileServer.Start();

            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                Globals.args = new[] { PcId };
                Context = new MyCustomApplicationContext();
                ui = SynchronizationContext.Current;
                uiThread = Thread.CurrentThread;
                ready.Set();
                Application.Run(Context);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            Run(() => 0); // after what the start posted to the window thread
        }

        public static T Run<T>(Func<T> f)
        {
            if (Thread.CurrentThread == uiThread) return f();
            T result = default(T);
            Exception error = null;
            var done = new ManualResetEvent(false);
            ui.Post(_ => { try { result = f(); } catch (Exception e) { error = e; } finally { done.Set(); } }, null);
            if (!done.WaitOne(60000))
            {
                // a dialog that no test answers: close every window, so that the other tests go on
                ui.Post(_ => { foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Close(); }, null);
                throw new TimeoutException("The window thread did not come back within a minute");
            }
            if (error != null) throw new Exception(error.Message, error);
            return result;
        }

        public static void Run(Action a)
        {
            Run(() => { a(); return 0; });
        }

        /// <summary>The open forms of type T, read on the window thread.</summary>
        public static T[] Open<T>() where T : Form
        {
            return Run(() => Application.OpenForms.OfType<T>().ToArray());
        }

        /// <summary>
        /// Once a form of type T opens (a dialog the code under test shows), acts on it on the
        /// window thread, from inside its modal loop. Forms already open are passed over.
        /// </summary>
        public static void WhenShown<T>(Action<T> act, Func<T, bool> match = null) where T : Form
        {
            Run(() =>
            {
                var before = Application.OpenForms.Cast<Form>().ToArray();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !before.Contains(f) && (match == null || match(f)));
                    if (form == null) return;
                    timer.Stop();
                    act(form);
                };
                timer.Start();
            });
        }

        /// <summary>Closes the next message box, handing its text to the caller.</summary>
        public static void CloseMessageBox(Action<string> text = null)
        {
            WhenShown<Form>(f => { text?.Invoke(f.Text + ": " + string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f)))); f.Close(); },
                f => f.GetType().Name.Contains("MessageBox"));
        }

        /// <summary>A mouse click on a cell of a list.</summary>
        public static void ClickCell(ListView list, int row, int column)
        {
            int x = 2;
            for (int i = 0; i < column; i++) x += list.Columns[i].Width;
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, list.Items[row].Bounds.Top + 2, 0) });
        }

        public static bool WaitFor(Func<bool> condition, int ms = 20000)
        {
            for (int i = 0; i <= ms / 50; i++)
            {
                try
                {
                    if (condition()) return true;
                }
                catch (IOException)
                {
                    // a file still being written
                }
                Thread.Sleep(50);
            }
            return false;
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }
    }
}
