using System;
using System.Windows.Forms;
using solnelio.ChaTabElements;
using solnelio.SNMPManager;

namespace solnelio.AMAManagement
{
    /// <summary>
    /// The channel table editor: per row the number, channel name, picture carrier, centre
    /// frequency and bandwidth. The last row is kept empty for the next channel.
    /// </summary>
    public class ChannelTableListView : DefaultListView
    {
        /// <summary>
        /// Inserts an empty row at index.
        /// </summary>
        public void AddEmptyRow(int index)
        {
            Items.Insert(index, new ListViewItem(new string[] { (index + 1).ToString(), "", "", "", "" }));
        }

        /// <summary>
        /// Refuses a channel name that another row has already.
        /// </summary>
        public void CheckChannelName(string name)
        {
            int count = 0;
            foreach (ListViewItem item in Items)
            {
                if (item.SubItems.Count > 1 && item.SubItems[1].Text.Equals(name))
                {
                    count++;
                }
            }
            if (count > 1)
            {
                throw new Exception(frmMain.m_ResourceManager.GetString("Exception_ChaNameExistsAlready") + name);
            }
        }

        /// <summary>
        /// Refuses a channel whose band (centre frequency and bandwidth) overlaps the band of the
        /// row before it; rows without both values are not checked.
        /// </summary>
        public void CheckChannelOverlap(int row)
        {
            if (row == 0 || Items[row].SubItems.Count < 5 || Items[row - 1].SubItems.Count < 5 || Items[row].SubItems[3].Text.Length == 0
                || Items[row].SubItems[4].Text.Length == 0 || Items[row - 1].SubItems[3].Text.Length == 0 || Items[row - 1].SubItems[4].Text.Length == 0)
            {
                return;
            }
            float centre = ChaTabCenterFrequency.GetMhzValue(new ChaTabCenterFrequency(Items[row].SubItems[3].Text));
            float lastCentre = ChaTabCenterFrequency.GetMhzValue(new ChaTabCenterFrequency(Items[row - 1].SubItems[3].Text));
            float bandwidth = ChaTabChannelBandwidth.GetMhzValue(new ChaTabChannelBandwidth(Items[row].SubItems[4].Text));
            float lastBandwidth = ChaTabChannelBandwidth.GetMhzValue(new ChaTabChannelBandwidth(Items[row - 1].SubItems[4].Text));
            if (centre - bandwidth / 2 < lastCentre + lastBandwidth / 2)
            {
                ChaTabChannelBandwidth.overlapError(centre, lastCentre, true);
            }
        }

        /// <summary>
        /// Leaves one row holding only its number, and no cell editors.
        /// </summary>
        public void ClearLvwChannelTab()
        {
            EndEdit();
            RemoveAllCells();
            Items.Clear();
            Items.Add(new ListViewItem("1"));
        }

        /// <summary>
        /// Ends an edit in a text box.
        /// </summary>
        public void HideTextBox()
        {
            EndEdit();
        }

        public void OnChannelTabMouseDown(MouseEventArgs e)
        {
            EndEdit();
        }

        /// <summary>
        /// Opens the editor of the clicked cell of item.
        /// </summary>
        public void OnChannelTabMouseUp(MouseEventArgs e, ListViewItem item)
        {
            ShowEditorLater(item.Index, ColumnAt(e.X));
        }

        /// <summary>
        /// Once the last row has a channel name, an empty row follows it.
        /// </summary>
        protected override void OnCellChanged(int row, int col, string oldText)
        {
            if (row == Items.Count - 1 && Items[row].SubItems[1].Text.Length > 0)
            {
                AddEmptyRow(Items.Count);
            }
        }
    }
}
