/*
 * Handles mouse and menu events for the tuning memory list view on the main form. A left press in
 * the first column collects rows to drag, and the mouse-up moves them before or after the row
 * under the pointer. A right press collects rows to copy and sets the protect menu check. The menu
 * handlers can fill a new memory of 200 rows, protect or unprotect rows, paste, delete, check the
 * data and enable undo and redo. The handlers share form fields for the dragged rows, copied rows,
 * clicked row and selected row. Most edits end with UpdateRowPool and ContentChanged, and errors
 * are shown with showInfo instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using solnelio.AmaElements;
using solnelio.AMAManagement;
using UndoRedo;
using UndoRedoBySeralization;

namespace solnelio.SNMPManager
{
    public partial class frmMain : Form, IRowPoolOwner
    {
        /*************************************************************************************
         Event handlers of Tuning Memory Listbox and Toolstrip
        *************************************************************************************/
        #region Tuning Memory

        /// <summary>
        /// Event handler for mouse down on table component.
        /// </summary>
        public void lvwTuningMemory_MouseDown(object sender, MouseEventArgs e)
        {
            // A MouseEventArgs carries one button, so at most one of the two try blocks below does
            // any work for a given press.
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // A press within the first column's width starts a drag. A left press anywhere
                    // else goes to the list view's own handler with the row under the pointer.
                    if (e.X < lvwTuningMemory.Columns[0].Width)
                    {
                        // The drag list is reused when it already exists, so rows from an earlier
                        // drag never carry over.
                        if (itemsToBeDragged != null)
                        {
                            itemsToBeDragged.Clear();
                        }
                        else
                        {
                            itemsToBeDragged = new List<ListViewItem>();
                        }
                        //get and save all rows, which have been selected for moving
                        clickedItem = lvwTuningMemory.GetItemAt(e.X, e.Y);

                        // If the pressed row is outside the selection, only that row is dragged.
                        // With one or no selected rows, the row under the pointer is dragged.
                        // Otherwise the whole selection is dragged in selection order.
                        if (!lvwTuningMemory.SelectedItems.Contains(clickedItem))
                        {
                            //Select only one row with the mouse
                            itemsToBeDragged.Add(clickedItem);
                        }
                        else if (lvwTuningMemory.SelectedItems.Count <= 1)
                        {
                            //Select only one row with the mouse
                            itemsToBeDragged.Add(lvwTuningMemory.GetItemAt(e.X, e.Y));
                        }
                        else
                        {
                            //Select one or more rows with mouse and keyboard
                            for (int i = 0; i < lvwTuningMemory.SelectedItems.Count; i++)
                            {
                                itemsToBeDragged.Add(lvwTuningMemory.SelectedItems[i]);
                            }
                        }
                        // Starting a drag drops the copy list, so a paste does nothing until the
                        // next right click collects rows again.
                        rowsToBeCopied = null;
                    }

                    else
                    {
                        // selectedItem is kept so that lvwTuningMemory_Click can refresh the same
                        // row's controls after the press.
                        selectedItem = lvwTuningMemory.GetItemAt(e.X, e.Y);
                        lvwTuningMemory.UpdateLvwTuningMemControls(selectedItem);
                        rowsToBeCopied = null;
                        // A left press outside the first column leaves itemsToBeDragged unchanged,
                        // so on mouse-up the move branch runs only if that list exists from an
                        // earlier drag.
                        lvwTuningMemory.OnTuningMemMouseDown(e);
                    }
                }
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Mouse Down Right Click");
            }
            try
            { 
                if (e.Button == MouseButtons.Right)
                {
                    //get and save all rows, which have been selected for copying
                    if (rowsToBeCopied != null)
                    {
                        // The copy list is cleared or created on every right click, so it only
                        // ever holds the rows from the latest click.
                        rowsToBeCopied.Clear();
                    }
                    else
                    {
                        rowsToBeCopied = new List<ListViewItem>();
                    }


                    clickedItem = lvwTuningMemory.GetItemAt(e.X, e.Y);

                    // A right click outside the selection collects the selected rows, and the
                    // clicked row becomes the paste target.
                    if (!lvwTuningMemory.SelectedItems.Contains(clickedItem))
                    {
                        // The clicked row is outside the selection. With one or no selected rows,
                        // only the clicked row is copied, and the protect check shows whether its
                        // column 1 holds "*".
                        ListViewItem item = clickedItem;
                        if (lvwTuningMemory.SelectedItems.Count <= 1)
                        {       // One row has been selected
                            rowsToBeCopied.Add(item);
                            if (rowsToBeCopied[0].SubItems[1].Text.Contains("*"))
                            {
                                protectToolStripMenuItem.Checked = true;
                            }
                            else protectToolStripMenuItem.Checked = false;
                        }
                        else
                        {       //more than one row has been seleced with mouse
                            // With several selected rows, the selection is copied and the clicked
                            // row itself is not added, though it stays in clickedItem as the paste
                            // target.
                            for (int i = 0; i < lvwTuningMemory.SelectedItems.Count; i++)
                            {
                                rowsToBeCopied.Add(lvwTuningMemory.SelectedItems[i]);
                            }
                            for (int j = 0; j < lvwTuningMemory.SelectedItems.Count; j++)
                            {
                                // A row counts as unprotected and filled when column 1 holds a
                                // space and column 2 is not the empty-cell text. One such row
                                // clears the check; if none is found, the check keeps its earlier
                                // value.
                                if (rowsToBeCopied[j].SubItems[1].Text.Contains(" ") && !rowsToBeCopied[j].SubItems[2].Text.Contains(frmMain.m_ResourceManager.GetString("TuningMemCell_Empty")))
                                {
                                    protectToolStripMenuItem.Checked = false;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {           // more than one row has been seleced with keyboard
                        // The clicked row lies inside the selection, so the whole selection is
                        // copied.
                        for (int k = 0; k < lvwTuningMemory.SelectedItems.Count; k++)
                        {
                            rowsToBeCopied.Add(lvwTuningMemory.SelectedItems[k]);
                        }
                        if (lvwTuningMemory.SelectedItems.Count > 1)
                        {
                            // With several selected rows, the paste target becomes the first
                            // selected row rather than the row that was clicked.
                            clickedItem = lvwTuningMemory.SelectedItems[0];
                        }
                        // i is declared outside the loop so the code can tell afterwards whether
                        // the loop ran to the end without finding a filled unprotected row.
                        int i = 0;
                        for (i = 0; i < lvwTuningMemory.SelectedItems.Count; i++)
                        {
                            if (rowsToBeCopied[i].SubItems[1].Text.Contains(" ") && !rowsToBeCopied[i].SubItems[2].Text.Contains(frmMain.m_ResourceManager.GetString("TuningMemCell_Empty")))
                            {
                                protectToolStripMenuItem.Checked = false;
                                break;
                            }
                        }
                        // If no filled unprotected row was found, the check follows the last
                        // selected row. For example, with three rows whose last column 1 is "*", i
                        // ends at 3 and row index 2 sets the check; without a "*", the check is
                        // left as it was.
                        if (i == lvwTuningMemory.SelectedItems.Count)
                        {
                            if (rowsToBeCopied[i - 1].SubItems[1].Text.Contains("*"))
                            {
                                protectToolStripMenuItem.Checked = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Mouse Down Left Click");
            }
        }

        /// <summary>
        /// Event handler for mouse up on tuning memory component.
        /// </summary>
        private void lvwTuningMemory_MouseUp(object sender, MouseEventArgs e)
        {
            // The pool is filled before the first change if it is still empty. ContentChanged is
            // set on every mouse-up, even when nothing moves.
            if (rowpool.Count == 0) UpdateRowPool();
            lvwTuningMemory.ContentChanged = true;
            try
            {
                // Move the rows
                if (itemsToBeDragged != null && !lvwTuningMemory.SelectedItems.Contains(lvwTuningMemory.GetItemAt(e.X, e.Y)))
                {
                    //Get that item on the mouse up position
                    int y = Math.Min(e.Y, lvwTuningMemory.Items[lvwTuningMemory.Items.Count - 1].GetBounds(ItemBoundsPortion.Entire).Bottom - 1);
                    // y is clamped to one pixel above the bottom of the last row, so a drop below
                    // the list targets the last row. For example, if the bottom is 400 and the
                    // mouse is released at 520, then y is 399. GetItemAt at x 0 then finds the row
                    // at that height.
                    ListViewItem draggedToItem = lvwTuningMemory.GetItemAt(0, y);
                    if (draggedToItem == null)
                        return;
                    Rectangle rc = draggedToItem.GetBounds(ItemBoundsPortion.Entire);
                    bool Before;
                    // A drop above the target row's midpoint inserts before it. For example, with
                    // Top 100 and Height 16 the midpoint is 108, so a release at 105 inserts
                    // before and one at 110 inserts after.
                    if (e.Y < rc.Top + (rc.Height / 2))
                    {
                        Before = true;
                    }
                    else
                    {
                        Before = false;
                    }

                    // Dropping onto the first dragged row moves nothing, but the markers, IDs and
                    // row pool are still refreshed.
                    if (itemsToBeDragged[0] != draggedToItem)
                    {
                        if (Before)
                        {
                            //Dragged to position is top half of an item
                            for (int i = 0; i < itemsToBeDragged.Count; i++)
                            {
                                lvwTuningMemory.Items.Remove(itemsToBeDragged[i]);
                                // The target's Index is read again on each pass. Each insert
                                // pushes the target down, so dragged rows A and B end up as A, B,
                                // target. The removal also shifts the index when a dragged row sat
                                // above the target.
                                lvwTuningMemory.Items.Insert(draggedToItem.Index, itemsToBeDragged[i]);
                            }
                        }
                        else
                        {
                            // Dragged to position is bottom half of an item                                    
                            for (int i = 0; i < itemsToBeDragged.Count; i++)
                            {
                                lvwTuningMemory.Items.Remove(itemsToBeDragged[i]);
                                // Each row goes after the target and the rows already moved, so
                                // the block keeps the order of the selection.
                                lvwTuningMemory.Items.Insert(draggedToItem.Index + 1 + i, itemsToBeDragged[i]);
                            }
                        }
                    }

                    // Setting both markers to -1 clears the drop lines before repainting.
                    // UpdateIDsLvw runs after the reorder, then UpdateRowPool.
                    lvwTuningMemory.LineAfter = lvwTuningMemory.LineBefore = -1;
                    lvwTuningMemory.Invalidate();
                    lvwTuningMemory.UpdateIDsLvw();
                    UpdateRowPool();
                }
                else
                {
                    // Without a drag in progress, or when the release is on a selected row, the
                    // release goes to the list view's own handler.
                    lvwTuningMemory.OnTuningMemMouseUp(e);
                    itemsToBeDragged = null;
                    this.Cursor = Cursors.Default;
                    lvwTuningMemory.LineAfter = lvwTuningMemory.LineBefore = -1;
                    lvwTuningMemory.Invalidate();
                }
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Mouse Up");
            }
            finally
            {
                // The finally block also runs after the early return for a missing target row, so
                // the drag state and cursor are always reset.
                itemsToBeDragged = null;
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Reapplies the controls for the row stored by the last left press outside the first
        /// column.
        /// </summary>
        private void lvwTuningMemory_Click(object sender, EventArgs e)
        {
            try
            {
                lvwTuningMemory.UpdateLvwTuningMemControls(selectedItem);
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error in Tuning Memory");
            }
        }
        private void tuningMemoryNew_Click(object sender, EventArgs e)
        {
            try
            {
                // The choice list puts the empty-cell text first, then the value strings for the
                // AmaRange keys, and attaches it as a combo box cell to column 2.
                lvwTuningMemory.ClearLvwTuningMem();
                StringCollection items = new StringCollection();
                items.Add(frmMain.m_ResourceManager.GetString("TuningMemCell_Empty"));
                items.AddRange(DefaultAmaEnum.GetValuesString(AmaRange.Keys.ToArray()));
                lvwTuningMemory.AddComboBoxCell(-1, 2, items);
                // After ClearLvwTuningMem the list must hold at least 200 rows, or indexing throws
                // and the error is shown. Each row gets an unprotected column 1 (" ") and the
                // empty-cell text in column 2.
                for (int i = 0; i < 200; i++)
                {
                    lvwTuningMemory.Items[i].SubItems.Add(" ");
                    lvwTuningMemory.Items[i].SubItems.Add(frmMain.m_ResourceManager.GetString("TuningMemCell_Empty"));
                }
                UpdateRowPool();
                lvwTuningMemory.ContentChanged = true;
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During New in Tuning Memory");
            }
        }
        private void tuningMemoryProtectWholeMemory_Click(object sender, EventArgs e)
        {
            try
            {
                // Only filled, unprotected rows among the first 200 get "*". Empty rows stay
                // unprotected, so the whole-memory protect never marks an empty cell.
                for (int i = 0; i < 200; i++)
                {
                    if (lvwTuningMemory.Items[i].SubItems[1].Text.Contains(" ") && !lvwTuningMemory.Items[i].SubItems[2].Text.Contains(frmMain.m_ResourceManager.GetString("TuningMemCell_Empty")))
                    {
                        lvwTuningMemory.Items[i].SubItems[1].Text = "*";
                    }
                }
                UpdateRowPool();
                lvwTuningMemory.ContentChanged = true;
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Protect in Tuning Memory");
            }
        }
        private void tuningMemoryRemoveProtection_Click(object sender, EventArgs e)
        {
            try
            {
                // Any of the first 200 rows whose column 1 contains "*" goes back to a single
                // space, the unprotected marker used elsewhere in this file.
                for (int i = 0; i < 200; i++)
                {
                    if (lvwTuningMemory.Items[i].SubItems[1].Text.Contains("*"))
                    {
                        lvwTuningMemory.Items[i].SubItems[1].Text = " ";
                    }
                }
                UpdateRowPool();
                lvwTuningMemory.ContentChanged = true;
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Remove Protection in Tuning Memory");
            }
        }
        private void tuningMemoryPasteRow_Click(object sender, EventArgs e)
        {
            try
            {
                // A paste is only offered after a right click has collected rows. The row count in
                // the message comes from DefaultListView.rowsToCopy, not from rowsToBeCopied. The
                // rows are pasted at clickedItem's index only after the user confirms with OK.
                if (rowsToBeCopied != null)
                {
                    String info = frmMain.m_ResourceManager.GetString("Information_PasteRow1") + DefaultListView.rowsToCopy.Count + frmMain.m_ResourceManager.GetString("Information_PasteRow2");
                    String caption = frmMain.m_ResourceManager.GetString("Information_CaptionPasteRow");
                    if (showAssurance(info, caption) == DialogResult.OK)
                    {
                        lvwTuningMemory.PasteRows(clickedItem.Index);
                    }
                }
                // The IDs, row pool and ContentChanged are refreshed even when the paste is
                // cancelled or nothing was collected.
                lvwTuningMemory.UpdateIDsLvw();
                UpdateRowPool();
                lvwTuningMemory.ContentChanged = true;
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Paste in Tuning Memory");
            }
        }
        private void tuningMemoryDeleteRow_Click(object sender, EventArgs e)
        {
            try
            {
                ListViewItem current;
                // With one or no selected rows, a focused row is required. The first selected row
                // is then cleared: column 2 gets the empty-cell text, columns from 3 on are
                // blanked with their cells removed, and column 1 becomes unprotected.
                if (lvwTuningMemory.SelectedItems.Count <= 1)
                {
                    if (lvwTuningMemory.FocusedItem != null)
                    {
                        current = lvwTuningMemory.SelectedItems[0];
                        lvwTuningMemory.Items[current.Index].SubItems[2].Text = frmMain.m_ResourceManager.GetString("TuningMemCell_Empty");
                        for (int i = 3; i < current.SubItems.Count; i++)
                        {
                            current.SubItems[i].Text = "";
                            lvwTuningMemory.RemoveCell(current.Index, i);
                        }
                        current.SubItems[1].Text = " ";
                    }
                }
                else
                {
                    // With several selected rows, each one is cleared the same way: empty-cell
                    // text in column 2, blank cells from column 3 on, and an unprotected column 1.
                    foreach (ListViewItem item in lvwTuningMemory.SelectedItems)
                    {
                        lvwTuningMemory.Items[item.Index].SubItems[2].Text = frmMain.m_ResourceManager.GetString("TuningMemCell_Empty");
                        {
                            for (int i = 3; i < item.SubItems.Count; i++)
                            {
                                item.SubItems[i].Text = "";
                                lvwTuningMemory.RemoveCell(item.Index, i);
                            }
                            item.SubItems[1].Text = " ";
                        }
                    }
                }
                // The row pool is taken after the rows are cleared, so undo goes back to the state
                // before the delete and redo deletes again.
                UpdateRowPool();
                lvwTuningMemory.ContentChanged = true;
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Delete in Tuning Memory");
            }
        }
        private void tuningMemoryProtectRow_Click(object sender, EventArgs e)
        {
            try
            {
                // For one row, the protect state toggles on the focused row. A filled unprotected
                // row gets "*". Any other row gets a space, which unprotects protected rows and
                // keeps empty rows unprotected.
                if (lvwTuningMemory.SelectedItems.Count <= 1)
                {
                    if (lvwTuningMemory.FocusedItem != null)
                    {
                        if (!lvwTuningMemory.Items[lvwTuningMemory.FocusedItem.Index].SubItems[1].Text.Contains("*")
                             && !lvwTuningMemory.Items[lvwTuningMemory.FocusedItem.Index].SubItems[2].Text.Contains(frmMain.m_ResourceManager.GetString("TuningMemCell_Empty")))
                        {
                            lvwTuningMemory.Items[lvwTuningMemory.FocusedItem.Index].SubItems[1].Text = "*";
                            lvwTuningMemory.Columns[1].Width = lvwTuningMemory.Columns[1].Width;
                        }
                        else
                        {
                            lvwTuningMemory.Items[lvwTuningMemory.FocusedItem.Index].SubItems[1].Text = " ";
                        }
                    }
                }
                else
                {
                    // For several rows, the action follows the check set by the last right click.
                    // If it is unchecked, filled rows are protected and empty ones are left
                    // unprotected. If it is checked, every selected row is unprotected.
                    if (protectToolStripMenuItem.Checked == false)
                    {
                        foreach (ListViewItem item in lvwTuningMemory.SelectedItems)
                        {
                            if (!item.SubItems[2].Text.Contains(frmMain.m_ResourceManager.GetString("TuningMemCell_Empty")))
                            {
                                item.SubItems[1].Text = "*";
                                lvwTuningMemory.Columns[1].Width = lvwTuningMemory.Columns[1].Width;
                            }
                            else
                                item.SubItems[1].Text = " ";
                        }
                    }
                    else
                    {
                        foreach (ListViewItem item in lvwTuningMemory.SelectedItems)
                        {
                            item.SubItems[1].Text = " ";
                        }
                    }
                }
                UpdateRowPool();
                lvwTuningMemory.ContentChanged = true;
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Protect in Tuning Memory");
            }
        }
        /// <summary>
        /// The mouse-down, move and mouse-up handlers run with the same arguments in the order a
        /// real click produces them. Focus then returns to the list.
        /// </summary>
        private void tabStopTunMem_Click(object sender, MouseEventArgs e)
        {
            try
            {
                lvwTuningMemory_MouseDown(sender, e);
                lvwGeneral_MouseMove(sender, e);
                lvwTuningMemory_MouseUp(sender, e);
                lvwTuningMemory.Focus();
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error in Tuning Memory");
            }
        }
        private void tuningMemoryCheck_Click(object sender, EventArgs e)
        {
            try
            {
                // The data is checked against tuningMem, and a completion message is shown only
                // when the check returns true.
                if (lvwTuningMemory.CheckLvwTuningMemData(tuningMem))
                {
                    String info = frmMain.m_ResourceManager.GetString("Information_TuningMemDataComplete");
                    String caption = frmMain.m_ResourceManager.GetString("Information_TuningMemDataCompleteCaption");
                    showInfo(info, caption);
                }
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Check");
            }
        }
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The list view's controls are hidden when the Edit menu opens. Undo needs at
                // least two history entries, so an UndoCount of 0 or 1 disables it.
                lvwTuningMemory.HideControls();
                if (history.UndoCount <= 1)
                    undoToolStripMenuItemMenu.Enabled = false;
                else
                    undoToolStripMenuItemMenu.Enabled = true;

                // Redo is enabled exactly when the history reports that a redo is possible.
                if (history.CanRedo)
                    redoToolStripMenuItemMenu.Enabled = true;
                else
                    redoToolStripMenuItemMenu.Enabled = false;
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error in Tuning Memory");
            }
        }
        #endregion Tuning Memory
    }
}
