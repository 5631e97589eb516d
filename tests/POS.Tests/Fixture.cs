using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// One run folder for all tests: the SQL Server and HTTP stand-ins from stubs/ on free ports, and a
    /// company database made through the program's own set-up code (ConnectionString's writer, CreateCompany).
    /// </summary>
    public sealed class PosFixture : IDisposable
    {
        /// <summary>
        /// Db is only a prefix: PosTest appends the test class name to it. User and Pass are typed
        /// into CreateCompany and are also SignIn's defaults, so the admin who signs in is the one
        /// the company was created with.
        /// </summary>
        public const string Db = "POSTEST", Firm = "Test Restaurant", Code = "C01", Pos = "POS1", Location = "MAIN", User = "admin", Pass = "adm123";
        /// <summary>
        /// en-GB formats dates as dd/MM/yyyy, which is the format WriteTerminalFiles and Caption
        /// write.
        /// </summary>
        public static readonly CultureInfo Culture = new CultureInfo("en-GB");
        public readonly string Root, RunDir, Session;
        public int SqlPort { get; private set; }
        public int ProxyPort { get; private set; }
        readonly List<Process> procs = new List<Process>();
        /// <summary>
        /// Database names already created during this fixture's life; HashSet.Add returns false for
        /// a repeat, which skips creation.
        /// </summary>
        readonly HashSet<string> made = new HashSet<string>();
        public string Database { get; private set; }

        public PosFixture()
        {
            // Sets the culture for this thread, and on the next line the default for threads
            // created later.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = Culture;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = Culture;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "POS.sln"))) dir = Path.GetDirectoryName(dir);
            Root = dir ?? throw new InvalidOperationException("POS.sln not found above " + AppDomain.CurrentDomain.BaseDirectory);
            // Eight hex characters of a new GUID keep separate runs in separate folders.
            RunDir = Path.Combine(Path.GetTempPath(), "pos-tests-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(RunDir);
            Environment.CurrentDirectory = RunDir;

            try { Setup(); }
            catch { Dispose(); throw; }
            // The session starts in April. In January to March fy is the previous year, so in
            // February of year Y the Session is "(Y-1)-Y"; from April on it is "Y-(Y+1)".
            int fy = DateTime.Now.Month >= 4 ? DateTime.Now.Year : DateTime.Now.Year - 1;
            Session = fy + "-" + (fy + 1);
        }

        void Setup()
        {
            SqlPort = FreePort();
            Start("SqlServer", SqlPort + " \"" + Path.Combine(RunDir, "sqldata") + "\"", SqlPort);
            ProxyPort = FreePort();
            Start("HttpProxy", ProxyPort + " \"" + Path.Combine(RunDir, "httpproxy.log") + "\"", ProxyPort);
            // Set on this process, so it is visible to code in the test process that reads the
            // http_proxy variable.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ProxyPort + "/");

            // the install-time files that ship in src/Setup (settings and blank pictures), where the code reads them
            foreach (string f in Directory.GetFiles(Path.Combine(Root, "src", "Setup")))
                File.Copy(f, "C:\\JALNOREX\\" + Path.GetFileName(f), true);
        }

        /// <summary>Points the program at a company database of its own (one a test class, so their rows don't mix),
        /// made through CreateCompany the first time.</summary>
        public void Use(string db)
        {
            // Must be set before WriteTerminalFiles, which writes Database into TerminalInfo.txt.
            Database = db;
            // Rewritten on every call, even for a database that already exists, so each test class
            // re-points the program at its own database; the licence expires 30 days ahead.
            WriteTerminalFiles(DateTime.Now.AddDays(30));
            // Everything below runs only the first time a given name is seen.
            if (!made.Add(db)) return;
            var cc = new CreateCompany();
            // Plain ComboBoxes stand in for the drive and licence-type choices that GETDRIVE
            // reads.
            var drive = new ComboBox { Text = "C:\\" };
            var type = new ComboBox { Text = "Demo" };
            cc.GETDRIVE(drive, type, "False", "TerminalInfo.txt");
            foreach (var kv in new Dictionary<string, string> { { "txtCompanyCode", Code }, { "txtCompanyName", Firm }, { "txtContactPerson", "Owner" },
                { "txtCity", "Chennai" }, { "txtOfficePhone", "9000000001" }, { "txtLocation", Location }, { "txtPOSCode", Pos }, { "txtUserId", User }, { "txtPassword", Pass } })
                Ui.Get<Control>(cc, kv.Key).Text = kv.Value;
            // Runs the set-up steps in this order through reflection; an exception from any of
            // them is rethrown with its own stack, and the steps after it do not run.
            foreach (string m in new[] { "CREATEDATABASE", "COMPANYDETAIL", "TAXSTRUCTUREDETAIL", "PERMISSIONFORM" }) Ui.Call(cc, m);
            cc.Dispose();
        }

        /// <summary>TerminalInfo.txt and TerminalDemoLic.txt as ConnectionString's Configure writes them.</summary>
        public void WriteTerminalFiles(DateTime expiry)
        {
            // Comma-separated fields: database, host, two login fields, port, then five flags of
            // 1, encrypted with DataLAccess.Encrypt.
            string line = Database + ",127.0.0.1,sa,sa," + SqlPort + ",1,1,1,1,1";
            File.WriteAllText("C:\\JALNOREX\\TerminalInfo.txt", DataLAccess.Encrypt(line) + Environment.NewLine);
            // Start date today and end date expiry, both in dd/MM/yyyy, encrypted with
            // DataDemoLicAccess.Encrypt.
            string demo = "Demo,Restaurant," + DateTime.Now.ToString("dd/MM/yyyy") + "," + expiry.ToString("dd/MM/yyyy") + ",1,1,1,1,1,1";
            File.WriteAllText("C:\\JALNOREX\\TerminalDemoLic.txt", DataDemoLicAccess.Encrypt(demo) + Environment.NewLine);
        }

        /// <summary>Runs a stand-in built by the solution (stubs/Name/bin), or builds it once into the run folder.</summary>
        void Start(string name, string args, int port)
        {
            string proj = Path.Combine(Root, "stubs", name);
            // Takes the most recently written match anywhere under bin, so a newer Release build
            // wins over an older Debug build; it is null when bin is missing or holds no such dll.
            string dll = Directory.Exists(Path.Combine(proj, "bin"))
                ? Directory.GetFiles(Path.Combine(proj, "bin"), name + ".dll", SearchOption.AllDirectories).OrderByDescending(File.GetLastWriteTimeUtc).FirstOrDefault()
                : null;
            if (dll == null)
            {
                string outDir = Path.Combine(RunDir, "bin-" + name);
                // The output and the intermediate files both go into the run folder, so the build
                // leaves the source tree untouched and is deleted with the folder; it fails after
                // 600 seconds or on a non-zero exit.
                Run("dotnet", "build -c Release \"" + Path.Combine(proj, name + ".csproj") + "\" -o \"" + outDir + "\" -p:BaseIntermediateOutputPath=\"" + Path.Combine(RunDir, "obj-" + name) + "/\"", 600);
                dll = Path.Combine(outDir, name + ".dll");
            }
            var p = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" " + args) { WorkingDirectory = RunDir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            p.OutputDataReceived += (s, e) => { };
            p.ErrorDataReceived += (s, e) => { };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            procs.Add(p);
            // Retries every 200 ms for up to 60 seconds and returns on the first connect; it fails
            // at once if the process has exited.
            for (var until = DateTime.Now.AddSeconds(60); ; Thread.Sleep(200))
            {
                try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, port); return; } }
                catch (SocketException) { if (p.HasExited || DateTime.Now > until) throw new InvalidOperationException(name + " stand-in did not start"); }
            }
        }

        /// <summary>
        /// Throws when the process times out or exits with a non-zero code.
        /// </summary>
        static void Run(string exe, string args, int seconds)
        {
            using (var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false }))
                if (!p.WaitForExit(seconds * 1000) || p.ExitCode != 0) throw new InvalidOperationException(exe + " " + args + " failed");
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            foreach (var p in procs)
            {
                // A process that exits between the HasExited check and Kill makes Kill throw
                // InvalidOperationException, which is ignored.
                try { if (!p.HasExited) { p.Kill(); p.WaitForExit(5000); } } catch (InvalidOperationException) { }
                p.Dispose();
            }
            // Moves the working directory out of the run folder so that it can be deleted.
            Environment.CurrentDirectory = Path.GetTempPath();
            // A locked or undeletable file leaves the folder behind instead of failing the run.
            try { Directory.Delete(RunDir, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }

    /// <summary>
    /// Every class marked [Collection("pos")] shares one PosFixture instance, and xUnit runs the
    /// tests of a collection one at a time.
    /// </summary>
    [CollectionDefinition("pos")]
    public class PosCollection : ICollectionFixture<PosFixture> { }

    /// <summary>Every test runs in the fixture's run folder with the en-GB culture, and closes the forms it opened.</summary>
    [Collection("pos")]
    public abstract class PosTest : IDisposable
    {
        protected readonly PosFixture Fx;
        protected readonly MessageBoxes Boxes;

        protected PosTest(PosFixture fx)
        {
            Fx = fx;
            Environment.CurrentDirectory = fx.RunDir;
            // For example, LoginTests uses POSTEST_LOGINTESTS, so rows from one class never appear
            // in another class's database.
            fx.Use(PosFixture.Db + "_" + GetType().Name.ToUpperInvariant());
            // Reset for each test because the test may run on a different thread from the one the
            // fixture constructor ran on.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = PosFixture.Culture;
            // Created for each test, so Texts holds only the messages shown during this test.
            Boxes = new MessageBoxes();
        }

        /// <summary>Login after the admin signed in and confirmed the running date in CurrentDate: the MDI host of the forms.</summary>
        protected Login SignIn(string user = PosFixture.User, string pass = PosFixture.Pass, bool confirm = true)
        {
            var login = Ui.Show(new Login());
            Ui.Get<TextBox>(login, "txtUserId").Text = user;
            Ui.Get<TextBox>(login, "txtPassword").Text = pass;
            Ui.Click(login, "btnSignIn_Click");
            // With confirm false it returns before CurrentDate, so tests can check a refused
            // sign-in.
            if (!confirm) return login;
            // Waits up to 20 seconds for the program itself to open CurrentDate.
            var cd = Ui.Open<CurrentDate>();
            Assert.True(cd != null, "CurrentDate did not open; messages: " + string.Join(" | ", Boxes.Texts));
            // Gives CurrentDate one second to run its Load handler before OK is pressed.
            Ui.Pump(() => false, 1);
            Ui.Click(cd, "btnOK_Click");
            return login;
        }

        /// <summary>The Login caption as CurrentDate writes it.</summary>
        protected string Caption(string date = null)
        {
            // For example, Caption() yields "POS -> Test Restaurant-@-Running Date -><today>
            // 10:00:00 AM--<Session>---Admin", with the time always fixed at 10:00:00 AM.
            return "POS -> " + PosFixture.Firm + "-@-Running Date ->" + (date ?? DateTime.Now.ToString("dd/MM/yyyy")) + " 10:00:00 AM--" + Fx.Session + "---Admin";
        }

        /// <summary>What the Crystal stand-in printed for the report the form handed to its viewer.</summary>
        protected string PrintViewer(Form report)
        {
            // The result is null when the viewer has no source or one that is not a
            // ReportDocument, which the assert reports together with the messages shown.
            var doc = Ui.Get<CrystalDecisions.Windows.Forms.CrystalReportViewer>(report, "crystalReportViewer1").ReportSource as CrystalDecisions.CrystalReports.Engine.ReportDocument;
            Assert.True(doc != null, "no report handed to the viewer; messages: " + string.Join(" | ", Boxes.Texts));
            string spool = Path.Combine(Fx.RunDir, doc.Name + ".spool.txt");
            // The stale spool from an earlier print of the same document is removed, so the text
            // read back comes from this print only.
            if (File.Exists(spool)) File.Delete(spool);
            doc.PrintToPrinter(1, false, 0, 0);
            return File.ReadAllText(spool);
        }

        public virtual void Dispose()
        {
            // Boxes goes first, so its timer stops before the forms are disposed.
            Boxes.Dispose();
            // Holds the fonts of every form still open, so that the FreeFonts call below frees
            // them after the forms are disposed.
            Ui.KeepFonts();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            Application.DoEvents();
            Ui.FreeFonts();
            // what the test left for the finalizer thread (bitmaps, brushes, fonts it made and dropped) is freed now,
            // while this thread waits, and not in a collection during the next test while this thread draws (see KeepFonts)
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }

    /// <summary>Answers the message boxes the program shows (it would wait for a click) and keeps their texts.</summary>
    public sealed class MessageBoxes : IDisposable
    {
        /// <summary>
        /// Texts grows for the whole test; tests clear it when they want only the messages that
        /// follow.
        /// </summary>
        public readonly List<string> Texts = new List<string>();
        /// <summary>
        /// Tests may change Answer before an action to pick which button the next box returns.
        /// </summary>
        public DialogResult Answer = DialogResult.OK;
        /// <summary>
        /// A Windows Forms timer ticks only while a message loop runs, which happens in Pump and
        /// DoEvents or inside the modal loop of a box.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public MessageBoxes()
        {
            // Each tick finds every open form whose type is named MessageBoxForm, keeps its
            // private msgbox_text, and sets DialogResult, which ends that box's modal loop.
            timer.Tick += (s, e) =>
            {
                Ui.KeepFonts();
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Texts.Add(Ui.Get<string>(f, "msgbox_text"));
                        f.DialogResult = Answer;
                    }
            };
            timer.Start();
        }

        public void Dispose() { timer.Dispose(); }
    }

    /// <summary>Reaches the forms' private controls and handlers, and runs the message loop.</summary>
    public static class Ui
    {
        /// <summary>
        /// Covers private and static members alike, because the forms' controls and handlers are
        /// private.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object o, string name)
        {
            // Private members of a base class are not returned through the derived type, so each
            // type up the chain is searched with DeclaredOnly; a field wins over a property of the
            // same name.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (p != null) return (T)p.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        /// <summary>
        /// Writes fields only; an unknown name throws MissingMemberException.
        /// </summary>
        public static void Set(object o, string name, object value)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(o, value); return; }
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                // Matches by name and argument count only, and takes the first such overload
                // declared on the most derived type.
                MethodInfo m = t.GetMethods(All | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m == null) continue;
                // Holds the open forms' fonts before the handler runs, since a handler may open
                // new forms.
                KeepFonts();
                try { return m.Invoke(o, args); }
                catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }

        /// <summary>Runs a Click-style handler (sender, EventArgs).</summary>
        public static void Click(object form, string handler)
        {
            // The form is passed as the sender, as if one of its own controls had raised the
            // event.
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// Control's private field "font"; when a runtime lacks it, the value is null and FreeFonts
        /// reads no font from it.
        /// </summary>
        static readonly FieldInfo FontField = typeof(Control).GetField("font", BindingFlags.NonPublic | BindingFlags.Instance);
        /// <summary>
        /// Static across tests; it is emptied only by FreeFonts, and each control in it is kept
        /// alive until then.
        /// </summary>
        static readonly HashSet<Control> Seen = new HashSet<Control>();

        /// <summary>Holds the open forms' controls, and so their fonts, until the test ends, when FreeFonts frees the fonts
        /// on this thread. Under Mono, libgdiplus corrupts its heap when the finalizer thread frees a Font; the crash
        /// handler then hangs, and the test host stays idle for good.</summary>
        public static void KeepFonts()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) KeepFonts(f);
        }

        static void KeepFonts(Control c)
        {
            // Recurses through every child control, so nested panels and grids are held as well.
            Seen.Add(c);
            foreach (Control k in c.Controls) KeepFonts(k);
        }

        public static void FreeFonts()
        {
            foreach (Control c in Seen)
            {
                var fonts = new List<System.Drawing.Font> { FontField?.GetValue(c) as System.Drawing.Font };
                // A DataGridView also keeps fonts in its five default cell styles, and these are
                // freed with it.
                if (c is DataGridView g) fonts.AddRange(new[] { g.DefaultCellStyle, g.ColumnHeadersDefaultCellStyle, g.RowHeadersDefaultCellStyle, g.RowsDefaultCellStyle, g.AlternatingRowsDefaultCellStyle }.Select(x => x.Font));
                // Control.DefaultFont and system fonts are shared by other controls, so they are
                // left alone.
                foreach (var f in fonts.Where(f => f != null && f != Control.DefaultFont && !f.IsSystemFont)) f.Dispose();
            }
            Seen.Clear();
        }

        /// <summary>
        /// Returns true as soon as until holds; otherwise it returns false once the seconds have
        /// passed, pumping messages every 10 ms.
        /// </summary>
        public static bool Pump(Func<bool> until, int seconds = 30)
        {
            for (var end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(10))
            {
                Application.DoEvents();
                KeepFonts();
                if (until()) return true;
            }
            return false;
        }

        public static T Open<T>() where T : Form
        {
            T f = null;
            // The lambda assigns f as it checks, so the first open form of type T found is
            // returned, or null after 20 seconds.
            Pump(() => (f = Application.OpenForms.OfType<T>().FirstOrDefault()) != null, 20);
            return f;
        }

        /// <summary>Shows a form and lets its Load handler run.</summary>
        public static T Show<T>(T f, Form owner = null) where T : Form
        {
            if (owner != null) f.Owner = owner;
            f.Show();
            // Pumps for one second with a condition that is never true, so the form's Load handler
            // and its queued messages run before the form is returned.
            Pump(() => false, 1);
            return f;
        }
    }
}
