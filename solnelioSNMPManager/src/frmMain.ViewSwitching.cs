/*
 * Switches the main window between its views (remote control, tuning memory, channel table, data
 * log viewer, long-term recording and monitoring) and routes the File menu's New, Save and Save As
 * to whatever suits the current view. Each view handler sets viewState, makes its own panel the
 * only visible one, checks its own view menu item and shows or hides menu entries for that view.
 * Most handlers also clear the shared history and rowpool and reset the automatic tuning states.
 * Save and Save As read viewState to decide what to write. For remote control,
 * GetDisplayedValuesCollection first copies the shown measurement labels into the displayedValues
 * collection as name, value and type entries.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Resources;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;    // for Timer and locks
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using UndoRedoBySeralization;
using solnelio.AmaElements;
using static solnelio.AmaElements.MeasuredValues;
using solnelio.AMAManagement;
using solnelio.TrapElements;
using solnelio.Recording;

#endregion

namespace solnelio.SNMPManager
{
    /// <summary>
    /// frmMain is the frame of the AMAremote application
    /// </summary>
    public partial class frmMain : Form, IRowPoolOwner
    {
        /// <summary>
        /// Shows the live remote-control view. currentListView is set to null, so no list view is
        /// the edit target. Unlike the other view handlers in this file, it leaves history and
        /// rowpool untouched.
        /// </summary>
        private void remoteControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewState = ViewStates.RemoteControl;
            currentListView = null;
            ClearStatusText();

            // With no remote-control save file chosen, the status-bar file label and its separator
            // are hidden. Otherwise only the name part of the path is shown, so a path ending in
            // "\data\meas.xml" shows "meas.xml". FileInfo only parses the path here, so the file
            // need not exist.
            if (saveFilenameRemoteControl == "")
            {
                sbSepBeforeSaveToFile.Visible = false;
                sbFileToSaveTolbl.Visible = false;
                sbFileToSaveTo.Text = "";
            }
            else
            { 
                System.IO.FileInfo fi = new System.IO.FileInfo(saveFilenameRemoteControl); 
                sbFileToSaveTo.Text = fi.Name;
            }
            
            // Every view handler makes exactly one of these six containers visible. A new view
            // panel must be added to each handler's list, or it stays visible after a switch.
            splUpper.Visible = true;
            pnlTuningMem.Visible = false;
            pnlChannelTable.Visible = false;
            pnlDataLogViewer.Visible = false;
            pnlSupervision.Visible = false;
            pnlLongtermRecording.Visible = false;

            // The checked view menu item mirrors the visible panel, so exactly one of the six is
            // checked.
            remoteControlToolStripMenuItem.Checked = true;
            channelTableToolStripMenuItem.Checked = false;
            tuningMemoryToolStripMenuItem.Checked = false;
            dataLogViewerToolStripMenuItem.Checked = false;
            supervisionToolStripMenuItem.Checked = false;
            longtimeMeasurementToolStripMenuItem.Checked = false;

            editToolStripMenuItem.Enabled = false;
            editToolStripMenuItem.Visible = false;

            settingsToolStripMenuItem.Enabled = true;
            settingsToolStripMenuItem.Visible = true;
            // The Settings menu is shown to all users here, and this call then shows or hides the
            // admin-only entries inside it according to userIsAdmin.
            updateTsmiIsAdminVisibility();

            // Save and Save As are visible here because their handlers only write remote-control
            // data when viewState is RemoteControl.
            tsmiLoadChaTable.Visible = true;
            newToolStripMenuItem.Visible = false;
            importToolStripMenuItem.Visible = true;
            exportToolStripMenuItem.Visible = false;
            printGeneralToolStripMenuItem.Visible = false;
            openToolStripMenuItem.Visible = false;
            saveToolStripMenuItem.Visible = true;
            saveAsToolStripMenuItem.Visible = true;

            // Leaving a view puts the automatic tuning state machine back to Idle and marks its
            // control-setting step Done; every view handler in this file does the same.
            automaticTuningState = AutomaticTuningStates.Idle;
            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;
        }

        /// <summary>
        /// Points the shared list-editing state at the tuning memory list. currentListView and
        /// validateTextBox decide which list and which validation handler are used, and
        /// ContentChanged is reset so the list starts unmodified on every entry.
        /// </summary>
        private void tuningMemoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewState = ViewStates.TuningMemory;
            currentListView = lvwTuningMemory;
            validateTextBox = textBox_TunMem_Validating;
            currentListView.ContentChanged = false;
            ClearStatusText();

            sbSepBeforeSaveToFile.Visible = false;
            sbFileToSaveTolbl.Visible = false;
            sbFileToSaveTo.Text = "";

            // The tuning memory object is created only on first entry and kept across view
            // switches, so its contents survive leaving and returning to this view.
            if (tuningMem == null)
            {
                tuningMem = new TuningMemory();
            }

            // The list is enabled and HideControls is called before the panel becomes visible.
            lvwTuningMemory.Enabled = true;
            lvwTuningMemory.HideControls();

            splUpper.Visible = false;
            pnlTuningMem.Visible = true;
            pnlChannelTable.Visible = false;
            pnlDataLogViewer.Visible = false;
            pnlSupervision.Visible = false;
            pnlLongtermRecording.Visible = false;

            remoteControlToolStripMenuItem.Checked = false;
            channelTableToolStripMenuItem.Checked = false;
            tuningMemoryToolStripMenuItem.Checked = true;
            dataLogViewerToolStripMenuItem.Checked = false;
            supervisionToolStripMenuItem.Checked = false;
            longtimeMeasurementToolStripMenuItem.Checked = false;

            // Tuning memory is the only view in this file that shows the Edit menu. Settings is
            // shown, but every admin entry is hidden explicitly whatever userIsAdmin holds,
            // instead of calling updateTsmiIsAdminVisibility.
            editToolStripMenuItem.Enabled = true;
            editToolStripMenuItem.Visible = true;
            settingsToolStripMenuItem.Enabled = true;
            settingsToolStripMenuItem.Visible = true;
            tsmiDefaultSettings.Visible = false;
            tsmiAddAgent.Visible = false;
            toolStripSettingsAdminSeparator.Visible = false;
            tsmiEditAdmin.Visible = false;
            tsmiEditUser.Visible = false;
            toolStripSettingsSeparator.Visible = false;
            tsmiLoadChaTable.Visible = true;
            newToolStripMenuItem.Visible = true;
            importToolStripMenuItem.Visible = true;
            exportToolStripMenuItem.Visible = true;
            printGeneralToolStripMenuItem.Visible = true;
            openToolStripMenuItem.Visible = false;
            saveToolStripMenuItem.Visible = false;
            saveAsToolStripMenuItem.Visible = false;

            // history and rowpool are emptied on entry, so entries gathered in the previously
            // shown view are not carried into this list.
            history.Clear();
            rowpool.Clear();
            automaticTuningState = AutomaticTuningStates.Idle;
            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;
            // Only this handler sets displayState in this file. SomethingToSave accepts a save
            // only when displayState is StateDone.
            displayState = DisplayStates.StateDone;
        }

        /// <summary>
        /// Follows the same pattern as the tuning memory handler, with the channel table list and
        /// its own validation handler as the edit target. The channel table object is likewise
        /// created only on first entry.
        /// </summary>
        private void channelTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewState = ViewStates.ChannelTable;
            currentListView = lvwChannelTable;
            validateTextBox = textBox_ChaTab_Validating;
            currentListView.ContentChanged = false;
            ClearStatusText();

            sbSepBeforeSaveToFile.Visible = false;
            sbFileToSaveTolbl.Visible = false;
            sbFileToSaveTo.Text = "";

            if (channelTab == null)
            {
                channelTab = new ChannelTable();
            }

            // Unlike the tuning memory handler, this one does not set the list's Enabled flag
            // before hiding its controls.
            lvwChannelTable.HideControls();

            splUpper.Visible = false;
            pnlTuningMem.Visible = false;
            pnlChannelTable.Visible = true;
            pnlDataLogViewer.Visible = false;
            pnlSupervision.Visible = false;
            pnlLongtermRecording.Visible = false;

            remoteControlToolStripMenuItem.Checked = false;
            channelTableToolStripMenuItem.Checked = true;
            tuningMemoryToolStripMenuItem.Checked = false;
            dataLogViewerToolStripMenuItem.Checked = false;
            supervisionToolStripMenuItem.Checked = false;
            longtimeMeasurementToolStripMenuItem.Checked = false;

            editToolStripMenuItem.Enabled = false;
            editToolStripMenuItem.Visible = false;

            // The whole Settings menu is hidden in the channel table view, whether or not the user
            // is admin.
            settingsToolStripMenuItem.Enabled = false;
            settingsToolStripMenuItem.Visible = false;

            newToolStripMenuItem.Visible = true;
            importToolStripMenuItem.Visible = true;
            exportToolStripMenuItem.Visible = true;
            printGeneralToolStripMenuItem.Visible = true;
            openToolStripMenuItem.Visible = false;
            saveToolStripMenuItem.Visible = false;
            saveAsToolStripMenuItem.Visible = false;

            history.Clear();
            rowpool.Clear();
            automaticTuningState = AutomaticTuningStates.Idle;
            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;
        }

        /// <summary>
        /// Shows the data log viewer panel. currentListView and validateTextBox are not reassigned
        /// here.
        /// </summary>
        private void dataLogViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewState = ViewStates.DataLogViewer;

            ClearStatusText();
            sbSepBeforeSaveToFile.Visible = false;
            sbFileToSaveTolbl.Visible = false;
            sbFileToSaveTo.Text = "";

            splUpper.Visible = false;
            pnlTuningMem.Visible = false;
            pnlChannelTable.Visible = false;
            pnlDataLogViewer.Visible = true;
            pnlSupervision.Visible = false;
            pnlLongtermRecording.Visible = false; 

            remoteControlToolStripMenuItem.Checked = false;
            channelTableToolStripMenuItem.Checked = false;
            tuningMemoryToolStripMenuItem.Checked = false;
            dataLogViewerToolStripMenuItem.Checked = true;
            supervisionToolStripMenuItem.Checked = false;
            longtimeMeasurementToolStripMenuItem.Checked = false;

            // Both Edit and Settings are hidden here regardless of userIsAdmin.
            editToolStripMenuItem.Enabled = false;
            editToolStripMenuItem.Visible = false;
                settingsToolStripMenuItem.Enabled = false;
                settingsToolStripMenuItem.Visible = false;

            // Import, Export and Print stay available, while New, Open, Save and Save As are
            // hidden.
            newToolStripMenuItem.Visible = false;
            importToolStripMenuItem.Visible = true;
            exportToolStripMenuItem.Visible = true;
            printGeneralToolStripMenuItem.Visible = true;
            openToolStripMenuItem.Visible = false;
            saveToolStripMenuItem.Visible = false;
            saveAsToolStripMenuItem.Visible = false;

            history.Clear();
            rowpool.Clear();
            automaticTuningState = AutomaticTuningStates.Idle;
            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;
        }

        /// <summary>
        /// Shows the long-term recording panel. This handler neither clears the status text nor
        /// changes the status-bar file label.
        /// </summary>
        private void longtimeMeasurementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewState = ViewStates.LongtermRecording;

            splUpper.Visible = false;
            pnlTuningMem.Visible = false;
            pnlChannelTable.Visible = false;
            pnlDataLogViewer.Visible = false;
            pnlSupervision.Visible = false;
            pnlLongtermRecording.Visible = true;

            remoteControlToolStripMenuItem.Checked = false;
            channelTableToolStripMenuItem.Checked = false;
            tuningMemoryToolStripMenuItem.Checked = false;
            dataLogViewerToolStripMenuItem.Checked = false;
            supervisionToolStripMenuItem.Checked = false;
            longtimeMeasurementToolStripMenuItem.Checked = true;

            editToolStripMenuItem.Enabled = false;
            editToolStripMenuItem.Visible = false;
            // Admins get the Settings menu with its admin entries; other users get no Settings
            // menu at all.
            if (userIsAdmin)
            {
                settingsToolStripMenuItem.Enabled = true;
                settingsToolStripMenuItem.Visible = true;
                updateTsmiIsAdminVisibility();
            }
            else
            {
                settingsToolStripMenuItem.Enabled = false;
                settingsToolStripMenuItem.Visible = false;
            }

            // This separator is hidden after updateTsmiIsAdminVisibility has run, which overrides
            // the true it sets for admins. Moving this line above the call would leave the
            // separator visible for admins.
            toolStripSettingsSeparator.Visible = false;
            tsmiLoadChaTable.Visible = false;
            newToolStripMenuItem.Visible = false;
            importToolStripMenuItem.Visible = false;
            exportToolStripMenuItem.Visible = false;
            // The File menu here offers Print, Open and Save As; Save As then proposes a csv file.
            printGeneralToolStripMenuItem.Visible = true;
            openToolStripMenuItem.Visible = true;
            saveToolStripMenuItem.Visible = false;
            saveAsToolStripMenuItem.Visible = true;

            history.Clear();
            rowpool.Clear();
            automaticTuningState = AutomaticTuningStates.Idle;
            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;
            // The recall text boxes and the duration are reset on every entry to this view.
            recordingView.ltrEnableLtrRecallTextboxes();//initialises the recall MRU
            recordingView.ltrResetDuration();

            // The recording resource handler is built once, with the executing assembly and the
            // current thread culture's display name. The chart tab contents for indices 0 to 4 are
            // hidden only on that first entry, so charts filled later are kept when the user
            // returns.
            if ( recordingreshandler == null)
            {
                recordingreshandler = new ResHandlerRecording(System.Reflection.Assembly.GetExecutingAssembly(), System.Threading.Thread.CurrentThread.CurrentCulture.DisplayName);
                for (int rtIndex = 0; rtIndex < 5; rtIndex++)
                {
                    recordingView.ltrHideChartsTabsContents(rtIndex);
                }
            }

            // The controls tab is selected on every entry, whatever tab was open before.
            tbcLongtermRecording.SelectedTab = tbpLongtermRecControls; 

        }

        /// <summary>
        /// Either monitoring is performed or the supervision template might be loaded and tested.
        /// </summary>
        private void supervisionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The outcome depends on the view being left. From tuning memory, the switch happens
            // only if StartMonitoring returns true; otherwise the user stays in tuning memory.
            // From remote control, the switch always happens, and the supervision view is reset
            // first when StartMonitoring fails. From any other view, the supervision view is reset
            // and shown without calling StartMonitoring.
            if (viewState == ViewStates.TuningMemory)
            {
                if (StartMonitoring())
                {
                    switchToMonitoring();            // SwitchToMonitoring
                }
            }
            else if (viewState == ViewStates.RemoteControl)
            {
                if (!StartMonitoring())
                {
                    ResetSupervisionView();
                }
                switchToMonitoring();
            }
            else 
            {
                ResetSupervisionView();
                switchToMonitoring();
            }
        }

        /// <summary>
        /// Shows the supervision panel and sets viewState to Monitoring. Its menu handling follows
        /// the long-term recording handler: admin-dependent Settings, then the separator hidden
        /// afterwards.
        /// </summary>
        private void switchToMonitoring()
        {
            viewState = ViewStates.Monitoring;
            currentListView = null;
            ClearStatusText();

            splUpper.Visible = false;
            pnlTuningMem.Visible = false;
            pnlChannelTable.Visible = false;
            pnlDataLogViewer.Visible = false;
            pnlSupervision.Visible = true;
            pnlLongtermRecording.Visible = false;

            remoteControlToolStripMenuItem.Checked = false;
            channelTableToolStripMenuItem.Checked = false;
            tuningMemoryToolStripMenuItem.Checked = false;
            dataLogViewerToolStripMenuItem.Checked = false;
            supervisionToolStripMenuItem.Checked = true;
            longtimeMeasurementToolStripMenuItem.Checked = false;

            editToolStripMenuItem.Enabled = false;
            editToolStripMenuItem.Visible = false;

            if (userIsAdmin)
            {
                settingsToolStripMenuItem.Enabled = true;
                settingsToolStripMenuItem.Visible = true;
                updateTsmiIsAdminVisibility();
            }
            else
            {
                settingsToolStripMenuItem.Enabled = false;
                settingsToolStripMenuItem.Visible = false;
            }

            // Hidden after updateTsmiIsAdminVisibility for the same reason as in the long-term
            // recording handler: the call would otherwise leave it visible for admins.
            toolStripSettingsSeparator.Visible = false;
            tsmiLoadChaTable.Visible = false;
            newToolStripMenuItem.Visible = false;
            importToolStripMenuItem.Visible = false;
            exportToolStripMenuItem.Visible = false;
            printGeneralToolStripMenuItem.Visible = false;
            openToolStripMenuItem.Visible = false;
            saveToolStripMenuItem.Visible = false;
            // Save As is the only save entry visible here, and it proposes a date-named log file.
            saveAsToolStripMenuItem.Visible = true;

            // Both supervision check boxes are cleared on every entry, including when monitoring
            // is already running.
            chbSviSupervisePE.Checked = false;
            chbSviSuperviseState.Checked = false;

            // If monitoring is not running, its state goes back to Idle and the alarms reference
            // is dropped. If it is running, its state and alarms are left as they are, so
            // switching views and back does not reset them.
            if (monitoringState != MonitoringStates.Running)               // leaving supervision is possible
            {
                monitoringState = MonitoringStates.Idle;
                alarms = null;
            }
            // The trap-element resource handler is created on first entry only, in the same way as
            // the recording handler.
            if (trapelreshandler == null)
                {
                    trapelreshandler = new ResHandlerTrapElements(System.Reflection.Assembly.GetExecutingAssembly(), System.Threading.Thread.CurrentThread.CurrentCulture.DisplayName);
                }
            // A default log name is built only while the name is empty, so a name set earlier is
            // kept. The year is written with four digits and the month and day with two, so month
            // 7 and day 5 give "0705" after the year, followed by DEFAULTFILEEXTENTIONLOG.
            if (logFilenameMonitoring.Equals(""))
            {
                logFilenameMonitoring = "trap" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DEFAULTFILEEXTENTIONLOG;
            }
            // The status bar shows only the file name part of the monitoring log path, together
            // with its label and separator.
            sbSepBeforeSaveToFile.Visible = true;
            sbFileToSaveTolbl.Visible = true;
            FileInfo fi = new FileInfo(logFilenameMonitoring); 
            sbFileToSaveTo.Text = fi.Name; 
            
        }

        /// <summary>
        /// Updates the Visiblity of TsmiDefaultSetting, TsmiAddAgent and TsmiEditAdmin depending on whether the user is admin
        /// </summary>
        private void updateTsmiIsAdminVisibility()
        {
            // All six admin entries are shown or hidden together. Callers that need
            // toolStripSettingsSeparator hidden must set it after calling this method.
            if (userIsAdmin)
            {
                tsmiDefaultSettings.Visible = true;
                tsmiAddAgent.Visible = true;
                toolStripSettingsAdminSeparator.Visible = true;
                tsmiEditAdmin.Visible = true;
                tsmiEditUser.Visible = true;
                toolStripSettingsSeparator.Visible = true;
            }
            else
            {
                tsmiDefaultSettings.Visible = false;
                tsmiAddAgent.Visible = false;
                toolStripSettingsAdminSeparator.Visible = false;
                tsmiEditAdmin.Visible = false;
                tsmiEditUser.Visible = false;
                toolStripSettingsSeparator.Visible = false;
            }
        }

        #region Load and Save Configuration Files

        /// <summary>
        /// New is forwarded only in the tuning memory and channel table views; in any other view
        /// the click does nothing.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (viewState == ViewStates.TuningMemory)
            {
                tuningMemoryNew_Click(sender, e);
            }
            else if (viewState == ViewStates.ChannelTable)
            {
                channelTableNew_Click(sender, e);
            }
        }

        /// <summary>
        /// Save acts only in the remote-control view, and SomethingToSave throws unless
        /// displayState is StateDone. If the dialog's file name is empty or still the bare default,
        /// Save behaves like Save As and opens the dialog. Otherwise the current values are
        /// appended straight to that file, and its name is also kept in saveFilenameRemoteControl.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if ((viewState == ViewStates.RemoteControl) && SomethingToSave())
                {
                    // For example, the first Save with an empty name opens the dialog. Once a file
                    // such as "meas.xml" has been chosen there, later Saves append to it without
                    // asking.
                    if (ofdSave.FileName.Equals("") || ofdSave.FileName.Equals(DEFAULTFILEEXTENTIONXML))
                    {
                        ofdSave.FileName = DEFAULTFILEEXTENTIONXML;
                        ofdSave.Filter = m_ResourceManager.GetString("FileName_Xml2") + "|*.xml";
                        ofdSave.DefaultExt = "xml";
                        ofdSave.InitialDirectory = "";
                        // The values are gathered before the dialog opens, so they reflect the
                        // labels as they were at the click. The dialog's return value is not
                        // examined here.
                        if (GetDisplayedValuesCollection()) ofdSave.ShowDialog();
                    }
                    else
                    {
                        saveFilenameRemoteControl = ofdSave.FileName;
                        if (GetDisplayedValuesCollection())
                            solnelio.SNMPManager.File.AppendRemoteData(displayedValues, ofdSave.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including the one from SomethingToSave, is shown to the user
                // through showInfo, and the handler then returns.
                showInfo(ex.Message, "Error During Save");                  // Fehlermeldung bei SaveFileDialog.ShowDialog()
            }
        }

        /// <summary>
        /// Save As always offers a dialog whose settings depend on the view. Remote control gets an
        /// xml file, guarded by SomethingToSave and preceded by gathering the values. Monitoring
        /// gets a date-named log file in the user application data folder. Long-term recording gets
        /// a csv file. In any other view nothing happens.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (viewState == ViewStates.RemoteControl)
                {
                    if (SomethingToSave())
                    {
                        ofdSave.FileName = DEFAULTFILEEXTENTIONXML;
                        ofdSave.Filter = m_ResourceManager.GetString("FileName_Xml2") + "|*.xml";
                        ofdSave.DefaultExt = "xml";
                        ofdSave.InitialDirectory = "";
                        if (GetDisplayedValuesCollection()) ofdSave.ShowDialog();
                    }
                }
                else if (viewState == ViewStates.Monitoring)
                {
                    // The default log name uses the same date pattern as switchToMonitoring.
                    // Unlike there, it is rebuilt on every Save As rather than reusing
                    // logFilenameMonitoring.
                    ofdSave.FileName = "trap" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DEFAULTFILEEXTENTIONLOG;
                    ofdSave.Filter = m_ResourceManager.GetString("FileName_Log") + "|*.log";
                    ofdSave.DefaultExt = "log";
                    ofdSave.InitialDirectory = System.Windows.Forms.Application.UserAppDataPath;
                    ofdSave.ShowDialog();
                }
                else if (viewState == ViewStates.LongtermRecording)
                {
                    ofdSave.FileName = DEFAULTFILEEXTENTIONCSV;
                    ofdSave.Filter = m_ResourceManager.GetString("FileName_Csv") + "|*.csv";
                    ofdSave.DefaultExt = "csv";
                    ofdSave.InitialDirectory = "";  
                    ofdSave.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Check");                 // Fehlermeldung bei SaveFileDialog.ShowDialog()
            }
        }

        /// <summary>
        /// Fills displayedValues through updateDisplayedValuesCollection, one call per entry. Each
        /// entry has a localized name from the resource manager, a value taken from a label (mostly
        /// passed through an element's SaveElement), and a type that is either a fixed File.TYPES
        /// member or is derived by GetSignType from the label text. Which entries are written
        /// depends on the range, analog/digital and DVB standard labels. It returns true on every
        /// path.
        /// </summary>
        internal Boolean GetDisplayedValuesCollection()
        {
            // The timestamp uses DateTime.Now.ToString(), so its format follows the current
            // culture.
            String s = DateTime.Now.ToString();
            updateDisplayedValuesCollection(m_ResourceManager.GetString("TimeStamp_Text"), s, solnelio.SNMPManager.File.TYPES.STRING.ToString());
            updateDisplayedValuesCollection(m_ResourceManager.GetString("Recall_Text"), AmaRecall.SaveElement(lblAmaRecall.Text), solnelio.SNMPManager.File.TYPES.NUMBER.ToString());
            updateDisplayedValuesCollection(m_ResourceManager.GetString("Range_Text"), lblAmaRange.Text, solnelio.SNMPManager.File.TYPES.STRING.ToString());
            updateDisplayedValuesCollection(m_ResourceManager.GetString("Channel_Text"), lblAmaChannel.Text, solnelio.SNMPManager.File.TYPES.STRING.ToString());
            // The frequency is stored with the NUMBER1DEC type in the ANA range and with
            // NUMBER2DEC in every other range.
            if (lblAmaRange.Text.Equals(AmaRange.amaRanges.ANA.ToString())) { updateDisplayedValuesCollection(m_ResourceManager.GetString("FrequencyWithUnit_Text"), AmaFrequency.SaveElement(lblAmaFrequency.Text), solnelio.SNMPManager.File.TYPES.NUMBER1DEC.ToString()); }
            else { updateDisplayedValuesCollection(m_ResourceManager.GetString("FrequencyWithUnit_Text"), AmaFrequency.SaveElement(lblAmaFrequency.Text), solnelio.SNMPManager.File.TYPES.NUMBER2DEC.ToString()); }
            updateDisplayedValuesCollection(m_ResourceManager.GetString("LNB_Text"), lblAmaLNB.Text, solnelio.SNMPManager.File.TYPES.STRING.ToString());
            // This is a Contains test, so any analog/digital label text that includes the A
            // member's name is treated as analog. The mode is then stored as the fixed text "ATV";
            // otherwise the DVB standard is stored.
            if (lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
            {
                updateDisplayedValuesCollection(m_ResourceManager.GetString("Modus_Text"), "ATV", solnelio.SNMPManager.File.TYPES.STRING.ToString());
            }
            else
            {
                updateDisplayedValuesCollection(m_ResourceManager.GetString("Modus_Text"), AmaDVBStandard.SaveElement(lblAmaDVBStandard.Text), solnelio.SNMPManager.File.TYPES.STRING.ToString());
            }
            if (lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
            {
                updateDisplayedValuesCollection(m_ResourceManager.GetString("Modulation_Text"), lblAmaNorm.Text, solnelio.SNMPManager.File.TYPES.STRING.ToString());
            }
            else if (lblAmaRange.Text.Equals(AmaRange.amaRanges.ANA.ToString()) && lblAmaState.Text.Equals("LOCK"))
            {
                // For a non-analog signal in the ANA range with state "LOCK", the modulation is
                // stored as fixed text: QPSK for DVBS, 8PSK for DVBS2, and the modulation label
                // for any other standard.
                if (lblAmaDVBStandard.Text.Equals(AmaDVBStandard.amaDVBStds.DVBS.ToString()))
                {
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("Modulation_Text"), "QPSK", solnelio.SNMPManager.File.TYPES.STRING.ToString());
                }
                else if (lblAmaDVBStandard.Text.Equals(AmaDVBStandard.amaDVBStds.DVBS2.ToString()))
                {
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("Modulation_Text"), "8PSK", solnelio.SNMPManager.File.TYPES.STRING.ToString());
                }
                else
                {
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("Modulation_Text"), lblAmaModulation.Text, solnelio.SNMPManager.File.TYPES.STRING.ToString());
                }
            }
            else
            {
                updateDisplayedValuesCollection(m_ResourceManager.GetString("Modulation_Text"), lblAmaModulation.Text, solnelio.SNMPManager.File.TYPES.STRING.ToString());
            }
            updateDisplayedValuesCollection(m_ResourceManager.GetString("SymbolRate_Text"), lblAmaSymbolRate.Text, solnelio.SNMPManager.File.TYPES.NUMBER.ToString());
            // The AGC mark takes precedence over the CRL mark. When neither is set, the entry is
            // still written, with an empty value.
            if (showexclamationmarkagc)
                updateDisplayedValuesCollection(m_ResourceManager.GetString("RecModif_Text"), AmaAGC.TableElement("SLOW"), solnelio.SNMPManager.File.TYPES.STRING.ToString());
            else if (showexclamationmarkcrl)
                updateDisplayedValuesCollection(m_ResourceManager.GetString("RecModif_Text"), AmaCRL.TableElement("SLOW"), solnelio.SNMPManager.File.TYPES.STRING.ToString());
            else
                updateDisplayedValuesCollection(m_ResourceManager.GetString("RecModif_Text"), "", solnelio.SNMPManager.File.TYPES.STRING.ToString());

            // The level value is stored as field strength in the MOSA range and as level in every
            // other range. Its type comes from the level label text.
            String sLev = ""; sLev = AmaLevel.SaveElement(lblAmaLevel.Text);
            String t = solnelio.SNMPManager.File.GetSignType(lblAmaLevel.Text);
            if (lblAmaRange.Text.Equals(AmaRange.amaRanges.MOSA.ToString()))
            {
                updateDisplayedValuesCollection(m_ResourceManager.GetString("FieldStrength_Text"), sLev, t);
            }
            else
            {
                updateDisplayedValuesCollection(m_ResourceManager.GetString("Level_Text"), sLev, t);
            }
            // In the SAT range with an analog signal, all four sound-carrier and S/N entries are
            // written. The sound-carrier label picks which one gets a value, tested in this order:
            // "1=", then "2=", then "nic" in any letter case. A label containing both "1=" and
            // "NIC" therefore takes the first branch.
            if (lblAmaRange.Text.Equals(AmaRange.amaRanges.SAT.ToString()) && lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
            {
                String sSCLev1 = "";
                sSCLev1 = DefaultMeasVal.SaveElement(lblAmaSN.Text);
                String tsSCLev1 = solnelio.SNMPManager.File.GetSignType(lblAmaSN.Text);
                if (lblAmaSCLevel.Text.Contains("1="))
                {
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("SoundCarr1Level_Text"), DefaultMeasVal.SaveElement(lblAmaSCLevel.Text), solnelio.SNMPManager.File.GetSignType(lblAmaSCLevel.Text));
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("SoundCarr2Level_Text"), "", solnelio.SNMPManager.File.TYPES.NUMBER1DEC.ToString());
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("SN_Text"), sSCLev1, tsSCLev1);
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("SoundCarrNICLevel_Text"), "", solnelio.SNMPManager.File.TYPES.NUMBER1DEC.ToString());
                }
                else if (lblAmaSCLevel.Text.Contains("2="))
                {
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("SoundCarr1Level_Text"), "", solnelio.SNMPManager.File.TYPES.NUMBER1DEC.ToString());
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("SoundCarr2Level_Text"), DefaultMeasVal.SaveElement(lblAmaSCLevel.Text), solnelio.SNMPManager.File.GetSignType(lblAmaSCLevel.Text));
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("SN_Text"), sSCLev1, tsSCLev1);
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("SoundCarrNICLevel_Text"), "", solnelio.SNMPManager.File.TYPES.NUMBER1DEC.ToString());
                }
                else if (lblAmaSCLevel.Text.ToLower().Contains("nic"))
                {
                    // In the NIC branch, the NIC level entry takes its value and type from the
                    // pre-BER label.
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("SoundCarr1Level_Text"), DefaultMeasVal.SaveElement(lblAmaSCLevel.Text), solnelio.SNMPManager.File.GetSignType(lblAmaSCLevel.Text));
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("SoundCarr2Level_Text"), "", solnelio.SNMPManager.File.TYPES.NUMBER1DEC.ToString());
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("SN_Text"), sSCLev1, tsSCLev1);
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("SoundCarrNICLevel_Text"), AmaPreBER.SaveElement(lblAmaPreBER.Text), solnelio.SNMPManager.File.GetSignType(lblAmaPreBER.Text));
                }
                else
                {
                    // When the sound-carrier label matches none of the patterns, all four entries
                    // are written empty, S/N included.
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("SoundCarr1Level_Text"), "", solnelio.SNMPManager.File.TYPES.NUMBER1DEC.ToString());
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("SoundCarr2Level_Text"), "", solnelio.SNMPManager.File.TYPES.NUMBER1DEC.ToString());
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("SN_Text"), "", solnelio.SNMPManager.File.TYPES.NUMBER1DEC.ToString());
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("SoundCarrNICLevel_Text"), "", solnelio.SNMPManager.File.TYPES.NUMBER1DEC.ToString());
                }
            }
            else if (lblAmaRange.Text.Equals(AmaRange.amaRanges.ANA.ToString()) && lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
            {
                // In the ANA range with an analog signal, only the S/N entry is added.
                String sSCLev1 = "";
                sSCLev1 = DefaultMeasVal.SaveElement(lblAmaSN.Text);
                String tsSCLev1 = solnelio.SNMPManager.File.GetSignType(lblAmaSN.Text);
                updateDisplayedValuesCollection(m_ResourceManager.GetString("SN_Text"), sSCLev1, tsSCLev1);
            }
            else if (lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()) || lblAmaRange.Text.Equals(AmaRange.amaRanges.NOISE.ToString()))
            {
                // For digital signals or the NOISE range, MER is always written. The BER-style
                // entries that follow depend on which AmaDVBStandard.Values entry the standard
                // label equals. Values[4] gets no pre-BER entry. Values[2], [5] and [9] store
                // pre-BER under the BER name, and any other standard stores it under the CBER
                // name.
                updateDisplayedValuesCollection(m_ResourceManager.GetString("MER_Text"), DefaultMeasVal.SaveElement(lblAmaMER.Text), solnelio.SNMPManager.File.GetSignType(lblAmaMER.Text));
                if (!lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[4]))
                {
                    if (lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[2]) || lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[5]) || lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[9]))
                    {
                        updateDisplayedValuesCollection(m_ResourceManager.GetString("BER_Text"), AmaPreBER.SaveElement(lblAmaPreBER.Text), solnelio.SNMPManager.File.GetSignType(lblAmaPreBER.Text));
                    }
                    else
                    {
                        updateDisplayedValuesCollection(m_ResourceManager.GetString("CBER_Text"), AmaPreBER.SaveElement(lblAmaPreBER.Text), solnelio.SNMPManager.File.GetSignType(lblAmaPreBER.Text));
                    }
                }
                // Post-BER is skipped for Values[2], [5] and [9] and for the NOISE range.
                // Values[1] and [6] store it under the LBER name, and every other standard,
                // Values[4] included, under the VBER name.
                if (!lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[2]) && !lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[9]) && !lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[5]) && !lblAmaRange.Text.Equals(AmaRange.amaRanges.NOISE.ToString()))
                {
                    if (lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[1]) || lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[6]))
                    {
                        updateDisplayedValuesCollection(m_ResourceManager.GetString("LBER_Text"), AmaPostBER.SaveElement(lblAmaPostBER.Text), solnelio.SNMPManager.File.GetSignType(lblAmaPostBER.Text));
                    }
                    else
                    {
                        updateDisplayedValuesCollection(m_ResourceManager.GetString("VBER_Text"), AmaPostBER.SaveElement(lblAmaPostBER.Text), solnelio.SNMPManager.File.GetSignType(lblAmaPostBER.Text));
                    }
                }
                // Phase jitter and hum are written for Values[2], [4], [5] and [9], and DocsisDF
                // only for Values[4] and [5]. For example, a label equal to Values[5] yields MER,
                // BER, phase jitter, hum and DocsisDF, with no post-BER entry.
                if (lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[2]) || lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[9]) || lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[5]) || lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[4]))
                {
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("PJ_Text"), AmaPhaseJitter.SaveElement(lblAmaPJ.Text), solnelio.SNMPManager.File.GetSignType(lblAmaPJ.Text));
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("HUM_Text"), AmaHum.SaveElement(lblAmaHum.Text), solnelio.SNMPManager.File.GetSignType(lblAmaHum.Text));
                }
                if (lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[5]) || lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[4]))
                {
                    updateDisplayedValuesCollection(m_ResourceManager.GetString("DocsisDF_Text"), AmaDocsisDF.SaveElement(lblAmaDocsisDF.Text), solnelio.SNMPManager.File.GetSignType(lblAmaDocsisDF.Text));
                }
            }
            // Because no path returns false, the callers' checks on this result never block the
            // save.
            return true;
        }

        /// <summary>
        /// Either returns true or throws an ArgumentException with a localized message; it never
        /// returns false. The save handlers rely on their catch blocks to report the "nothing to
        /// save" case.
        /// </summary>
        private bool SomethingToSave()
        {
            if (displayState == DisplayStates.StateDone) return true;
            else throw new ArgumentException(m_ResourceManager.GetString("Exception_NothingToSave"));
        }
        #endregion

    }
}
