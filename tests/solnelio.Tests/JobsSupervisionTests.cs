using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dart.Snmp;
using solnelio.AMAManagement;
using solnelio.SNMPManager;
using Xunit;
using NodeName = solnelio.Mib.Mib.NodeName;

namespace solnelio.Tests
{
    /// <summary>
    /// Supervision and tuning from a tuning memory row, from the
    /// program's start against the device stand-in.
    /// </summary>
    [Collection("Program")]
    public class JobsSupervisionTests : IDisposable
    {
        private readonly ProgramSession s;

        public JobsSupervisionTests(ProgramSession session) { s = session; }

        /// <summary>After each test, whatever its outcome: a supervision still running is stopped and the stand-in's level and state set back, so one failure stays one.</summary>
        public void Dispose()
        {
            if (State("monitoringState") == "Running")
                Stop();
            s.Device("level 60");
            s.Device("state LOCK");
        }

        private string State(string field) => s.Field<object>(field).ToString();

        private string Res(string key) => frmMain.m_ResourceManager.GetString(key);

        private T C<T>(string name) where T : Control => s.Control<T>(name);

        /// <summary>The rows of a list view, cells joined by " | ".</summary>
        private string[] Rows(string listView) => s.Get(m => C<ListView>(listView).Items.Cast<ListViewItem>()
            .Select(i => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text))).ToArray());

        /// <summary>Finds the device stand-in (refresh link) once and selects it.</summary>
        private void SelectAgent()
        {
            if (s.Get(m => C<ListBox>("lbxAgents").Items.Count) == 0)
            {
                s.Call("lnkRefreshAgents_LinkClicked", null, null);
                Assert.True(s.WaitUntil(m => C<ListBox>("lbxAgents").Items.Count > 0), "no agent found");
            }
            if (s.Get(m => C<ListBox>("lbxAgents").SelectedIndex) != 0)
            {
                s.Run(m => C<ListBox>("lbxAgents").SelectedIndex = 0);
                Assert.True(s.WaitUntil(m => State("displayState") == "StateDone"), "device not read");
            }
        }

        /// <summary>Opens the editor of a tuning memory cell as a click does, enters text and leaves the cell.</summary>
        private void Cell(int row, int col, string text)
        {
            s.Run(m =>
            {
                var lvw = C<TuningMemoryListView>("lvwTuningMemory");
                lvw.UpdateLvwTuningMemControls(lvw.Items[row]);
                typeof(DefaultListView).GetMethod("ShowEditor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lvw, new object[] { row, col });
                var editor = (Control)typeof(DefaultListView).GetField("editor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lvw);
                if (editor is ComboBox box)
                    box.SelectedIndex = box.Items.IndexOf(text);
                else
                    editor.Text = text;
                lvw.HideControls();
            });
        }

        /// <summary>File > New, then row 0: TV, digital, DVB-C 256QAM on C40 (626 MHz); the stand-in starts on DVB-T C21.</summary>
        private void NewMemoryWithOneRow()
        {
            s.Call("tuningMemoryToolStripMenuItem_Click", null, null);
            s.Call("newToolStripMenuItem_Click", null, null);
            string[] cells = { "TV", "Coax", "D", "B/G", "Standard", "C40", "626MHz", "DVBC", "256QAM", "6900", "OFF" };
            for (int i = 0; i < cells.Length; i++)
                Cell(0, 2 + i, cells[i]);
        }

        private void SelectRows(params int[] rows) => s.Run(m =>
        {
            var lvw = C<ListView>("lvwTuningMemory");
            lvw.SelectedItems.Clear();
            foreach (int row in rows)
                lvw.Items[row].Selected = true;
        });

        /// <summary>Tools > Supervision from the tuning memory with row 0 selected; waits for the supervision view.</summary>
        private void SuperviseRow0()
        {
            SelectRows(0);
            s.Call("supervisionToolStripMenuItem_Click", null, null);
            Assert.True(s.WaitUntil(m => State("viewState") == "Monitoring", 60), "supervision not opened: " + string.Join(" | ", s.Boxes));
        }

        /// <summary>The supervision view, tuned from a fresh tuning memory row.</summary>
        private void Supervise()
        {
            s.Device("state LOCK");
            SelectAgent();
            NewMemoryWithOneRow();
            SuperviseRow0();
        }

        private void Type(string box, string text, string handler)
        {
            s.Run(m => C<TextBox>(box).Text = text);
            if (handler.EndsWith("KeyDown"))
                s.Call(handler, null, new KeyEventArgs(Keys.Enter));
            else
                s.Call(handler, null, new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>Start, answering the manager options with their defaults (127.0.0.1, port 162).</summary>
        private void ClickStart()
        {
            s.DialogHandler = f => f is frmManagerOptions && Click(f, "cmdOK");
            s.Call("btSviSupervisionStart_Click", C<Button>("btSviSupervisionStart"), EventArgs.Empty);
        }

        private static bool Click(Form form, string button)
        {
            form.BeginInvoke((Action)(() => ((Button)form.Controls.Find(button, true)[0]).PerformClick()));
            return true;
        }

        /// <summary>Level rising threshold 70 dBuV, supervise state, Start: waits until the tables are configured.</summary>
        private void StartLevelAndState()
        {
            Type("txtSviMeasVal1RisEdge", "70", "txtSviMeasVal1RisEdge_Validating");
            s.Run(m => C<CheckBox>("chbSviSuperviseState").Checked = true);
            ClickStart();
            Assert.True(s.WaitUntil(m => State("monConfigState") == "Success" && s.Field<System.Collections.IList>("toBeReceivedForMonitoring").Count == 0),
                "not configured: " + string.Join(" | ", s.Boxes));
        }

        private void Stop()
        {
            s.Call("btSviSupervisionStop_Click", C<Button>("btSviSupervisionStop"), EventArgs.Empty);
            // The status may still say stopped from an earlier stop: the reset of this one is waited for as well.
            Assert.True(s.WaitUntil(m => s.Field<ToolStripStatusLabel>("sbMngrStatus").Text == Res("sbMngrStopped_Text")
                && State("monResetState") == "Success" && s.Field<System.Collections.IList>("toBeReceivedForMonitoring").Count == 0));
        }

        /// <summary>Another SNMP manager (this test's), with the AMA-MIB.</summary>
        private static readonly Lazy<Manager> other = new Lazy<Manager>(() =>
        {
            var manager = new Manager();
            Mib.Mib.Import(manager.Mib);
            return manager;
        });

        /// <summary>The instance of a table column at a row.</summary>
        private static string Oid(NodeName column, int row) => NodeOid(column) + "." + row;

        private static string NodeOid(NodeName node) => other.Value.Mib.GetByNodeName(node).Oid;

        /// <summary>One request to the stand-in from another manager (this test), as a second SNMP manager would send it.</summary>
        private static ResponseMessage Snmp(MessageBase request)
        {
            ResponseMessage response = null;
            Exception error = null;
            var done = new ManualResetEvent(false);
            other.Value.Start((slave, state) =>
            {
                try
                {
                    slave.Socket.ReceiveTimeout = 5000;
                    response = slave.GetResponse(request, "127.0.0.1");
                }
                catch (Exception e)
                {
                    error = e;
                }
                done.Set();
            }, null);
            done.WaitOne(10000);
            Assert.Null(error);
            return response;
        }

        /// <summary>The value of a table cell on the stand-in; null when the row does not exist.</summary>
        private static string Get(NodeName column, int row)
        {
            var get = new GetMessage();
            get.Variables.Add(new Variable(Oid(column, row), null));
            ResponseMessage response = Snmp(get);
            return response.ErrorStatus == ErrorStatus.NoError ? response.Variables[0].Value.ToString() : null;
        }

        private static void Set(NodeName column, int row, object value)
        {
            var set = new SetMessage();
            set.Variables.Add(new Variable(Oid(column, row), value));
            Assert.Equal(ErrorStatus.NoError, Snmp(set).ErrorStatus);
        }

        private static string TrapLogName => ProgramSession.AppDataFile("trap" + DateTime.Now.ToString("yyyyMMdd") + ".log");

        /// <summary>Today's trap log from the given length on.</summary>
        private static string TrapLog(long from) => System.IO.File.Exists(TrapLogName) ? System.IO.File.ReadAllText(TrapLogName).Substring((int)from) : "";

        private static long TrapLogLength => System.IO.File.Exists(TrapLogName) ? System.IO.File.ReadAllText(TrapLogName).Length : 0;

        /// <summary>One filled row, Tools > Supervision tunes the stand-in to it step by step and opens supervision.</summary>
        [Fact]
        public void TuneFromMemoryRowOpensSupervisionWithTheTunedValues()
        {
            Supervise();
            // Read back from the stand-in, which was on DVB-T 64QAM at 474 MHz.
            Assert.Contains("626.00 |  | DVB-C | 256QAM", Rows("lvwSviTunedValues").Single());
            Assert.Equal("Done", State("automaticTuningState"));
            Assert.Equal(new[] { "Level", "MER" }, s.Get(m => new[] { C<Label>("lblSviMeasVal1").Text, C<Label>("lblSviMeasVal2").Text }));
        }

        /// <summary>Not exactly one row, an empty row, an incomplete row.</summary>
        [Fact]
        public void TuneFromMemoryRefusesSeveralEmptyAndIncompleteRows()
        {
            SelectAgent();
            NewMemoryWithOneRow();
            Cell(1, 2, "TV");
            int boxes = s.Boxes.Count;
            foreach (var rows in new[] { new[] { 0, 1 }, new[] { 2 }, new[] { 1 } })
            {
                SelectRows(rows);
                s.Call("supervisionToolStripMenuItem_Click", null, null);
                Assert.Equal("TuningMemory", State("viewState"));
                s.Call("tuningMemoryToolStripMenuItem_Click", null, null);
            }
            var seen = s.BoxesSince(boxes);
            Assert.Equal(3, seen.Count);
            Assert.Contains(Res("Exception_OneRow"), seen[0]);
            Assert.Contains(Res("Exception_RowEmpty"), seen[1]);
            Assert.Contains(Res("Information_TuningMemDataIncomplete") + "2", seen[2]);
        }

        private string Box(string name) => s.Get(m => C<TextBox>(name).Text);

        /// <summary>The alarms (variable name: thresholds) that Start will write into the stand-in's alarm table.</summary>
        private string[] Alarms() => s.Get(m =>
        {
            var alarms = s.Field<solnelio.TrapElements.AlarmCollection>("alarms");
            var manager = s.Field<Manager>("manager1");
            return Enumerable.Range(0, 5).Where(i => alarms != null && alarms.GetAlarmExists(i)).Select(i =>
                manager.Mib.GetByOid(alarms.GetVariable(i).ToTrapString()).Name
                + (alarms.GetAlarmRisingThresholdExists(i) ? " < " + alarms.GetRisingThreshold(i).ToTrapString() : "")
                + (alarms.GetAlarmFallingThresholdExists(i) ? " > " + alarms.GetFallingThreshold(i).ToTrapString() : "")).ToArray();
        });

        /// <summary>Limits for level, MER, BER and post-BER (Enter or leaving the box), a difference, PE, state, duration.</summary>
        [Fact]
        public void ThresholdsPeStateAndDurationDefineWhatIsSupervised()
        {
            Supervise();
            Type("txtSviMeasVal1FallEdge", "40", "txtSviMeasVal1FallEdge_Validating");
            Type("txtSviMeasVal1RisEdge", "75dBuV", "txtSviMeasVal1RisEdge_KeyDown");
            Type("txtSviMeasVal3RisEdge", "1e-4", "txtSviMeasVal3RisEdge_KeyDown");
            Type("txtSviMeasVal4RisEdge", "1e-6", "txtSviMeasVal4RisEdge_Validating");
            // MER 3 dB below the tuned value.
            s.Run(m => C<CheckBox>("chbSviMeasVal2Diff").Checked = true);
            Type("txtSviMeasVal2FallEdge", "3", "txtSviMeasVal2FallEdge_Validating");
            float mer = s.Field<float[]>("measValsForDeltaEntries")[1] - 3;
            s.Run(m => C<CheckBox>("chbSviSupervisePE").Checked = true);
            s.Run(m => C<CheckBox>("chbSviSuperviseState").Checked = true);
            s.Run(m => { C<ComboBox>("cbSviDurationTimeH").SelectedIndex = 0; C<ComboBox>("cbSviDurationTimeM").SelectedIndex = 2; C<ComboBox>("cbSviDurationTimeS").SelectedIndex = 3; });

            Assert.Equal(new[] { "40.0dBuV", "75.0dBuV", "3dB" }, new[] { Box("txtSviMeasVal1FallEdge"), Box("txtSviMeasVal1RisEdge"), Box("txtSviMeasVal2FallEdge") });
            Assert.Equal(new[] { "amaLevel < 75.0dBuV > 40.0dBuV", "amaPreBER < 1e-4", "amaPostBER < 1e-6",
                "amaMER > " + mer.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + "dB", "amaPE < 0" }, Alarms());
            Assert.Equal("00:02:03", s.Field<DateTime>("monitoringDurationTime").ToString("HH:mm:ss"));
            s.Run(m => { C<ComboBox>("cbSviDurationTimeM").SelectedIndex = 0; C<ComboBox>("cbSviDurationTimeS").SelectedIndex = 0; });
        }

        /// <summary>Start configures the stand-in's event, trap and alarm rows and listens on 127.0.0.1:162.</summary>
        [Fact]
        public void StartConfiguresTheStandInsEventTrapAndAlarmTables()
        {
            Supervise();
            long log = TrapLogLength;
            StartLevelAndState();
            Assert.StartsWith("Trap Type: LogStart\r\n", TrapLog(log));
            Assert.Equal(Res("sbMngrStatus_Text") + "127.0.0.1:162", s.Field<ToolStripStatusLabel>("sbMngrStatus").Text);
            Assert.Equal("tbpSupervisionLog", s.Get(m => C<TabControl>("tbcSupervision").SelectedTab.Name));
            Assert.Equal(new[] { "3", "public", "127.0.0.1", "1" },
                new[] { NodeName.amaEventType, NodeName.amaEventCommunity, NodeName.amaEventOwner, NodeName.amaEventStatus }.Select(c => Get(c, 0)));
            Assert.Equal(new[] { NodeOid(NodeName.amaState), "0", "1" },
                new[] { NodeName.amaTrapVariable, NodeName.amaTrapEventIndex, NodeName.amaTrapStatus }.Select(c => Get(c, 0)));
            Assert.Equal(new[] { "70.0dBuV", "0", "1" }, new[] { NodeName.amaAlarmRisingThreshold, NodeName.amaAlarmEventIndex, NodeName.amaAlarmStatus }.Select(c => Get(c, 0)));
            Stop();
        }

        private string TopRow() => s.Get(m => C<ListView>("lvwReceivedTrapMessages").Items.Count == 0 ? "" :
            string.Join(" | ", C<ListView>("lvwReceivedTrapMessages").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text)));

        /// <summary>The stand-in's alarm, ok and state traps reach the top of the received list and the day's trap log.</summary>
        [Fact]
        public void TrapsOfTheStandInReachTheListAndTheDaysLog()
        {
            Supervise();
            StartLevelAndState();
            long log = TrapLogLength;
            s.Device("level 80");
            Assert.True(s.WaitUntil(m => TopRow().Contains("| 127.0.0.1 | Alarm | 0 | Level | L= ")), TopRow());
            Assert.EndsWith("| 70.0dBuV", TopRow());
            s.Device("level 60");
            Assert.True(s.WaitUntil(m => TopRow().Contains("| 127.0.0.1 | Ok | 0 | Level | L= ")), TopRow());
            s.Device("state UNLK");
            Assert.True(s.WaitUntil(m => TopRow().EndsWith("| 127.0.0.1 | State | 0 | State | UNLK")), TopRow());
            s.Device("state LOCK");
            string text = TrapLog(log);
            Assert.Contains("SpecificTrap: 3 (Alarm)", text);
            Assert.Contains("amaAlarmRisingThreshold.0 = 70.0dBuV", text);
            Assert.Contains("SpecificTrap: 2 (Ok)", text);
            Assert.Contains("SpecificTrap: 1 (State)\r\n    amaTrapIndex.0 = 0\r\n    amaTrapVariable.0 = " + NodeOid(NodeName.amaState) + "\r\n    amaTrapValue.0 = UNLK", text);

            // a trap whose variable the MIB doesn't know is listed with the variable as received
            int boxes = s.Boxes.Count;
            var trap = new TrapMessage { Enterprise = "1.3.6.1.4.1.35128.1.5", GenericTrap = 6, SpecificTrap = 1 };
            trap.Variables.Add(new Variable(NodeOid(NodeName.amaTrapIndex) + ".0", new SimpleType.Integer("0")));
            trap.Variables.Add(new Variable(NodeOid(NodeName.amaTrapVariable) + ".0", new SimpleType.Id("1.3.6.1.2.1.1.3.0")));
            trap.Variables.Add(new Variable(NodeOid(NodeName.amaTrapValue) + ".0", new SimpleType.OctetString("UNLK")));
            byte[] datagram = trap.Encode();
            using (var udp = new UdpClient())
                udp.Send(datagram, datagram.Length, new IPEndPoint(IPAddress.Loopback, 162));
            Assert.True(s.WaitUntil(m => TopRow().EndsWith("| State | 0 | 1.3.6.1.2.1.1.3.0 | UNLK")), TopRow() + string.Join(" | ", s.BoxesSince(boxes)));
            Assert.Empty(s.BoxesSince(boxes));
            Stop();
        }

        private bool RowsGone() => Get(NodeName.amaEventStatus, 0) == null && Get(NodeName.amaTrapStatus, 0) == null && Get(NodeName.amaAlarmStatus, 0) == null;

        /// <summary>Stop (both buttons), the duration running out and Reset AMA switch the stand-in's rows off and log the stop.</summary>
        [Fact]
        public void StopDurationAndResetAmaSwitchTheRowsOffAndLogTheStop()
        {
            Supervise();
            foreach (string button in new[] { "btSviSupervisionStop", "btSviLogSupervisionStop" })
            {
                StartLevelAndState();
                long log = TrapLogLength;
                s.Call("btSviSupervisionStop_Click", C<Button>(button), EventArgs.Empty);
                Assert.True(s.WaitUntil(m => s.Field<ToolStripStatusLabel>("sbMngrStatus").Text == Res("sbMngrStopped_Text")));
                Assert.True(RowsGone());
                Assert.StartsWith("Trap Type: LogStop\r\n", TrapLog(log));
            }

            s.Run(m => C<ComboBox>("cbSviDurationTimeS").SelectedIndex = 2);
            StartLevelAndState();
            Assert.True(s.WaitUntil(m => s.Field<ToolStripStatusLabel>("sbMngrStatus").Text == Res("sbMngrStopped_Text"), 10), "duration did not stop");
            Assert.True(RowsGone());
            s.Run(m => C<ComboBox>("cbSviDurationTimeS").SelectedIndex = 0);

            StartLevelAndState();
            long before = TrapLogLength;
            int boxes = s.Boxes.Count;
            s.Answers.Enqueue(DialogResult.Cancel);
            s.Call("btSviLogSupervisionResetAMA_Click", C<Button>("btSviLogSupervisionResetAMA"), EventArgs.Empty);
            Assert.Equal("Running", State("monitoringState"));
            s.Answers.Enqueue(DialogResult.OK);
            s.Call("btSviLogSupervisionResetAMA_Click", C<Button>("btSviLogSupervisionResetAMA"), EventArgs.Empty);
            Assert.True(s.WaitUntil(m => RowsGone()));
            Assert.Equal("Stopped", State("monitoringState"));
            Assert.Contains("Trap Type: LogStop\r\n", TrapLog(before));
            Assert.All(s.BoxesSince(boxes), b => Assert.Contains(Res("Information_ResetAMA1"), b));
        }

        /// <summary>Save list (SpreadsheetML), Clear list, an empty list refused, the buttons to tuning memory and remote control.</summary>
        [Fact]
        public void ReceivedListIsSavedAndClearedAndTheButtonsOpenTheOtherViews()
        {
            Supervise();
            StartLevelAndState();
            Stop();
            string file = Path.Combine(Path.GetTempPath(), "jsvi-monitoring.xml");
            System.IO.File.Delete(file);
            s.DialogHandler = f =>
            {
                var dialog = s.Field<SaveFileDialog>("ofdExport");
                var name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                var save = (Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                if (name.FindForm() != f)
                    return false;
                name.Text = file;
                f.BeginInvoke((Action)(() => save.PerformClick()));
                return true;
            };
            s.Call("btSviLogSupervisionSave_Click", C<Button>("btSviLogSupervisionSave"), EventArgs.Empty);
            string xml = System.IO.File.ReadAllText(file);
            Assert.Contains("<Worksheet ss:Name=\"" + Res("Monitoring") + "\">", xml);
            Assert.Contains("amaEventOwner", xml);

            s.Call("btSviLogSupervisionClear_Click", C<Button>("btSviLogSupervisionClear"), EventArgs.Empty);
            Assert.Empty(Rows("lvwReceivedTrapMessages"));
            int boxes = s.Boxes.Count;
            s.Call("btSviLogSupervisionSave_Click", C<Button>("btSviLogSupervisionSave"), EventArgs.Empty);
            Assert.Contains(Res("Exception_NothingToSave"), s.BoxesSince(boxes).Single());

            s.Call("btSviOpenTuningMem_Click", C<Button>("btSviOpenTuningMem"), EventArgs.Empty);
            Assert.Equal("TuningMemory", State("viewState"));
            SuperviseRow0();
            s.Call("btSviOpenRemoteCont_Click", C<Button>("btSviOpenRemoteCont"), EventArgs.Empty);
            Assert.Equal("RemoteControl", State("viewState"));
        }

        /// <summary>Out of range and a wrong unit clear the box; a difference without a tuned value unticks it.</summary>
        [Fact]
        public void ThresholdsRefuseOutOfRangeWrongUnitAndADifferenceWithoutTunedValue()
        {
            Supervise();
            int boxes = s.Boxes.Count;
            Type("txtSviMeasVal1RisEdge", "150", "txtSviMeasVal1RisEdge_Validating");
            Assert.Equal("", Box("txtSviMeasVal1RisEdge"));
            Type("txtSviMeasVal1FallEdge", "50V", "txtSviMeasVal1FallEdge_KeyDown");
            Assert.Equal("", Box("txtSviMeasVal1FallEdge"));
            s.Run(m => C<CheckBox>("chbSviMeasVal4Diff").Checked = true);
            Type("txtSviMeasVal4RisEdge", "1e+2", "txtSviMeasVal4RisEdge_Validating");
            Assert.False(s.Get(m => C<CheckBox>("chbSviMeasVal4Diff").Checked));
            var seen = s.BoxesSince(boxes);
            Assert.Equal(3, seen.Count);
            Assert.All(seen, b => Assert.StartsWith("Error During Set: ", b));
            Assert.Contains(solnelio.TrapElements.ResHandlerTrapElements.resourceMgr.GetString("Exception_UseAbsoluteValues"), seen[2]);
            Assert.Empty(Alarms());
        }

        /// <summary>Starts and waits for the error box the start ends with; the supervision is stopped again.</summary>
        private string StartFails()
        {
            int boxes = s.Boxes.Count;
            ClickStart();
            Assert.True(s.WaitUntil(m => s.Boxes.Count > boxes), "no error: ms=" + State("monitoringState") + " mcs=" + State("monConfigState") + " ev=" + State("monEventConfigState") + " tr=" + State("monTrapConfigState") + " al=" + State("monAlarmConfigState") + " tbrm=" + string.Join(",", s.Field<System.Collections.Generic.List<string>>("toBeReceivedForMonitoring")) + " st=" + s.Field<ToolStripStatusLabel>("sbMngrStatus").Text + " boxes=" + string.Join("|", s.Boxes.Skip(s.Boxes.Count - 4)) + " forms=" + s.Get(m => string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Visible))));
            if (State("monitoringState") == "Running")
                Stop();
            return s.BoxesSince(boxes).First();
        }

        /// <summary>No agent, nothing to monitor, the trap port in use, the device's event and alarm tables full.</summary>
        [Fact]
        public void StartRefusesNoAgentNothingToMonitorPortInUseAndFullTables()
        {
            Supervise();
            s.Run(m => C<ListBox>("lbxAgents").SelectedIndex = -1);
            Assert.Contains(Res("Error_SelectAgentFirst"), StartFails());
            s.Run(m => C<ListBox>("lbxAgents").SelectedIndex = 0);
            Assert.Contains(Res("Exception_NothingToMonitor"), StartFails());

            Type("txtSviMeasVal1RisEdge", "70", "txtSviMeasVal1RisEdge_Validating");
            s.Run(m => C<CheckBox>("chbSviSuperviseState").Checked = true);
            using (new UdpClient(new IPEndPoint(IPAddress.Loopback, 162)))
                Assert.Contains(Res("Error_SocketAlreadyInUse1"), StartFails());

            // Rows left on the device: the program knows none as its own yet, as on a fresh start.
            Action freshStart = () => s.Run(m =>
            {
                Array.Clear(s.Field<bool[]>("eventtableindexinuse"), 0, 2);
                Array.Clear(s.Field<bool[]>("traptableindexinuse"), 0, 2);
                Array.Clear(s.Field<bool[]>("alarmtableindexinuse"), 0, 16);
            });
            // Both event rows owned by this manager (127.0.0.1): the first is taken again.
            for (int row = 0; row < 2; row++)
            {
                Set(NodeName.amaEventOwner, row, new SimpleType.IpAddress("127.0.0.1"));
                Set(NodeName.amaEventStatus, row, new SimpleType.Integer("1"));
            }
            freshStart();
            StartLevelAndState();
            Stop();
            // Both owned by another manager (127.0.0.9).
            for (int row = 0; row < 2; row++)
            {
                Set(NodeName.amaEventOwner, row, new SimpleType.IpAddress("127.0.0.9"));
                Set(NodeName.amaEventStatus, row, new SimpleType.Integer("1"));
            }
            freshStart();
            Assert.Contains(Res("Exception_EventTableFull") + "127.0.0.9", StartFails());
            // A full trap table is not tried: each reply also moves the program's configuration on, which writes a
            // trap row while the check of the trap table still reads them, so the refusal depends on the replies' order.
            for (int row = 0; row < 2; row++)
                Set(NodeName.amaEventStatus, row, new SimpleType.Integer("4"));
            for (int row = 0; row < 17; row++)
                Set(NodeName.amaAlarmEventIndex, row, new SimpleType.Integer("7"));
            s.Run(m => C<CheckBox>("chbSviSuperviseState").Checked = false);
            freshStart();
            Assert.Contains(Res("Exception_AlarmTableFull"), StartFails());

            foreach (var status in new[] { NodeName.amaTrapStatus, NodeName.amaAlarmStatus })
                for (int row = 0; row < 17; row++)
                    Set(status, row, new SimpleType.Integer("4"));
        }
    }
}
