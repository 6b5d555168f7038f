using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using solnelio.SNMPManager;
using Xunit;

namespace solnelio.Tests
{
    /// <summary>The job tests share one run of the program, as one user would do the jobs one after another.</summary>
    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramSession> { }

    /// <summary>
    /// Runs the program as a user starts it (Main: splash, login, main window) on its own UI thread,
    /// with the device stand-in on 127.0.0.1:161, and plays the user's part in its dialogs.
    /// </summary>
    public sealed class ProgramSession : IDisposable
    {
        public const string User = "tester", Password = "secret123";

        /// <summary>The main window, once shown.</summary>
        public frmMain Main { get; private set; }
        /// <summary>"caption: text" of every message box the session closed, in order.</summary>
        public readonly List<string> Boxes = new List<string>();
        /// <summary>Buttons to press in the next message boxes; without one a box is closed with its first button.</summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>Plays the user in the next dialog of the program (not a message box); returns true when done with it.</summary>
        public Func<Form, bool> DialogHandler;

        private readonly Thread ui;
        private Process agent;
        private readonly object amaResources = solnelio.AmaElements.ResHandlerAmaElements.resourceMgr;
        private readonly object chaTabResources = solnelio.ChaTabElements.ResHandlerChaTabElements.resourceMgr;
        private readonly object recordingResources = solnelio.Recording.ResHandlerRecording.resourceMgr;
        private readonly object trapResources = solnelio.TrapElements.ResHandlerTrapElements.resourceMgr;

        public static string AppDataFile(string name) => Path.Combine(Application.UserAppDataPath, name);

        public ProgramSession()
        {
            ui = new Thread(RunMain);
            try
            {
                StartAgent();
                WriteUsers(User, Password);
                System.IO.File.Delete(AppDataFile("amaremote.ini"));
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                for (int i = 0; i < 600 && Main == null; i++)
                    Thread.Sleep(100);
                Assert.True(Main != null, "main window not shown: " + string.Join(" | ", Boxes));
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>Writes users.xml with this administrator, as the program's own DefaultLogin does.</summary>
        public static void WriteUsers(string admin, string password)
        {
            using (var login = new DefaultLogin())
            {
                short chilli = login.CreateChilli();
                var logins = new Logins();
                logins.admin = new AMAUser { loginname = admin, chilli = chilli.ToString(), password = DefaultLogin.CreateHash(password, chilli) };
                login.CreateNewUsersFile(logins);
            }
        }

        /// <summary>Types name and password into the login dialog and presses its login button.</summary>
        public static void Login(Form login, string name, string password)
        {
            login.Controls.Find("txtLogin", true)[0].Text = name;
            login.Controls.Find("txtPassword", true)[0].Text = password;
            // Posted, so a message box of the click runs its loop outside the timer's tick.
            login.BeginInvoke((Action)(() => ((Button)login.Controls.Find("cmdLogin", true)[0]).PerformClick()));
        }

        /// <summary>The text of a message box form (Mono's MessageBoxForm; "" when shown without text), or null for any other form.</summary>
        public static string MessageBoxText(Form form)
        {
            var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? null : text.GetValue(form) as string ?? "";
        }

        private void RunMain()
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            bool loggedIn = false;
            // A box is seen (and its answer taken) once, then answered on every tick until it closes: Mono's
            // message box buttons carry no DialogResult (their click handlers set the box's), and a click
            // on its first tick can come before it takes clicks.
            var answers = new Dictionary<Form, DialogResult?>();
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    string text = MessageBoxText(form);
                    if (text != null)
                    {
                        var buttons = form.Controls.OfType<Button>().ToList();
                        if (!answers.TryGetValue(form, out DialogResult? answer))
                        {
                            lock (Boxes) Boxes.Add(form.Text + ": " + text);
                            answers[form] = answer = Answers.Count > 0 ? Answers.Dequeue() : (DialogResult?)null;
                        }
                        form.BeginInvoke((Action)(() =>
                        {
                            if (answer.HasValue) form.DialogResult = answer.Value;
                            else buttons.First().PerformClick();
                        }));
                    }
                    else if (form is frmLogin && !loggedIn)
                    {
                        loggedIn = true;
                        Login(form, User, Password);
                    }
                    else if (form is frmMain main && main.IsHandleCreated)
                        Main = main;
                    else if (!(form is frmMain || form is Splash || form is frmLogin) && DialogHandler != null && DialogHandler(form))
                        DialogHandler = null;
                }
            };
            timer.Start();
            PostCallbacksToThisThread();
            typeof(frmMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            timer.Dispose();
        }

        /// <summary>Runs the action on the program's UI thread, as a user's click would.</summary>
        public void Run(Action<frmMain> action) => Main.Invoke((Action)(() => action(Main)));

        public T Get<T>(Func<frmMain, T> read) => (T)Main.Invoke((Func<T>)(() => read(Main)));

        /// <summary>Calls a private member of frmMain (a handler or a field) by name on the UI thread.</summary>
        public object Call(string method, params object[] args) =>
            Get(m => typeof(frmMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .Invoke(m, args));

        public T Field<T>(string name) =>
            Get(m => (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(m));

        public T Control<T>(string name) where T : Control => Get(m => (T)m.Controls.Find(name, true).Single());

        /// <summary>Waits until the condition, read on the UI thread, holds.</summary>
        public bool WaitUntil(Func<frmMain, bool> condition, int seconds = 30)
        {
            for (int i = 0; i < seconds * 10; i++)
            {
                if (Get(condition))
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>The message boxes shown since the given count.</summary>
        public List<string> BoxesSince(int count)
        {
            lock (Boxes) return Boxes.Skip(count).ToList();
        }

        /// <summary>A line typed on the device stand-in's standard input (e.g. "state UNLK", "level 80").</summary>
        public void Device(string command)
        {
            agent.StandardInput.WriteLine(command);
            agent.StandardInput.Flush();
        }

        private void StartAgent()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(Path.Combine(dir, "solnelio.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            var start = new ProcessStartInfo("mono", Path.Combine(dir, "stubs", "AmaAgent", "bin", "Debug", "net48", "AmaAgent.exe"))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            agent = Process.Start(start);
            Assert.StartsWith("AmaAgent answers", agent.StandardOutput.ReadLine());
            new Thread(() => { while (agent.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            if (Main != null && ui.IsAlive)
            {
                // Unsaved tuning memory or channel table edits are not saved at the end.
                Answers.Clear();
                Answers.Enqueue(DialogResult.No);
                Main.BeginInvoke((Action)(() => Main.Close()));
            }
            if (ui.IsAlive)
                ui.Join(TimeSpan.FromSeconds(30));
            if (agent != null && !agent.HasExited)
                agent.Kill();
            solnelio.AmaElements.ResHandlerAmaElements.resourceMgr = (System.Resources.ResourceManager)amaResources;
            solnelio.ChaTabElements.ResHandlerChaTabElements.resourceMgr = (System.Resources.ResourceManager)chaTabResources;
            solnelio.Recording.ResHandlerRecording.resourceMgr = (System.Resources.ResourceManager)recordingResources;
            solnelio.TrapElements.ResHandlerTrapElements.resourceMgr = (System.Resources.ResourceManager)trapResources;
        }

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext posts every callback (a BackgroundWorker's
        /// completion) to one control made on the first thread that used it, in this test process
        /// not the program's thread: the control is made anew on this thread.
        /// </summary>
        private static void PostCallbacksToThisThread()
        {
            var control = new Control();
            control.CreateControl();
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, control);
        }
    }
}
