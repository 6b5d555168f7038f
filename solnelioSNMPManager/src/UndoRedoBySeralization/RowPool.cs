using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace UndoRedoBySeralization
{
    /// <summary>
    /// The rows of the list view being edited, as they were when the pool was filled. Add keeps a
    /// copy of each row and the indexer hands out a copy, so editing the list view does not change
    /// the pool, and a memento made from the pool holds the rows as they were when it was filled.
    /// </summary>
    [Serializable]
    public class RowPool : List<ListViewItem>
    {
        public new void Add(ListViewItem item)
        {
            base.Add(solnelio.AMAManagement.DefaultListView.CopyRow(item));
        }

        public new ListViewItem this[int index]
        {
            get
            {
                ListViewItem item = base[index];
                return item == null ? null : solnelio.AMAManagement.DefaultListView.CopyRow(item);
            }
            set { base[index] = value; }
        }
    }
}
