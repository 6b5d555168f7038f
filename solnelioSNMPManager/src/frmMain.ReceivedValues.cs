/*
 * Turns SNMP replies into label text on the main form and reacts to SNMP errors, next to the
 * handlers that add, edit, delete and poll agents in the agent list. displayReceivedValues walks
 * each variable of each response. It first removes the variable's name from the pending name sets,
 * then picks a decoder by variable name and receiver mode. Many cases read labels written by
 * earlier cases, so the order in which variables arrive shapes what is shown. manager1_Error uses
 * the missingValuesInARow counter in every view state to retry, restart or step back the
 * monitoring, reset and tuning state machines before it shows a message. timer1_Tick counts down
 * sendreceivetimer and calls the timeout path once it reaches zero while an agent is selected.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using Dart.Snmp;
using UndoRedoBySeralization;
using solnelio.AmaElements;
using static solnelio.AmaElements.MeasuredValues;
using static solnelio.AmaElements.ReceivedParameters;
using solnelio;

namespace solnelio.SNMPManager
{
	/// <summary>
	/// The main <see cref="Form"/> of AMAremote.
	/// </summary>
	public partial class frmMain : Form, IRowPoolOwner
	{
        /// <summary>
        /// Accepts either an Exception, shown as a "Request Failed" error, or a ResponseMessage
        /// array; any other object is ignored. Labels are written in the order the variables
        /// arrive, and several cases decide from labels set by earlier variables in this reply or
        /// an earlier one, so a different request order can change what ends up on screen.
        /// </summary>
        private void displayReceivedValues(object responseMessages)
		{
			if (responseMessages is Exception)
				showError(((Exception)responseMessages).Message, "Request Failed");
			else if (responseMessages is ResponseMessage[])
			{
				// For each variable the value is first normalised. Its name is then removed from
				// toBeReceived if it is there, or otherwise from toBeReceivedForMonitoring, so a
				// name listed in both leaves only the first set on this pass. Last, the variable
				// is dispatched by name.
				foreach (ResponseMessage message in (ResponseMessage[])responseMessages)
                    foreach (Variable variable in message.Variables)
                    {
                        object value = variable.Value;
                        string value_string = value.ToString();
                        // IndexOf returns -1 when there is no null and 0 only when the string
                        // starts with one. Any string that doesn't start with a null just loses
                        // its nulls, so "12.5\0" becomes "12.5". A string that starts with a null
                        // gets each null replaced by "---", so a lone "\0" becomes exactly "---",
                        // the placeholder several cases below test for.
                        if (value_string.IndexOf("\0", StringComparison.Ordinal) != 0)  // delete return string which contains \0 at the end (observed with castlenet, capacitynet
                            value_string = value_string.Replace("\0", "");
                        else  // special handling if string is empty (e.g. Agility only contains \n)
                            value_string = value_string.Replace("\0", "---");

                        // process amaRecall to avoid changing menu contents in tuning memory mode
                        if (toBeReceived.Contains(((MibDefinition)variable.Definition).Name))
                            toBeReceived.Remove(((MibDefinition)variable.Definition).Name);
                        // process amaRecall in monitoring mode
                        else if (toBeReceivedForMonitoring.Contains(((MibDefinition)variable.Definition).Name))
                            toBeReceivedForMonitoring.Remove(((MibDefinition)variable.Definition).Name);

                        // Analyzer mode
                        if (currentReceiverMode == (int)AmaReceiverMode.amaReceiverModes.RECMODEANALYZ)
                        {
                            // In analyzer mode only range, frequency, channel, level and
                            // device mode are shown. Every other variable is dropped.
                            switch (((MibDefinition)variable.Definition).Name)
                            {
                                // In analyzer mode the range is written without clearing the other
                                // labels first, unlike the amaRange case of the normal mode.
                                case "amaRange":
                                    lblAmaRange.Text = AmaRange.DisplayElement(value_string);
                                    break;
                                case "amaFrequency":
                                    // A "---" placeholder leaves the previous frequency on screen
                                    // instead of overwriting it; amaLevel below is treated the
                                    // same way.
                                    if (value_string.Equals("---"))
                                        break;
                                    lblAmaFrequency.Text = AmaFrequency.DisplayElement(value_string);
                                    break;
                                case "amaChannel":
                                    lblAmaChannel.Text = AmaChannel.DisplayElement(value_string);
                                    break;
                                case "amaLevel":
                                    if (value_string.Equals("---"))
                                        break;
                                    lblAmaLevel.Text = AmaLevel.DisplayElement(value_string);
                                    break;
                                case "amaDeviceMode":
                                    lblAmaChannel.Text = AmaDeviceMode.DisplayElement(value_string);
                                    break;
                            }
                        }

                        // Monitoring mode or normal mode
                        else
                        {
                            switch (((MibDefinition)variable.Definition).Name)
                            {
                                case "amaRecall":
                                    lblAmaRecall.Text = AmaRecall.DisplayElement(value_string);
                                    break;
                                case "amaRange":
                                    // clearDisplayedValues runs whenever amaRange is received, so
                                    // amaRange marks the start of a new set of readings and
                                    // anything written earlier in the same reply can be reset. The
                                    // range label set here is what the sound carrier, SC level,
                                    // AGC and CRL cases compare against later.
                                    this.clearDisplayedValues();
                                    lblAmaRange.Text = AmaRange.DisplayElement(value_string);
                                    break;
                                case "amaAnaDig":
                                    // The "!" reflects the AGC, CRL and AFC flags as they stand at
                                    // this moment. Flags set later in the same reply only show on
                                    // the next amaAnaDig, except in the range checked by the AGC
                                    // and CRL cases, which write the label directly.
                                    if (showexclamationmarkagc || showexclamationmarkcrl || showexclamationmarkafc)
                                        lblAmaAnaDig.Text = AmaAnaDig.DisplayElement(value_string) + "!";
                                    else
                                        lblAmaAnaDig.Text = AmaAnaDig.DisplayElement(value_string);
                                    break;
                                case "amaNorm":
                                    lblAmaNorm.Text = DefaultAmaEnum.DisplayElement(value_string);
                                    break;
                                case "amaFrequency":
                                    lblAmaFrequency.Text = AmaFrequency.DisplayElement(value_string);
                                    break;
                                case "amaChannel":
                                    lblAmaChannel.Text = AmaChannel.DisplayElement(value_string);
                                    break;
                                case "amaDVBStandard":
                                    lblAmaDVBStandard.Text = AmaDVBStandard.DisplayElement(value_string);
                                    break;
                                case "amaModulation":
                                    lblAmaModulation.Text = DefaultAmaEnum.DisplayElement(value_string);
                                    break;
                                case "amaSymbolRate":
                                    lblAmaSymbolRate.Text = DefaultAmaValue<int>.DisplayElement(value_string);
                                    break;
                                // The range label is compared with the plain enum name from
                                // ToString, not with a resource string. TV decodes through the TV
                                // sound carrier decoder, SAT shows the value as a float, and any
                                // other range leaves the label as it was.
                                case "amaSoundCarrier":
                                    // The sound carrier is decoded by comparing the range label
                                    // with the enum name. A range other than TV or SAT leaves the
                                    // label unchanged.
                                    if (lblAmaRange.Text.Equals(AmaRange.amaRanges.TV.ToString()))
                                    {
                                        lblAmaSoundCarrier.Text = AmaSoundCarrierTV.DisplayElement(value_string);
                                    }
                                    else if (lblAmaRange.Text.Equals(AmaRange.amaRanges.SAT.ToString()))
                                    {
                                        lblAmaSoundCarrier.Text = DefaultAmaValue<float>.DisplayElement(value_string);
                                    }
                                    break;
                                case "amaRemoteSupplyVoltage":
                                    // Remote supply voltage and LNB layer exclude each other:
                                    // whichever label is already filled wins, and the other is
                                    // blanked. If the voltage arrives while lblAmaLNB is empty, it
                                    // is shown. A later amaLNBLayer then finds the voltage label
                                    // non-empty and empties lblAmaLNB.
                                    if (!lblAmaLNB.Text.Equals(""))
                                    {
                                        lblAmaRemoteSupplyVoltage.Text = "";
                                        break;
                                    }
                                    lblAmaRemoteSupplyVoltage.Text = AmaRemoteSupplyVoltage.DisplayElement(value_string);
                                    break;
                                case "amaVideoPolarity":
                                    lblAmaVideoPolarity.Text = AmaVideoPolarity.DisplayElement(value_string);
                                    break;
                                case "amaLNBLayer":
                                    // When the DiSEqC version label shows the resource text for
                                    // the first AmaLNBDiseqcVersion key, the layer is passed
                                    // through DiseqcOffEquivalent. This relies on
                                    // amaLNBDiseqcVersion having been received before amaLNBLayer.
                                    if (!lblAmaRemoteSupplyVoltage.Text.Equals(""))
                                    {
                                        lblAmaLNB.Text = "";
                                        break;
                                    }
                                    else if (lblAmaDiseqcVersion.Text.Equals(m_ResourceManager.GetString(AmaLNBDiseqcVersion.Keys[0])))
                                    {
                                        lblAmaLNB.Text = AmaLNBLayer.DiseqcOffEquivalent(AmaLNBLayer.DisplayElement(value_string));
                                        break;
                                    }

                                    // Assigning the whole text here discards any prefixes that the
                                    // DiSEqC position, switch, recall or Unicable bank cases added
                                    // before, so those variables only stay visible if they arrive
                                    // after amaLNBLayer.
                                    lblAmaLNB.Text = AmaLNBLayer.DisplayElement(value_string);
                                    break;
                                case "amaLNBDiseqcVersion":
                                    lblAmaDiseqcVersion.Text = AmaLNBDiseqcVersion.DisplayElement(value_string);
                                    break;
                                case "amaLNBDiseqcPosition":
                                    if (value_string.Equals("---"))
                                        break;
                                    // The position is prepended with a single slash between it and
                                    // the rest. With lblAmaLNB "X" and position "2", the label
                                    // becomes "2/X". A label that already starts with a slash,
                                    // such as "/X", also becomes "2/X", without a doubled slash.
                                    // An empty label gives "2/".
                                    if (lblAmaLNB.Text.Length > 0)
                                        if (lblAmaLNB.Text.Substring(0, 1).Equals("/"))
                                        {
                                            lblAmaLNB.Text = value_string + lblAmaLNB.Text;
                                            break;
                                        }
                                    lblAmaLNB.Text = value_string + "/" + lblAmaLNB.Text;
                                    break;
                                case "amaLNBDiseqcUncommSwitch":
                                    // The switch text goes after the first two characters when the
                                    // label is longer than two, so "2/X" with switch text "S"
                                    // becomes "2/SX". A label of two characters or fewer gets the
                                    // switch text at the front.
                                    if (lblAmaLNB.Text.Length > 2)
                                    {
                                        lblAmaLNB.Text = lblAmaLNB.Text.Insert(2, AmaLNBDiseqcUncommSwitch.DisplayElement(value_string));
                                        break;
                                    }
                                    lblAmaLNB.Text = lblAmaLNB.Text.Insert(0, AmaLNBDiseqcUncommSwitch.DisplayElement(value_string));
                                    break;
                                case "amaLNBDiseqcRecall":
                                    if (value_string.Equals("---"))
                                        break;
                                    // Like the position, a recall value is prepended with a slash,
                                    // but no leading slash is checked for here, so a label "/X"
                                    // with recall "3" becomes "3//X".
                                    lblAmaLNB.Text = value_string + "/" + lblAmaLNB.Text;
                                    break;
                                case "amaLNBDiseqcRepeats":
                                    lblAmaLNBDiseqcRepeats.Text = AmaLNBDiseqcRepeats.DisplayElement(value_string);
                                    break;
                                case "amaLNBUnicableMode":
                                    lblAmaLNBUnicableMode.Text = DefaultAmaEnum.DisplayElement(value_string);
                                    break;
                                case "amaLNBUnicableSCRAddress":
                                    lblAmaLNBUnicableSCRAdd.Text = AmaLNBUnicableSCRAdd.DisplayElement(value_string);
                                    break;
                                case "amaLNBUnicableBank":
                                    lblAmaLNBUnicableBank.Text = AmaLNBUnicableBank.DisplayElement(value_string);
                                    // Each amaLNBUnicableBank adds another "U/" in front of the
                                    // LNB label, so the prefix appears once per reading only when
                                    // amaLNBLayer rewrites the label before it.
                                    lblAmaLNB.Text = lblAmaLNB.Text.Insert(0, "U/");
                                    break;
                                case "amaLNBUnicableLO":
                                    lblAmaLNBUnicableLO.Text = AmaLNBUnicableLO.DisplayElement(value_string);
                                    break;
                                case "amaDVBTChannelBW":
                                    lblAmaDVBTBW.Text = AmaDVBTChannelBandwidth.DisplayElement(value_string);
                                    break;
                                case "amaAFC":
                                    // The AFC flag only feeds the "!" logic; unlike AGC and CRL it
                                    // doesn't write lblAmaAnaDig itself.
                                    showexclamationmarkafc = AmaAFC.DisplayElement(value_string);
                                    break;
                                case "amaAGC":
                                    showexclamationmarkagc = AmaAGC.DisplayElement(value_string);
                                    // In the range whose resource text belongs to AmaRange key 3,
                                    // any raised AGC, CRL or AFC flag replaces the whole ana/dig
                                    // label with a lone "!" instead of appending to it.
                                    if (lblAmaRange.Text.Equals(m_ResourceManager.GetString(AmaRange.Keys[3]))
                                        && (showexclamationmarkagc || showexclamationmarkcrl || showexclamationmarkafc))
                                        lblAmaAnaDig.Text = "!";
                                    break;
                                case "amaCRL":
                                    showexclamationmarkcrl = AmaCRL.DisplayElement(value_string);
                                    if (lblAmaRange.Text.Equals(m_ResourceManager.GetString(AmaRange.Keys[3]))
                                        && (showexclamationmarkagc || showexclamationmarkcrl || showexclamationmarkafc))
                                        lblAmaAnaDig.Text = "!";
                                    break;
                                case "amaLevel":
                                    // A level containing "E(" also fills the EMI 3 m label; the
                                    // main level label is written in both cases.
                                    if (value_string.Contains("E("))
                                        lblAmaEMI3mLevel.Text = AmaLevel.DisplayEMIElement(value_string);

                                    lblAmaLevel.Text = AmaLevel.DisplayElement(value_string);
                                    break;
                                case "amaSCLevel":
                                    // The SC level is only written in the TV range and with a real
                                    // value, prefixed by the sound carrier label, so
                                    // amaSoundCarrier has to come first. Otherwise lblAmaSCLevel
                                    // keeps its old text. A non-empty SC level label then blanks
                                    // the pre-BER label whether or not it was just written.
                                    if (lblAmaRange.Text.Equals(AmaRange.amaRanges.TV.ToString()) && !value_string.Equals("---"))
                                        lblAmaSCLevel.Text = lblAmaSoundCarrier.Text + AmaSCLevel.DisplayElement(value_string);
                                    if (!lblAmaSCLevel.Text.Equals(""))
                                        lblAmaPreBER.Text = "";
                                    break;
                                case "amaSN":
                                    // When the level label is exactly "dBµV", S/N is shown as
                                    // decoded, with no special text for the placeholder.
                                    if (lblAmaLevel.Text.Equals("dBµV"))
                                        lblAmaSN.Text = AmaSN.DisplayElement(value_string);
                                    else
                                    {
                                        // An analogue ana/dig label, or one still empty, shows
                                        // S/N, with "---" replaced by the fixed text "S/N --.-dB".
                                        // With a digital label, S/N is shown only if the recording
                                        // list has a non-null entry at recordingMeasurementIndex
                                        // whose Mode contains the analogue letter. The count check
                                        // comes first so the index can't run past the list.
                                        // Otherwise the label keeps its old text.
                                        if (lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()) 
                                            || lblAmaAnaDig.Text.Equals(""))  // in start display display is empty
                                        {
                                            if (value_string.Equals("---"))
                                                lblAmaSN.Text = "S/N --.-dB";
                                            else
                                                lblAmaSN.Text = AmaSN.DisplayElement(value_string);
                                        }
                                        else   // digital quality index display
                                            if (recordingHandler.RecDataContext.MeasurementParametersList.Count > recordingMeasurementIndex  
                                                &&  recordingHandler.RecDataContext.MeasurementParametersList[recordingMeasurementIndex] != null  
                                                && recordingHandler.RecDataContext.MeasurementParametersList[recordingMeasurementIndex].Mode.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
                                                lblAmaSN.Text = AmaSN.DisplayElement(value_string);
                                    }

                                    break;
                                case "amaMER":
                                    lblAmaMER.Text = DefaultMeasVal.DisplayElement(value_string);
                                    break;
                                case "amaPreBER":
                                    lblAmaPreBER.Text = AmaPreBER.DisplayElement(value_string);
                                    break;
                                case "amaPostBER":
                                    lblAmaPostBER.Text = DefaultMeasVal.DisplayElement(value_string);
                                    break;
                                case "amaPE":
                                    lblAmaPE.Text = AmaPE.DisplayElement(value_string);
                                    break;
                                // The remote supply current is written only while the pilots label
                                // is empty; once amaPilots has filled it, the current label keeps
                                // whatever it showed before.
                                case "amaRemoteSupplyCurrent":
                                    if (lblAmaPilots.Text.Equals(""))
                                        lblAmaRemoteSupplyCurrent.Text = DefaultMeasVal.DisplayElement(value_string);
                                    break;
                                case "amaDOCSISDutyFactor":
                                    lblAmaDocsisDF.Text = AmaDocsisDF.DisplayElement(value_string);
                                    break;
                                case "amaFrequencyOffset":
                                    lblAmaFrequencyOffset.Text = AmaFrequencyOffset.DisplayElement(value_string);
                                    break;
                                case "amaPJ":
                                    lblAmaPJ.Text = AmaPhaseJitter.DisplayElement(value_string);
                                    break;
                                case "amaHum":
                                    lblAmaHum.Text = AmaHum.DisplayElement(value_string);
                                    break;
                                case "amaState":
                                    // Without the digital letter on the ana/dig label, a sound
                                    // carrier label equal to AmaSoundCarrierTV key 2 shows "UNLK"
                                    // if the pre-BER label is empty and the decoded state if it
                                    // isn't. Any other sound carrier shows the state only when the
                                    // recording list holds a non-null entry at
                                    // recordingMeasurementIndex. A digital display always shows
                                    // the decoded state.
                                    if (!lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()))
                                    {
                                        if (lblAmaSoundCarrier.Text.Equals(m_ResourceManager.GetString(AmaSoundCarrierTV.Keys[2])))
                                            if (lblAmaPreBER.Text.Equals(""))
                                                lblAmaState.Text = "UNLK";
                                            else
                                                lblAmaState.Text = DefaultRecPar.DisplayElement(value_string);
                                        else
                                        {
                                            if (recordingHandler.RecDataContext.MeasurementParametersList.Count > recordingMeasurementIndex
                                                && recordingHandler.RecDataContext.MeasurementParametersList[recordingMeasurementIndex] != null)
                                                lblAmaState.Text = DefaultRecPar.DisplayElement(value_string);
                                        }
                                    }
                                    else
                                        lblAmaState.Text = DefaultRecPar.DisplayElement(value_string);
                                    break;
                                case "amaFEC":
                                    lblAmaFEC.Text = DefaultRecPar.DisplayElement(value_string);
                                    break;
                                case "amaGuardInterval":
                                    lblAmaGuardInterval.Text = DefaultRecPar.DisplayElement(value_string);
                                    break;
                                case "amaTransmissionId":
                                    lblAmaCellID.Text = AmaTransmissionID.DisplayElement(value_string);
                                    break;
                                case "amaFFT":
                                    lblAmaFFT.Text = DefaultRecPar.DisplayElement(value_string);
                                    break;
                                case "amaPilots":
                                    lblAmaPilots.Text = DefaultRecPar.DisplayElement(value_string);
                                    break;
                                case "amaSoundState":
                                    lblAmaSoundState.Text = DefaultRecPar.DisplayElement(value_string);
                                    break;
                                case "amaStationName":
                                    lblAmaStationName.Text = DefaultRecPar.DisplayElement(value_string);
                                    break;
                                case "amaEMIIdentification":
                                    lblAmaEMIID.Text = DefaultRecPar.DisplayElement(value_string);
                                    break;
                                case "amaRDSPICode":
                                    lblAmaRDSPICode.Text = DefaultRecPar.DisplayElement(value_string);
                                    break;
                                case "amaCNICode":
                                    lblAmaCNICode.Text = DefaultRecPar.DisplayElement(value_string);
                                    break;
                                case "amaCurrentRemoteUser":
                                    lblAmaCurrentRemoteUser.Text = AmaCurrentRemoteUser.DisplayElement(value_string);
                                    break;
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// Keeps three parallel lists in displayedValues: names at 0, values at 1 and data types at
        /// 2, with one entry per name. An existing name is removed from all three at the same index
        /// and re-added at the end, so names [a, b, c] updated with b become [a, c, b]. When list 0
        /// is null or empty, all three are replaced with new empty lists, so lists 1 and 2 must
        /// stay in step with list 0.
        /// </summary>
        private void updateDisplayedValuesCollection(string name, string value, string datatype)
        {
            int index = 0;
            if (displayedValues[0] != null && displayedValues[0].Count > 0)
            {
                index = displayedValues[0].IndexOf(name);
                if (index != -1)
                {
                    displayedValues[0].RemoveAt(index);
                    displayedValues[1].RemoveAt(index);
                    displayedValues[2].RemoveAt(index);
                }
            }
            else
            {
                displayedValues[0] = new List<string>();
                displayedValues[1] = new List<string>();
                displayedValues[2] = new List<string>();
            }
            displayedValues[0].Add(name);
            displayedValues[1].Add(value);
            displayedValues[2].Add(datatype);
        }

        /// <summary>
        /// Routes each SNMP error by view state first, then by exception type or message. In the
        /// monitoring and tuning memory views, missingValuesInARow counts failures: below 7 the
        /// failed step is retried, and at 7 the error message is shown. The standard view counts
        /// only socket errors, up to MAXMISSEDVALUESINAROW.
        /// </summary>
        private void manager1_Error(object sender, Dart.Snmp.ErrorEventArgs e)
		{
            // Monitoring mode Get error display
            if (viewState == frmMain.ViewStates.Monitoring)
            {
                // max missing values in a row -> stop monitoring and show error msg
                if (missingValuesInARow == 7)
                {
                    
                    // At 7 failures the current configuration stage is either restarted or marked
                    // done, and configMonitoringTables runs again with an emptied pending set. The
                    // counter is not reset on this path, so the next failure also takes this
                    // branch.
                    showError(e.GetException().Message, APP_NAME);

                    // configuration: end config and start Get procedure -> set all missing values for this monitoring table to N/A 
                    if (monitoringState == frmMain.MonitoringStates.Running)
                        if (monConfigState != frmMain.MonitoringConfigurationStates.Success)
                        {
                            // The event and trap stages restart from their first state unless they
                            // have already reached their done state.
                            switch (monConfigState)
                            {
                                case frmMain.MonitoringConfigurationStates.Event:
                                    if (monEventConfigState != frmMain.MonitoringEventConfigurationStates.Done5)
                                        monEventConfigState = frmMain.MonitoringEventConfigurationStates.Type1;
                                    break;
                                case frmMain.MonitoringConfigurationStates.Trap:
                                    if (monTrapConfigState != frmMain.MonitoringTrapConfigurationStates.Done4)
                                        monTrapConfigState = frmMain.MonitoringTrapConfigurationStates.Variable1;
                                    break;
                                // The first time a given alarm state hits the limit, it is
                                // remembered in lastMonAlarmConfigState and the alarm stage
                                // restarts from Variable1. If the same state hits the limit again,
                                // the stage jumps to Done7 so configuration can move on.
                                case frmMain.MonitoringConfigurationStates.Alarm:
                                    if (monAlarmConfigState != frmMain.MonitoringAlarmConfigurationStates.Done7)
                                        if (lastMonAlarmConfigState != monAlarmConfigState)
                                        {
                                            lastMonAlarmConfigState = monAlarmConfigState;
                                            monAlarmConfigState = frmMain.MonitoringAlarmConfigurationStates.Variable1;
                                        }
                                        else
                                            monAlarmConfigState = frmMain.MonitoringAlarmConfigurationStates.Done7;
                                    break;
                            }

                            // The pending monitoring names are emptied before reconfiguring, so
                            // names from the failed request don't stay pending.
                            toBeReceivedForMonitoring.Clear();
                            configMonitoringTables(null);
                        }
                }
                else
                {
                    missingValuesInARow++;

                    // configuration: jump back and retry Snmpget operation of the same table until max is reached
                    if (monitoringState == frmMain.MonitoringStates.Running)
                    {
                        if (monConfigState != frmMain.MonitoringConfigurationStates.Success)
                        {
                            // Decrementing an enum moves to its previous member, which relies on
                            // the stage enums having consecutive values; the check against the
                            // first member stops it from stepping below that.
                            // configMonitoringTables then runs again from the earlier state.
                            switch (monConfigState)
                            {
                                case frmMain.MonitoringConfigurationStates.Event:
                                    if (monEventConfigState != frmMain.MonitoringEventConfigurationStates.Type1)
                                        monEventConfigState--;
                                    break;
                                case frmMain.MonitoringConfigurationStates.Trap:
                                    if (monTrapConfigState != frmMain.MonitoringTrapConfigurationStates.Variable1)
                                        monTrapConfigState--;
                                    break;
                                case frmMain.MonitoringConfigurationStates.Alarm:
                                    if (monAlarmConfigState != frmMain.MonitoringAlarmConfigurationStates.Variable1)
                                        monAlarmConfigState--;
                                    break;
                            }

                            toBeReceivedForMonitoring.Clear();
                            configMonitoringTables(null);
                        }
                    }
                    // reset: jump back and retry Snmpget operation of the same table until max is reached
                    else if (monitoringState == frmMain.MonitoringStates.Stopped)
                    {
                        if (monResetState != frmMain.MonitoringResetStates.Success)
                        {
                            // While alarms are being reset, the alarm table index is stepped back
                            // instead of the reset state, so the same alarm table row is tried
                            // again; every other reset state steps back one member.
                            if (monResetState == frmMain.MonitoringResetStates.Alarm)
                                alarmtableindextoreset--;
                            else
                                monResetState -= 1;
                            resetMonitoringTables(stopAfterStart);
                        }
                    }
                }
            }
            // tuning memory mode Get error display
            else if (viewState == frmMain.ViewStates.TuningMemory)
            {
                // max missing values in a row -> stop monitoring und show error msg
                if (missingValuesInARow == 7)
                {
                    showError(e.GetException().Message, APP_NAME);
                }
                else
                {
                    missingValuesInARow++;

                    // jump back and retry Snmpget operation of the same table or start autoset or reset
                    if (automaticTuningState != frmMain.AutomaticTuningStates.Done)
                        if (autoTuningSetControlsState != frmMain.AutomaticTuningSetControlsStates.Done)
                        {
                            // The second failure in a row restarts auto tuning from Start. Later
                            // failures step back one state, except at Start.
                            if (missingValuesInARow == 2)
                                autoTuningSetControlsState = frmMain.AutomaticTuningSetControlsStates.Start;
                            else if (autoTuningSetControlsState != frmMain.AutomaticTuningSetControlsStates.Start)
                                autoTuningSetControlsState--;
                            // After the state has moved, SetTuningMemoryRowControlValues runs
                            // again from it. Once automatic tuning or its set-controls stage is
                            // Done, a failure only raises the counter.
                            SetTuningMemoryRowControlValues();
                        }
                }
            }
            // standard mode Get error display
            else if (e.GetException().GetType().Name.Equals(typeof(System.Net.Sockets.SocketException).Name))
            {
                // Socket errors are recognised by comparing short type names, so a derived
                // exception type does not match. At MAXMISSEDVALUESINAROW the counter restarts at
                // 0 and a localised two-line message is shown. When the refresh timer isn't
                // running, the display state is also set to StateDone.
                if (missingValuesInARow == MAXMISSEDVALUESINAROW)
                {
                    missingValuesInARow = 0;
                    string message = "";
                    message = m_ResourceManager.GetString("Exception_SocketException1") + "\r\n"
                        + m_ResourceManager.GetString("Exception_SocketException2");
                    showError(message, APP_NAME);

                    if (!timerRefreshValues.Enabled)
                        displayState = DisplayStates.StateDone;
                }
                else
                {
                    missingValuesInARow++;
                }

            }
            // 'set' error message no such name
            else if (e.GetException().Message.Equals("There was an error with the Set operation: NoSuchName"))
            {
                // Set errors are matched on the exact message text, so any other wording falls
                // through to the generic message at the end.
                string message = "";
                message = m_ResourceManager.GetString("Exception_NoSuchNameException1") + "\r\n"
                        + m_ResourceManager.GetString("Exception_NoSuchNameException2") + "\r\n"
                        + m_ResourceManager.GetString("Exception_NoSuchNameException3") + "\r\n"
                        + m_ResourceManager.GetString("Exception_NoSuchNameException4");
                showError(message, APP_NAME);
            }
            // 'set' error message bad value
            else if (e.GetException().Message.Equals("There was an error with the Set operation: BadValue"))
            {
                string message = "";
                message = m_ResourceManager.GetString("Exception_BadValueException1") + "\r\n"
                        + m_ResourceManager.GetString("Exception_BadValueException2") + "\r\n"
                        + m_ResourceManager.GetString("Exception_BadValueException3") + "\r\n"
                        + m_ResourceManager.GetString("Exception_BadValueException4");
                showError(message, APP_NAME);
            }
            // 'get' tag not supported exception catch (suppress message, 7.2.97)
            else if (e.GetException().Source.Contains("Dart.Snmp") && e.GetException().Message.Equals("The tag is not supported in this version."))
            {
                   // The tag-not-supported error is suppressed only when the exception source
                   // contains "Dart.Snmp"; from any other source it reaches the generic message.
                   ;// suppress message
            }
            // other error messages
            else
            {
                showError(e.GetException().Message, APP_NAME);
            }
		}

		/// <summary>
		/// The "clear" user state, compared through ToString, blanks the labels before new values
		/// arrive. This only happens when neither the refresh timer nor the recording timer is
		/// running and the display is not in StateDone, so periodic updates overwrite labels in
		/// place.
		/// </summary>
		private void manager1_UserState(object sender, UserStateEventArgs e)
		{
            // get cleared before new values are displayed
            if (e.UserState.ToString() == "clear")
            {
                // display blank if monitoring, refreshvalues, recording or state done is not already running
                if (!timerRefreshValues.Enabled && !timerRecordingInterval.Enabled && displayState != DisplayStates.StateDone)
                    this.clearDisplayedValues();
            }
		}

		private void lnkRefreshAgents_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// An empty list is rediscovered straight away; a non-empty one only after the user
			// answers Yes.
			if (lbxAgents.Items.Count > 0)
			{
				if (MessageBox.Show(m_ResourceManager.GetString("MsgBox_RefreshAgents"), APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					discoverAgents();
			}
			else
				discoverAgents();
		}

		private void lbxAgents_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				if (lbxAgents.SelectedItems.Count > 0)
				{
					// The selected AgentSettings object is edited in place, and the dialog is
					// disposed when the enclosing block ends.
					AgentSettings settings = (AgentSettings)lbxAgents.SelectedItems[0];

					using frmAgentSettings frmAgentSettings = new frmAgentSettings(settings.Address, settings.Timeout, settings.RepeatTime, discoverytimeout,
                        settings.UseMultipleGetRequests, settings.UseDynDnsAddress, settings.Name);

					// Community and Version are read back from the dialog although they are not
					// passed into it. With DynDNS the host name is stored; otherwise the
					// endpoint's IP address is stored as text.
					if (frmAgentSettings.ShowDialog() == DialogResult.OK)
					{
						if (frmAgentSettings.UseDynDnsAddress)
							settings.Address = frmAgentSettings.EndHost.HostName;
						else
							settings.Address = frmAgentSettings.EndPoint.Address.ToString();

						settings.Community = frmAgentSettings.Community;
						settings.Timeout = frmAgentSettings.Timeout;
						settings.RepeatTime = frmAgentSettings.RepeatTime;
						settings.Version = frmAgentSettings.Version;
						settings.UseMultipleGetRequests = frmAgentSettings.UseMultipleGetRequests;
						settings.Name = frmAgentSettings.AgentName;

						// Removing and re-adding the same object makes the ListBox show the
						// changed settings and moves the agent to the end of the list. The index
						// is then looked up again so the agent stays selected.
						lbxAgents.Items.Remove(lbxAgents.SelectedItems[0]);
						lbxAgents.Items.Add(settings);

						lbxAgents.SelectedIndex = lbxAgents.Items.IndexOf(settings);

						// The INI file is written only after the list has been updated, with the
						// same settings object.
						agentInfoStoreInIniFile(settings);
					}
				}
			}
			catch (Exception ex)
			{
				showError(ex.Message, "Error Configuring Agent");
			}
		}

		private void lbxAgents_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete needs exactly one selected agent and an admin user; the entry is removed from
			// the INI file before it leaves the list.
			if (e.KeyCode == Keys.Delete)
				if (lbxAgents.SelectedItems.Count == 1)
					if (userIsAdmin)
					{
						agentInfoDeleteFromIniFile((AgentSettings)lbxAgents.SelectedItems[0]);
						lbxAgents.Items.Remove(lbxAgents.SelectedItems[0]);

                        // With no agents left, zeroing sendreceivetimer and stopping the refresh
                        // timer leaves timer1_Tick idle, since its timeout call needs a selected
                        // agent.
                        if (lbxAgents.Items.Count == 0)
                        {
                            ClearStatusText();
                            sendreceivetimer = 0;                            
                            stopRefreshValuesTimer();
                        }
					}
		}

		private void lnkRefreshValues_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Values are cleared before the start request so readings from the previous agent
			// don't mix with the new reply. Without a selection, the recall text box is emptied as
			// well.
			if (lbxAgents.SelectedIndex > -1)
			{
				AgentSettings settings = (AgentSettings)lbxAgents.SelectedItems[0];
					
                clearDisplayedValues();

				sbMngrStatus.Text = m_ResourceManager.GetString("State_GetVals");
				sendStartRequest(settings);
			}
			else
			{
				showError(m_ResourceManager.GetString("Error_SelectAgentFirst"), "Error During Set");
				txtRecall.Text = "";
			}
		}
        // send receive timer
		private void timer1_Tick(object sender, EventArgs e)
		{
            // total runtimer of amaremote in seconds
            sbMngrUpTime.Text = ((int)this.ApplicationRunTime().TotalSeconds).ToString();
			
            // send receive timeout
            if (sendreceivetimer != 0)
            {
                // sendreceivetimer drops by one per tick. Once it is zero, every further tick with
                // a selected agent calls sendreceivetimeoutoccured until the counter is set above
                // zero again.
                sendreceivetimer--;
            }
			else
            {
                if (lbxAgents.SelectedIndex > -1)
                    sendreceivetimeoutoccured();
            }
            
        }

		/// <summary>
		/// The new-agent dialog opens with an empty address and the current default timeout, repeat
		/// time, multiple-request, DynDNS and name settings.
		/// </summary>
		private void tsmiAddAgent_Click(object sender, EventArgs e)
		{
			using frmAgentSettings frmAgentSettings = new frmAgentSettings("", defaulttimeout, defaultrepeattime, discoverytimeout, defaultmultiplerequests, defaultusedyndns, defaultagentname);

			DialogResult dialogResult = frmAgentSettings.ShowDialog();

			if (dialogResult == DialogResult.Cancel)
				return;
			
			try
			{
				// Only OK adds an agent; a result other than Cancel or OK is ignored without a
				// message. The first agent added to an empty list is selected automatically.
				if (dialogResult == DialogResult.OK)
				{
					AgentSettings settings = new AgentSettings();

					if (frmAgentSettings.UseDynDnsAddress)
						settings.Address = frmAgentSettings.EndHost.HostName;
					else
					    settings.Address = frmAgentSettings.EndPoint.Address.ToString();
					
					settings.Community = frmAgentSettings.Community;
					settings.Timeout = frmAgentSettings.Timeout;
					settings.RepeatTime = frmAgentSettings.RepeatTime;
					settings.Version = frmAgentSettings.Version;
					settings.UseMultipleGetRequests = frmAgentSettings.UseMultipleGetRequests;
					settings.Name = frmAgentSettings.AgentName;

					lbxAgents.Items.Add(settings);

					agentInfoStoreInIniFile(settings);

					if (lbxAgents.Items.Count == 1)
						lbxAgents.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				showError(ex.Message, "Error Adding Agent");
			}
		}

		private void tsmiDefaultSettings_Click(object sender, EventArgs e)
		{
			// The dialog is filled with an empty address, the "public" community, SNMP version 1
			// and the manager's user list, but only the discovery timeout, timeout and repeat time
			// are kept. These become the defaults for agents added later.
			try
			{
				using frmMessageSettings frmMessageSettings = new frmMessageSettings("", "public", defaulttimeout, defaultrepeattime, discoverytimeout,
					SnmpVersion.Ver1, false, manager1.AuthoritativeEngine.Users, "");

				if (frmMessageSettings.ShowDialog() == DialogResult.OK)
				{
					discoverytimeout = frmMessageSettings.DiscoveryTimeout;
                    defaulttimeout = frmMessageSettings.Timeout;
                    defaultrepeattime = frmMessageSettings.RepeatTime;
				}
			}
			catch (Exception ex)
			{
				showError(ex.Message, "Error Adding Agent");
			}
		}
	}
}
