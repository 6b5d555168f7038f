using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using solnelio.Recording;
using solnelio.SNMPManager;
using Xunit;

namespace solnelio.Tests
{
    /// <summary>
    /// Tools > Long-term measurement as a user does it against the device stand-in: check recalls,
    /// record into CSV files with charts, analyse the charts, reopen a recording.
    /// </summary>
    [Collection("Program")]
    public class JobsRecordingTests : IDisposable
    {
        private static readonly string Dir = Path.Combine(Path.GetTempPath(), "solnelio-jobs-recording");
        /// <summary>
        /// Flags for reflecting on public and private instance members: FileDialog's fields,
        /// Control's mouse handlers and RecordingChartForm's key handler.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>The CSV of the last recording of this run (two lines: locked, then unlocked).</summary>
        private static string recorded;
        /// <summary>
        /// xUnit makes a new instance per test, which is why recorded is static while the session
        /// is shared.
        /// </summary>
        private readonly ProgramSession p;

        public JobsRecordingTests(ProgramSession session)
        {
            p = session;
        }

        /// <summary>After each test, whatever its outcome: a recording still running is stopped and the stand-in locked again, so one failure stays one.</summary>
        public void Dispose()
        {
            // Either timer still running means a recording is on, so the stop handler ends it.
            if (p.Get(m => m.timerRecordingInterval.Enabled || m.timerRecordingDuration.Enabled))
                p.Call("btLtrRecordingStop_Click", null, EventArgs.Empty);
            p.Device("state LOCK");
        }

        private static string Text(string key) => frmMain.m_ResourceManager.GetString(key);

        private RecordingView View => p.Field<RecordingView>("recordingView");

        /// <summary>The long-term view with the stand-in (locked, in its digital TV profile, whatever range earlier jobs left) selected and its values read.</summary>
        private void Enter()
        {
            p.Device("state LOCK");
            DeviceJobs.SetOnDevice("amaRange", "TV");
            p.Call("longtimeMeasurementToolStripMenuItem_Click", null, EventArgs.Empty);
            int Index(frmMain m) => m.lbxAgents.Items.Cast<AgentSettings>().ToList().FindIndex(a => a.Address == "127.0.0.1");
            if (p.Get(Index) < 0)
            {
                p.Call("lnkRefreshAgents_LinkClicked", null, null);
                Assert.True(p.WaitUntil(m => Index(m) >= 0), "stand-in not found");
            }
            p.Run(m => m.lbxAgents.SelectedIndex = Index(m));
            Assert.True(Settled(), "not settled: " + ProgramState());
        }

        /// <summary>What the program still awaits and its display states, for a test that timed out.</summary>
        private string ProgramState() =>
            "tbr=" + string.Join(",", p.Field<List<string>>("toBeReceived")) + " ds=" + frmMain.displayState + " drs=" + frmMain.displayRecState
            + " idx=" + frmMain.recordingMeasurementIndex + " st=" + p.Get(m => m.sbMngrStatus.Text)
            + " timers=" + p.Get(m => m.timerRecordingInterval.Enabled + "/" + m.timerRecordingDuration.Enabled);

        /// <summary>
        /// Unlike DeviceJobs.Settled, this does not require the idle status text, which recording
        /// replaces with states such as State_RecordingStopped.
        /// </summary>
        private bool Settled() =>
            p.WaitUntil(m => p.Field<List<string>>("toBeReceived").Count == 0 && frmMain.displayState == frmMain.DisplayStates.StateDone);

        /// <summary>Empties the five recall boxes, then types the given recalls into the first ones.</summary>
        private void TypeRecalls(params string[] recalls)
        {
            p.Run(m =>
            {
                // Only five boxes exist; more than five recalls would throw
                // IndexOutOfRangeException.
                var boxes = new[] { m.txtLtrRecallMeas1, m.txtLtrRecallMeas2, m.txtLtrRecallMeas3, m.txtLtrRecallMeas4, m.txtLtrRecallMeas5 };
                foreach (TextBox box in boxes)
                    box.Text = "";
                for (int i = 0; i < recalls.Length; i++)
                    boxes[i].Text = recalls[i];
            });
        }

        /// <summary>Presses check button n and waits for the device's parameters in the recall-check grid.</summary>
        private string[] Check(int n)
        {
            p.Call("btLtrCheckRecall" + n + "_Click", null, EventArgs.Empty);
            // The check has been answered once the first recall box is enabled again and the
            // program has settled. Row 0 of the grid then holds recall, state, then the device
            // parameters.
            Assert.True(p.WaitUntil(m => m.txtLtrRecallMeas1.Enabled) && Settled(), "recall check not answered");
            return p.Get(m => m.gdvLtrRecallCheck.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue.ToString()).ToArray());
        }

        /// <summary>Plays the user in the program's next file dialog: types the path and presses Save/Open.</summary>
        private void ChooseFile(FileDialog dialog, string path)
        {
            p.DialogHandler = form =>
            {
                // Forms other than this dialog's own are declined, so the handler waits for the
                // right one.
                if (typeof(FileDialog).GetField("form", Any).GetValue(dialog) != form)
                    return false;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
                var button = (Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog);
                // The press is queued, so the dialog acts on it after the handler has returned.
                form.BeginInvoke((Action)button.PerformClick);
                return true;
            };
        }

        /// <summary>
        /// The first six lines are the header: the device name, the recall line, the column titles
        /// and the limit line at index 5. Blank lines are dropped as well.
        /// </summary>
        private string[] DataLines(string csv) =>
            p.Get(m => System.IO.File.ReadAllLines(csv, Encoding.Default)).Skip(6).Where(l => l.Length > 0).ToArray();

        /// <summary>
        /// Fields are separated by ';' and parsed in the current culture. Column 1 holds the values
        /// of charts1 and column 2 those of charts2, as the tests compare them.
        /// </summary>
        private static double[] Column(IEnumerable<string> lines, int i) => lines.Select(l => double.Parse(l.Split(';')[i])).ToArray();

        /// <summary>
        /// Each list holds a chart per slot; a named series is taken when given, otherwise the
        /// first.
        /// </summary>
        private double[] ChartValues(Func<RecordingView, List<Chart>> charts, int slot, string series = null) =>
            p.Get(m =>
            {
                var s = charts(View)[slot].Series;
                return (series == null ? s[0] : s[series]).Points.Select(pt => pt.YValues[0]).ToArray();
            });

        /// <summary>
        /// Recall 1 at the shortest interval, duration 1 h: a locked reading, then one with the
        /// stand-in unlocked; then the duration timer ends the recording.
        /// </summary>
        private string Record()
        {
            Enter();
            TypeRecalls("1");
            p.Run(m =>
            {
                // Shortest interval and one hour of duration; the start then sets the timers to
                // 10000 ms and 3600000 ms (3600 × 1000).
                m.nudLtrIntervalTimeH.Value = 0;
                m.nudLtrIntervalTimeM.Value = 0;
                m.nudLtrIntervalTimeS.Value = m.nudLtrIntervalTimeS.Minimum;
                m.nudLtrDurationTimeD.Value = 0;
                m.nudLtrDurationTimeH.Value = 1;
            });
            // A recording starts only with checked recalls, as
            // WrongRecallsAndStartsWithoutCheckedRecallsAreRefused shows.
            Check(1);
            Directory.CreateDirectory(Dir);
            // The program writes recall 1's data to rec_m1.csv beside the chosen rec.csv; removing
            // it first makes the data lines count from zero.
            string csv = Path.Combine(Dir, "rec_m1.csv");
            System.IO.File.Delete(csv);
            // When a file path is kept from an earlier recording, one No is queued for the box the
            // start then shows.
            if (p.Get(m => m.recordingHandler.RecDataContext.Filepath) != "")
                p.Answers.Enqueue(DialogResult.No);
            ChooseFile(p.Get(m => m.ofdSave), Path.Combine(Dir, "rec.csv"));
            int seen = p.Boxes.Count;
            p.Call("btLtrRecordingStart_Click", null, EventArgs.Empty);
            Assert.Contains(p.BoxesSince(seen), b => b == ": " + Text("Information_RecordingEnterPathFirst") || b.Contains(Text("Question_ReplaceFile")));
            Assert.True(p.Get(m => m.timerRecordingInterval.Enabled && m.timerRecordingInterval.Interval == 10000 && m.timerRecordingDuration.Interval == 3600000));

            Assert.True(p.WaitUntil(m => DataLines(csv).Length == 1), "no first line: " + ProgramState() + " boxes=" + string.Join("|", p.Boxes.Skip(Math.Max(0, p.Boxes.Count - 3))) + " lines=" + System.IO.File.Exists(csv));
            p.Device("state UNLK");
            Assert.True(p.WaitUntil(m => DataLines(csv).Length == 2, 40), "no second line");
            p.Device("state LOCK");
            // Calling the duration tick ends the recording without waiting the hour.
            p.Call("timerRecordingDuration_Tick", null, EventArgs.Empty);
            p.Run(m => m.nudLtrDurationTimeH.Value = 0);
            // Kept in the static field for the open and chart tests of this run.
            return recorded = csv;
        }

        /// <summary>File > Open of the CSV into the slot of the given tab.</summary>
        private void Open(string csv, int tab)
        {
            Enter();
            // Tab n shows slot n - 1: tab 5 gives slot 4, as the assertions of
            // OpenShowsARecordedCsvInTheSelectedTab read.
            p.Run(m => m.tbcLongtermRecording.SelectedIndex = tab);
            ChooseFile(p.Field<OpenFileDialog>("ofdOpen"), csv);
            p.Call("openToolStripMenuItem_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Checking recall 1 fills the grid with its recall, LOCK and five parameters. With two
        /// recalls it raises the interval to 30 s. Each checked button is disabled, and the recalls
        /// reach the measurement parameters in order.
        /// </summary>
        [Fact]
        public void RecallCheckReadsTheDeviceParametersAndRaisesTheInterval()
        {
            Enter();
            TypeRecalls("1", "2");
            p.Run(m => m.nudLtrIntervalTimeS.Value = m.nudLtrIntervalTimeS.Minimum);
            string[] row = Check(1);
            Assert.Equal(new[] { "1", "LOCK" }, row.Take(2));
            Assert.All(row.Skip(2).Take(5), cell => Assert.NotEqual("", cell)); // range, channel, frequency, mode, modulation
            Assert.Equal(30, p.Get(m => m.nudLtrIntervalTimeS.Value)); // two recalls: at least 30 s

            Assert.Equal(new[] { "2", "LOCK" }, Check(2).Take(2));
            Assert.False(p.Get(m => m.btLtrCheckRecall1.Enabled || m.btLtrCheckRecall2.Enabled));
            Assert.Equal(new[] { "1", "2" }, p.Get(m => m.recordingHandler.RecDataContext.MeasurementParametersList.Take(2).Select(r => r.Recall)));
        }

        [Fact]
        public void RecordingAppendsALinePerIntervalToTheCsvAndToTheChartsUntilTheDurationEnds()
        {
            string csv = Record();
            Assert.False(p.Get(m => m.timerRecordingInterval.Enabled || m.timerRecordingDuration.Enabled));
            Assert.Equal(Text("State_RecordingStopped"), p.Get(m => m.sbMngrStatus.Text));
            Assert.Equal("rec_m1.csv", p.Get(m => m.tbcLongtermRecording.TabPages[1].Text));

            string[] lines = p.Get(m => System.IO.File.ReadAllLines(csv, Encoding.Default));
            Assert.Equal("AMA310", lines[0]);
            Assert.StartsWith("1;", lines[2]);
            Assert.StartsWith(ResHandlerRecording.resourceMgr.GetString("TimeStamp_Text") + ";", lines[4]);
            string[] data = DataLines(csv);
            // The second-to-last field is the lock state: 1 for the locked reading, 0 for the
            // unlocked one.
            Assert.Equal(new[] { "1", "0" }, data.Select(l => l.Split(';')).Select(f => f[f.Length - 2])); // state: locked, unlocked
            Assert.Equal(Column(data, 1), ChartValues(v => v.charts1, 0));
            Assert.Equal(Column(data, 2), ChartValues(v => v.charts2, 0));
        }

        [Fact]
        public void OpenShowsARecordedCsvInTheSelectedTab()
        {
            // Reuses this run's recording, or records when the test runs alone.
            string csv = recorded ?? Record();
            string[] data = DataLines(csv);
            Open(csv, 5);
            Assert.Equal(5, p.Get(m => m.tbcLongtermRecording.SelectedIndex));
            Assert.Equal("rec_m1.csv", p.Get(m => m.tbcLongtermRecording.TabPages[5].Text));
            Assert.Equal("1", p.Get(m => m.recordingHandler.RecDataContext.MeasurementParametersList[4].Recall));
            Assert.Equal(Column(data, 1), ChartValues(v => v.charts1, 4));
            Assert.Equal(Column(data, 2), ChartValues(v => v.charts2, 4));
        }

        private static void Mouse(Control chart, string method, double x)
        {
            // Invokes Control's protected mouse handler with the left button at fraction x of the
            // width, halfway down.
            typeof(Control).GetMethod(method, Any).Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)(chart.Width * x), chart.Height / 2, 0) });
        }

        [Fact]
        public void ChartsShareCursorAndZoomAndTheDetailLimitSelectsPointsAndGoesIntoTheCsv()
        {
            string csv = recorded ?? Record();
            string[] data = DataLines(csv);
            double[] levels = Column(data, 1);
            Open(csv, 4);
            // Tab 4, so slot 3: the buttons btLtrMeas4… belong to these charts.
            const int slot = 3;
            Chart[] Charts(RecordingView v) => new[] { v.charts1, v.charts2, v.charts3, v.charts4, v.charts5 }.Select(c => c[slot]).ToArray();
            Chart[] Shown() => Charts(View).Where(c => c.Visible).ToArray(); // the charts of the recording's mode

            // a click places the cursor on the charts of the tab, each on the same sample; a drag zooms them all
            p.Run(m => { Charts(View)[0].Refresh(); Mouse(Charts(View)[0], "OnMouseDown", 0.5); Mouse(Charts(View)[0], "OnMouseUp", 0.5); });
            // The sample times of slot 3, as OLE dates, which is the unit of the cursor position.
            double[] times = p.Get(m => m.recordingHandler.GetMeasDataContext(slot).PointsMeasLevel.Select(pt => pt.DataPointX.ToOADate()).ToArray());
            Assert.True(p.WaitUntil(m => Shown().All(c => times.Contains(c.ChartAreas[0].CursorX.Position)) &&
                Shown().Select(c => c.ChartAreas[0].CursorX.Position).Distinct().Count() == 1, 5), "cursors not on one sample");
            p.Run(m => { Mouse(Charts(View)[0], "OnMouseDown", 0.3); Mouse(Charts(View)[0], "OnMouseMove", 0.7); Mouse(Charts(View)[0], "OnMouseUp", 0.7); });
            // A drag on one chart zooms all five of the slot, hidden ones included.
            Assert.All(p.Get(m => Charts(View).Select(c => c.ChartAreas[0].AxisX.ScaleView.IsZoomed).ToArray()), z => Assert.True(z));
            // zoomed plots are a little lower (room for the zoom button), all the same
            float[] heights = p.Get(m => Shown().Select(c => c.ChartAreas[0].InnerPlotPosition.Height).ToArray());
            // Heights are percent of the chart, so they must lie between 10 and 100.
            Assert.InRange(heights[0], 10, 100);
            Assert.All(heights, h => Assert.Equal(heights[0], h));

            // "..." of the level chart: a bad limit is refused, a good one selects below/above it
            p.Run(m => m.btLtrMeas4Chart1Det.PerformClick());
            RecordingChartForm form = p.Get(m => m.recChartForm);
            T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();
            // Return in the limit box applies the text through the form's private key handler.
            void Limit(string text) => p.Run(m =>
            {
                Find<TextBox>("txtlLtrCFLimit").Text = text;
                typeof(RecordingChartForm).GetMethod("txtlLtrCFLimit_KeyDown", Any).Invoke(form, new object[] { null, new KeyEventArgs(Keys.Return) });
            });
            // Checking a radio button changes the selection, whose Y values are then read.
            double[] Selected(string radio) => p.Get(m => { Find<RadioButton>(radio).Checked = true; return form.PointsSelection.Select(s => s.DataPointY).ToArray(); });
            int seen = p.Boxes.Count;
            Limit("abc");
            Assert.Equal(new[] { "Error Setting Limit: " + ResHandlerRecording.resourceMgr.GetString("Exception_NotValidValue") }, p.BoxesSince(seen));
            // With the maximum as the limit, below takes every level and above only the levels
            // equal to the maximum, so below includes the limit itself.
            double limit = levels.Max();
            Limit(limit.ToString());
            Assert.Equal(levels, Selected("rbLtrCFBelowLimit"));
            Assert.Equal(levels.Where(y => y >= limit), Selected("rbLtrCFAboveLimit"));

            // opening the S/N-MER details closes the level window, which writes its limit to the chart and the CSV
            p.Run(m => m.btLtrMeas4Chart2Det.PerformClick());
            Assert.Equal(levels.Select(y => limit), ChartValues(v => v.charts1, slot, "Limit"));
            // Index 5 is the limit line of the header.
            Assert.Equal("Limit:;" + limit + ";", p.Get(m => System.IO.File.ReadAllLines(csv, Encoding.Default))[5]);
            form = p.Get(m => m.recChartForm);
            Assert.Equal(Column(data, 2).Where(y => y <= 0), Selected("rbLtrCFUnlocked")); // digital: the unlocked reading's MER 0
            p.Run(m => m.recChartForm.Close());
        }

        [Fact]
        public void WrongRecallsAndStartsWithoutCheckedRecallsAreRefused()
        {
            Enter();
            int seen = p.Boxes.Count;
            // Three entries in box 3, "300", "x" and "99999999999", are each refused when checked.
            TypeRecalls("", "", "300");
            p.Call("btLtrCheckRecall3_Click", null, EventArgs.Empty);
            TypeRecalls("", "", "x");
            p.Call("btLtrCheckRecall3_Click", null, EventArgs.Empty);
            TypeRecalls("", "", "99999999999");
            p.Call("btLtrCheckRecall3_Click", null, EventArgs.Empty);
            Assert.Equal(3, p.BoxesSince(seen).Count(b => b.StartsWith("Error Entering Recall: ")));

            // No recall at all gives the missing-recall error. Recall 5 typed but not checked
            // gives the missing-check error, naming box 2. Neither starts the interval timer.
            TypeRecalls();
            p.Call("btLtrRecordingStart_Click", null, EventArgs.Empty);
            TypeRecalls("", "5");
            p.Call("btLtrRecordingStart_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Error Missing Recall: " + Text("Error_NoRecallEntryForRec"),
                "Error Missing Check: " + Text("Error_NotAllRecallsChecked_1") + 2 + Text("Error_NotAllRecallsChecked_2") }, p.BoxesSince(seen).Skip(3));
            Assert.False(p.Get(m => m.timerRecordingInterval.Enabled));
        }
    }
}
