/*
 * Handles user input on the main form: frequency entry, the home/restart button, free typing in
 * the combo boxes, and the periodic refresh timer. Pressing Return in the frequency box validates
 * the text against the range chosen in cbRange and rewrites it in a rounded, unit-suffixed form.
 * Only after validation succeeds is the value sent to the agent with addControl followed by
 * sendControl. The refresh combo boxes each rewrite one component of refreshValuesTime, and every
 * change goes through startRefreshValuesTimer. That method runs timerRefreshValues only while
 * displayState is StateDone and the interval is nonzero.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using System.Resources;
using Dart.Snmp;
using solnelio;
using solnelio.Mib;
using solnelio.AmaElements;

namespace solnelio.SNMPManager
{
    public partial class frmMain : Form, UndoRedoBySeralization.IRowPoolOwner
    {
        #region cb/tb_KeyDown

        /// <summary>
        /// Runs only for Return, and in two stages: first validate and normalise the text in place,
        /// then send it. A failure in the first stage leaves validationResult false, so nothing is
        /// sent.
        /// </summary>
        private void txtFrequency_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return))
            {
                // Holds the frequency element built from the normalised text in the send stage.
                IAmaElement _writeElement = null;

                String tmpFrequencyString = txtFrequency.Text;

                // Stays false unless a branch validates successfully. An unmatched cbRange index
                // therefore skips the send stage.
                bool validationResult = false;

                // in this try block the entered frequency is validated
                try
                {
                    //QPSK
                    if (cbRange.SelectedIndex == 1)
                    {
                        // For cbRange index 1, the value is multiplied by 20, rounded to two
                        // decimals away from zero, divided by 20, and formatted with F2. Example:
                        // 474.127 gives 9482.54, which stays 9482.54, then 474.127, shown as
                        // "474.13MHz".
                        validationResult = AmaFrequency.ValidateInput(tmpFrequencyString, (Int32)AmaRange.amaRanges.TV);
                        if (validationResult)
                        {
                            String tmpstr = string.Format("{0:F2}",
                                Math.Round((decimal)(AmaFrequency.GetMhzValue(new AmaFrequency(tmpFrequencyString)) * 20), 2, MidpointRounding.AwayFromZero) / 20
                            ) + "MHz";

                            txtFrequency.Text = tmpstr;
                        }
                    }
                    // HF/IF
                    else if (cbRange.SelectedIndex == 0) 
                    {
                        // For index 0, validation also needs the HF/IF selection, and the LO
                        // alignment text only when that selection is pcIFOut. Otherwise an empty
                        // string is passed.
                        String sHfIf = cbHFIF.Text;                       
                        Int32 index = DefaultAmaEnum.GetIndxFromText(AmaHfIf.Keys.ToArray(), sHfIf);
                        String sLOAlign = "";
                        if (index == (Int32)AmaHfIf.pcIFOut)
                        {
                            sLOAlign = cbLOAlignm.Text;
                        }
                        validationResult = AmaFrequency.ValidateInput(tmpFrequencyString, (Int32)AmaRange.amaRanges.SAT, sHfIf, sLOAlign);
                        if (validationResult)
                        {
                            // Values at or below 2150 MHz are snapped to the nearest 0.5 MHz and
                            // stay in MHz. Example: 1234.3 gives 2468.6, rounded to 2469, giving
                            // "1234.5MHz".
                            if (AmaFrequency.GetMhzValue(new AmaFrequency(tmpFrequencyString)) <= 2150)
                            {
                                String tmpstr = string.Format("{0:F1}",
                                    Math.Round((decimal)(AmaFrequency.GetMhzValue(new AmaFrequency(tmpFrequencyString)) * 2), 0, MidpointRounding.AwayFromZero) / 2
                                ) + "MHz";

                                txtFrequency.Text = tmpstr;

                            }
                            else
                            {
                                // Above 2150 MHz the value is first snapped to 0.5 MHz as a MHz
                                // string. That string is then converted to GHz and shown with
                                // three decimals, followed by the enum name "GHz".
                                String tmpstr1 = string.Format("{0:F1}",
                                    Math.Round((decimal)(AmaFrequency.GetMhzValue(new AmaFrequency(tmpFrequencyString)) * 2), 0, MidpointRounding.AwayFromZero) / 2
                                ) + "MHz";

                                txtFrequency.Text = string.Format("{0:F3}",
                                    AmaFrequency.GetGhzValue(new AmaFrequency(tmpstr1))
                                ) + (AmaFrequency.FreqUnitsE.GHz).ToString();
                            }
                        }
                    }
                    //DVBT
                    else if (cbRange.SelectedIndex == 2)
                    {
                        // For index 2, the MHz value is rounded directly to two decimals away from
                        // zero, with no multiply-and-divide step.
                        validationResult = AmaFrequency.ValidateInput(tmpFrequencyString, (Int32)AmaRange.amaRanges.FM);
                        if (validationResult)
                        {
                            String tmpstr1 = string.Format("{0:F2}",
                                Math.Round((decimal)AmaFrequency.GetMhzValue(new AmaFrequency(tmpFrequencyString)), 2, MidpointRounding.AwayFromZero)
                            ) + "MHz";

                            txtFrequency.Text = tmpstr1;
                        }
                    }
                    // DVBS
                    else if (cbRange.SelectedIndex == 3)
                    {
                        // Indexes 3, 4 and 5 use the same ×20, round, ÷20 and F2 sequence as index
                        // 1; only the range passed to ValidateInput differs.
                        validationResult = AmaFrequency.ValidateInput(tmpFrequencyString, (Int32)AmaRange.amaRanges.RC);
                        if (validationResult)
                        {
                            String tmpstr2 = string.Format("{0:F2}",
                                Math.Round((decimal)(AmaFrequency.GetMhzValue(new AmaFrequency(tmpFrequencyString)) * 20), 2, MidpointRounding.AwayFromZero) / 20
                            ) + "MHz";

                            txtFrequency.Text = tmpstr2;
                        }
                    }
                    // DVBC
                    else if (cbRange.SelectedIndex == 4)
                    {
                        validationResult = AmaFrequency.ValidateInput(tmpFrequencyString, (Int32)AmaRange.amaRanges.EMI);
                        if (validationResult)
                        {
                            String tmpstr2 = string.Format("{0:F2}",
                                Math.Round((decimal)(AmaFrequency.GetMhzValue(new AmaFrequency(tmpFrequencyString)) * 20), 2, MidpointRounding.AwayFromZero) / 20
                            ) + "MHz";

                            txtFrequency.Text = tmpstr2;
                        }
                    }
                    // DVBCX
                    else if (cbRange.SelectedIndex == 5)
                    {
                        validationResult = AmaFrequency.ValidateInput(tmpFrequencyString, (Int32)AmaRange.amaRanges.DAB);
                        if (validationResult)
                        {
                            String tmpstr2 = string.Format("{0:F2}",
                                Math.Round((decimal)(AmaFrequency.GetMhzValue(new AmaFrequency(tmpFrequencyString)) * 20), 2, MidpointRounding.AwayFromZero) / 20
                            ) + "MHz";

                            txtFrequency.Text = tmpstr2;
                        }
                    }
                }
                

                catch (Exception ex)
                {
                    // Validation exceptions show their message text directly, unlike the send
                    // stage below, which looks the message up in the resources. The box is emptied
                    // so the invalid entry is not kept.
                    showError(ex.Message, "Error During Entry Frequency");
                    txtFrequency.Text = "";
                }

                if (validationResult)
                {
                    // in this try block the entered frequency is sent to the agent
                    try
                    {
                        // Re-reads the box because the validation stage wrote the normalised text
                        // back into it; the send therefore uses the rounded value, not the raw
                        // input.
                        tmpFrequencyString = txtFrequency.Text;
                        _writeElement = new AmaFrequency(tmpFrequencyString);

                        // The element is registered with addControl before sendControl transmits
                        // it to the agent node amaFrequency.
                        addControl(_writeElement);
                        sendControl(Mib.Mib.NodeName.amaFrequency, _writeElement, true);


                        // it should update the cbChannel displayed value,
                        // if the TV range is selected
                        if (cbRange.SelectedIndex == (Int32)AmaRange.amaRanges.TV)
                        {
                            String frequencyString = tmpFrequencyString;
                            // Any text containing 'z' is assumed to end in a three-character unit,
                            // which is cut off. Example: "474.25MHz" becomes "474.25".
                            if ((tmpFrequencyString.Contains("z")) || (tmpFrequencyString.Contains("Z")))
                            {
                                frequencyString = tmpFrequencyString.Substring(0, tmpFrequencyString.Length - 3);
                            }
                            // Scales to hundredths so the value matches the entries of
                            // AmaChannelFrequencies. Example: 474.25 becomes 47425, which is
                            // looked up as "47425".
                            Single tmpFt = float.Parse(frequencyString);
                            tmpFt *= 100;
                            frequencyString = tmpFt.ToString();
                            if (AmaChannel.AmaChannelFrequencies.Contains(frequencyString))
                            {
                                // AmaChannelFrequencies and AmaChannelNames are indexed in
                                // parallel, so the matching position gives the channel name. A
                                // frequency with no matching channel clears the channel text.
                                Int32 index = AmaChannel.AmaChannelFrequencies.IndexOf(frequencyString);
                                cbChannel.Text = 
                                    AmaChannel.AmaChannelNames[index];
                            }
                            else
                            {
                                cbChannel.Text = "";
                            }
                        }

                        updateControlsVisibility();
                    }
                    catch (Exception ex)
                    {
                        // Here ex.Message is used as a resource key, and the localised text is
                        // what gets shown.
                        showError(m_ResourceManager.GetString(ex.Message), "Error During Set Frequency");
                        txtFrequency.Text = "";
                    }
                }
            }
        }

        #endregion

        #region btHome_Click

        /// <summary>
        /// Sends a restart command, then rebuilds the form to its defaults and, if an agent is
        /// selected, requests its values again.
        /// </summary>
        private void btHome_Click(object sender, EventArgs e)
        {
            IAmaElement _writeElement = null;

            try
            {
                // The restart element goes through addControl like any other control. Displayed
                // values and the AGC, CRL and AFC exclamation flags are cleared before the send.
                _writeElement = new AmaRestart(AmaRestart.DORESTART);
                addControl(_writeElement);
                clearDisplayedValues();
                showexclamationmarkagc = false;
                showexclamationmarkcrl = false;
                showexclamationmarkafc = false;
                sendControl(Mib.Mib.NodeName.amaRestart, _writeElement, false);

                // Once the restart is sent, the default controls, remote-control components and
                // control texts are rebuilt, and the recall box is emptied.
                createDefaultControls();
                InitializeRemoteControlComponents();
                ResetControlTexts();
                txtRecall.Clear();
                // Only with an agent selected is a fresh start request sent. The first selected
                // item is used as its AgentSettings.
                if (lbxAgents.SelectedItem != null)
                {
                    sbMngrStatus.Text = m_ResourceManager.GetString("State_GetVals");
                    AgentSettings selectedAgentSettings = (AgentSettings)lbxAgents.SelectedItems[0];
                    sendStartRequest(selectedAgentSettings);
                }
            }
            catch (Exception ex)
            {
                showError(m_ResourceManager.GetString(ex.Message), "Error During Set Home");
            }
        }

        #endregion

        #region cbw_TextUpdate

        /// <summary>
        /// ComboBox.TextUpdate fires when the user types into a combo box. Each handler here
        /// overwrites the typed text with its placeholder from the resources, so the boxes cannot
        /// be edited freely.
        /// </summary>
        private void cbRange_TextUpdate(object sender, EventArgs e)
        {
            cbRange.Text = m_ResourceManager.GetString("Range_Text");
        }
        private void cbAnaDig_TextUpdate(object sender, EventArgs e)
        {
            cbAnaDig.Text = m_ResourceManager.GetString("AnaDig_Text");
        }
        private void cbNorm_TextUpdate(object sender, EventArgs e)
        {
            cbNorm.Text = m_ResourceManager.GetString("Norm_Text");
        }
        private void cbChannel_TextUpdate(object sender, EventArgs e)
        {
            cbChannel.Text = m_ResourceManager.GetString("Channel_Text");
        }
        private void cbSCTV_TextUpdate(object sender, EventArgs e)
        {
            cbSCTV.Text = m_ResourceManager.GetString("SCTV_Text");
        }
        private void cbDVBStd_TextUpdate(object sender, EventArgs e)
        {
            cbDVBStd.Text = m_ResourceManager.GetString("DVBStd_Text");
        }
        private void cbModulation_TextUpdate(object sender, EventArgs e)
        {
            cbModulation.Text = m_ResourceManager.GetString("Modulation_Text");
        }
        private void cbDVBTBW_TextUpdate(object sender, EventArgs e)
        {
            cbDVBTBW.Text = m_ResourceManager.GetString("DVBTBW_Text");
        }
        /// <summary>
        /// This box, the refresh-time boxes and the duration-time boxes are set to an empty string
        /// rather than a resource text.
        /// </summary>
        private void cbRemoteSupplyVoltage_TextUpdate(object sender, EventArgs e)
        {
            cbRemoteSupplyVoltage.Text = "";
        }
        private void cbVideoPolarity_TextUpdate(object sender, EventArgs e)
        {
            cbVideoPolarity.Text = m_ResourceManager.GetString("VideoPolarity_Text");
        }
        private void cbCRL_TextUpdate(object sender, EventArgs e)
        {
            cbCRL.Text = m_ResourceManager.GetString("CRL_Text");
        }
        private void cbAGC_TextUpdate(object sender, EventArgs e)
        {
            cbAGC.Text = m_ResourceManager.GetString("AGC_Text");
        }
        private void cbAFC_TextUpdate(object sender, EventArgs e)
        {
            cbAFC.Text = m_ResourceManager.GetString("AFC_Text");
        }
        private void cbDiSEqCVersion_TextUpdate(object sender, EventArgs e)
        {
            cbDiSEqCVersion.Text = m_ResourceManager.GetString("DiSEqCVersion_Text");
        }
        private void cbDiSEqCPosition_TextUpdate(object sender, EventArgs e)
        {
            cbDiSEqCPosition.Text = m_ResourceManager.GetString("DiSEqCPosition_Text");
        }
        private void cbLNBLayer_TextUpdate(object sender, EventArgs e)
        {
            cbLNBLayer.Text = m_ResourceManager.GetString("LNBLayer_Text");
        }
        private void cbUncommSwitch_TextUpdate(object sender, EventArgs e)
        {
            cbUncommSwitch.Text = m_ResourceManager.GetString("UncommSwitch_Text");
        }
        private void cbDiSEqCRepeats_TextUpdate(object sender, EventArgs e)
        {
            cbDiSEqCRepeats.Text = m_ResourceManager.GetString("DiSEqCRepeats_Text");
        }
        private void cbUnicableMode_TextUpdate(object sender, EventArgs e)
        {
            cbUnicableMode.Text = m_ResourceManager.GetString("UnicableMode_Text");
        }
        private void cbUnicableSCRAdd_TextUpdate(object sender, EventArgs e)
        {
            cbUnicableSCRAdd.Text = m_ResourceManager.GetString("UnicableSCRAdd_Text");
        }
        private void cbUnicableBank_TextUpdate(object sender, EventArgs e)
        {
            cbUnicableBank.Text = m_ResourceManager.GetString("UnicableBank_Text");
        }
        private void cbUnicableLO_TextUpdate(object sender, EventArgs e)
        {
            cbUnicableLO.Text = m_ResourceManager.GetString("UnicableLO_Text");
        }
        private void cbHFIF_TextUpdate(object sender, EventArgs e)
        {
            cbHFIF.Text = m_ResourceManager.GetString("HFIF_Text");
        }

        private void cbLOAlignm_TextUpdate(object sender, EventArgs e)
        {
            cbLOAlignm.Text = m_ResourceManager.GetString("LOAlignm_Text");
        }
        private void cbChannelType_TextUpdate(object sender, EventArgs e)
        {
            cbChannelType.Text = m_ResourceManager.GetString("ChannelType_Text");
        }
        private void cbChannelTable_TextUpdate(object sender, EventArgs e)
        {
            cbChannelTable.Text = m_ResourceManager.GetString("ChannelTable_Text");
        }
        private void cbRefrValsTimeH_TextUpdate(object sender, EventArgs e)
        {
            cbRefrValsTimeH.Text = "";
        }
        private void cbRefrValsTimeM_TextUpdate(object sender, EventArgs e)
        {
            cbRefrValsTimeM.Text = "";
        }
        private void cbRefrValsTimeS_TextUpdate(object sender, EventArgs e)
        {
            cbRefrValsTimeS.Text = "";
        }
        private void cbSviDurationTimeH_TextUpdate(object sender, EventArgs e)
        {
            cbSviDurationTimeH.Text = "";
        }
        private void cbSviDurationTimeM_TextUpdate(object sender, EventArgs e)
        {
            cbSviDurationTimeM.Text = "";
        }
        private void cbSviDurationTimeS_TextUpdate(object sender, EventArgs e)
        {
            cbSviDurationTimeS.Text = "";
        }

        private void cbReceiverMode_TextUpdate(object sender, EventArgs e)
        {
            cbReceiverMode.Text = m_ResourceManager.GetString("DeviceMode_Text");
        }

        private void cbAnalyzerFreeze_TextUpdate(object sender, EventArgs e)
        {
            cbAnalyzerFreeze.Text = m_ResourceManager.GetString("AnalyzFreeze_Text");
        }

        private void cbAnalyzerMaxHold_TextUpdate(object sender, EventArgs e)
        {
            cbAnalyzerMaxHold.Text = m_ResourceManager.GetString("AnalyzMaxHold_Text");
        }

        #endregion
        
        #region timers

        /// <summary>
        /// Each refresh combo box replaces one field of refreshValuesTime. It subtracts the current
        /// value of that field, then adds the selected one. Example: from 01:30:00, choosing hour 2
        /// gives 00:30:00 and then 02:30:00.
        /// </summary>
        private void cbRefrValsTimeH_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and then the time is left unchanged.
            if (cbRefrValsTimeH.SelectedIndex != -1)
            {
                if (refreshValuesTime.Hour != 0)
                {
                    refreshValuesTime = refreshValuesTime.Subtract(TimeSpan.FromHours(Double.Parse(refreshValuesTime.Hour.ToString())));
                }
                // The item text is parsed as an integer-style number; an item that is not an
                // integer makes Double.Parse throw.
                refreshValuesTime = refreshValuesTime.AddHours(Double.Parse(cbRefrValsTimeH.SelectedItem.ToString(), System.Globalization.NumberStyles.Integer));
                startRefreshValuesTimer();
            }
        }
        /// <summary>
        /// Same subtract-then-add replacement as the hour box, applied to the minute field.
        /// </summary>
        private void cbRefrValsTimeM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbRefrValsTimeM.SelectedIndex != -1)
            {
                if (refreshValuesTime.Minute != 0)
                {
                    refreshValuesTime = refreshValuesTime.Subtract(TimeSpan.FromMinutes(Double.Parse(refreshValuesTime.Minute.ToString())));
                }
                refreshValuesTime = refreshValuesTime.AddMinutes(Double.Parse(cbRefrValsTimeM.SelectedItem.ToString(), System.Globalization.NumberStyles.Integer));
                startRefreshValuesTimer();
            }
        }
        /// <summary>
        /// Same replacement again, applied to the seconds field.
        /// </summary>
        private void cbRefrValsTimeS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbRefrValsTimeS.SelectedIndex != -1)
            {
                if (refreshValuesTime.Second != 0)
                {
                    refreshValuesTime = refreshValuesTime.Subtract(TimeSpan.FromSeconds(Double.Parse(refreshValuesTime.Second.ToString())));
                }
                refreshValuesTime = refreshValuesTime.AddSeconds(Double.Parse(cbRefrValsTimeS.SelectedItem.ToString(), System.Globalization.NumberStyles.Integer));
                startRefreshValuesTimer();
            }
        }


        /// <summary>
        /// Restarts the timer with the interval taken from refreshValuesTime, or stops it, and
        /// always refreshes the label.
        /// </summary>
        private void startRefreshValuesTimer()
        {
            // The timer runs only if at least one of hour, minute or second is nonzero and
            // displayState is StateDone. A zero time, or any other display state, stops it.
            if (((refreshValuesTime.Hour != 0) || (refreshValuesTime.Minute != 0) || (refreshValuesTime.Second != 0))
                && (displayState == DisplayStates.StateDone))
            {
                timerRefreshValues.Stop();
                // Converts the time to milliseconds. Example: 00:01:30 gives (0 + 60 + 30) × 1000
                // = 90000. Stop is called before the interval is set so the timer restarts from
                // zero.
                timerRefreshValues.Interval = (refreshValuesTime.Hour * 3600 + refreshValuesTime.Minute * 60 + refreshValuesTime.Second) * 1000;
                timerRefreshValues.Start();
            }
            else
            {
                timerRefreshValues.Stop();
            }
            // Shows the interval as HH:MM:SS, for example "00:01:30", after the localised prefix.
            // The label is updated even when the timer is stopped.
            lblRefreshValuesEvery.Text = m_ResourceManager.GetString("RefreshValuesEvery_Text") + String.Format("{0:D2}:{1:D2}:{2:D2}", refreshValuesTime.Hour, refreshValuesTime.Minute, refreshValuesTime.Second);
        }


        /// <summary>
        /// Setting displayState to Start both stops the timer and keeps startRefreshValuesTimer
        /// from restarting it until the state is StateDone again.
        /// </summary>
        private void stopRefreshValuesTimer()
        {
            timerRefreshValues.Stop();
            displayState = DisplayStates.Start;
        }
        /// <summary>
        /// Ticks are ignored unless displayState is StateDone.
        /// </summary>
        private void timerRefreshValues_Tick(object sender, EventArgs e)
        {
            if (displayState == DisplayStates.StateDone)
            {
                // A finished measurement display is put back to Start before
                // updateMeasValsDisplayRequest is called. The request is still made when the
                // measurement state is anything other than StateDone.
                if ((displayMeasState == DisplayStates.StateDone))
                {
                    displayMeasState = DisplayStates.Start;
                }
                updateMeasValsDisplayRequest();
            }
        }

        #endregion

    }
}
