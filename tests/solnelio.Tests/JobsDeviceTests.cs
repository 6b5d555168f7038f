using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Dart.Snmp;
using solnelio.SNMPManager;
using Xunit;

namespace solnelio.Tests
{
    /// <summary>The steps the device jobs' tests share: the user's part in the agent list and the program's dialogs.</summary>
    public static class DeviceJobs
    {
        public const string Device = "127.0.0.1", Silent = "127.0.0.2";

        /// <summary>
        /// frmMain keeps its application name in a private static field, read here by reflection.
        /// Boxes the tests expect are collected as caption + ": " + text, with this name as the
        /// caption of several of them.
        /// </summary>
        public static readonly string AppName = (string)typeof(frmMain).GetField("APP_NAME", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);

        /// <summary>
        /// Texts come from the program's own resources, so the assertions follow its current
        /// language.
        /// </summary>
        public static string Text(string key) => frmMain.m_ResourceManager.GetString(key);

        public static string[] Agents(this ProgramSession p) =>
            p.Get(m => p.Control<ListBox>("lbxAgents").Items.Cast<object>().Select(i => i.ToString()).ToArray());

        /// <summary>
        /// Searches the whole control tree and takes the first match; a missing name throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string Label(this ProgramSession p, string name) => p.Get(m => m.Controls.Find(name, true)[0].Text);

        /// <summary>The lines of amaremote.ini from an agent's address on (address, community, timeout, repeat, flag, name).</summary>
        public static string[] IniEntry(string address)
        {
            var lines = System.IO.File.ReadAllLines(ProgramSession.AppDataFile("amaremote.ini")).ToList();
            int at = lines.IndexOf(address);
            return at < 0 ? new string[0] : lines.Skip(at).Take(6).ToArray();
        }

        /// <summary>Waits until no answer is outstanding and the display cycle is done.</summary>
        public static bool Settled(this ProgramSession p, int seconds = 30) =>
            p.WaitUntil(m => p.Field<List<string>>("toBeReceived").Count == 0 && p.Field<object>("displayState").ToString() == "StateDone"
                && p.Field<ToolStripItem>("sbMngrStatus").Text == Text("State_Idle"), seconds);

        /// <summary>The remote control view with the stand-in selected anew (found by discovery if not listed) and its values read.</summary>
        public static void Connect(this ProgramSession p)
        {
            p.Call("remoteControlToolStripMenuItem_Click", null, EventArgs.Empty);
            if (!p.Agents().Contains(Device + " "))
            {
                // The refresh asks for confirmation only while agents are listed, as the first
                // test shows, so Yes is queued only then.
                if (p.Agents().Length > 0)
                    p.Answers.Enqueue(DialogResult.Yes);
                p.Call("lnkRefreshAgents_LinkClicked", null, null);
                Assert.True(p.WaitUntil(m => p.Agents().Contains(Device + " "), 20), "stand-in not found");
            }
            p.Select(Device + " ");
            // Connected means settled, with the remote-user label showing this session's user,
            // that is, the program has claimed the device.
            Assert.True(p.Settled() && p.WaitUntil(m => p.Label("lblAmaCurrentRemoteUser") == ProgramSession.User), "not connected");
        }

        /// <summary>Selects an agent anew (as a click on it), as the first selection of it does.</summary>
        public static void Select(this ProgramSession p, string agent) => p.Run(m =>
        {
            var list = p.Control<ListBox>("lbxAgents");
            // Clearing the selection first makes the next assignment a change, so
            // SelectedIndexChanged fires even for the agent already selected. An agent not in the
            // list gives IndexOf -1 and leaves nothing selected.
            list.SelectedIndex = -1;
            list.SelectedIndex = Array.IndexOf(p.Agents(), agent);
        });

        /// <summary>Plays the user in the next dialog, one step per tick and none while a message box is open over it.</summary>
        public static void Dialog(this ProgramSession p, params Action<Form>[] steps)
        {
            // The step counter is shared by all calls of the handler, so each call runs the next
            // step on the dialog passed in.
            int next = 0;
            p.DialogHandler = form =>
            {
                // While any visible message box is open, for example the one for a refused entry,
                // no step runs, and the steps resume once it is answered.
                if (Application.OpenForms.Cast<Form>().Any(f => f.Visible && ProgramSession.MessageBoxText(f) != null))
                    return false;
                steps[next++](form);
                // Returns true only after the last step has run. Until then the handler keeps
                // being offered the dialog.
                return next == steps.Length;
            };
        }

        /// <summary>
        /// Sets the first control with that name anywhere in the form.
        /// </summary>
        public static Action<Form> Type(string box, string text) => f => f.Controls.Find(box, true)[0].Text = text;

        /// <summary>
        /// The click is queued with BeginInvoke, so it runs on the form's thread after the handler
        /// has returned, even when it opens a message box or closes the dialog.
        /// </summary>
        public static Action<Form> Press(string button) => f => f.BeginInvoke((Action)(() => ((Button)f.Controls.Find(button, true)[0]).PerformClick()));

        /// <summary>Settings > Add AMA with these entries, then OK.</summary>
        public static void AddAgent(this ProgramSession p, string ip, string name, string timeout, string repeat)
        {
            // The steps are installed before the menu click that opens the Add AMA dialog.
            p.Dialog(Type("txtAgentIP", ip), Type("txtAgentName", name), Type("txtTimeout", timeout), Type("txtRepeatTime", repeat), Press("cmdOk"));
            p.Call("tsmiAddAgent_Click", null, EventArgs.Empty);
        }

        /// <summary>Selects an agent and presses Del in the list.</summary>
        public static void DeleteAgent(this ProgramSession p, string agent)
        {
            // Del acts on the selected entry, so the agent is selected first.
            p.Select(agent);
            p.Call("lbxAgents_KeyDown", null, new KeyEventArgs(Keys.Delete));
        }

        /// <summary>Another manager's SET of amaCurrentRemoteUser on the stand-in (another user taking or leaving the device).</summary>
        public static void SetRemoteUserOnDevice(string user) => SetOnDevice("amaCurrentRemoteUser", user);

        /// <summary>Another manager's SET of a text scalar on the stand-in.</summary>
        public static void SetOnDevice(string node, string value)
        {
            var set = new SetMessage();
            set.Variables.Add(new Variable(Instance(node), new SimpleType.OctetString(value)));
            Exchange(set);
        }

        /// <summary>
        /// Built once from the program's own MIB definitions, so names resolve to the same OIDs the
        /// program uses, and answers decode with the same types.
        /// </summary>
        private static readonly MibNodes Mib = ImportMib();

        private static MibNodes ImportMib()
        {
            var mib = new MibNodes();
            solnelio.Mib.Mib.Import(mib);
            return mib;
        }

        /// <summary>The stand-in's value of a scalar (a GET of another manager), for values the program does not show.</summary>
        public static string GetOnDevice(string node)
        {
            var get = new GetMessage();
            get.Variables.Add(new Variable(Instance(node), null));
            // The GET carries a null value; the text of the first variable in the answer is
            // returned.
            return Exchange(get).Variables[0].Value.ToString();
        }

        /// <summary>
        /// A scalar's instance is its OID followed by ".0". A name found in no node throws
        /// InvalidOperationException from First.
        /// </summary>
        private static string Instance(string scalar) => Mib.MibNodesByOid.Values.First(n => n.Name == scalar).Oid + ".0";

        private static ResponseMessage Exchange(MessageBase request)
        {
            using (var udp = new UdpClient(Device, 161))
            {
                udp.Client.ReceiveTimeout = 5000;
                byte[] bytes = request.Encode();
                udp.Send(bytes, bytes.Length);
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] answer = udp.Receive(ref from);
                // The answer is cast to ResponseMessage; any other decoded message type throws
                // InvalidCastException.
                return (ResponseMessage)MessageBase.Decode(answer, answer.Length, from, Mib);
            }
        }
    }

    /// <summary>Find, add, edit and remove devices, default settings, connect; against the stand-in.</summary>
    [Collection("Program")]
    public class JobsDeviceTests
    {
        private readonly ProgramSession p;

        public JobsDeviceTests(ProgramSession session) { p = session; }

        private string Agent => DeviceJobs.Device + " ";

        [Fact]
        public void RefreshAgentsAsksFirstFindsTheStandInStoresItAndReportsNoAnswer()
        {
            p.Connect();
            // Boxes counts every box of the session so far; BoxesSince(seen) returns only the ones
            // shown after this point.
            int seen = p.Boxes.Count;
            p.Answers.Enqueue(DialogResult.No);
            p.Call("lnkRefreshAgents_LinkClicked", null, null);
            Assert.Equal(new[] { DeviceJobs.AppName + ": " + DeviceJobs.Text("MsgBox_RefreshAgents") }, p.BoxesSince(seen));
            Assert.Contains(Agent, p.Agents());

            p.Device("answer off");
            try
            {
                p.Answers.Enqueue(DialogResult.Yes);
                p.Call("lnkRefreshAgents_LinkClicked", null, null);
                Assert.True(p.WaitUntil(m => p.BoxesSince(seen).Any(b => b.Contains(DeviceJobs.Text("Exception_NoAgent1"))), 30));
                Assert.StartsWith(DeviceJobs.Text("Exception_NoAgentCaption") + ": ", p.BoxesSince(seen).Last());
                Assert.Empty(p.Agents());
                Assert.Empty(DeviceJobs.IniEntry(DeviceJobs.Device));
            }
            finally
            {
                p.Device("answer on");
            }

            seen = p.Boxes.Count;
            // The list is empty now, so no question is asked and no answer is queued; the
            // assertion after the wait checks that no box appeared.
            p.Call("lnkRefreshAgents_LinkClicked", null, null);
            Assert.True(p.WaitUntil(m => p.Agents().SequenceEqual(new[] { Agent }), 20));
            Assert.Empty(p.BoxesSince(seen));
            // The stored entry is community public, the program's default timeout and repeat time,
            // False and no name.
            Assert.Equal(new[] { DeviceJobs.Device, "public", p.Field<int>("defaulttimeout").ToString(), p.Field<int>("defaultrepeattime").ToString(), "False", "" }, DeviceJobs.IniEntry(DeviceJobs.Device));
            Assert.True(p.Settled() && p.WaitUntil(m => p.Label("lblAmaCurrentRemoteUser") == ProgramSession.User));
        }

        /// <summary>
        /// An address with a letter and a timeout of "3OO" (letters O) are each refused with a box
        /// and listed nowhere. Valid entries appear in the list and in amaremote.ini in the order
        /// address, community, timeout, repeat, flag, name.
        /// </summary>
        [Fact]
        public void AddAgentListsAndStoresItReadBackAtStartAndRefusesBadEntries()
        {
            p.Connect();
            int seen = p.Boxes.Count;
            p.AddAgent("127.0.0.x", "Lab", "300", "0");
            p.AddAgent(DeviceJobs.Silent, "Lab", "3OO", "0");
            Assert.Equal(2, p.BoxesSince(seen).Count(b => b.StartsWith("Error Adding Agent: ")));
            Assert.DoesNotContain(p.Agents(), a => a.Contains("Lab"));

            p.AddAgent(DeviceJobs.Silent, "Lab", "300", "0");
            Assert.Contains(DeviceJobs.Silent + " Lab", p.Agents());
            Assert.Equal(new[] { DeviceJobs.Silent, "public", "300", "0", "False", "Lab" }, DeviceJobs.IniEntry(DeviceJobs.Silent));

            // What the program's start reads from the file (frmMain's constructor): the same list.
            string[] listed = p.Agents();
            // agentInfoGetFromIniFile refills the emptied list from the file and must give back
            // the same entries.
            p.Run(m => p.Control<ListBox>("lbxAgents").Items.Clear());
            p.Call("agentInfoGetFromIniFile");
            Assert.Equal(listed, p.Agents());

            p.DeleteAgent(DeviceJobs.Silent + " Lab");
            p.Connect();
        }

        /// <summary>
        /// Double-click opens the edit dialog filled from the selected agent. The edits reach the
        /// list and the file, and a bad address is refused. Del does nothing while the static
        /// userIsAdmin field is false.
        /// </summary>
        [Fact]
        public void DoubleClickEditsAnAgentAndDelRemovesItForAdministratorsOnly()
        {
            p.Connect();
            p.AddAgent(DeviceJobs.Silent, "Lab", "300", "0");
            p.Select(DeviceJobs.Silent + " Lab");
            string shown = null;
            // The first step only records what the dialog opened with; the remaining steps change
            // the name and the timeout.
            p.Dialog(f => shown = f.Controls.Find("txtAgentIP", true)[0].Text + " " + f.Controls.Find("txtAgentName", true)[0].Text,
                DeviceJobs.Type("txtAgentName", "Lab 2"), DeviceJobs.Type("txtTimeout", "400"), DeviceJobs.Press("cmdOk"));
            p.Call("lbxAgents_DoubleClick", null, EventArgs.Empty);
            Assert.Equal(DeviceJobs.Silent + " Lab", shown);
            Assert.Contains(DeviceJobs.Silent + " Lab 2", p.Agents());
            Assert.Equal(new[] { DeviceJobs.Silent, "public", "400", "0", "False", "Lab 2" }, DeviceJobs.IniEntry(DeviceJobs.Silent));

            int seen = p.Boxes.Count;
            p.Dialog(DeviceJobs.Type("txtAgentIP", "127.0.0.x"), DeviceJobs.Press("cmdOk"));
            p.Call("lbxAgents_DoubleClick", null, EventArgs.Empty);
            Assert.StartsWith("Error Configuring Agent: ", p.BoxesSince(seen).Single());

            // The field is static and private, so it is set by reflection on the UI thread, and
            // the finally block restores it so later tests can still delete.
            p.Run(m => typeof(frmMain).GetField("userIsAdmin", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false));
            try
            {
                p.DeleteAgent(DeviceJobs.Silent + " Lab 2");
                Assert.Contains(DeviceJobs.Silent + " Lab 2", p.Agents());
            }
            finally
            {
                p.Run(m => typeof(frmMain).GetField("userIsAdmin", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, true));
            }
            p.DeleteAgent(DeviceJobs.Silent + " Lab 2");
            Assert.DoesNotContain(p.Agents(), a => a.StartsWith(DeviceJobs.Silent));
            Assert.Empty(DeviceJobs.IniEntry(DeviceJobs.Silent));
            Assert.Equal(DeviceJobs.Device, DeviceJobs.IniEntry(DeviceJobs.Device).First());
            p.Connect();
        }

        /// <summary>
        /// Each OK press meets one bad field, and its message box pauses the steps. The next steps
        /// correct that field and break the following one: "2s", an empty timeout, then "x". The
        /// three refusals come in that order, and only the corrected values 2500, 19000 and 14 are
        /// kept.
        /// </summary>
        [Fact]
        public void DefaultSettingsRefuseEachNonNumericFieldAndKeepTheValues()
        {
            p.Connect();
            int seen = p.Boxes.Count;
            p.Dialog(DeviceJobs.Type("txtDiscoveryTimeout", "2s"), DeviceJobs.Press("cmdOK"),
                DeviceJobs.Type("txtDiscoveryTimeout", "2500"), DeviceJobs.Type("txtTimeout", ""), DeviceJobs.Press("cmdOK"),
                DeviceJobs.Type("txtTimeout", "19000"), DeviceJobs.Type("txtRepeatTime", "x"), DeviceJobs.Press("cmdOK"),
                DeviceJobs.Type("txtRepeatTime", "14"), DeviceJobs.Press("cmdOK"));
            p.Call("tsmiDefaultSettings_Click", null, EventArgs.Empty);
            // Substring after the first ": " drops each box's caption, leaving its text.
            Assert.Equal(new[] { "Exception_Discoverytimenotnumber", "Exception_Timeoutnotnumber", "Exception_Repeattimenotnumber" }
                .Select(DeviceJobs.Text), p.BoxesSince(seen).Select(b => b.Substring(b.IndexOf(": ") + 2)));
            Assert.Equal(2500, p.Field<int>("discoverytimeout"));
            Assert.Equal(19000, p.Field<int>("defaulttimeout"));
            Assert.Equal(14, p.Field<int>("defaultrepeattime"));
        }

        /// <summary>
        /// Each settings dialog is disposed by its handler, so that Mono's finalizer thread
        /// never disposes one later (laying out a form whose font is freed ended the program).
        /// </summary>
        [Fact]
        public void SettingsDialogsAreDisposedByTheirHandlersAndTheProgramLivesOn()
        {
            p.Connect();
            // The first step of each dialog keeps the form, so its IsDisposed can be read after
            // the handler has closed it.
            var shown = new List<Form>();
            p.Dialog(shown.Add, DeviceJobs.Press("cmdOK"));
            p.Call("tsmiDefaultSettings_Click", null, EventArgs.Empty);
            p.Dialog(shown.Add, DeviceJobs.Press("cmdCancel"));
            p.Call("tsmiAddAgent_Click", null, EventArgs.Empty);
            p.Dialog(shown.Add, DeviceJobs.Press("cmdCancel"));
            p.Call("lbxAgents_DoubleClick", null, EventArgs.Empty);
            Assert.Equal(new[] { true, true, true }, shown.Select(f => f.IsDisposed));

            // Dropping the references, collecting and running the finalizers, then reading again
            // shows the program still answers.
            shown.Clear();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            p.Call("lnkRefreshValues_LinkClicked", null, null);
            Assert.True(p.Settled(), "no answer after the collection");
        }

        [Fact]
        public void SelectingTheAgentReadsItsStateClaimsItWhenFreeAndIsReadOnlyWhenHeld()
        {
            p.Connect();
            // The device is freed first, so the next selection has something to claim.
            DeviceJobs.SetRemoteUserOnDevice("");
            string status = null;
            p.Select(Agent);
            // The status is read right after the selection, while the read it started is still
            // running.
            p.Run(m => status = p.Field<ToolStripItem>("sbMngrStatus").Text);
            Assert.Equal(DeviceJobs.Text("State_GetVals"), status);
            Assert.True(p.Settled() && p.WaitUntil(m => p.Label("lblAmaCurrentRemoteUser") == ProgramSession.User));
            Assert.NotEqual("", p.Label("lblAmaRange"));
            Assert.EndsWith("dBµV", p.Label("lblAmaLevel"));
            Assert.Equal(DeviceJobs.Text("State_Idle"), p.Get(m => p.Field<ToolStripItem>("sbMngrStatus").Text));

            // The claim is on the device: another read shows it; another user's claim makes the controls read-only.
            p.Call("lnkRefreshValues_LinkClicked", null, null);
            Assert.True(p.Settled() && p.Label("lblAmaCurrentRemoteUser") == ProgramSession.User && p.Get(m => p.Control<TextBox>("txtRecall").Enabled));
            DeviceJobs.SetRemoteUserOnDevice("other");
            p.Call("lnkRefreshValues_LinkClicked", null, null);
            Assert.True(p.Settled() && p.WaitUntil(m => p.Label("lblAmaCurrentRemoteUser") == "other"));
            Assert.False(p.Get(m => p.Control<TextBox>("txtRecall").Enabled));
            DeviceJobs.SetRemoteUserOnDevice("");
            p.Call("lnkRefreshValues_LinkClicked", null, null);
            Assert.True(p.Settled() && p.WaitUntil(m => p.Label("lblAmaCurrentRemoteUser") == ProgramSession.User));
            Assert.True(p.Get(m => p.Control<TextBox>("txtRecall").Enabled));
        }

        [Fact]
        public void RefreshWithoutAgentAndASilentDeviceAreReported()
        {
            p.Connect();
            int seen = p.Boxes.Count;
            // With no agent selected, the refresh reports under the caption "Error During Set".
            p.Run(m => p.Control<ListBox>("lbxAgents").SelectedIndex = -1);
            p.Call("lnkRefreshValues_LinkClicked", null, null);
            Assert.Equal(new[] { "Error During Set: " + DeviceJobs.Text("Error_SelectAgentFirst") }, p.BoxesSince(seen));

            // Selecting the silent agent starts a read that gets no answer. The program then
            // reports a socket error whose two texts are joined by CRLF, waited for up to 60
            // seconds.
            p.AddAgent(DeviceJobs.Silent, "off", "200", "0");
            p.Select(DeviceJobs.Silent + " off");
            string expected = DeviceJobs.AppName + ": " + DeviceJobs.Text("Exception_SocketException1") + "\r\n" + DeviceJobs.Text("Exception_SocketException2");
            Assert.True(p.WaitUntil(m => p.BoxesSince(seen).Contains(expected), 60), string.Join(" | ", p.BoxesSince(seen)));
            p.DeleteAgent(DeviceJobs.Silent + " off");
            p.Connect();
        }
    }
}
