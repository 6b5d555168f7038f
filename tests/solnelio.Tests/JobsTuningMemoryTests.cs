using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using solnelio.AmaElements;
using solnelio.AMAManagement;
using solnelio.SNMPManager;
using Xunit;
using File = System.IO.File;

namespace solnelio.Tests
{
    /// <summary>
    /// The tuning memory jobs (Tools > Tuning memory) through the main window's menus and context
    /// menu, in the run of the program that all job tests share.
    /// </summary>
    [Collection("Program")]
    public class JobsTuningMemoryTests : IDisposable
    {
        readonly ProgramSession session;

        public JobsTuningMemoryTests(ProgramSession session)
        {
            this.session = session;
        }

        /// <summary>Leaves no unsaved edits behind, which would make closing the program ask to save them.</summary>
        public void Dispose() => session.Run(m => View.ContentChanged = false);

        static string Text(string key) => frmMain.m_ResourceManager.GetString(key);

        TuningMemoryListView View => session.Field<TuningMemoryListView>("lvwTuningMemory");

        string Row(int i) => session.Get(m => string.Join("|", View.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text)));

        /// <summary>Tools > Tuning memory, File > New, then an FM row 1 and a digital TV row 2 tuned by frequency (no channel).</summary>
        void NewMemoryWithTwoRows()
        {
            session.Call("tuningMemoryToolStripMenuItem_Click", null, EventArgs.Empty);
            session.Call("newToolStripMenuItem_Click", null, EventArgs.Empty);
            session.Run(m =>
            {
                View.Items[0].SubItems[2].Text = AmaRange.TableElement("FM");
                View.Items[0].SubItems.AddRange(new[] { AmaInputSource.TableElement("COAX"), "98.500MHz", AmaRemoteSupplyVoltage.TableElement("OFF") });
                View.Items[1].SubItems[2].Text = AmaRange.TableElement("TV");
                View.Items[1].SubItems.AddRange(new[] { AmaInputSource.TableElement("COAX"), AmaAnaDig.TableElement("DIG"),
                    DefaultAmaEnum.TableElement("B/G"), AmaChannelTable.TableElement("0"), "", "474.000MHz",
                    AmaDVBStandard.TableElement(AmaDVBStandard.Values[(int)AmaDVBStandard.amaDVBStds.DVBC]),
                    DefaultAmaEnum.TableElement(AmaModulation.Values[6]), "SR=6900", AmaRemoteSupplyVoltage.TableElement("OFF"), "" });
            });
        }

        /// <summary>The mouse pressed ("Down"), moved or released ("Up") on a cell of the table, as the user does.</summary>
        void Mouse(string action, MouseButtons button, int row, int col, bool lowerHalf = false)
        {
            session.Run(m =>
            {
                Rectangle bounds = View.Items[row].GetBounds(ItemBoundsPortion.Entire);
                int x = bounds.Left + View.Columns.Cast<ColumnHeader>().Take(col).Sum(c => c.Width) + 5;
                var e = new MouseEventArgs(button, 1, x, bounds.Top + (lowerHalf ? bounds.Height - 2 : bounds.Height / 2), 0);
                string handler = action == "Move" ? "lvwGeneral_MouseMove" : "lvwTuningMemory_Mouse" + action;
                typeof(frmMain).GetMethod(handler, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m, new object[] { View, e });
            });
        }

        void Click(MouseButtons button, int row, int col)
        {
            Mouse("Down", button, row, col);
            if (button == MouseButtons.Left)
                Mouse("Up", button, row, col);
        }

        /// <summary>Clicks a cell, types the text into its editor and closes the editor, which takes the entry.</summary>
        void Type(int row, int col, string text)
        {
            Click(MouseButtons.Left, row, col);
            session.Run(m =>
            {
                View.Parent.Controls.OfType<TextBox>().Single().Text = text;
                View.HideControls();
            });
        }

        void Select(params int[] rows) => session.Run(m =>
        {
            View.SelectedItems.Clear();
            foreach (int row in rows)
                View.Items[row].Selected = true;
            View.Items[rows[0]].Focused = true;
        });

        /// <summary>Plays the user in the next file dialog: types the file name and presses its Open/Save button.</summary>
        void ChooseFile(string dialogField, string path)
        {
            var dialog = session.Field<FileDialog>(dialogField);
            session.DialogHandler = form =>
            {
                var name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                var button = (Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                name.Text = path;
                form.BeginInvoke((Action)(() => button.PerformClick()));
                return true;
            };
        }

        void Export(string path)
        {
            ChooseFile("ofdExport", path);
            session.Call("exportToolStripMenuItem_Click", null, EventArgs.Empty);
        }

        void Import(string path)
        {
            ChooseFile("ofdImport", path);
            session.Call("importToolStripMenuItem_Click", null, EventArgs.Empty);
        }

        static string TempFile(string name) => Path.Combine(Path.GetTempPath(), "jtm-" + Guid.NewGuid().ToString("N") + name);

        /// <summary>
        /// File > New empties the memory; rows dragged by the ID column move and are numbered anew.
        /// </summary>
        [Fact]
        public void NewEmptiesTheMemoryAndRowsDraggedByTheirIdMove()
        {
            NewMemoryWithTwoRows();
            string fm = Row(0), tv = Row(1);
            Mouse("Down", MouseButtons.Left, 0, 0);
            Mouse("Move", MouseButtons.Left, 2, 0, lowerHalf: true);
            Mouse("Up", MouseButtons.Left, 2, 0, lowerHalf: true);
            Assert.Equal(tv.Substring(1), Row(0).Substring(1));
            Assert.Equal("3" + fm.Substring(1), Row(2));
            Assert.Equal("1|2|3|4", string.Join("|", session.Get(m => View.Items.Cast<ListViewItem>().Take(4).Select(i => i.Text))));
            // two selected rows dropped below a row keep their order
            Select(0, 2);
            Mouse("Down", MouseButtons.Left, 0, 0);
            Mouse("Move", MouseButtons.Left, 4, 0, lowerHalf: true);
            Mouse("Up", MouseButtons.Left, 4, 0, lowerHalf: true);
            Assert.Equal(new[] { "4" + tv.Substring(1), "5" + fm.Substring(1) }, new[] { Row(3), Row(4) });

            session.Call("newToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(TuningMemory.MAXSTATIONS, session.Get(m => View.Items.Count));
            Assert.Equal("1| |" + Text("TuningMemCell_Empty"), Row(0));
            Assert.Equal("2| |" + Text("TuningMemCell_Empty"), Row(1));
        }

        /// <summary>
        /// Through the context menu a row is copied and pasted onto another after the
        /// question (its cells drawn in the new row), protected, deleted; Undo brings the deleted
        /// row back, Redo deletes it again.
        /// Edit > Protect whole memory marks the filled rows, Remove protection clears the marks.
        /// </summary>
        [Fact]
        public void RowsAreCopiedPastedProtectedDeletedAndTheDeleteIsUndone()
        {
            NewMemoryWithTwoRows();
            int boxes = session.Boxes.Count;
            Click(MouseButtons.Right, 1, 1);
            session.Call("cmCopyRow_Click", null, EventArgs.Empty);
            Click(MouseButtons.Right, 4, 1);
            session.Answers.Enqueue(DialogResult.OK);
            session.Call("cmPasteRow_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { Text("Information_CaptionPasteRow") + ": " + Text("Information_PasteRow1") + "1" + Text("Information_PasteRow2") },
                session.BoxesSince(boxes).Distinct());
            string tv = Row(1).Substring(1);
            Assert.Equal("5" + tv, Row(4));
            Assert.Equal(session.Get(m => View.Items[4].Bounds.Top), session.Get(m => View.Items[4].SubItems[2].Bounds.Top));

            Select(4);
            Click(MouseButtons.Right, 4, 1);
            session.Call("tuningMemoryProtectRow_Click", null, EventArgs.Empty);
            Assert.StartsWith("5|*|", Row(4));
            session.Call("cmDeleteRow_Click", null, EventArgs.Empty);
            Assert.Equal("5| |" + Text("TuningMemCell_Empty"), Row(4).TrimEnd('|'));
            session.Call("editToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(session.Field<ToolStripMenuItem>("undoToolStripMenuItemMenu").Enabled);
            session.Call("cmUndo_Click", null, EventArgs.Empty);
            Assert.Equal("5|*" + tv.Substring(2), Row(4));
            Assert.Equal(session.Get(m => View.Items[4].Bounds.Top), session.Get(m => View.Items[4].SubItems[2].Bounds.Top));
            session.Call("cmRedo_Click", null, EventArgs.Empty);
            Assert.Equal("5| |" + Text("TuningMemCell_Empty"), Row(4).TrimEnd('|'));

            session.Call("tuningMemoryProtectWholeMemory_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "*", "*", " " }, session.Get(m => new[] { 0, 1, 4 }.Select(i => View.Items[i].SubItems[1].Text).ToArray()));
            // a protected row opens no cell editor; without protection it does
            Func<frmMain, bool> editorShown = m => View.Parent.Controls.OfType<TextBox>().Any(t => t.Visible);
            Click(MouseButtons.Left, 0, 4);
            Assert.False(session.WaitUntil(editorShown, 1));
            session.Call("tuningMemoryRemoveProtection_Click", null, EventArgs.Empty);
            Assert.DoesNotContain(session.Get(m => View.Items.Cast<ListViewItem>().ToList()), i => i.SubItems[1].Text == "*");
            Click(MouseButtons.Left, 0, 4);
            Assert.True(session.WaitUntil(editorShown, 5));
            session.Run(m => View.HideControls());
        }

        /// <summary>
        /// Edit > Check tuning memory names and selects the first incomplete row; once it is
        /// deleted the memory is complete.
        /// </summary>
        [Fact]
        public void CheckFindsTheFirstIncompleteRow()
        {
            NewMemoryWithTwoRows();
            session.Run(m =>
            {
                View.Items[5].SubItems[2].Text = AmaRange.TableElement("TV");
                View.Items[5].SubItems.AddRange(new[] { AmaInputSource.TableElement("COAX"), AmaAnaDig.TableElement("DIG") });
            });
            int boxes = session.Boxes.Count;
            session.Call("tuningMemoryCheck_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { Text("Information_TuningMemDataIncompleteCaption") + ": " + Text("Information_TuningMemDataIncomplete") + "6" },
                session.BoxesSince(boxes));
            Assert.Equal(new[] { 5 }, session.Get(m => View.SelectedIndices.Cast<int>().ToArray()));

            session.Call("cmDeleteRow_Click", null, EventArgs.Empty);
            session.Call("tuningMemoryCheck_Click", null, EventArgs.Empty);
            Assert.Equal(Text("Information_TuningMemDataCompleteCaption") + ": " + Text("Information_TuningMemDataComplete"), session.BoxesSince(boxes).Last());
        }

        /// <summary>
        /// File > Export writes the header and the memory image; File > Import of that file
        /// into a new memory shows the rows again (a TV row tuned by frequency keeps its later
        /// cells in their columns), and exporting them again gives the same file.
        /// </summary>
        [Fact]
        public void ExportedMemoryIsImportedAndExportedAgainUnchanged()
        {
            NewMemoryWithTwoRows();
            session.Run(m => View.Items[0].SubItems[1].Text = "*");
            string first = TempFile("a.mem"), second = TempFile("b.mem");
            int boxes = session.Boxes.Count;
            Export(first);
            byte[] written = File.ReadAllBytes(first);
            Assert.Equal(6 + 4602, written.Length);
            Assert.Equal("AMA310", System.Text.Encoding.ASCII.GetString(written, 0, 6));

            session.Call("newToolStripMenuItem_Click", null, EventArgs.Empty);
            Import(first);
            Assert.Equal("1|*|FM|" + AmaInputSource.TableElement("COAX") + "|98.50MHz|" + AmaRemoteSupplyVoltage.TableElement("OFF"), Row(0));
            string[] tv = Row(1).Split('|');
            Assert.Equal(new[] { AmaAnaDig.TableElement("DIG"), " ", "474.00MHz", "SR=6900" }, new[] { tv[4], tv[7], tv[8], tv[11] });
            Assert.Equal("3| |" + Text("TuningMemCell_Empty"), Row(2));
            Export(second);
            Assert.Equal(written, File.ReadAllBytes(second));
            Assert.Empty(session.BoxesSince(boxes));
        }

        /// <summary>
        /// A frequency the range does not allow is refused with its message, a PLS code behind a
        /// DiSEqC column is taken; a file without the header and a file too short for the memory
        /// are refused on import and the table is kept.
        /// </summary>
        [Fact]
        public void WrongEntriesAndFilesAreRefused()
        {
            NewMemoryWithTwoRows();
            int boxes = session.Boxes.Count;
            Type(0, 4, "5000MHz");
            Assert.StartsWith("Error During Entry In Tuning Memory: ", session.BoxesSince(boxes).Single());
            Assert.Equal("98.500MHz", session.Get(m => View.Items[0].SubItems[4].Text));
            // a PLS code typed into a DVB-S2 row switched by DiSEqC is taken
            session.Run(m =>
            {
                View.Items[2].SubItems[2].Text = AmaRange.TableElement("SAT");
                View.Items[2].SubItems.AddRange(new[] { AmaInputSource.TableElement("COAX"), AmaAnaDig.TableElement("DIG"), AmaHfIf.TableElement("0"),
                    "11000.000MHz", AmaDVBStandard.TableElement(AmaDVBStandard.Values[(int)AmaDVBStandard.amaDVBStds.DVBS2]), "SR=27500",
                    AmaLNBDiseqcVersion.TableElement("V1.0"), "14V", AmaLNBDiseqcPosition.TableElement("P1"),
                    AmaLNBPls.TableElement("Root"), "0", AmaLNBMis.TableElement("active"), "0" });
            });
            Type(2, 13, "5");
            Assert.Equal("5", session.Get(m => View.Items[2].SubItems[13].Text));

            string noHeader = TempFile("x.mem"), shortFile = TempFile("y.mem");
            File.WriteAllBytes(noHeader, new byte[6 + 4602]);
            File.WriteAllBytes(shortFile, System.Text.Encoding.ASCII.GetBytes("AMA310").Concat(new byte[100]).ToArray());
            string fm = Row(0);
            Import(noHeader);
            Import(shortFile);
            Assert.Equal(new[] { "Error During Import: " + Text("Error_NoMemFile"), "Error During Import: " + Text("Error_DefectiveFile") },
                session.BoxesSince(boxes + 1));
            Assert.Equal(fm, Row(0));
        }
    }
}
