using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share ports (9780-9782) and one UI thread: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ACCESS_TEST.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread with its own message loop, the way the program
    /// does, so the forms' Invoke from other threads works.
    /// </summary>
    public static class Ui
    {
        static readonly Form host;

        static Ui()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Form form = null;
            Exception failed = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    form = new Form();
                    IntPtr handle = form.Handle;
                }
                catch (Exception e)
                {
                    failed = e;
                }
                ready.Set();
                if (failed == null)
                    Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            // Without a display every test fails at once instead of waiting forever.
            if (failed != null)
                throw failed;
            host = form;
            // The message loop ends before the runner unloads the tests' domain, which would
            // otherwise abort the thread in the middle of a paint.
            AppDomain.CurrentDomain.DomainUnload += (s, e) =>
            {
                host.Invoke((MethodInvoker)Application.ExitThread);
                thread.Join(5000);
            };
        }

        public static T Run<T>(Func<T> f)
        {
            return (T)host.Invoke(f);
        }

        public static void Run(Action a)
        {
            host.Invoke(a);
        }

        /// <summary>
        /// Runs a on the UI thread and closes every MessageBox that it opens, as a user would;
        /// returns their texts in order.
        /// </summary>
        public static List<string> Boxes(Action a)
        {
            List<string> texts = new List<string>();
            Run(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                        {
                            texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            f.Close();
                        }
                };
                timer.Start();
                try { a(); }
                finally { timer.Dispose(); }
            });
            return texts;
        }

        /// <summary>
        /// The main window as the program opens it, shown (a button clicks only when it can be
        /// selected), with My Ip 127.0.0.1 and Panel Ip the stand-in's.
        /// </summary>
        public static Form1 NewForm1()
        {
            return Run(() =>
            {
                Form1 form1 = new Form1();
                form1.Show();
                Get<Control>(form1, "myIpTextBox").Text = "127.0.0.1";
                Get<Control>(form1, "panelIpTextBox").Text = PanelProcess.Ip;
                return form1;
            });
        }

        /// <summary>One of the main window's dialogs ("form4" ...), shown without blocking.</summary>
        public static Form Dialog(Form1 form1, string name)
        {
            return Run(() =>
            {
                Form dialog = Get<Form>(form1, name);
                dialog.Show();
                return dialog;
            });
        }

        /// <summary>Clicks a form's button (a private field) on the UI thread, closing its MessageBoxes.</summary>
        public static List<string> Click(object form, string button)
        {
            return Boxes(() => Get<Button>(form, button).PerformClick());
        }

        /// <summary>A private field of a form, such as a control or a dialog.</summary>
        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Sets a control's Text on the UI thread.</summary>
        public static void SetText(object form, string control, string text)
        {
            Run(() => Get<Control>(form, control).Text = text);
        }

        public static string Text(object form, string control)
        {
            return Run(() => Get<Control>(form, control).Text);
        }

        /// <summary>Waits until cond holds, up to ms; returns whether it did.</summary>
        public static bool WaitUntil(Func<bool> cond, int ms = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!cond())
            {
                if (sw.ElapsedMilliseconds > ms)
                    return false;
                Thread.Sleep(50);
            }
            return true;
        }
    }

    /// <summary>
    /// The stand-in panel (stubs/Panel), started on 127.0.0.2; with a program address it also
    /// connects to the program's TCP Online server. Its printed lines are collected.
    /// </summary>
    public class PanelProcess : IDisposable
    {
        public const string Ip = "127.0.0.2";
        readonly Process process;
        readonly List<string> lines = new List<string>();

        public PanelProcess(string programIp = null)
        {
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "..", "..", "..", "..", "stubs", "Panel", "bin", "Debug", "net48", "Panel.exe"));
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + Ip + (programIp != null ? " " + programIp : ""));
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            process = Process.Start(psi);
            process.OutputDataReceived += (s, e) =>
            {
                if (e.Data != null)
                    lock (lines)
                        lines.Add(e.Data);
            };
            process.BeginOutputReadLine();
            Assert.NotNull(WaitFor("ready"));
        }

        public List<string> Lines
        {
            get { lock (lines) return lines.ToList(); }
        }

        /// <summary>Writes one line to the stand-in's standard input, e.g. "card 258 1".</summary>
        public void Send(string line)
        {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
        }

        /// <summary>The first printed line that contains text, waiting up to ms; null if none.</summary>
        public string WaitFor(string text, int ms = 5000)
        {
            string found = null;
            Ui.WaitUntil(() => (found = Lines.FirstOrDefault(l => l.Contains(text))) != null, ms);
            return found;
        }

        public void Dispose()
        {
            try { process.Kill(); } catch { }
            process.WaitForExit(2000);
            process.Dispose();
        }
    }
}
