using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Dart.Snmp;
using solnelio.AmaElements;
using static solnelio.AmaElements.MeasuredValues;
using static solnelio.AmaElements.ReceivedParameters;
using solnelio.AMAManagement;
using solnelio.ChaTabElements;

namespace solnelio.SNMPManager
{
    /// <summary>
    /// Members that the designer parts and the other pieces call: the status text, claiming the
    /// device, the value requests of the satellite states, the list-view context menu and the
    /// file menu of each view.
    /// </summary>
    public partial class frmMain : Form, UndoRedoBySeralization.IRowPoolOwner
    {
        private ResHandlerChaTabElements chatabelreshandler;

        private void ClearStatusText()
        {
            sbMngrStatus.Text = "";
        }

        #region Current remote user

        /// <summary>
        /// Claims the selected device: the login name is written to amaCurrentRemoteUser. The
        /// echoed value fills lblAmaCurrentRemoteUser through the "set" message.
        /// </summary>
        private void sendCurrentRemoteUser()
        {
            sendRemoteUser(userName.AmaUsername);
        }

        /// <summary>
        /// Releases the selected device on closing, when this user holds it.
        /// </summary>
        private void sendResetCurrentRemoteUser()
        {
            if (lblAmaCurrentRemoteUser.Text.Equals(userName.AmaUsername))
            {
                sendRemoteUser("");
            }
        }

        private void sendRemoteUser(string name)
        {
            if (lbxAgents.SelectedIndex > -1)
            {
                SetObject setObj = new SetObject();
                setObj.Agent = (AgentSettings)lbxAgents.SelectedItems[0];
                setObj.Variable = manager1.Mib.CreateVariable((Mib.Mib.NodeName)userName.MibNodeEl, name);
                manager1.Start(new SlaveThreadStart(doSet), setObj);
            }
        }

        #endregion

        #region Value requests of the satellite states (siblings in frmMain.ValueRequests.cs)

        /// <summary>
        /// Sends the values of the current values list, one get or one get per value as the agent
        /// asks.
        /// </summary>
        private void sendValues(AgentSettings agent)
        {
            if (agent.UseMultipleGetRequests)
            {
                manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
            }
            else
            {
                manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
            }
        }

        private void sendRequest(AgentSettings agent, params IAmaElement[] elements)
        {
            try
            {
                values.Clear();
                foreach (IAmaElement element in elements)
                {
                    addValue(element);
                }
                sendValues(agent);
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }

        private void sendDVBS2Request(AgentSettings agent)
        {
            sendRequest(agent, new AmaFrequency(), new AmaSymbolRate(), new AmaDVBStandard(), new AmaLevel(), new AmaState());
        }

        /// <summary>
        /// Frequency offset, FEC and pilots are requested only when not in RecordingMode.
        /// </summary>
        private void sendDVBS2LockedRequest(AgentSettings agent)
        {
            if (agent.RecordingMode)
            {
                sendRequest(agent, new AmaMER(), new AmaPreBER(), new AmaPostBER(), new AmaPE());
            }
            else
            {
                sendRequest(agent, new AmaMER(), new AmaPreBER(), new AmaPostBER(), new AmaPE(),
                    new AmaFrequencyOffset(), new AmaFEC(), new AmaPilots());
            }
        }

        private void sendDisVerRequest(AgentSettings agent)
        {
            sendRequest(agent, new AmaLNBDiseqcVersion());
        }

        private void sendLNBLayerRequest(AgentSettings agent)
        {
            sendRequest(agent, new AmaLNBLayer());
        }

        private void sendRemSuppVoltRequest(AgentSettings agent)
        {
            sendRequest(agent, new AmaRemoteSupplyVoltage());
        }

        private void sendRemSuppCurrRequest(AgentSettings agent)
        {
            sendRequest(agent, new AmaRemoteSupplyCurrent());
        }

        private void sendDisPosRequest(AgentSettings agent)
        {
            sendRequest(agent, new AmaLNBDiseqcPosition());
        }

        /// <summary>
        /// The position comes first: the uncommitted switch is inserted behind it in lblAmaLNB.
        /// </summary>
        private void sendDisV11Request(AgentSettings agent)
        {
            sendRequest(agent, new AmaLNBDiseqcPosition(), new AmaLNBDiseqcUncommSwitch(), new AmaLNBDiseqcRepeats());
        }

        private void sendDisV12Request(AgentSettings agent)
        {
            sendRequest(agent, new AmaLNBDiseqcRecall());
        }

        /// <summary>
        /// The mode decides in State6 whether the LO (WDB) is requested as well.
        /// </summary>
        private void sendUnicableRequest(AgentSettings agent)
        {
            sendRequest(agent, new AmaLNBDiseqcPosition(), new AmaLNBUnicableBank(), new AmaLNBUnicableSCRAdd(), new AmaLNBUnicableMode());
        }

        private void sendUnicableWDBRequest(AgentSettings agent)
        {
            sendRequest(agent, new AmaLNBUnicableLO());
        }

        #endregion

        #region List views: tab stop, context menu, drag marker, column width

        private void tabStop_Click(object sender, MouseEventArgs e)
        {
            if (viewState == ViewStates.TuningMemory)
            {
                tabStopTunMem_Click(sender, e);
            }
            else if (viewState == ViewStates.ChannelTable)
            {
                tabStopChaTab_Click(sender, e);
            }
        }

        /// <summary>
        /// The context menu serves the tuning memory and the channel table; Protect belongs to the
        /// tuning memory only.
        /// </summary>
        private void cmListView_Opening(object sender, CancelEventArgs e)
        {
            if (currentListView == null)
            {
                e.Cancel = true;
                return;
            }
            currentListView.HideControls();
            undoToolStripMenuItem.Enabled = history.UndoCount > 1;
            redoToolStripMenuItem.Enabled = history.CanRedo;
            pasteToolStripMenuItem.Enabled = DefaultListView.rowsToCopy.Count > 0;
            toolStripSeparator2.Visible = protectToolStripMenuItem.Visible = (viewState == ViewStates.TuningMemory);
        }

        /// <summary>
        /// Copies the rows collected by the right click into the copy buffer that paste reads.
        /// </summary>
        private void cmCopyRow_Click(object sender, EventArgs e)
        {
            DefaultListView.rowsToCopy.Clear();
            if (rowsToBeCopied != null)
            {
                foreach (ListViewItem item in rowsToBeCopied)
                {
                    DefaultListView.rowsToCopy.Add(DefaultListView.CopyRow(item));
                }
            }
        }

        private void cmPasteRow_Click(object sender, EventArgs e)
        {
            if (viewState == ViewStates.TuningMemory)
            {
                tuningMemoryPasteRow_Click(sender, e);
            }
            else if (viewState == ViewStates.ChannelTable)
            {
                channelTablePasteRow_Click(sender, e);
            }
        }

        private void cmDeleteRow_Click(object sender, EventArgs e)
        {
            if (viewState == ViewStates.TuningMemory)
            {
                tuningMemoryDeleteRow_Click(sender, e);
            }
            else if (viewState == ViewStates.ChannelTable)
            {
                channelTableDeleteRow_Click(sender, e);
            }
        }

        /// <summary>
        /// While rows are dragged by the ID column, marks the row before or after which they
        /// will be dropped (the same halves as in the mouse up handlers).
        /// </summary>
        private void lvwGeneral_MouseMove(object sender, MouseEventArgs e)
        {
            DefaultListView lvw = sender as DefaultListView;
            if (lvw == null || itemsToBeDragged == null || e.Button != MouseButtons.Left || lvw.Items.Count == 0)
            {
                return;
            }
            this.Cursor = Cursors.Hand;
            int y = Math.Min(e.Y, lvw.Items[lvw.Items.Count - 1].GetBounds(ItemBoundsPortion.Entire).Bottom - 1);
            ListViewItem item = lvw.GetItemAt(0, y);
            if (item == null)
            {
                return;
            }
            Rectangle rc = item.GetBounds(ItemBoundsPortion.Entire);
            int before = (e.Y < rc.Top + (rc.Height / 2)) ? item.Index : -1;
            int after = (before == -1) ? item.Index : -1;
            if (lvw.LineBefore != before || lvw.LineAfter != after)
            {
                lvw.LineBefore = before;
                lvw.LineAfter = after;
                lvw.Invalidate();
            }
        }

        /// <summary>
        /// Open cell editors no longer fit a resized column and are hidden; the counter keeps the
        /// width changes raised meanwhile from doing it again.
        /// </summary>
        private void lvwTuningMemory_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (columnheaderwidthchangedjustcalled == 0)
            {
                ++columnheaderwidthchangedjustcalled;
                lvwTuningMemory.HideControls();
                --columnheaderwidthchangedjustcalled;
            }
        }

        #endregion

        #region File menu: open, import, export, save

        private static void setFileDialog(FileDialog dialog, string filterKey, string extension)
        {
            dialog.FileName = "";
            dialog.Filter = m_ResourceManager.GetString(filterKey) + "|*" + extension;
            dialog.DefaultExt = extension.Substring(1);
            dialog.InitialDirectory = "";
        }

        /// <summary>
        /// Long-term measurement: opens a recording file (*.csv) into the selected tab.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (viewState == ViewStates.LongtermRecording)
                {
                    setFileDialog(ofdOpen, "FileName_Csv", DEFAULTFILEEXTENTIONCSV);
                    ofdOpen.Multiselect = false;
                    ofdOpen.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Open");
            }
        }

        /// <summary>
        /// Tuning memory: a *.mem file; channel table: a *.cha file; data log viewer: the data-log
        /// files (*.csv) to merge; remote control: the user channel table for tuning.
        /// </summary>
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (viewState == ViewStates.TuningMemory)
                {
                    lvwTuningMemory.HideControls();
                    setFileDialog(ofdImport, "FileName_Mem", DEFAULTFILEEXTENTIONMEM);
                    ofdImport.Multiselect = false;
                }
                else if (viewState == ViewStates.ChannelTable)
                {
                    lvwChannelTable.HideControls();
                    setFileDialog(ofdImport, "FileName_Cha", DEFAULTFILEEXTENTIONCHA);
                    ofdImport.Multiselect = false;
                }
                else if (viewState == ViewStates.DataLogViewer)
                {
                    setFileDialog(ofdImport, "FileName_Csv", DEFAULTFILEEXTENTIONCSV);
                    ofdImport.Multiselect = true;
                }
                else
                {
                    if (viewState == ViewStates.RemoteControl)
                    {
                        loadChannelTableToolStripMenuItem_Click(sender, e);
                    }
                    return;
                }
                ofdImport.ShowDialog();
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Import");
            }
        }

        /// <summary>
        /// Tuning memory: *.mem; channel table: *.cha; data log viewer: the merged table as
        /// SpreadsheetML (*.xml). Also called on closing to save unsaved edits.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (viewState == ViewStates.TuningMemory)
                {
                    lvwTuningMemory.HideControls();
                    setFileDialog(ofdExport, "FileName_Mem", DEFAULTFILEEXTENTIONMEM);
                }
                else if (viewState == ViewStates.ChannelTable)
                {
                    lvwChannelTable.HideControls();
                    setFileDialog(ofdExport, "FileName_Cha", DEFAULTFILEEXTENTIONCHA);
                }
                else if (viewState == ViewStates.DataLogViewer)
                {
                    if (lvwDataLogViewer.Items.Count == 0)
                    {
                        throw new ArgumentException(m_ResourceManager.GetString("Exception_NothingToExport"));
                    }
                    setFileDialog(ofdExport, "FileName_Xml", DEFAULTFILEEXTENTIONXML);
                }
                else
                {
                    return;
                }
                ofdExport.ShowDialog();
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Export");
            }
        }

        private void ofdOpen_FileOk(object sender, CancelEventArgs e)
        {
            this.Activate();
            try
            {
                if (viewState == ViewStates.LongtermRecording)
                {
                    openRecordingFile(ofdOpen.FileName, Math.Max(tbcLongtermRecording.SelectedIndex - 1, 0));
                }
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Open");
            }
        }

        private void ofdImport_FileOk(object sender, CancelEventArgs e)
        {
            this.Activate();
            try
            {
                if (viewState == ViewStates.TuningMemory)
                {
                    importTuningMemory(new FileInfo(ofdImport.FileName));
                }
                else if (viewState == ViewStates.ChannelTable)
                {
                    importChannelTable(new FileInfo(ofdImport.FileName));
                }
                else if (viewState == ViewStates.DataLogViewer)
                {
                    foreach (string fileName in ofdImport.FileNames)
                    {
                        if (!Path.GetExtension(fileName).Equals(DEFAULTFILEEXTENTIONCSV, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new ArgumentException(m_ResourceManager.GetString("Error_NoCsvFile"));
                        }
                    }
                    // bgwDataLogMerger_DoWork merges them; its RunWorkerCompleted fills the view.
                    bgwDataLogMerger.RunWorkerAsync(ofdImport.FileNames);
                }
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Import");
            }
        }

        private void ofdExport_FileOk(object sender, CancelEventArgs e)
        {
            this.Activate();
            try
            {
                FileInfo fi = new FileInfo(ofdExport.FileName);
                if (viewState == ViewStates.TuningMemory)
                {
                    exportTuningMemory(fi);
                    lvwTuningMemory.ContentChanged = false;
                }
                else if (viewState == ViewStates.ChannelTable)
                {
                    exportChannelTable(fi);
                    lvwChannelTable.ContentChanged = false;
                }
                else if (viewState == ViewStates.DataLogViewer)
                {
                    solnelio.SNMPManager.File.SaveListView(lvwDataLogViewer, fi.FullName);
                }
                else if (viewState == ViewStates.Monitoring)
                {
                    // Supervision: the received-trap list (btSviLogSupervisionSave_Click).
                    solnelio.SNMPManager.File.SaveMonitoringTable(lvwReceivedTrapMessages, fi.FullName);
                }
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Export");
            }
        }

        /// <summary>
        /// Remote control: a new SpreadsheetML file of the displayed values (later saves append);
        /// supervision: the trap log; long-term measurement: the recording files (name_mN.csv).
        /// </summary>
        private void ofdSave_FileOk(object sender, CancelEventArgs e)
        {
            this.Activate();
            try
            {
                FileInfo fi = new FileInfo(ofdSave.FileName);
                if (viewState == ViewStates.RemoteControl)
                {
                    solnelio.SNMPManager.File.SaveNewRemoteData(displayedValues, fi.FullName);
                    saveFilenameRemoteControl = fi.FullName;
                    sbSepBeforeSaveToFile.Visible = true;
                    sbFileToSaveTolbl.Visible = true;
                    sbFileToSaveTo.Text = fi.Name;
                }
                else if (viewState == ViewStates.Monitoring)
                {
                    logFilenameMonitoring = fi.FullName;
                    sbFileToSaveTo.Text = fi.Name;
                }
                else if (viewState == ViewStates.LongtermRecording)
                {
                    recordingHandler.RecDataContext.Filepath = fi.FullName;
                    for (int i = 0; i < 5; i++)
                    {
                        recordingHandler.GetMeasDataContext(i).Filepath = fi.DirectoryName + "\\" + Path.GetFileNameWithoutExtension(fi.Name) + "_m" + (i + 1) + fi.Extension;
                    }
                }
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Save");
            }
        }

        /// <summary>
        /// Reads the memory through TuningMemory and shows every location in the table, in the
        /// cells that File - New prepares.
        /// </summary>
        private void importTuningMemory(FileInfo fi)
        {
            tuningMem = new TuningMemory(fi);
            tuningMemoryNew_Click(this, EventArgs.Empty);
            for (int i = 0; i < TuningMemory.MAXSTATIONS; i++)
            {
                string[] station = tuningMem.GetTuningMemFromFile(i);
                if (station == null)
                {
                    continue;
                }
                ListViewItem item = lvwTuningMemory.Items[i];
                // station[0] is the protection, station[1] the range (missing in an empty location).
                for (int j = 0; j < station.Length && station[j] != null; j++)
                {
                    if (j + 1 < item.SubItems.Count)
                        item.SubItems[j + 1].Text = station[j];
                    else
                        item.SubItems.Add(station[j]);
                }
            }
            history.Clear();
            rowpool.Clear();
            UpdateRowPool();
            lvwTuningMemory.ContentChanged = false;
        }

        /// <summary>
        /// Takes the table into TuningMemory, encodes it and writes header and memory image.
        /// </summary>
        private void exportTuningMemory(FileInfo fi)
        {
            TuningMemory.ClearAll();
            lvwTuningMemory.GetLvwTuningMemData();
            tuningMem.ConvertTuningMemoryToStream();
            using (FileStream fs = new FileStream(fi.FullName, FileMode.Create, FileAccess.Write))
            {
                byte[] header = Encoding.ASCII.GetBytes(TuningMemory.FILEHEADERC);
                fs.Write(header, 0, header.Length);
                byte[] memory = TuningMemory.TuningMemBuffer;
                fs.Write(memory, 0, memory.Length);
            }
        }

        /// <summary>
        /// Shows a .cha file (see ChannelTable) in the editor, which keeps an empty last row. The
        /// file is read through ChannelTable first, which refuses a file that breaks its rules.
        /// </summary>
        private void importChannelTable(FileInfo fi)
        {
            new ChannelTable(fi);
            channelTableNew_Click(this, EventArgs.Empty);
            int row = 0;
            foreach (string line in System.IO.File.ReadAllLines(fi.FullName))
            {
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                string[] cells = line.Split(';');
                if (row > 0)
                {
                    lvwChannelTable.AddEmptyRow(row);
                }
                ListViewItem item = lvwChannelTable.Items[row];
                item.SubItems[1].Text = cells[1].Trim();
                item.SubItems[2].Text = ChaTabPictureCarrier.TableElement(cells[2].Trim());
                item.SubItems[3].Text = ChaTabCenterFrequency.TableElement(cells[3].Trim());
                item.SubItems[4].Text = ChaTabChannelBandwidth.TableElement(cells[4].Trim());
                row++;
            }
            lvwChannelTable.AddEmptyRow(row);
            lvwChannelTable.UpdateIDsLvw();
            history.Clear();
            rowpool.Clear();
            UpdateRowPool();
            lvwChannelTable.ContentChanged = false;
        }

        /// <summary>
        /// Writes the rows that have a channel name as a .cha file (see ChannelTable).
        /// </summary>
        private void exportChannelTable(FileInfo fi)
        {
            List<string> lines = new List<string>();
            foreach (ListViewItem item in lvwChannelTable.Items)
            {
                if (item.SubItems.Count < 5 || item.SubItems[1].Text.Length == 0)
                {
                    continue;
                }
                if (item.SubItems[2].Text.Length == 0 || item.SubItems[3].Text.Length == 0 || item.SubItems[4].Text.Length == 0)
                {
                    throw new ArgumentException(m_ResourceManager.GetString("Exception_ValueMissingInRow") + (item.Index + 1));
                }
                lines.Add((lines.Count + 1) + ";" + item.SubItems[1].Text + ";" + ChaTabPictureCarrier.ToChannelTabVal(item.SubItems[2].Text) + ";" +
                    ChaTabCenterFrequency.ToChannelTabVal(item.SubItems[3].Text) + ";" + ChaTabChannelBandwidth.ToChannelTabVal(item.SubItems[4].Text));
            }
            System.IO.File.WriteAllLines(fi.FullName, lines.ToArray());
        }

        /// <summary>
        /// Reloads a recording file written by RecordingMeasDataContext (AMA310 line, parameter
        /// headers, parameters, blank, column headers, limit line, then one line per interval)
        /// into measurement slot measindex and shows its charts.
        /// </summary>
        private void openRecordingFile(string fileName, int measindex)
        {
            string[] lines = System.IO.File.ReadAllLines(fileName, Encoding.Default);
            if (lines.Length < 6 || !lines[0].Equals(FILEHEADER))
            {
                throw new ArgumentException(m_ResourceManager.GetString("Error_NoCsvFile"));
            }
            string[] p = lines[2].Split(';');
            var mp = recordingHandler.RecDataContext.MeasurementParametersList[measindex];
            mp.Recall = p[0]; mp.State = p[1]; mp.Range = p[2]; mp.Channel = p[3]; mp.Frequency = p[4]; mp.Mode = p[5];
            mp.Modulation = p[6]; mp.Lnb = p[7]; mp.Symbolrate = p[8]; mp.RecMod = p[9]; mp.SoundCarrier = p[10];

            var context = recordingHandler.GetMeasDataContext(measindex);
            context.ResetDataContext();
            context.SetMeasType(mp.SoundCarrier.Equals(m_ResourceManager.GetString(AmaSoundCarrierTV.Keys.ElementAt(2))));
            context.Filepath = fileName;
            for (int i = 6; i < lines.Length; i++)
            {
                if (!lines[i].Equals(string.Empty))
                {
                    context.AddDataLine(lines[i]);
                }
            }
            recordingView.ltrInitializeCharts(measindex);
            recordingView.ltrUpdateBinding(measindex);
            recordingView.pnlLtrChartsUpdate(measindex);
            string name = Path.GetFileName(fileName);
            tbcLongtermRecording.TabPages[measindex + 1].Text = (name.Length > 15) ? name.Substring(0, 15) + "..." : name;
            tbcLongtermRecording.SelectedIndex = measindex + 1;
        }

        #endregion
    }
}
