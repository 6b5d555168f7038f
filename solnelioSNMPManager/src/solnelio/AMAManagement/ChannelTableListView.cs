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
            bool Filled(ListViewItem item) => item.SubItems.Count >= 5 && item.SubItems[3].Text.Length > 0 && item.SubItems[4].Text.Length > 0;
            if (row == 0 || !Filled(Items[row]) || !Filled(Items[row - 1]))
            {
                return;
            }
            float Centre(ListViewItem item) => ChaTabCenterFrequency.GetMhzValue(new ChaTabCenterFrequency(item.SubItems[3].Text));
            float Bandwidth(ListViewItem item) => ChaTabChannelBandwidth.GetMhzValue(new ChaTabChannelBandwidth(item.SubItems[4].Text));
            float centre = Centre(Items[row]);
            float lastCentre = Centre(Items[row - 1]);
            if (centre - Bandwidth(Items[row]) / 2 < lastCentre + Bandwidth(Items[row - 1]) / 2)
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
