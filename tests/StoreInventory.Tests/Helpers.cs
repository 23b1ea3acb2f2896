using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StoreInventory.Tests
{
    /// <summary>A database DEMO made from stubs/schema.sql in a new folder data/, which becomes the current folder.</summary>
    public sealed class TestDb
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "storeinv-" + Guid.NewGuid().ToString("N"));

        public TestDb()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "data"));
            Environment.CurrentDirectory = Folder;
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "schema.sql"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            Exec(File.ReadAllText(Path.Combine(root, "stubs", "schema.sql")));
        }

        /// <summary>Starts the main window and answers its Database dialog with this database.</summary>
        public UiApp OpenMain()
        {
            UiApp app = new UiApp(() => new FormMain());
            Form dialog = app.WaitFor<FormSelectDB>();
            app.Do(() =>
            {
                ((ComboBox)UiApp.Find(dialog, "comboBox1")).SelectedIndex = 0;
                UiApp.Find(dialog, "txtChType").Text = "";
                UiApp.Find(dialog, "txtID_Server").Text = "data";
                UiApp.Find(dialog, "txtID_Database").Text = "DEMO";
                UiApp.Find(dialog, "txtID_Company1").Text = "DEMO";
            });
            app.Click(dialog, "btnOK");
            // The window is ready once it has filled its Channel type list, the last thing it does after OK.
            app.WaitFor(f => f is FormMain && ((ComboBox)UiApp.Find(f, "cmbChannelType")).SelectedIndex == 1);
            return app;
        }

        public void Exec(string sql)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand(sql, conn)) cmd.ExecuteNonQuery();
        }

        public DataTable Query(string sql)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                DataTable table = new DataTable();
                table.Load(cmd.ExecuteReader());
                return table;
            }
        }

        private SqliteConnection Open()
        {
            SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(Folder, "data", "DEMO.db"));
            conn.Open();
            return conn;
        }
    }

    /// <summary>
    /// Runs a form as the program would, on the one UI thread that all tests share (Mono's Windows
    /// Forms keeps to the thread it started on), and lets a test act on it as a user.
    /// </summary>
    public sealed class UiApp : IDisposable
    {
        private static readonly Form host = StartHost();
        private readonly Form main;

        private static Form StartHost()
        {
            Form form = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                form = new Form();
                IntPtr handle = form.Handle;
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            return form;
        }

        public UiApp(Func<Form> create)
        {
            main = Do(create);
            host.BeginInvoke((Action)main.Show);
        }

        public Form Main { get { return main; } }

        /// <summary>Opens a modal dialog over the main form; the result is there once it closes.</summary>
        public Func<DialogResult> ShowDialog(Func<Form> create)
        {
            DialogResult? result = null;
            host.BeginInvoke((Action)(() => { using (Form form = create()) result = form.ShowDialog(main); }));
            return () =>
            {
                for (int i = 0; i < 400 && result == null; i++) Thread.Sleep(50);
                return result.Value;
            };
        }

        public T Do<T>(Func<T> action)
        {
            return (T)host.Invoke(action);
        }

        public void Do(Action action)
        {
            host.Invoke(action);
        }

        /// <summary>Clicks a button without waiting, since the click may open a modal dialog.</summary>
        public void Click(Form form, string button)
        {
            host.BeginInvoke((Action)(() => ((Button)Find(form, button)).PerformClick()));
        }

        /// <summary>Waits until a form that the predicate picks is open and shown.</summary>
        public Form WaitFor(Func<Form, bool> pick)
        {
            for (int i = 0; i < 400; i++)
            {
                Form form = Do(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && pick(f)));
                if (form != null) return form;
                Thread.Sleep(50);
            }
            throw new TimeoutException("no such form was shown");
        }

        public T WaitFor<T>() where T : Form
        {
            return (T)WaitFor(f => f is T);
        }

        /// <summary>Waits for a message box, closes it, and returns its caption.</summary>
        public string CloseMessageBox()
        {
            Form box = WaitFor(f => f.GetType().Name == "MessageBoxForm");
            string caption = Do(() => box.Text);
            Do(() => box.Close());
            // Let the code after the message box run before the test goes on.
            while (Do(() => Application.OpenForms.Cast<Form>().Contains(box))) Thread.Sleep(50);
            Thread.Sleep(100);
            Do(() => { });
            return caption;
        }

        public static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).Single();
        }

        public void Dispose()
        {
            Do(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) if (f != host) f.Close(); });
        }
    }
}
