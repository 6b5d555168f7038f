/*
 * Sends SNMP get, set and inform requests from ManagerSlave worker threads, and turns the
 * marshaled replies into UI updates and follow-up requests. Workers started with manager1.Start
 * send one message and pass the reply, or any exception, to manager1.Marshal with a user-state tag
 * such as "set" or "checkeventtable". manager1_Message then receives it, switches on that tag and
 * runs the matching display or handle method. The handle methods probe the device's event, trap
 * and alarm tables one slot at a time. They track progress in eventtableindex, traptableindex,
 * alarmtableindex, the in-use arrays and monConfigState, and each reply starts the next probe.
 * After the switch, manager1_Message runs the follow-up for the current viewState: display
 * refresh, monitoring setup or teardown, or stepping through recording channels.
 */
namespace solnelio.SNMPManager
{
    using Dart.Snmp;
    using solnelio;
    using solnelio.AmaElements;
    using solnelio.Mib;
    using solnelio.Recording;
    using solnelio.TrapElements;
    using System;
    using System.Data;
    using System.Net.Sockets;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using System.Text;

    public partial class frmMain : Form, UndoRedoBySeralization.IRowPoolOwner
    {
        #region frequency and bandwidth methods

        /// <summary>
        /// rangeIsTV
        /// Helper method to check if tuning range is active
        /// </summary>
        private static bool RangeIsTV(MeasurementParametersViewModel measurementparams)
        {
            // Compares the Range text with the localized resource string for AmaRange.Keys[1].
            // String.Equals is exact and case-sensitive, so the result depends on
            // m_ResourceManager returning the same text that was stored in Range.
            return measurementparams.Range.Equals(m_ResourceManager.GetString(AmaRange.Keys[1]));
        }

        /// <summary>
        /// rangeIsDAB
        /// Helper method to check if tuning range is active
        /// </summary>
        private static bool RangeIsDAB(MeasurementParametersViewModel measurementparams)
        {
            // Same comparison as RangeIsTV, against the resource string for AmaRange.Keys[5].
            return measurementparams.Range.Equals(m_ResourceManager.GetString(AmaRange.Keys[5]));
        }

        /// <summary>
        /// rangeIsRC
        /// Helper method to check if tuning range is active
        /// </summary>
        private static bool RangeIsRC(MeasurementParametersViewModel measurementparams)
        {
            // Same comparison as RangeIsTV, against the resource string for AmaRange.Keys[3].
            return measurementparams.Range.Equals(m_ResourceManager.GetString(AmaRange.Keys[3]));
        }
        #endregion

        #region switch-case for lblAmaState
        /// <summary>
        /// Prüft, ob das Gerät in die Betriebsart "Running" gefallen ist
        /// </summary>
        /// <returns>true, wenn der Betriebszustand noch unbekannt, SCAN oder BOOT ist</returns>
        private bool NotLockedYet()
        {
            // Decides only from the text currently shown in lblAmaState. Any other text, including
            // an empty label, counts as locked.
            return lblAmaState.Text.Equals("????")
                || lblAmaState.Text.Equals("SCAN")
                || lblAmaState.Text.Equals("BOOT");
        }
        #endregion

        #region Snmp methods

        #region doGet, used in FrmConfig (->Read) and FrmConfig (->ReadOnlyOne) (-> Refresh)
        /// <summary>
        /// // Get Request
        //  doGet sends the get message and passes in the AgentSettings object, to provide the agents address, and timeout value, and 
        //  community name, and also passes an array of variables that will be populated into the variable list of  the get message.
        /// </summary>
        private ResponseMessage doGet(ManagerSlave slave, AgentSettings agent, Variable[] variables)
        {
            // Builds a new GetMessage on each call from the agent's version and community. The
            // reply is returned unmarshaled, so the caller has to pass it to the UI thread.
            GetMessage message = new GetMessage();
            message.Version = agent.Version;
            message.Community = agent.Community;
            foreach (Variable v in variables)
            {
                message.Variables.Add(v);
            }
            // Set on the slave's own socket before every request, because each agent can carry its
            // own timeout.
            slave.Socket.ReceiveTimeout = agent.Timeout;

            // Blocks the worker thread until the agent answers or the timeout expires. Exceptions
            // go to the caller.
            return slave.GetResponse(message, agent.Address);
        }
        #endregion

        #region lblContact/Name/Location debugging
        /// <summary>
        /// Empty Click handler; clicking the label has no effect.
        /// </summary>
        private void lblContact_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty Click handler; clicking the label has no effect.
        /// </summary>
        private void lblName_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty Click handler; clicking the label has no effect.
        /// </summary>
        private void lblLocation_Click(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Worker body for a single set request. state must be a SetObject: a wrong type raises
        /// InvalidCastException, which the catch below marshals to the UI like any other failure. A
        /// successful reply is marshaled under "set", so manager1_Message logs and displays it.
        /// </summary>
        private void doSet(ManagerSlave slave, object state)
        {
            try
            {
                #region for a single given agent
                //put request for a single given agent
                SetObject setObject = (SetObject)state;

                SetMessage message = new SetMessage();
                message.Version = setObject.Agent.Version;
                message.Community = setObject.Agent.Community;
                message.Variables.Add(setObject.Variable);
                slave.Socket.ReceiveTimeout = setObject.Agent.Timeout;
                ResponseMessage result = slave.GetResponse(message, setObject.Agent.Address);
                // On NoError the whole response is marshaled once. Variable-level checks happen
                // only when the agent reports an error status.
                if (result.ErrorStatus == ErrorStatus.NoError)
                {
                    manager1.Marshal(new ResponseMessage[] { result }, null, "set");
                }
                else
                {
                    #region handling of set responses
                    // Each variable of an error reply is checked on its own. Event, trap or alarm
                    // status variables whose value is "4" are passed on as a normal "set" reply
                    // instead of an error.
                    foreach (Variable var in result.Variables)
                    {
                        // Contains on the OID string matches the status column whatever instance
                        // suffix the variable carries.
                        if (var.Id.ToString().Contains(manager1.Mib.GetByNodeName(Mib.NodeName.amaEventStatus).Oid) && var.Value.ToString().Equals("4"))
                        {
                            // While monitoring is being stopped and the reset is at the Alarm
                            // stage, this reply moves monResetState to Success. The Stopped branch
                            // of manager1_Message reads that state.
                            if (monitoringState == MonitoringStates.Stopped && monResetState == MonitoringResetStates.Alarm)
                            {
                                monResetState = MonitoringResetStates.Success;
                            }
                            // Marshaled inside the loop, so one response can be handed over once
                            // for every variable that matches here.
                            manager1.Marshal(new ResponseMessage[] { result }, null, "set");
                            continue;
                        }
                        if (var.Id.ToString().Contains(manager1.Mib.GetByNodeName(Mib.NodeName.amaTrapStatus).Oid) ||
                           var.Id.ToString().Contains(manager1.Mib.GetByNodeName(Mib.NodeName.amaAlarmStatus).Oid))
                        {
                            // The continue skips the error below.
                            if (var.Value.ToString().Equals("4"))
                            {
                                manager1.Marshal(new ResponseMessage[] { result }, null, "set");
                                continue;
                            }
                        }
                        // Reached by every variable not covered above. One response can therefore
                        // produce both a marshaled reply and an error.
                        manager1.Marshal(new Exception("There was an error with the Set operation: " + result.ErrorStatus.ToString()));
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception e)
            {
                // Timeouts and socket errors are handed to the UI thread instead of ending the
                // worker with an unhandled exception.
                manager1.Marshal(e);
            }
        }

        /// <summary>
        /// Reads one instance of a monitoring table column. Uses the first selected agent in
        /// lbxAgents, so with nothing selected SelectedItems[0] throws. The do... callers catch
        /// that and marshal it.
        /// </summary>
        private void checkMonitoringTable(ManagerSlave slave, Mib.NodeName nodename, int iid, string responsetype)
        {
            AgentSettings agent = (AgentSettings)lbxAgents.SelectedItems[0];
            GetMessage message = new GetMessage();
            Variable basevar = manager1.Mib.CreateVariable(nodename);
            string oid = basevar.Id;
            // Replaces the last arc of the column's OID with iid. Example: an OID ending in ".0"
            // with iid 1 becomes the same OID ending in ".1".
            string sid = oid.Substring(0, oid.LastIndexOf('.')) + "." + iid.ToString();
            Variable iidvar = new Variable(sid, basevar.Value);
            message.Version = agent.Version;
            message.Community = agent.Community;
            message.Variables.Add(iidvar);
            slave.Socket.ReceiveTimeout = agent.Timeout;
            ResponseMessage result = slave.GetResponse(message, agent.Address);
            // The reply is marshaled under responsetype even when it carries an error status. The
            // handle methods tell a present entry (NoError) from an absent one by that status.
            manager1.Marshal(new ResponseMessage[] { result }, null, responsetype); //Replies ErrorStatus "noSuchName" if the requested OID-node-instance is not present
        }

        /// <summary>
        /// Each do... method pairs a table column, the current index field and a tag. The tag
        /// routes the reply to the matching handle method in manager1_Message.
        /// </summary>
        private void doCheckGetEventTable(ManagerSlave slave, object state)
        {
            try
            {
                checkMonitoringTable(slave, Mib.NodeName.amaEventStatus, eventtableindex, "checkeventtable");
            }
            catch (Exception e)
            {
                manager1.Marshal(e);
            }
        }

        /// <summary>
        /// Reads the owner column at eventtableindex; the reply goes to handleeventownercheck.
        /// </summary>
        private void doCheckEventOwner(ManagerSlave slave, object state)
        {
            try
            {
                checkMonitoringTable(slave, Mib.NodeName.amaEventOwner, eventtableindex, "checkeventowner");
            }
            catch (Exception e)
            {
                manager1.Marshal(e);
            }
        }

        /// <summary>
        /// Reads the trap status column at traptableindex; the reply goes to handletraptablecheck.
        /// </summary>
        private void doCheckGetTrapTable(ManagerSlave slave, object state)
        {
            try
            {
                checkMonitoringTable(slave, Mib.NodeName.amaTrapStatus, traptableindex, "checktraptable");
            }
            catch (Exception e)
            {
                manager1.Marshal(e);
            }
        }

        /// <summary>
        /// Reads the trap event-index column at traptableindex; the reply goes to
        /// handletrapeventindxcheck.
        /// </summary>
        private void doCheckTrapEventIndx(ManagerSlave slave, object state)
        {
            try
            {
                checkMonitoringTable(slave, Mib.NodeName.amaTrapEventIndex, traptableindex, "checktrapeventindx");
            }
            catch (Exception e)
            {
                manager1.Marshal(e);
            }
        }

        /// <summary>
        /// Reads the alarm status column at alarmtableindex; the reply goes to
        /// handlealarmtablecheck.
        /// </summary>
        private void doCheckGetAlarmTable(ManagerSlave slave, object state)
        {
            try
            {
                checkMonitoringTable(slave, Mib.NodeName.amaAlarmStatus, alarmtableindex, "checkalarmtable");
            }
            catch (Exception e)
            {
                manager1.Marshal(e);
            }
        }

        //Diese handle-Methoden verarbeiten die Antwortnachrichten auf eine 
        //Anfrage und entscheiden dabei auch, was im Monitoring ggf noch fehlt

        private void handleeventtablecheck(object responseMessages)
        {
            // Runs on the UI thread from manager1_Message. Its try/catch also covers a null cast
            // result here.
            ResponseMessage[] messages = responseMessages as ResponseMessage[];

            foreach (ResponseMessage message in messages)
            {
                // NoError means an event entry exists at eventtableindex.
                if (message.ErrorStatus == ErrorStatus.NoError)
                {
                    SetObject state = new SetObject();
                    // Trace: slot 0 present and not marked in use, so slot 1 is probed next. Slot
                    // 0 present and already marked in use, so configuration moves on. Slot 1
                    // present as well, so the owner check starts again from slot 0.
                    if (eventtableindex == 0)
                    {
                        if (eventtableindexinuse[eventtableindex] == false)
                        {
                            eventtableindex++;
                            manager1.Start(doCheckGetEventTable, state);
                        }
                        else
                        {
                            // Picks the next stage: Trap if state supervision is checked, else
                            // Alarm if an alarm list exists, else Success. The start button
                            // handler is then run again with that stage.
                            if (chbSviSuperviseState.Checked) monConfigState = MonitoringConfigurationStates.Trap;
                            else if (alarms != null) monConfigState = MonitoringConfigurationStates.Alarm;
                            else monConfigState = MonitoringConfigurationStates.Success;
                            btSviSupervisionStart_Click(null, null);
                        } //Ein Neustart der Überwachung läuft nur die vorh. Einträge durch, ohne einen Status-Check durchzuführen
                    } //erste Event-Meldung nicht belegt
                    else
                    {
                        // Both slots hold entries, so the owner check decides whether one of them
                        // already belongs to this manager.
                        eventtableindex = 0;
                        manager1.Start(doCheckEventOwner, state);
                    } //zweite Event-Meldung nicht belegt
                }
                else
                {
                    // The probed instance is absent. This slot is marked in use, and
                    // configMonitoringTables continues the setup without a reply.
                    eventtableindexinuse[eventtableindex] = true;
                    configMonitoringTables(null);
                }
            }
        }

        private void handleeventownercheck(object responseMessages)
        {
            try
            {
                // Only variables named amaEventOwner are looked at; any other variable in the
                // reply is skipped.
                ResponseMessage[] messages = responseMessages as ResponseMessage[];

                foreach (ResponseMessage response in messages)
                {
                    foreach (Variable var in response.Variables)
                    {
                        string value = var.Value.ToString();
                        if (var.Definition.Name.Equals("amaEventOwner"))
                        {
                            // The owner is compared with the owner address this manager writes
                            // (frmManagerOptions.EventOwner).
                            if (value.Equals(eventOwner))
                            {
                                // The slot already belongs to this manager, so it is reused. The
                                // next stage is chosen by the same rule as in
                                // handleeventtablecheck.
                                eventtableindexinuse[eventtableindex] = true;
                                if (chbSviSuperviseState.Checked) monConfigState = MonitoringConfigurationStates.Trap;
                                else if (alarms != null) monConfigState = MonitoringConfigurationStates.Alarm;
                                else monConfigState = MonitoringConfigurationStates.Success;
                                btSviSupervisionStart_Click(null, null);
                            } //IP-Adresse vom Host (eigene Anwendung) bereits vorhanden
                            else
                            {
                                // A foreign owner in slot 0 leads to probing slot 1. A foreign
                                // owner in slot 1 throws, with the resource message followed by
                                // that owner's value.
                                if (eventtableindex == 0)
                                {
                                    eventtableindex++;
                                    manager1.Start(doCheckEventOwner, new SetObject());
                                } //erste Event-Meldung mit anderer IP-Adresse des Owners belegt
                                else throw new Exception(m_ResourceManager.GetString("Exception_EventTableFull") + value);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from this chain, including a full table, are shown in a dialog instead of
                // reaching the outer handler in manager1_Message.
                showError(ex.Message, "Error Starting Monitoring");
            }
        }

        private void handletraptablecheck(object responseMessages)
        {
            // Same slot probing as handleeventtablecheck, applied to the trap table. The next
            // stage here can only be Alarm or Success.
            ResponseMessage[] messages = responseMessages as ResponseMessage[];

            foreach (ResponseMessage message in messages)
            {
                if (message.ErrorStatus == ErrorStatus.NoError)
                {
                    SetObject state = new SetObject();
                    // Trace: slot 0 present and not marked, so slot 1 is probed. Slot 0 already
                    // marked, so configuration moves on. Slot 1 present, so each slot's event
                    // index is checked starting from slot 0.
                    if (traptableindex == 0)
                    {
                        if (traptableindexinuse[traptableindex] == false)
                        {
                            traptableindex++;
                            manager1.Start(doCheckGetTrapTable, state);
                        }
                        else
                        {
                            if (alarms != null) monConfigState = MonitoringConfigurationStates.Alarm;
                            else monConfigState = MonitoringConfigurationStates.Success;
                            btSviSupervisionStart_Click(null, null);
                        } //Ein Neustart der Überwachung läuft nur die vorh. Einträge durch, ohne einen Status-Check durchzuführen
                    } //erste Trap-Meldung nicht belegt
                    else
                    {
                        traptableindex = 0;
                        manager1.Start(doCheckTrapEventIndx, state);
                    } //zweite Trap-Meldung nicht belegt
                }
                else
                {
                    // The trap instance is absent, so this slot is marked in use and configuration
                    // continues.
                    traptableindexinuse[traptableindex] = true;
                    configMonitoringTables(null);
                }
            }
        }

        private void handletrapeventindxcheck(object responseMessages)
        {
            
            try
            {
                // Only amaTrapEventIndex variables are examined.
                ResponseMessage[] messages = responseMessages as ResponseMessage[];

                foreach (ResponseMessage response in messages)
                {
                    foreach (Variable var in response.Variables)
                    {
                        string value = var.Value.ToString();
                        if (var.Definition.Name.Equals("amaTrapEventIndex"))
                        {
                            // Compared as text with eventtableindex. The event table stage must
                            // already have set that field, or a matching trap entry will not be
                            // recognized.
                            if (value.Equals(eventtableindex.ToString()))
                            {
                                traptableindexinuse[traptableindex] = true;
                                if (alarms != null) monConfigState = MonitoringConfigurationStates.Alarm;
                                else monConfigState = MonitoringConfigurationStates.Success;
                                btSviSupervisionStart_Click(null, null);
                            } //korrekter Event-Index in Trap-Meldung
                            else
                            {
                                // A wrong event index in slot 0 leads to slot 1. A wrong one in
                                // slot 1 throws the trap-table-full message.
                                if (traptableindex == 0)
                                {
                                    traptableindex++;
                                    manager1.Start(doCheckTrapEventIndx, new SetObject());
                                }
                                else throw new Exception(m_ResourceManager.GetString("Exception_TrapTableFull"));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Shown as a dialog, like the owner check failures.
                showError(ex.Message, "Error Starting Monitoring");
            }
        }

        private void handlealarmtablecheck(object responseMessages)
        {
            // Alarm entries are probed one index after another while each one is present.
            ResponseMessage[] messages = responseMessages as ResponseMessage[];

            foreach (ResponseMessage message in messages)
            {
                if (message.ErrorStatus == ErrorStatus.NoError)
                {
                    // Indexes up to 16 are probed. A present entry at 16 throws. That exception is
                    // not caught here, so it reaches the catch in manager1_Message and shows there
                    // as "Error Managing Message".
                    if (alarmtableindex < 16)
                    {
                        alarmtableindex++;
                        manager1.Start(doCheckGetAlarmTable, new SetObject());
                    }
                    else throw new Exception(m_ResourceManager.GetString("Exception_AlarmTableFull"));
                }
                else
                {
                    // The first absent index ends the probe. Unlike the event and trap checks, the
                    // reply itself is passed to configMonitoringTables.
                    configMonitoringTables(responseMessages);
                }
            }
        }

        //Test für das Abschicken von "informs"

        private void cmdSendInform_Click(object sender, EventArgs e)
        {
            // Runs doInform on a worker thread with no state.
            manager1.Start(doInform, null);
        }

        /// <summary>
        /// Sends one SNMPv2 inform with the fixed community "public" and a 1000 ms receive timeout.
        /// The responses collected by GetResponses are not used afterwards.
        /// </summary>
        private void doInform(ManagerSlave slave, object state)
        {
            try
            {
                InformMessage message = new InformMessage();
                message.Community = "public";
                message.Version = SnmpVersion.Two;
                // Carries snmpTrapOID.0 with the manager's authoritative engine time as its text
                // value.
                message.Variables.Add(new Variable("1.3.6.1.6.3.1.1.4.1.0", manager1.AuthoritativeEngine.Time.ToString())); // snmpTrapOID.0

                slave.Socket.ReceiveTimeout = 1000;
                var result = slave.GetResponses(message);
            }
            catch (Exception e)
            {
                manager1.Marshal(e);
            }
        }

        #region Received Messages

        /// <summary>
        /// Handles messages the agents send on their own. Each one is marshaled under "trap", so
        /// displayTrapMessage shows it on the UI thread.
        /// </summary>
        private void manager1_MessageReceived(Manager manager, MessageBase receivedMessage, object state)
        {
            manager1.Marshal(new MessageBase[] { receivedMessage }, null, "trap");

            //Wenn die empfangene Nachricht ein Inform-Message ist, sende ich eine OK-Antwort (Response)
            if (receivedMessage is InformMessage)
            {
                // Inform messages expect an acknowledgement. A ResponseMessage built from the
                // inform goes back to its origin after the message has been queued for display.
                ResponseMessage rm = new ResponseMessage((receivedMessage as InformMessage), null);
                manager.Send(rm, receivedMessage.Origin);
            }
        }

        /// <summary>
        /// manager1_Message()
        /// This is the event where received messages are processed based on the agent state (discovery, get, etc.). In this case, we only
        /// have to process "get" messages.
        /// </summary>
        private void manager1_Message(object sender, MessageEventArgs e)
        {
            // Runs on the UI thread for every marshaled reply. The watchdog and the missing-values
            // counter are reset by any reply, whatever its tag or error status.
            try
            {
                resetWatchdog();
                missingValuesInARow = 0;
                // In the Monitoring view, set replies are logged at the top of
                // lvwReceivedTrapMessages, so the newest entry comes first.
                if (viewState == ViewStates.Monitoring && e.UserState.ToString().Equals("set"))
                {
                    foreach (MessageBase receivedMessage in e.Messages)
                    {
                        string type = receivedMessage.GetType().ToString();
                        // Keeps only the short class name after the last dot.
                        type = type.Substring(type.LastIndexOf(".") + 1);
                        string receivedvalue = "";
                        string rvnamekey = "";
                        if (receivedMessage is ResponseMessage)
                        {
                            foreach (MessageBase mes in e.Messages)
                            {
                                // The cast assumes every message of a "set" batch is a
                                // ResponseMessage; any other type throws and ends in the outer
                                // catch.
                                ResponseMessage rm = (ResponseMessage)mes;
                                foreach (Variable rvar in rm.Variables)
                                {
                                    rvnamekey = rvar.Definition.Name;
                                    string rvoidend = rvar.Id.ToString();
                                    // Keeps the last OID arc, which is the table instance.
                                    // Example: an Id ending in ".3" gives "3".
                                    rvoidend = rvar.Id.Substring(rvar.Id.LastIndexOf(".") + 1);
                                    if (rvnamekey.Equals("amaAlarmVariable") || rvnamekey.Equals("amaTrapVariable"))
                                    {
                                        // These variables carry an OID as their value. It is shown
                                        // as the MIB node name that GetByOid finds.
                                        receivedvalue = manager1.Mib.GetByOid(rvar.Value.ToString()).Name;
                                        ListViewItem item = new ListViewItem(new string[] { DateTime.Now.ToString(), receivedMessage.Origin.Address.ToString(), e.UserState.ToString(), rvoidend, rvnamekey, receivedvalue });
                                        lvwReceivedTrapMessages.Items.Insert(0, item);
                                    }
                                    else if (rvnamekey.Equals("amaEventOwner"))
                                    {
                                        receivedvalue = rvar.Value.ToString();
                                        ListViewItem item = new ListViewItem(new string[] { DateTime.Now.ToString(), receivedMessage.Origin.Address.ToString(), e.UserState.ToString(), rvoidend, rvnamekey, receivedvalue });
                                        lvwReceivedTrapMessages.Items.Insert(0, item);
                                    }
                                    else if (rvnamekey.Equals("amaAlarmStatus") || rvnamekey.Equals("amaEventStatus") || rvnamekey.Equals("amaTrapStatus"))
                                    {
                                        receivedvalue = rvar.Value.ToString();

                                        //Translate the content of receivedvalue into a string according to its index in the list
                                        var recValIdx = Int32.Parse(receivedvalue);
                                        // The status value is 1-based: value 1 maps to
                                        // TrapStatesKeys[0]. A non-numeric value throws
                                        // FormatException, and one outside the key list throws an
                                        // index error. Both end in the outer catch.
                                        receivedvalue = m_ResourceManager.GetString(AmaAlarmStatus.TrapStatesKeys[recValIdx - 1]);

                                        ListViewItem item = new ListViewItem(new string[] { DateTime.Now.ToString(), receivedMessage.Origin.Address.ToString(), e.UserState.ToString(), rvoidend, rvnamekey, receivedvalue });
                                        lvwReceivedTrapMessages.Items.Insert(0, item);
                                    }
                                }
                            }
                        }
                    }
                }

                #region MessageSendingType (ex Used to determine which type of SNMP message was sent)

                // Used to determine which type of SNMP message was sent
                switch (e.UserState.ToString())
                {
                    // The cases match the tags passed to manager1.Marshal by the worker methods
                    // and by manager1_MessageReceived.
                    case "discovery":
                        // user state = discovery
                        displayAgents(e.Messages);
                        sbMngrStatus.Text = m_ResourceManager.GetString("State_Idle");
                        break;
                    case "get":
                        // user state = get
                        displayReceivedValues(e.Messages);
                        // In RemoteControl the manager status is reset to idle after a get. Other
                        // views set the status bar elsewhere.
                        if (viewState == ViewStates.RemoteControl)
                        {
                            sbMngrStatus.Text = m_ResourceManager.GetString("State_Idle");
                        }
                        break;
                    case "set":
                        // user state = set
                        displayReceivedValues(e.Messages);
                        break;
                    case "trap":
                        // user state = trap
                        displayTrapMessage(e);
                        break;
                    // The check tags continue the chain of monitoring-table probes. Each handler
                    // may start the next worker request.
                    case "checkeventtable":
                        // user state = checkeventtable
                        handleeventtablecheck(e.Messages);
                        break;
                    case "checkeventowner":
                        // user state = checkeventowner
                        handleeventownercheck(e.Messages);
                        break;
                    case "checktraptable":
                        // user state = checktraptable
                        handletraptablecheck(e.Messages);
                        break;
                    case "checktrapeventindx":
                        // user state = checktrapeventindx
                        handletrapeventindxcheck(e.Messages);
                        break;
                    case "checkalarmtable":
                        // user state = checkalarmtable
                        handlealarmtablecheck(e.Messages);
                        break;
                    default:
                        break;
                }
                #endregion

                // Restarted after every reply, whatever its tag.
                startRefreshValuesTimer();
                if (viewState == ViewStates.RemoteControl)
                {
                    updateDisplayRequest();
                }
                else if (viewState == ViewStates.TuningMemory)
                {
                    // Tuning row controls are filled only once no requests are pending and
                    // automatic tuning is not Idle.
                    if ((toBeReceived.Count == 0) && (automaticTuningState != AutomaticTuningStates.Idle))
                    {
                        SetTuningMemoryRowControlValues();
                    }
                    updateDisplayRequest();
                }
                else if (viewState == ViewStates.Monitoring)
                {
                    if (monitoringState == MonitoringStates.Running)
                    {
                        // Each reply moves the monitoring setup one step further. The status bar
                        // shows the local endpoint once no monitoring requests are pending and the
                        // setup stage is Success.
                        configMonitoringTables(e.Messages);
                        if (toBeReceivedForMonitoring.Count == 0 && monConfigState == MonitoringConfigurationStates.Success)
                        {
                            sbMngrStatus.Text = m_ResourceManager.GetString("sbMngrStatus_Text") + ((SocketBase)manager1).Socket.LocalEndPoint.ToString();
                        } //enabling monitoring done
                    }
                    else if (monitoringState == MonitoringStates.Stopped)
                    {
                        // While stopped, each reply moves the teardown one step further. The
                        // stopped text appears when nothing is pending and the reset stage is
                        // Success.
                        resetMonitoringTables(stopAfterStart);
                        if (toBeReceivedForMonitoring.Count == 0 && monResetState == MonitoringResetStates.Success)
                        {
                            sbMngrStatus.Text = m_ResourceManager.GetString("sbMngrStopped_Text");

						} //disabling monitoring done
                    }

                    // Recording runs only while the interval timer is enabled and at least one of
                    // the two display states is not done.
                    if (timerRecordingInterval.Enabled && (displayRecState != DisplayStates.StateDone || displayState != DisplayStates.StateDone))
                    {
                        updateMeasValsRecordingRequest();
                        //next measurement channel
                        if (displayRecState == DisplayStates.StateDone && displayState == DisplayStates.StateDone && toBeReceived.Count == 0)
                        {
                            // Both display states are done and nothing is pending. The counter is
                            // cleared and the chart is drawn for the current channel.
                            sendreceivetimeoutsInARow = 0;
                            recordingView.ltrUpdateMeasChartView(recordingMeasurementIndex);
                            //next measurement channel
                            if (recordingMeasurementIndex < recordingHandler.RecDataContext.MeasurementParametersList.Count)
                            {
                                // Calls the tick handler directly to start the next channel
                                // without waiting for the timer. The check allows the index to
                                // reach the list Count.
                                recordingMeasurementIndex++;
                                timerRecordingInterval_Tick(null, null);
                            }
                        }
                    }
                    // Here we are done with monitoring
                } else if (viewState == ViewStates.LongtermRecording) 
								{
									//no recording by LTR start action
									if (timerRecordingInterval.Enabled == false)
									{
										// With the interval timer off, replies only drive the
										// display requests for the long-term recording view.
										updateDisplayRequest();
                      
										// The parameter view is refreshed once all requests are
										// answered, an agent is selected and recording entry has
										// started.
										if(toBeReceived.Count == 0 && lbxAgents.SelectedIndex > -1 && recordingEnteringStarted == true)
										{
											recordingView.ltrUpdateMeasParamView();
										}
									}
									//not for LTR except for start manual action
									else if (displayRecState != DisplayStates.StateDone || displayState != DisplayStates.StateDone) 
									{
											//if recording measurement values into their tables is enabled on HuB
											updateMeasValsRecordingRequest();
                                                                                              
											//go to next measurement channel, if alll values of the measurement channel has been read! 
											if (displayRecState == DisplayStates.StateDone && displayState == DisplayStates.StateDone && toBeReceived.Count == 0)
											{
												// Same channel stepping as in the Monitoring view:
												// clear the counter, draw the finished channel, then
												// start the next one through the tick handler.
												sendreceivetimeoutsInARow = 0;
                                                                                              
												recordingView.ltrUpdateMeasChartView(recordingMeasurementIndex);
												//next measurement channel
												if (recordingMeasurementIndex < recordingHandler.RecDataContext.MeasurementParametersList.Count)
												{ 
													recordingMeasurementIndex++; 
													timerRecordingInterval_Tick(null, null); 
												}
											}
									}
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while handling a reply, including those from the handle
                // methods, ends here as a dialog.
                showError(ex.Message, "Error Managing Message");
            }
        }
        #endregion
        #endregion

    }
}
