using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using File = System.IO.File;
using solnelio.AMAManagement;
using solnelio.SNMPManager;
using Xunit;

namespace solnelio.Tests
{
    /// <summary>The user channel table editor, loading it for tuning, and the data log viewer.</summary>
    [Collection("Program")]
    public class JobsChannelTableTests
    {
        /// <summary>
        /// One session serves the whole "Program" collection, so each test starts from the state
        /// the previous test left in the form.
        /// </summary>
        private readonly ProgramSession p;

        public JobsChannelTableTests(ProgramSession session) { p = session; }

        /// <summary>
        /// Expected messages are looked up through the form's own resource manager, so they match
        /// whatever texts are loaded.
        /// </summary>
        static string Text(string key) => frmMain.m_ResourceManager.GetString(key);

        /// <summary>
        /// Every file goes into one temp subfolder; called without lines, it deletes the file so a
        /// later export can be checked from scratch.
        /// </summary>
        static string TempFile(string name, params string[] lines)
        {
            string dir = Path.Combine(Path.GetTempPath(), "jobs-chatab");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            if (lines.Length > 0)
                File.WriteAllLines(path, lines);
            else
                File.Delete(path);
            return path;
        }

        /// <summary>Plays the user in the next file dialog: types the name(s) and presses Open or Save.</summary>
        void FileDialog(string names)
        {
            // The handler sees each form that opens; it returns false for any form without a
            // FileDialog owner and so leaves that form to other handlers.
            p.DialogHandler = form =>
            {
                // A file dialog's form points to its FileDialog through the private "owner" field;
                // for other forms this is null.
                var owner = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as FileDialog;
                if (owner == null)
                    return false;
                Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
                ((ComboBox)field("fileNameComboBox")).Text = names;
                // BeginInvoke delays the click until the handler has returned and the dialog is
                // handling messages.
                form.BeginInvoke((Action)(() => ((Button)field("openSaveButton")).PerformClick()));
                return true;
            };
        }

        ChannelTableListView Table => p.Field<ChannelTableListView>("lvwChannelTable");

        /// <summary>
        /// Runs on the UI thread; the first cell is the row number, e.g.
        /// "1;C21;471.25MHz;474.00MHz;8MHz".
        /// </summary>
        string[] Rows(ListView view) => p.Get(m => view.Items.Cast<ListViewItem>()
            .Select(item => string.Join(";", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text))).ToArray());

        /// <summary>A mouse click (left or right) on a cell of the channel table.</summary>
        void Click(int row, int col, MouseButtons button = MouseButtons.Left)
        {
            var view = Table;
            // x is the row's left edge plus the widths of the columns before col plus 5 px; e.g.
            // col 2 with columns 40 and 60 px wide gives left + 105. y is the middle of the row.
            var e = p.Get(m =>
            {
                Rectangle bounds = view.Items[row].GetBounds(ItemBoundsPortion.Entire);
                int x = bounds.Left + view.Columns.Cast<ColumnHeader>().Take(col).Sum(c => c.Width) + 5;
                return new MouseEventArgs(button, 1, x, bounds.Top + bounds.Height / 2, 0);
            });
            // Down and up are sent at the same point, so the table sees a click and not a drag.
            p.Call("lvwChannelTable_MouseDown", view, e);
            p.Call("lvwChannelTable_MouseUp", view, e);
        }

        /// <summary>Clicks a cell, enters the text (picks it in a combo box) and ends the edit with Enter.</summary>
        void Enter(int row, int col, string text)
        {
            Click(row, col);
            var view = Table;
            p.Run(m =>
            {
                // Single throws when there is no visible editor or more than one, so a cell that
                // failed to open fails the test here.
                Control editor = view.Parent.Controls.Cast<Control>().Single(c => c.Visible && (c is TextBox || c is ComboBox));
                // A combo box is set by its exact item text; a text that is not in the list gives
                // index -1 and leaves no selection.
                if (editor is ComboBox combo)
                    combo.SelectedIndex = combo.Items.IndexOf(text);
                else
                    editor.Text = text;
                // The private editor_KeyDown handler receives Enter, which ends the edit just as
                // the key would.
                typeof(DefaultListView).GetMethod("editor_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(view, new object[] { editor, new KeyEventArgs(Keys.Enter) });
            });
        }

        /// <summary>The message box a step shows ("caption: text"), null when none.</summary>
        string Box(Action step)
        {
            int seen = p.Boxes.Count;
            step();
            // Repeats of the same message count once; SingleOrDefault returns null when there was
            // no box and throws when there were two different boxes.
            return p.BoxesSince(seen).Distinct().SingleOrDefault();
        }

        /// <summary>Right click on a row, then the context menu's item.</summary>
        void Menu(int row, string handler)
        {
            // The right click selects the row that the menu then acts on.
            Click(row, 1, MouseButtons.Right);
            var cancel = new System.ComponentModel.CancelEventArgs();
            p.Call("cmListView_Opening", null, cancel);
            // A cancelled Opening would leave the menu closed and its handler without a target
            // row.
            Assert.False(cancel.Cancel);
            p.Call(handler, null, EventArgs.Empty);
        }

        /// <summary>Remote control with the device stand-in selected (found by discovery if not listed) and held by this user.</summary>
        void Connect()
        {
            p.Call("remoteControlToolStripMenuItem_Click", null, EventArgs.Empty);
            var agents = p.Control<ListBox>("lbxAgents");
            Func<frmMain, int> index = m => agents.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("127.0.0.1 ");
            if (p.Get(index) < 0)
            {
                // Answers Yes to the question that the refresh asks.
                p.Answers.Enqueue(DialogResult.Yes);
                p.Call("lnkRefreshAgents_LinkClicked", null, null);
                // Discovery runs in the background, so the test polls for up to 20 seconds.
                Assert.True(p.WaitUntil(m => index(m) >= 0, 20), "stand-in not found");
            }
            // The index is set only when it differs, so an agent already selected is not selected
            // again.
            p.Run(m => { if (agents.SelectedIndex != index(m)) agents.SelectedIndex = index(m); });
            Assert.True(Settled() && p.WaitUntil(m => m.Controls.Find("lblAmaCurrentRemoteUser", true)[0].Text == ProgramSession.User), "not connected");
        }

        /// <summary>
        /// Settled means no answers are pending in toBeReceived and the display has reached
        /// StateDone.
        /// </summary>
        bool Settled() => p.WaitUntil(m => p.Field<System.Collections.Generic.List<string>>("toBeReceived").Count == 0 && p.Field<object>("displayState").ToString() == "StateDone");

        /// <summary>Picks an entry of a remote-control combo box, as the user does, and waits for the device's answer.</summary>
        void Choose(string combo, int index)
        {
            p.Run(m => p.Control<ComboBox>(combo).SelectedIndex = index);
            Assert.True(Settled(), combo + " not settled");
        }

        string[] Items(string combo) => p.Get(m => p.Control<ComboBox>(combo).Items.Cast<object>().Select(i => i.ToString()).ToArray());

        /// <summary>A value of the device stand-in, read by an SNMP GET.</summary>
        static string DeviceValue(string oid)
        {
            // Sends a single GET to UDP port 161 and decodes the first variable of the reply;
            // Receive throws if nothing arrives within 5 s.
            var get = new Dart.Snmp.GetMessage();
            get.Variables.Add(new Dart.Snmp.Variable(oid, null));
            using (var udp = new System.Net.Sockets.UdpClient("127.0.0.1", 161))
            {
                udp.Client.ReceiveTimeout = 5000;
                byte[] request = get.Encode();
                udp.Send(request, request.Length);
                var from = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
                byte[] answer = udp.Receive(ref from);
                return Dart.Snmp.MessageBase.Decode(answer, answer.Length, from, null).Variables[0].Value.ToString();
            }
        }

        /// <summary>
        /// Opens the editor with File &gt; New and fills columns 1 to 4 of each row; column 0 holds
        /// the row number, hence rows[row][col - 1].
        /// </summary>
        void NewTable(params string[][] rows)
        {
            p.Call("channelTableToolStripMenuItem_Click", null, EventArgs.Empty);
            p.Call("newToolStripMenuItem_Click", null, EventArgs.Empty);
            for (int row = 0; row < rows.Length; row++)
                for (int col = 1; col <= 4; col++)
                    Enter(row, col, rows[row][col - 1]);
        }

        [Fact]
        public void ChannelTableIsEditedRowsCopiedPastedDeletedAndUndone()
        {
            int seen = p.Boxes.Count;
            // Entries are normalised: "c22" becomes "C22", "474" becomes "474.00MHz", and an empty
            // row always follows the last filled row.
            NewTable(new[] { "C21", "471.25", "474", "8MHz" }, new[] { "c22", "479.25MHz", "482.00", "8MHz" });
            Assert.Equal(new[] { "1;C21;471.25MHz;474.00MHz;8MHz", "2;C22;479.25MHz;482.00MHz;8MHz", "3;;;;" }, Rows(Table));

            // Right click on row 1, Copy; right click on the empty row 3, Paste (confirmed).
            Menu(0, "cmCopyRow_Click");
            // Confirms the question that Paste asks before it overwrites a row.
            p.Answers.Enqueue(DialogResult.OK);
            Menu(2, "cmPasteRow_Click");
            Assert.Equal(new[] { "1;C21;471.25MHz;474.00MHz;8MHz", "2;C22;479.25MHz;482.00MHz;8MHz", "3;C21;471.25MHz;474.00MHz;8MHz", "4;;;;" }, Rows(Table));
            // The paste confirmation is the only distinct box shown so far.
            Assert.StartsWith(Text("Information_CaptionPasteRow") + ": ", p.BoxesSince(seen).Distinct().Single());

            // Row 3 selected, Delete; then Undo brings it back and Redo removes it again.
            p.Run(m => Table.Items[2].Selected = Table.Items[2].Focused = true);
            Menu(2, "cmDeleteRow_Click");
            // Deleting row 3 leaves the empty row, renumbered 3.
            string[] deleted = { "1;C21;471.25MHz;474.00MHz;8MHz", "2;C22;479.25MHz;482.00MHz;8MHz", "3;;;;" };
            Assert.Equal(deleted, Rows(Table));
            Menu(0, "cmUndo_Click");
            Assert.Equal("3;C21;471.25MHz;474.00MHz;8MHz", Rows(Table)[2]);
            Menu(0, "cmRedo_Click");
            Assert.Equal(deleted, Rows(Table));
            // Delete, Undo and Redo show no box of their own; the paste box is still the only one.
            Assert.Single(p.BoxesSince(seen).Distinct());

            // Undone again, rows 1 and 2 selected and dragged by their ID into the lower half of row 3 keep their order.
            Menu(0, "cmUndo_Click");
            var view = Table;
            // After Undo the rows are C21, C22, C21 and an empty row; rows 1 and 2 are selected
            // and their bounds taken together with row 3's.
            Rectangle[] bounds = p.Get(m =>
            {
                view.SelectedItems.Clear();
                view.Items[0].Selected = view.Items[1].Selected = true;
                return new[] { view.Items[0].GetBounds(ItemBoundsPortion.Entire), view.Items[2].GetBounds(ItemBoundsPortion.Entire) };
            });
            p.Call("lvwChannelTable_MouseDown", view, new MouseEventArgs(MouseButtons.Left, 1, bounds[0].Left + 5, bounds[0].Top + bounds[0].Height / 2, 0));
            // Releasing 2 px above the bottom of row 3 drops into its lower half, so the dragged
            // rows go after row 3: C21 (row 3), then C21, C22.
            p.Call("lvwChannelTable_MouseUp", view, new MouseEventArgs(MouseButtons.Left, 1, bounds[1].Left + 5, bounds[1].Bottom - 2, 0));
            Assert.Equal(new[] { "1;C21;471.25MHz;474.00MHz;8MHz", "2;C21;471.25MHz;474.00MHz;8MHz", "3;C22;479.25MHz;482.00MHz;8MHz", "4;;;;" }, Rows(Table));
        }

        [Fact]
        public void ChannelTableIsExportedAsChaFileAndImportedBack()
        {
            int seen = p.Boxes.Count;
            NewTable(new[] { "S11", "231.25", "234", "7MHz" }, new[] { "C21", "471.25", "474", "8MHz" });
            string[] rows = Rows(Table);
            // The name is deleted first, so the file exists only if the export wrote it.
            string path = TempFile("export.cha");
            FileDialog(path);
            p.Call("exportToolStripMenuItem_Click", null, EventArgs.Empty);
            // The .cha lines drop the units: "234" is written as "234.00" and "7MHz" as "7".
            Assert.Equal(new[] { "1;S11;231.25;234.00;7", "2;C21;471.25;474.00;8" }, File.ReadAllLines(path));
            // A successful export clears ContentChanged.
            Assert.False(p.Get(m => Table.ContentChanged));

            p.Call("newToolStripMenuItem_Click", null, EventArgs.Empty);
            // File > New leaves one empty row.
            Assert.Equal(new[] { "1;;;;" }, Rows(Table));
            FileDialog(path);
            p.Call("importToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(rows, Rows(Table));
            Assert.Empty(p.BoxesSince(seen));
        }

        /// <summary>
        /// Entries that break a rule are refused with a message and the cell keeps its text: a
        /// band overlapping the row before, a frequency below the row before, too many digits, a
        /// picture carrier outside the band of its centre frequency;
        /// a file that is no .cha table is refused by the editor's import and by the load for
        /// tuning, which then unloads the table loaded before.
        /// </summary>
        [Fact]
        public void ChannelTableRefusesWrongEntriesAndFiles()
        {
            NewTable(new[] { "C21", "471.25", "474", "8MHz" });
            Enter(1, 1, "C22");
            Enter(1, 4, "8MHz");
            string caption = "Error During Entry In Channel Table: ";
            // A centre of 478 with 8 MHz overlaps row 1 (474, 8 MHz); the message quotes both
            // centres.
            Assert.Equal(caption + Text("Exception_ChannelOverlap1") + "474MHz" + Text("Exception_ChannelOverlap2") + "478MHz" + Text("Exception_ChannelOverlap3"),
                Box(() => Enter(1, 3, "478")));
            // 470 is below row 1's 474, so it is refused as not rising.
            Assert.Equal(caption + Text("Exception_NoRisingFrequs"), Box(() => Enter(1, 3, "470")));
            Assert.Equal(caption + Text("Exception_TooManyDigits"), Box(() => Enter(1, 1, "C00022")));
            // The refused entries left the cells as they were: channel C22 and an empty centre.
            Assert.Equal("2;C22;;;8MHz", Rows(Table)[1]);
            // 482 is accepted with no box.
            Assert.Null(Box(() => Enter(1, 3, "482")));
            Assert.Equal("2;C22;;482.00MHz;8MHz", Rows(Table)[1]);
            // A picture carrier of 491 lies outside the 8 MHz band around 482; the message gives
            // the centre, the carrier and the bandwidth.
            Assert.Equal(caption + Text("Exception_NotWithinBW1") + "482MHz" + Text("Exception_NotWithinBW2") + "491MHz" + Text("Exception_NotWithinBW3") + "8MHz" + Text("Exception_NotWithinBW4"),
                Box(() => Enter(1, 2, "491")));

            string[] rows = Rows(Table);
            // bad.cha lacks the fifth field; good.txt has valid content but the wrong extension.
            string bad = TempFile("bad.cha", "1;C21;471.25;474.00"), good = TempFile("good.cha", "1;C21;471.25;474.00;8"), text = TempFile("good.txt", "1;C21;471.25;474.00;8");
            Func<string, string, string> open = (file, handler) => Box(() => { FileDialog(file); p.Call(handler, null, EventArgs.Empty); });
            // The editor's import refuses bad.cha and leaves the edited rows as they were.
            Assert.Equal("Error During Import: " + Text("Error_NoCHAFile"), open(bad, "importToolStripMenuItem_Click"));
            Assert.Equal(rows, Rows(Table));

            // Loading for tuning is reached from the remote control view.
            p.Call("remoteControlToolStripMenuItem_Click", null, EventArgs.Empty);
            Func<string> loaded = () => p.Get(m => p.Field<ToolStripStatusLabel>("sbLoadedChaTable").Text);
            // good.cha loads and .txt is refused; good.cha is then loaded again so the last step
            // has a table to lose.
            Assert.Null(open(good, "loadChannelTableToolStripMenuItem_Click"));
            Assert.Equal("Error During Import: " + Text("Error_WrongFileType"), open(text, "loadChannelTableToolStripMenuItem_Click"));
            Assert.Null(open(good, "loadChannelTableToolStripMenuItem_Click"));
            Assert.Equal("good.cha", loaded());
            // A refused .cha clears the status label and leaves no table loaded.
            Assert.Equal("Error During Import: " + Text("Error_NoCHAFile"), open(bad, "loadChannelTableToolStripMenuItem_Click"));
            Assert.Equal("", loaded());
            Assert.False(p.Get(m => frmMain.ChaTabIsLoaded()));
        }

        [Fact]
        public void ChannelTableLoadedForTuningListsItsChannelsAndTunesTheDevice()
        {
            string path = TempFile("tuning.cha", "1;S11;231.25;234.00;7", "2;C21;471.25;474.00;8", "3;C23;487.25;490.00;8");
            // Several data-log files imported before do not count as several tables chosen.
            ImportDataLogs(TempFile("log-a.csv", "Time"), TempFile("log-b.csv", "Time"));
            // The data log merge must be finished before the channel table is loaded.
            Assert.True(MergeDone());
            Connect();
            // Counting starts after Connect, so boxes shown while connecting are not counted.
            int seen = p.Boxes.Count;
            FileDialog(path);
            p.Call("loadChannelTableToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("tuning.cha", p.Get(m => p.Field<ToolStripStatusLabel>("sbLoadedChaTable").Text));
            // After loading, the table combo lists the user table after the standard one.
            Assert.Equal(new[] { Text("ChannelTable_STD"), Text("ChannelTable_USR") }, Items("cbChannelTable"));

            // The choices are made one at a time, each waiting for the device's answer;
            // cbChannelTable index 1 is the user table.
            Choose("cbRange", 1);
            Choose("cbAnaDig", 1);
            Choose("cbChannelTable", 1);
            Choose("cbChannelType", 0);
            // Under these choices S11 from the file is not offered, only C21 and C23.
            Assert.Equal(new[] { "C21", "C23" }, Items("cbChannel"));
            Choose("cbChannel", 1);
            // Choosing C23 puts its centre frequency from the file, 490.00 MHz, into the frequency
            // box.
            Assert.Equal("490.00MHz", p.Get(m => p.Control<TextBox>("txtFrequency").Text));
            // The device itself, read over SNMP, reports the channel and frequency that were
            // chosen.
            Assert.Equal("C23", DeviceValue("1.3.6.1.4.1.35128.1.1.7.0"));
            Assert.Equal("490.00MHz", DeviceValue("1.3.6.1.4.1.35128.1.1.6.0"));
            Assert.Empty(p.BoxesSince(seen));
        }

        DataLogViewerListView Viewer => p.Field<DataLogViewerListView>("lvwDataLogViewer");

        /// <summary>Data log viewer, File > Import of the files (several names quoted in the dialog's name box).</summary>
        void ImportDataLogs(params string[] files)
        {
            p.Call("dataLogViewerToolStripMenuItem_Click", null, EventArgs.Empty);
            // Several names are entered as quoted paths separated by spaces.
            FileDialog(string.Join(" ", files.Select(f => "\"" + f + "\"")));
            p.Call("importToolStripMenuItem_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// The merge runs on a BackgroundWorker; the test waits up to 30 seconds for it to stop
        /// being busy.
        /// </summary>
        bool MergeDone(int seconds = 30) => p.WaitUntil(m => !p.Field<System.ComponentModel.BackgroundWorker>("bgwDataLogMerger").IsBusy, seconds);

        [Fact]
        public void DataLogViewerShowsTheImportedFilesMerged()
        {
            string b = TempFile("log-b.csv", "Time;Level;MER", "10:01;57.0;31.2"), a = TempFile("log-a.csv", "Time;Level;MER", "10:00;56.8;31.0");
            int seen = p.Boxes.Count;
            // b (10:01) is imported before a (10:00); the merged view has one header and rows
            // ordered by time.
            ImportDataLogs(b, a);
            Assert.True(MergeDone());
            Assert.Equal(new[] { "Time;Level;MER", "10:00;56.8;31.0", "10:01;57.0;31.2" }, Rows(Viewer));
            Assert.Empty(p.BoxesSince(seen));
        }

        [Fact]
        public void DataLogViewerRefusesWrongFiles()
        {
            string a = TempFile("log-a.csv", "Time;Level", "10:00;56.8"), txt = TempFile("log.txt", "Time;Level");
            // 60000 rows make the file large enough to be refused as too big.
            string big = TempFile("big.csv", Enumerable.Repeat("10:00;56.8;31.0;1.0E-8", 60000).ToArray());
            string[] many = Enumerable.Range(0, DataLog.MAXFILES + 1).Select(i => TempFile("many" + i + ".csv", "Time;Level")).ToArray();
            // A .txt among the names refuses the whole import.
            Assert.Equal("Error During Import: " + Text("Error_NoCsvFile"), Box(() => ImportDataLogs(a, txt)));
            Assert.Equal("Error During Import: " + Text("Error_TooManyFilesSelected_1") + DataLog.MAXFILES + Text("Error_TooManyFilesSelected_2"),
                Box(() => { ImportDataLogs(many); Assert.True(MergeDone()); }));
            // The oversized file is named in the message, and the viewer stays empty after all
            // three refusals.
            Assert.Equal("Error During Import: " + Text("Error_FileTooBig") + "big.csv", Box(() => { ImportDataLogs(a, big); Assert.True(MergeDone()); }));
            Assert.Empty(Rows(Viewer));
        }

        /// <summary>Closing the program while files are merged stops the merge: the viewer stays empty.</summary>
        [Fact]
        public void ClosingDuringADataLogMergeCancelsIt()
        {
            // Each line is "10:00;" plus 9994 zeros, 10000 characters; MAXFILES files of 100 lines
            // stay within the file limit but leave the merge work to do when the close arrives.
            string line = "10:00;" + new string('0', 9994);
            string[] files = Enumerable.Range(0, DataLog.MAXFILES).Select(i => TempFile("long" + i + ".csv", Enumerable.Repeat(line, 100).ToArray())).ToArray();
            // No device selected while closing, so the device stays held for the other tests.
            var agents = p.Control<ListBox>("lbxAgents");
            // The selection is cleared and remembered so it can be restored afterwards.
            int agent = p.Get(m => agents.SelectedIndex);
            p.Run(m => agents.SelectedIndex = -1);
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // Import and close run in one UI thread call, so the close handler runs before the UI
            // thread handles anything the merge reports.
            p.Run(m =>
            {
                ImportDataLogs(files);
                p.Call("frmMain_FormClosing", null, closing);
            });
            Assert.True(MergeDone());
            // The close is not cancelled, and the stopped merge has put no rows into the viewer.
            Assert.False(closing.Cancel);
            Assert.Empty(Rows(Viewer));
            // The agent is selected again through the remote control view, and the device's
            // answers are awaited before other tests run.
            if (agent >= 0)
            {
                p.Call("remoteControlToolStripMenuItem_Click", null, EventArgs.Empty);
                p.Run(m => agents.SelectedIndex = agent);
                Assert.True(Settled());
            }
        }
    }
}
