namespace solnelio.AMAManagement
{
    /// <summary>
    /// Shows (and prints) the rows of the merged data-log files; it is not edited.
    /// </summary>
    public class DataLogViewerListView : DefaultListView
    {
        public void ClearLvwDataLogViewer()
        {
            Items.Clear();
        }
    }
}
