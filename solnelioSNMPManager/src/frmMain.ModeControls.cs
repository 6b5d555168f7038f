/*
 * Drives remote control of a receiver agent over SNMP. sendControl turns one element's value into
 * an SNMP set and hands it to manager1, optionally followed by a get that reads values back, while
 * StartManager and StopManager open and close the manager's listening endpoint. showError is the
 * shared error path: besides showing a message it resets displayed values, pending replies,
 * control texts and the receiver mode, and the showmessagebox flag keeps more than one box from
 * opening at a time. The create*Controls methods set which input controls are visible. The mode
 * layouts set the general, LNB and Unicable panels, and the LNB, DiSEqC and Unicable methods
 * adjust only the LNB and Unicable sub-controls on top of them.
 */
using System;
using System.Diagnostics; // for trace
using System.Text;
using System.Windows.Forms;
using System.Reflection; //for assembly re. version handling
using System.IO; //for path re. save/read
using System.Net; // IPAddress
using System.Xml; // Xml files re. saving/loading
using System.Xml.XPath; // Xml documents re. saving/loading
using Dart.Snmp; // Simple Network Management Protocol Library.
using solnelio.Mib;
using System.Resources;
using solnelio.AmaElements;
using System.Diagnostics.Contracts;

using UndoRedoBySeralization;

namespace solnelio.SNMPManager
{
    public partial class frmMain : Form, UndoRedoBySeralization.IRowPoolOwner
    {

        /// <summary>
        /// Sends one element's value to the selected agent as an SNMP set and, when sendRequest is
        /// true, then starts a get of the agent's values. Both requests go through manager1.Start
        /// with a callback and a state object; this method only prepares and starts them. Without a
        /// selected agent it throws an Exception whose message is the text
        /// "Error_SelectAgentFirst", so callers must be ready to catch it.
        /// </summary>
        internal void sendControl(Mib.Mib.NodeName name, AmaElements.IAmaElement element, bool sendRequest)
        {
            if (lbxAgents.SelectedIndex > -1)
            {
                // The refresh timer is stopped first so periodic polling does not run alongside
                // the set and read-back started below; nothing in this method restarts it.
                stopRefreshValuesTimer();
                // Only the first selected item is used, so with several agents selected the
                // command goes to just one of them.
                AgentSettings selectedAgent = (AgentSettings)lbxAgents.SelectedItems[0];

                // The variable is built from the MIB node name and the element's text form. This
                // call is outside the try block, so a failure here reaches the caller instead of
                // showError.
                Variable setVariable = ((SnmpBase)this.manager1).Mib.CreateVariable(name, element.ToAmaString());
                try
                {
                    //when controlling the device while live recording, the current values should not be
                    //updated, only the control node of the corresponding element should receive the new value;
                    //nor without a read-back, which alone would answer them (Home)
                    if (viewState != ViewStates.LongtermRecording && sendRequest)
                    {
                        updateElements();
                    }
                    // The value is rebuilt as a fresh SNMP simple type of the same kind, parsed
                    // from its own string form. The switch compares only the type's short Name, so
                    // namespaces play no part in choosing the case.
                    Type t = setVariable.Value.GetType();
                    switch (t.Name)
                    {
                        case "OctetString":
                            setVariable.Value = new SimpleType.OctetString(setVariable.Value.ToString());
                            break;
                        case "IpAddress":
                            setVariable.Value = new SimpleType.IpAddress(setVariable.Value.ToString());
                            break;
                        case "Integer":
                            setVariable.Value = new SimpleType.Integer(setVariable.Value.ToString());
                            break;
                        case "TimeTicks":
                            setVariable.Value = new SimpleType.TimeTicks(setVariable.Value.ToString());
                            break;
                        case "Id":
                            setVariable.Value = new SimpleType.Id(setVariable.Value.ToString());
                            break;
                        // Any type name not listed above is sent as an OctetString made from the
                        // value's text, so the agent receives a string rather than the original
                        // type.
                        default:
                            setVariable.Value = new SimpleType.OctetString(setVariable.Value.ToString());
                            break;
                    }

                    // SetObject bundles the target agent and the variable as the single state
                    // argument that doSet receives.
                    SetObject setObj = new SetObject();
                    setObj.Agent = selectedAgent;
                    setObj.Variable = setVariable;

                    //signal send request
                    sbMngrStatus.Text = m_ResourceManager.GetString("State_CmndSentWait");

                    // Controls are disabled before the set starts; re-enabling is done elsewhere,
                    // for example in showError when the current remote user is this user.
                    disableControls();


                    // The set is started before the read-back below, so in this method's order the
                    // get always follows the set.
                    this.manager1.Start(new SlaveThreadStart(doSet), setObj);

                }
                catch (Exception ex)
                {
                    // A failure while converting the value or starting the set is shown here, and
                    // execution then continues to the read-back block, which can therefore still
                    // start after a failed set.
                    showError(ex.Message, "Error During Send");
                }



                // This block is outside the try, so errors from starting the read-back propagate
                // to the caller. It repeats the status text and disableControls so that state
                // holds even when the set branch threw before reaching them.
                if (sendRequest)
                {

                    //signal send request
                    sbMngrStatus.Text = m_ResourceManager.GetString("State_CmndSentWait");

                    disableControls();

                    // The agent's own setting picks the read-back method, sendMultipleRequests or
                    // sendSingleRequest, and each receives the agent as its state.
                    if (selectedAgent.UseMultipleGetRequests)
                    {

                        this.manager1.Start(new SlaveThreadStart(sendMultipleRequests), selectedAgent);
                    }
                    else
                    {

                        this.manager1.Start(new SlaveThreadStart(sendSingleRequest), selectedAgent);                        
                    }

                    
                }
            }
            else
            {
                throw new Exception("Error_SelectAgentFirst");

            }
        }


        /// <summary>
        /// Asks the user for manager options and starts listening for SNMP messages on the chosen
        /// endpoint. Returns true only after the manager has started and timer1 is running. Returns
        /// false when the dialog is cancelled or the start fails, after showing the error. The
        /// sender argument is not used.
        /// </summary>
        private bool StartManager(object sender)
        {

            using frmManagerOptions frmMgrOptions = new frmManagerOptions();

            // Any result other than Cancel goes on with the entered options. The using declaration
            // disposes the dialog when the method returns, on every path including the early
            // returns.
            if (frmMgrOptions.ShowDialog() == DialogResult.Cancel)
            {
                return false;
            }

            // The engine id text is stored as ASCII bytes, so any non-ASCII character becomes a
            // '?' byte. The engine id and event owner are set before Start binds the endpoint.
            try
            {
                ((SnmpBase)this.manager1).AuthoritativeEngine.Id = System.Text.Encoding.ASCII.GetBytes(frmMgrOptions.EngineId);
                eventOwner = frmMgrOptions.EventOwner;
                // Incoming messages are delivered to manager1_MessageReceived. The cast needs the
                // dialog's EndPoint to be an IPEndPoint; otherwise the InvalidCastException is
                // caught below and shown like any other start error.
                this.manager1.Start(new ManagerMessageReceived(this.manager1_MessageReceived), (IPEndPoint)frmMgrOptions.EndPoint, true, null);
            }
            catch (System.Net.Sockets.SocketException socketEx)
            {
                // 10013 (access denied) or 10048 (address in use): a resource hint about the port
                // being in use is added to the message.
                if (socketEx.ErrorCode == 10013 || socketEx.SocketErrorCode == System.Net.Sockets.SocketError.AddressAlreadyInUse)
                {
                    showError(socketEx.Message + ".\r\n\r\n" + m_ResourceManager.GetString("Error_SocketAlreadyInUse1"),
                               "Error Starting Manager");
                }
                else
                {
                    showError(socketEx.Message, "Error Starting Manager");
                }
                // Both socket cases return false, so the caller knows the manager is not
                // listening.
                return false;
            }
            catch (Exception ex)
            {
                showError(ex.Message, "Error Starting Manager");
                return false;
            }

            // timer1 starts only after a successful start, so a failed start leaves it stopped.
            this.timer1.Start();

            return true;
        }

        /// <summary>
        /// Closes the manager and clears the status bar. The sender argument is not used.
        /// </summary>
        private void StopManager(object sender)
        {
            ((SnmpBase)this.manager1).Close();

            // Emptying the status text removes any leftover waiting or command text once the
            // manager is closed.
            sbMngrStatus.Text = "";
        }

        /// <summary>
        /// Shows an error message and then puts the display back into its start state.
        /// showmessagebox is cleared while the box is open, so any call made in that time,
        /// including from messages the modal box keeps pumping, is dropped instead of stacking a
        /// second box.
        /// </summary>
        public void showError(string message, string caption)
        {
            if (showmessagebox)
            {
                showmessagebox = false;
                DialogResult r = MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The reset below runs only after the user has dismissed the box with OK.
                if (r == DialogResult.OK)
                {
                    // Nothing is reset once the display is done or while a long-term recording
                    // runs, so those states keep their values; otherwise the display starts over.
                    if ((displayState != DisplayStates.StateDone) && (viewState != ViewStates.LongtermRecording))
                    {
                        displayState = DisplayStates.Start;

                        clearDisplayedValues();

                        // toBeReceived is cleared so nothing from the failed exchange stays
                        // pending.
                        toBeReceived.Clear();
                        this.ClearStatusText();

                        // The default layout hides every mode-specific control, so the panel looks
                        // as it does before any mode is chosen.
                        createDefaultControls();

                        // Controls are re-enabled only when the current-remote-user label shows
                        // this user's name, so another user's session leaves them disabled.
                        if (this.lblAmaCurrentRemoteUser.Text.Equals(userName.AmaUsername))
                        {
                            enableControls();
                        }

                        //initialize all remote control components with invalid items
                        InitializeRemoteControlComponents();

                        ResetControlTexts();

                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Start;

                        // Only a running automatic tuning in the tuning-memory view moves to
                        // Error; other tuning states are left as they are.
                        if (viewState == ViewStates.TuningMemory && automaticTuningState == AutomaticTuningStates.Running)
                        {
                            automaticTuningState = AutomaticTuningStates.Error;
                        }
                    }
                    // Apart from the display reset, any receiver mode other than measure mode is
                    // switched back to measure mode, and the mode combo box shows that mode's
                    // resource text.
                    if (currentReceiverMode != (int)AmaReceiverMode.amaReceiverModes.RECMODEMEASURE)
                    {
                        if (this.lblAmaCurrentRemoteUser.Text.Equals(userName.AmaUsername))
                        {
                            enableControls();
                        }
                        // currentReceiverMode holds the enum value as an int, so it is compared
                        // and stored through casts.
                        currentReceiverMode = (int)AmaReceiverMode.amaReceiverModes.RECMODEMEASURE;
                        cbReceiverMode.Text = m_ResourceManager.GetString("DeviceMode_Text");
                    }

                    // The flag is restored only here, inside the OK branch, which re-opens the
                    // path for the next error box.
                    showmessagebox = true;

                }
            }
        }
        /// <summary>
        /// Shows a confirmation with OK and Cancel and returns the button chosen. Unlike showError
        /// it has no flag guard and changes no state.
        /// </summary>
        public DialogResult showAssurance(string message, string caption)
        {
            DialogResult r = MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            return r;
        }
        /// <summary>
        /// Informational message with only an OK button; the result is returned unchanged.
        /// </summary>
        public DialogResult showInfo(string message, string caption)
        {
            DialogResult r = MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return r;
        }
        /// <summary>
        /// Yes/No question; callers decide by comparing the returned DialogResult.
        /// </summary>
        public DialogResult showQuestion(string message, string caption)
        {
            DialogResult r = MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return r;
        }
        /// <summary>
        /// Restores the layout shown before a mode is known. The general panel shows range, the
        /// analog/digital selector and frequency, and every mode-specific control, the LNB panel
        /// and the Unicable panel are hidden.
        /// </summary>
        private void createDefaultControls()
        {
            this.SuspendLayout();

            //visibility config for default controls
            this.pnlControlsGeneral.Visible = true;
            this.cbRange.Visible = true;
            this.cbAnaDig.Visible = true;
            this.lblFrequency.Visible = true;
            this.txtFrequency.Visible = true;
            this.cbNorm.Visible = false;
            this.cbChannelTable.Visible = false;
            this.cbChannelType.Visible = false;
            this.cbChannel.Visible = false;
            this.cbHFIF.Visible = false;
            this.cbLOAlignm.Visible = false;
            this.cbDVBStd.Visible = false;
            this.cbModulation.Visible = false;
            this.cbSymbolRate.Visible = false;
            this.lblSC.Visible = false;
            this.cbSCTV.Visible = false;
            this.cbSCSAT.Visible = false;
            this.cbVideoPolarity.Visible = false;
            this.cbDVBTBW.Visible = false;
            this.lblRemoteSupplyVoltage.Visible = false;
            this.cbRemoteSupplyVoltage.Visible = false;
            this.lblReceiverSettings.Visible = false;
            this.cbCRL.Visible = false;
            this.cbAGC.Visible = false;
            this.cbAFC.Visible = false;
            this.cbAnalyzerFreeze.Visible = false;
            this.cbAnalyzerMaxHold.Visible = false;
            this.pnlControlsLNB.Visible = false;
            this.pnlControlsUnicable.Visible = false;
            // Refresh repaints the control panel right away instead of waiting for the next paint
            // message.
            this.pnlControls.Refresh();

            // ResumeLayout(false) skips the immediate layout, and PerformLayout then runs one pass
            // for all the visibility changes made after SuspendLayout.
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Layout with range, frequency and the remote supply voltage selector; unlike the default
        /// layout it hides the analog/digital selector.
        /// </summary>
        private void createFMEMIControls()
        {
            this.pnlControlsGeneral.Visible = true;
            this.cbRange.Visible = true;
            this.cbAnaDig.Visible = false;
            this.lblFrequency.Visible = true;
            this.txtFrequency.Visible = true;
            this.cbNorm.Visible = false;
            this.cbChannelTable.Visible = false;
            this.cbChannelType.Visible = false;
            this.cbChannel.Visible = false;
            this.cbHFIF.Visible = false;
            this.cbLOAlignm.Visible = false;
            this.cbDVBStd.Visible = false;
            this.cbModulation.Visible = false;
            this.cbSymbolRate.Visible = false;
            this.lblSC.Visible = false;
            this.cbSCTV.Visible = false;
            this.cbSCSAT.Visible = false;
            this.cbVideoPolarity.Visible = false;
            this.cbDVBTBW.Visible = false;
            this.lblRemoteSupplyVoltage.Visible = true;
            // SendToBack moves the control to the back of its parent's z-order. Where siblings
            // overlap or are docked, that order decides which one is drawn on top or laid out
            // first, so the mode methods below apply it to the controls they show.
            this.lblRemoteSupplyVoltage.SendToBack();
            this.cbRemoteSupplyVoltage.Visible = true;
            this.cbRemoteSupplyVoltage.SendToBack();
            this.lblReceiverSettings.Visible = false;
            this.cbCRL.Visible = false;
            this.cbAGC.Visible = false;
            this.cbAFC.Visible = false;
            this.cbAnalyzerFreeze.Visible = false;
            this.cbAnalyzerMaxHold.Visible = false;
            this.pnlControlsLNB.Visible = false;
            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }

        /// <summary>
        /// Same as the previous layout plus the DVB standard selector.
        /// </summary>
        private void createRCControls()
        {
            this.pnlControlsGeneral.Visible = true;
            this.cbRange.Visible = true;
            this.cbAnaDig.Visible = false;
            this.lblFrequency.Visible = true;
            this.txtFrequency.Visible = true;
            this.cbNorm.Visible = false;
            this.cbChannelTable.Visible = false;
            this.cbChannelType.Visible = false;
            this.cbChannel.Visible = false;
            this.cbHFIF.Visible = false;
            this.cbLOAlignm.Visible = false;
            this.cbDVBStd.Visible = true;
            this.cbModulation.Visible = false;
            this.cbSymbolRate.Visible = false;
            this.lblSC.Visible = false;
            this.cbSCTV.Visible = false;
            this.cbSCSAT.Visible = false;
            this.cbVideoPolarity.Visible = false;
            this.cbDVBTBW.Visible = false;
            this.lblRemoteSupplyVoltage.Visible = true;
            this.lblRemoteSupplyVoltage.SendToBack();
            this.cbRemoteSupplyVoltage.Visible = true;
            this.cbRemoteSupplyVoltage.SendToBack();
            this.lblReceiverSettings.Visible = false;
            this.cbCRL.Visible = false;
            this.cbAGC.Visible = false;
            this.cbAFC.Visible = false;
            this.cbAnalyzerFreeze.Visible = false;
            this.cbAnalyzerMaxHold.Visible = false;
            this.pnlControlsLNB.Visible = false;
            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }

        /// <summary>
        /// Extends the previous layout with modulation, symbol rate and lblReceiverSettings with
        /// cbCRL and cbAGC.
        /// </summary>
        private void createRCModControls()
        {
            this.pnlControlsGeneral.Visible = true;
            this.cbRange.Visible = true;
            this.cbAnaDig.Visible = false;
            this.lblFrequency.Visible = true;
            this.txtFrequency.Visible = true;
            this.cbNorm.Visible = false;
            this.cbChannelTable.Visible = false;
            this.cbChannelType.Visible = false;
            this.cbChannel.Visible = false;
            this.cbHFIF.Visible = false;
            this.cbLOAlignm.Visible = false;
            this.cbDVBStd.Visible = true;
            this.cbModulation.Visible = true;
            this.cbSymbolRate.Visible = true;
            this.lblSC.Visible = false;
            this.cbSCTV.Visible = false;
            this.cbSCSAT.Visible = false;
            this.cbVideoPolarity.Visible = false;
            this.cbDVBTBW.Visible = false;
            this.lblRemoteSupplyVoltage.Visible = true;
            this.lblRemoteSupplyVoltage.SendToBack();
            this.cbRemoteSupplyVoltage.Visible = true;
            this.cbRemoteSupplyVoltage.SendToBack();
            this.lblReceiverSettings.Visible = true;
            this.cbCRL.Visible = true;
            this.cbAGC.Visible = true;
            this.cbAFC.Visible = false;
            this.cbAnalyzerFreeze.Visible = false;
            this.cbAnalyzerMaxHold.Visible = false;
            this.pnlControlsLNB.Visible = false;
            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }

        /// <summary>
        /// Range, frequency, channel selector and supply voltage; no standard or modulation
        /// controls are shown.
        /// </summary>
        private void createDABControls()
        {
            this.pnlControlsGeneral.Visible = true;
            this.cbRange.Visible = true;
            this.cbAnaDig.Visible = false;
            this.lblFrequency.Visible = true;
            this.txtFrequency.Visible = true;
            this.cbNorm.Visible = false;
            this.cbChannelTable.Visible = false;
            this.cbChannelType.Visible = false;
            this.cbChannel.Visible = true;
            this.cbHFIF.Visible = false;
            this.cbLOAlignm.Visible = false;
            this.cbDVBStd.Visible = false;
            this.cbModulation.Visible = false;
            this.cbSymbolRate.Visible = false;
            this.lblSC.Visible = false;
            this.cbSCTV.Visible = false;
            this.cbSCSAT.Visible = false;
            this.cbVideoPolarity.Visible = false;
            this.cbDVBTBW.Visible = false;
            this.lblRemoteSupplyVoltage.Visible = true;
            this.lblRemoteSupplyVoltage.SendToBack();
            this.cbRemoteSupplyVoltage.Visible = true;
            this.cbRemoteSupplyVoltage.SendToBack();
            this.lblReceiverSettings.Visible = false;
            this.cbCRL.Visible = false;
            this.cbAGC.Visible = false;
            this.cbAFC.Visible = false;
            this.cbAnalyzerFreeze.Visible = false;
            this.cbAnalyzerMaxHold.Visible = false;
            this.pnlControlsLNB.Visible = false;
            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }
        
        /// <summary>
        /// Shows the norm, channel table, channel type and channel selectors with lblSC, cbSCTV and
        /// the supply voltage, while the satellite and DVB controls stay hidden. SendToBack is also
        /// applied to the hidden cbHFIF and cbLOAlignm, which changes only their z-order.
        /// </summary>
        private void createTVAControls()
        {
            this.pnlControlsGeneral.Visible = true;
            this.cbRange.Visible = true;
            this.cbAnaDig.Visible = true;
            this.cbNorm.Visible = true;
            this.cbChannelTable.Visible = true;
            this.cbChannelType.Visible = true;
            this.cbChannel.Visible = true;
            this.cbChannel.SendToBack();
            this.lblFrequency.Visible = true;
            this.lblFrequency.SendToBack();
            this.cbHFIF.Visible = false;
            this.cbHFIF.SendToBack();
            this.cbLOAlignm.Visible = false;
            this.cbLOAlignm.SendToBack();
            this.txtFrequency.Visible = true;
            this.txtFrequency.SendToBack();           
            this.cbDVBStd.Visible = false;
            this.cbModulation.Visible = false;
            this.cbSymbolRate.Visible = false;
            this.lblSC.Visible = true;
            this.lblSC.SendToBack();
            this.cbSCTV.Visible = true;
            this.cbSCTV.SendToBack();
            this.cbSCSAT.Visible = false;
            this.cbVideoPolarity.Visible = false;
            this.cbDVBTBW.Visible = false;
            this.lblRemoteSupplyVoltage.Visible = true;
            this.lblRemoteSupplyVoltage.SendToBack();
            this.cbRemoteSupplyVoltage.Visible = true;
            this.cbRemoteSupplyVoltage.SendToBack();
            this.lblReceiverSettings.Visible = false;
            this.cbCRL.Visible = false;
            this.cbAGC.Visible = false;
            this.cbAFC.Visible = false;
            this.cbAnalyzerFreeze.Visible = false;
            this.cbAnalyzerMaxHold.Visible = false;
            this.pnlControlsLNB.Visible = false;
            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }

        /// <summary>
        /// Like the previous layout, but cbDVBStd is shown in place of lblSC and cbSCTV.
        /// </summary>
        private void createTVDControls()
        {
            this.pnlControlsGeneral.Visible = true;
            this.cbRange.Visible = true;
            this.cbAnaDig.Visible = true;
            this.cbNorm.Visible = true;
            this.cbChannelTable.Visible = true;
            this.cbChannelType.Visible = true;
            this.cbChannel.Visible = true;
            this.lblFrequency.Visible = true;
            this.cbHFIF.Visible = false;
            this.cbLOAlignm.Visible = false;
            this.txtFrequency.Visible = true;
            this.cbDVBStd.Visible = true;
            this.cbDVBStd.SendToBack();
            this.cbModulation.Visible = false;
            this.cbSymbolRate.Visible = false;
            this.lblSC.Visible = false;
            this.cbSCTV.Visible = false;
            this.cbSCSAT.Visible = false;
            this.cbVideoPolarity.Visible = false;
            this.cbDVBTBW.Visible = false;
            this.lblRemoteSupplyVoltage.Visible = true;
            this.lblRemoteSupplyVoltage.SendToBack();
            this.cbRemoteSupplyVoltage.Visible = true;
            this.cbRemoteSupplyVoltage.SendToBack();
            this.lblReceiverSettings.Visible = false;
            this.cbCRL.Visible = false;
            this.cbAGC.Visible = false;
            this.cbAFC.Visible = false;
            this.cbAnalyzerFreeze.Visible = false;
            this.cbAnalyzerMaxHold.Visible = false;
            this.pnlControlsLNB.Visible = false;
            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }

        /// <summary>
        /// Channel layout with cbDVBStd, modulation and symbol rate, plus lblReceiverSettings with
        /// cbCRL and cbAGC.
        /// </summary>
        private void createDVBCControls()
        {
            this.pnlControlsGeneral.Visible = true;
            this.cbRange.Visible = true;
            this.cbAnaDig.Visible = true;
            this.cbNorm.Visible = true;
            this.cbChannelTable.Visible = true;
            this.cbChannelType.Visible = true;
            this.cbChannel.Visible = true;
            this.lblFrequency.Visible = true;
            this.cbHFIF.Visible = false;
            this.cbLOAlignm.Visible = false;
            this.txtFrequency.Visible = true;
            this.cbDVBStd.Visible = true;
            this.cbModulation.Visible = true;
            this.cbModulation.SendToBack();
            this.cbSymbolRate.Visible = true;
            this.cbSymbolRate.SendToBack();
            this.lblSC.Visible = false;
            this.cbSCTV.Visible = false;
            this.cbSCSAT.Visible = false;
            this.cbVideoPolarity.Visible = false;
            this.cbDVBTBW.Visible = false;
            this.lblRemoteSupplyVoltage.Visible = true;
            this.lblRemoteSupplyVoltage.SendToBack();
            this.cbRemoteSupplyVoltage.Visible = true;
            this.cbRemoteSupplyVoltage.SendToBack();
            this.lblReceiverSettings.Visible = true;
            this.lblReceiverSettings.SendToBack();
            this.cbCRL.Visible = true;
            this.cbCRL.SendToBack();
            this.cbAGC.Visible = true;
            this.cbAGC.SendToBack();
            this.cbAFC.Visible = false;
            this.cbAnalyzerFreeze.Visible = false;
            this.cbAnalyzerMaxHold.Visible = false;
            this.pnlControlsLNB.Visible = false;
            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }

        /// <summary>
        /// Channel layout with cbDVBStd and cbDVBTBW; the receiver settings controls stay hidden.
        /// </summary>
        private void createDVBTControls()
        {
            this.pnlControlsGeneral.Visible = true;
            this.cbRange.Visible = true;
            this.cbAnaDig.Visible = true;
            this.cbNorm.Visible = true;
            this.cbChannelTable.Visible = true;
            this.cbChannelType.Visible = true;
            this.cbChannel.Visible = true;
            this.lblFrequency.Visible = true;
            this.cbHFIF.Visible = false;
            this.cbLOAlignm.Visible = false;
            this.txtFrequency.Visible = true;
            this.cbDVBStd.Visible = true;
            this.cbModulation.Visible = false;
            this.cbSymbolRate.Visible = false;
            this.lblSC.Visible = false;
            this.cbSCTV.Visible = false;
            this.cbSCSAT.Visible = false;
            this.cbVideoPolarity.Visible = false;
            this.cbDVBTBW.Visible = true;
            this.cbDVBTBW.SendToBack();
            this.lblRemoteSupplyVoltage.Visible = true;
            this.lblRemoteSupplyVoltage.SendToBack();
            this.cbRemoteSupplyVoltage.Visible = true;
            this.cbRemoteSupplyVoltage.SendToBack();
            this.lblReceiverSettings.Visible = false;
            this.cbCRL.Visible = false;
            this.cbAGC.Visible = false;
            this.cbAFC.Visible = false;
            this.cbAnalyzerFreeze.Visible = false;
            this.cbAnalyzerMaxHold.Visible = false;
            this.pnlControlsLNB.Visible = false;
            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }

        /// <summary>
        /// Matches createDVBCControls except that cbSymbolRate stays hidden and fewer controls are
        /// sent to the back.
        /// </summary>
        private void createDocsisControls()
        {
            this.pnlControlsGeneral.Visible = true;
            this.cbRange.Visible = true;
            this.cbAnaDig.Visible = true;
            this.cbNorm.Visible = true;
            this.cbChannelTable.Visible = true;
            this.cbChannelType.Visible = true;
            this.cbChannel.Visible = true;
            this.lblFrequency.Visible = true;
            this.cbHFIF.Visible = false;
            this.cbLOAlignm.Visible = false;
            this.txtFrequency.Visible = true;
            this.cbDVBStd.Visible = true;
            this.cbModulation.Visible = true;
            this.cbSymbolRate.Visible = false;
            this.lblSC.Visible = false;
            this.cbSCTV.Visible = false;
            this.cbSCSAT.Visible = false;
            this.cbVideoPolarity.Visible = false;
            this.cbDVBTBW.Visible = false;
            this.lblRemoteSupplyVoltage.Visible = true;
            this.lblRemoteSupplyVoltage.SendToBack();
            this.cbRemoteSupplyVoltage.Visible = true;
            this.cbRemoteSupplyVoltage.SendToBack();
            this.lblReceiverSettings.Visible = true;
            this.lblReceiverSettings.SendToBack();
            this.cbCRL.Visible = true;
            this.cbCRL.SendToBack();
            this.cbAGC.Visible = true;
            this.cbAGC.SendToBack();
            this.cbAFC.Visible = false;
            this.cbAnalyzerFreeze.Visible = false;
            this.cbAnalyzerMaxHold.Visible = false;
            this.pnlControlsLNB.Visible = false;
            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }
        
        
        /// <summary>
        /// Satellite layout: the channel controls give way to cbHFIF, lblSC with cbSCSAT and
        /// cbVideoPolarity, and the supply voltage selector is hidden. The LNB panel is shown with
        /// only lblLNB and cbDiSEqCVersion; the LNB, DiSEqC and Unicable methods below adjust the
        /// rest of that panel.
        /// </summary>
        private void createSatAControls()
        {
            this.pnlControlsGeneral.Visible = true;
            this.cbRange.Visible = true;
            this.cbAnaDig.Visible = true;
            this.cbNorm.Visible = false;
            this.cbChannelTable.Visible = false;
            this.cbChannelType.Visible = false;
            this.cbChannel.Visible = false;
            this.lblFrequency.Visible = true;
            this.cbHFIF.Visible = true;
            this.cbLOAlignm.Visible = false;
            this.txtFrequency.Visible = true;
            this.cbDVBStd.Visible = false;
            this.cbModulation.Visible = false;
            this.cbSymbolRate.Visible = false;
            this.lblSC.Visible = true;
            this.cbSCTV.Visible = false;
            this.cbSCSAT.Visible = true;
            this.cbSCSAT.SendToBack();
            this.cbVideoPolarity.Visible = true;
            this.cbVideoPolarity.SendToBack();
            this.cbDVBTBW.Visible = false;
            this.lblRemoteSupplyVoltage.Visible = false;
            this.cbRemoteSupplyVoltage.Visible = false;
            this.lblReceiverSettings.Visible = false;
            this.cbCRL.Visible = false;
            this.cbAGC.Visible = false;
            this.cbAFC.Visible = false;
            this.cbAnalyzerFreeze.Visible = false;
            this.cbAnalyzerMaxHold.Visible = false;
            this.pnlControlsLNB.Visible = true;
            this.lblLNB.Visible = true;
            this.cbDiSEqCVersion.Visible = true;
            this.cbLNBLayer.Visible = false;
            this.cbDiSEqCPosition.Visible = false;
            this.cbUncommSwitch.Visible = false;
            this.cbDiSEqCRepeats.Visible = false;
            this.lblDiSEqCRecall.Visible = false;
            this.txtDiSEqCRecall.Visible = false;
            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }

        /// <summary>
        /// Identical to createSatAControls except that cbLOAlignm is shown.
        /// </summary>
        private void createSatAHFControls()
        {
            this.pnlControlsGeneral.Visible = true;
            this.cbRange.Visible = true;
            this.cbAnaDig.Visible = true;
            this.cbNorm.Visible = false;
            this.cbChannelTable.Visible = false;
            this.cbChannelType.Visible = false;
            this.cbChannel.Visible = false;
            this.lblFrequency.Visible = true;
            this.cbHFIF.Visible = true;
            this.cbLOAlignm.Visible = true;
            this.txtFrequency.Visible = true;
            this.cbDVBStd.Visible = false;
            this.cbModulation.Visible = false;
            this.cbSymbolRate.Visible = false;
            this.lblSC.Visible = true;
            this.cbSCTV.Visible = false;
            this.cbSCSAT.Visible = true;
            this.cbSCSAT.SendToBack();
            this.cbVideoPolarity.Visible = true;
            this.cbVideoPolarity.SendToBack();
            this.cbDVBTBW.Visible = false;
            this.lblRemoteSupplyVoltage.Visible = false;
            this.cbRemoteSupplyVoltage.Visible = false;
            this.lblReceiverSettings.Visible = false;
            this.cbCRL.Visible = false;
            this.cbAGC.Visible = false;
            this.cbAFC.Visible = false;
            this.cbAnalyzerFreeze.Visible = false;
            this.cbAnalyzerMaxHold.Visible = false;
            this.pnlControlsLNB.Visible = true;
            this.lblLNB.Visible = true;
            this.cbDiSEqCVersion.Visible = true;
            this.cbLNBLayer.Visible = false;
            this.cbDiSEqCPosition.Visible = false;
            this.cbUncommSwitch.Visible = false;
            this.cbDiSEqCRepeats.Visible = false;
            this.lblDiSEqCRecall.Visible = false;
            this.txtDiSEqCRecall.Visible = false;
            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }

        /// <summary>
        /// Like createSatAControls, but shows cbDVBStd, cbSymbolRate and lblReceiverSettings with
        /// cbAFC instead of the SC and polarity controls.
        /// </summary>
        private void createSatDControls()
        {
            this.pnlControlsGeneral.Visible = true;
            this.cbRange.Visible = true;
            this.cbAnaDig.Visible = true;
            this.cbNorm.Visible = false;
            this.cbChannelTable.Visible = false;
            this.cbChannelType.Visible = false;
            this.cbChannel.Visible = false;
            this.lblFrequency.Visible = true;
            this.cbHFIF.Visible = true;
            this.cbLOAlignm.Visible = false;
            this.txtFrequency.Visible = true;
            this.cbDVBStd.Visible = true;
            this.cbModulation.Visible = false;
            this.cbSymbolRate.Visible = true;
            this.lblSC.Visible = false;
            this.cbSCTV.Visible = false;
            this.cbSCSAT.Visible = false;
            this.cbVideoPolarity.Visible = false;
            this.cbDVBTBW.Visible = false;
            this.lblRemoteSupplyVoltage.Visible = false;
            this.cbRemoteSupplyVoltage.Visible = false;
            this.lblReceiverSettings.Visible = true;
            this.lblReceiverSettings.SendToBack();
            this.cbCRL.Visible = false;
            this.cbAGC.Visible = false;
            this.cbAFC.Visible = true;
            this.cbAFC.SendToBack();
            this.cbAnalyzerFreeze.Visible = false;
            this.cbAnalyzerMaxHold.Visible = false;
            this.pnlControlsLNB.Visible = true;
            this.lblLNB.Visible = true;
            this.cbDiSEqCVersion.Visible = true;
            this.cbLNBLayer.Visible = false;
            this.cbDiSEqCPosition.Visible = false;
            this.cbUncommSwitch.Visible = false;
            this.cbDiSEqCRepeats.Visible = false;
            this.lblDiSEqCRecall.Visible = false;
            this.txtDiSEqCRecall.Visible = false;
            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }

        /// <summary>
        /// Identical to createSatDControls except that cbLOAlignm is shown.
        /// </summary>
        private void createSatDHFControls()
        {
            this.pnlControlsGeneral.Visible = true;
            this.cbRange.Visible = true;
            this.cbAnaDig.Visible = true;
            this.cbNorm.Visible = false;
            this.cbChannelTable.Visible = false;
            this.cbChannelType.Visible = false;
            this.cbChannel.Visible = false;
            this.lblFrequency.Visible = true;
            this.cbHFIF.Visible = true;
            this.cbLOAlignm.Visible = true;
            this.txtFrequency.Visible = true;
            this.cbDVBStd.Visible = true;
            this.cbModulation.Visible = false;
            this.cbSymbolRate.Visible = true;
            this.lblSC.Visible = false;
            this.cbSCTV.Visible = false;
            this.cbSCSAT.Visible = false;
            this.cbVideoPolarity.Visible = false;
            this.cbDVBTBW.Visible = false;
            this.lblRemoteSupplyVoltage.Visible = false;
            this.cbRemoteSupplyVoltage.Visible = false;
            this.lblReceiverSettings.Visible = true;
            this.lblReceiverSettings.SendToBack();
            this.cbCRL.Visible = false;
            this.cbAGC.Visible = false;
            this.cbAFC.Visible = true;
            this.cbAFC.SendToBack();
            this.cbAnalyzerFreeze.Visible = false;
            this.cbAnalyzerMaxHold.Visible = false;
            this.pnlControlsLNB.Visible = true;
            this.lblLNB.Visible = true;
            this.cbDiSEqCVersion.Visible = true;
            this.cbLNBLayer.Visible = false;
            this.cbDiSEqCPosition.Visible = false;
            this.cbUncommSwitch.Visible = false;
            this.cbDiSEqCRepeats.Visible = false;
            this.lblDiSEqCRecall.Visible = false;
            this.txtDiSEqCRecall.Visible = false;
            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }

        /// <summary>
        /// Changes only the LNB and Unicable sub-controls and leaves the visibility of
        /// pnlControlsGeneral and pnlControlsLNB as a satellite layout set it. It shows the layer
        /// and position selectors and the Unicable panel with bank, SCR address and mode, and it
        /// hides cbUnicableLO.
        /// </summary>
        private void createUnicableControls()
        {
            this.lblRemoteSupplyVoltage.Visible = false;
            this.cbRemoteSupplyVoltage.Visible = false;
            
            this.lblLNB.Visible = true;
            this.cbDiSEqCVersion.Visible = true;
            this.cbLNBLayer.Visible = true;
            this.cbDiSEqCPosition.Visible = true;
            this.cbUncommSwitch.Visible = false;
            this.cbDiSEqCRepeats.Visible = false;
            this.lblDiSEqCRecall.Visible = false;
            this.txtDiSEqCRecall.Visible = false;
            
            this.pnlControlsUnicable.Visible = true;
            this.lblUnicable.Visible = true;
            this.cbUnicableBank.Visible = true;
            this.cbUnicableSCRAdd.Visible = true;
            this.cbUnicableMode.Visible = true;
            this.cbUnicableLO.Visible = false;
            
            // Sending the LNB and general panels to the back leaves the newly shown Unicable panel
            // ahead of them in the z-order.
            this.pnlControlsLNB.SendToBack();
            this.pnlControlsGeneral.SendToBack();
            this.pnlControls.Refresh();
        }

        /// <summary>
        /// Same as createUnicableControls except that cbUnicableLO is shown.
        /// </summary>
        private void createUnicableWithLoControls()
        {
            this.lblRemoteSupplyVoltage.Visible = false;
            this.cbRemoteSupplyVoltage.Visible = false;

            this.lblLNB.Visible = true;
            this.cbDiSEqCVersion.Visible = true;
            this.cbLNBLayer.Visible = true;
            this.cbDiSEqCPosition.Visible = true;
            this.cbUncommSwitch.Visible = false;
            this.cbDiSEqCRepeats.Visible = false;
            this.lblDiSEqCRecall.Visible = false;
            this.txtDiSEqCRecall.Visible = false;

            this.pnlControlsUnicable.Visible = true;
            this.lblUnicable.Visible = true;
            this.cbUnicableBank.Visible = true;
            this.cbUnicableSCRAdd.Visible = true;
            this.cbUnicableMode.Visible = true;
            this.cbUnicableLO.Visible = true;

            this.pnlControlsLNB.SendToBack();
            this.pnlControlsGeneral.SendToBack();
            this.pnlControls.Refresh();
        }

        /// <summary>
        /// Shows the layer selector and the recall label and text box, and hides position,
        /// uncommitted switch, repeats and the Unicable panel; the LNB panel's own visibility is
        /// not changed here.
        /// </summary>
        private void createDiseqc12Controls()
        {
            this.lblRemoteSupplyVoltage.Visible = false;
            this.cbRemoteSupplyVoltage.Visible = false;

            this.lblLNB.Visible = true;
            this.cbDiSEqCVersion.Visible = true;
            this.cbLNBLayer.Visible = true;
            this.cbDiSEqCPosition.Visible = false;
            this.cbUncommSwitch.Visible = false;
            this.cbDiSEqCRepeats.Visible = false;
            this.lblDiSEqCRecall.Visible = true;
            this.txtDiSEqCRecall.Visible = true;
            
            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }

        /// <summary>
        /// Shows the layer, position, uncommitted switch and repeats selectors; the recall controls
        /// and the Unicable panel are hidden.
        /// </summary>
        private void createDiseqc11Controls()
        {
            this.lblRemoteSupplyVoltage.Visible = false;
            this.cbRemoteSupplyVoltage.Visible = false;

            this.lblLNB.Visible = true;
            this.cbDiSEqCVersion.Visible = true;
            this.cbLNBLayer.Visible = true;
            this.cbDiSEqCPosition.Visible = true;
            this.cbUncommSwitch.Visible = true;
            this.cbDiSEqCRepeats.Visible = true;
            this.lblDiSEqCRecall.Visible = false;
            this.txtDiSEqCRecall.Visible = false;

            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }

        /// <summary>
        /// Shows only the layer and position selectors beside lblLNB and cbDiSEqCVersion; the
        /// recall controls and the Unicable panel are hidden.
        /// </summary>
        private void createDiseqc1020Controls()
        {
            this.lblRemoteSupplyVoltage.Visible = false;
            this.cbRemoteSupplyVoltage.Visible = false;

            this.lblLNB.Visible = true;
            this.cbDiSEqCVersion.Visible = true;
            this.cbLNBLayer.Visible = true;
            this.cbDiSEqCPosition.Visible = true;
            this.cbUncommSwitch.Visible = false;
            this.cbDiSEqCRepeats.Visible = false;
            this.lblDiSEqCRecall.Visible = false;
            this.txtDiSEqCRecall.Visible = false;            

            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }

        /// <summary>
        /// Shows only the layer selector beside lblLNB and cbDiSEqCVersion. Position, uncommitted
        /// switch, repeats, recall, the supply voltage controls and the Unicable panel are hidden.
        /// </summary>
        private void createLnbControls()
        {
            this.lblRemoteSupplyVoltage.Visible = false;
            this.cbRemoteSupplyVoltage.Visible = false;

            this.lblLNB.Visible = true;
            this.cbDiSEqCVersion.Visible = true;
            this.cbLNBLayer.Visible = true;
            this.cbDiSEqCPosition.Visible = false;
            this.cbUncommSwitch.Visible = false;
            this.cbDiSEqCRepeats.Visible = false;
            this.lblDiSEqCRecall.Visible = false;
            this.txtDiSEqCRecall.Visible = false;            

            this.pnlControlsUnicable.Visible = false;
            this.pnlControls.Refresh();
        }
        
    }
    
}
