/*
 * Runs the program's Main on an STA thread and drives it from a timer on that thread. The timer
 * gives a wrong password and then the right one, and checks that the login refuses the first and
 * that the main window shows its agent list. A second test deletes the users file and checks that
 * building the login form writes a default administrator with a hashed password. The assembly
 * attribute stops tests running in parallel because they share the users file and the forms'
 * message loops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using solnelio.SNMPManager;
using Xunit;

// The program's forms share one message loop per thread and the users file; tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace solnelio.Tests
{
    public class StartTests
    {
        static string AppDataFile(string name) => ProgramSession.AppDataFile(name);

        static void WriteUsers(string admin, string password) => ProgramSession.WriteUsers(admin, password);

        static void Login(Form login, string name, string password) => ProgramSession.Login(login, name, password);

        /// <summary>
        /// Runs Main (splash, login, main window) on its own thread; a timer on that thread plays
        /// the user: a wrong password first, then the right one, then closes the main window.
        /// </summary>
        [Fact]
        public void MainShowsSplashLoginAndMainWindowAndTheLoginRefusesAWrongPassword()
        {
            // Writes a users file with known administrator credentials for the login steps below.
            WriteUsers("tester", "secret123");
            // Main then starts without amaremote.ini.
            System.IO.File.Delete(AppDataFile("amaremote.ini"));
            var boxes = new List<string>();
            string loginCaption = null;
            bool refused = false, mainShown = false, agentListShown = false;
            var thread = new Thread(() =>
            {
                // The timer is created on the thread that runs Main, so its Tick fires inside
                // Main's message loop.
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                int step = 0, ticks = 0;
                timer.Tick += (s, e) =>
                {
                    // Only visible forms count, so hidden forms are ignored.
                    var forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                    var login = forms.OfType<frmLogin>().FirstOrDefault();
                    var main = forms.OfType<frmMain>().FirstOrDefault();
                    // Any visible form other than login, main or splash is treated as a message
                    // box.
                    var box = forms.FirstOrDefault(f => !(f is frmLogin) && !(f is frmMain) && !(f is Splash));
                    // After 300 ticks of 200 ms, about 60 s, all forms are closed so Main can
                    // return before the 90 s join.
                    if (++ticks > 300)
                        forms.ForEach(f => f.Close());
                    else if (box != null)
                    {
                        var text = ProgramSession.MessageBoxText(box);
                        boxes.Add(box.Text + ": " + text);
                        // A refusal counts only after the wrong password was sent and the box has
                        // the login's caption.
                        refused |= step == 1 && login != null && box.Text == login.Text;
                        box.Close();
                    }
                    else if (login != null && step == 0)
                    {
                        // step enforces the order: 0 sends the wrong password, 1 waits for the
                        // refusal, 2 sends the right one.
                        step = 1;
                        loginCaption = login.Text;
                        Login(login, "tester", "wrong-password");
                    }
                    else if (login != null && step == 1 && refused)
                    {
                        step = 2;
                        Login(login, "tester", "secret123");
                    }
                    else if (main != null && main.IsHandleCreated)
                    {
                        mainShown = true;
                        agentListShown = main.Controls.Find("lbxAgents", true).Single().Visible;
                        main.Close();
                    }
                };
                timer.Start();
                // Main is private and static, so it is called by reflection; the call blocks until
                // its message loop ends.
                typeof(frmMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                timer.Dispose();
            });
            // The main window sets the libraries' resources; the other tests' key names come back after.
            var amaResources = solnelio.AmaElements.ResHandlerAmaElements.resourceMgr;
            var chaTabResources = solnelio.ChaTabElements.ResHandlerChaTabElements.resourceMgr;
            // WinForms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Join returns false if Main is still running after 90 s.
            bool returned = thread.Join(TimeSpan.FromSeconds(90));
            solnelio.AmaElements.ResHandlerAmaElements.resourceMgr = amaResources;
            solnelio.ChaTabElements.ResHandlerChaTabElements.resourceMgr = chaTabResources;
            Assert.True(returned, "Main did not return");

            string seen = string.Join(" | ", boxes);
            Assert.True(refused, "no refusal of the wrong password: " + seen);
            Assert.True(mainShown, "main window not shown: " + seen);
            Assert.True(agentListShown, "agent list not shown");
            Assert.Equal(frmMain.m_ResourceManager.GetString("Login_Text"), loginCaption);
        }

        [Fact]
        public void FirstStartWritesTheDefaultAdministrator()
        {
            // With users.xml gone, creating and disposing a login form writes the default
            // administrator.
            System.IO.File.Delete(AppDataFile("users.xml"));
            using (new frmLogin()) { }

            Logins logins = null;
            using (var login = new DefaultLogin())
                login.GetCurrentLoginData(ref logins);
            Assert.Equal(frmLogin.DEFAULTLOGINNAME, logins.admin.loginname);
            // The stored password is the hash of the default password, salted with chilli read as
            // a short.
            Assert.Equal(DefaultLogin.CreateHash(frmLogin.DEFAULTPASSWORD, short.Parse(logins.admin.chilli)), logins.admin.password);
        }
    }
}
