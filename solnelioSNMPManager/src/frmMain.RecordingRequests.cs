/*
 * Runs a recording session against the agent selected in lbxAgents as a step-by-step state
 * machine. Each call to updateMeasValsRecordingRequest reads the current
 * MeasurementParametersViewModel, looks at displayRecState, picks the request to send and sets the
 * state the next call will handle. The range, the mode (analog, digital or a DVB standard) and the
 * sound carrier decide which send method is used; the private static predicates at the end of the
 * class test these. Digital paths read the lock text in lblAmaState and the shared flag
 * laststateisunlocked to decide whether a state repeats, advances or finishes, pausing
 * DEFAULTDISCOVERYTIMEOUT before a retry. A call does nothing while toBeReceived holds entries,
 * and several final branches clear labels and call the method again so that it lands in StateDone.
 */
using System;
using System.Text;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Dart.Snmp;
using System.Threading;
using System.Xml.Xsl;
using solnelio;
using solnelio.AmaElements;
using solnelio.Recording;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using UndoRedoBySeralization;

namespace solnelio.SNMPManager
{
    public partial class frmMain : System.Windows.Forms.Form, IRowPoolOwner
    {
        /// <summary>
        /// Advances the recording state machine by one step. The usual path is Start, then State1
        /// for range detection, then State2 to State5 depending on range and lock behaviour, then
        /// StateDone. A request is handed to manager1.Start as a SlaveThreadStart delegate together
        /// with agentSettings. Some branches call a send method directly or recurse into this
        /// method. If no agent is selected, or toBeReceived still holds entries, the call returns
        /// without sending anything and without changing displayRecState.
        /// </summary>
        internal void updateMeasValsRecordingRequest()
        {
            // SelectedIndex is -1 when nothing is selected, so a session needs a selected agent
            // before any step runs.
            if (lbxAgents.SelectedIndex > -1)
            {
                // Each step waits until toBeReceived is empty. A call made earlier leaves every
                // state and label untouched, so a caller has to call again later to keep the
                // session moving.
                if (toBeReceived.Count == 0)
                {
                    // Only the first selected item is used. It must be an AgentSettings, otherwise
                    // the cast throws InvalidCastException before any state changes.
                    AgentSettings agentSettings = (AgentSettings)lbxAgents.SelectedItems[0];
                    // RecordingMode is set on every step, not only at Start, and always before a
                    // request for this agent is sent.
                    agentSettings.RecordingMode = true;
                    sbMngrStatus.Text = m_ResourceManager.GetString("State_RefreshVals");
                    // recordingMeasurementIndex selects the parameter set of the measurement being
                    // recorded, and an index outside MeasurementParametersList throws. Every
                    // Range, Mode, SoundCarrier and Recall test below reads this one object, so
                    // changing the index between calls changes which branch the current state
                    // takes.
                    MeasurementParametersViewModel measParamsVM = recordingHandler.RecDataContext.MeasurementParametersList[recordingMeasurementIndex];
                    // Each case reads displayRecState and writes the state for the next call.
                    // Branches that match no range or mode leave the state unchanged and, apart
                    // from the final else of each case, send nothing.
                    switch (displayRecState)
                    {
                        case DisplayStates.Start:
                            // State1 is written before the request goes out, so the next call
                            // detects the range whether this call sent a recall or a start
                            // request.
                            displayRecState = DisplayStates.State1;
                            clearDisplayedValues();
                            // With several measurements, the stored recall number is loaded first.
                            // With onlyOneMeasurement only a start request is sent, because no
                            // recall has to be switched.
                            if(!recordingView.onlyOneMeasurement)
                            {
                               // Int32.Parse throws FormatException when Recall is not integer
                               // text; for example "7" yields 7, while an empty Recall throws
                               // before any request is sent.
                               ltrSendRecall(Int32.Parse(measParamsVM.Recall));
                            }
                            else
                            {
                                sendStartRequest(agentSettings);
                            }
                            break;
                        case DisplayStates.State1:
                            // Range is compared with the localized resource text of the range key,
                            // so Range must hold exactly the display string m_ResourceManager
                            // returns for the current culture. A null Range throws here.
                            if (measParamsVM.Range.Equals(m_ResourceManager.GetString(AmaRange.Keys[2])))//FM-Receiver
                            {
                                // FM, RF characteristic, EMI and DAB all move straight to State2
                                // and send their first range request on this step.
                                displayRecState = DisplayStates.State2;
                                manager1.Start(new SlaveThreadStart(sendMeasFMRequest), agentSettings);
                            }
                            else if (measParamsVM.Range.Equals(m_ResourceManager.GetString(AmaRange.Keys[3])))//RF Characteristic
                            {
                                displayRecState = DisplayStates.State2;
                                manager1.Start(new SlaveThreadStart(sendMeasRCRequest), agentSettings);
                            }
                            else if (measParamsVM.Range.Equals(m_ResourceManager.GetString(AmaRange.Keys[4])))//EMI Measurement
                            {
                                displayRecState = DisplayStates.State2;
                                manager1.Start(new SlaveThreadStart(sendMeasEMIRequest), agentSettings);
                            }
                            else if (measParamsVM.Range.Equals(m_ResourceManager.GetString(AmaRange.Keys[5])))// DAB-Measurement
                            {
                                displayRecState = DisplayStates.State2;
                                manager1.Start(new SlaveThreadStart(sendMeasDABRequest), agentSettings);
                            }
                            else if(RangeIsTV(measParamsVM))//TV-Measurement
                            {
                                // Analog is tested before digital. A TV mode that is neither
                                // analog nor digital sends nothing and stays in State1, so the
                                // next call repeats this detection.
                                if (ModeIsAnalog(measParamsVM))////Analog
                                {
                                    displayRecState = DisplayStates.State2;
                                    // NICAM uses its own request. SC1, SC2 and any other saved
                                    // sound carrier all use sendMeasTVARequest.
                                    if (SoundCarrierIsNicam(measParamsVM))
                                    {
                                        manager1.Start(new SlaveThreadStart(sendMeasTVANicamRequest), agentSettings);
                                    }
                                    else if (SoundCarrierIsSC1OrSC2(measParamsVM))
                                    {
                                        manager1.Start(new SlaveThreadStart(sendMeasTVARequest), agentSettings);
                                    }
                                    else
                                    {
                                        manager1.Start(new SlaveThreadStart(sendMeasTVARequest), agentSettings);//just in case a wrong Soundcarrier has been saved	
                                    }
                                }
                                else if (ModeIsDigital(measParamsVM))//Digital
                                {
                                    displayRecState = DisplayStates.State2;
                                    manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                                }
                            }
                            else if (RangeIsSAT(measParamsVM))//SAT-Measurement
                            {
                                // Unlike the TV branch, State2 is set before the mode test. A SAT
                                // mode that is neither analog nor digital therefore reaches State2
                                // without any request being sent.
                                displayRecState = DisplayStates.State2;
                                if (ModeIsAnalog(measParamsVM))//Analog
                                {
                                    manager1.Start(new SlaveThreadStart(sendMeasSatARequest), agentSettings);
                                }
                                else if (ModeIsDigital(measParamsVM))//Digital
                                {
                                    manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                                }
                            }
                            else
                            {
                                // A range that matches none of the known ranges gets a plain start
                                // request, and the state stays State1.
                                sendStartRequest(agentSettings);
                            }
                            break;
                        case DisplayStates.State2:
                            // An empty lblAmaRecall skips this check. Otherwise the shown recall,
                            // normalized by AmaRecall.SaveElement, must equal the stored Recall.
                            // On a mismatch the session goes back to State1, clears the display
                            // and loads the recall again, the same as at Start.
                            if (lblAmaRecall.Text != "" && !AmaRecall.SaveElement(lblAmaRecall.Text).Equals(measParamsVM.Recall))
                            {
                                displayRecState = DisplayStates.State1;
                                clearDisplayedValues();
                                if (!recordingView.onlyOneMeasurement)
                                {
                                    ltrSendRecall(Int32.Parse(measParamsVM.Recall));
                                }
                                else
                                {
                                    sendStartRequest(agentSettings);
                                }
                            }
                            else if (measParamsVM.Range.Equals(m_ResourceManager.GetString(AmaRange.Keys[2])))
                            { //FMs.Length==2 ... => 1 Request more if 3, 0 more if 2						
                                // This second FM request is the last one. After it, StateDone
                                // makes the next call only update the status bar.
                                displayRecState = DisplayStates.StateDone;
                                manager1.Start(new SlaveThreadStart(sendMeasFMRequest), agentSettings);
                            }
                            else if (measParamsVM.Range.Equals(m_ResourceManager.GetString(AmaRange.Keys[3])))
                            { //RC -> FMs.Length==5 ... => no more Request (all directly)						
                                if (lblAmaSymbolRate.Text.Equals(""))//TVA and FM have no SymbolRate
                                {
                                    displayRecState = DisplayStates.StateDone;
                                    manager1.Start(new SlaveThreadStart(sendMeasRCRequest), agentSettings);
                                }
                                else
                                {
                                    // Lock handling shared by the digital paths. If NotLockedYet,
                                    // the step waits and stays. LOCK clears laststateisunlocked
                                    // and advances. Any other text (NOLO) waits, and advances only
                                    // if the previous reading was also unlocked. For example:
                                    // first NOLO with the flag false stays in State2 and sets the
                                    // flag; a second NOLO sees the flag and moves to State3.
                                    if (NotLockedYet())
                                    {
                                        // Thread.Sleep blocks the thread that called this method
                                        // for DEFAULTDISCOVERYTIMEOUT before the request is sent
                                        // again.
                                        Thread.Sleep(DEFAULTDISCOVERYTIMEOUT);
                                        displayRecState = DisplayStates.State2;
                                    }
                                    else if (lblAmaState.Text.Equals("LOCK"))
                                    {
                                        laststateisunlocked = false;
                                        displayRecState = DisplayStates.State3;
                                    }
                                    else // lblAmaState.Text.Equals("NOLO") -> state2 (mit unlocked-flag)
                                    {
                                        Thread.Sleep(DEFAULTDISCOVERYTIMEOUT);
                                        if (laststateisunlocked)
                                        {
                                            displayRecState = DisplayStates.State3;
                                        }
                                        else
                                        {
                                            displayRecState = DisplayStates.State2;
                                        }
                                        laststateisunlocked = true;
                                    }
                                    // Whichever of the three lock branches ran, the digital
                                    // request is sent again here, so the next call has a new reply
                                    // to look at.
                                    manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                                }
                            }
                            else if (measParamsVM.Range.Equals(m_ResourceManager.GetString(AmaRange.Keys[4])))
                            { //EMI -> FMs.Length==11 ... => no more Request (all directly)
                                // A single further EMI request finishes EMI, so the state goes
                                // straight to StateDone.
                                displayRecState = DisplayStates.StateDone;
                                manager1.Start(new SlaveThreadStart(sendMeasEMIRequest), agentSettings);
                            }
                            else if (measParamsVM.Range.Equals(m_ResourceManager.GetString(AmaRange.Keys[5])))
                            { //DAB -> FMs.Length==14 => state3						
                                // DAB uses the same three-way lock handling as the
                                // RF-characteristic branch. Two NOLO readings in a row, or one
                                // LOCK, move it to State3.
                                if (NotLockedYet())
                                {
                                    Thread.Sleep(DEFAULTDISCOVERYTIMEOUT);
                                    displayRecState = DisplayStates.State2;
                                }
                                else if (lblAmaState.Text.Equals("LOCK"))
                                {
                                    laststateisunlocked = false;
                                    displayRecState = DisplayStates.State3;
                                }
                                else //NOLO
                                {
                                    Thread.Sleep(DEFAULTDISCOVERYTIMEOUT);
                                    if (laststateisunlocked)
                                    {
                                        displayRecState = DisplayStates.State3;
                                    }
                                    else
                                    {
                                        displayRecState = DisplayStates.State2;
                                    }
                                    laststateisunlocked = true;
                                }
                                manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                            }
                            else if (RangeIsTV(measParamsVM))//TV-Measurement
                            {
                                if (ModeIsAnalog(measParamsVM))////Analog	
                                {
                                    // Analog TV has no NOLO retry. Any state other than
                                    // not-yet-locked advances to State3 at once, without a pause,
                                    // and laststateisunlocked is left as it was.
                                    if (NotLockedYet())
                                    {
                                        displayRecState = DisplayStates.State2;
                                    }
                                    else
                                    {
                                        displayRecState = DisplayStates.State3;
                                    }
                                    if (SoundCarrierIsNicam(measParamsVM))
                                    {
                                        manager1.Start(new SlaveThreadStart(sendMeasTVANicamRequest), agentSettings);
                                    }
                                    else if (SoundCarrierIsSC1OrSC2(measParamsVM))
                                    {
                                        manager1.Start(new SlaveThreadStart(sendMeasTVARequest), agentSettings);
                                    }
                                    else
                                    {
                                        manager1.Start(new SlaveThreadStart(sendMeasTVARequest), agentSettings);//just in case a wrong Soundcarrier has been saved
                                    }
                                }
                                else if (ModeIsDigital(measParamsVM))//Digital
                                {
                                    // Digital TV follows the same wait, LOCK and double-NOLO rule
                                    // as above, always resending sendMeasDRequest.
                                    if (NotLockedYet())
                                    {
                                        Thread.Sleep(DEFAULTDISCOVERYTIMEOUT);
                                        displayRecState = DisplayStates.State2;
                                    }
                                    else if (lblAmaState.Text.Equals("LOCK"))
                                    {
                                        laststateisunlocked = false;
                                        displayRecState = DisplayStates.State3;
                                    }
                                    else
                                    {
                                        Thread.Sleep(DEFAULTDISCOVERYTIMEOUT);
                                        if (laststateisunlocked)
                                        {
                                            displayRecState = DisplayStates.State3;
                                        }
                                        else
                                        {
                                            displayRecState = DisplayStates.State2;
                                        }
                                        laststateisunlocked = true;
                                    }
                                    manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                                }
                            }
                            else if (RangeIsSAT(measParamsVM))//SAT-Measurement
                            {
                                if (ModeIsAnalog(measParamsVM))//Analog
                                {
                                    // For analog SAT, the next step after lock is already
                                    // StateDone, so analog SAT never enters State3.
                                    if (NotLockedYet())
                                    {
                                        displayRecState = DisplayStates.State2;
                                    }
                                    else
                                    {
                                        displayRecState = DisplayStates.StateDone;
                                    }
                                    manager1.Start(new SlaveThreadStart(sendMeasSatARequest), agentSettings);
                                }
                                else if (ModeIsDigital(measParamsVM))//Digital
                                {
                                    // Digital SAT uses the shared lock rule. Its later states pick
                                    // the SAT-specific request once locked.
                                    if (NotLockedYet())
                                    {
                                        Thread.Sleep(DEFAULTDISCOVERYTIMEOUT);
                                        displayRecState = DisplayStates.State2;
                                    }
                                    else if (lblAmaState.Text.Equals("LOCK"))
                                    {
                                        laststateisunlocked = false;
                                        displayRecState = DisplayStates.State3;
                                    }
                                    else
                                    {
                                        Thread.Sleep(DEFAULTDISCOVERYTIMEOUT);
                                        if (laststateisunlocked)
                                        {
                                            displayRecState = DisplayStates.State3;
                                        }
                                        else
                                        {
                                            displayRecState = DisplayStates.State2;
                                        }
                                        laststateisunlocked = true;
                                    }
                                    manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                                }
                            }
                            else
                            {
                                // Unknown ranges restart with a start request and keep State2.
                                sendStartRequest(agentSettings);
                            }
                            break;
                        case DisplayStates.State3:
                            // State3 handles only TV, SAT, DAB and RF characteristic. Any other
                            // range gets a start request and stays in State3.
                            if (RangeIsTV(measParamsVM))//TV-Measurement
                            {
                                if (ModeIsAnalog(measParamsVM))////Analog
                                { //Meas sends FMs.Length==6 => no more requests
                                    // Analog TV finishes here once lock is reported. While
                                    // NotLockedYet holds, it stays in State3 and repeats the same
                                    // sound-carrier request.
                                    if (NotLockedYet())
                                    {
                                        displayRecState = DisplayStates.State3;
                                    }
                                    else
                                    {
                                        displayRecState = DisplayStates.StateDone;
                                    }
                                    if (SoundCarrierIsNicam(measParamsVM))
                                    {
                                        manager1.Start(new SlaveThreadStart(sendMeasTVANicamRequest), agentSettings);
                                    }
                                    else if (SoundCarrierIsSC1OrSC2(measParamsVM))
                                    {
                                        manager1.Start(new SlaveThreadStart(sendMeasTVARequest), agentSettings);
                                    }
                                    else
                                    {
                                        manager1.Start(new SlaveThreadStart(sendMeasTVARequest), agentSettings);//just in case a wrong Soundcarrier has been saved
                                    }
                                }
                                else if (ModeIsDigital(measParamsVM))//Digital
                                { //TVD -> FMs.Length===17 => state4/StateDone
                                    // While NotLockedYet holds, the digital request is resent and
                                    // State3 is kept, with no pause and no change to
                                    // laststateisunlocked.
                                    if (NotLockedYet())
                                    {
                                        manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                                    }
                                    else
                                    {
                                        // Only DVB-T and DVB-C/DOCSIS modes are handled. Another
                                        // digital TV mode that is locked sends nothing and stays
                                        // in State3.
                                        if (ModeIsDVBT(measParamsVM))
                                        {
                                            if (lblAmaState.Text.Equals("LOCK"))
                                            {
                                                // After LOCK, a single-measurement recording ends
                                                // here, while a multi-measurement recording goes on
                                                // to State4 for DVB-T.
                                                if (recordingView.onlyOneMeasurement)
                                                {
                                                    displayRecState = DisplayStates.StateDone;
                                                }
                                                else
                                                {
                                                    displayRecState = DisplayStates.State4;
                                                }
                                                laststateisunlocked = false;
                                                manager1.Start(new SlaveThreadStart(sendMeasDVBTRequest), agentSettings);
                                            }
                                            else // lblAmaState.Text.Equals("NOLO") -> state3 (mit unlocked-flag)
                                            {
                                                // NOLO waits and needs a second NOLO in a row before
                                                // moving on. For example: flag false gives State3
                                                // and sets the flag; the next NOLO finds the flag
                                                // true and gives State4.
                                                Thread.Sleep(DEFAULTDISCOVERYTIMEOUT);
                                                if (laststateisunlocked)
                                                {
                                                    displayRecState = DisplayStates.State4;
                                                }
                                                else
                                                {
                                                    displayRecState = DisplayStates.State3;
                                                }
                                                laststateisunlocked = true;
                                                manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                                            }
                                        }
                                        else if (ModeIsDVBCOrDOCSIS(measParamsVM))
                                        {
                                            // DVB-C and DOCSIS skip State4. LOCK leads to State5,
                                            // or to StateDone for a single measurement, and two
                                            // NOLO readings also lead to State5.
                                            if (lblAmaState.Text.Equals("LOCK"))
                                            {
                                                if (recordingView.onlyOneMeasurement)
                                                {
                                                    displayRecState = DisplayStates.StateDone;
                                                }
                                                else
                                                {
                                                    displayRecState = DisplayStates.State5;
                                                }
                                                laststateisunlocked = false;
                                                // The DOCSIS variant is chosen by comparing Mode
                                                // with the raw AmaDVBStandard values. Any other mode
                                                // in this group is treated as DVB-C.
                                                if (measParamsVM.Mode.Equals(AmaDVBStandard.Values[4]))//USDOC
                                                {
                                                    manager1.Start(new SlaveThreadStart(sendMeasUSDOCRequest), agentSettings);
                                                }
                                                else if (measParamsVM.Mode.Equals(AmaDVBStandard.Values[5]))//EUDOC
                                                {
                                                    manager1.Start(new SlaveThreadStart(sendMeasEUDOCRequest), agentSettings);
                                                }
                                                else //DVBC
                                                {
                                                    manager1.Start(new SlaveThreadStart(sendMeasDVBCRequest), agentSettings);
                                                }
                                            }
                                            else // lblAmaState.Text.Equals("NOLO") -> state3 (mit unlocked-flag)
                                            {
                                                Thread.Sleep(DEFAULTDISCOVERYTIMEOUT);
                                                if (laststateisunlocked)
                                                {
                                                    displayRecState = DisplayStates.State5;
                                                }
                                                else
                                                {
                                                    displayRecState = DisplayStates.State3;
                                                }
                                                laststateisunlocked = true;
                                                manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (RangeIsSAT(measParamsVM))//SAT-Measurement
                            {
                                // The not-yet-locked test comes before the mode test, so analog
                                // SAT also gets a digital request while unlocked. Locked analog
                                // SAT matches no branch, and State3 stays without a request.
                                if (NotLockedYet())
                                {
                                    manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                                }
                                else if (ModeIsDigital(measParamsVM))//Digital (analog problematisch: FMs.Length==6!)
                                { //SAT-D -> FMs.Length===17 => displayRecState = StateDone								
                                    if (lblAmaState.Text.Equals("LOCK"))
                                    {
                                        // A LOCK that follows an unlocked reading stays in State3
                                        // for one more confirming reading. Only a LOCK after a
                                        // LOCK moves on, to StateDone or to State5.
                                        if (laststateisunlocked)
                                        {
                                            displayRecState = DisplayStates.State3;
                                        }
                                        else
                                        {
                                            if (recordingView.onlyOneMeasurement)
                                            {
                                                displayRecState = DisplayStates.StateDone;
                                            }
                                            else
                                            {
                                                displayRecState = DisplayStates.State5;    //state4 if we want Satvoyager	
                                            }
                                        }

                                        laststateisunlocked = false;
                                        manager1.Start(new SlaveThreadStart(sendMeasSatDRequest), agentSettings);
                                    }
                                    else // lblAmaState.Text.Equals("NOLO") -> state3 (mit unlocked-flag)
                                    {
                                        Thread.Sleep(4000);//Zeit, da Locking bis zu 5sec dauern kann; ausprobiert
                                        // Here a second NOLO in a row moves to State4, not State5,
                                        // after the longer fixed pause of 4000 ms.
                                        if (laststateisunlocked)
                                        {
                                            displayRecState = DisplayStates.State4;
                                        }
                                        else
                                        {
                                            displayRecState = DisplayStates.State3;
                                        }
                                        laststateisunlocked = true;
                                        manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                                    }

                                }
                            }
                            else if (RangeIsDAB(measParamsVM))//DAB
                            {
                                // DAB resends the digital request while unlocked, without a pause.
                                // After LOCK it switches to the DAB request and goes to State4, or
                                // to StateDone for a single measurement.
                                if (NotLockedYet())
                                {
                                    manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                                }
                                else if (lblAmaState.Text.Equals("LOCK"))//DAB -> FMs.Length==14 => state4/StateDone
                                {
                                    if (recordingView.onlyOneMeasurement)
                                    {
                                        displayRecState = DisplayStates.StateDone;
                                    }
                                    else
                                    {
                                        displayRecState = DisplayStates.State4;
                                    }
                                    laststateisunlocked = false;
                                    manager1.Start(new SlaveThreadStart(sendMeasDABRequest), agentSettings);
                                }
                                else // lblAmaState.Text.Equals("NOLO") -> state3 (mit unlocked-flag)
                                {
                                    // Two NOLO readings in a row move DAB on to State4. A single
                                    // NOLO stays in State3 and sets the flag.
                                    Thread.Sleep(DEFAULTDISCOVERYTIMEOUT);
                                    if (laststateisunlocked)
                                    {
                                        displayRecState = DisplayStates.State4;
                                    }
                                    else
                                    {
                                        displayRecState = DisplayStates.State3;
                                    }
                                    laststateisunlocked = true;
                                    manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                                }
                            }
                            else if (RangeIsRC(measParamsVM))
                            {
                                // RF characteristic continues only for the DVB-C, J83B and PRBS
                                // modes; any other mode sends nothing here. NotLockedYet is not
                                // consulted, so any lblAmaState text other than LOCK takes the
                                // NOLO path.
                                if (ModeIsDVBCOrJ83BOrPRBS(measParamsVM))
                                {
                                    if (lblAmaState.Text.Equals("LOCK"))
                                    {
                                        if (recordingView.onlyOneMeasurement)
                                        {
                                            displayRecState = DisplayStates.StateDone;
                                        }
                                        else
                                        {
                                            displayRecState = DisplayStates.State5;
                                        }
                                        laststateisunlocked = false;
                                        // The request is chosen by comparing Mode with the raw
                                        // AmaDVBStandard values at indexes 7, 2 and 9. A mode that
                                        // matches none of them sends nothing, even though the
                                        // state has already changed.
                                        if (measParamsVM.Mode.Equals(AmaDVBStandard.Values[7]))//J83B
                                        {
                                            manager1.Start(new SlaveThreadStart(sendMeasJ83BRequest), agentSettings);
                                        }
                                        else if (measParamsVM.Mode.Equals(AmaDVBStandard.Values[2]))//DVBC
                                        {
                                            manager1.Start(new SlaveThreadStart(sendMeasDVBCRequest), agentSettings);
                                        }
                                        else if (measParamsVM.Mode.Equals(AmaDVBStandard.Values[9]))//PRBS
                                        {
                                            manager1.Start(new SlaveThreadStart(sendMeasPRBSRequest), agentSettings);
                                        }
                                    }
                                    else // lblAmaState.Text.Equals("NOLO") -> state3 (mit unlocked-flag)
                                    {
                                        Thread.Sleep(DEFAULTDISCOVERYTIMEOUT);
                                        if (laststateisunlocked)
                                        {
                                            displayRecState = DisplayStates.State5;
                                        }
                                        else
                                        {
                                            displayRecState = DisplayStates.State3;
                                        }
                                        laststateisunlocked = true;
                                        manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                                    }
                                }
                            }
                            else
                            {
                                // Ranges without a State3 branch restart with a start request and
                                // keep State3.
                                sendStartRequest(agentSettings);
                            }
                            break;
                        // In State4 the not-yet-locked test comes first for every range, and it
                        // resends the digital request without changing the state.
                        case DisplayStates.State4:
                            if (NotLockedYet())
                            {
                                manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                            }
                            else if (RangeIsTV(measParamsVM))//TV-Measurement
                            {
                                if (ModeIsDigital(measParamsVM))//Digital sendet FMs.Length===17 => StateDone
                                {
                                    if (ModeIsDVBT(measParamsVM))
                                    {
                                        // The flag rule is reversed here compared with State3. A
                                        // LOCK right after an unlocked reading stays in State4,
                                        // and two LOCK readings in a row move to State5. For
                                        // example: NOLO with flag false stays in State4 and sets
                                        // the flag; the next LOCK stays in State4 and clears it; a
                                        // further LOCK gives State5.
                                        if (lblAmaState.Text.Equals("LOCK"))
                                        {
                                            if (laststateisunlocked)
                                            {
                                                displayRecState = DisplayStates.State4;
                                            }
                                            else
                                            {
                                                displayRecState = DisplayStates.State5;
                                            }
                                            laststateisunlocked = false;
                                            manager1.Start(new SlaveThreadStart(sendMeasDVBTRequest), agentSettings);
                                        }
                                        else // lblAmaState.Text.Equals("NOLO") -> state4 (mit unlocked-flag)
                                        {
                                            // A NOLO following another NOLO moves to State5, where
                                            // a NOLO ends DVB-T. A first NOLO stays in State4 and
                                            // sets the flag.
                                            Thread.Sleep(DEFAULTDISCOVERYTIMEOUT);
                                            if (laststateisunlocked)
                                            {
                                                displayRecState = DisplayStates.State5;
                                            }
                                            else
                                            {
                                                displayRecState = DisplayStates.State4;
                                            }
                                            laststateisunlocked = true;
                                            manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                                        }
                                    }
                                }
                            }
                            else if (RangeIsSAT(measParamsVM))//SAT-Measurement
                            {
                                if (ModeIsDigital(measParamsVM))//Digital
                                {
                                    // Digital SAT repeats the State4 rule with sendMeasSatDRequest
                                    // once locked. Analog SAT and non-DVB-T digital TV have no
                                    // State4 branch and send nothing.
                                    if (lblAmaState.Text.Equals("LOCK"))
                                    {
                                        if (laststateisunlocked)
                                        {
                                            displayRecState = DisplayStates.State4;
                                        }
                                        else
                                        {
                                            displayRecState = DisplayStates.State5;
                                        }
                                        laststateisunlocked = false;
                                        manager1.Start(new SlaveThreadStart(sendMeasSatDRequest), agentSettings);
                                    }
                                    else // lblAmaState.Text.Equals("NOLO") -> state4 (mit unlocked-flag)
                                    {
                                        Thread.Sleep(DEFAULTDISCOVERYTIMEOUT);
                                        if (laststateisunlocked)
                                        {
                                            displayRecState = DisplayStates.State5;
                                        }
                                        else
                                        {
                                            displayRecState = DisplayStates.State4;
                                        }
                                        laststateisunlocked = true;
                                        manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                                    }
                                }
                            }
                            else if (RangeIsDAB(measParamsVM))//DAB
                            {
                                // DAB in State4 skips NotLockedYet handling only because the
                                // State4 test above already caught it. It then applies the same
                                // reversed LOCK/NOLO rule with the DAB request.
                                if (lblAmaState.Text.Equals("LOCK"))//DAB -> FMs.Length==14 => state4/StateDone
                                {
                                    if (laststateisunlocked)
                                    {
                                        displayRecState = DisplayStates.State4;
                                    }
                                    else
                                    {
                                        displayRecState = DisplayStates.State5;
                                    }
                                    laststateisunlocked = false;
                                    manager1.Start(new SlaveThreadStart(sendMeasDABRequest), agentSettings);
                                }
                                else // lblAmaState.Text.Equals("NOLO") -> state4 (mit unlocked-flag)
                                {
                                    Thread.Sleep(DEFAULTDISCOVERYTIMEOUT);
                                    if (laststateisunlocked)
                                    {
                                        displayRecState = DisplayStates.State5;
                                    }
                                    else
                                    {
                                        displayRecState = DisplayStates.State4;
                                    }
                                    laststateisunlocked = true;
                                    manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                                }
                            }
                            else
                            {
                                // Ranges without a State4 branch restart with a start request and
                                // keep State4.
                                sendStartRequest(agentSettings);
                            }
                            break;
                        // State5 is the last measuring state. A LOCK after an unlocked reading
                        // sends a locked-variant request and stays. A LOCK after a LOCK sends the
                        // final request and ends. A NOLO ends the measurement immediately and
                        // clears its labels.
                        case DisplayStates.State5:
                            if (NotLockedYet())
                            {
                                manager1.Start(new SlaveThreadStart(sendMeasDRequest), agentSettings);
                            }
                            else if (RangeIsTV(measParamsVM))//TV-Measurement
                            {
                                if (ModeIsDigital(measParamsVM))//Digital
                                {
                                    if (ModeIsDVBT(measParamsVM))
                                    {
                                        if (lblAmaState.Text.Equals("LOCK"))//DVB-T will never reach here, because unlocking will set next step to DVBT-unlocked
                                        {
                                            if (laststateisunlocked)
                                            {
                                                displayRecState = DisplayStates.State5;
                                                // The locked request is called directly with
                                                // agentSettings, not passed to manager1.Start, so it
                                                // runs on the thread that called this method.
                                                sendDVBTLockedRequest(agentSettings);
                                            }
                                            else
                                            {
                                                displayRecState = DisplayStates.StateDone;
                                                manager1.Start(new SlaveThreadStart(sendMeasDVBTRequest), agentSettings);
                                            }
                                            laststateisunlocked = false;
                                        }
                                        else // lblAmaState.Text.Equals("NOLO") -> TVD is done
                                        {
                                            // On NOLO, the DVB-T values are blanked so that no
                                            // values from a locked reading remain on display. The
                                            // state is set to StateDone before the recursive call.
                                            displayRecState = DisplayStates.StateDone;
                                            laststateisunlocked = true;
                                            lblAmaMER.Text = "";
                                            lblAmaPreBER.Text = "";
                                            lblAmaPostBER.Text = "";
                                            lblAmaPE.Text = "";
                                            lblAmaRemoteSupplyCurrent.Text = "";
                                            lblAmaModulation.Text = "";
                                            lblAmaFEC.Text = "";
                                            lblAmaGuardInterval.Text = "";
                                            lblAmaCellID.Text = "";
                                            lblAmaFFT.Text = "";
                                            // The recursive call re-enters this method. With an
                                            // agent still selected and toBeReceived still empty,
                                            // it falls into the StateDone case and writes the
                                            // recording-running status.
                                            updateMeasValsRecordingRequest();
                                        }
                                    }
                                    else if (ModeIsDVBCOrDOCSIS(measParamsVM))
                                    {
                                        if (lblAmaState.Text.Equals("LOCK"))//DVB-C will never reach here, because unlocking will set next step to DVBC-unlocked
                                        {
                                            if (laststateisunlocked)
                                            {
                                                displayRecState = DisplayStates.State5;
                                                // The locked variant follows the same USDOC, EUDOC
                                                // and DVB-C choice as the normal request below.
                                                if (measParamsVM.Mode.Equals(AmaDVBStandard.Values[4]))//USDOC
                                                {
                                                    sendUSDOCLockedRequest(agentSettings);
                                                }
                                                else if (measParamsVM.Mode.Equals(AmaDVBStandard.Values[5]))//EUDOC
                                                {
                                                    sendEUDOCLockedRequest(agentSettings);
                                                }
                                                else //DVBC
                                                {
                                                    sendDVBCLockedRequest(agentSettings);
                                                }
                                            }
                                            else
                                            {
                                                displayRecState = DisplayStates.StateDone;
                                                if (measParamsVM.Mode.Equals(AmaDVBStandard.Values[4]))//USDOC
                                                {
                                                    manager1.Start(new SlaveThreadStart(sendMeasUSDOCRequest), agentSettings);
                                                }
                                                else if (measParamsVM.Mode.Equals(AmaDVBStandard.Values[5]))//EUDOC
                                                {
                                                    manager1.Start(new SlaveThreadStart(sendMeasEUDOCRequest), agentSettings);
                                                }
                                                else //DVBC
                                                {
                                                    manager1.Start(new SlaveThreadStart(sendMeasDVBCRequest), agentSettings);
                                                }
                                            }
                                            laststateisunlocked = false;
                                        }
                                        else // lblAmaState.Text.Equals("NOLO") -> TVD is done
                                        {
                                            // For DVB-C and DOCSIS a different set of labels is
                                            // blanked, including lblAmaDocsisDF, lblAmaPJ and
                                            // lblAmaHum, before the same recursive call into
                                            // StateDone.
                                            displayRecState = DisplayStates.StateDone;
                                            laststateisunlocked = true;
                                            lblAmaMER.Text = "";
                                            lblAmaPreBER.Text = "";
                                            lblAmaDocsisDF.Text = "";
                                            lblAmaPE.Text = "";
                                            lblAmaRemoteSupplyCurrent.Text = "";
                                            lblAmaPJ.Text = "";
                                            lblAmaHum.Text = "";
                                            updateMeasValsRecordingRequest();

                                        }
                                    }
                                }
                            }
                            else if (RangeIsSAT(measParamsVM))//SAT-Measurement
                            {
                                if (ModeIsDigital(measParamsVM))//Digital
                                {
                                    // Digital SAT has no locked-variant request. A LOCK after
                                    // unlocked repeats sendMeasSatDRequest in State5, and a LOCK
                                    // after LOCK sends it once more and ends.
                                    if (lblAmaState.Text.Equals("LOCK"))
                                    {
                                        if (laststateisunlocked)
                                        {
                                            displayRecState = DisplayStates.State5;
                                        }
                                        else
                                        {
                                            displayRecState = DisplayStates.StateDone;
                                        }
                                        laststateisunlocked = false;
                                        manager1.Start(new SlaveThreadStart(sendMeasSatDRequest), agentSettings);
                                    }
                                    else // lblAmaState.Text.Equals("NOLO") -> SatD is done
                                    {
                                        displayRecState = DisplayStates.StateDone;
                                        laststateisunlocked = true;
                                        // On NOLO, the SAT values are blanked and a DVB-S2 request
                                        // is sent directly before the recursive call moves the
                                        // display to the running status.
                                        lblAmaMER.Text = "";
                                        lblAmaPreBER.Text = "";
                                        lblAmaPostBER.Text = "";
                                        lblAmaPE.Text = "";
                                        lblAmaFEC.Text = "";
                                        lblAmaFrequencyOffset.Text = "";
                                        sendDVBS2Request(agentSettings);//sendings DVB-S2 request for measuring bit rate
                                        updateMeasValsRecordingRequest();
                                    }
                                }
                            }
                            else if (RangeIsDAB(measParamsVM))//DAB
                            {
                                if (lblAmaState.Text.Equals("LOCK"))//DAB -> FMs.Length==14 => state4/StateDone
                                {
                                    // DAB in State5 mirrors DVB-T: a LOCK after unlocked sends the
                                    // DAB locked request and stays, and a LOCK after LOCK sends
                                    // the DAB request and ends.
                                    if (laststateisunlocked)
                                    {
                                        displayRecState = DisplayStates.State5;
                                        sendDABLockedRequest(agentSettings);
                                    }
                                    else
                                    {
                                        displayRecState = DisplayStates.StateDone;
                                        manager1.Start(new SlaveThreadStart(sendMeasDABRequest), agentSettings);
                                    }
                                    laststateisunlocked = false;
                                }
                                else // lblAmaState.Text.Equals("NOLO") -> state5 is DAB is done
                                {
                                    displayRecState = DisplayStates.StateDone;
                                    laststateisunlocked = true;
                                    lblAmaMER.Text = "";
                                    lblAmaPreBER.Text = "";
                                    lblAmaPostBER.Text = "";
                                    lblAmaPE.Text = "";
                                    lblAmaRemoteSupplyCurrent.Text = "";
                                    lblAmaModulation.Text = "";
                                    lblAmaFEC.Text = "";
                                    lblAmaGuardInterval.Text = "";
                                    lblAmaCellID.Text = "";
                                    lblAmaFFT.Text = "";
                                    updateMeasValsRecordingRequest();
                                }
                            }
                            else if (RangeIsRC(measParamsVM))
                            {
                                if (ModeIsDVBCOrJ83BOrPRBS(measParamsVM))
                                {
                                    // As in State3, RF characteristic does not use NotLockedYet
                                    // here, so any text other than LOCK ends the measurement.
                                    if (lblAmaState.Text.Equals("LOCK"))
                                    {
                                        if (laststateisunlocked)
                                        {
                                            displayRecState = DisplayStates.State5;

                                            // The locked-variant request is chosen by the same
                                            // mode indexes 7, 2 and 9 as the normal requests in
                                            // the else branch below.
                                            if (measParamsVM.Mode.Equals(AmaDVBStandard.Values[7]))//J83B
                                            {
                                                sendUSDOCLockedRequest(agentSettings);
                                            }
                                            else if (measParamsVM.Mode.Equals(AmaDVBStandard.Values[2]))//DVBC
                                            {
                                                sendDVBCLockedRequest(agentSettings);
                                            }
                                            else if (measParamsVM.Mode.Equals(AmaDVBStandard.Values[9]))//PRBS
                                            {
                                                sendPRBSLockedRequest(agentSettings);
                                            }
                                        }
                                        else
                                        {
                                            displayRecState = DisplayStates.StateDone;
                                            if (measParamsVM.Mode.Equals(AmaDVBStandard.Values[7]))//J83B
                                            {
                                                manager1.Start(new SlaveThreadStart(sendMeasJ83BRequest), agentSettings);
                                            }
                                            else if (measParamsVM.Mode.Equals(AmaDVBStandard.Values[2]))//DVBC
                                            {
                                                manager1.Start(new SlaveThreadStart(sendMeasDVBCRequest), agentSettings);
                                            }
                                            else if (measParamsVM.Mode.Equals(AmaDVBStandard.Values[9]))//PRBS
                                            {
                                                manager1.Start(new SlaveThreadStart(sendMeasPRBSRequest), agentSettings);
                                            }
                                        }
                                        laststateisunlocked = false;
                                    }
                                    else // lblAmaState.Text.Equals("NOLO") -> STVD is done
                                    {
                                        // On NOLO, the same labels as on the DVB-C/DOCSIS path are
                                        // blanked before recursing into StateDone.
                                        displayRecState = DisplayStates.StateDone;
                                        laststateisunlocked = true;
                                        lblAmaMER.Text = "";
                                        lblAmaPreBER.Text = "";
                                        lblAmaDocsisDF.Text = "";
                                        lblAmaPE.Text = "";
                                        lblAmaRemoteSupplyCurrent.Text = "";
                                        lblAmaPJ.Text = "";
                                        lblAmaHum.Text = "";
                                        updateMeasValsRecordingRequest();
                                    }
                                }
                            }
                            else
                            {
                                // Ranges without a State5 branch restart with a start request and
                                // keep State5.
                                sendStartRequest(agentSettings);
                            }
                            break;
                        case DisplayStates.StateDone:
                            // The status text is the localized running message followed by the
                            // recording start time, written as a short date, a space, a long time
                            // and a closing period. No request is sent, so later calls in
                            // StateDone only rewrite this text.
                            sbMngrStatus.Text = m_ResourceManager.GetString("State_RecordingRunning") + recordingHandler.RecDataContext.StartTime.ToShortDateString() + " " + recordingHandler.RecDataContext.StartTime.ToLongTimeString() + ".";
                            // displayState is set here as well; displayRecState already holds
                            // StateDone and keeps it until something else resets it.
                            displayState = DisplayStates.StateDone;
                            break;
                    }
                }
            }

        }
        /// <summary>
        /// DVB-T is recognized by two standards whose localized display texts are first turned into
        /// their saved form with AmaDVBStandard.SaveElement, so Mode must hold the saved form, not
        /// the display text. A null Mode throws.
        /// </summary>
        private static bool ModeIsDVBT(MeasurementParametersViewModel measurementparams)
        {
            return (measurementparams.Mode.Equals(AmaDVBStandard.SaveElement(m_ResourceManager.GetString(AmaDVBStandard.Keys[3]))) || measurementparams.Mode.Equals(AmaDVBStandard.SaveElement(m_ResourceManager.GetString(AmaDVBStandard.Keys[6]))));
        }
        /// <summary>
        /// Only DVB-C is passed through SaveElement. The two DOCSIS entries are compared with their
        /// raw AmaDVBStandard values, and the callers compare them the same raw way when choosing
        /// the USDOC or EUDOC request.
        /// </summary>
        private static bool ModeIsDVBCOrDOCSIS(MeasurementParametersViewModel measurementparams)
        {
            return (measurementparams.Mode.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[2])) || measurementparams.Mode.Equals(AmaDVBStandard.Values[5]) || measurementparams.Mode.Equals(AmaDVBStandard.Values[4]));
        }
        /// <summary>
        /// This groups the three standards that RF characteristic measures. DVB-C is normalized
        /// with SaveElement, while J83B and PRBS are compared raw, as the request choice in the
        /// callers does.
        /// </summary>
        private static bool ModeIsDVBCOrJ83BOrPRBS(MeasurementParametersViewModel measurementparams)
        {
            return (measurementparams.Mode.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[2])) || measurementparams.Mode.Equals(AmaDVBStandard.Values[7]) || measurementparams.Mode.Equals(AmaDVBStandard.Values[9]));
        }
        /// <summary>
        /// This is a substring test against the name of the D member, not an equality test. Any
        /// Mode containing that text counts as digital, so a Mode can pass both this and
        /// ModeIsAnalog. Callers test analog first and use else-if, so such a Mode takes the analog
        /// path.
        /// </summary>
        private static bool ModeIsDigital(MeasurementParametersViewModel measurementparams)
        {
            return measurementparams.Mode.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString());
        }
        /// <summary>
        /// Like ModeIsDigital, this is a substring test against the name of the A member of
        /// amaAnaDigsDisplayed.
        /// </summary>
        private static bool ModeIsAnalog(MeasurementParametersViewModel measurementparams)
        {
            return measurementparams.Mode.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString());
        }
        /// <summary>
        /// SoundCarrier is stored as localized display text, so it must equal the resource string
        /// for the current culture. A carrier matching neither key nor NICAM still gets the SC1/SC2
        /// request through the callers' else branch.
        /// </summary>
        private static bool SoundCarrierIsSC1OrSC2(MeasurementParametersViewModel measurementparams)
        {
            return (measurementparams.SoundCarrier.Equals(m_ResourceManager.GetString(AmaSoundCarrierTV.Keys[0])) || measurementparams.SoundCarrier.Equals(m_ResourceManager.GetString(AmaSoundCarrierTV.Keys[1])));
        }
        /// <summary>
        /// NICAM is matched on its own localized key and takes precedence over the SC1/SC2 check in
        /// every caller.
        /// </summary>
        private static bool SoundCarrierIsNicam(MeasurementParametersViewModel measurementparams)
        {
            return measurementparams.SoundCarrier.Equals(m_ResourceManager.GetString(AmaSoundCarrierTV.Keys[2]));
        }
        /// <summary>
        /// Unlike the other range tests, which compare Range inline, SAT is matched through this
        /// helper against the localized text of the first AmaRange key.
        /// </summary>
        private static bool RangeIsSAT(MeasurementParametersViewModel measurementparams)
        {
            return (measurementparams.Range.Equals(m_ResourceManager.GetString(AmaRange.Keys[0])));
        }
    }//frmMain
}
