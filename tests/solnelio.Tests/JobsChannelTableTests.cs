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
    /// <summary>Issues 13 and 14: the user channel table editor, loading it for tuning, and the data log viewer.</summary>
    [Collection("Program")]
    public class JobsChannelTableTests
    {
        private readonly ProgramSession p;

        public JobsChannelTableTests(ProgramSession session) { p = session; }

        static string Text(string key) => frmMain.m_ResourceManager.GetString(key);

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
            p.DialogHandler = form =>
            {
                var owner = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as FileDialog;
                if (owner == null)
                    return false;
                Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
                ((ComboBox)field("fileNameComboBox")).Text = names;
                form.BeginInvoke((Action)(() => ((Button)field("openSaveButton")).PerformClick()));
                return true;
            };
        }

        ChannelTableListView Table => p.Field<ChannelTableListView>("lvwChannelTable");

        string[] Rows(ListView view) => p.Get(m => view.Items.Cast<ListViewItem>()
            .Select(item => string.Join(";", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text))).ToArray());

        /// <summary>A mouse click (left or right) on a cell of the channel table.</summary>
        void Click(int row, int col, MouseButtons button = MouseButtons.Left)
        {
            var view = Table;
            var e = p.Get(m =>
            {
                Rectangle bounds = view.Items[row].GetBounds(ItemBoundsPortion.Entire);
                int x = bounds.Left + view.Columns.Cast<ColumnHeader>().Take(col).Sum(c => c.Width) + 5;
                return new MouseEventArgs(button, 1, x, bounds.Top + bounds.Height / 2, 0);
            });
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
                Control editor = view.Controls.Cast<Control>().Single(c => c.Visible && (c is TextBox || c is ComboBox));
                if (editor is ComboBox combo)
                    combo.SelectedIndex = combo.Items.IndexOf(text);
                else
                    editor.Text = text;
                typeof(DefaultListView).GetMethod("editor_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(view, new object[] { editor, new KeyEventArgs(Keys.Enter) });
            });
        }

        /// <summary>Right click on a row, then the context menu's item.</summary>
        void Menu(int row, string handler)
        {
            Click(row, 1, MouseButtons.Right);
            var cancel = new System.ComponentModel.CancelEventArgs();
            p.Call("cmListView_Opening", null, cancel);
            Assert.False(cancel.Cancel);
            p.Call(handler, null, EventArgs.Empty);
        }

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
            NewTable(new[] { "C21", "471.25", "474", "8MHz" }, new[] { "c22", "479.25MHz", "482.00", "8MHz" });
            Assert.Equal(new[] { "1;C21;471.25MHz;474.00MHz;8MHz", "2;C22;479.25MHz;482.00MHz;8MHz", "3;;;;" }, Rows(Table));

            // Right click on row 1, Copy; right click on the empty row 3, Paste (confirmed).
            Menu(0, "cmCopyRow_Click");
            p.Answers.Enqueue(DialogResult.OK);
            Menu(2, "cmPasteRow_Click");
            Assert.Equal(new[] { "1;C21;471.25MHz;474.00MHz;8MHz", "2;C22;479.25MHz;482.00MHz;8MHz", "3;C21;471.25MHz;474.00MHz;8MHz", "4;;;;" }, Rows(Table));
            Assert.StartsWith(Text("Information_CaptionPasteRow") + ": ", p.BoxesSince(seen).Distinct().Single());

            // Row 3 selected, Delete; then Undo brings it back and Redo removes it again.
            p.Run(m => Table.Items[2].Selected = Table.Items[2].Focused = true);
            Menu(2, "cmDeleteRow_Click");
            string[] deleted = { "1;C21;471.25MHz;474.00MHz;8MHz", "2;C22;479.25MHz;482.00MHz;8MHz", "3;;;;" };
            Assert.Equal(deleted, Rows(Table));
            Menu(0, "cmUndo_Click");
            Assert.Equal("3;C21;471.25MHz;474.00MHz;8MHz", Rows(Table)[2]);
            Menu(0, "cmRedo_Click");
            Assert.Equal(deleted, Rows(Table));
            Assert.Single(p.BoxesSince(seen).Distinct());
        }

        [Fact]
        public void ChannelTableIsExportedAsChaFileAndImportedBack()
        {
            int seen = p.Boxes.Count;
            NewTable(new[] { "S11", "231.25", "234", "7MHz" }, new[] { "C21", "471.25", "474", "8MHz" });
            string[] rows = Rows(Table);
            string path = TempFile("export.cha");
            FileDialog(path);
            p.Call("exportToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "1;S11;231.25;234.00;7", "2;C21;471.25;474.00;8" }, File.ReadAllLines(path));
            Assert.False(p.Get(m => Table.ContentChanged));

            p.Call("newToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "1;;;;" }, Rows(Table));
            FileDialog(path);
            p.Call("importToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(rows, Rows(Table));
            Assert.Empty(p.BoxesSince(seen));
        }
    }
}
