/*
 * Builds and dispatches SNMP get requests for the agent picked in lbxAgents. The mode methods fill
 * the shared values list with the measurement elements for one receiver mode, then pass a worker
 * routine and the agent to manager1.Start. The worker routines match the SlaveThreadStart
 * signature and read a snapshot of values (or controls). They call doGet either once per element
 * or once with every variable bundled, and hand the resulting ResponseMessage array back through
 * manager1.Marshal tagged "get", or a "clear" notice followed by the exception on failure. The
 * agent's UseMultipleGetRequests flag picks between those two paths, and RecordingMode trims
 * several locked-state lists down to their core quality figures.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dart.Snmp;
using solnelio.Mib;
using static solnelio.AmaElements.MeasuredValues;
using static solnelio.AmaElements.ReceivedParameters;
using solnelio.AmaElements;
using System.Net.Sockets;





namespace solnelio.SNMPManager
{
    /// <summary>
    /// Summary description for frmMain.
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form, UndoRedoBySeralization.IRowPoolOwner
    {
        /// <summary>
        /// Runs when the list box selection changes. SelectedIndex -1 means nothing is selected, so
        /// no request is sent.
        /// </summary>
        private void lbxAgents_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (lbxAgents.SelectedIndex > -1)
                {
                    // The view is rebuilt only when the selection moves to a different index than
                    // the one stored last time. Reselecting the same index skips the reset and
                    // only repeats the start request.
                    if (selectedagentindx != lbxAgents.SelectedIndex )
                    {
                        showexclamationmarkagc = false;
                        showexclamationmarkcrl = false;
                        showexclamationmarkafc = false;
                        // Creating default controls, initializing the remote-control components
                        // and resetting texts happen before any request is sent, so responses for
                        // the new agent land on freshly built controls.
                        createDefaultControls();
                        InitializeRemoteControlComponents();
                        ResetControlTexts();
                    }
                    // Stored after the comparison above, so the next change event compares against
                    // the agent chosen now.
                    selectedagentindx = lbxAgents.SelectedIndex;
                    // Items of the list box are cast to AgentSettings. An entry of another type
                    // throws InvalidCastException, which lands in the general catch below.
                    AgentSettings agent = (AgentSettings)lbxAgents.SelectedItems[0];
                    sbMngrStatus.Text = m_ResourceManager.GetString("State_GetVals");
                    // Sending the start request on every selection, even of the same agent,
                    // re-reads the start values each time.
                    sendStartRequest(agent);
                }
            }
            catch (System.ArgumentOutOfRangeException ex)
            {
                // Errors from resetting controls or starting the request are shown in a message
                // box instead of escaping the event handler.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }
        /// <summary>
        /// Worker routine that sends one get request per element of controls. manager1.Start runs
        /// it with the AgentSettings as state.
        /// </summary>
        private void sendMultipleRequests(ManagerSlave slave, object state)
        {
            try
            {
                AgentSettings agent = (AgentSettings)state;
                // Iterating a copy means later changes to the shared controls list cannot alter
                // the loop while the requests are in flight. The response array below is sized
                // from that same copy, so the two stay the same length.
                List<AmaElements.IAmaElement> controlss = new List<AmaElements.IAmaElement>(controls);

                ResponseMessage[] responses = new ResponseMessage[controlss.Count];
                int i = 0;
                foreach (AmaElements.IAmaElement item in controlss)
                {
                    // Each doGet carries a single variable built from item.MibNodeEl, so
                    // responses[i] belongs to the i-th element. With three controls, three
                    // separate gets are sent in order and the array holds three messages.
                    responses[i] = doGet(slave, agent, new Variable[] { manager1.Mib.CreateVariable(item.MibNodeEl) });
                    i++;
                }
                // Responses are passed on together only after every element has been queried. If
                // any doGet throws, nothing is passed with "get" and the catch path runs instead.
                manager1.Marshal(responses, null, "get");

            }
            catch (System.InvalidOperationException ex)
            {
                // A "clear" notice is marshaled before the exception itself, and both catch blocks
                // take the same two steps.
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// Worker routine that queries a single node, the one named by trapconfigvalue.
        /// </summary>
        private void sendTrapRequest(ManagerSlave slave, object state)
        {
            try
            {
                AgentSettings agent = (AgentSettings)state;
                ResponseMessage[] responses = new ResponseMessage[1];
                // The lone response is still wrapped in a one-element array so it travels the same
                // "get" path as the other routines.
                responses[0] = doGet(slave, agent, new Variable[] { manager1.Mib.CreateVariable(trapconfigvalue) });
                manager1.Marshal(responses, null, "get");
            }
            catch (System.InvalidOperationException ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// Same per-element routine as sendMultipleRequests, but over values, the list the mode
        /// methods below fill.
        /// </summary>
        private void sendMultipleValsRequests(ManagerSlave slave, object state)
        {
            try
            {
                AgentSettings agent = (AgentSettings)state;
                // Taking a snapshot matters here because the mode methods clear and refill values.
                // The copy keeps this loop and the array length fixed even if that happens
                // mid-run.
                List<AmaElements.IAmaElement> valuess = new List<AmaElements.IAmaElement>(values);

                ResponseMessage[] responses = new ResponseMessage[valuess.Count];
                int i = 0;
                foreach (AmaElements.IAmaElement item in valuess)
                {
                    // responses[i] lines up with the i-th element of values as it stood when the
                    // copy was taken, so the order of the addValue calls sets the order of the
                    // responses.
                    responses[i] = doGet(slave, agent, new Variable[] { manager1.Mib.CreateVariable(item.MibNodeEl) });
                    i++;
                }
                // The whole batch is marshaled at once. A failure on any single element drops the
                // batch and goes to the catch path.
                manager1.Marshal(responses, null, "get");

            }
            catch (System.InvalidOperationException ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }        
        /// <summary>
        /// Worker routine that bundles every element of controls into one get request instead of
        /// one request per element.
        /// </summary>
        private void sendSingleRequest(ManagerSlave slave, object state)
        {
            try
            {
                List<AmaElements.IAmaElement> controlss = new List<AmaElements.IAmaElement>(controls);
                AgentSettings agent = (AgentSettings)state;

                // One Variable per control, in list order. With three controls, one doGet carries
                // three variables and the marshaled array holds a single message.
                Variable[] vars = new Variable[controlss.Count];
                int i = 0;
                foreach (AmaElements.IAmaElement item in controlss)
                {
                    vars[i] = manager1.Mib.CreateVariable(item.MibNodeEl);
                    i++;
                }

                ResponseMessage response = doGet(slave, agent, vars);
                // The single response is wrapped in an array so the receiver sees the same shape
                // as from the per-element routine.
                manager1.Marshal(new ResponseMessage[] { response}, null, "get");

            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }

        /// <summary>
        /// Bundled counterpart of sendMultipleValsRequests, reading values instead of controls.
        /// </summary>
        private void sendSingleValueRequest(ManagerSlave slave, object state)
        {
            try
            {
                List<AmaElements.IAmaElement> valuess = new List<AmaElements.IAmaElement>(values);
                AgentSettings agent = (AgentSettings)state;

                // For the FM list (five elements), this path sends one doGet with five variables.
                // The per-element path would send five gets and marshal five messages.
                Variable[] vars = new Variable[valuess.Count];
                int i = 0;
                foreach (AmaElements.IAmaElement item in valuess)
                {
                    vars[i] = manager1.Mib.CreateVariable(item.MibNodeEl);
                    i++;
                }

                ResponseMessage response = doGet(slave, agent, vars);
                manager1.Marshal(new ResponseMessage[] { response}, null, "get");

            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }

        /// <summary>
        /// Requests the start values from the given agent.
        /// </summary>
        /// <param name="agent">The agent to query.</param>
        internal void sendStartRequest(AgentSettings agent)
        {
            try
            {
                // Set on the calling thread before the worker is started, so the state is in place
                // before any response can come back.
                displayState = DisplayStates.Start;

                // values is not cleared here, unlike in the mode methods below. These three
                // elements are appended to whatever the list already holds.
                addValue(new AmaRange());
                addValue(new AmaRecall());
                // userName is an existing element instance held by the form, not a newly created
                // one like the two before it.
                addValue(userName);

                // UseMultipleGetRequests picks per-element gets, one request per value. Otherwise
                // every value goes in one request.
                if (agent.UseMultipleGetRequests)
                {
                    // manager1.Start receives the agent as state, and the worker casts it back to
                    // AgentSettings.
                    manager1.Start(new SlaveThreadStart( sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                // Failures while building the list or starting the worker take the same
                // clear-then-exception steps as the worker routines.
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }

        /// <summary>
        /// Sends a dummy request to determine the instrument mode
        /// </summary>
        private void sendDummyRequest(ManagerSlave slave, object state)
        {
            try
            {
                Variable[] vars = new Variable[1];
                // Asks only for amaDeviceMode, in a single variable, and reads neither values nor
                // controls.
                vars[0] = manager1.Mib.CreateVariable(Mib.Mib.NodeName.amaDeviceMode);
                ResponseMessage response = doGet(slave, (AgentSettings)state, vars);
                // The response goes through the same "get" channel as every other request.
                manager1.Marshal(new ResponseMessage[] { response}, null, "get");
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }

        //#########################################################
        //############ For Values parameters ######################
        //#########################################################

        private void sendAnalyzerModeRequest(AgentSettings agent)
        {
            // This method has no try/catch, unlike the others in this block. An exception from
            // addValue or manager1.Start reaches the caller instead of being marshaled.
            values.Clear();
            // Range, level and frequency are requested, in that order.
            addValue(new AmaRange());
            addValue(new AmaLevel());
            addValue(new AmaFrequency());
            if (agent.UseMultipleGetRequests)
            {
                manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
            }
            else
            {
                manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
            }
        }        

        /// <summary>
        /// Each mode method follows the same pattern: empty values, add the elements for that mode
        /// in response order, then start the worker chosen by UseMultipleGetRequests. Here five
        /// elements are requested, from level to the RDS PI code.
        /// </summary>
        private void sendFMRequest(AgentSettings agent)
        {
            try
            {
                // Clearing first drops the elements of the previous mode, so only this mode's
                // figures are queried.
                values.Clear();
                addValue(new AmaLevel());
                addValue(new AmaFrequency());
                addValue(new AmaSoundState());
                addValue(new AmaStationName());
                addValue(new AmaRDSPICode());
                
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }

        /// <summary>
        /// Requests level, frequency and symbol rate, three elements.
        /// </summary>
        private void sendRCRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                addValue(new AmaLevel());
                addValue(new AmaFrequency());
                addValue(new AmaSymbolRate());
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// Requests five elements: DVB standard, modulation, CRL, AGC and state.
        /// </summary>
        private void sendRCModRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                addValue(new AmaDVBStandard());
                addValue(new AmaModulation());
                addValue(new AmaCRL());
                addValue(new AmaAGC());
                addValue(new AmaState());
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// Requests frequency, level and EMI identification. Frequency comes first here, unlike in
        /// the FM and RC lists.
        /// </summary>
        private void sendEMIRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                addValue(new AmaFrequency());
                addValue(new AmaLevel());
                addValue(new AmaEMIIdentification());
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }


        /// <summary>
        /// Requests five elements, starting with the analog/digital indicator.
        /// </summary>
        private void sendDABRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                addValue(new AmaAnaDig());
                addValue(new AmaFrequency());
                addValue(new AmaChannel());
                addValue(new AmaLevel());
                addValue(new AmaState());
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
              
        /// <summary>
        /// The core quality figures MER, pre-BER and PE are always requested.
        /// </summary>
        private void sendDABLockedRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                addValue(new AmaMER());
                addValue(new AmaPreBER());
                addValue(new AmaPE());
                // In recording mode the three extras are skipped. That gives 3 elements with
                // RecordingMode set and 6 without.
                if (!agent.RecordingMode)
                {
                    addValue(new AmaModulation());
                    addValue(new AmaRemoteSupplyCurrent());
                    addValue(new AmaTransmissionID());
                }
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }



        /// <summary>
        /// With one element, both paths send a single doGet carrying one variable and marshal a
        /// one-element array.
        /// </summary>
        private void sendAnaDigRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                addValue(new AmaAnaDig());
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
                       

        /// <summary>
        /// The longest fixed list in this block: nine elements, from norm to CNI code.
        /// </summary>
        private void sendTVARequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                addValue(new AmaNorm());
                addValue(new AmaFrequency());
                addValue(new AmaChannel());
                addValue(new AmaSoundCarrierTV());
                addValue(new AmaLevel());
                addValue(new AmaSN());
                addValue(new AmaSCLevel());
                addValue(new AmaSoundState());
                addValue(new AmaCNICode());
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }

        /// <summary>
        /// Requests only pre-BER and state.
        /// </summary>
        private void sendTVANicamRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                addValue(new AmaPreBER());
                addValue(new AmaState());
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }

        /// <summary>
        /// Requests four elements, ending with the DVB standard.
        /// </summary>
        private void sendTVDRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                addValue(new AmaNorm());
                addValue(new AmaFrequency());
                addValue(new AmaChannel());
                addValue(new AmaDVBStandard());
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }

        /// <summary>
        /// Requests modulation, level and state.
        /// </summary>
        private void sendDVBTRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                addValue(new AmaModulation());
                addValue(new AmaLevel());
                addValue(new AmaState());
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// Modulation and the trailing extras are both guarded by RecordingMode.
        /// </summary>
        private void sendDVBTLockedRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                // The guard is split into two checks so that modulation stays first in the list
                // while the other extras come last.
                if (!agent.RecordingMode)
                {
                    addValue(new AmaModulation());
                }
                addValue(new AmaMER());
                addValue(new AmaPreBER());
                addValue(new AmaPostBER());
                addValue(new AmaPE());
                // Without recording mode, five extras follow. That gives 10 elements in all,
                // against 4 (MER, pre-BER, post-BER, PE) in recording mode.
                if (!agent.RecordingMode)
                {
                    addValue(new AmaRemoteSupplyCurrent());
                    addValue(new AmaFEC());
                    addValue(new AmaGuardInterval());
                    addValue(new AmaTransmissionID());
                    addValue(new AmaFFT());
                }
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }

        /// <summary>
        /// Requests six elements: modulation, symbol rate, CRL, AGC, level and state.
        /// </summary>
        private void sendDVBCRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                addValue(new AmaModulation());
                addValue(new AmaSymbolRate());
                addValue(new AmaCRL());
                addValue(new AmaAGC());
                addValue(new AmaLevel());
                addValue(new AmaState());
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// Uses the same split-guard layout as the DVB-T locked list.
        /// </summary>
        private void sendDVBCLockedRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                if (!agent.RecordingMode)
                {
                    addValue(new AmaModulation());
                }
                addValue(new AmaMER());
                addValue(new AmaPreBER());
                addValue(new AmaPE());
                // The extras are remote supply current, phase jitter and hum. With RecordingMode
                // set, 3 elements are requested; without it, 7, with modulation first.
                if (!agent.RecordingMode)
                {
                    addValue(new AmaRemoteSupplyCurrent());
                    addValue(new AmaPhaseJitter());
                    addValue(new AmaHum());
                }
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// The shortest locked list: MER and pre-BER always.
        /// </summary>
        private void sendPRBSLockedRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                if (!agent.RecordingMode)
                {
                    addValue(new AmaModulation());
                }
                addValue(new AmaMER());
                addValue(new AmaPreBER());
                // Without recording mode, phase jitter and hum are added. That gives 5 elements in
                // all (modulation first), against 2 in recording mode.
                if (!agent.RecordingMode)
                {
                    addValue(new AmaPhaseJitter());
                    addValue(new AmaHum());
                }
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// Adds the DOCSIS element to the DVB-C locked pattern. That gives 4 elements in recording
        /// mode and 8 without.
        /// </summary>
        private void sendEUDOCLockedRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                if (!agent.RecordingMode)
                {
                    addValue(new AmaModulation());
                }
                addValue(new AmaMER());
                addValue(new AmaPreBER());
                addValue(new AmaDocsisDF());
                addValue(new AmaPE());
                if (!agent.RecordingMode)
                {
                    addValue(new AmaRemoteSupplyCurrent());
                    addValue(new AmaPhaseJitter());
                    addValue(new AmaHum());
                }
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// Same layout as sendEUDOCLockedRequest except that post-BER takes the place of pre-BER.
        /// That gives 4 elements in recording mode and 8 without.
        /// </summary>
        private void sendUSDOCLockedRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                if (!agent.RecordingMode)
                {
                    addValue(new AmaModulation());
                }
                addValue(new AmaMER());
                addValue(new AmaPostBER());
                addValue(new AmaDocsisDF());
                addValue(new AmaPE());
                if (!agent.RecordingMode)
                {
                    addValue(new AmaRemoteSupplyCurrent());
                    addValue(new AmaPhaseJitter());
                    addValue(new AmaHum());
                }
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        
        /// <summary>
        /// Requests five elements: frequency, video polarity, satellite sound carrier, level and
        /// S/N.
        /// </summary>
        private void sendSatARequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                addValue(new AmaFrequency());
                addValue(new AmaVideoPolarity());
                addValue(new AmaSoundCarrierSAT());
                addValue(new AmaLevel());
                addValue(new AmaSN());
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// Requests five elements, from frequency to state.
        /// </summary>
        private void sendSatDRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                addValue(new AmaFrequency());
                addValue(new AmaSymbolRate());
                addValue(new AmaDVBStandard());
                addValue(new AmaLevel());
                addValue(new AmaState());
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// MER, pre-BER, post-BER and PE are always requested.
        /// </summary>
        private void sendSatDLockedRequest(AgentSettings agent)
        {
            try
            {
                values.Clear();
                addValue(new AmaMER());
                addValue(new AmaPreBER());
                addValue(new AmaPostBER());
                addValue(new AmaPE());
                // Frequency offset and FEC are added only outside recording mode. That gives 6
                // elements, against 4 in recording mode.
                if (!agent.RecordingMode)
                {
                    addValue(new AmaFrequencyOffset());
                    addValue(new AmaFEC());
                }
                if (agent.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), agent);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), agent);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }

    }
}
