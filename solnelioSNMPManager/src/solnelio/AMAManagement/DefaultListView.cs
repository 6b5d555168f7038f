using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using solnelio.SNMPManager;

namespace solnelio.AMAManagement
{
    /// <summary>
    /// List view whose cells are edited in place: a text box or a combo box is laid over the
    /// clicked cell. An edit is checked by frmMain.validateTextBox before it is taken, and every
    /// change taken is recorded for undo through frmMain.updateRowPool. Tab (and Left/Right at the
    /// ends of the text) moves the editor to the next cell by a click replayed through
    /// frmMain.tabStopClicked. The list view also shows the drop marker of a row drag (LineBefore,
    /// LineAfter) and prints its rows.
    /// </summary>
    public class DefaultListView : ListView
    {
        /// <summary>
        /// Rows copied from a list view, pasted by PasteRows; shared by all list views.
        /// </summary>
        public static List<ListViewItem> rowsToCopy = new List<ListViewItem>();

        // Cell editors by cell (X column, Y row; row -1: every row of the column). A null entry is
        // a text box, else the entries of a combo box.
        private Dictionary<Point, StringCollection> cells = new Dictionary<Point, StringCollection>();
        private CellTextBox textBox = new CellTextBox();
        private CellComboBox comboBox = new CellComboBox();
        private Label marker = new Label();
        private Control editor = null;
        private int editRow = -1;
        private int editCol = -1;
        private bool committing = false;

        private bool contentChanged = false;
        private string title = "";
        private bool fitToPage = false;
        private int lineBefore = -1;
        private int lineAfter = -1;

        private PrintDocument printDocument = null;
        // The document's own controller; Mono's print preview leaves its preview controller in the
        // document, so it is set back before each preview and print.
        private PrintController printController = null;
        private int pageNumber;
        private int firstPageToPrint = -1;
        private int lastPageToPrint = -1;
        private bool printSel = false;
        private List<ListViewItem> rowsToPrint = null;
        private int printRow;

        public DefaultListView()
        {
            textBox.Visible = false;
            comboBox.Visible = false;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            marker.Visible = false;
            marker.Height = 2;
            marker.BackColor = Color.Black;
            textBox.KeyDown += editor_KeyDown;
            comboBox.KeyDown += editor_KeyDown;
            textBox.Leave += editor_Leave;
            comboBox.Leave += editor_Leave;
            comboBox.SelectionChangeCommitted += comboBox_SelectionChangeCommitted;
            Controls.Add(textBox);
            Controls.Add(comboBox);
            Controls.Add(marker);
        }

        /// <summary>
        /// Set when the rows were changed since the last load or save.
        /// </summary>
        public bool ContentChanged
        {
            get { return contentChanged; }
            set { contentChanged = value; }
        }

        /// <summary>
        /// Title printed above the rows.
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// Shrinks a printout wider than the page to the page width.
        /// </summary>
        public bool FitToPage
        {
            get { return fitToPage; }
            set { fitToPage = value; }
        }

        /// <summary>
        /// Row above which the drop marker of a row drag is shown; -1: none.
        /// </summary>
        public int LineBefore
        {
            get { return lineBefore; }
            set { lineBefore = value; ShowMarker(); }
        }

        /// <summary>
        /// Row below which the drop marker of a row drag is shown; -1: none.
        /// </summary>
        public int LineAfter
        {
            get { return lineAfter; }
            set { lineAfter = value; ShowMarker(); }
        }

        private void ShowMarker()
        {
            int y;
            if (lineBefore >= 0 && lineBefore < Items.Count)
            {
                y = Items[lineBefore].GetBounds(ItemBoundsPortion.Entire).Top;
            }
            else if (lineAfter >= 0 && lineAfter < Items.Count)
            {
                y = Items[lineAfter].GetBounds(ItemBoundsPortion.Entire).Bottom;
            }
            else
            {
                marker.Visible = false;
                return;
            }
            marker.Bounds = OnParent(new Rectangle(0, y - 1, ClientSize.Width, 2));
            marker.Visible = true;
            marker.BringToFront();
        }

        #region Cell editors

        /// <summary>
        /// Gives cell (row, col) a text box editor; row -1: every row of column col.
        /// </summary>
        public void AddEditableCell(int row, int col)
        {
            cells[new Point(col, row)] = null;
        }

        /// <summary>
        /// Gives cell (row, col) a combo box editor offering items; row -1: every row of column col.
        /// </summary>
        public void AddComboBoxCell(int row, int col, StringCollection items)
        {
            cells[new Point(col, row)] = items;
        }

        /// <summary>
        /// Takes the editor of cell (row, col) away; row -1: the editor of every row of column col.
        /// </summary>
        public void RemoveCell(int row, int col)
        {
            cells.Remove(new Point(col, row));
        }

        protected void RemoveAllCells()
        {
            cells.Clear();
        }

        protected bool HasEditor(int row, int col)
        {
            return cells.ContainsKey(new Point(col, row)) || cells.ContainsKey(new Point(col, -1));
        }

        /// <summary>
        /// Ends the open edit, taking what was entered, and hides the editors.
        /// </summary>
        public void HideControls()
        {
            EndEdit();
        }

        /// <summary>
        /// Row of the open editor; -1: none.
        /// </summary>
        protected int EditRow
        {
            get { return editRow; }
        }

        /// <summary>
        /// Column under x (client coordinates); -1: none.
        /// </summary>
        protected int ColumnAt(int x)
        {
            int left = Items.Count > 0 ? Items[0].GetBounds(ItemBoundsPortion.Entire).Left : 0;
            for (int col = 0; col < Columns.Count; col++)
            {
                left += Columns[col].Width;
                if (x < left)
                {
                    return col;
                }
            }
            return -1;
        }

        /// <summary>
        /// The editors and the drag marker lie on the list view's parent, over the list view:
        /// under Mono a control added to a list view stays below the list view's own item area
        /// and is never seen.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                Parent.Controls.Add(textBox);
                Parent.Controls.Add(comboBox);
                Parent.Controls.Add(marker);
            }
        }

        private Rectangle OnParent(Rectangle r)
        {
            return Parent == null ? r : Parent.RectangleToClient(RectangleToScreen(r));
        }

        private Rectangle CellBounds(int row, int col)
        {
            Rectangle r = Items[row].GetBounds(ItemBoundsPortion.Entire);
            int left = r.Left;
            for (int i = 0; i < col; i++)
            {
                left += Columns[i].Width;
            }
            return new Rectangle(left, r.Top, Columns[col].Width, r.Height);
        }

        /// <summary>
        /// Opens the editor of cell (row, col), if it has one, once the click that asks for it has
        /// been handled (the click handlers give the list view the focus at their end).
        /// </summary>
        protected void ShowEditorLater(int row, int col)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new Action<int, int>(ShowEditor), row, col);
            }
            else
            {
                ShowEditor(row, col);
            }
        }

        protected void ShowEditor(int row, int col)
        {
            EndEdit();
            if (row < 0 || row >= Items.Count || col < 0 || col >= Columns.Count || !HasEditor(row, col))
            {
                return;
            }
            ListViewItem item = Items[row];
            string text = col < item.SubItems.Count ? item.SubItems[col].Text : "";
            StringCollection items;
            if (!cells.TryGetValue(new Point(col, row), out items))
            {
                items = cells[new Point(col, -1)];
            }
            if (items == null)
            {
                textBox.Text = text;
                editor = textBox;
            }
            else
            {
                comboBox.Items.Clear();
                foreach (string s in items)
                {
                    comboBox.Items.Add(s);
                }
                comboBox.SelectedIndex = comboBox.Items.IndexOf(text);
                editor = comboBox;
            }
            editRow = row;
            editCol = col;
            editor.Bounds = OnParent(CellBounds(row, col));
            editor.Visible = true;
            editor.BringToFront();
            editor.Focus();
            if (editor == textBox)
            {
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// Takes what was entered into the open editor, if the list view is shown, and hides the
        /// editor.
        /// </summary>
        protected void EndEdit()
        {
            if (editor == null || committing)
            {
                return;
            }
            committing = true;
            try
            {
                Control ed = editor;
                if (Visible && editRow < Items.Count && (ed == textBox || comboBox.SelectedIndex >= 0))
                {
                    TakeEdit(editRow, editCol, ed.Text, ed == comboBox);
                }
                editor = null;
                editRow = -1;
                editCol = -1;
                ed.Visible = false;
            }
            finally
            {
                committing = false;
            }
        }

        private void CancelEdit()
        {
            if (editor != null && !committing)
            {
                Control ed = editor;
                editor = null;
                editRow = -1;
                editCol = -1;
                ed.Visible = false;
            }
        }

        private void TakeEdit(int row, int col, string text, bool fromComboBox)
        {
            ListViewItem item = Items[row];
            while (item.SubItems.Count <= col)
            {
                item.SubItems.Add("");
            }
            string oldText = item.SubItems[col].Text;
            if (text.Equals(oldText))
            {
                return;
            }
            // The checks read the entered text from the cell and may rewrite it there.
            item.SubItems[col].Text = text;
            if (AcceptEdit(row, col, text, fromComboBox))
            {
                OnCellChanged(row, col, oldText);
                contentChanged = true;
                if (frmMain.updateRowPool != null)
                {
                    frmMain.updateRowPool();
                }
            }
            else
            {
                item.SubItems[col].Text = oldText;
            }
        }

        /// <summary>
        /// Whether the text entered into cell (row, col), already put into the cell, is taken.
        /// </summary>
        protected virtual bool AcceptEdit(int row, int col, string text, bool fromComboBox)
        {
            return frmMain.validateTextBox == null || frmMain.validateTextBox(row, col, text);
        }

        /// <summary>
        /// Called after an edit of cell (row, col) was taken, before it is recorded for undo.
        /// </summary>
        protected virtual void OnCellChanged(int row, int col, string oldText)
        {
        }

        /// <summary>
        /// Takes the open edit and moves the editor to the next (step 1) or previous (step -1) cell
        /// that has an editor, on to the next or previous row at the end of a row.
        /// </summary>
        private void MoveEditor(int step)
        {
            int row = editRow;
            int col = editCol;
            EndEdit();
            do
            {
                col += step;
                if (col >= Columns.Count)
                {
                    row++;
                    col = 0;
                }
                else if (col < 0)
                {
                    row--;
                    col = Columns.Count - 1;
                }
            } while (row >= 0 && row < Items.Count && !HasEditor(row, col));
            if (row < 0 || row >= Items.Count)
            {
                Focus();
                return;
            }
            EnsureVisible(row);
            Rectangle r = CellBounds(row, col);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, r.Left + r.Width / 2, r.Top + r.Height / 2, 0);
            if (frmMain.tabStopClicked != null)
            {
                frmMain.tabStopClicked(this, e);
            }
            else
            {
                ShowEditor(row, col);
            }
        }

        private void editor_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    EndEdit();
                    Focus();
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.Escape:
                    CancelEdit();
                    Focus();
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.Tab:
                    MoveEditor(e.Shift ? -1 : 1);
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.Left:
                    if (sender == textBox && textBox.SelectionStart == 0 && textBox.SelectionLength == 0)
                    {
                        MoveEditor(-1);
                        e.Handled = true;
                    }
                    break;
                case Keys.Right:
                    if (sender == textBox && textBox.SelectionStart == textBox.TextLength)
                    {
                        MoveEditor(1);
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void editor_Leave(object sender, EventArgs e)
        {
            if (sender == editor)
            {
                EndEdit();
            }
        }

        private void comboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(EndEdit));
            }
            else
            {
                EndEdit();
            }
        }

        /// <summary>
        /// Text box that hands Tab to its KeyDown event.
        /// </summary>
        private class CellTextBox : TextBox
        {
            protected override bool IsInputKey(Keys keyData)
            {
                return (keyData & Keys.KeyCode) == Keys.Tab || base.IsInputKey(keyData);
            }
        }

        /// <summary>
        /// Combo box that hands Tab to its KeyDown event.
        /// </summary>
        private class CellComboBox : ComboBox
        {
            protected override bool IsInputKey(Keys keyData)
            {
                return (keyData & Keys.KeyCode) == Keys.Tab || base.IsInputKey(keyData);
            }
        }

        #endregion

        #region Rows

        /// <summary>
        /// Numbers the rows 1..n in the first column.
        /// </summary>
        public void UpdateIDsLvw()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                Items[i].Text = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Overwrites the rows from index on with copies of rowsToCopy; rows past the end are left
        /// out.
        /// </summary>
        public void PasteRows(int index)
        {
            EndEdit();
            for (int i = 0; i < rowsToCopy.Count && index + i < Items.Count; i++)
            {
                Items[index + i] = CopyRow(rowsToCopy[i]);
            }
        }

        /// <summary>
        /// A copy of the row's texts with cells of its own: the cells of a row copied by Mono's
        /// ListViewItem.Clone still belong to the original row, and the list view does not draw them.
        /// </summary>
        public static ListViewItem CopyRow(ListViewItem row)
        {
            ListViewItem copy = new ListViewItem(row.Text);
            for (int i = 1; i < row.SubItems.Count; i++)
            {
                copy.SubItems.Add(row.SubItems[i].Text);
            }
            return copy;
        }

        #endregion

        #region Printing

        private PrintDocument Document
        {
            get
            {
                if (printDocument == null)
                {
                    printDocument = new PrintDocument();
                    printDocument.BeginPrint += printDocument_BeginPrint;
                    printDocument.PrintPage += printDocument_PrintPage;
                    printController = printDocument.PrintController;
                }
                return printDocument;
            }
        }

        public void PageSetup()
        {
            EndEdit();
            using PageSetupDialog pageSetupDialog = new PageSetupDialog();
            pageSetupDialog.Document = Document;
            pageSetupDialog.ShowDialog();
        }

        public void PrintPreview()
        {
            EndEdit();
            Document.PrintController = printController;
            Document.DocumentName = title;
            printSel = false;
            firstPageToPrint = -1;
            lastPageToPrint = -1;
            using PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
            printPreviewDialog.Document = Document;
            printPreviewDialog.ShowDialog();
        }

        public void Print()
        {
            EndEdit();
            using PrintDialog printDialog = new PrintDialog();
            printDialog.Document = Document;
            printDialog.AllowSomePages = true;
            printDialog.AllowSelection = SelectedItems.Count > 0;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                Document.DocumentName = title;
                printSel = (printDialog.PrinterSettings.PrintRange == PrintRange.Selection);
                if (printDialog.PrinterSettings.PrintRange == PrintRange.SomePages)
                {
                    firstPageToPrint = printDialog.PrinterSettings.FromPage;
                    lastPageToPrint = printDialog.PrinterSettings.ToPage;
                }
                else
                {
                    firstPageToPrint = -1;
                    lastPageToPrint = -1;
                }
                Document.PrintController = printController;
                Document.Print();
            }
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            rowsToPrint = new List<ListViewItem>();
            foreach (ListViewItem item in (printSel ? (System.Collections.IEnumerable)SelectedItems : Items))
            {
                rowsToPrint.Add(item);
            }
            printRow = 0;
            pageNumber = 1;
        }

        /// <summary>
        /// One page: the title, the column titles (if any), as many rows as fit, and the page
        /// number. Columns are as wide as in the list view (at 96 dpi); with FitToPage a wider
        /// table is shrunk to the page width. Pages outside the chosen range are left blank.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // The page is laid out in hundredths of an inch, the preview's unit. Mono places a
            // printer page's text where it is drawn only in points, and draws it in pixels of
            // 96 dpi: that page is drawn in points scaled to hundredths of an inch, its line height
            // taken at 96 dpi, so that it shows what the preview shows (README, Start). Its pages
            // share one Graphics, whose transform is reset for each page.
            if (!Document.PrintController.IsPreview)
            {
                g.PageUnit = GraphicsUnit.Point;
                g.ResetTransform();
                g.ScaleTransform(0.72f, 0.72f);
            }
            Font font = Font;
            float lineHeight = font.GetHeight(Document.PrintController.IsPreview ? g.DpiX : 96f) + 4;
            bool printThisPage = firstPageToPrint <= 0 || (pageNumber >= firstPageToPrint && pageNumber <= lastPageToPrint);

            float[] widths = new float[Columns.Count];
            float listWidth = 0;
            bool headers = false;
            for (int i = 0; i < Columns.Count; i++)
            {
                widths[i] = Math.Max(0, Columns[i].Width) * 100f / 96f;
                listWidth += widths[i];
                headers |= HeaderStyle != ColumnHeaderStyle.None && Columns[i].Text.Trim().Length > 0;
            }
            float zoom = (fitToPage && listWidth > e.MarginBounds.Width) ? e.MarginBounds.Width / listWidth : 1f;
            g.TranslateTransform(e.MarginBounds.Left, e.MarginBounds.Top);
            g.ScaleTransform(zoom, zoom);
            float width = e.MarginBounds.Width / zoom;
            float height = e.MarginBounds.Height / zoom;

            StringFormat center = new StringFormat();
            center.Alignment = StringAlignment.Center;
            if (printThisPage)
            {
                g.DrawString(title, font, Brushes.Black, new RectangleF(0, 0, width, lineHeight), center);
            }
            float y = 2 * lineHeight;
            if (headers)
            {
                string[] texts = new string[Columns.Count];
                for (int i = 0; i < Columns.Count; i++)
                {
                    texts[i] = Columns[i].Text;
                }
                PrintRow(g, printThisPage, texts, widths, y, lineHeight);
                y += lineHeight;
            }
            do
            {
                ListViewItem item = rowsToPrint.Count > 0 ? rowsToPrint[printRow] : null;
                if (item != null)
                {
                    string[] texts = new string[item.SubItems.Count];
                    for (int i = 0; i < texts.Length; i++)
                    {
                        texts[i] = item.SubItems[i].Text;
                    }
                    PrintRow(g, printThisPage, texts, widths, y, lineHeight);
                }
                y += lineHeight;
                printRow++;
            } while (printRow < rowsToPrint.Count && y + 2 * lineHeight <= height);

            if (printThisPage)
            {
                StringFormat far = new StringFormat();
                far.Alignment = StringAlignment.Far;
                g.DrawString(frmMain.m_ResourceManager.GetString("Print_Text_Page") + pageNumber.ToString(), font, Brushes.Black,
                    new RectangleF(0, height - lineHeight, width, lineHeight), far);
            }
            pageNumber++;
            e.HasMorePages = printRow < rowsToPrint.Count && (lastPageToPrint <= 0 || pageNumber <= lastPageToPrint);
        }

        private void PrintRow(Graphics g, bool printThisPage, string[] texts, float[] widths, float y, float lineHeight)
        {
            if (!printThisPage)
            {
                return;
            }
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.LineAlignment = StringAlignment.Center;
            float x = 0;
            for (int i = 0; i < widths.Length; i++)
            {
                if (widths[i] > 0)
                {
                    g.DrawRectangle(Pens.Gray, x, y, widths[i], lineHeight);
                    if (i < texts.Length)
                    {
                        g.DrawString(texts[i], Font, Brushes.Black, new RectangleF(x + 2, y, widths[i] - 4, lineHeight), format);
                    }
                }
                x += widths[i];
            }
        }

        #endregion
    }
}
