/*
 * Builds the list of measured values to fetch from an SNMP agent for one transmission standard,
 * and picks which of these list builders to run from what the form currently shows. Each
 * sendMeas*Request method clears the shared values collection and adds the value objects for its
 * standard, with fewer of them when RecordingMode is set. It then starts either
 * sendMultipleValsRequests or sendSingleValueRequest on manager1, passing the same AgentSettings
 * state along. updateMeasValsDisplayRequest reads the range, analog/digital and sound carrier
 * labels, sets displayMeasState to StateDone and starts the matching builder. A failure inside a
 * builder is marshalled through manager1 as a "clear" message followed by the exception.
 */
using UndoRedoBySeralization;
using solnelio.AmaElements;
using static solnelio.AmaElements.MeasuredValues;
using static solnelio.AmaElements.ReceivedParameters;
using Dart.Snmp;
using System;
using System.Windows.Forms;
using System.Resources;

using System.Runtime.InteropServices;
using System.Security.Principal;

namespace solnelio.SNMPManager
{
    public partial class frmMain : Form, IRowPoolOwner
    {
        #region sendMeasRequests

        /// <summary>
        /// Analog TV with NICAM sound: level, S/N, pre-BER and state are always queried. SC level
        /// and sound state are added only outside recording mode, so a recording run asks for four
        /// values and a live run for six.
        /// </summary>
        void sendMeasTVANicamRequest(ManagerSlave slave, Object state)
        {
            try
            {
                // values is shared by every builder in this file. Clearing it first keeps the
                // previous standard's entries from staying in the list and being fetched again.
                values.Clear();
                // A null state passes this cast but throws at the first settings access, and a
                // state of another type throws here. Both cases end in the catch below and are
                // marshalled rather than propagated.
                AgentSettings settings = (AgentSettings)state;

                addValue(new AmaLevel());
                addValue(new AmaSN());
                addValue(new AmaPreBER());
                addValue(new AmaState());
                if (!settings.RecordingMode)
                {
                    addValue(new AmaSCLevel());
                    addValue(new AmaSoundState());
                }

                // Chooses how the collected values are fetched. sendMultipleValsRequests runs when
                // UseMultipleGetRequests is set, otherwise sendSingleValueRequest runs; both get
                // the same settings object as state.
                if (settings.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), state);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), state);
                }
            }
            catch (Exception ex)
            {
                // The "clear" message is marshalled before the exception, so the receiving side
                // sees the clear before the error.
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// Digital-only request: level and state, with no dependence on RecordingMode. The settings
        /// are cast inline only to read UseMultipleGetRequests.
        /// </summary>
        void sendMeasDRequest(ManagerSlave slave, Object state)
        {
            try
            {
                values.Clear();
                addValue(new AmaLevel());
                addValue(new AmaState());

                if (((AgentSettings)state).UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), state);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), state);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// DVB-T: MER, pre-BER, post-BER and PE always, plus remote supply current only outside
        /// recording mode, giving four or five values.
        /// </summary>
        void sendMeasDVBTRequest(ManagerSlave slave, Object state)
        {
            try
            {
                values.Clear();
                AgentSettings settings = (AgentSettings)state;

                addValue(new AmaMER());
                addValue(new AmaPreBER());
                addValue(new AmaPostBER());
                addValue(new AmaPE());

                if (!settings.RecordingMode)
                {
                    addValue(new AmaRemoteSupplyCurrent());
                }

                if (settings.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), state);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), state);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// DVB-C: MER, pre-BER and PE, plus remote supply current, phase jitter and hum outside
        /// recording mode, giving three or six values.
        /// </summary>
        void sendMeasDVBCRequest(ManagerSlave slave, Object state)
        {
            try
            {
                values.Clear();
                AgentSettings settings = (AgentSettings)state;
                addValue(new AmaMER());
                addValue(new AmaPreBER());
                addValue(new AmaPE());
                if (!settings.RecordingMode)
                {
                    addValue(new AmaRemoteSupplyCurrent());
                    addValue(new AmaPhaseJitter());
                    addValue(new AmaHum());
                }

                if (settings.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), state);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), state);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// PRBS: only MER and pre-BER, whatever the recording mode. settings is read only for the
        /// multiple-get choice.
        /// </summary>
        void sendMeasPRBSRequest(ManagerSlave slave, Object state)
        {
            try
            {
                values.Clear();
                AgentSettings settings = (AgentSettings)state;
                addValue(new AmaMER());
                addValue(new AmaPreBER());

                if (settings.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), state);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), state);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// Same set as DVB-C with AmaDocsisDF added after pre-BER, giving four values in recording
        /// mode and seven otherwise.
        /// </summary>
        void sendMeasEUDOCRequest(ManagerSlave slave, Object state)
        {
            try
            {
                values.Clear();
                AgentSettings settings = (AgentSettings)state;
                addValue(new AmaMER());
                addValue(new AmaPreBER());
                addValue(new AmaDocsisDF());
                addValue(new AmaPE());
                if (!settings.RecordingMode)
                {
                    addValue(new AmaRemoteSupplyCurrent());
                    addValue(new AmaPhaseJitter());
                    addValue(new AmaHum());
                }

                if (settings.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), state);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), state);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// Same as the EUDOC set except that post-BER replaces pre-BER, so again four or seven
        /// values.
        /// </summary>
        void sendMeasUSDOCRequest(ManagerSlave slave, Object state)
        {
            try
            {
                values.Clear();
                AgentSettings settings = (AgentSettings)state;
                addValue(new AmaMER());
                addValue(new AmaPostBER());
                addValue(new AmaDocsisDF());
                addValue(new AmaPE());
                if (!settings.RecordingMode)
                {
                    addValue(new AmaRemoteSupplyCurrent());
                    addValue(new AmaPhaseJitter());
                    addValue(new AmaHum());
                }

                if (settings.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), state);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), state);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// Same as DVB-C except that post-BER replaces pre-BER: three values in recording mode, six
        /// otherwise.
        /// </summary>
        void sendMeasJ83BRequest(ManagerSlave slave, Object state)
        {
            try
            {
                values.Clear();
                AgentSettings settings = (AgentSettings)state;
                addValue(new AmaMER());
                addValue(new AmaPostBER());
                addValue(new AmaPE());
                if (!settings.RecordingMode)
                {
                    addValue(new AmaRemoteSupplyCurrent());
                    addValue(new AmaPhaseJitter());
                    addValue(new AmaHum());
                }

                if (settings.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), state);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), state);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// DAB: MER, pre-BER and PE, plus remote supply current and transmission ID outside
        /// recording mode, giving three or five values.
        /// </summary>
        void sendMeasDABRequest(ManagerSlave slave, Object state)
        {
            try
            {
                values.Clear();
                AgentSettings settings = (AgentSettings)state;
                addValue(new AmaMER());
                addValue(new AmaPreBER());
                addValue(new AmaPE());
                if (!settings.RecordingMode)
                {
                    addValue(new AmaRemoteSupplyCurrent());
                    addValue(new AmaTransmissionID());
                }

                if (settings.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), state);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), state);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// Satellite analog always queries three values, but which ones depends on the mode: in
        /// recording mode the list is level, state, S/N; in live mode it is level, S/N, remote
        /// supply current.
        /// </summary>
        void sendMeasSatARequest(ManagerSlave slave, Object state)
        {
            try
            {
                values.Clear();
                AgentSettings settings = (AgentSettings)state;
                addValue(new AmaLevel());
                // State is added only in recording mode, the reverse of the other builders, which
                // add extra values only outside it.
                if(settings.RecordingMode)
                {
                    addValue(new AmaState());
                }
                addValue(new AmaSN());
                if (!settings.RecordingMode)
                {
                    addValue(new AmaRemoteSupplyCurrent());
                }
                
                if (settings.UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), state);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), state);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        /// <summary>
        /// Satellite digital: MER, pre-BER, post-BER and PE, with no recording-mode variation.
        /// </summary>
        void sendMeasSatDRequest(ManagerSlave slave, Object state)
        {
            try
            {
                values.Clear();
                addValue(new AmaMER());
                addValue(new AmaPreBER());
                addValue(new AmaPostBER());
                addValue(new AmaPE());

                if (((AgentSettings)state).UseMultipleGetRequests)
                {
                    manager1.Start(new SlaveThreadStart(sendMultipleValsRequests), state);
                }
                else
                {
                    manager1.Start(new SlaveThreadStart(sendSingleValueRequest), state);
                }
            }
            catch (Exception ex)
            {
                manager1.Marshal(null, "clear");
                manager1.Marshal(ex);
            }
        }
        #endregion
        
        #region updatMeasDisplayRequests
        /// <summary>
        /// Decides which measurement request to start from the labels that describe the selected
        /// agent's current setup. It does nothing once displayMeasState has reached StateDone,
        /// apart from showing the idle status.
        /// </summary>
        void updateMeasValsDisplayRequest()
        {
            // With no agent selected, nothing is sent.
            if (lbxAgents.SelectedIndex > -1)
            {
                // Returns while toBeReceived still holds entries, so a new round of requests is
                // not started on top of one whose entries are still listed.
                if (toBeReceived.Count != 0) return;
                // Only the first selected agent is used, even if several are selected.
                AgentSettings settings = (AgentSettings)(lbxAgents.SelectedItems[0]);
                // This refresh status text stays shown in the Start branch; the StateDone branch
                // overwrites it with the idle text.
                sbMngrStatus.Text = m_ResourceManager.GetString("State_RefreshVals");
                switch (displayMeasState)
                {
                    case DisplayStates.Start:
                        // An empty remote-user label triggers enableControls and
                        // sendCurrentRemoteUser. A label that differs from userName.AmaUsername
                        // starts sendCurrentRemoteUserRequest on a slave thread. A matching name
                        // sends nothing.
                        if (lblAmaCurrentRemoteUser.Text.Equals(""))
                        {
                            enableControls();
                            sendCurrentRemoteUser();
                        }
                        else
                        {
                            if (! lblAmaCurrentRemoteUser.Text.Equals(userName.AmaUsername))
                            {
                                manager1.Start(new SlaveThreadStart(sendCurrentRemoteUserRequest), settings);
                            }
                        }

                        #region Udpate display request
                        // The range is recognised by comparing the label text with the localized
                        // resource string for an AmaRange.Keys entry. The label must therefore
                        // hold exactly that localized text for a branch to match. Keys[2] leads to
                        // the FM request.
                        if (lblAmaRange.Text.Equals(m_ResourceManager.GetString(AmaRange.Keys[2])))
                        {
                            // displayMeasState is set before the request starts, so the next call
                            // goes to the StateDone branch instead of starting another
                            // measurement.
                            displayMeasState = DisplayStates.StateDone;
                            manager1.Start(new SlaveThreadStart(sendMeasFMRequest), settings);
                        }
                        else if (lblAmaRange.Text.Equals(m_ResourceManager.GetString(AmaRange.Keys[3])))
                        {
                            displayMeasState = DisplayStates.StateDone;
                            // Under Keys[3], a non-empty symbol rate label selects the digital
                            // request and sets displayState to State7. An empty one starts
                            // sendMeasRCRequest instead.
                            if (!lblAmaSymbolRate.Text.Equals(""))
                            {
                                displayState = DisplayStates.State7;
                                manager1.Start(new SlaveThreadStart(sendMeasDRequest), settings);
                            }
                            else
                            {
                                manager1.Start(new SlaveThreadStart(sendMeasRCRequest), settings);
                            }
                        }
                        else if (lblAmaRange.Text.Equals(m_ResourceManager.GetString(AmaRange.Keys[4])))
                        {
                            displayMeasState = DisplayStates.StateDone;
                            // Keys[4] leads to the EMI request.
                            manager1.Start(new SlaveThreadStart(sendMeasEMIRequest), settings);
                        }
                        else if(lblAmaRange.Text.Equals(m_ResourceManager.GetString(AmaRange.Keys[5])))
                        {
                            displayMeasState = DisplayStates.StateDone;
                            // Keys[5] leads to the DAB request.
                            manager1.Start(new SlaveThreadStart(sendMeasDABRequest), settings);
                        }
                        else if (lblAmaRange.Text.Equals(m_ResourceManager.GetString(AmaRange.Keys[1])))
                        {
                            // Under Keys[1], analog or digital is told apart by whether the label
                            // contains the name of the A or D enum member. If it contains neither,
                            // displayMeasState stays Start and the check repeats on the next call.
                            if(lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
                            {
                                // A sound carrier matching Keys[2] starts the NICAM request, and
                                // Keys[0] or Keys[1] starts sendMeasTVARequest. Any other carrier
                                // text starts nothing and leaves displayMeasState at Start.
                                if (lblAmaSoundCarrier.Text.Equals(m_ResourceManager.GetString(AmaSoundCarrierTV.Keys[2])))
                                {
                                    displayMeasState = DisplayStates.StateDone;
                                    manager1.Start(new SlaveThreadStart(sendMeasTVANicamRequest), settings);
                                }
                                else if(lblAmaSoundCarrier.Text.Equals(m_ResourceManager.GetString(AmaSoundCarrierTV.Keys[0])) || lblAmaSoundCarrier.Text.Equals(m_ResourceManager.GetString(AmaSoundCarrierTV.Keys[1])))
                                {
                                    displayMeasState = DisplayStates.StateDone;
                                    manager1.Start(new SlaveThreadStart(sendMeasTVARequest), settings);
                                }
                            }
                            else if(lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()))
                            {
                                // Digital TV uses the same level-and-state request as the other
                                // digital branches, with displayState set to State7.
                                displayMeasState = DisplayStates.StateDone;
                                displayState = DisplayStates.State7;
                                manager1.Start(new SlaveThreadStart(sendMeasDRequest), settings);
                            }
                        }
                        else if (lblAmaRange.Text.Equals(m_ResourceManager.GetString(AmaRange.Keys[0])))
                        {
                            // Keys[0] picks between the satellite analog and satellite digital
                            // requests by the same A/D label test.
                            if (lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
                            {
                                displayMeasState = DisplayStates.StateDone;
                                manager1.Start(new SlaveThreadStart(sendMeasSatARequest), settings);
                            }
                            else if (lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()))
                            {
                                displayMeasState = DisplayStates.StateDone;
                                displayState = DisplayStates.State7;
                                manager1.Start(new SlaveThreadStart(sendMeasDRequest), settings);
                            }
                        }
                        else
                        {
                            // For an unrecognised range, sendStartRequest is sent and
                            // displayMeasState is left at Start, so later calls run this branch
                            // again until a known range is shown.
                            sendStartRequest(settings);
                        }
                        #endregion
                        break;
                    // StateDone starts no request; it only replaces the refresh status text set
                    // above with the idle text.
                    case DisplayStates.StateDone:
                        sbMngrStatus.Text = m_ResourceManager.GetString("State_Idle");
                        break;
                }
            }
        }
        #endregion
    }
}
