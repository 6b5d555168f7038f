/*
 * Keeps the main form's controls and its list of requested elements in step with the user's
 * choices in the range, analog/digital, norm, channel and sound carrier combo boxes. Each
 * selection handler builds the matching element, records it with addControl and usually pushes it
 * with sendControl, then calls updateControlsVisibility. That method picks one create...Controls
 * layout from the receiver mode, range, analog/digital and HF/IF selections, and for some ranges
 * adds a second panel layout. addControl and addValue replace any earlier element of the same
 * runtime type in the shared controls and values lists, and record each element's MIB node name in
 * toBeReceived. A range change clears controls and toBeReceived first, so later handlers build on
 * lists that start with the range element alone.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using solnelio;
using solnelio.AmaElements;
using static solnelio.AmaElements.MeasuredValues;
using static solnelio.AmaElements.ReceivedParameters;
using solnelio.AMAManagement;
using solnelio.Mib;
using Dart.Snmp;

using UndoRedoBySeralization;

namespace solnelio.SNMPManager
{
    public partial class frmMain : Form, IRowPoolOwner
    {
        /// <summary>
        /// Shows only the general panel and the two analyzer checkboxes, and hides every tuning,
        /// standard, receiver-setting and LNB/Unicable control. updateControlsVisibility calls it
        /// when cbReceiverMode is at index 1. Layout is suspended around the changes so the form
        /// lays out once at the end rather than after each Visible change. No Enabled state is
        /// touched here.
        /// </summary>
        private void createAnalyzerControls()
        {
            SuspendLayout();
            pnlControlsGeneral.Visible = true;
            cbRange.Visible = false;
            cbAnaDig.Visible = false;
            lblFrequency.Visible = false;
            txtFrequency.Visible = false;
            cbNorm.Visible = false;
            cbChannelTable.Visible = false;
            cbChannelType.Visible = false;
            cbChannel.Visible = false;
            cbHFIF.Visible = false;
            cbLOAlignm.Visible = false;
            cbDVBStd.Visible = false;
            cbModulation.Visible = false;
            cbSymbolRate.Visible = false;
            lblSC.Visible = false;
            cbSCTV.Visible = false;
            cbSCSAT.Visible = false;
            cbVideoPolarity.Visible = false;
            cbDVBTBW.Visible = false;
            lblRemoteSupplyVoltage.Visible = false;
            cbRemoteSupplyVoltage.Visible = false;
            lblReceiverSettings.Visible = false;
            cbCRL.Visible = false;
            cbAGC.Visible = false;
            cbAFC.Visible = false;
            cbAnalyzerFreeze.Visible = true;
            cbAnalyzerMaxHold.Visible = true;
            pnlControlsLNB.Visible = false;
            pnlControlsUnicable.Visible = false;
            pnlControls.Refresh();
            ResumeLayout(performLayout: false);
            PerformLayout();
        }

        /// <summary>
        /// Disables every control that enableControls enables, in the same order, and leaves
        /// visibility alone, so a control hidden by a layout stays hidden and is also disabled. The
        /// two lists must be kept in step, or a control disabled here would not be re-enabled by
        /// enableControls.
        /// </summary>
        private void disableControls()
        {
            txtRecall.Enabled = false;
            lblRecall.Enabled = false;
            btHome.Enabled = false;
            cbReceiverMode.Enabled = false;
            lblRefrValsTime.Enabled = false;
            lblRefrValsTimeH.Enabled = false;
            lblRefrValsTimeM.Enabled = false;
            lblRefrValsTimeS.Enabled = false;
            cbRefrValsTimeH.Enabled = false;
            cbRefrValsTimeM.Enabled = false;
            cbRefrValsTimeS.Enabled = false;
            pnlControlsGeneral.Enabled = false;
            cbRange.Enabled = false;
            cbAnaDig.Enabled = false;
            lblFrequency.Enabled = false;
            txtFrequency.Enabled = false;
            cbNorm.Enabled = false;
            cbChannelTable.Enabled = false;
            cbChannelType.Enabled = false;
            cbChannel.Enabled = false;
            cbHFIF.Enabled = false;
            cbLOAlignm.Enabled = false;
            cbDVBStd.Enabled = false;
            cbModulation.Enabled = false;
            cbSymbolRate.Enabled = false;
            lblSC.Enabled = false;
            cbSCTV.Enabled = false;
            cbSCSAT.Enabled = false;
            cbVideoPolarity.Enabled = false;
            cbDVBTBW.Enabled = false;
            lblRemoteSupplyVoltage.Enabled = false;
            cbRemoteSupplyVoltage.Enabled = false;
            lblReceiverSettings.Enabled = false;
            cbCRL.Enabled = false;
            cbAGC.Enabled = false;
            cbAFC.Enabled = false;
            cbAnalyzerFreeze.Enabled = false;
            cbAnalyzerMaxHold.Enabled = false;
            pnlControlsLNB.Enabled = false;
            pnlControlsUnicable.Enabled = false;
            pnlControls.Refresh();
        }

        /// <summary>
        /// Turns back on each control that disableControls turns off. This includes the CRL, AGC
        /// and AFC receiver settings, whatever the receiver mode; enableControlsForNotReceiverMode
        /// is the selective variant.
        /// </summary>
        private void enableControls()
        {
            txtRecall.Enabled = true;
            lblRecall.Enabled = true;
            btHome.Enabled = true;
            cbReceiverMode.Enabled = true;
            lblRefrValsTime.Enabled = true;
            lblRefrValsTimeH.Enabled = true;
            lblRefrValsTimeM.Enabled = true;
            lblRefrValsTimeS.Enabled = true;
            cbRefrValsTimeH.Enabled = true;
            cbRefrValsTimeM.Enabled = true;
            cbRefrValsTimeS.Enabled = true;
            pnlControlsGeneral.Enabled = true;
            cbRange.Enabled = true;
            cbAnaDig.Enabled = true;
            lblFrequency.Enabled = true;
            txtFrequency.Enabled = true;
            cbNorm.Enabled = true;
            cbChannelTable.Enabled = true;
            cbChannelType.Enabled = true;
            cbChannel.Enabled = true;
            cbHFIF.Enabled = true;
            cbLOAlignm.Enabled = true;
            cbDVBStd.Enabled = true;
            cbModulation.Enabled = true;
            cbSymbolRate.Enabled = true;
            lblSC.Enabled = true;
            cbSCTV.Enabled = true;
            cbSCSAT.Enabled = true;
            cbVideoPolarity.Enabled = true;
            cbDVBTBW.Enabled = true;
            lblRemoteSupplyVoltage.Enabled = true;
            cbRemoteSupplyVoltage.Enabled = true;
            lblReceiverSettings.Enabled = true;
            cbCRL.Enabled = true;
            cbAGC.Enabled = true;
            cbAFC.Enabled = true;
            cbAnalyzerFreeze.Enabled = true;
            cbAnalyzerMaxHold.Enabled = true;
            pnlControlsLNB.Enabled = true;
            pnlControlsUnicable.Enabled = true;
            pnlControls.Refresh();
        }

        /// <summary>
        /// Re-enables only the recall box, home button, receiver mode box, general panel and the
        /// two analyzer checkboxes. Every other control keeps its current Enabled state, so
        /// controls turned off by disableControls stay disabled.
        /// </summary>
        private void enableControlsForNotReceiverMode()
        {
            txtRecall.Enabled = true;
            lblRecall.Enabled = true;
            btHome.Enabled = true;
            cbReceiverMode.Enabled = true;
            pnlControlsGeneral.Enabled = true;
            cbAnalyzerFreeze.Enabled = true;
            cbAnalyzerMaxHold.Enabled = true;
            // The receiver-setting label and the CRL and AGC boxes are enabled only for receiver
            // mode index 2 and are explicitly disabled for any other index, including -1. cbAFC is
            // left untouched in both cases.
            if (cbReceiverMode.SelectedIndex == 2)
            {
                lblReceiverSettings.Enabled = true;
                cbCRL.Enabled = true;
                cbAGC.Enabled = true;
            }
            else
            {
                lblReceiverSettings.Enabled = false;
                cbCRL.Enabled = false;
                cbAGC.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the visible layout in two stages. First, one create...Controls method is chosen
        /// for the main area from the receiver mode, range, analog/digital and HF/IF indices. Then,
        /// for ranges 0, 1 and 3, an extra panel layout is chosen from the DiSEqC, Unicable or
        /// standard selection. cbRange_SelectedIndexChanged calls this twice, once before and once
        /// after it refills the combo boxes.
        /// </summary>
        private void updateControlsVisibility()
        {
            SuspendLayout();
            txtRecall.Visible = true;
            lblRecall.Visible = true;
            btHome.Visible = true;
            cbReceiverMode.Visible = true;

            // The three warning flags are reset on every rebuild, before any create...Controls
            // method runs.
            showexclamationmarkagc = false;
            showexclamationmarkcrl = false;
            showexclamationmarkafc = false;
            
            // Receiver mode index 1 overrides the range: the analyzer layout is built and the
            // range switch is skipped. The second stage below still runs according to the range.
            if (cbReceiverMode.SelectedIndex == 1)
            {
                createAnalyzerControls();
            }
            else
            {
                // Example: range 0 with analog/digital index 1 and HF/IF index 1 gives
                // createSatDHFControls, while range 0 with both at 0 gives createSatAControls.
                // Range indices 2 and 4 share createFMEMIControls. Any index outside 0 to 5,
                // including -1 when nothing is selected, falls to createDefaultControls.
                switch (cbRange.SelectedIndex)
                {
                    case 2:
                    case 4:
                        createFMEMIControls();
                        break;
                    case 3:
                        createRCControls();
                        break;
                    case 5:
                        createDABControls();
                        break;
                    case 1:
                        if (cbAnaDig.SelectedIndex == 1)
                        {
                            createTVDControls();
                        }
                        else
                        {
                            createTVAControls();
                        }
                        break;
                    case 0:
                        if (cbAnaDig.SelectedIndex == 1)
                        {
                            if (cbHFIF.SelectedIndex == 1)
                            {
                                createSatDHFControls();
                            }
                            else
                            {
                                createSatDControls();
                            }
                        }
                        else if (cbHFIF.SelectedIndex == 1)
                        {
                            createSatAHFControls();
                        }
                        else
                        {
                            createSatAControls();
                        }
                        break;
                    default:
                        createDefaultControls();
                        break;
                }
            }
            // The second stage depends only on cbRange and the boxes it names, not on receiver
            // mode, so it also runs after the analyzer layout.
            if (cbRange.SelectedIndex == 0)
            {
                // DiSEqC indices 1 and 4 both lead to createDiseqc1020Controls. Index 5 chooses
                // between the two Unicable layouts by cbUnicableMode index 1. Any index outside 0
                // to 5 adds no panel.
                switch (cbDiSEqCVersion.SelectedIndex)
                {
                    case 0:
                        createLnbControls();
                        break;
                    case 1:
                        createDiseqc1020Controls();
                        break;
                    case 2:
                        createDiseqc11Controls();
                        break;
                    case 3:
                        createDiseqc12Controls();
                        break;
                    case 4:
                        createDiseqc1020Controls();
                        break;
                    case 5:
                        if (cbUnicableMode.SelectedIndex == 1)
                        {
                            createUnicableWithLoControls();
                        }
                        else
                        {
                            createUnicableControls();
                        }
                        break;
                }
            }
            else if (cbRange.SelectedIndex == 1 && cbAnaDig.SelectedIndex == 1)
            {
                // The standard is matched by comparing the combo's displayed text with the
                // localized resource string for each AmaDVBStandard key, so the match follows the
                // current culture's resources. When the text equals none of these strings, no
                // extra panel is built.
                if (cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[3])) || cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[6])))
                {
                    createDVBTControls();
                }
                else if (cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[2])))
                {
                    createDVBCControls();
                }
                else if (cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[4])) || cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[5])))
                {
                    createDocsisControls();
                }
            }
            else if (cbRange.SelectedIndex == 3)
            {
                // For range 3, only keys 2, 7 and 9 lead to createRCModControls; any other text
                // leaves the first-stage layout as it is.
                if (cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[2])) || cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[7])) || cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[9])))
                {
                    createRCModControls();
                }
            }
            // ResumeLayout without layout, followed by PerformLayout, lays the form out once after
            // all the visibility changes above.
            ResumeLayout(performLayout: false);
            PerformLayout();
        }

        /// <summary>
        /// Adds to controls the elements that fit the current selections, always starting with
        /// level and frequency. Each addControl call replaces an earlier element of the same type
        /// and registers its node name in toBeReceived. controls is not cleared first, so elements
        /// added earlier under other selections stay unless they are replaced.
        /// </summary>
        private void updateElements()
        {
            addControl(new AmaElements.MeasuredValues.AmaLevel());
            addControl(new AmaElements.AmaFrequency());
            switch (cbRange.SelectedIndex)
            {
                // Indices 2 and 4 differ here, although they share one layout in
                // updateControlsVisibility. Index 4 adds the identification element, and index 2
                // adds sound state and station name.
                case 4:
                    addControl(new AmaElements.ReceivedParameters.AmaEMIIdentification());
                    break;
                
                case 2:
                    addControl(new AmaElements.ReceivedParameters.AmaSoundState());
                    addControl(new AmaElements.ReceivedParameters.AmaStationName());
                    break;
                case 5:
                    addControl(new AmaElements.ReceivedParameters.AmaState());
                    break;
                case 3:
                    // Within a matching standard, CRL is tested before AGC. If CRL shows key 1's
                    // text, phase jitter is added and hum is not, even when AGC also shows key 1.
                    if (cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[7])) || cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[9])) || cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[2])))
                    {
                        addControl(new AmaElements.ReceivedParameters.AmaState());
                        addControl(new AmaElements.AmaModulation());
                        addControl(new AmaElements.AmaSymbolRate());
                        if (cbCRL.Text.Equals(m_ResourceManager.GetString(AmaCRL.Keys[1])))
                        {
                            addControl(new AmaElements.MeasuredValues.AmaPhaseJitter());
                        }
                        else if (cbAGC.Text.Equals(m_ResourceManager.GetString(AmaAGC.Keys[1])))
                        {
                            addControl(new AmaElements.MeasuredValues.AmaHum());
                        }
                    }
                    break;
                case 1:
                    if (cbAnaDig.SelectedIndex == 1)
                    {
                        addControl(new AmaElements.ReceivedParameters.AmaState());
                        // This break leaves the whole switch, not only the if, so for keys 3 and 6
                        // only state and modulation are added. The remote supply check after the
                        // switch still runs.
                        if (cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[3])) || cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[6])))
                        {
                            addControl(new AmaElements.AmaModulation());
                            break;
                        }
                        if (cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[4])) || cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[5])))
                        {
                            addControl(new AmaElements.AmaSymbolRate());
                            if (cbCRL.Text.Equals(m_ResourceManager.GetString(AmaCRL.Keys[1])))
                            {
                                addControl(new AmaElements.MeasuredValues.AmaPhaseJitter());
                            }
                            else if (cbAGC.Text.Equals(m_ResourceManager.GetString(AmaAGC.Keys[1])))
                            {
                                addControl(new AmaElements.MeasuredValues.AmaHum());
                            }
                        }
                        else if (cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[2])))
                        {
                            if (cbCRL.Text.Equals(m_ResourceManager.GetString(AmaCRL.Keys[1])))
                            {
                                addControl(new AmaElements.MeasuredValues.AmaPhaseJitter());
                            }
                            else if (cbAGC.Text.Equals(m_ResourceManager.GetString(AmaAGC.Keys[1])))
                            {
                                addControl(new AmaElements.MeasuredValues.AmaHum());
                            }
                        }
                    }
                    else if (cbAnaDig.SelectedIndex == 0)
                    {
                        addControl(new AmaElements.MeasuredValues.AmaSCLevel());
                        addControl(new AmaElements.MeasuredValues.AmaSN());
                        addControl(new AmaElements.ReceivedParameters.AmaSoundState());
                        addControl(new AmaElements.ReceivedParameters.AmaCNICode());
                        addControl(new AmaElements.AmaSoundCarrierTV());
                        addControl(new AmaElements.AmaNorm());
                        // Pre-BER and an extra state element are requested only when the TV sound
                        // carrier box shows the text of AmaSoundCarrierTV key 2.
                        if (cbSCTV.Text.Equals(m_ResourceManager.GetString(AmaSoundCarrierTV.Keys[2])))
                        {
                            addControl(new AmaElements.MeasuredValues.AmaPreBER());
                            addControl(new AmaElements.ReceivedParameters.AmaState());
                        }
                    }
                    break;
                case 0:
                    if (cbAnaDig.SelectedIndex == 1)
                    {
                        addControl(new AmaElements.ReceivedParameters.AmaState());
                        if (cbDVBStd.Text.Equals(m_ResourceManager.GetString(AmaDVBStandard.Keys[1])))
                        {
                            addControl(new AmaElements.AmaModulation());
                        }
                        // Frequency offset depends only on AFC showing key 1's text, not on the
                        // standard check just above.
                        if (cbAFC.Text.Equals(m_ResourceManager.GetString(AmaAFC.Keys[1])))
                        {
                            addControl(new AmaElements.MeasuredValues.AmaFrequencyOffset());
                        }
                    }
                    else if (cbAnaDig.SelectedIndex == 0)
                    {
                        addControl(new AmaElements.MeasuredValues.AmaSN());
                        addControl(new AmaElements.AmaVideoPolarity());
                        addControl(new AmaElements.AmaSoundCarrierSAT());
                    }
                    break;
            }
            // Remote supply current is requested only when the voltage box shows neither key 0's
            // text nor an empty string.
            if (!cbRemoteSupplyVoltage.Text.Equals(m_ResourceManager.GetString(AmaRemoteSupplyVoltage.Keys[0])) && !cbRemoteSupplyVoltage.Text.Equals(""))
            {
                addControl(new AmaElements.MeasuredValues.AmaRemoteSupplyCurrent());
            }
        }
		
        /// <summary>
        /// Matches every element, so passing it to List.RemoveAll empties the list.
        /// </summary>
        private static bool isIAmaElement(IAmaElement s)
        {
            return true;
        }
        /// <summary>
        /// Returns false only when the runtime type is exactly AmaRange. As a RemoveAll predicate,
        /// it keeps range elements and removes everything else.
        /// </summary>
        private static bool isNotRange(IAmaElement s)
        {
            if (typeof(AmaRange).Equals(s.GetType()))
                return false;
            return true;
        }

        /// <summary>
        /// String overload of the match-all predicate; RemoveAll on toBeReceived selects this
        /// overload.
        /// </summary>
        private static bool isIAmaElement(string s)
        {
            return true;
        }
        /// <summary>
        /// Compares against the node name of a freshly built AmaRange. The range's node name
        /// therefore survives RemoveAll on toBeReceived, while every other name is removed.
        /// </summary>
        private static bool isNotRange(string s)
        {
            if (new AmaRange().MibNodeEl.ToString().Equals(s))
                return false;
            return true;
        }
        /// <summary>
        /// Puts the given element in controls in place of one existing element of the same runtime
        /// type. Its node name is added to toBeReceived unless that name is already present.
        /// </summary>
        internal void addControl(IAmaElement element)
        {
            try
            {
                Type type = element.GetType();
                // Iterating over a copy keeps the loop's indices valid while controls changes.
                // Scanning from the end and breaking after the first match removes only the last
                // element of that type.
                List<IAmaElement> cl = new List<IAmaElement>(controls);
                for (int i = cl.Count - 1; i >= 0; --i)
                    if (cl[i].GetType().Equals(type))
                    { 
                        controls.Remove(cl[i]);
                        break;
                    }
                if (!toBeReceived.Contains(element.MibNodeEl.ToString()))
                {
                    toBeReceived.Add(element.MibNodeEl.ToString());
                }
                controls.Add(element);
            }
            catch (Exception e)
            {
                showError(m_ResourceManager.GetString(e.Message), "Error During Add Control");
            }
        }

        /// <summary>
        /// Removes the last element in controls whose runtime type matches the argument, and drops
        /// that removed element's node name from toBeReceived. The argument only supplies the type,
        /// so a fresh instance works. If no element of that type is present, nothing changes.
        /// </summary>
        private void removeControl(IAmaElement element)
        {
            try
            {
                Type type = element.GetType();
                List<IAmaElement> cl = new List<IAmaElement>(controls);
                for (int i = cl.Count - 1; i >= 0; --i)
                {
                    if (cl[i].GetType().Equals(type))
                    {
                        controls.Remove(cl[i]);
                        if (toBeReceived.Contains(cl[i].MibNodeEl.ToString()))
                        {
                            toBeReceived.Remove(cl[i].MibNodeEl.ToString());
                        }
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                showError(m_ResourceManager.GetString(e.Message), "Error During Remove Control");
            }
        }

        /// <summary>
        /// Applies the same replace-by-type logic as addControl to the values list. Node names
        /// still go into the shared toBeReceived list, so a name requested through both lists is
        /// held once.
        /// </summary>
        private void addValue(IAmaElement element)
        {
            try
            {
                Type type = element.GetType();
                List<IAmaElement> cl = new List<IAmaElement>(values);
                for (int i = cl.Count - 1; i >= 0; --i)
                    if (cl[i].GetType().Equals(type))
                    {   
                        values.Remove(cl[i]);
                        break;
                    }
                if (!toBeReceived.Contains(element.MibNodeEl.ToString()))
                {
                    toBeReceived.Add(element.MibNodeEl.ToString());
                }
                values.Add(element);
            }
            catch (Exception e)
            {
                showError(m_ResourceManager.GetString(e.Message), "Error During Add Value");
            }
        }

        /// <summary>
        /// Mirrors removeControl for values. Because toBeReceived is shared, the removed value's
        /// node name is dropped whatever controls holds.
        /// </summary>
        private void removeValue(IAmaElement element)
        {
            try
            {
                Type type = element.GetType();
                List<IAmaElement> cl = new List<IAmaElement>(values);
                for (int i = cl.Count - 1; i >= 0; --i)
                {
                    if (cl[i].GetType().Equals(type))
                    {
                        values.Remove(cl[i]);
                        if (toBeReceived.Contains(cl[i].MibNodeEl.ToString()))
                        {
                            toBeReceived.Remove(cl[i].MibNodeEl.ToString());
                        }
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                showError(m_ResourceManager.GetString(e.Message), "Error During Remove Value");
            }
        }
        /// <summary>
        /// Handles a new range. The range element is built before any list is touched, so a
        /// constructor failure leaves the lists unchanged. The handler then clears controls and
        /// toBeReceived, registers and sends the range, and refills the dependent combo boxes for
        /// the new range.
        /// </summary>
        private void cbRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = cbRange.SelectedIndex;
            IAmaElement element = null;
            try
            {
                element = new AmaRange( selectedIndex);
                // Clearing both lists discards every earlier choice; from here on, the range is
                // the only entry.
                controls.RemoveAll(isIAmaElement);
                toBeReceived.RemoveAll(isIAmaElement);
                addControl(element);
                // The node passed is a constant cast to Mib.NodeName rather than a named
                // member; the element is added before sending, so the range stays requested even
                // if the send fails.
                sendControl((Mib.Mib.NodeName)DEFAULTTRAPMESSAGEVALUELENGTH, element, true);
                // This first rebuild runs before the combo boxes below are refilled, so it sees
                // their old contents. The rebuild at the end of the try uses the new contents.
                updateControlsVisibility();
                // Indices 2 and 5 load the same receiver mode list, and index 3 loads its own
                // receiver modes and standards. Every other index, including 0, 1 and -1, takes
                // the last branch, which loads the RC receiver mode list.
                if (selectedIndex == 2)
                {
                    cbReceiverMode.Items.Clear();
                    cbReceiverMode.Items.AddRange(AmaReceiverMode.GetValuesTextFMDAB());
                    txtFrequency.Focus();
                    txtFrequency.Clear();
                    txtFrequency.Select(0, 0);
                }
                else if (selectedIndex == 4)
                {
                    cbReceiverMode.Items.Clear();
                    cbReceiverMode.Items.AddRange(AmaReceiverMode.GetValuesTextEMI());
                    txtFrequency.Focus();
                    txtFrequency.Clear();
                    txtFrequency.Select(0, 0);
                }
                else if (selectedIndex == 3)
                {
                    cbReceiverMode.Items.Clear();
                    cbReceiverMode.Items.AddRange(AmaReceiverMode.GetValuesTextRC());
                    txtFrequency.Focus();
                    txtFrequency.Clear();
                    txtFrequency.Select(0, 0);
                    cbDVBStd.Items.Clear();
                    cbDVBStd.Text = m_ResourceManager.GetString("DVBStd_Text");
                    cbDVBStd.Items.AddRange(AmaDVBStandard.GetRCValuesText());
                }
                else if (selectedIndex == 5)
                {
                    // cbChannel is refilled from AmaChannel.AmaChannelNames only after
                    // BuildDABChannels has run.
                    ChannelTables.BuildDABChannels();

                    cbChannel.Items.Clear();
                    cbChannel.Items.AddRange(AmaChannel.AmaChannelNames.ToArray());
                    cbChannel.Text = m_ResourceManager.GetString("Channel_Text");
                    cbReceiverMode.Items.Clear();
                    cbReceiverMode.Items.AddRange(AmaReceiverMode.GetValuesTextFMDAB());
                    txtFrequency.Focus();
                    txtFrequency.Clear();
                    txtFrequency.Select(0, 0);
                }
                else
                {
                    cbAnaDig.Items.Clear();
                    cbAnaDig.Text = m_ResourceManager.GetString("AnaDig_Text");
                    cbAnaDig.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaAnaDig.Keys.ToArray()));
                    cbReceiverMode.Items.Clear();
                    cbReceiverMode.Items.AddRange(AmaReceiverMode.GetValuesTextRC());
                    txtFrequency.Clear();						  
                    // For index 1, the channel table box gets a single entry when channelTab is
                    // null. updateChannelType then rebuilds the channel and channel type lists
                    // from the current selections.
                    if (selectedIndex == 1)
                    {
                        if (channelTab == null)
                        {
                            cbChannelTable.Items.Clear();
                            cbChannelTable.Text = m_ResourceManager.GetString("ChannelTable_Text");
                            cbChannelTable.Items.AddRange(new object[] {m_ResourceManager.GetString(AmaChannelTable.Keys[0])});
                        }
                        updateChannelType();
                    }
                    cbDVBStd.Items.Clear();
                    cbDVBStd.Text = m_ResourceManager.GetString("DVBStd_Text");
                    // This reads cbRange again rather than selectedIndex; both hold the same value
                    // here. Index 0 gets the Sat standard list, and every other index that reaches
                    // this point gets the TV list.
                    if ( cbRange.SelectedIndex == 0)
                    {
                        cbDVBStd.Items.AddRange(AmaDVBStandard.GetSatValuesText());
                    }
                    else
                    {
                        cbDVBStd.Items.AddRange(AmaDVBStandard.GetTVValuesText());
                    }
                    cbSymbolRate.Items.Clear();
                    cbSymbolRate.Text = m_ResourceManager.GetString("SymbolRate_Text");
                    cbSymbolRate.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaSymbolRate.amaSymbolRateKeys.ToArray()));
                }
                updateControlsVisibility();
            }
            catch (Exception ex)
            {
                showError(ex.Message, "Error During Set Range");
            }
        }

        /// <summary>
        /// Handles the analog/digital choice. It first keeps only the range in controls and
        /// toBeReceived. For ranges 0 and 1, it then builds, registers and sends the choice, and
        /// reloads the receiver mode and standard lists to match.
        /// </summary>
        private void cbAnaDig_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = cbAnaDig.SelectedIndex;
            IAmaElement element = null;
            // The lists are trimmed before the range is checked, so every non-range entry is
            // dropped even for ranges where nothing is sent.
            controls.RemoveAll(isNotRange);
            toBeReceived.RemoveAll(isNotRange);
            if (cbRange.SelectedIndex == 0 || cbRange.SelectedIndex == 1 )
            {
                try
                {
                    element = new AmaAnaDig(selectedIndex);
                    addControl(element);
                    sendControl(Mib.Mib.NodeName.amaAnaDig, element, true);
                    updateControlsVisibility();
                    txtFrequency.Clear();
                    txtFrequency.Select(0, 0);
                    if (cbChannelType.SelectedIndex >= 0 && cbRange.SelectedIndex == 1)
                    {
                        updateChannelType();
                    }
                    // Index 1 loads the digital receiver modes plus a standard list that depends
                    // on the range. Any other index, including -1, loads the analog receiver modes
                    // and leaves cbDVBStd as it was.
                    if (selectedIndex == 1)
                    {
                        cbReceiverMode.Items.Clear();
                        cbReceiverMode.Items.AddRange(AmaReceiverMode.GetValuesTextDigitalNotT2());
                        cbDVBStd.Items.Clear();
                        cbDVBStd.Text = m_ResourceManager.GetString("DVBStd_Text");
                        if (cbRange.SelectedIndex == 0)
                        {
                            cbDVBStd.Items.AddRange(AmaDVBStandard.GetSatValuesText());
                        }
                        else
                        {
                            cbDVBStd.Items.AddRange(AmaDVBStandard.GetTVValuesText());
                        }
                    }
                    else
                    {
                        cbReceiverMode.Items.Clear();
                        cbReceiverMode.Items.AddRange(AmaReceiverMode.GetValuesTextAnalog());
                    }
                    return;
                }
                catch (Exception ex)
                {
                    showError(m_ResourceManager.GetString(ex.Message), "Error During Set Ana/Dig");
                    return;
                }
            }
            // At this point the range is neither 0 nor 1. Ranges 2 to 5 pass silently, and any
            // other index, such as -1 when no range is chosen, reports that a range must be
            // selected first.
            if (cbRange.SelectedIndex != 3 && cbRange.SelectedIndex != 2 && cbRange.SelectedIndex != 4 && cbRange.SelectedIndex != 5)
            {
                showError(m_ResourceManager.GetString("Error_SelectRangeFirst"), "Error During Set Ana/Dig");
            }
        }
        /// <summary>
        /// Sends the chosen norm, then rebuilds the layout and, if a channel type is chosen, the
        /// channel lists. Both follow-up steps run even when building or sending the norm failed.
        /// </summary>
        private void cbNorm_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = cbNorm.SelectedIndex;
            IAmaElement element = null;

            try
            {
                element = new AmaNorm(selectedIndex);
                addControl(element);
                sendControl(Mib.Mib.NodeName.amaNorm, element, true);
            }
            catch (Exception ex)
            {
                showError(m_ResourceManager.GetString(ex.Message), "Error During Set Norm");
            }
            updateControlsVisibility();
            if (this.cbChannelType.SelectedIndex >= 0)
            {
                updateChannelType();
            }            
        }  

        /// <summary>
        /// Rebuilds the channel type and channel lists for the newly chosen table, resets cbChannel
        /// to its placeholder text and clears the frequency. Nothing is sent from this handler.
        /// </summary>
        private void cbChannelTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = cbChannelTable.SelectedIndex;
            try
            {
                updateChannelType();
                // updateChannelType has already refilled cbChannel; this second refill and text
                // reset drop any selection it kept.
                cbChannel.Items.Clear();
                cbChannel.Items.AddRange(AmaChannel.AmaChannelNames.ToArray());
                cbChannel.Text = m_ResourceManager.GetString("Channel_Text");
                txtFrequency.Clear();
            }
            catch (Exception ex)
            {
                showError(m_ResourceManager.GetString(ex.Message), "Error During Set Channel Table");
            }
            updateControlsVisibility();
        }
		
        /// <summary>
        /// Rebuilds AmaChannel.AmaChannelNames through ChannelTables.BuildChannels from the current
        /// analog/digital, norm, table and type indices, then refills cbChannel. When a channel was
        /// selected, it tries to keep the same item and type. Otherwise it resets the channel and
        /// frequency and reloads the type list: the user list for table index 1 and the standard
        /// list for any other index.
        /// </summary>
        public void updateChannelType()
        {
            int selectedIndex = cbChannelType.SelectedIndex;
            ChannelTables.BuildChannels(cbAnaDig.SelectedIndex, cbNorm.SelectedIndex, cbChannelTable.SelectedIndex, selectedIndex);
            if (cbChannel.SelectedIndex >= 0)
            {
                // The selected item is saved before Items.Clear drops the selection, and it is
                // reselected only if an equal item exists in the rebuilt list. Otherwise the
                // placeholder text is shown and the frequency is cleared.
                object channelText = cbChannel.SelectedItem;
                cbChannel.Items.Clear();
                cbChannel.Items.AddRange(AmaChannel.AmaChannelNames.ToArray());
                // Items holds display texts, so the saved index is checked against the item count.
                if (selectedIndex >= 0 && selectedIndex < cbChannelType.Items.Count)
                {
                    cbChannelType.SelectedIndex = selectedIndex;
                }
                else
                {
                    cbChannelType.Text = m_ResourceManager.GetString("ChannelType_Text");
                }
                if (cbChannel.Items.Contains(channelText))
                {
                    cbChannel.SelectedItem = channelText;
                    return;
                }
                else
                {
                    cbChannel.Text = m_ResourceManager.GetString("Channel_Text");
                    txtFrequency.Clear();
                    return;
                }
            }
            else
            {
                cbChannel.Items.Clear();
                cbChannel.Text = m_ResourceManager.GetString("Channel_Text");
                txtFrequency.Clear();
                cbChannel.Items.AddRange(AmaChannel.AmaChannelNames.ToArray());
                if (cbChannelTable.SelectedIndex == 1)
                {
                    cbChannelType.Items.Clear();
                    cbChannelType.Items.AddRange(AmaChannelType.GetChaTypeUserText());
                }
                else
                {
                    cbChannelType.Items.Clear();
                    cbChannelType.Items.AddRange(AmaChannelType.GetChaTypeStdText());
                }
                cbChannelType.Text = m_ResourceManager.GetString("ChannelType_Text");
            }
        }

        /// <summary>
        /// Rebuilds the channel names for the new type and resets cbChannel and the frequency, so a
        /// channel has to be chosen again. Nothing is sent from this handler.
        /// </summary>
        private void cbChannelType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = cbChannelType.SelectedIndex;
            try
            {
                ChannelTables.BuildChannels(cbAnaDig.SelectedIndex, cbNorm.SelectedIndex, cbChannelTable.SelectedIndex, selectedIndex);
                cbChannel.Items.Clear();
                cbChannel.Items.AddRange(AmaChannel.AmaChannelNames.ToArray());
                cbChannel.Text = m_ResourceManager.GetString("Channel_Text");
                txtFrequency.Clear();
            }
            catch (Exception ex)	
            {
                showError(m_ResourceManager.GetString(ex.Message), "Error During Set Channel Type");
            }
            updateControlsVisibility();
        }

        /// <summary>
        /// Sends the chosen channel, then derives the frequency from it. The channel element's text
        /// goes into txtFrequency and into a new AmaFrequency, which is registered with addControl
        /// but not sent.
        /// </summary>
        private void cbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = cbChannel.SelectedIndex;
            IAmaElement element = null;
            try
            {
                element = new AmaChannel(selectedIndex);
                addControl(element);
                sendControl(Mib.Mib.NodeName.amaChannel, element, true);
            }
            catch (Exception ex)	//Amachannel sends an exception, because a text and not a number is selected in the combobox
            {
                showError(m_ResourceManager.GetString(ex.Message), "Error During Set Channel");
            }
            // element stays null only when the AmaChannel constructor throws. If sendControl fails
            // after construction, the frequency is still filled in.
            if (element == null)
            {
                return;
            }
            txtFrequency.Text = element.ToString();

            try
            {
                IAmaElement frequency = new AmaFrequency(element.ToString());
                addControl(frequency);
                // The layout is rebuilt only when the frequency element was built without error.
                updateControlsVisibility();
            }
            catch (Exception ex)
            {
                showError(m_ResourceManager.GetString(ex.Message), "Error During Set Channel");
            }
        }

        /// <summary>
        /// Only the layout depends on the HF/IF choice, and updateControlsVisibility reads the box
        /// directly; no element is built or sent.
        /// </summary>
        private void cbHFIF_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.updateControlsVisibility();
        }

        /// <summary>
        /// Sends the TV sound carrier choice and rebuilds the layout even when that fails.
        /// updateElements reads cbSCTV's text to decide whether pre-BER and state are requested.
        /// </summary>
        private void cbSCTV_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = cbSCTV.SelectedIndex;
            IAmaElement element = null;
            try
            {
                element = new AmaSoundCarrierTV(selectedIndex);
                addControl(element);
                sendControl(Mib.Mib.NodeName.amaSoundCarrier, element, true);
            }
            catch (Exception ex)
            {
                showError(m_ResourceManager.GetString(ex.Message), "Error During Set SC TV");
            }

            updateControlsVisibility();
        }
    }
}
