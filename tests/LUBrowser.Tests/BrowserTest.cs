/*
 * A shared base class for the UI tests. The static constructor gives the whole run a freshly
 * deleted registry store and puts the stubs folder first on PATH. Each test instance gets its own
 * temporary home folder, a stub log path, a cleared registry key and an emptied CServerManager.
 * Helpers open the main window, reach private controls by reflection, answer modal dialogs from
 * timers, and start Python helper processes, waiting for each one's ready line. Dispose closes the
 * forms and kills the processes a test opened. Parallel runs are disabled because the registry,
 * environment variables and CServerManager are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LUBrowser.Tests
{
    // What every test starts from: a new user (registry and ApplicationData of its own), no servers,
    // the stand-ins of stubs/ on PATH, and their log empty.
    public abstract class BrowserTest : IDisposable
    {
        /// <summary>
        /// The folder is found once per run by walking up from the test binaries.
        /// </summary>
        protected static readonly string Stubs = FindStubs();
        protected readonly string StubLog;
        protected readonly string Home;
        readonly List<Process> processes = new List<Process>();
        readonly List<Form> forms = new List<Form>();

        static BrowserTest()
        {
            // Exceptions in UI event handlers reach the test instead of the default error dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            // Mono keeps HKCU under ~/.mono/registry: give the test runs a registry of their own
            string registry = Path.Combine(Path.GetTempPath(), "lubrowser-tests-registry");
            if (Directory.Exists(registry))
                Directory.Delete(registry, true);
            // Where the runtime has no such type or field, the null-conditional operators skip the
            // assignment.
            typeof(RegistryKey).Assembly.GetType("Microsoft.Win32.KeyHandler")
                ?.GetField("user_store", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, registry);
            // Programs that are started by bare name now resolve to the stub scripts first.
            Environment.SetEnvironmentVariable("PATH", Stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        protected BrowserTest()
        {
            Home = Path.Combine(Path.GetTempPath(), "lubrowser-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Home);
            // Mono places ApplicationData under XDG_CONFIG_HOME on Linux, so saved favourites land
            // in Home and are deleted with it.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);
            StubLog = Path.Combine(Home, "stubs.log");
            // The stubs are given the log path through this variable. The file may never be
            // created, and StubLogLines treats that as empty.
            Environment.SetEnvironmentVariable("LU_STUB_LOG", StubLog);
            // Passing false means a missing key raises no exception.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\Unleashed Games", false);
            // CServerManager is static, so servers left by a previous test would otherwise remain.
            CServerManager.RemoveAll();
        }

        public void Dispose()
        {
            foreach (Form form in forms)
                if (!form.IsDisposed)
                    form.Close();
            foreach (Process process in processes)
                Stop(process);
            // The folder is deleted last, after the processes have exited.
            Directory.Delete(Home, true);
        }

        static string FindStubs()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(dir, "stubs");
        }

        // the main window as Module1.main creates it, shown
        protected Form1 OpenBrowser()
        {
            Form1 browser = new Form1();
            forms.Add(browser);
            browser.Show();
            // One DoEvents lets the messages queued by Show be handled before the test uses the
            // window.
            Pump();
            return browser;
        }

        // Servers > Add Server, answered with the text; OK
        protected static void AddServer(Form1 browser, string hostAndPort)
        {
            Dialogs(() => Click(browser, "addServerToolStripMenuItem"), dialog =>
            {
                Assert.IsType<frmAddFav>(dialog);
                Control<TextBox>(dialog, "textBox1").Text = hostAndPort;
                Control<Button>(dialog, "btnOK").PerformClick();
            });
        }

        protected static void SetRegistry(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Unleashed Games"))
                key.SetValue(name, value);
        }

        protected static T Control<T>(Form form, string name)
        {
            // Controls are read from the form's private fields by name. A renamed field makes
            // GetField return null, and the call then throws.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected static void Click(Form form, string name)
        {
            // ToolStripItem covers both menu items and toolbar buttons.
            Control<ToolStripItem>(form, name).PerformClick();
        }

        protected static void Select(ListView list, int index)
        {
            list.Items[index].Selected = true;
            Pump();
        }

        protected static void Pump()
        {
            Application.DoEvents();
        }

        // pumps the window's messages (and so its one-second update timer) until the condition holds
        protected static void WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                // The condition is checked before every pump, so a condition that already holds
                // returns at once.
                Assert.True(watch.ElapsedMilliseconds < milliseconds, "timed out waiting");
                Pump();
                Thread.Sleep(20);
            }
        }

        // runs 'open', which shows modal dialogs; the n-th step answers the n-th dialog that opens
        protected static void Dialogs(Action open, params Action<Form>[] steps)
        {
            List<Form> answered = new List<Form>();
            List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();
            for (int i = 0; i < steps.Length; i++)
            {
                int step = i;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    // The newest visible modal form not yet answered is taken, for example a
                    // message box opened over the dialog that step 0 answered.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !answered.Contains(f));
                    // A timer acts only when it is the next unanswered step. With two steps, the
                    // second timer's ticks return until answered.Count is 1.
                    if (answered.Count != step || dialog == null)
                        return;
                    timer.Stop();
                    answered.Add(dialog);
                    steps[step](dialog);
                };
                timers.Add(timer);
                timer.Start();
            }
            // This blocks inside ShowDialog's message loop, where the timers keep ticking. It
            // returns once every dialog it opened has closed.
            open();
            timers.ForEach(t => t.Dispose());
            // The test fails if fewer dialogs appeared than there are steps.
            Assert.Equal(steps.Length, answered.Count);
        }

        protected static string MessageText(Form messageBox)
        {
            // Mono's message box draws its text, kept in a field of its own
            return string.Join(" ", messageBox.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(messageBox))) + " " + messageBox.Text;
        }

        protected static int FreePort()
        {
            // free for UDP and TCP alike
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                TcpListener tcp = new TcpListener(IPAddress.Loopback, ((IPEndPoint)udp.Client.LocalEndPoint).Port);
                tcp.Start();
                tcp.Stop();
                return ((IPEndPoint)udp.Client.LocalEndPoint).Port;
            }
        }

        // a stand-in Liberty Unleashed server (stubs/luserver.py) on 127.0.0.1
        protected Process StartServer(int port, params string[] args)
        {
            return Start("python3", "\"" + Path.Combine(Stubs, "luserver.py") + "\" --port " + port + " " +
                string.Join(" ", args.Select(a => "\"" + a + "\"")), "listening");
        }

        // the stand-in master server: Python's own HTTP server on a folder that holds the two lists
        protected Process StartMasterServer(int port, string folder)
        {
            // -u turns off output buffering, so the "Serving" line reaches the redirected stdout
            // at once.
            return Start("python3", "-u -m http.server --bind 127.0.0.1 --directory \"" + folder + "\" " + port, "Serving");
        }

        Process Start(string file, string args, string ready)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
            Process process = Process.Start(info);
            processes.Add(process);
            // This blocks until the child writes a line. It returns null if the child exits first.
            string line = process.StandardOutput.ReadLine();
            Assert.True(line != null && line.Contains(ready), file + " " + args + " did not start: " + line);
            return process;
        }

        protected static void Stop(Process process)
        {
            if (!process.HasExited)
                process.Kill();
            // Waiting for the exit means the port is released before the test goes on.
            process.WaitForExit();
        }

        protected string[] StubLogLines()
        {
            return File.Exists(StubLog) ? File.ReadAllLines(StubLog) : new string[0];
        }
    }
}
