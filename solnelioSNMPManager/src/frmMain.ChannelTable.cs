/*
 * Handles the channel table editor, undo/redo, printing, data log merging and the setup of remote
 * monitoring on an agent. Channel table edits (paste, delete, new) end by calling UpdateRowPool.
 * UpdateRowPool records the old rowpool with history, then refills the pool from currentListView.
 * Undo and Redo step that history and copy the pool's rows back into the list view. Monitoring
 * setup is a state machine driven by monConfigState and its sub-states.
 * btSviSupervisionStart_Click starts a table check, and configMonitoringTables writes one table
 * column per call. Once a table is complete, it moves monConfigState on and calls the start
 * handler again with a null sender.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.IO.Ports;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Dart.Snmp;
using solnelio;
using solnelio.AMAManagement;
using solnelio.Mib;
using solnelio.SNMPManager;
using solnelio.TrapElements;
using UndoRedoBySeralization;

namespace solnelio.SNMPManager
{
    public partial class frmMain : Form, IRowPoolOwner
    {
        /// <summary>
        /// Asks for confirmation, then pastes the copied rows starting at the clicked row. It first
        /// appends empty rows so every pasted row lands on an existing row. IDs are renumbered and
        /// a history step is recorded even when nothing is pasted.
        /// </summary>
        private void channelTablePasteRow_Click(object sender, System.EventArgs e)
        {
            // paste the rows
            try
            {
                // With no copied rows the paste is skipped, but the renumbering and row pool
                // update below still run.
                if (rowsToBeCopied != null)
                {
                    // The row count shown in the confirmation text is read from
                    // DefaultListView.rowsToCopy, not from rowsToBeCopied.
                    string info = m_ResourceManager.GetString("Information_PasteRow1") +
                        DefaultListView.rowsToCopy.Count.ToString() +
                        m_ResourceManager.GetString("Information_PasteRow2");
                    string caption = m_ResourceManager.GetString("Information_CaptionPasteRow");
                    int i, j, missing, all, start;
                    if (showAssurance(info, caption) == DialogResult.OK)
                    {
                        // paste at the end of the channel table would lead to empty entries !
                        if (clickedItem.Index == -1)
                        {
                            // incrementially add empty rows to channel table
                            all = lvwChannelTable.Items.Count;
                            // Count - 1 rows are appended because the paste then starts on the
                            // former last row. Example: 5 rows and 3 copied rows add rows at 5 and
                            // 6, and the paste at index 4 fills rows 4 to 6.
                            for (i = 0; i < rowsToBeCopied.Count - 1; i++)
                            {
                                lvwChannelTable.AddEmptyRow(all + i);
                            }
                            // Re-anchors the paste target on the row that was last before the
                            // empty rows were added.
                            clickedItem = lvwChannelTable.Items[all - 1];
                        }
                        else if (clickedItem.Index + rowsToBeCopied.Count >= lvwChannelTable.Items.Count)
                        {
                            // number of empty lines to be added
                            missing = clickedItem.Index + rowsToBeCopied.Count - currentListView.Items.Count;
                            // Example: 5 rows, clicked index 3, 3 copied rows gives missing = 3 +
                            // 3 - 5 = 1, so one row is added at 5 and the paste covers rows 3 to
                            // 5. When index + count equals the row count, missing is 0 and no row
                            // is added.
                            start = currentListView.Items.Count;
                            for (j = 0; j < missing; j++)
                            {
                                lvwChannelTable.AddEmptyRow(start + j);
                            }
                        }

                        // A single row pasted onto the last row also gets one empty row appended
                        // after it. For example, with 5 rows and clicked index 4, the branch above
                        // adds nothing and this adds row 5.
                        if (rowsToBeCopied.Count == 1 && clickedItem.Index == lvwChannelTable.Items.Count - 1) { lvwChannelTable.AddEmptyRow(lvwChannelTable.Items.Count); }

                        lvwChannelTable.PasteRows(clickedItem.Index);
                    }
                }
                // update IDs anyway to avoid numbering mistakes
                lvwChannelTable.UpdateIDsLvw();
                // Records the pre-edit pool with history and reloads the pool from the table, so
                // the paste can be undone.
                UpdateRowPool();
                lvwChannelTable.ContentChanged = true;
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Paste in Channel Table");
            }
        }
        /// <summary>
        /// Removes the selected rows, never leaves the table empty, renumbers the IDs and records
        /// an undo step.
        /// </summary>
        private void channelTableDeleteRow_Click(object sender, System.EventArgs e)
        {
            try
            {
                // delete the row(s)
                if (lvwChannelTable.SelectedItems.Count <= 1)
                {
                    // The one-row path is guarded by FocusedItem, but the row it removes is the
                    // first selected item.
                    if (lvwChannelTable.FocusedItem != null)
                    {
                        ListViewItem item = lvwChannelTable.SelectedItems[0];
                        lvwChannelTable.Items[item.Index].Remove();
                        // Keeps at least one row in the table by inserting an empty row at index 0
                        // once the last row is gone.
                        if (lvwChannelTable.Items.Count == 0) { lvwChannelTable.AddEmptyRow(0); }
                        lvwChannelTable.UpdateIDsLvw();
                    }
                }
                else
                {
                    // Each selected row is removed through its current index in Items.
                    foreach (ListViewItem item in lvwChannelTable.SelectedItems)
                    {
                        lvwChannelTable.Items[item.Index].Remove();
                    }
                    if (lvwChannelTable.Items.Count == 0) { lvwChannelTable.AddEmptyRow(0); }
                    lvwChannelTable.UpdateIDsLvw();
                }
                // Snapshot for undo, taken after the rows are removed.
                UpdateRowPool();
                lvwChannelTable.ContentChanged = true;
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Delete in Channel Table");
            }
        }
        /// <summary>
        /// Returns whether the entered text is valid for the cell at row/col. Column 1 is the
        /// channel name, 2 the picture carrier, 3 the center frequency and 4 the bandwidth; any
        /// other column accepts the text as is. For columns 1 to 4, a valid entry is reformatted
        /// from the cell's current text rather than from the text argument. Any exception is shown
        /// to the user and the result is false.
        /// </summary>
        private bool textBox_ChaTab_Validating(int row, int col, string text)
        {
            // validate entry in channel table
            bool valid = false;
            try
            {
                switch (col)
                {
                    case 1:
                        // The channel name is normalised and checked against the table only when
                        // it is valid and the cell is not empty.
                        valid = solnelio.ChaTabElements.ChaTabChannelName.ValidateInput(text);
                        if (valid && !lvwChannelTable.Items[row].SubItems[1].Text.Equals(""))
                        {
                            // cut 0 dBm if present
                            lvwChannelTable.Items[row].SubItems[1].Text =
                                new solnelio.ChaTabElements.ChaTabChannelName(lvwChannelTable.Items[row].SubItems[1].Text).ChannelName;
                            // Runs the table's name check on the normalised name.
                            lvwChannelTable.CheckChannelName(lvwChannelTable.Items[row].SubItems[1].Text);
                        }
                        break;
                    case 2:
                        // Row 0 has no previous row, so only this row's center frequency and
                        // bandwidth are passed. Other rows also pass the previous row's picture
                        // carrier.
                        if (row == 0)
                        {
                            valid = solnelio.ChaTabElements.ChaTabPictureCarrier.ValidateInput(text,
                                lvwChannelTable.Items[row].SubItems[3].Text,
                                lvwChannelTable.Items[row].SubItems[4].Text);
                        }
                        else
                        {
                            valid = solnelio.ChaTabElements.ChaTabPictureCarrier.ValidateInput(text,
                                lvwChannelTable.Items[row].SubItems[3].Text,
                                lvwChannelTable.Items[row].SubItems[4].Text,
                                lvwChannelTable.Items[row - 1].SubItems[2].Text);
                        }
                        if (valid)
                        {
                            // Rewrites the cell as a two-decimal MHz string; for example, a value
                            // of 471.25 becomes "471.25MHz".
                            lvwChannelTable.Items[row].SubItems[2].Text = string.Format("{0:F2}",
                                solnelio.ChaTabElements.ChaTabPictureCarrier.GetMhzValue(
                                new solnelio.ChaTabElements.ChaTabPictureCarrier(lvwChannelTable.Items[row].SubItems[2].Text))) + "MHz";
                        }
                        break;
                    case 3:
                        // As for the picture carrier, rows after the first also pass the previous
                        // row's center frequency to the check.
                        if (row == 0)
                        {
                            valid = solnelio.ChaTabElements.ChaTabCenterFrequency.ValidateInput(text,
                                lvwChannelTable.Items[row].SubItems[2].Text,
                                lvwChannelTable.Items[row].SubItems[4].Text);
                        }
                        else
                        {
                            valid = solnelio.ChaTabElements.ChaTabCenterFrequency.ValidateInput(text,
                                lvwChannelTable.Items[row].SubItems[2].Text,
                                lvwChannelTable.Items[row].SubItems[4].Text,
                                lvwChannelTable.Items[row - 1].SubItems[3].Text);
                        }
                        if (valid)
                        {
                            // Normalises to two decimals plus "MHz", then checks the channel for
                            // overlap, because a new center frequency can move it into a
                            // neighbour.
                            lvwChannelTable.Items[row].SubItems[3].Text = string.Format("{0:F2}",
                                solnelio.ChaTabElements.ChaTabCenterFrequency.GetMhzValue(
                                new solnelio.ChaTabElements.ChaTabCenterFrequency(lvwChannelTable.Items[row].SubItems[3].Text))) + "MHz";
                            lvwChannelTable.CheckChannelOverlap(row);
                        }
                        break;
                    case 4:
                        // Bandwidth is checked against this row's center frequency and picture
                        // carrier.
                        valid = solnelio.ChaTabElements.ChaTabChannelBandwidth.ValidateInput(text,
                            lvwChannelTable.Items[row].SubItems[3].Text,
                            lvwChannelTable.Items[row].SubItems[2].Text);
                        if (valid)
                        {
                            // Formatted with no decimals, so a value of 8 becomes "8MHz". The
                            // overlap check follows, because the channel's width changed.
                            lvwChannelTable.Items[row].SubItems[4].Text = string.Format("{0:F0}",
                                solnelio.ChaTabElements.ChaTabChannelBandwidth.GetMhzValue(
                                new solnelio.ChaTabElements.ChaTabChannelBandwidth(lvwChannelTable.Items[row].SubItems[4].Text))) + "MHz";
                            lvwChannelTable.CheckChannelOverlap(row);
                        }
                        break;
                    default:
                        // Columns without a rule are written straight into the cell and always
                        // count as valid.
                        lvwChannelTable.Items[row].SubItems[col].Text = text;
                        return true;
                }
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Entry In Channel Table");
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Replays a full down, move, up mouse sequence through the table's own handlers, then
        /// gives focus back to the table. A click on the tab-stop control then acts like a click in
        /// the table.
        /// </summary>
        private void tabStopChaTab_Click(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // allow select when clicking on left/right arrow
            try
            {
                lvwChannelTable_MouseDown(sender, e);
                lvwGeneral_MouseMove(sender, e);
                lvwChannelTable_MouseUp(sender, e);
                lvwChannelTable.Focus();
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error in Channel Table");
            }
        }
        /// <summary>
        /// Resets the table to one row with four empty cells. Columns 1 to 3 become editable text
        /// cells, and column 4 a combo box listing the known bandwidth values. A history step is
        /// recorded so the empty table can be saved as a new file.
        /// </summary>
        private void channelTableNew_Click(object sender, System.EventArgs e)
        {
            // remove all rows except for first one, set empty cells
            try
            {
                lvwChannelTable.ClearLvwChannelTab();
                // Adds the four cells for columns 1 to 4, which the editable cells and the combo
                // box below attach to.
                lvwChannelTable.Items[0].SubItems.Add("");
                lvwChannelTable.Items[0].SubItems.Add("");
                lvwChannelTable.Items[0].SubItems.Add("");
                lvwChannelTable.Items[0].SubItems.Add("");
                lvwChannelTable.AddEditableCell(-1, 1);
                lvwChannelTable.AddEditableCell(-1, 2);
                lvwChannelTable.AddEditableCell(-1, 3);
                StringCollection combo = new StringCollection();
                // The combo box choices are copied from ChaTabChannelBandwidth.Values.
                combo.AddRange(solnelio.ChaTabElements.ChaTabChannelBandwidth.Values.ToArray());
                lvwChannelTable.AddComboBoxCell(-1, 4, combo);
                // deselect first line
                lvwChannelTable.Items[0].Selected = false;
                // Hides the editor controls so none stays open over the reset table.
                lvwChannelTable.HideControls();
                // preinitialize ChannelTab (needed to save new file)
                UpdateRowPool();
                lvwChannelTable.ContentChanged = true;
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During New in Channel Table");
            }
        }
        /// <summary>
        /// Returns true only while the static channelTab is set. Other static helpers here use the
        /// same test before they read from it.
        /// </summary>
        static internal bool ChaTabIsLoaded()
        {
            if (channelTab != null) { return true; }
            return false;
        }
        /// <summary>
        /// Returns null, not an empty sequence, when no channel table is loaded, so callers must
        /// check for null.
        /// </summary>
        static internal IEnumerable<string> GetChaTabChaNames(int channeltype)
        {
            if (channelTab != null)
            {
                return channelTab.GetChannelNames(channeltype);
            }
            return null;
        }
        /// <summary>
        /// Like GetChaTabChaNames, returns null when channelTab is not set; otherwise it returns
        /// the table's frequencies for the channel type and anadig value.
        /// </summary>
        static internal IEnumerable<string> GetChaTabChaFrequs(int channeltype, int anadig)
        {
            if (channelTab != null)
            {
                return channelTab.GetChannelFrequencies(channeltype, anadig);
            }
            return null;
        }
        /// <summary>
        /// Undoes one step on whichever list view is current.
        /// </summary>
        private void cmUndo_Click(object sender, EventArgs e)
        {
            Undo(currentListView);
        }
        /// <summary>
        /// Is used to update the ListView which is handled by the given RowPool
        /// The use of an RowPool allows changes within a ListView and undo/redo them.
        /// </summary>
        /// <param name="lvw">ListView to be updated from the RowPool</param>
        private void Undo(DefaultListView lvw)
        {
            // Do only if a change was done to be undone
            if (history.CanUndo)
            {
                // Do the actual "Undo"
                history.Undo();
                // Update ListView according to the new status of the rowPool
                if (rowpool.Count > 0)
                {
                    // When the list has no more rows than the pool, each existing row is replaced
                    // and pool rows past the end are appended. Null pool entries are skipped, so
                    // they leave the row at that index as it was.
                    if (lvw.Items.Count <= rowpool.Count)
                    {
                        for (int i = 0; i < rowpool.Count; i++)
                        {
                            if (i < lvw.Items.Count && rowpool[i] != null)
                            {
                                lvw.Items[i] = rowpool[i];
                                if (this.WindowState == FormWindowState.Maximized)
                                {
                                    // Font size follows the window state: 12 when maximized, else
                                    // 8. The font name is always taken from lvwChannelTable, even
                                    // when lvw is another list view.
                                    lvw.Items[i].Font = new Font(lvwChannelTable.Font.Name, 12);
                                }
                                else
                                {
                                    lvw.Items[i].Font = new Font(lvwChannelTable.Font.Name, 8);
                                }
                            }
                            else if (i >= lvw.Items.Count && rowpool[i] != null)
                            {
                                lvw.Items.Add(rowpool[i]);
                            }
                        }
                    }
                    else
                    {
                        // The list is longer than the pool. Rows with a non-null pool entry are
                        // replaced, and every other row is removed.
                        for (int i = 0; i < lvw.Items.Count; i++)
                        {
                            if (i < rowpool.Count && rowpool[i] != null)
                            {
                                lvw.Items[i] = rowpool[i];
                                if (this.WindowState == FormWindowState.Maximized)
                                {
                                    lvw.Items[i].Font = new Font(lvwChannelTable.Font.Name, 12);
                                }
                                else
                                {
                                    lvw.Items[i].Font = new Font(lvwChannelTable.Font.Name, 8);
                                }
                            }
                            else
                            {
                                lvw.Items.RemoveAt(i);
                                // Steps back so the row that shifted into slot i is checked next.
                                // Example: 5 rows and a pool of 3 replace rows 0 to 2, then remove
                                // the old rows 3 and 4, leaving 3.
                                i--;
                            }
                        }
                    }
                }
                // update IDs
                lvw.UpdateIDsLvw();
                // Repaint form
                this.Invalidate();
            }
        }
        /// <summary>
        /// Redoes one step on whichever list view is current.
        /// </summary>
        private void cmRedo_Click(object sender, EventArgs e)
        {
            Redo(currentListView);
        }
        /// <summary>
        /// Is used to update the ListView which is handled by the given RowPool
        /// The use of an RowPool allows changes within a ListView and undo/redo them.
        /// </summary>
        /// <param name="lvw">ListView to be updated from the RowPool</param>
        private void Redo(DefaultListView lvw)
        {
            // Do only if a change was done to be redone
            if (history.CanRedo)
            {
                // Do the actual "Redo"
                history.Redo();
                // Update ListView according to the new status of the rowPool
                if (lvw.Items.Count <= rowpool.Count)
                {
                    // Same merge as in Undo: replace the rows that exist and append the extra pool
                    // rows. Unlike Undo there is no check for an empty pool, so an empty pool
                    // sends a non-empty list to the removing branch, which removes all its rows.
                    for (int i = 0; i < rowpool.Count; i++)
                    {
                        if (i < lvw.Items.Count && rowpool[i] != null)
                        {
                            lvw.Items[i] = rowpool[i];
                            if (this.WindowState == FormWindowState.Maximized)
                            {
                                lvw.Items[i].Font = new Font(lvwChannelTable.Font.Name, 12);
                            }
                            else
                            {
                                lvw.Items[i].Font = new Font(lvwChannelTable.Font.Name, 8);
                            }
                        }
                        else if (i >= lvw.Items.Count && rowpool[i] != null)
                        {
                            lvw.Items.Add(rowpool[i]);
                        }
                    }
                }
                else
                {
                    // Replaces matching rows and removes the surplus ones, stepping i back after
                    // each removal so no row is skipped.
                    for (int i = 0; i < lvw.Items.Count; i++)
                    {
                        if (i < rowpool.Count && rowpool[i] != null)
                        {
                            lvw.Items[i] = rowpool[i];
                            if (this.WindowState == FormWindowState.Maximized)
                            {
                                lvw.Items[i].Font = new Font(lvwChannelTable.Font.Name, 12);
                            }
                            else
                            {
                                lvw.Items[i].Font = new Font(lvwChannelTable.Font.Name, 8);
                            }
                        }
                        else
                        {
                            lvw.Items.RemoveAt(i);
                            i--;
                        }
                    }
                }
                // refresh ListView
                lvw.Refresh();
                // Repaint form
                this.Invalidate();
            }
        }
        /// <summary>
        /// Forwards to UpdateRowPool.
        /// </summary>
        private void rowPool_Update()
        {
            UpdateRowPool();
        }
        /// <summary>
        /// Hands a RowPoolMemento of the pool's current contents to history before the pool is
        /// cleared. The pool then receives the items of currentListView in display order; when
        /// there is no current list view it stays empty.
        /// </summary>
        private void UpdateRowPool()
        {
            history.Do(new RowPoolMemento(rowpool));
            rowpool.Clear();
            if (currentListView != null)
            {
                foreach (ListViewItem it in currentListView.Items)
                {
                    rowpool.Add(it);
                }
            }
        }
        /// <summary>
        /// Setting the pool replaces it and repaints the form; the list view and history are left
        /// unchanged.
        /// </summary>
        public RowPool RowPool
        {
            set { rowpool = value; Invalidate(); }
            get { return rowpool; }
        }
              
        /// <summary>
        /// Opens page setup for the control of the active view. Channel table and tuning memory
        /// both go through currentListView, and other view states do nothing.
        /// </summary>
        private void pageSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (viewState == ViewStates.DataLogViewer)
            {
                lvwDataLogViewer.PageSetup();
            }
            else if (viewState == ViewStates.ChannelTable || viewState == ViewStates.TuningMemory)
            {
                currentListView.PageSetup();
            }
            else if (viewState == ViewStates.LongtermRecording)
            {
                recordingHandler.PageSetup();
            }
        }
        /// <summary>
        /// Each branch sets the view's localised print title and FitToPage, then shows the preview.
        /// For long-term recording, recordingView.InitializePrint runs before the handler's
        /// preview.
        /// </summary>
        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (viewState == ViewStates.TuningMemory)
                {
                    lvwTuningMemory.Title = m_ResourceManager.GetString("Print_Text_Title_TM");
                    lvwTuningMemory.FitToPage = true;
                    lvwTuningMemory.PrintPreview();
                }
                else if (viewState == ViewStates.ChannelTable)
                {
                    lvwChannelTable.Title = m_ResourceManager.GetString("Print_Text_Title_CT");
                    lvwChannelTable.FitToPage = true;
                    lvwChannelTable.PrintPreview();
                }
                else if (viewState == ViewStates.DataLogViewer)
                {
                    lvwDataLogViewer.Title = m_ResourceManager.GetString("Print_Text_Title_DL");
                    lvwDataLogViewer.FitToPage = true;
                    lvwDataLogViewer.PrintPreview();
                }
                else if (viewState == ViewStates.LongtermRecording)
                {
                    recordingHandler.Title = m_ResourceManager.GetString("Print_Text_Title_LR");
                    recordingHandler.FitToPage = true;
                    recordingView.InitializePrint();
                    recordingHandler.PrintPreview();
                }
            }
            catch (Exception ex)
            {
                showError(ex.Message, "Error During Print Preview");
            }
        }
        /// <summary>
        /// Same routing as print preview, but it prints directly; errors are shown with showInfo
        /// rather than showError.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (viewState == ViewStates.TuningMemory)
                {
                    lvwTuningMemory.Title = m_ResourceManager.GetString("Print_Text_Title_TM");
                    lvwTuningMemory.FitToPage = true;
                    lvwTuningMemory.Print();
                }
                else if (viewState == ViewStates.ChannelTable)
                {
                    lvwChannelTable.Title = m_ResourceManager.GetString("Print_Text_Title_CT");
                    lvwChannelTable.FitToPage = true;
                    lvwChannelTable.Print();
                }
                else if (viewState == ViewStates.DataLogViewer)
                {
                    lvwDataLogViewer.Title = m_ResourceManager.GetString("Print_Text_Title_DL");
                    lvwDataLogViewer.FitToPage = true;
                    lvwDataLogViewer.Print();
                }
                else if (viewState == ViewStates.LongtermRecording)
                {
                    recordingHandler.Title = m_ResourceManager.GetString("Print_Text_Title_LR");
                    recordingHandler.FitToPage = true;
                    recordingView.InitializePrint();
                    recordingHandler.Print();
                }
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Print");
            }
        }
        /// <summary>
        /// Runs on the BackgroundWorker. The argument must be the array of data log file names.
        /// dataLog is replaced before the merge, and RunWorkerCompleted reads the merged result
        /// from it.
        /// </summary>
        private void bgwDataLogMerger_DoWork(object sender, DoWorkEventArgs e)
        {
            // import and merge datalog files
            string[] fileNames = (string[])e.Argument;
            // check and load DataLog file
            dataLog = new DataLog(fileNames);
            try
            {
                // The worker and its event args are passed on to DataLog.Merge.
                dataLog.Merge(sender as BackgroundWorker, e, fileNames);
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Import");
            }
        }
        /// <summary>
        /// Fills the data log viewer from the merged dataLog once the worker has finished, then
        /// sizes the columns.
        /// </summary>
        private void bgwDataLogMerger_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // fill datalograw table from datalog file
            lvwDataLogViewer.ClearLvwDataLogViewer();
            int count = 0;
            int index = 0;
            string[] dataLogRawTable = null;
            // Reads tables by increasing count until GetChannelTableFromFile returns null. Empty
            // arrays do not take a row, so index counts only the non-empty tables. Example: table
            // 0 empty, table 1 ["a","b"], table 2 null adds one row holding a and b, then stops.
            do
            {
                dataLogRawTable = dataLog.GetChannelTableFromFile(count);
                if (dataLogRawTable != null && dataLogRawTable.Length > 0)
                {
                    if (lvwDataLogViewer.Items.Count == index)
                    {
                        lvwDataLogViewer.Items.Add(new ListViewItem(dataLogRawTable));
                    }
                    else
                    {
                        // If the row at index already exists, the table's values are appended to
                        // that row's subitems instead of starting a new row.
                        lvwDataLogViewer.Items[index].SubItems.AddRange(dataLogRawTable);
                    }
                    index++;
                }
                count++;
            } while (dataLogRawTable != null);
            // resize columns ----------
            foreach (ColumnHeader colheader in this.lvwDataLogViewer.Columns)
            {
                colheader.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                // Sizes each column to its content, then adds DEFAULTREPEATTIME pixels to its
                // width.
                colheader.Width += DEFAULTREPEATTIME;
            }
        }
        /// <summary>
        /// Puts the supervision panel back in its starting state. It shows the controls tab, clears
        /// the tuned values, and blanks the four measured-value groups with their edge boxes
        /// disabled. It also clears and disables the supervision checkboxes, empties the duration
        /// fields, zeroes the duration time and stops its timer.
        /// </summary>
        void ResetSupervisionView()
        {
            tbcSupervision.SelectedTab = tbpSupervisionControls;
            lvwSviTunedValues.Items.Clear();
            // -------------------
            lblSviMeasVal1.Text = " ";
            lblSviMeasVal1.Visible = true;
            txtSviMeasVal1FallEdge.Visible = true;
            txtSviMeasVal1RisEdge.Visible = true;
            txtSviMeasVal1FallEdge.Enabled = false;
            txtSviMeasVal1RisEdge.Enabled = false;
            txtSviMeasVal1FallEdge.Text = "";
            txtSviMeasVal1RisEdge.Text = "";
            // -------------------
            lblSviMeasVal2.Text = " ";
            lblSviMeasVal2.Visible = true;
            txtSviMeasVal2FallEdge.Visible = true;
            txtSviMeasVal2RisEdge.Visible = true;
            txtSviMeasVal2FallEdge.Enabled = false;
            txtSviMeasVal2RisEdge.Enabled = false;
            txtSviMeasVal2FallEdge.Text = "";
            txtSviMeasVal2RisEdge.Text = "";
            // -------------------
            lblSviMeasVal3.Text = " ";
            lblSviMeasVal3.Visible = true;
            txtSviMeasVal3FallEdge.Visible = true;
            txtSviMeasVal3RisEdge.Visible = true;
            txtSviMeasVal3FallEdge.Enabled = false;
            txtSviMeasVal3RisEdge.Enabled = false;
            txtSviMeasVal3FallEdge.Text = "";
            txtSviMeasVal3RisEdge.Text = "";
            // -------------------
            lblSviMeasVal4.Text = " ";
            lblSviMeasVal4.Visible = true;
            txtSviMeasVal4FallEdge.Visible = true;
            txtSviMeasVal4RisEdge.Visible = true;
            txtSviMeasVal4FallEdge.Enabled = false;
            txtSviMeasVal4RisEdge.Enabled = false;
            txtSviMeasVal4FallEdge.Text = "";
            txtSviMeasVal4RisEdge.Text = "";
            // -------------------
            chbSviSupervisePE.Checked = false;
            chbSviSuperviseState.Checked = false;
            chbSviSupervisePE.Enabled = false;
            chbSviSuperviseState.Enabled = false;
            // -------------------
            chbSviMeasVal1Diff.Checked = false;
            chbSviMeasVal2Diff.Checked = false;
            chbSviMeasVal3Diff.Checked = false;
            chbSviMeasVal4Diff.Checked = false;
            chbSviMeasVal1Diff.Enabled = false;
            chbSviMeasVal2Diff.Enabled = false;
            chbSviMeasVal3Diff.Enabled = false;
            chbSviMeasVal4Diff.Enabled = false;
            // -------------------
            cbSviDurationTimeH.Text = "";
            cbSviDurationTimeM.Text = "";
            cbSviDurationTimeS.Text = "";
            // -------------------
            // timer
            if (monitoringDurationTime.Hour != 0)
            {
                // Subtracting the hour, minute and second parts in turn brings the time of day to
                // midnight of the same day. Example: 01:30:15 becomes 00:30:15, then 00:00:15,
                // then 00:00:00.
                monitoringDurationTime = monitoringDurationTime.Subtract(TimeSpan.FromHours(double.Parse(monitoringDurationTime.Hour.ToString())));
            }
            if (monitoringDurationTime.Minute != 0)
            {
                monitoringDurationTime = monitoringDurationTime.Subtract(TimeSpan.FromMinutes(double.Parse(monitoringDurationTime.Minute.ToString())));
            }
            if (monitoringDurationTime.Second != 0)
            {
                monitoringDurationTime = monitoringDurationTime.Subtract(TimeSpan.FromSeconds(double.Parse(monitoringDurationTime.Second.ToString())));
            }
            // A zero duration means no time limit, matching how startMonitoringDurationTimer
            // treats it.
            timerMonitoringDuration.Stop();
        }
        private void btSviOpenTuningMem_Click(object sender, EventArgs e)
        {
            // reset automatic tuning before entering tuning memory
            automaticTuningState = AutomaticTuningStates.Idle;
            // Opens the tuning memory view through its menu handler.
            tuningMemoryToolStripMenuItem_Click(sender, e);
        }
        private void btSviOpenRemoteCont_Click(object sender, EventArgs e)
        {
            // Opens the remote control view through its menu handler.
            remoteControlToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// Entry point and re-entry point of the monitoring setup. A click with an agent selected
        /// acts on monConfigState. Event toggles monitoring, stopping it when it is running and
        /// otherwise starting the event table check. Trap and Alarm reset their indices and start
        /// their table checks. Success, reached from a click, switches back to Event and re-enters.
        /// The config methods call this with a null sender, so reaching Success that way does
        /// nothing more.
        /// </summary>
        private void btSviSupervisionStart_Click(object sender, EventArgs e)
        {
            // start monitoring process: configure tables, define trap, send trap and wait for result
            // Thread must be started from within same Thread context otherwise Exception is thrown
            try
            {
                // An agent has to be selected in lbxAgents; otherwise a localised error is shown.
                if (lbxAgents.SelectedIndex > -1)
                {
                    // check if monitoringEntries!=null
                    if (!CheckMonitoringEntries()) { return; }

                    // do monitoring according to configured monitoring state
                    switch (monConfigState)
                    {
                        case MonitoringConfigurationStates.Event:
                            // toggle Button
                            if (monitoringState == MonitoringStates.Running)
                            {
                                // stop
                                btSviSupervisionStop_Click(sender, e);
                            }
                            else
                            {
                                // clear rows to be received before processing a table
                                toBeReceivedForMonitoring.Clear();
                                // start manager with new IP and port
                                if (!StartManager(sender)) { break; }
                                // The event row index and all three sub-states restart, so each
                                // table is written from its first column.
                                eventtableindex = 0;
                                monEventConfigState = MonitoringEventConfigurationStates.Type1;
                                monTrapConfigState = MonitoringTrapConfigurationStates.Variable1;
                                monAlarmConfigState = MonitoringAlarmConfigurationStates.Variable1;
                                // Starts manager1 with the event table check. Monitoring is marked
                                // running, the start is logged and the duration timer is armed.
                                manager1.Start(doCheckGetEventTable, default(SetObject));
                                AddLog(new TrapLogEntry(LogType.LogStart));
                                monitoringState = MonitoringStates.Running;
                                startMonitoringDurationTimer();
                                // show log for faster display of state
                                tbcSupervision.SelectedTab = tbpSupervisionLog;
                                sbMngrStatus.Text = m_ResourceManager.GetString("State_CmndSentWait");
                            }
                            break;
                        case MonitoringConfigurationStates.Trap:
                            traptableindex = 0;
                            // Starts manager1 with the trap table check, from trap row 0.
                            manager1.Start(doCheckGetTrapTable, default(SetObject));
                            break;
                        case MonitoringConfigurationStates.Alarm:
                            alarmtableindex = 0;
                            alarmsindex = 0;
                            alarmscount = 0; // Alarms counted from 0 to Alarms.Count-1
                            // Clears the in-use flag of every alarm table slot before the alarm
                            // tables are written again.
                            for (int i = 0; i < alarmtableindexinuse.Length; i++) { alarmtableindexinuse[i] = false; }
                            // initialize alarmscount accordingly
                            for (int i = 0; i < 5; i++)
                            {
                                if (alarms == null) { break; }
                                // alarmscount counts the alarms that exist at indices 0 to 4; for
                                // example, alarms at 0 and 2 give 2. With no alarms object it
                                // stays 0.
                                if (alarms.GetAlarmExists(i)) { alarmscount++; }
                            }
                            manager1.Start(doCheckGetAlarmTable, default(SetObject));
                            break;
                        case MonitoringConfigurationStates.Success:
                            // nothing more to do
                            if (sender != null)
                            {
                                // Switching back to Event and re-entering either starts a new run
                                // or stops the running one.
                                monConfigState = MonitoringConfigurationStates.Event;
                                btSviSupervisionStart_Click(sender, e);
                            }
                            break;
                    }
                }
                else
                {
                    this.showError(m_ResourceManager.GetString("Error_SelectAgentFirst"), "Error Starting Monitoring");
                }
            }
            catch (Exception ex)
            {
                showError(ex.Message, "Error Starting Monitoring");
            }
        }

        /// <summary>
        /// Checks if monitoring entries have been defined and throws if nothing is to be monitored
        /// </summary>
        private bool CheckMonitoringEntries()
        {
            // check alarms first
            bool alarmsEmpty = true;
            // Finds whether any alarm exists at indices 0 to 4, stopping at the first one found.
            for (int i = 0; i < 5; i++)
            {
                if (alarms == null) { break; }
                if (alarms.GetAlarmExists(i))
                {
                    alarmsEmpty = false;
                    break;
                }
            }
            // check checkboxes
            if (!chbSviSupervisePE.Checked && !chbSviSuperviseState.Checked)
            {
                // Throws only when neither the PE box nor the state box is checked and no alarm
                // exists; otherwise it returns true. The exception goes to the start handler's
                // catch and is shown as an error.
                if (alarmsEmpty) { throw new Exception(m_ResourceManager.GetString("Exception_NothingToMonitor")); }
            }
            return true;
        }
        /// <summary>
        /// Turns the hour, minute and second of monitoringDurationTime into a timer interval in
        /// milliseconds. Example: 00:02:30 gives (0 + 120 + 30) * 1000 = 150000. An all-zero
        /// duration just stops the timer.
        /// </summary>
        private void startMonitoringDurationTimer()
        {
            if (monitoringDurationTime.Hour != 0 || monitoringDurationTime.Minute != 0 || monitoringDurationTime.Second != 0)
            {
                // Stopping before the new Interval is set makes the countdown restart from the
                // full duration.
                timerMonitoringDuration.Stop();
                timerMonitoringDuration.Interval = (monitoringDurationTime.Hour * 3600 + monitoringDurationTime.Minute * 60 + monitoringDurationTime.Second) * 1000;
                timerMonitoringDuration.Start();
            }
            else
            {
                timerMonitoringDuration.Stop();
            }
        }
        /// <summary>
        /// Writes one step of the table selected by monConfigState; Success needs nothing more. For
        /// alarms, alarmsindex walks alarm indices 0 to 4 while alarmscount is raised for every
        /// missing index. That keeps alarmsindex &lt; alarmscount - 1 true only while an existing
        /// alarm is still to come.
        /// </summary>
        private void configMonitoringTables(object responseMessages)
        {
            // set Monitoring Tables
            switch (monConfigState)
            {
                case MonitoringConfigurationStates.Event:
                    configEventTable();
                    break;
                case MonitoringConfigurationStates.Trap:
                    configTrapTable();
                    break;
                case MonitoringConfigurationStates.Alarm:
                    // Example: alarms at 0 and 2 give alarmscount 2. Index 0 is configured here.
                    // Index 1 is missing, so alarmscount becomes 3 and the check repeats. Index 2
                    // then fails this test and is configured as the last alarm below.
                    if (alarmsindex < alarmscount - 1) // only some alarm tables exist; others have to be created first
                    {
                        if (alarms != null && alarms.GetAlarmExists(alarmsindex))
                        {
                            alarmtableindexinuse[alarmtableindex] = true;
                            configAlarmTable(alarmsindex);
                            // When configAlarmTable reaches Done7, the next table slot is used
                            // with its sub-state reset, and the alarm table check starts again for
                            // the next alarm.
                            if (monAlarmConfigState == MonitoringAlarmConfigurationStates.Done7)
                            {
                                alarmtableindex++;
                                monAlarmConfigState = MonitoringAlarmConfigurationStates.Variable1;
                                alarmsindex++;
                                manager1.Start(doCheckGetAlarmTable, default(SetObject));
                            }
                        }
                        else
                        {
                            // A missing alarm is skipped: alarmscount rises with alarmsindex, and
                            // the table check is handled again with the same responses.
                            alarmscount++;
                            alarmsindex++;
                            this.handlealarmtablecheck(responseMessages);
                        }
                    }
                    else // sending last trap was enough
                    {
                        if (alarms != null && alarms.GetAlarmExists(alarmsindex))
                        {
                            alarmtableindexinuse[alarmtableindex] = true;
                            configAlarmTable(alarmsindex);
                            if (monAlarmConfigState == MonitoringAlarmConfigurationStates.Done7)
                            {
                                alarmsindex++;
                                // When the last alarm is done, monitoring setup is marked
                                // successful and the start handler is re-entered with a null
                                // sender.
                                monConfigState = MonitoringConfigurationStates.Success;
                                btSviSupervisionStart_Click(null, null);
                            }
                        }
                        else
                        {
                            alarmscount++;
                            alarmsindex++;
                            this.handlealarmtablecheck(responseMessages);
                        }
                    }
                    break;
                case MonitoringConfigurationStates.Success:
                    // all monitoring tables are configured
                    break;
            }
        }
        /// <summary>
        /// Each call sends one column of event row eventtableindex and advances
        /// monEventConfigState, in the order type, community, owner, status. The Done5 step sends
        /// nothing; it picks the next table and re-enters the start handler. Nothing happens while
        /// responses are still awaited in toBeReceivedForMonitoring.
        /// </summary>
        private void configEventTable()
        {
            try
            {
                if (toBeReceivedForMonitoring.Count == 0)
                {
                    ITrapElement element = null;
                    switch (monEventConfigState)
                    {
                        case MonitoringEventConfigurationStates.Type1:
                            element = new AmaEventType();
                            sendTrapControl(solnelio.Mib.Mib.NodeName.amaEventType, element, eventtableindex, false);
                            monEventConfigState = MonitoringEventConfigurationStates.Community2;
                            break;
                        case MonitoringEventConfigurationStates.Community2:
                            element = new AmaEventCommunity();
                            sendTrapControl(solnelio.Mib.Mib.NodeName.amaEventCommunity, element, eventtableindex, false);
                            monEventConfigState = MonitoringEventConfigurationStates.Owner3;
                            break;
                        case MonitoringEventConfigurationStates.Owner3:
                            // The owner column is written with the value of eventOwner.
                            element = new AmaEventOwner(eventOwner);
                            sendTrapControl(solnelio.Mib.Mib.NodeName.amaEventOwner, element, eventtableindex, false);
                            monEventConfigState = MonitoringEventConfigurationStates.Status4;
                            break;
                        case MonitoringEventConfigurationStates.Status4:
                            // Status is sent with true.
                            element = new AmaEventStatus(true);
                            sendTrapControl(solnelio.Mib.Mib.NodeName.amaEventStatus, element, eventtableindex, false);
                            monEventConfigState = MonitoringEventConfigurationStates.Done5;
                            break;
                        case MonitoringEventConfigurationStates.Done5:
                            // configure Trap Table next if needed
                            if (chbSviSuperviseState.Checked) { monConfigState = MonitoringConfigurationStates.Trap; }
                            else if (alarms != null && alarms.GetAtLeastOneAlarmExists()) { monConfigState = MonitoringConfigurationStates.Alarm; }
                            else { monConfigState = MonitoringConfigurationStates.Success; }
                            // With a null sender this starts the trap or alarm table check. When
                            // the next state is Success, the handler does nothing more.
                            btSviSupervisionStart_Click(null, null);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                showError(ex.Message, "Error Configuring Event Table");
            }
        }
        /// <summary>
        /// Writes the trap table in the order variable, event index, status. The trap points to the
        /// amaState OID and to the event row configured above.
        /// </summary>
        private void configTrapTable()
        {
            // Like configEventTable, each call writes one column only when no response is pending,
            // and advances monTrapConfigState.
            try
            {
                if (toBeReceivedForMonitoring.Count == 0)
                {
                    ITrapElement element = null;
                    MibNode mib;
                    switch (monTrapConfigState)
                    {
                        case MonitoringTrapConfigurationStates.Variable1:
                            // The OID of the amaState node is looked up in manager1's MIB and
                            // written as the trap variable.
                            mib = manager1.Mib.GetByNodeName(solnelio.Mib.Mib.NodeName.amaState);
                            element = new AmaTrapVariable(mib.Oid);
                            sendTrapControl(solnelio.Mib.Mib.NodeName.amaTrapVariable, element, traptableindex, false);
                            monTrapConfigState = MonitoringTrapConfigurationStates.EventIndex2;
                            break;
                        case MonitoringTrapConfigurationStates.EventIndex2:
                            // Links this trap row to the event row by sending eventtableindex as
                            // text; for example, 0 is sent as "0".
                            element = new AmaTrapEventIndex(eventtableindex.ToString());
                            sendTrapControl(solnelio.Mib.Mib.NodeName.amaTrapEventIndex, element, traptableindex, false);
                            monTrapConfigState = MonitoringTrapConfigurationStates.Status3;
                            break;
                        case MonitoringTrapConfigurationStates.Status3:
                            element = new AmaTrapStatus(true);
                            sendTrapControl(solnelio.Mib.Mib.NodeName.amaTrapStatus, element, traptableindex, false);
                            monTrapConfigState = MonitoringTrapConfigurationStates.Done4;
                            break;
                        case MonitoringTrapConfigurationStates.Done4:
                            // configure Alarm Table next if needed
                            if (alarms != null && alarms.GetAtLeastOneAlarmExists()) { monConfigState = MonitoringConfigurationStates.Alarm; }
                            else { monConfigState = MonitoringConfigurationStates.Success; }
                            // Moves on to the alarm table check, or ends the setup when there are
                            // no alarms and the state is Success.
                            btSviSupervisionStart_Click(null, null);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                showError(ex.Message, "Error Configuring Trap Table");
            }
        }
    }
}
