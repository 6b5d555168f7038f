/*
 * Drives the program's classes directly: frmMain's private handlers and fields are reached by
 * reflection instead of through the program's startup. The tests cover tuning memory editing,
 * encoding and the .mem round trip, channel table export, load and validation, data log merging,
 * and the users file. Tests needing a window go through WithMainWindow, which closes every other
 * form on a timer, records its caption, and afterwards resets frmMain's statics and the resource
 * managers. Values pass between calls through static state such as TuningMemory's table and buffer
 * and AmaChannel's lists, so the order of calls in each test matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using File = System.IO.File;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using solnelio.AmaElements;
using solnelio.AMAManagement;
using solnelio.SNMPManager;
using Xunit;

namespace solnelio.Tests
{
    public class ProgramClassesTests
    {
        /// <summary>
        /// `??=` keeps a manager that is already set and installs the key-name one only when none
        /// is set, so message lookups never meet a null manager.
        /// </summary>
        public ProgramClassesTests()
        {
            ResHandlerAmaElements.resourceMgr ??= new AmaElementsTests.KeyNames();
        }

        /// <summary>
        /// Creates the shared classes-tests folder when needed; WriteAllLines replaces a file of
        /// the same name, so tests reusing names such as log1.csv start from their own lines, and
        /// with no lines the file is empty.
        /// </summary>
        static string TempFile(string name, params string[] lines)
        {
            string dir = Path.Combine(Path.GetTempPath(), "classes-tests");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// Reads the expected text from frmMain's static resource manager; the asserts use
        /// StartsWith, so text appended after the message does not matter.
        /// </summary>
        static string Message(string key) => frmMain.m_ResourceManager.GetString(key);

        /// <summary>
        /// Finds instance methods only, public or not; GetMethod throws AmbiguousMatchException on
        /// an overloaded name, and Invoke wraps anything the method throws in
        /// TargetInvocationException.
        /// </summary>
        static object Call(Type type, object target, string name, params object[] args) =>
            type.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        /// <summary>
        /// Only instance fields are found, which is why the static channelTab needs its own lookup
        /// in WithMainWindow.
        /// </summary>
        static T Field<T>(frmMain main, string name) =>
            (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);

        /// <summary>
        /// Runs body with a main window; the captions of the message boxes it shows are noted and
        /// the boxes closed. The library texts and frmMain's statics are put back afterwards.
        /// </summary>
        static void WithMainWindow(Action<frmMain, List<string>> body)
        {
            // Saved so that whatever frmMain or the body sets these managers to is undone in the
            // finally block.
            var texts = ResHandlerAmaElements.resourceMgr;
            var chaTabTexts = solnelio.ChaTabElements.ResHandlerChaTabElements.resourceMgr;
            var boxes = new List<string>();
            // A WinForms timer ticks only while the UI thread pumps messages, during
            // Application.DoEvents or a message box's modal loop, so boxes shown by the code under
            // test are closed and counted there.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the forms first, because Close removes a form from
                // Application.OpenForms while the loop runs.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is frmMain)).ToList())
                {
                    boxes.Add(box.Text);
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                // using disposes the window even when body throws; the finally then clears the
                // statics.
                using (var main = new frmMain())
                {
                    body(main, boxes);
                }
            }
            finally
            {
                timer.Dispose();
                // Clearing these statics keeps one window's state from carrying into the next
                // window made by another test.
                typeof(frmMain).GetField("channelTab", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                frmMain.updateRowPool = null;
                frmMain.validateTextBox = null;
                frmMain.tabStopClicked = null;
                ResHandlerAmaElements.resourceMgr = texts;
                solnelio.ChaTabElements.ResHandlerChaTabElements.resourceMgr = chaTabTexts;
            }
        }

        /// <summary>
        /// The tuning memory job through the main window: a click opens a cell's editor, a range
        /// and input chosen build the row's columns, Tab moves on to the frequency; a frequency is
        /// checked (refused or taken and formatted); the changes are undone and redone in order;
        /// the check finds the row complete.
        /// </summary>
        [Fact]
        public void TuningMemoryIsEditedInPlaceCheckedAndUndone()
        {
            WithMainWindow((main, boxes) =>
            {
                main.Show();
                Call(typeof(frmMain), main, "tuningMemoryToolStripMenuItem_Click", main, EventArgs.Empty);
                var view = Field<TuningMemoryListView>(main, "lvwTuningMemory");
                // The editors are the only ComboBox and TextBox in the view's parent; Single fails
                // if another appears.
                var combo = view.Parent.Controls.OfType<ComboBox>().Single();
                var box = view.Parent.Controls.OfType<TextBox>().Single();
                // Subitem 4 of the first row is the frequency column.
                Func<string> frequency = () => view.Items[0].SubItems[4].Text;
                // x is the row's left edge plus the widths of the columns before col plus 5
                // pixels; with two 60-pixel columns before it, col 2 gives Left + 125. Down then
                // up, then DoEvents lets the editor appear.
                Action<int> click = col =>
                {
                    Rectangle row = view.Items[0].GetBounds(ItemBoundsPortion.Entire);
                    int x = row.Left + view.Columns.Cast<ColumnHeader>().Take(col).Sum(c => c.Width) + 5;
                    var e = new MouseEventArgs(MouseButtons.Left, 1, x, row.Top + row.Height / 2, 0);
                    Call(typeof(frmMain), main, "lvwTuningMemory_MouseDown", view, e);
                    Call(typeof(frmMain), main, "lvwTuningMemory_MouseUp", view, e);
                    Application.DoEvents();
                };

                click(2);
                // The range is chosen by its table text; HideControls then ends the combo edit
                // before the next cell is clicked.
                combo.SelectedIndex = combo.Items.IndexOf(AmaRange.TableElement("FM"));
                view.HideControls();
                click(3);
                combo.SelectedIndex = combo.Items.IndexOf(AmaInputSource.TableElement("COAX"));
                // Tab in the editor's KeyDown writes the input source into column 3 and moves to
                // the frequency, whose editor is the TextBox.
                Call(typeof(DefaultListView), view, "editor_KeyDown", combo, new KeyEventArgs(Keys.Tab));
                Application.DoEvents();
                Assert.True(box.Visible);
                Assert.Equal(AmaInputSource.TableElement("COAX"), view.Items[0].SubItems[3].Text);

                // "abc" is refused when the editor closes: the cell stays empty and one message
                // box is shown and closed by the timer.
                box.Text = "abc";
                view.HideControls();
                Assert.Equal("", frequency());
                Assert.Single(boxes);
                click(4);
                box.Text = "98.5MHz";
                view.HideControls();
                Assert.Equal("98.500MHz", frequency());

                // Each undo reverts one change: first the frequency, then the input source. The
                // refused "abc" added no step, since the second undo already reaches column 3. Two
                // redos bring back both changes.
                Call(typeof(frmMain), main, "cmUndo_Click", main, EventArgs.Empty);
                Assert.Equal("", frequency());
                Call(typeof(frmMain), main, "cmUndo_Click", main, EventArgs.Empty);
                Assert.Equal("", view.Items[0].SubItems[3].Text);
                Call(typeof(frmMain), main, "cmRedo_Click", main, EventArgs.Empty);
                Call(typeof(frmMain), main, "cmRedo_Click", main, EventArgs.Empty);
                Assert.Equal("98.500MHz", frequency());

                // Last is used because the box from the refused frequency is still in the list.
                Call(typeof(frmMain), main, "tuningMemoryCheck_Click", main, EventArgs.Empty);
                Assert.Equal(Message("Information_TuningMemDataCompleteCaption"), boxes.Last());
                // Reset before Close, so closing does not treat the edits as unsaved changes.
                view.ContentChanged = false;
                main.Close();
            });
        }

        /// <summary>
        /// Rows of the tuning memory editor become stations of the tuning memory: a complete FM row
        /// is encoded with its range and frequency, an empty row as empty, a TV row with only
        /// analog/digital chosen is incomplete.
        /// </summary>
        [Fact]
        public void TuningMemoryEditorRowsGoIntoTheTuningMemory()
        {
            var view = new TuningMemoryListView();
            // The view is built here without frmMain's setup, so its 22 columns are added by hand;
            // ClearLvwTuningMem then gives it its rows, at least three since Items[2] is used.
            for (int i = 0; i < 22; i++)
                view.Columns.Add("", 60);
            view.ClearLvwTuningMem();
            // Subitems follow the row's first cell in columns 1 to 5: marker, range, input,
            // frequency, voltage. Row 1 stays empty; row 2 is TV with analog/digital in column 4
            // and nothing after.
            view.Items[0].SubItems.AddRange(new[] { " ", AmaRange.TableElement("FM"), AmaInputSource.TableElement("COAX"), "98.500MHz",
                AmaRemoteSupplyVoltage.TableElement(AmaRemoteSupplyVoltage.Values[0]) });
            view.Items[2].SubItems.AddRange(new[] { "*", AmaRange.TableElement("TV"), AmaInputSource.TableElement("COAX"), AmaAnaDig.TableElement("DIG") });

            var memory = new TuningMemory();
            // ClearAll empties the static station table; GetLvwTuningMemData fills it from the
            // rows, and ConvertTuningMemoryToStream packs it into bytes per station.
            TuningMemory.ClearAll();
            view.GetLvwTuningMemData();
            memory.ConvertTuningMemoryToStream();
            byte[] fm = memory.GetTuningMemFromTable(0);
            // Bits 4 to 6 of byte 0 hold the range; bytes 1 to 3 little-endian, top bit masked,
            // hold the frequency: 98500 = 0x0180C4, so bytes 1 to 3 are 0xC4, 0x80, 0x01.
            Assert.Equal((int)AmaRange.amaRanges.FM, (fm[0] >> 4) & 7);
            Assert.Equal(98500, (fm[1] | fm[2] << 8 | fm[3] << 16) & 0x7FFFFF);
            // Station 1 came from the empty row, and bit 0 of its first byte is set; a filled
            // station has it clear.
            Assert.Equal(1, memory.GetTuningMemFromTable(1)[0] & 1);
            // CheckDataCompleteRow sets row and col by ref; only its return value is checked here.
            int row = -1, col = -1;
            Assert.True(memory.CheckDataCompleteRow(0, ref row, ref col));
            Assert.False(memory.CheckDataCompleteRow(2, ref row, ref col));
        }

        /// <summary>
        /// A station written by ConvertTuningMemoryToStream lands in its bit fields (empty flag,
        /// range, frequency) and reads back from a .mem file unchanged.
        /// </summary>
        [Fact]
        public void TuningMemoryStationKeepsItsBitFieldsThroughAMemFile()
        {
            var memory = new TuningMemory();
            // Columns 1 to 5 of station 0 are set like the editor's columns, with 98500 in the
            // first frequency unit.
            TuningMemory.SetElement(0, 1, new AmaMemCellNotProtected(1));
            TuningMemory.SetElement(0, 2, new AmaRange((int)AmaRange.amaRanges.FM));
            TuningMemory.SetElement(0, 3, new AmaInputSource(1));
            TuningMemory.SetElement(0, 4, new AmaFrequency(98500, AmaFrequency.FreqUnits[0]));
            TuningMemory.SetElement(0, 5, new AmaRemoteSupplyVoltage(0));
            // The other stations get only column 1 set, nothing else.
            for (int i = 1; i < TuningMemory.MAXSTATIONS; i++)
                TuningMemory.SetElement(i, 1, new AmaMemCellNotProtected(1));
            memory.ConvertTuningMemoryToStream();
            byte[] station = memory.GetTuningMemFromTable(0);

            // Filled station: empty flag clear, range FM, frequency 98500, packed as in the test
            // above.
            Assert.Equal(0, station[0] & 1);
            Assert.Equal((int)AmaRange.amaRanges.FM, (station[0] >> 4) & 7);
            Assert.Equal(98500, (station[1] | station[2] << 8 | station[3] << 16) & 0x7FFFFF);

            // The file is a six-byte header followed by TuningMemBuffer as it stands after the
            // conversion.
            string path = Path.Combine(Path.GetTempPath(), "classes-tests.mem");
            using (var fs = File.Create(path))
            {
                fs.Write(new byte[] { (byte)'A', (byte)'M', (byte)'A', (byte)'3', (byte)'1', (byte)'0' }, 0, 6);
                fs.Write(TuningMemory.TuningMemBuffer, 0, TuningMemory.TuningMemBuffer.Length);
            }
            // The loaded data is converted afresh, and station 0's bytes must equal those captured
            // before writing.
            var loaded = new TuningMemory(new FileInfo(path));
            loaded.ConvertTuningMemoryToStream();
            Assert.Equal(station, loaded.GetTuningMemFromTable(0));
        }

        /// <summary>
        /// A channel table exported by the editor as a .cha file and loaded for tuning gives the
        /// user channel lists by type (prefix C, S, D): picture carriers for analog, centre
        /// frequencies for digital, in hundredths of a MHz like the built-in tables.
        /// </summary>
        [Fact]
        public void ChannelTableExportedByTheEditorIsLoadedForTuning()
        {
            WithMainWindow((main, boxes) =>
            {
                var view = Field<ChannelTableListView>(main, "lvwChannelTable");
                // Row 3 is empty and adds no channel; S11 has a picture carrier of 231.25 and C21
                // a centre of 474.00.
                view.Items.Clear();
                view.Items.Add(new ListViewItem(new[] { "1", "S11", "231.25MHz", "234.00MHz", "7MHz" }));
                view.Items.Add(new ListViewItem(new[] { "2", "C21", "471.25MHz", "474.00MHz", "8MHz" }));
                view.Items.Add(new ListViewItem(new[] { "3", "", "", "", "" }));
                // An empty file is made as the export target; loading it through ofdLoad_FileOk
                // acts as if it were picked in the open dialog.
                string path = TempFile("user.cha");
                Call(typeof(frmMain), main, "exportChannelTable", new FileInfo(path));
                var load = Field<OpenFileDialog>(main, "ofdLoad");
                load.FileName = path;
                Call(typeof(frmMain), main, "ofdLoad_FileOk", load, new CancelEventArgs());

                // With these arguments only C21 is listed, at 474.00 MHz × 100 = "47400"; the next
                // call gives S11 at 231.25 × 100 = "23125".
                ChannelTables.BuildChannels(1, 5, 0);
                Assert.Equal(new[] { "C21" }, AmaChannel.AmaChannelNames);
                Assert.Equal(new[] { "47400" }, AmaChannel.AmaChannelFrequencies);
                ChannelTables.BuildChannels(0, 5, 1);
                Assert.Equal(new[] { "S11" }, AmaChannel.AmaChannelNames);
                Assert.Equal(new[] { "23125" }, AmaChannel.AmaChannelFrequencies);
                Assert.Empty(boxes);
            });
        }

        /// <summary>
        /// Each .cha breaks one rule: four fields, a missing value, an unparsable number, a
        /// repeated name, or a falling frequency column. In the last case column 3 rises (471.25 to
        /// 479.25) but column 4 falls (482.00 to 474.00).
        /// </summary>
        [Theory]
        [InlineData("Error_NoCHAFile", "1;C21;471.25;474.00")]
        [InlineData("Exception_ValueMissingInRow", "1;C21;471.25;;8")]
        [InlineData("Exception_ProblemDataConvertion", "1;C21;471,25x;474.00;8")]
        [InlineData("Exception_ChaNameExistsAlready", "1;C21;471.25;474.00;8", "2;C21;479.25;482.00;8")]
        [InlineData("Exception_NoRisingFrequs", "1;C21;471.25;482.00;8", "2;C22;479.25;474.00;8")]
        public void ChannelTableFileBreakingARuleIsRefused(string key, params string[] lines)
        {
            string path = TempFile("bad.cha", lines);
            // Assert.Throws needs exactly Exception, not a subclass, and the message must start
            // with the key's text.
            var ex = Assert.Throws<Exception>(() => new ChannelTable(new FileInfo(path)));
            Assert.StartsWith(Message(key), ex.Message);
        }

        /// <summary>
        /// The data log viewer shows the files merged in name order, their shared first line once,
        /// without empty lines.
        /// </summary>
        [Fact]
        public void DataLogViewerShowsTheFilesMergedInNameOrder()
        {
            // b is created first and passed first, so the expected order comes from the file names
            // alone. The trailing empty line of log1 is dropped, and the shared header appears
            // once.
            string b = TempFile("log2.csv", "Time;Level", "10:01;57.0");
            string a = TempFile("log1.csv", "Time;Level", "10:00;56.8", "");
            WithMainWindow((main, boxes) =>
            {
                var worker = new BackgroundWorker();
                // Both handlers run on this thread, so no background thread is involved; DoWork's
                // argument is the file list.
                Call(typeof(frmMain), main, "bgwDataLogMerger_DoWork", worker, new DoWorkEventArgs(new[] { b, a }));
                Call(typeof(frmMain), main, "bgwDataLogMerger_RunWorkerCompleted", worker, new RunWorkerCompletedEventArgs(null, null, false));
                // Cells are joined with ";" so the rows can be compared with the lines written to
                // the files.
                var rows = Field<DataLogViewerListView>(main, "lvwDataLogViewer").Items.Cast<ListViewItem>()
                    .Select(item => string.Join(";", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text)));
                Assert.Equal(new[] { "Time;Level", "10:00;56.8", "10:01;57.0" }, rows);
                Assert.Empty(boxes);
            });
        }

        /// <summary>
        /// A merge asked to stop ends with nothing merged; other files than .csv and too many files
        /// are refused.
        /// </summary>
        [Fact]
        public void DataLogMergeStopsOnRequestAndRefusesWrongFiles()
        {
            string a = TempFile("log1.csv", "Time;Level", "10:00;56.8");
            var log = new DataLog(new[] { a });
            var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            // CancelAsync before Merge sets CancellationPending, which needs
            // WorkerSupportsCancellation; Merge sees it, sets args.Cancel and keeps no table.
            worker.CancelAsync();
            var args = new DoWorkEventArgs(null);
            log.Merge(worker, args, new[] { a });
            Assert.True(args.Cancel);
            Assert.Null(log.GetChannelTableFromFile(0));

            string txt = TempFile("log.txt", "x");
            // With a null worker and null args the file checks still run: a .txt among the files,
            // or MAXFILES + 1 files, throws.
            var ex = Assert.Throws<Exception>(() => log.Merge(null, null, new[] { a, txt }));
            Assert.StartsWith(Message("Error_NoCsvFile"), ex.Message);
            ex = Assert.Throws<Exception>(() => log.Merge(null, null, Enumerable.Repeat(a, DataLog.MAXFILES + 1).ToArray()));
            Assert.StartsWith(Message("Error_TooManyFilesSelected_1"), ex.Message);
        }

        /// <summary>
        /// The users and their hashed passwords come back from users.xml; the user list of the
        /// user dialog shows their login names.
        /// </summary>
        [Fact]
        public void UsersFileKeepsTheUsersAndTheUserListShowsTheirNames()
        {
            var logins = new Logins();
            // The chilli is stored as text, and the hash is made from the password and its numeric
            // value.
            logins.admin = new AMAUser { loginname = "admin", chilli = "5", password = DefaultLogin.CreateHash("adminpass", 5) };
            logins.user.Add(new AMAUser { loginname = "anna", chilli = "7", password = DefaultLogin.CreateHash("annapass1", 7) });
            logins.user.Add(new AMAUser { loginname = "ben", chilli = "9", password = DefaultLogin.CreateHash("benpass12", 9) });
            using (var login = new DefaultLogin())
            {
                // users.xml is written, then read back by ref; rehashing with the read chilli must
                // give the stored hash.
                login.CreateNewUsersFile(logins);
                Logins read = null;
                login.GetCurrentLoginData(ref read);
                Assert.Equal(DefaultLogin.CreateHash("benpass12", short.Parse(read.user[1].chilli)), read.user[1].password);
            }
            // The dialog lists the users from the file just written, not the administrator.
            using (var form = new frmEditUser())
            {
                var list = (ListBox)form.Controls.Find("lbxUsers", true)[0];
                Assert.Equal(new[] { "anna", "ben" }, list.Items.Cast<object>().Select(o => o.ToString()));
            }
        }
    }
}
