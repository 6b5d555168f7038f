using System.Windows.Forms;

namespace solnelio.SNMPManager
{
    /// <summary>
    /// Records the current rows of the list view being edited as one undo step.
    /// </summary>
    public delegate void UpdateRowPoolDelegate();

    /// <summary>
    /// Checks the text entered into cell (row, col) of the list view being edited; true takes it.
    /// </summary>
    public delegate bool ValidateTextBoxDelegate(int row, int col, string text);

    /// <summary>
    /// Replays a click at the cell that Tab or an arrow key moves the cell editor to.
    /// </summary>
    public delegate void TabStopClickedDelegate(object sender, MouseEventArgs e);

    /// <summary>
    /// Sets the limit line of measurement measindex in the recording charts.
    /// </summary>
    public delegate void SetLimitDelegate(int measindex, double limit);
}
