/*
 * Configures and tears down the monitoring tables on the agent selected in lbxAgents. Each table
 * cell is written by sendTrapControl, which turns a MIB node into an SNMP variable addressed at a
 * given row and starts doSet on the manager's worker thread. configAlarmTable is a state machine
 * that sends one column per call and only while toBeReceivedForMonitoring is empty.
 * resetMonitoringTables walks alarm, trap and event rows one step per call, while
 * resetHardMonitoringTables and resetAllMonitoringTables send every disable at once. The button
 * handlers stop, reset or restart supervision and manage the trap log, and StartMonitoring and
 * DoTuning decide whether monitoring can begin from the tuning memory or monitoring view.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using System.Resources;
using solnelio.Mib;
using solnelio.TrapElements;
using solnelio.AMAManagement;
using Dart.Snmp;
using UndoRedoBySeralization;

using Timer = System.Windows.Forms.Timer;

namespace solnelio.SNMPManager
{
    public partial class frmMain : Form, IRowPoolOwner
    {
        //Configuration of Alarm Table Starts from here...
        private void configAlarmTable(int alarmsindex)
        {
            // An exception raised before a state assignment leaves monAlarmConfigState unchanged,
            // so the same step is attempted again on the next call.
            try
            {
                // A call made while an earlier set is still listed in toBeReceivedForMonitoring
                // sends nothing and leaves the state as it is, so each call advances at most one
                // step.
                if (toBeReceivedForMonitoring.Count == 0)
                {
                    ITrapElement element = null;

                    // Order is Variable1, SampleType2, optional RisThreshold3, optional
                    // FallThreshold4, EventIndex5, Status6, then Done7, for which no case exists
                    // and nothing is sent. For example, an alarm with only a falling threshold
                    // takes five sets: variable, sample type, falling threshold, event index,
                    // status.
                    switch (monAlarmConfigState)
                    {
                        case MonitoringAlarmConfigurationStates.Variable1:
                            // The element comes from alarms for alarmsindex but is written into
                            // agent row alarmtableindex, so the two indexes need not match.
                            sendTrapControl(Mib.Mib.NodeName.amaAlarmVariable, alarms.GetVariable(alarmsindex), alarmtableindex, false);
                            monAlarmConfigState = MonitoringAlarmConfigurationStates.SampleType2;
                            break;
                        case MonitoringAlarmConfigurationStates.SampleType2:
                            element = new AmaAlarmSampleType(true);
                            sendTrapControl(Mib.Mib.NodeName.amaAlarmSampleType, element, alarmtableindex, false);
                            // Thresholds the alarm does not define are skipped, so the state jumps
                            // to the next column that has a value.
                            if (alarms.GetAlarmRisingThresholdExists(alarmsindex))
                                monAlarmConfigState = MonitoringAlarmConfigurationStates.RisThreshold3;
                            else if (alarms.GetAlarmFallingThresholdExists(alarmsindex))
                                monAlarmConfigState = MonitoringAlarmConfigurationStates.FallThreshold4;
                            else
                                monAlarmConfigState = MonitoringAlarmConfigurationStates.EventIndex5;
                            break;
                        case MonitoringAlarmConfigurationStates.RisThreshold3:
                            sendTrapControl(Mib.Mib.NodeName.amaAlarmRisingThreshold, alarms.GetRisingThreshold(alarmsindex), alarmtableindex, false);
                            if (alarms.GetAlarmFallingThresholdExists(alarmsindex))
                                monAlarmConfigState = MonitoringAlarmConfigurationStates.FallThreshold4;
                            else
                                monAlarmConfigState = MonitoringAlarmConfigurationStates.EventIndex5;
                            break;
                        case MonitoringAlarmConfigurationStates.FallThreshold4:
                            sendTrapControl(Mib.Mib.NodeName.amaAlarmFallingThreshold, alarms.GetFallingThreshold(alarmsindex), alarmtableindex, false);
                            monAlarmConfigState = MonitoringAlarmConfigurationStates.EventIndex5;
                            break;
                        case MonitoringAlarmConfigurationStates.EventIndex5:
                            // Ties the alarm row to the event row currently held in
                            // eventtableindex, passed as its decimal string.
                            element = new AmaAlarmEventIndex(eventtableindex.ToString());
                            sendTrapControl(Mib.Mib.NodeName.amaAlarmEventIndex, element, alarmtableindex, false);
                            monAlarmConfigState = MonitoringAlarmConfigurationStates.Status6;
                            break;
                        case MonitoringAlarmConfigurationStates.Status6:
                            // Status is sent last, after every other column of the row has gone
                            // out.
                            element = new AmaAlarmStatus(true);
                            sendTrapControl(Mib.Mib.NodeName.amaAlarmStatus, element, alarmtableindex, false);
                            monAlarmConfigState = MonitoringAlarmConfigurationStates.Done7;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                showError(ex.Message, "Error Configuring Trap Table");
            }
        }

        /// <summary>
        /// Returns the last dot-separated component of the node's own Id as an integer, or 0 when
        /// no agent is selected. For example, a node Id of a.b.c.7 with iid 3 is sent as a.b.c.3
        /// and the method returns 7.
        /// </summary>
        private int sendTrapControl(Mib.Mib.NodeName name, ITrapElement element, int iid, bool sendRequest)
        {
            if (lbxAgents.SelectedIndex > -1)
            {
                string returnVal = "";
                stopRefreshValuesTimer();
                // Only the first selected agent is used, even if several are selected.
                AgentSettings a = (AgentSettings)lbxAgents.SelectedItems[0];

                Variable v = null;

                // A null element produces a variable with an empty string value.
                if (element != null)
                    v = manager1.Mib.CreateVariable(name, element.ToTrapString());
                else
                    v = manager1.Mib.CreateVariable(name, "");

                try
                {
                    // The value is rebuilt as a fresh instance of the same Dart.Snmp simple type
                    // from its string form, chosen by runtime type name; any type not listed
                    // becomes an OctetString.
                    Type vt = v.Value.GetType();
                    switch (vt.Name)
                    {
                        case "OctetString":
                            v.Value = new Dart.Snmp.SimpleType.OctetString(v.Value.ToString());
                            break;
                        case "IpAddress":
                            v.Value = new Dart.Snmp.SimpleType.IpAddress(v.Value.ToString());
                            break;
                        case "Integer":
                            v.Value = new Dart.Snmp.SimpleType.Integer(v.Value.ToString());
                            break;
                        case "TimeTicks":
                            v.Value = new Dart.Snmp.SimpleType.TimeTicks(v.Value.ToString());
                            break;
                        case "Id":
                            v.Value = new Dart.Snmp.SimpleType.Id(v.Value.ToString());
                            break;
                        default:
                            v.Value = new Dart.Snmp.SimpleType.OctetString(v.Value.ToString());
                            break;
                    }

                    string temp = v.Id;
                    returnVal = temp.Substring(temp.LastIndexOf(".") + 1);

                    // Replacing the final component with iid turns the column node into the
                    // instance identifier of that table row.
                    string Vid = temp.Substring(0, temp.LastIndexOf(".")) + "." + iid.ToString();
                    Variable Vlbl = new Variable(Vid, v.Value);

                    frmMain.SetObject o = new frmMain.SetObject();
                    o.Agent = a;
                    o.Variable = Vlbl;

                    sbMngrStatus.Text = m_ResourceManager.GetString("State_CmndSentWait");

                    // The node name is recorded once, without duplicates, and configAlarmTable
                    // waits until this list is empty. A set with a null element adds nothing and
                    // therefore is never waited for.
                    if (element != null)
                    {
                        if (!toBeReceivedForMonitoring.Contains(element.MibNodeEl.ToString()))
                            toBeReceivedForMonitoring.Add(element.MibNodeEl.ToString());
                    }

                    // The set runs through doSet on the manager's worker thread, so this method
                    // returns without waiting for the agent's answer.
                    manager1.Start(new SlaveThreadStart(doSet), o);
                }
                catch (Exception ex)
                {
                    showError(ex.Message, "Error During Send");
                }

                // When sendRequest is true, the node name is kept in trapconfigvalue and
                // sendTrapRequest is started for the agent after the set has been started.
                if (sendRequest)
                {
                    sbMngrStatus.Text = m_ResourceManager.GetString("State_CmndSentWait");
                    trapconfigvalue = name;
                    manager1.Start(new SlaveThreadStart(sendTrapRequest), a);
                }
                return Int32.Parse(returnVal);
            }
            else
            {
                showError(m_ResourceManager.GetString("Error_SelectAgentFirst"), "Error Starting Monitoring");
                return 0;
            }
        }

        /// <summary>
        /// stopAfterStart becomes true when the sender's text contains the start button's text,
        /// which makes the reset sequence call the start handler once it reaches Success.
        /// </summary>
        private void btSviSupervisionStop_Click(object sender, EventArgs e)
        {
            if (lbxAgents.SelectedIndex > -1)
            {
                stopAfterStart = false;
                if ((sender != null) && (sender.ToString().Contains(btSviSupervisionStart.Text)))
                    stopAfterStart = true;

                timerMonitoringDuration.Stop();
                monitoringState = frmMain.MonitoringStates.Stopped;
                // Restarting the counter at 0 in state Alarm makes resetMonitoringTables begin
                // with the first alarm row.
                alarmtableindextoreset = 0;
                monResetState = frmMain.MonitoringResetStates.Alarm;

                // Only the first reset step is sent here; later steps need further calls to
                // resetMonitoringTables.
                resetMonitoringTables(stopAfterStart);

                StopManager(sender);

                AddLog(new TrapLogEntry(LogType.LogStop));
                monConfigState = frmMain.MonitoringConfigurationStates.Event;
            }
            else
            {
                showError(m_ResourceManager.GetString("Error_SelectAgentFirst"), "Error Starting Monitoring");
            }
        }

        /// <summary>
        /// Each call sends at most one disable and advances monResetState through Alarm, Trap,
        /// Event and Success, recursing over rows it skips. alarmtableindextoreset counts from 1,
        /// so the row sent is one less. For example, with in-use flags false, true, false: the
        /// first call moves 0 to 1, skips row 0, moves to 2 and disables row 1; the next call moves
        /// to 3, skips row 2, switches to Trap and recurses.
        /// </summary>
        private void resetMonitoringTables(bool stopAfterStart)
        {
            ITrapElement element = null;

            switch (monResetState)
            {
                case MonitoringResetStates.Alarm:
                    element = new AmaAlarmStatus(false);

                    if (alarmtableindextoreset < alarmtableindexinuse.Length)
                        alarmtableindextoreset++;
                    else
                        monResetState = MonitoringResetStates.Trap;

                    if (alarmtableindexinuse[alarmtableindextoreset - 1])
                        sendTrapControl(Mib.Mib.NodeName.amaAlarmStatus, element, alarmtableindextoreset - 1, false);
                    else
                        resetMonitoringTables(stopAfterStart);
                    break;
                case MonitoringResetStates.Trap:
                    monResetState = MonitoringResetStates.Event;
                    // The trap row is disabled only when state supervision is checked or a restart
                    // follows; otherwise the method recurses straight into the Event step.
                    if (chbSviSuperviseState.Checked || stopAfterStart)
                    {
                        element = new AmaTrapStatus(false);
                        sendTrapControl(Mib.Mib.NodeName.amaTrapStatus, element, traptableindex, false);
                    }
                    else
                        resetMonitoringTables(stopAfterStart);
                    break;
                case MonitoringResetStates.Event:
                    element = new AmaEventStatus(false);
                    monResetState = MonitoringResetStates.Success;
                    sendTrapControl(Mib.Mib.NodeName.amaEventStatus, element, eventtableindex, false);
                    break;
                case MonitoringResetStates.Success:
                    // With stopAfterStart set, reaching Success starts monitoring again through
                    // the start handler with null arguments.
                    if (stopAfterStart)
                        btSviSupervisionStart_Click(null, null);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends every disable immediately without waiting for replies: each in-use alarm row, then
        /// the trap row, then the event row. alarmtableindextoreset is left equal to the array
        /// length.
        /// </summary>
        private void resetHardMonitoringTables()
        {
            ITrapElement element = null;

            element = new AmaAlarmStatus(false);
            alarmtableindextoreset = 0;
            while (alarmtableindextoreset < alarmtableindexinuse.Length)
            {
                if (alarmtableindexinuse[alarmtableindextoreset])
                    sendTrapControl(Mib.Mib.NodeName.amaAlarmStatus, element, alarmtableindextoreset, false);
                alarmtableindextoreset++;
            }

            element = new AmaTrapStatus(false);
            sendTrapControl(Mib.Mib.NodeName.amaTrapStatus, element, traptableindex, false);

            element = new AmaEventStatus(false);
            sendTrapControl(Mib.Mib.NodeName.amaEventStatus, element, eventtableindex, false);
        }

        /// <summary>
        /// Disables fixed rows regardless of alarmtableindexinuse: alarm rows 0 to 15, and trap and
        /// event rows 0 and 1, twenty sets in all.
        /// </summary>
        private void resetAllMonitoringTables()
        {
            ITrapElement element = null;

            element = new AmaAlarmStatus(false);
            for (int i = 0; i < 16; i++)
                sendTrapControl(Mib.Mib.NodeName.amaAlarmStatus, element, i, false);

            element = new AmaTrapStatus(false);
            sendTrapControl(Mib.Mib.NodeName.amaTrapStatus, element, 0, false);
            sendTrapControl(Mib.Mib.NodeName.amaTrapStatus, element, 1, false);

            element = new AmaEventStatus(false);
            sendTrapControl(Mib.Mib.NodeName.amaEventStatus, element, 0, false);
            sendTrapControl(Mib.Mib.NodeName.amaEventStatus, element, 1, false);
        }

        private void btSviSupervisionShow_Click(object sender, EventArgs e)
        {
            this.tbcSupervision.SelectedTab = this.tbpSupervisionLog;
        }

        private void btSviLogSupervisionClear_Click(object sender, EventArgs e)
        {
            lvwReceivedTrapMessages.Items.Clear();
        }

        /// <summary>
        /// Never returns false; an empty or null item list throws, so the caller's catch shows the
        /// localized message.
        /// </summary>
        private bool TableToSave()
        {
            if ((lvwReceivedTrapMessages.Items != null) && (lvwReceivedTrapMessages.Items.Count != 0))
                return true;
            else
                throw new ArgumentException(m_ResourceManager.GetString("Exception_NothingToSave"));
        }

        private void btSviLogSupervisionSave_Click(object sender, EventArgs e)
        {
            try
            {
                if ((viewState == ViewStates.Monitoring) && (TableToSave()))
                {
                    // Only the export dialog is set up and shown here; its result is not read in
                    // this method.
                    ofdExport.FileName = DEFAULTFILEEXTENTIONXML;
                    ofdExport.Filter = m_ResourceManager.GetString("FileName_Xml2") + "|*.xml";
                    ofdExport.DefaultExt = "xml";
                    ofdExport.InitialDirectory = "";
                    ofdExport.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error During Table Check");
            }
        }

        private void btSviLogSupervisionSettings_Click(object sender, EventArgs e)
        {
            this.tbcSupervision.SelectedTab = this.tbpSupervisionControls;
        }

        /// <summary>
        /// After confirmation, every table is disabled and monResetState is set to Success with
        /// stopAfterStart false, so a later resetMonitoringTables call sends nothing and does not
        /// restart monitoring.
        /// </summary>
        private void btSviLogSupervisionResetAMA_Click(object sender, EventArgs e)
        {
            try
            {
                if (lbxAgents.SelectedIndex > -1)
                {
                    string mes = m_ResourceManager.GetString("Information_ResetAMA1") + "\r\n" + m_ResourceManager.GetString("Information_ResetAMA2");
                    string mesCap = m_ResourceManager.GetString("Information_CaptionResetAMA");

                    if (showAssurance(mes, mesCap) == System.Windows.Forms.DialogResult.OK)
                    {
                        resetAllMonitoringTables();
                        stopAfterStart = false;
                        timerMonitoringDuration.Stop();
                        monitoringState = frmMain.MonitoringStates.Stopped;
                        alarmtableindextoreset = 0;
                        monResetState = frmMain.MonitoringResetStates.Success;

                        StopManager(sender);

                        AddLog(new TrapLogEntry(LogType.LogStop));
                        monConfigState = frmMain.MonitoringConfigurationStates.Event;
                    }
                }
                else
                {
                    showError(m_ResourceManager.GetString("Error_SelectAgentFirst"), "Error Reseting AMA");
                    return;
                }
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error Reseting AMA");
            }
        }

        /// <summary>
        /// Returns true when monitoring can start now. In the tuning memory view without automatic
        /// tuning and while idle, it checks the selected row, starts automatic tuning and returns
        /// false; every other tuning memory case returns true. In the monitoring view it requires
        /// AMATuned and a displayed values collection. Any exception is shown and yields false.
        /// </summary>
        private bool StartMonitoring()
        {
            try
            {
                if (viewState == ViewStates.TuningMemory)
                {
                    if (!AMATunedAutomatically() && automaticTuningState == AutomaticTuningStates.Idle)
                    {
                        rbSviTuningMemChosen.Checked = true;
                        // Exactly one row must be selected, since zero or several selected rows
                        // throw.
                        if (lvwTuningMemory.SelectedItems.Count != 1)
                            throw new Exception(m_ResourceManager.GetString("Exception_OneRow"));

                        // The third column is tested for the localized empty-cell text, so a row
                        // showing it cannot be tuned.
                        if (lvwTuningMemory.SelectedItems[0].SubItems[2].Text.Contains(m_ResourceManager.GetString("TuningMemCell_Empty")))
                            throw new Exception(m_ResourceManager.GetString("Exception_RowEmpty"));

                        // The list is disabled so the selection cannot change while tuning runs.
                        lvwTuningMemory.Enabled = false;

                        automaticTuningState = AutomaticTuningStates.Running;
                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Start;

                        SetTuningMemoryRowControlValues();
                        return false;
                    }
                    else if (AMATunedAutomatically() && displayState == DisplayStates.StateDone)
                        return true;
                    else
                        return true;
                }
                else if (viewState == ViewStates.Monitoring && this.AMATuned())
                {
                    this.rbSviFrequChosen.Checked = true;
                    if (this.GetDisplayedValuesCollection())
                    {
                        // alarms is cleared before the displayed values are applied to the tuned
                        // values, delta entries and monitoring controls.
                        this.alarms = null;
                        this.setTunedValues(displayedValues);
                        this.setMeasValsForDeltaEntries(displayedValues);
                        this.updateMonitoringControls(displayedValues);
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error Starting Monitoring");
                return false;
            }
        }

        /// <summary>
        /// Acts only in the tuning memory view once automatic tuning has finished and displayState
        /// is StateDone. It applies the displayed values as StartMonitoring does in the monitoring
        /// view, then opens supervision through the menu handler.
        /// </summary>
        private void DoTuning()
        {
            try
            {
                if ((viewState == ViewStates.TuningMemory) && AMATunedAutomatically() && displayState == DisplayStates.StateDone)
                    if (this.GetDisplayedValuesCollection())
                    {
                        this.alarms = null;
                        this.setTunedValues(displayedValues);
                        this.setMeasValsForDeltaEntries(displayedValues);
                        this.updateMonitoringControls(displayedValues);

                        this.supervisionToolStripMenuItem_Click(null, null);
                    }
            }
            catch (Exception ex)
            {
                showInfo(ex.Message, "Error Starting Monitoring");
            }
        }
    }
}
