/*
 * Builds the main form's user-facing lists, grids, charts and menus in one pass. It fills the
 * tuning memory and channel table list views with starter rows and cell editors, and localizes
 * menu, column and grid header texts through m_ResourceManager. It creates a recording handler and
 * a RecordingView, then binds the five measurement tabs to RecordingView's binding-source arrays
 * at indices 0 to 4. Rows are created only when a list is empty, but texts, visibility flags,
 * handler creation and bindings run on every call. All of this happens between SuspendLayout and
 * the closing ResumeLayout/PerformLayout pair.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Resources;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Xsl;

using Dart.Snmp;
using UndoRedoBySeralization;

using solnelio.AmaElements;
using solnelio.ChaTabElements;

namespace solnelio.SNMPManager
{
    public partial class frmMain : Form, IRowPoolOwner
    {

        #region Methods

        /// <summary>
        /// Initialize both list views: channel table and direct device control (tuning memory) as well as context menus.
        /// </summary>
        private void InitializeComponentLists()
        {
            // Layout stays suspended until the end of the method, so the many text, width and
            // splitter changes below do not each trigger their own layout pass. The matching
            // ResumeLayout(false) and PerformLayout calls at the end balance this.
            SuspendLayout();

            // This runs before any list setup, so whatever it sets up is in place before the
            // tuning memory and channel table rows are built.
            InitializeRemoteControlComponents();

            // initialize tuning memory list view   
            if (lvwTuningMemory.Items.Count == 0)
            {
                // Only the tuning memory list sets this flag, before its rows and combo box cell
                // are added. The channel table below leaves it as it is.
                lvwTuningMemory.AddSubItem = true;
                // create the memory rows
                ListViewItem[] lvi = new ListViewItem[200];

                // The loop builds 200 rows in memory first. Each row's text is its 1-based slot
                // number, so array index 0 shows "1" and index 199 shows "200".
                for (int i = 0; i < 200; i++)
                {
                    // Each row starts with only its slot number as item text; its sub items are
                    // added in the second loop below.
                    lvi[i] = new ListViewItem((i + 1).ToString());
                }
                // All 200 rows go into the list in one AddRange call rather than one Add per row.
                lvwTuningMemory.Items.AddRange(lvi);
                // The choice list starts with the localized empty-cell text. The strings
                // DefaultAmaEnum.GetValuesString returns for the AmaRange keys follow it, so the
                // first choice always matches what new cells show.
                StringCollection cmsEntries = new StringCollection();
                cmsEntries.Add(m_ResourceManager.GetString("TuningMemCell_Empty"));
                cmsEntries.AddRange(DefaultAmaEnum.GetValuesString(AmaRange.Keys.ToArray()));
                // The choice list is attached to column index 2, with -1 as the row argument. The
                // channel table passes the same -1 for all of its cell editors below.
                lvwTuningMemory.AddComboBoxCell(-1, 2, cmsEntries);

                // fill the memory cells
                for (int i = 0; i < 200; i++)
                {
                    // Sub item 1 gets a single space and sub item 2 the empty-cell text. Each row
                    // then holds slot number, space and empty marker at indices 0, 1 and 2, so the
                    // marker sits in the combo box column. Adding another sub item before these
                    // would shift the marker out of column 2.
                    lvwTuningMemory.Items[i].SubItems.Add(" ");
                    // The string is looked up again for every row. It must stay the same key as
                    // the first combo box entry, or a fresh cell would show a value the combo box
                    // does not list.
                    lvwTuningMemory.Items[i].SubItems.Add(m_ResourceManager.GetString("TuningMemCell_Empty"));
                }
            }

            // These set the localized texts for the list context menu.
            undoToolStripMenuItem.Text = m_ResourceManager.GetString("ContextMenu_Undo");
            redoToolStripMenuItem.Text = m_ResourceManager.GetString("ContextMenu_Redo");
            copyToolStripMenuItem.Text = m_ResourceManager.GetString("ContextMenu_Copy");
            pasteToolStripMenuItem.Text = m_ResourceManager.GetString("ContextMenu_Paste");
            deleteToolStripMenuItem.Text = m_ResourceManager.GetString("ContextMenu_Delete");
            protectToolStripMenuItem.Text = m_ResourceManager.GetString("ContextMenu_Protect");
            // Every call unchecks Protect, whatever state it had before.
            protectToolStripMenuItem.Checked = false;
            // The items ending in Menu are a second set that reuses the same Undo and Redo
            // resource strings, plus whole-memory protect, unprotect and check entries.
            undoToolStripMenuItemMenu.Text = m_ResourceManager.GetString("ContextMenu_Undo");
            redoToolStripMenuItemMenu.Text = m_ResourceManager.GetString("ContextMenu_Redo");
            protectWholeMemoryToolStripMenuItemMenu.Text = m_ResourceManager.GetString("ContextMenu_ProtectAll");
            removeMemoryProtectionToolStripMenuItemMenu.Text = m_ResourceManager.GetString("ContextMenu_RemoveProtection");
            checkTuningMemoryToolStripMenuItemMenu.Text = m_ResourceManager.GetString("ContextMenu_Check");

            // set column headers: they cannot be defined trough the visual studio designer since it is recreated 
            // after each compilation and wont recognize the headers
            chID.Text = "ID";
            // Only the ID header gets a caption; memory protection, range and the numbered header
            // columns start blank.
            chMemProt.Text = "";
            chRange.Text = "";
            chHeader2.Text = "";
            chHeader3.Text = "";
            chHeader4.Text = "";
            chHeader5.Text = "";
            chHeader6.Text = "";
            chHeader7.Text = "";
            chHeader8.Text = "";
            chHeader9.Text = "";
            chHeader10.Text = "";
            chHeader11.Text = "";
            chHeader12.Text = "";
            chHeader13.Text = "";
            chHeader14.Text = "";
            chHeader15.Text = "";
            chHeader16.Text = "";
            chHeader17.Text = "";
            chHeader18.Text = "";
            chHeader19.Text = "";
            chHeader20.Text = "";

            // The SVI columns get localized captions from resource keys named after each header.
            chSviIndx.Text = m_ResourceManager.GetString("chSviIndx_Text");
            chSviName.Text = m_ResourceManager.GetString("chSviName_Text");
            chSviOrigin.Text = m_ResourceManager.GetString("chSviOrigin_Text");
            chSviTime.Text = m_ResourceManager.GetString("chSviTime_Text");
            chSviType.Text = m_ResourceManager.GetString("chSviType_Text");
            chSviVal.Text = m_ResourceManager.GetString("chSviVal_Text");
            // The two extra value columns keep blank captions.
            chSviVal2.Text = "";
            chSviVal3.Text = "";
            // The Edit item is both disabled and hidden, so it neither appears nor responds.
            editToolStripMenuItem.Enabled = false;
            editToolStripMenuItem.Visible = false;

            // initialize Channel Table list view   
            if (lvwChannelTable.Items.Count == 0)
            {
                // The item text "1" fills column 0, and four empty sub items create cells for
                // columns 1 to 4. The editors below are attached to those cells. The row is only
                // added when the table is empty, so repeated calls keep existing rows.
                ListViewItem lvItem = new ListViewItem();
                lvItem = new ListViewItem("1");
                lvwChannelTable.Items.Add(lvItem);
                lvwChannelTable.Items[0].SubItems.Add("");
                lvwChannelTable.Items[0].SubItems.Add("");
                lvwChannelTable.Items[0].SubItems.Add("");
                lvwChannelTable.Items[0].SubItems.Add("");
                // Columns 1, 2 and 3 get free-text editing. Column 4 gets a combo box instead.
                lvwChannelTable.AddEditableCell(-1, 1);
                lvwChannelTable.AddEditableCell(-1, 2);
                lvwChannelTable.AddEditableCell(-1, 3);
                StringCollection cmsEntries1 = new StringCollection();
                // The combo box offers exactly the ChaTabChannelBandwidth values in their
                // enumeration order, with no empty entry in front, unlike the tuning memory list.
                cmsEntries1.AddRange(ChaTabChannelBandwidth.Values.ToArray());
                lvwChannelTable.AddComboBoxCell(-1, 4, cmsEntries1);
                // channel table autoresize
                int j = 0;
                // j counts the columns visited so far, and xx sums the final widths of the columns
                // already handled, so the last column can take whatever width is left.
                int xx = 0;
                foreach (ColumnHeader col in lvwChannelTable.Columns)
                {
                    // Each column is first sized to fit its header text and then widened by
                    // DEFAULTREPEATTIME pixels. The last column gets this too, but its width is
                    // overwritten right after.
                    col.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                    col.Width = col.Width + DEFAULTREPEATTIME;
                    j++;
                    // When j reaches the column count, the current column is the last one. It is
                    // stretched to the list's width minus xx. For example, with a list 400 wide
                    // and earlier columns ending 50 and 70 wide, xx is 120 and the last column
                    // becomes 280 wide.
                    if (j == lvwChannelTable.Columns.Count)
                        col.Width = lvwChannelTable.Size.Width - xx;
                    // xx is updated after the possible overwrite, so it always holds the total
                    // width of the columns handled so far.
                    xx = xx + col.Width;
                }
            }

            // popUpMenu - language setting
            settingsToolStripMenuItem.Text = m_ResourceManager.GetString("settingsToolStripMenuItem_Text");
            // These set the captions for the settings popup menu. Whether the admin-only entries
            // are shown is decided further down from userIsAdmin.
            tsmiDefaultSettings.Text = m_ResourceManager.GetString("tsmiDefaultSettings_Text");
            tsmiAddAgent.Text = m_ResourceManager.GetString("tsmiAddAgent_Text");
            tsmiEditAdmin.Text = m_ResourceManager.GetString("tsmiEditAdmin_Text");
            tsmiEditUser.Text = m_ResourceManager.GetString("tsmiEditUser_Text");
            tsmiLoadChaTable.Text = m_ResourceManager.GetString("tsmiLoadChaTable_Text");
            
            // initialize Recording Handler
            recordingHandler = new solnelio.Recording.Recording();
            
            // initialize RecordingView
            recordingView = new RecordingView(this);
            
            // initialize Recording Measurement Charts Settings
            pnlLtrMeas1Chart1.SplitterDistance = 66;
            // Together with the line above, these set all thirty split containers on the
            // measurement tabs to a splitter distance of 66 pixels. That is six per tab, Chart1,
            // Chart1b and Chart2 to Chart5, for tabs 1 to 5. Only the Chart1b panels get no chart
            // binding below.
            pnlLtrMeas1Chart1b.SplitterDistance = 66;
            pnlLtrMeas1Chart2.SplitterDistance = 66;
            pnlLtrMeas1Chart3.SplitterDistance = 66;
            pnlLtrMeas1Chart4.SplitterDistance = 66;
            pnlLtrMeas1Chart5.SplitterDistance = 66;
            pnlLtrMeas2Chart1.SplitterDistance = 66;
            pnlLtrMeas2Chart1b.SplitterDistance = 66;
            pnlLtrMeas2Chart2.SplitterDistance = 66;
            pnlLtrMeas2Chart3.SplitterDistance = 66;
            pnlLtrMeas2Chart4.SplitterDistance = 66;
            pnlLtrMeas2Chart5.SplitterDistance = 66;
            pnlLtrMeas3Chart1.SplitterDistance = 66;
            pnlLtrMeas3Chart1b.SplitterDistance = 66;
            pnlLtrMeas3Chart2.SplitterDistance = 66;
            pnlLtrMeas3Chart3.SplitterDistance = 66;
            pnlLtrMeas3Chart4.SplitterDistance = 66;
            pnlLtrMeas3Chart5.SplitterDistance = 66;
            pnlLtrMeas4Chart1.SplitterDistance = 66;
            pnlLtrMeas4Chart1b.SplitterDistance = 66;
            pnlLtrMeas4Chart2.SplitterDistance = 66;
            pnlLtrMeas4Chart3.SplitterDistance = 66;
            pnlLtrMeas4Chart4.SplitterDistance = 66;
            pnlLtrMeas4Chart5.SplitterDistance = 66;
            pnlLtrMeas5Chart1.SplitterDistance = 66;
            pnlLtrMeas5Chart1b.SplitterDistance = 66;
            pnlLtrMeas5Chart2.SplitterDistance = 66;
            pnlLtrMeas5Chart3.SplitterDistance = 66;
            pnlLtrMeas5Chart4.SplitterDistance = 66;
            pnlLtrMeas5Chart5.SplitterDistance = 66;

            // MeasurementParameters            
            bsLtrMeasParamCheck.DataSource = recordingHandler.RecDataContext.MeasurementParametersCheckList;
            
            // Measurement Tab 1
            gdvLtrTab1MeasParams.DataSource = recordingView.bsLtrMeasParams[0];
            // Level
            chtLtrMeas1Chart1.DataSource = recordingView.bsLtrMeasLevel[0];
            // Each chart's first series reads X from an item's DataPointX and Y from its
            // DataPointY. recordingHandler must exist before the check list binding above, since
            // that reads its RecDataContext. recordingView must exist before the binding-source
            // arrays here are read. Tab 1 uses index 0 of every array.
            chtLtrMeas1Chart1.Series[0].XValueMember = "DataPointX";
            chtLtrMeas1Chart1.Series[0].YValueMembers = "DataPointY";
            // X-axis labels use the current culture's long time pattern, read once at this point.
            // A later culture change leaves existing labels unchanged until this method runs
            // again.
            chtLtrMeas1Chart1.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            // With formatting enabled, the text box shows the Textstring property of the current
            // item in the matching current-value source, next to its chart.
            txtLtrMeas1Chart1Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasLevelCurrVal[0], "Textstring", true));
            // SNMER
            chtLtrMeas1Chart2.DataSource = recordingView.bsLtrMeasSNMER[0];
            // Chart2 shows SNMER from bsLtrMeasSNMER, paired with bsLtrMeasSNMERCurrVal for its
            // value box.
            chtLtrMeas1Chart2.Series[0].XValueMember = "DataPointX";
            chtLtrMeas1Chart2.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas1Chart2.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas1Chart2Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasSNMERCurrVal[0], "Textstring", true)); 
            // PreBER
            chtLtrMeas1Chart3.DataSource = recordingView.bsLtrMeasPreBER[0];
            // Chart3 and Chart4 take the PreBER and PostBER arrays at the same tab index.
            chtLtrMeas1Chart3.Series[0].XValueMember = "DataPointX";
            chtLtrMeas1Chart3.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas1Chart3.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas1Chart3Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasPreBERCurrVal[0], "Textstring", true));
            // PostBER
            chtLtrMeas1Chart4.DataSource = recordingView.bsLtrMeasPostBER[0];
            chtLtrMeas1Chart4.Series[0].XValueMember = "DataPointX";
            chtLtrMeas1Chart4.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas1Chart4.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas1Chart4Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasPostBERCurrVal[0], "Textstring", true));
            // PER
            chtLtrMeas1Chart5.DataSource = recordingView.bsLtrMeasPE[0];
            // Chart5 reads PER data from the bsLtrMeasPE arrays. The Level, SNMER, PreBER,
            // PostBER, PER order of Chart1 to Chart5 repeats on every tab.
            chtLtrMeas1Chart5.Series[0].XValueMember = "DataPointX";
            chtLtrMeas1Chart5.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas1Chart5.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas1Chart5Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasPECurrVal[0], "Textstring", true));

            // Measurement Tab 2
            gdvLtrTab2MeasParams.DataSource = recordingView.bsLtrMeasParams[1];
            // Level
            chtLtrMeas2Chart1.DataSource = recordingView.bsLtrMeasLevel[1];
            // Tab 2 repeats tab 1's wiring with index 1 of each array. In general, tab n uses
            // index n minus 1 for its parameter grid, charts and value boxes alike.
            chtLtrMeas2Chart1.Series[0].XValueMember = "DataPointX";
            chtLtrMeas2Chart1.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas2Chart1.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas2Chart1Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasLevelCurrVal[1], "Textstring", true));
            // SNMER
            chtLtrMeas2Chart2.DataSource = recordingView.bsLtrMeasSNMER[1];
            chtLtrMeas2Chart2.Series[0].XValueMember = "DataPointX";
            chtLtrMeas2Chart2.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas2Chart2.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas2Chart2Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasSNMERCurrVal[1], "Textstring", true)); 
            // PreBER
            chtLtrMeas2Chart3.DataSource = recordingView.bsLtrMeasPreBER[1];
            chtLtrMeas2Chart3.Series[0].XValueMember = "DataPointX";
            chtLtrMeas2Chart3.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas2Chart3.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas2Chart3Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasPreBERCurrVal[1], "Textstring", true));
            // PostBER
            chtLtrMeas2Chart4.DataSource = recordingView.bsLtrMeasPostBER[1];
            chtLtrMeas2Chart4.Series[0].XValueMember = "DataPointX";
            chtLtrMeas2Chart4.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas2Chart4.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas2Chart4Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasPostBERCurrVal[1], "Textstring", true));
            // PER
            chtLtrMeas2Chart5.DataSource = recordingView.bsLtrMeasPE[1];
            chtLtrMeas2Chart5.Series[0].XValueMember = "DataPointX";
            chtLtrMeas2Chart5.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas2Chart5.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas2Chart5Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasPECurrVal[1], "Textstring", true));

            // Measurement Tab 3
            gdvLtrTab3MeasParams.DataSource = recordingView.bsLtrMeasParams[2];
            // Level
            chtLtrMeas3Chart1.DataSource = recordingView.bsLtrMeasLevel[2];
            // Tab 3 uses index 2 for every source.
            chtLtrMeas3Chart1.Series[0].XValueMember = "DataPointX";
            chtLtrMeas3Chart1.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas3Chart1.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas3Chart1Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasLevelCurrVal[2], "Textstring", true));
            // SNMER
            chtLtrMeas3Chart2.DataSource = recordingView.bsLtrMeasSNMER[2];
            chtLtrMeas3Chart2.Series[0].XValueMember = "DataPointX";
            chtLtrMeas3Chart2.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas3Chart2.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas3Chart2Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasSNMERCurrVal[2], "Textstring", true)); 
            // PreBER
            chtLtrMeas3Chart3.DataSource = recordingView.bsLtrMeasPreBER[2];
            chtLtrMeas3Chart3.Series[0].XValueMember = "DataPointX";
            chtLtrMeas3Chart3.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas3Chart3.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas3Chart3Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasPreBERCurrVal[2], "Textstring", true));
            // PostBER
            chtLtrMeas3Chart4.DataSource = recordingView.bsLtrMeasPostBER[2];
            chtLtrMeas3Chart4.Series[0].XValueMember = "DataPointX";
            chtLtrMeas3Chart4.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas3Chart4.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas3Chart4Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasPostBERCurrVal[2], "Textstring", true));
            // PER
            chtLtrMeas3Chart5.DataSource = recordingView.bsLtrMeasPE[2];
            chtLtrMeas3Chart5.Series[0].XValueMember = "DataPointX";
            chtLtrMeas3Chart5.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas3Chart5.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas3Chart5Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasPECurrVal[2], "Textstring", true));

            // Measurement Tab 4
            gdvLtrTab4MeasParams.DataSource = recordingView.bsLtrMeasParams[3];
            // Level
            chtLtrMeas4Chart1.DataSource = recordingView.bsLtrMeasLevel[3];
            // Tab 4 uses index 3 for every source.
            chtLtrMeas4Chart1.Series[0].XValueMember = "DataPointX";
            chtLtrMeas4Chart1.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas4Chart1.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas4Chart1Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasLevelCurrVal[3], "Textstring", true));
            // SNMER
            chtLtrMeas4Chart2.DataSource = recordingView.bsLtrMeasSNMER[3];
            chtLtrMeas4Chart2.Series[0].XValueMember = "DataPointX";
            chtLtrMeas4Chart2.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas4Chart2.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas4Chart2Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasSNMERCurrVal[3], "Textstring", true)); 
            // PreBER
            chtLtrMeas4Chart3.DataSource = recordingView.bsLtrMeasPreBER[3];
            chtLtrMeas4Chart3.Series[0].XValueMember = "DataPointX";
            chtLtrMeas4Chart3.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas4Chart3.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas4Chart3Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasPreBERCurrVal[3], "Textstring", true));
            // PostBER
            chtLtrMeas4Chart4.DataSource = recordingView.bsLtrMeasPostBER[3];
            chtLtrMeas4Chart4.Series[0].XValueMember = "DataPointX";
            chtLtrMeas4Chart4.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas4Chart4.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas4Chart4Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasPostBERCurrVal[3], "Textstring", true));
            // PER
            chtLtrMeas4Chart5.DataSource = recordingView.bsLtrMeasPE[3];
            chtLtrMeas4Chart5.Series[0].XValueMember = "DataPointX";
            chtLtrMeas4Chart5.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas4Chart5.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas4Chart5Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasPECurrVal[3], "Textstring", true));

            // Measurement Tab 5
            gdvLtrTab5MeasParams.DataSource = recordingView.bsLtrMeasParams[4];
            // Level
            chtLtrMeas5Chart1.DataSource = recordingView.bsLtrMeasLevel[4];
            // Tab 5 reads index 4, the highest index used here. Every RecordingView binding-source
            // array therefore needs at least five elements, or this indexing throws.
            chtLtrMeas5Chart1.Series[0].XValueMember = "DataPointX";
            chtLtrMeas5Chart1.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas5Chart1.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas5Chart1Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasLevelCurrVal[4], "Textstring", true));
            // SNMER
            chtLtrMeas5Chart2.DataSource = recordingView.bsLtrMeasSNMER[4];
            chtLtrMeas5Chart2.Series[0].XValueMember = "DataPointX";
            chtLtrMeas5Chart2.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas5Chart2.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas5Chart2Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasSNMERCurrVal[4], "Textstring", true)); 
            // PreBER
            chtLtrMeas5Chart3.DataSource = recordingView.bsLtrMeasPreBER[4];
            chtLtrMeas5Chart3.Series[0].XValueMember = "DataPointX";
            chtLtrMeas5Chart3.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas5Chart3.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas5Chart3Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasPreBERCurrVal[4], "Textstring", true));
            // PostBER
            chtLtrMeas5Chart4.DataSource = recordingView.bsLtrMeasPostBER[4];
            chtLtrMeas5Chart4.Series[0].XValueMember = "DataPointX";
            chtLtrMeas5Chart4.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas5Chart4.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas5Chart4Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasPostBERCurrVal[4], "Textstring", true));
            // PER
            chtLtrMeas5Chart5.DataSource = recordingView.bsLtrMeasPE[4];
            chtLtrMeas5Chart5.Series[0].XValueMember = "DataPointX";
            chtLtrMeas5Chart5.Series[0].YValueMembers = "DataPointY";
            chtLtrMeas5Chart5.ChartAreas[0].AxisX.LabelStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            txtLtrMeas5Chart5Val.DataBindings.Add(new Binding("Text", recordingView.bsLtrMeasPECurrVal[4], "Textstring", true));

            // Recall Check 
            gdvLtrRecallCheck.Columns[0].HeaderText = m_ResourceManager.GetString("Recall_Text");
            // The recall check grid gets localized headers for columns 0 to 10, so it needs at
            // least eleven columns at this point. Each tab's parameter grid below reuses the same
            // eleven resource keys in the same order.
            gdvLtrRecallCheck.Columns[1].HeaderText = m_ResourceManager.GetString("State_Text");
            gdvLtrRecallCheck.Columns[2].HeaderText = m_ResourceManager.GetString("Range_Text");
            gdvLtrRecallCheck.Columns[3].HeaderText = m_ResourceManager.GetString("Channel_Text");
            gdvLtrRecallCheck.Columns[4].HeaderText = m_ResourceManager.GetString("Frequency_Text");
            gdvLtrRecallCheck.Columns[5].HeaderText = m_ResourceManager.GetString("Modus_Text");
            gdvLtrRecallCheck.Columns[6].HeaderText = m_ResourceManager.GetString("Modulation_Text");
            // Columns 7 to 10 are labeled from the LNB, symbol rate, RecModif and sound carrier
            // resource keys.
            gdvLtrRecallCheck.Columns[7].HeaderText = m_ResourceManager.GetString("LNB_Text");
            gdvLtrRecallCheck.Columns[8].HeaderText = m_ResourceManager.GetString("SymbolRate_Text");
            gdvLtrRecallCheck.Columns[9].HeaderText = m_ResourceManager.GetString("RecModif_Text");
            gdvLtrRecallCheck.Columns[10].HeaderText = m_ResourceManager.GetString("SoundCarr_Text");

            // Measurement Tab 1
            gdvLtrTab1MeasParams.Columns[0].HeaderText = m_ResourceManager.GetString("Recall_Text");
            // These headers are set after the grid's DataSource was assigned earlier in this
            // method. Index 10 must exist by then.
            gdvLtrTab1MeasParams.Columns[1].HeaderText = m_ResourceManager.GetString("State_Text");
            gdvLtrTab1MeasParams.Columns[2].HeaderText = m_ResourceManager.GetString("Range_Text");
            gdvLtrTab1MeasParams.Columns[3].HeaderText = m_ResourceManager.GetString("Channel_Text");
            gdvLtrTab1MeasParams.Columns[4].HeaderText = m_ResourceManager.GetString("Frequency_Text");
            gdvLtrTab1MeasParams.Columns[5].HeaderText = m_ResourceManager.GetString("Modus_Text");
            gdvLtrTab1MeasParams.Columns[6].HeaderText = m_ResourceManager.GetString("Modulation_Text");
            gdvLtrTab1MeasParams.Columns[7].HeaderText = m_ResourceManager.GetString("LNB_Text");
            gdvLtrTab1MeasParams.Columns[8].HeaderText = m_ResourceManager.GetString("SymbolRate_Text");
            gdvLtrTab1MeasParams.Columns[9].HeaderText = m_ResourceManager.GetString("RecModif_Text");
            gdvLtrTab1MeasParams.Columns[10].HeaderText = m_ResourceManager.GetString("SoundCarr_Text");
            
            // Measurement Tab 2
            gdvLtrTab2MeasParams.Columns[0].HeaderText = m_ResourceManager.GetString("Recall_Text");
            // Tab 2's parameter grid uses the same eleven captions as tab 1 and the recall check
            // grid.
            gdvLtrTab2MeasParams.Columns[1].HeaderText = m_ResourceManager.GetString("State_Text");
            gdvLtrTab2MeasParams.Columns[2].HeaderText = m_ResourceManager.GetString("Range_Text");
            gdvLtrTab2MeasParams.Columns[3].HeaderText = m_ResourceManager.GetString("Channel_Text");
            gdvLtrTab2MeasParams.Columns[4].HeaderText = m_ResourceManager.GetString("Frequency_Text");
            gdvLtrTab2MeasParams.Columns[5].HeaderText = m_ResourceManager.GetString("Modus_Text");
            gdvLtrTab2MeasParams.Columns[6].HeaderText = m_ResourceManager.GetString("Modulation_Text");
            gdvLtrTab2MeasParams.Columns[7].HeaderText = m_ResourceManager.GetString("LNB_Text");
            gdvLtrTab2MeasParams.Columns[8].HeaderText = m_ResourceManager.GetString("SymbolRate_Text");
            gdvLtrTab2MeasParams.Columns[9].HeaderText = m_ResourceManager.GetString("RecModif_Text");
            gdvLtrTab2MeasParams.Columns[10].HeaderText = m_ResourceManager.GetString("SoundCarr_Text");
            
            // Measurement Tab 3
            gdvLtrTab3MeasParams.Columns[0].HeaderText = m_ResourceManager.GetString("Recall_Text");
            // Tab 3's parameter grid gets the same captions.
            gdvLtrTab3MeasParams.Columns[1].HeaderText = m_ResourceManager.GetString("State_Text");
            gdvLtrTab3MeasParams.Columns[2].HeaderText = m_ResourceManager.GetString("Range_Text");
            gdvLtrTab3MeasParams.Columns[3].HeaderText = m_ResourceManager.GetString("Channel_Text");
            gdvLtrTab3MeasParams.Columns[4].HeaderText = m_ResourceManager.GetString("Frequency_Text");
            gdvLtrTab3MeasParams.Columns[5].HeaderText = m_ResourceManager.GetString("Modus_Text");
            gdvLtrTab3MeasParams.Columns[6].HeaderText = m_ResourceManager.GetString("Modulation_Text");
            gdvLtrTab3MeasParams.Columns[7].HeaderText = m_ResourceManager.GetString("LNB_Text");
            gdvLtrTab3MeasParams.Columns[8].HeaderText = m_ResourceManager.GetString("SymbolRate_Text");
            gdvLtrTab3MeasParams.Columns[9].HeaderText = m_ResourceManager.GetString("RecModif_Text");
            gdvLtrTab3MeasParams.Columns[10].HeaderText = m_ResourceManager.GetString("SoundCarr_Text");
            
            // Measurement Tab 4
            gdvLtrTab4MeasParams.Columns[0].HeaderText = m_ResourceManager.GetString("Recall_Text");
            // Tab 4's parameter grid gets the same captions.
            gdvLtrTab4MeasParams.Columns[1].HeaderText = m_ResourceManager.GetString("State_Text");
            gdvLtrTab4MeasParams.Columns[2].HeaderText = m_ResourceManager.GetString("Range_Text");
            gdvLtrTab4MeasParams.Columns[3].HeaderText = m_ResourceManager.GetString("Channel_Text");
            gdvLtrTab4MeasParams.Columns[4].HeaderText = m_ResourceManager.GetString("Frequency_Text");
            gdvLtrTab4MeasParams.Columns[5].HeaderText = m_ResourceManager.GetString("Modus_Text");
            gdvLtrTab4MeasParams.Columns[6].HeaderText = m_ResourceManager.GetString("Modulation_Text");
            gdvLtrTab4MeasParams.Columns[7].HeaderText = m_ResourceManager.GetString("LNB_Text");
            gdvLtrTab4MeasParams.Columns[8].HeaderText = m_ResourceManager.GetString("SymbolRate_Text");
            gdvLtrTab4MeasParams.Columns[9].HeaderText = m_ResourceManager.GetString("RecModif_Text");
            gdvLtrTab4MeasParams.Columns[10].HeaderText = m_ResourceManager.GetString("SoundCarr_Text");
            
            // Measurement Tab 5
            gdvLtrTab5MeasParams.Columns[0].HeaderText = m_ResourceManager.GetString("Recall_Text");
            // Tab 5's parameter grid gets the same captions.
            gdvLtrTab5MeasParams.Columns[1].HeaderText = m_ResourceManager.GetString("State_Text");
            gdvLtrTab5MeasParams.Columns[2].HeaderText = m_ResourceManager.GetString("Range_Text");
            gdvLtrTab5MeasParams.Columns[3].HeaderText = m_ResourceManager.GetString("Channel_Text");
            gdvLtrTab5MeasParams.Columns[4].HeaderText = m_ResourceManager.GetString("Frequency_Text");
            gdvLtrTab5MeasParams.Columns[5].HeaderText = m_ResourceManager.GetString("Modus_Text");
            gdvLtrTab5MeasParams.Columns[6].HeaderText = m_ResourceManager.GetString("Modulation_Text");
            gdvLtrTab5MeasParams.Columns[7].HeaderText = m_ResourceManager.GetString("LNB_Text");
            gdvLtrTab5MeasParams.Columns[8].HeaderText = m_ResourceManager.GetString("SymbolRate_Text");
            gdvLtrTab5MeasParams.Columns[9].HeaderText = m_ResourceManager.GetString("RecModif_Text");
            gdvLtrTab5MeasParams.Columns[10].HeaderText = m_ResourceManager.GetString("SoundCarr_Text");

            if (userIsAdmin)
            {
                // Admin users see default settings, add agent, admin and user editing, and both
                // separators.
                tsmiDefaultSettings.Visible = true;
                tsmiAddAgent.Visible = true;
                toolStripSettingsAdminSeparator.Visible = true;
                tsmiEditAdmin.Visible = true;
                tsmiEditUser.Visible = true;
                toolStripSettingsSeparator.Visible = true;
            }
            else
            {
                // Non-admin users have the same six entries hidden. Both branches set all six
                // flags, so calling again after userIsAdmin changes switches them back.
                tsmiDefaultSettings.Visible = false;
                tsmiAddAgent.Visible = false;
                toolStripSettingsAdminSeparator.Visible = false;
                tsmiEditAdmin.Visible = false;
                tsmiEditUser.Visible = false;
                toolStripSettingsSeparator.Visible = false;
            }

            // set column headers: they cannot be defined trough the visual studio designer since it is recreated 
            // after each compilation and wont recognize the headers
            chDataLog1.Text = "";
            // All sixteen data log column headers start blank.
            chDataLog2.Text = "";
            chDataLog3.Text = "";
            chDataLog4.Text = "";
            chDataLog5.Text = "";
            chDataLog6.Text = "";
            chDataLog7.Text = "";
            chDataLog8.Text = "";
            chDataLog9.Text = "";
            chDataLog10.Text = "";
            chDataLog11.Text = "";
            chDataLog12.Text = "";
            chDataLog13.Text = "";
            chDataLog14.Text = "";
            chDataLog15.Text = "";
            chDataLog16.Text = "";
            // ResumeLayout(false) lifts the suspension without an immediate layout. PerformLayout
            // then runs a single layout pass for everything changed above.
            ResumeLayout(false);
            PerformLayout();
        }


        #endregion Methods
    }
}
