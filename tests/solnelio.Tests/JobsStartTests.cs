/*
 * Runs the program's window-level jobs in the shared session: user administration, releasing the
 * device on close, printing to a PDF printer, the About box, the logo link and rescaling on
 * maximize. Steps puts a handler on the session that acts once per step on the topmost dialog it
 * accepts. RunModal calls the opening handler on the main form's thread, waits for it to return,
 * then fails if any step is still unplayed. Printed output is found as a new PDF in the printing
 * user's folder and read back with the poppler tools. JobsStartMainTests starts Main itself on its
 * own thread for the culture and plain-user checks, and restores the static resource managers it
 * replaces.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Dart.Snmp;
using solnelio.AMAManagement;
using solnelio.AmaElements;
using solnelio.Recording;
using solnelio.SNMPManager;
using Xunit;

namespace solnelio.Tests
{
    /// <summary>
    /// Users, exit, printing, About, the logo link and the window size in the shared run of the
    /// program.
    /// </summary>
    [Collection("Program")]
    public class JobsStartTests
    {
        /// <summary>
        /// Public and private, instance and static, for reflecting into the private handlers and
        /// fields of the program and of WinForms.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        private readonly ProgramSession s;

        public JobsStartTests(ProgramSession session)
        {
            s = session;
        }

        /// <summary>
        /// Takes expected texts from the program's own resource manager, so they match whatever
        /// language is loaded.
        /// </summary>
        private static string Text(string key) => frmMain.m_ResourceManager.GetString(key);

        /// <summary>
        /// Single throws if the name is missing or occurs twice among nested controls.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>Types the texts into the named boxes and presses the button.</summary>
        private static void Enter(Form form, string button, params (string box, string text)[] entries)
        {
            // Only the named boxes are set and the others keep their text. The user steps rely on
            // that when they change the confirm box alone.
            foreach (var (box, text) in entries)
                Find<TextBox>(form, box).Text = text;
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>The button of a dialog that confirms it (OK / Print).</summary>
        private static void PressOk(Form form)
        {
            var buttons = new List<Button>();
            // Recursive, so buttons inside nested panels are found too.
            void Walk(Control c) { foreach (Control k in c.Controls) { if (k is Button b) buttons.Add(b); Walk(k); } }
            Walk(form);
            (form.AcceptButton as Button ?? buttons.First(b => b.DialogResult == DialogResult.OK)).PerformClick();
        }

        /// <summary>
        /// Plays the user: each step acts once on a dialog it accepts, when that dialog is the
        /// topmost window (no message box or inner dialog open above it).
        /// </summary>
        private void Steps(params (Func<Form, bool> accepts, Action<Form> act)[] steps)
        {
            // next indexes the step to play. queued stops a second step from starting while the
            // last act still waits in BeginInvoke, because the handler can be offered the form
            // again before that act runs.
            int next = 0;
            bool queued = false;
            s.DialogHandler = form =>
            {
                // Steps only on the expected dialog, and only when no other visible form was
                // opened after it. The last visible entry of OpenForms is taken as the one on top.
                if (queued || !steps[next].accepts(form) || Application.OpenForms.Cast<Form>().Last(f => f.Visible) != form)
                    return false;
                // next moves on before the act runs. A refused entry that keeps the dialog open
                // therefore meets the following step.
                var act = steps[next++].act;
                queued = true;
                // The act is deferred to the dialog's message loop, so the handler returns first.
                // queued is cleared just before the act runs.
                form.BeginInvoke((Action)(() => { queued = false; act(form); }));
                // True once the final step has been queued.
                return next == steps.Length;
            };
        }

        /// <summary>Calls a handler that opens a modal dialog and waits until it returns.</summary>
        private void RunModal(object target, string method, params object[] args)
        {
            var done = new ManualResetEventSlim();
            Exception error = null;
            // The handler is invoked on the main form's thread. A modal dialog it opens blocks
            // there until closed, while this thread waits.
            s.Main.BeginInvoke((Action)(() =>
            {
                // An exception is kept rather than thrown, so done is always set. Reflection wraps
                // it in TargetInvocationException.
                try { target.GetType().GetMethod(method, Any).Invoke(target, args); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            }));
            // On a timeout, the failure lists every box seen, which usually names the dialog that
            // stayed open.
            Assert.True(done.Wait(TimeSpan.FromSeconds(90)), method + " did not return: " + string.Join(" | ", s.Boxes));
            var unplayed = s.DialogHandler;
            // The handler is cleared before any assertion, so a failing test leaves no play active
            // for the next one.
            s.DialogHandler = null;
            Assert.Null(error);
            Assert.True(unplayed == null, method + ": the dialog closed before all steps were played");
        }

        private static Logins Users()
        {
            Logins logins = null;
            // The user data comes back through the ref parameter.
            using (var login = new DefaultLogin())
                login.GetCurrentLoginData(ref logins);
            return logins;
        }

        /// <summary>The login dialog's own check of a name and password against users.xml.</summary>
        private static bool LoginWorks(string name, string password, out bool isAdmin)
        {
            using (var login = new frmLogin())
            {
                object[] args = { name, password, false };
                // checkLogin is private and takes its third argument by reference. Invoke writes
                // that result back into args, so args[2] is read after the call.
                bool ok = (bool)typeof(frmLogin).GetMethod("checkLogin", Any).Invoke(login, args);
                isAdmin = (bool)args[2];
                return ok;
            }
        }

        /// <summary>The texts of the message boxes since then; a box seen on two timer ticks counts once.</summary>
        private List<string> BoxTexts(int since)
        {
            var texts = new List<string>();
            // Drops everything up to the first ": ", the caption prefix such as "Error During
            // Check: ". Consecutive equal texts collapse, so A, A, B, A gives A, B, A.
            foreach (string box in s.BoxesSince(since).Select(b => b.Substring(b.IndexOf(": ") + 2)))
                if (texts.Count == 0 || texts[texts.Count - 1] != box)
                    texts.Add(box);
            return texts;
        }

        [Fact]
        public void EditAdminRefusesEachBadEntryKeepsTheDialogOpenAndTheNewLoginWorks()
        {
            Func<Form, bool> dialog = f => f is frmEditAdmin;
            // Builds an act that fills all four boxes and presses OK.
            Action<Form> enter(string name, string oldPwd, string newPwd, string confirm) => f =>
                Enter(f, "cmdEditAdminOK", ("txtEditAdminLogin", name), ("txtEditAdminOldPwd", oldPwd), ("txtEditAdminNewPwd", newPwd), ("txtEditAdminConfirmPwd", confirm));
            int boxes = s.Boxes.Count;
            // Six refused entries, in order: empty name, a 21-character name (the limit is 20),
            // wrong old password, a 5-character password (8 to 20 are allowed), no confirmation,
            // and a mismatched confirmation. The last entry is valid and closes the dialog.
            Steps((dialog, enter("", ProgramSession.Password, "newpass12", "newpass12")),
                (dialog, enter(new string('a', 21), ProgramSession.Password, "newpass12", "newpass12")),
                (dialog, enter("chief", "wrong-pwd", "newpass12", "newpass12")),
                (dialog, enter("chief", ProgramSession.Password, "short", "short")),
                (dialog, enter("chief", ProgramSession.Password, "newpass12", "")),
                (dialog, enter("chief", ProgramSession.Password, "newpass12", "newpass13")),
                (dialog, enter("chief", ProgramSession.Password, "newpass12", "newpass12")));
            RunModal(s.Main, "tsmiEditAdmin_Click", null, EventArgs.Empty);
            try
            {
                Assert.Equal(new[]
                {
                    Text("Exception_NoLoginName"), Text("Exception_LoginNameTooLong") + "20.", Text("Exception_WrongOldLoginPwd"),
                    Text("Exception_PasswordWrongSize1") + 8 + Text("Exception_PasswordWrongSize2") + 20 + Text("Exception_PasswordWrongSize3"),
                    Text("Exception_NoPasswordConfirmation"), Text("Error_ConfirmPassword"),
                }, BoxTexts(boxes));
                // The users file now names chief as administrator, and the main form's current
                // user follows the new name.
                Assert.Equal("chief", Users().admin.loginname);
                Assert.True(LoginWorks("chief", "newpass12", out bool isAdmin) && isAdmin);
                Assert.False(LoginWorks("chief", ProgramSession.Password, out _));
                Assert.Equal("chief", s.Field<AmaCurrentRemoteUser>("userName").AmaUsername);
            }
            finally
            {
                // The session's administrator back, through the same dialog and the new password.
                Steps((dialog, enter(ProgramSession.User, "newpass12", ProgramSession.Password, ProgramSession.Password)));
                // The restore also goes through the dialog, so it must give newpass12 as the old
                // password.
                RunModal(s.Main, "tsmiEditAdmin_Click", null, EventArgs.Empty);
            }
            Assert.True(LoginWorks(ProgramSession.User, ProgramSession.Password, out _));
        }

        [Fact]
        public void EditUsersAddsChangesAndDeletesAUserRewritingTheUsersFile()
        {
            // Three dialogs take part: the user list, adding a user, and editing an existing user.
            Func<Form, bool> list = f => f is frmEditUser, add = f => f is frmAddUser, edit = f => f is frmEditExistingUser;
            Action<Form> press(string button) => f => Find<Button>(f, button).PerformClick();
            var seen = new List<List<AMAUser>>();
            // Reads the users file whenever the list comes back on top, so seen holds the file
            // after each change.
            Action<Form> look = f => seen.Add(Users().user);
            // Queues the answer for the next message box, the delete confirmation.
            Action<Form> answer(DialogResult result) => f => s.Answers.Enqueue(result);
            int boxes = s.Boxes.Count;
            // The second add step keeps the password from the first and fixes only the name, with
            // a mismatched confirmation. The third then changes only the confirmation, and the add
            // goes through.
            Steps((list, press("cmdEditUserAdd")),
                (add, f => Enter(f, "cmdAddUserOK", ("txtAddUserLogin", ""), ("txtAddUserNewPwd", "op-pass11"), ("txtAddUserConfirmPwd", "op-pass11"))),
                (add, f => Enter(f, "cmdAddUserOK", ("txtAddUserLogin", "operator"), ("txtAddUserConfirmPwd", "op-pass12"))),
                (add, f => Enter(f, "cmdAddUserOK", ("txtAddUserConfirmPwd", "op-pass11"))),
                (list, look + press("cmdEditUserEdit")),
                (edit, f => Enter(f, "cmdEditExistingUserOK", ("txtEditExistingUserNewPwd", "short"), ("txtEditExistingUserConfirmPwd", "short"))),
                (edit, f => Enter(f, "cmdEditExistingUserOK", ("txtEditExistingUserNewPwd", "op-pass22"), ("txtEditExistingUserConfirmPwd", "op-pass22"))),
                (list, look + answer(DialogResult.Cancel) + press("cmdEditUserDelete")),
                (list, look + answer(DialogResult.OK) + press("cmdEditUserDelete")),
                (list, look + press("cmdEditUserOK")));
            RunModal(s.Main, "tsmiEditUser_Click", null, EventArgs.Empty);

            // The delete question is asked twice, once answered Cancel and once OK, with no box
            // between. BoxTexts collapses the two, so it appears once.
            Assert.Equal(new[]
            {
                Text("Exception_NoLoginName"), Text("Error_ConfirmPassword"),
                Text("Exception_PasswordWrongSize1") + 8 + Text("Exception_PasswordWrongSize2") + 20 + Text("Exception_PasswordWrongSize3"),
                Text("Information_DeleteUser"),
            }, BoxTexts(boxes));
            AMAUser added = seen[0].Single(), changed = seen[1].Single();
            Assert.Equal("operator", added.loginname);
            // The stored password is the hash of the plain password and the user's chilli, which
            // is stored as text and parsed as a short.
            Assert.Equal(DefaultLogin.CreateHash("op-pass11", short.Parse(added.chilli)), added.password);
            Assert.Equal(DefaultLogin.CreateHash("op-pass22", short.Parse(changed.chilli)), changed.password);
            Assert.Equal("operator", seen[2].Single().loginname);
            // After Cancel the user is still there (seen[2]); after OK the list is empty.
            Assert.Empty(seen[3]);
            Assert.Empty(Users().user);
        }

        /// <summary>The device's value of a node, read with a GET as the program reads it.</summary>
        private string DeviceValue(Enum node)
        {
            // Uses the agent selected in the list, with the same SNMP version and community as the
            // program.
            var agent = s.Get(m => (AgentSettings)Find<ListBox>(m, "lbxAgents").SelectedItem);
            var manager = s.Field<Manager>("manager1");
            var get = new GetMessage { Version = agent.Version, Community = agent.Community };
            get.Variables.Add(manager.Mib.CreateVariable(node));
            string value = null;
            var done = new ManualResetEventSlim();
            // The request runs in the callback given to manager.Start. An exception there leaves
            // done unset, and the wait fails after 5 s.
            manager.Start((slave, state) =>
            {
                slave.Socket.ReceiveTimeout = 3000;
                // A variable with no value gives null through ?. instead of throwing.
                value = slave.GetResponse(get, agent.Address).Variables[0].Value?.ToString();
                done.Set();
            }, null);
            Assert.True(done.Wait(5000), "no answer from the device");
            return value;
        }

        /// <summary>The remote control view with the device selected and held by the session's user.</summary>
        private void HoldDevice()
        {
            s.Call("remoteControlToolStripMenuItem_Click", null, EventArgs.Empty);
            if (s.Get(m => Find<ListBox>(m, "lbxAgents").Items.Count) == 0)
                s.Call("lnkRefreshAgents_LinkClicked", null, null);
            Assert.True(s.WaitUntil(m => Find<ListBox>(m, "lbxAgents").Items.Count > 0), "no device found");
            s.Run(m => { if (Find<ListBox>(m, "lbxAgents").SelectedIndex < 0) Find<ListBox>(m, "lbxAgents").SelectedIndex = 0; });
            string user = s.Field<AmaCurrentRemoteUser>("userName").AmaUsername;
            // The device has been taken over once it reports this session's user as its current
            // remote user.
            Assert.True(s.WaitUntil(m => Find<Label>(m, "lblAmaCurrentRemoteUser").Text == user), "device not taken over");
        }

        [Fact]
        public void ClosingReleasesTheDeviceAndAsksToSaveTuningMemoryEdits()
        {
            HoldDevice();
            var user = s.Field<AmaCurrentRemoteUser>("userName");
            // While it is held, the device stores the user's name under the user's MIB node.
            Assert.Equal(user.AmaUsername, DeviceValue(user.MibNodeEl));
            s.Call("tuningMemoryToolStripMenuItem_Click", null, EventArgs.Empty);
            // Selects and focuses the first row as a click would. Deleting it leaves an unsaved
            // edit.
            s.Run(m => { var lvw = Find<ListView>(m, "lvwTuningMemory"); lvw.Items[0].Selected = true; lvw.FocusedItem = lvw.Items[0]; });
            s.Call("tuningMemoryDeleteRow_Click", null, EventArgs.Empty);
            int boxes = s.Boxes.Count;
            // The answer to the save-changes question.
            s.Answers.Enqueue(DialogResult.No);
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            try
            {
                // FormClosing is called directly rather than Close, so the program keeps running.
                // Afterwards the node reads "", the one box is the save question, and the close is
                // not cancelled.
                s.Call("frmMain_FormClosing", s.Main, closing);
                Assert.Equal("", DeviceValue(user.MibNodeEl));
                Assert.Equal(new[] { Text("Information_SaveChanges") }, BoxTexts(boxes));
                Assert.False(closing.Cancel);
            }
            finally
            {
                // The program stays: back to the remote control view, holding the device again.
                s.Call("remoteControlToolStripMenuItem_Click", null, EventArgs.Empty);
                // Sends this session's user to the device again, so later tests find it held.
                s.Call("sendCurrentRemoteUser");
                Assert.True(s.WaitUntil(m => Find<Label>(m, "lblAmaCurrentRemoteUser").Text == user.AmaUsername));
            }
        }

        /// <summary>Where the PDF printer puts printed pages: ~/PDF of the printing user (from passwd).</summary>
        private static string PdfFolder()
        {
            // Fields of a passwd line split on ":": field 0 is the user name and field 5 the home
            // folder. With no matching line, the user profile folder is used.
            string home = System.IO.File.ReadLines("/etc/passwd").Select(l => l.Split(':'))
                .Where(f => f[0] == Environment.UserName).Select(f => f[5]).FirstOrDefault();
            return Path.Combine(home ?? Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        }

        private static HashSet<string> Pdfs() =>
            new HashSet<string>(Directory.Exists(PdfFolder()) ? Directory.GetFiles(PdfFolder(), "*.pdf") : new string[0]);

        /// <summary>Waits for a PDF that was not there before the print, until it is written to its end.</summary>
        private static string PrintedAfter(HashSet<string> before)
        {
            // Up to 300 tries 100 ms apart, about 30 s. A file counts only once its end reads
            // %%EOF, the PDF end marker, so a half-written file is passed over.
            for (int i = 0; i < 300; i++)
            {
                string pdf = Pdfs().FirstOrDefault(f => !before.Contains(f) && System.IO.File.ReadAllText(f).TrimEnd().EndsWith("%%EOF"));
                if (pdf != null)
                    return pdf;
                Thread.Sleep(100);
            }
            return null;
        }

        /// <summary>Closes the status windows that Mono's print controller only hides after printing.</summary>
        private void ClosePrintingWindows() => s.Run(m => Application.OpenForms.Cast<Form>()
            .Where(f => f.GetType().DeclaringType == typeof(PrintControllerWithStatusDialog)).ToList().ForEach(f => f.Close()));

        /// <summary>The output of a poppler tool (pdftotext, pdftoppm) run on a printed PDF.</summary>
        private static string Poppler(string tool, string arguments)
        {
            // Starts the tool from PATH without a shell. All output is read before WaitForExit, so
            // a full pipe cannot stall the tool.
            using (var run = Process.Start(new ProcessStartInfo(tool, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = run.StandardOutput.ReadToEnd();
                run.WaitForExit();
                return output;
            }
        }

        /// <summary>Page 1 of a printed PDF as a picture (30 dpi).</summary>
        private static Bitmap PdfPage(string pdf)
        {
            string png = Path.Combine(Path.GetTempPath(), "jobsstart-page");
            // -singlefile names the output by the given base plus ".png".
            Poppler("pdftoppm", "-png -r 30 -f 1 -l 1 -singlefile \"" + pdf + "\" " + png);
            using (var page = new Bitmap(png + ".png"))
                return new Bitmap(page);
        }

        /// <summary>The first page of a print preview dialog once the preview has made it, else null.</summary>
        private static Bitmap PreviewPage(PrintPreviewDialog dialog)
        {
            // A private field of PrintPreviewControl that stays null or empty until the preview
            // has drawn its pages.
            var pages = (PreviewPageInfo[])typeof(PrintPreviewControl).GetField("page_infos", Any).GetValue(dialog.PrintPreviewControl);
            return pages == null || pages.Length == 0 ? null : new Bitmap(pages[0].Image);
        }

        /// <summary>The drawn (dark) pixels of a page between the title and the footer (15% to 85% of its height).</summary>
        private static int DrawnInBody(Bitmap page)
        {
            int drawn = 0;
            // The body band runs from 15% to 85% of the height: for a 330-pixel page, rows 49 to
            // 280. A pixel counts when it is mostly opaque and darker than 0.8 brightness.
            for (int y = page.Height * 15 / 100; y < page.Height * 85 / 100; y++)
                for (int x = 0; x < page.Width; x++)
                {
                    Color c = page.GetPixel(x, y);
                    drawn += c.A > 128 && c.GetBrightness() < 0.8 ? 1 : 0;
                }
            return drawn;
        }

        [Fact]
        public void TuningMemoryPageSetupPreviewAndPrintGivePagesWithTheRows()
        {
            s.Call("tuningMemoryToolStripMenuItem_Click", null, EventArgs.Empty);
            var lvw = s.Field<DefaultListView>("lvwTuningMemory");
            // The list view's print document is read through a non-public property, so its pages
            // can be counted.
            var document = s.Get(m => (PrintDocument)typeof(DefaultListView).GetProperty("Document", Any).GetValue(lvw));
            int pages = 0;
            PrintPageEventHandler count = (o, e) => pages++;
            document.PrintPage += count;
            try
            {
                // Page setup opens a dialog besides the main form, and OK confirms it.
                Steps((f => !(f is frmMain), PressOk));
                RunModal(s.Main, "pageSetupToolStripMenuItem_Click", null, EventArgs.Empty);

                // The preview is closed only after the count shows pages, that is, once the
                // preview has drawn them.
                Steps((f => f is PrintPreviewDialog && pages > 0, f => f.Close()));
                RunModal(s.Main, "printPreviewToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(Text("Print_Text_Title_TM"), document.DocumentName);
                Assert.True(pages >= 2, "preview pages: " + pages);

                // PDFs present before printing, so that only the new one is picked up.
                var before = Pdfs();
                pages = 0;
                Steps((f => !(f is frmMain), PressOk));
                RunModal(s.Main, "printToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.True(pages >= 2, "printed pages: " + pages);
                string pdf = PrintedAfter(before);
                Assert.NotNull(pdf);
                // The printed page holds what the preview shows: title, column titles, the rows' cells, the page number.
                string[] cells = s.Get(m => lvw.Columns.Cast<ColumnHeader>().Select(c => c.Text).Concat(
                    lvw.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text)).Where(t => t.Trim() != "").ToArray());
                // -layout keeps lines whole, so a title with spaces is found as it stands.
                string text = Poppler("pdftotext", "-layout \"" + pdf + "\" -");
                Assert.All(cells.Concat(new[] { Text("Print_Text_Title_TM"), Text("Print_Text_Page") + "1" }), t => Assert.Contains(t, text));
                // Every printed page's title stands where the first page's does.
                string word = Regex.Escape(Text("Print_Text_Title_TM").Split(' ')[0]);
                // -bbox prints each word with its box. Group 1 holds the box, and every match must
                // give the same one.
                var titles = Regex.Matches(Poppler("pdftotext", "-bbox \"" + pdf + "\" -"), "<word (.*)>" + word + "</word>").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
                Assert.True(titles.Count >= 2 && titles.Distinct().Count() == 1, string.Join(" | ", titles));
            }
            finally
            {
                // The counter is removed and the view restored even after a failure, because the
                // session goes on for later tests.
                document.PrintPage -= count;
                ClosePrintingWindows();
                s.Call("remoteControlToolStripMenuItem_Click", null, EventArgs.Empty);
            }
        }

        [Fact]
        public void LongTermRecordingPreviewAndChartFormPrintThroughThePdfPrinter()
        {
            s.Call("longtimeMeasurementToolStripMenuItem_Click", null, EventArgs.Empty);
            // A recording file as the recording writes it: parameters, then one line per interval.
            var context = new solnelio.Recording.Recording().GetMeasDataContext(0);
            context.MeasurementParams.Range = AmaRange.Keys[1];
            context.MeasurementParams.Recall = "3";
            context.MeasurementParams.Channel = "C21";
            context.Filepath = Path.Combine(Path.GetTempPath(), "jobsstart-recording.csv");
            // Removed first, so the recording starts in an empty file.
            System.IO.File.Delete(context.Filepath);
            context.SetMeasType(false);
            context.InitializeFile();
            // Five intervals 10 s apart from a minute ago. The level runs 56.5 to 60.5, and
            // interval i = 2 gives the 58.5 checked on the chart print.
            DateTime t0 = DateTime.Now.AddMinutes(-1);
            for (int i = 0; i < 5; i++)
            {
                foreach (var (command, y) in new[] { (context.CommandAddPointMeasLevel, 56.5 + i), (context.CommandAddPointMeasSNMER, 31.0),
                    (context.CommandAddPointMeasPreBER, 1e-6), (context.CommandAddPointMeasPostBER, 1e-8), (context.CommandAddPointMeasPE, 0), (context.CommandAddPointMeasState, 1) })
                {
                    command.Execute(new RecDataPair { x = t0.AddSeconds(10 * i), y = y });
                }
                // Saving after each interval writes one line per interval.
                context.CommandSaveDataToFile.Execute(null);
            }
            var recording = s.Field<solnelio.Recording.Recording>("recordingHandler");
            int pages = 0;
            PrintPageEventHandler count = (o, e) => pages++;
            recording.PrintDocument.PrintPage += count;
            try
            {
                s.Call("openRecordingFile", context.Filepath, 0);
                Bitmap preview = null;
                // The preview's page is captured inside the accept check. The dialog is accepted
                // only once that page exists.
                Steps((f => f is PrintPreviewDialog d && (preview = PreviewPage(d)) != null, f => f.Close()));
                RunModal(s.Main, "printPreviewToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.True(pages >= 1, "no preview page");
                // More than 1000 dark pixels between title and footer means a table or chart was
                // drawn there.
                Assert.True(DrawnInBody(preview) > 1000, "no parameter table or chart under the title");

                // The printed page holds the preview's texts: file and page, the parameter table, the chart titles.
                string chartTitle = s.Get(m => recording.MeasCharts[0].Titles[0].Text);
                var before = Pdfs();
                Steps((f => !(f is frmMain), PressOk));
                RunModal(s.Main, "printToolStripMenuItem_Click", null, EventArgs.Empty);
                // The recording print must show the file name with page 1, the channel caption and
                // value, and the chart title.
                string text = Poppler("pdftotext", "-layout \"" + PrintedAfter(before) + "\" -");
                Assert.All(new[] { Path.GetFileName(context.Filepath) + ", " + Text("Print_Text_Page") + "1", Text("Channel_Text"), "C21", chartTitle },
                    t => Assert.Contains(t, text));

                // The detail button of the first chart opens the separate chart form.
                s.Call("btLtrMeas1ChartDet_Click", s.Control<Button>("btLtrMeas1Chart1Det"), EventArgs.Empty);
                var chartForm = s.Field<RecordingChartForm>("recChartForm");
                Assert.True(s.Get(m => chartForm.Visible));
                before = Pdfs();
                // Accepts neither the main form nor the chart form, only the print dialog.
                Steps((f => !(f is frmMain) && !(f is RecordingChartForm), PressOk));
                RunModal(chartForm, "printToolStripMenuItem_Click", null, EventArgs.Empty);
                string pdf = PrintedAfter(before);
                Assert.NotNull(pdf);
                // At 30 dpi, 200 dark pixels in the body are enough to show the chart.
                Assert.True(DrawnInBody(PdfPage(pdf)) > 200, "no chart on the printed page");
                text = Poppler("pdftotext", "-layout \"" + pdf + "\" -");
                // 58.5 is formatted with the thread's culture, so its decimal separator matches
                // the culture the program formats with here.
                Assert.All(new[] { chartTitle, 58.5.ToString() }, t => Assert.Contains(t, text));
                s.Run(m => chartForm.Close());
            }
            finally
            {
                recording.PrintDocument.PrintPage -= count;
                System.IO.File.Delete(context.Filepath);
                ClosePrintingWindows();
                s.Call("remoteControlToolStripMenuItem_Click", null, EventArgs.Empty);
            }
        }

        [Fact]
        public void HelpInfoShowsTheAboutBoxWithThePartsVersions()
        {
            string caption = null, versions = null;
            Steps((f => f is AboutBox, f =>
            {
                caption = f.Text;
                versions = Find<Label>(f, "lblAboutVersions").Text;
                Find<Button>(f, "cmdAboutOK").PerformClick();
            }));
            RunModal(s.Main, "infoToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(Text("About_FormText"), caption);
            // The versions label must list the recording library among the program's parts.
            Assert.Contains("solnelioRecording", versions);
        }

        [Fact]
        public void TheLogoLinkStartsTheDesktopOpenerWithTheWebAddress()
        {
            // A stand-in for the desktop's opener records what it is given; nothing is fetched.
            string dir = Path.Combine(Path.GetTempPath(), "jobsstart-opener");
            string seen = Path.Combine(dir, "seen");
            Directory.CreateDirectory(dir);
            System.IO.File.Delete(seen);
            string opener = Path.Combine(dir, "xdg-open");
            // The script writes its first argument into seen. It is named xdg-open, so it is found
            // ahead of the desktop's opener.
            System.IO.File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" > \"" + seen + "\"\n");
            Process.Start("chmod", "+x " + opener).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // PATH is changed for the whole process and restored in finally.
            Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + path);
            try
            {
                s.Call("allMouse_Click", null, EventArgs.Empty);
                // Waits up to 10 s for the opener to be run.
                for (int i = 0; i < 100 && !System.IO.File.Exists(seen); i++)
                    Thread.Sleep(100);
                Assert.StartsWith("http://", System.IO.File.ReadAllText(seen));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Plays the window manager, which Xvfb lacks: reports the window state to the form, as
        /// the window's state property would, and gives the window its size.
        /// </summary>
        private static void WindowManager(Form form, FormWindowState state, System.Drawing.Size size)
        {
            // Hwnd is an internal type of the runtime's WinForms, reached by reflection. Where it
            // or the field is missing, the calls throw NullReferenceException.
            Type hwndType = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd");
            object hwnd = hwndType.GetMethod("ObjectFromHandle", Any).Invoke(null, new object[] { form.Handle });
            hwndType.GetField("cached_window_state", Any).SetValue(hwnd, state);
            // Setting the size makes the form rescale for the state just reported.
            form.Size = size;
        }

        private static Dictionary<string, string> Layout(Control root)
        {
            var layout = new Dictionary<string, string>();
            // Mono keeps a size set on a docked control until its parent lays out again; .NET lays out at once.
            void Settle(Control c)
            {
                // Lays out every control, top down, before anything is measured.
                c.PerformLayout();
                foreach (Control k in c.Controls)
                    Settle(k);
            }
            Settle(root);
            void Walk(Control c, string path)
            {
                foreach (Control k in c.Controls)
                {
                    // The key is the path of name and type. Two controls with the same name and
                    // type under one parent share a key, and the later one wins.
                    string p = path + "/" + k.Name + k.GetType().Name;
                    layout[p] = k.Bounds + " " + k.Font.Size + " " + k.Padding;
                    Walk(k, p);
                }
            }
            Walk(root, "");
            return layout;
        }

        [Fact]
        public void MaximizeAndRestoreRescaleBothWaysWithoutDrift()
        {
            s.Call("remoteControlToolStripMenuItem_Click", null, EventArgs.Empty);
            // The normal size, restored in finally even after a failure.
            var normal = s.Get(m => m.Size);
            var layouts = new List<Dictionary<string, string>>();
            var fonts = new List<float>();
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    // Two rounds of maximizing to 1400×900 and restoring. The second round is
                    // compared with the first.
                    foreach (var (state, size) in new[] { (FormWindowState.Maximized, new System.Drawing.Size(1400, 900)), (FormWindowState.Normal, normal) })
                    {
                        s.Run(m => WindowManager(m, state, size));
                        // Gives the rescale time to finish before the layout is read.
                        Thread.Sleep(500);
                        layouts.Add(s.Get(m => Layout(m)));
                        fonts.Add(s.Get(m => Find<TextBox>(m, "txtFrequency").Font.Size));
                    }
                }
            }
            finally
            {
                s.Run(m => WindowManager(m, FormWindowState.Normal, normal));
            }
            // The frequency box's font is 12 when maximized and 8 when restored, in both rounds.
            Assert.Equal(new[] { 12f, 8f, 12f, 8f }, fonts);
            for (int i = 2; i < 4; i++)
            {
                // Compares i = 2 with 0 (maximized) and i = 3 with 1 (normal), over the keys
                // present in both. Each difference reads "path: before -> after".
                var drift = layouts[i].Where(c => layouts[i - 2].TryGetValue(c.Key, out var before) && before != c.Value)
                    .Select(c => c.Key + ": " + layouts[i - 2][c.Key] + " -> " + c.Value).ToList();
                Assert.True(drift.Count == 0, string.Join("\n", drift));
            }
        }
    }

    /// <summary>
    /// Jobs that need their own start of the program (Main), outside the shared run: the language
    /// and a plain user's menu.
    /// </summary>
    public class JobsStartMainTests
    {
        /// <summary>
        /// Runs Main on a thread with the given culture; play gets each visible form on a timer
        /// tick and returns true once it has closed the program.
        /// </summary>
        private static void RunMain(CultureInfo culture, Func<Form, bool> play)
        {
            // The timer is created on this thread, so it ticks in whatever message loop Main runs
            // here, the login dialog's included.
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                int ticks = 0;
                timer.Tick += (o, e) =>
                {
                    var forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                    // After 300 ticks of 200 ms, about 60 s, every visible form is closed so that
                    // Main returns.
                    if (++ticks > 300)
                        forms.ForEach(f => f.Close());
                    foreach (Form form in forms)
                    {
                        // Message boxes are answered with their first button. Other forms go to
                        // play, which stops the pass once it returns true.
                        if (ProgramSession.MessageBoxText(form) != null)
                            form.BeginInvoke((Action)(() => form.Controls.OfType<Button>().First().PerformClick()));
                        else if (play(form))
                            break;
                    }
                };
                timer.Start();
                // Main is private and static, so it is invoked by reflection.
                typeof(frmMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                timer.Dispose();
            });
            thread.CurrentCulture = culture;
            // WinForms needs a single-threaded apartment on the thread that runs its loop.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Up to 90 s for Main to end.
            Assert.True(thread.Join(TimeSpan.FromSeconds(90)), "Main did not return");
        }

        [Fact]
        public void GermanEnglishAndOtherCulturesLoadTheirResourceSetsAndAPlainUserSeesNoAdminItems()
        {
            // Main and the handler constructors replace these static resource managers. They are
            // saved here and put back in finally, for the shared session.
            var amaResources = ResHandlerAmaElements.resourceMgr;
            var chaTabResources = solnelio.ChaTabElements.ResHandlerChaTabElements.resourceMgr;
            var recordingResources = ResHandlerRecording.resourceMgr;
            var trapResources = solnelio.TrapElements.ResHandlerTrapElements.resourceMgr;
            var programResources = frmMain.m_ResourceManager;
            try
            {
                // German and English load their own sets. French, having none, falls back to the
                // base Properties.Resources.
                foreach (var (culture, set) in new[] { ("de-DE", ".de."), ("en-US", ".en."), ("fr-FR", ".Properties.Resources") })
                {
                    string caption = null;
                    RunMain(new CultureInfo(culture), f =>
                    {
                        if (!(f is frmLogin))
                            return false;
                        caption = f.Text;
                        // Cancelling the login lets Main return without opening the main form.
                        f.BeginInvoke((Action)(() => Find(f, "cmdCancel").PerformClick()));
                        return true;
                    });
                    Assert.Contains(set, frmMain.m_ResourceManager.BaseName);
                    Assert.Equal(frmMain.m_ResourceManager.GetString("Login_Text"), caption);
                    Assert.NotNull(caption);
                    // The libraries choose German or English the same way from the culture's name.
                    string library = set == ".de." ? ".de." : ".en.";
                    string name = new CultureInfo(culture).DisplayName;
                    var assembly = typeof(frmMain).Assembly;
                    // Each handler is built with the culture's display name, and constructing one
                    // replaces its static resourceMgr.
                    new ResHandlerAmaElements(assembly, name, NumberFormatInfo.InvariantInfo);
                    new solnelio.ChaTabElements.ResHandlerChaTabElements(assembly, name);
                    new ResHandlerRecording(assembly, name);
                    new solnelio.TrapElements.ResHandlerTrapElements(assembly, name);
                    foreach (var manager in new[] { ResHandlerAmaElements.resourceMgr, solnelio.ChaTabElements.ResHandlerChaTabElements.resourceMgr,
                        ResHandlerRecording.resourceMgr, solnelio.TrapElements.ResHandlerTrapElements.resourceMgr })
                    {
                        Assert.Contains(library, manager.BaseName);
                        Assert.NotNull(manager.GetString("Frequency_Text"));
                    }
                }

                // A plain user: the login says not administrator, and Settings hides the admin items.
                using (var login = new DefaultLogin())
                {
                    short chilli = login.CreateChilli();
                    var logins = new Logins();
                    // An administrator and one plain user, with the same chilli. The file written
                    // replaces the current users.
                    logins.admin = new AMAUser { loginname = "boss", chilli = chilli.ToString(), password = DefaultLogin.CreateHash("boss-pass1", chilli) };
                    logins.user.Add(new AMAUser { loginname = "viewer", chilli = chilli.ToString(), password = DefaultLogin.CreateHash("view-pass1", chilli) });
                    login.CreateNewUsersFile(logins);
                }
                bool? adminItems = null;
                bool loggedIn = false;
                RunMain(CultureInfo.InvariantCulture, f =>
                {
                    // loggedIn stops a second login if the dialog is still visible on a later
                    // tick.
                    if (f is frmLogin && !loggedIn)
                    {
                        loggedIn = true;
                        ProgramSession.Login(f, "viewer", "view-pass1");
                    }
                    else if (f is frmMain main && main.IsHandleCreated)
                    {
                        // Available reports whether the item itself is meant to be shown, even
                        // while its menu is closed. Visible would read false for every item of a
                        // closed menu.
                        adminItems = new[] { "tsmiDefaultSettings", "tsmiAddAgent", "tsmiEditAdmin", "tsmiEditUser" }
                            .Any(n => ((ToolStripItem)typeof(frmMain).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).Available);
                        main.Close();
                        return true;
                    }
                    return false;
                });
                // Still null would also fail here, which means the main form was never reached.
                Assert.False(adminItems);
            }
            finally
            {
                ResHandlerAmaElements.resourceMgr = amaResources;
                solnelio.ChaTabElements.ResHandlerChaTabElements.resourceMgr = chaTabResources;
                ResHandlerRecording.resourceMgr = recordingResources;
                solnelio.TrapElements.ResHandlerTrapElements.resourceMgr = trapResources;
                frmMain.m_ResourceManager = programResources;
            }
        }

        /// <summary>
        /// Single throws if the button is missing or its name occurs twice.
        /// </summary>
        private static Button Find(Form form, string name) => (Button)form.Controls.Find(name, true).Single();
    }
}
