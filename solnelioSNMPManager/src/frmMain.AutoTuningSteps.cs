/*
 * Copies the settings stored in the selected row of the tuning memory list view into the form's
 * tuning controls, one group of controls per call. The autoTuningSetControlsState field decides
 * which step runs and is moved forward only when a step succeeds. The range text in column 2
 * decides which columns are read. Most columns are shifted by lvwTuningMemory.getCELLoffset(), and
 * for the Keys[0] range also by the HF/IF index. Values reach the controls in two ways: a combo
 * box Text or SelectedIndex is set, or the change handler is called; text fields get a synthetic
 * Return key press. The Start step must run first because it reloads and checks the row. The Done
 * step hands over to DoTuning.
 */
#define AMA_READ

using System;
using System.Timers;
using System.Data;
using System.Text;
using System.Windows.Forms;
using UndoRedoBySeralization;

using Dart.Snmp;

using System.Net.NetworkInformation;

using solnelio.AmaElements;
using solnelio.SNMPManager;

using System.Net.Sockets;

namespace solnelio.SNMPManager
{
    public partial class frmMain : Form, IRowPoolOwner
    {
        /// <summary>
        /// Runs exactly one step of the row-to-controls sequence per call and keeps its place only
        /// in autoTuningSetControlsState. An incomplete cell calls showErrorAutoTuningRowIncomplete
        /// with the row index and leaves the field unchanged. So the step that failed is the one in
        /// effect again next time. Only the Done case starts the tuning itself. The number of steps
        /// depends on the range. With offset 0, a Keys[2] row needs Start, Control1, Control2,
        /// Control3 and Done. A Keys[3] row with standard 2 needs Start, Control1 to Control4,
        /// Control7 and Done.
        /// </summary>
        private void SetTuningMemoryRowControlValues()
        {
            // A selected row is required: SelectedItems[0] throws ArgumentOutOfRangeException when
            // the selection is empty. The row is fetched again on every call, so each step reads
            // whatever row is selected at that moment.
            ListViewItem tableItem = lvwTuningMemory.SelectedItems[0];
            // Filled only in the Control3 to Control8 steps. It holds the data format cell, which
            // is compared with the names of the AmaAnaDig.amaAnaDigsDisplayed values 0 and 1 to
            // choose between two column layouts.
            string strDataFormatSet = "";
            // The range sits in column 2 with no getCELLoffset shift. Every step compares it by
            // exact String.Equals against resource strings looked up through AmaRange.Keys. The
            // cell must therefore hold the localized text exactly, with the same case.
            string strRange = tableItem.SubItems[2].Text;

            // Each case handles one step and then leaves the switch. If a step finds no branch for
            // the row's range, standard or format, it leaves the state as it is and shows no
            // error.
            switch (autoTuningSetControlsState)
            {
                // Entry step. The tuning memory is rebuilt and the selected row is checked before
                // any control is set.
                case AutomaticTuningSetControlsStates.Start:
                    // Both start at -1. CheckDataCompleteRow reports a problem by changing either
                    // one through its ref parameters, so -1 in both means the row passed.
                    int firstErrorControlValue = -1;
                    int firstErrorTmRow = -1;
                    // The stored tuning memory is cleared before the list view data is read back
                    // into it, so the check that follows works on data gathered in this call.
                    AMAManagement.TuningMemory.ClearAll();
                    lvwTuningMemory.GetLvwTuningMemData();
                    // Only the row's position is passed, cast to UInt16; the check works on the
                    // data loaded just above.
                    tuningMem.CheckDataCompleteRow((UInt16)tableItem.Index, ref firstErrorControlValue, ref firstErrorTmRow);
                    // Either value being set counts as a failure. The state stays at Start, so the
                    // next call repeats the reload and the check.
                    if (firstErrorControlValue != -1 || firstErrorTmRow != -1)
                    {
                        // The item at the reported index is selected and focused, so it is marked
                        // in the list while the error for the selected row is shown.
                        lvwTuningMemory.Items[firstErrorControlValue].Selected = true;
                        lvwTuningMemory.Items[firstErrorControlValue].Focused = true;
                        showErrorAutoTuningRowIncomplete(tableItem.Index);
                        break;
                    }
                    // A range cell equal to the TuningMemCell_Empty resource text means no range
                    // was stored. The row is reported as incomplete and the state stays at Start.
                    if (!strRange.Equals(m_ResourceManager.GetString("TuningMemCell_Empty")))
                    {
                        // Setting Text to the value already shown does not change the selection,
                        // so SelectedIndexChanged would not be raised. Calling the handler
                        // directly with null arguments makes the range setup run in both cases.
                        // The same set-or-invoke pattern is used for the combo boxes below.
                        if (!cbRange.Text.Equals(strRange))
                            cbRange.Text = strRange;
                        else
                            cbRange_SelectedIndexChanged(null, null);
                        // Advanced only after the range is applied, because every later step
                        // branches on the range.
                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control1;
                    }
                    else
                        showErrorAutoTuningRowIncomplete(tableItem.Index);
                    break;
                // Sets the control that picks the sub-mode of the range from column 4 + offset:
                // cbDVBStd for Keys[3], cbAnaDig for the others.
                case AutomaticTuningSetControlsStates.Control1:
                    // This test is separate from the else-if chain that follows. Rows with range
                    // Keys[2] or Keys[4] therefore also reach that chain's last else, where the
                    // cbAnaDig step runs on column 4 + offset. When that cell is empty there, the
                    // incomplete-row error is shown, but the state has already been set to
                    // Control2 here.
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[2])) ||
                        strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[4]))
                        )
                    {
                        // No control is set for these two ranges at this point; their frequency is
                        // read from column 4 + offset in Control2.
                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                    }
                    // For Keys[3] the standard text at 4 + offset is copied as is into cbDVBStd.
                    // An empty cell is an error and keeps the state at Control1.
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[3])))
                    {
                        if (!tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                        {
                            if (!cbDVBStd.Text.Equals(tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text))
                                cbDVBStd.Text = tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text;
                            else
                                cbDVBStd_SelectedIndexChanged(null, null);
                            // Keys[3] continues in Control2 with a modulation or a frequency,
                            // chosen by this standard.
                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                        }
                        else
                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                    }
                    else
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[5])))
                    {
                        // For Keys[5] the cell text is turned into an AmaAnaDig.Keys index. That
                        // key's resource string is what cbAnaDig is compared with and set to, so
                        // the combo box gets the localized text, not the raw cell text.
                        if (!cbAnaDig.Text.Equals(
                             m_ResourceManager.GetString(AmaAnaDig.Keys[
                             AmaAnaDig.GetIndxFromText(AmaAnaDig.Keys.ToArray(), tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text)]
                            )))
                            cbAnaDig.Text = m_ResourceManager.GetString(AmaAnaDig.Keys[
                             AmaAnaDig.GetIndxFromText(AmaAnaDig.Keys.ToArray(), tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text)]);
                        else
                            cbAnaDig_SelectedIndexChanged(null, null);
                        // Keys[5] then reads its frequency from 5 + offset in Control2, one column
                        // after the cell used here.
                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                    }
                    else
                    {
                        // The other ranges set cbAnaDig the same way but only when the cell is
                        // filled; an empty cell is an error.
                        if (!tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                        {
                            if (!cbAnaDig.Text.Equals(
                                m_ResourceManager.GetString(AmaAnaDig.Keys[
                                AmaAnaDig.GetIndxFromText(AmaAnaDig.Keys.ToArray(), tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text)]))
                            )
                                cbAnaDig.Text = m_ResourceManager.GetString(AmaAnaDig.Keys[
                                    AmaAnaDig.GetIndxFromText(AmaAnaDig.Keys.ToArray(), tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text)]);
                            else
                                cbAnaDig_SelectedIndexChanged(null, null);
                            // Keys[0] rows jump to Control5 and run their LNB and DiSEqC steps,
                            // Control5 to Control11, first. Those steps send the state back to
                            // Control2 for the frequency and the rest. With an empty DiSEqC cell
                            // the order is Start, Control1, Control5, Control6, Control2,
                            // Control3, Control4 and Done.
                            if(strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[0]))) {
                                autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control5;
                            }
                            else {
                                // Keys[1] continues in Control2 with the norm at 5 + offset.
                                autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                            }
                        }
                        else
                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                    }
                    break;
                // Mostly the frequency step. A frequency cell is accepted only when its text
                // contains "Hz"; any other text, including an empty cell, is reported as
                // incomplete.
                case AutomaticTuningSetControlsStates.Control2:
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[2])) ||
                        strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[4])))
                    {
                        // For Keys[2] and Keys[4] the frequency sits at 4 + offset, the cell that
                        // other ranges used for their sub-mode in Control1.
                        if (tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text.Contains("Hz"))
                        {
                            txtFrequency.Text = tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text;
                            // The synthetic Return key with a null sender makes the KeyDown
                            // handler take the text just written, as if it had been typed and
                            // confirmed with Enter. The same call is used for the text-entry
                            // controls in this method.
                            txtFrequency_KeyDown(null,
                                new KeyEventArgs(Keys.Return));
                            // Control3 then sets the remote supply voltage from the next column, 5
                            // + offset.
                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control3;
                        }
                        else
                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                    }
                    else
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[3])))
                    {
                        // The standard is looked up again from the row, not read from cbDVBStd, so
                        // the branch follows the stored text.
                        int indexDVBStandard =
                            DefaultAmaEnum.GetIndxFromText(AmaDVBStandard.Keys.ToArray(), tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text);
                        // Standards 2, 4, 7 and 9 take a modulation from 5 + offset, and standard
                        // 8 takes a frequency from the same column. Any other index, including -1
                        // for unknown text, matches no case: nothing is set, no error is shown and
                        // the state stays at Control2.
                        switch (indexDVBStandard)
                        {
                            case 2:
                                if (!tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                {
                                    if (!cbModulation.Text.Equals(tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text))
                                        cbModulation.Text = tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text;
                                    else
                                        cbModulation_SelectedIndexChanged(null, null);
                                    // Standard 2 goes to Control3 for its symbol rate at 6 +
                                    // offset.
                                    autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control3;
                                }
                                else
                                    showErrorAutoTuningRowIncomplete(tableItem.Index);
                                break;
                            // Same action as standard 2 here. They part in Control3, where these
                            // three read a supply voltage at 8 + offset instead of a symbol rate.
                            case 4:
                            case 7:
                            case 9:
                                if (!tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                {
                                    if (!cbModulation.Text.Equals(tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text))
                                        cbModulation.Text = tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text;
                                    else
                                        cbModulation_SelectedIndexChanged(null, null);
                                    autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control3;
                                }
                                else
                                    showErrorAutoTuningRowIncomplete(tableItem.Index);
                                break;
                            // Standard 8 stores a frequency, not a modulation, in this column, so
                            // the "Hz" check applies.
                            case 8:
                                if (tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text.Contains("Hz"))
                                {
                                    txtFrequency.Text = tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text;
                                    txtFrequency_KeyDown(null,
                                        new KeyEventArgs(Keys.Return));
                                    autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control3;
                                }
                                else
                                    showErrorAutoTuningRowIncomplete(tableItem.Index);
                                break;
                        }
                    }
                    else
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[5])))
                    {
                        // Keys[5] keeps its frequency at 5 + offset, because 4 + offset held the
                        // value used for cbAnaDig in Control1.
                        if (tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text.Contains("Hz"))
                        {
                            txtFrequency.Text = tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text;
                            txtFrequency_KeyDown(null,
                                new KeyEventArgs(Keys.Return));
                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control3;
                        }
                        else
                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                    }
                    else
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[1])))
                    {
                        // The norm is optional for Keys[1]: an empty cell leaves cbNorm as it is
                        // and the state still moves to Control3.
                        if (!tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                        {
                            if (!cbNorm.Text.Equals(tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text))
                                cbNorm.Text = tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text;
                            else
                                cbNorm_SelectedIndexChanged(null, null);
                        }
                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control3;
                    }
                    else
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[0])))
                    {
                        // For Keys[0], column 5 + offset holds the HF/IF choice, and its index
                        // shifts every later Keys[0] cell. With index 1, 6 + offset holds the LO
                        // alignment and the frequency is at 7 + offset. With index 0, the
                        // frequency is at 6 + offset and no LO alignment is read. A failed lookup
                        // gives -1, which clears the cbHFIF selection and moves the later reads
                        // one column left.
                        int indexHFIF =
                            DefaultAmaEnum.GetIndxFromText(AmaHfIf.Keys.ToArray(), tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text);
                        cbHFIF.SelectedIndex = indexHFIF;
                        // The lookup is repeated here rather than reusing indexHFIF. With index 1
                        // the LO alignment text is copied without an empty check.
                        if (DefaultAmaEnum.GetIndxFromText(AmaHfIf.Keys.ToArray(), tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text) == 1)
                            cbLOAlignm.Text = tableItem.SubItems[6 + lvwTuningMemory.getCELLoffset()].Text;
                        // Example with offset 0 and indexHFIF 1: the frequency is read from column
                        // 7 and the DiSEqC version below from column 10.
                        if (tableItem.SubItems[6 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Contains("Hz"))
                        {

                            // The DiSEqC version cell at 9 + offset + indexHFIF decides how the
                            // frequency is entered; only version index 5 can change it.
                            int iDiSEqCValSet =
                                AmaLNBDiseqcVersion.GetIndxFromText(AmaLNBDiseqcVersion.Keys.ToArray(), tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text);
                            if (iDiSEqCValSet != -1)
                            {
                                // Version index 5 with HF/IF index 0 switches cbHFIF to 1 and
                                // passes the frequency through AmaFrequency.GetHfEquivalent before
                                // entering it. indexHFIF itself stays 0, so the cell is still read
                                // at 6 + offset.
                                if (iDiSEqCValSet == 5)
                                {
                                    if (DefaultAmaEnum.GetIndxFromText(AmaHfIf.Keys.ToArray(), tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text) == 0)
                                    {
                                        cbHFIF.SelectedIndex = 1;
                                        txtFrequency.Text = AmaFrequency.GetHfEquivalent(tableItem.SubItems[6 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text);
                                        txtFrequency_KeyDown(null,
                                          new KeyEventArgs(Keys.Return));
                                    }
                                    else
                                    {
                                        // Version 5 with HF/IF already at index 1 enters the
                                        // stored text unchanged.
                                        txtFrequency.Text = tableItem.SubItems[6 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text;
                                        txtFrequency_KeyDown(null,
                                          new KeyEventArgs(Keys.Return));
                                    }
                                }
                                else
                                {
                                    // Every other known version enters the stored frequency
                                    // unchanged.
                                    txtFrequency.Text = tableItem.SubItems[6 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text;
                                    txtFrequency_KeyDown(null,
                                      new KeyEventArgs(Keys.Return));
                                }
                            }
                            else
                            {
                                // An unknown or empty version cell (-1) is not an error here; the
                                // frequency is entered unchanged, and Control5 decides later
                                // whether the version is required.
                                txtFrequency.Text = tableItem.SubItems[6 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text;
                                txtFrequency_KeyDown(null,
                                  new KeyEventArgs(Keys.Return));
                            }
                            // Reached only after a frequency containing "Hz" was entered by one of
                            // the paths above.
                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control3;
                        }
                        else
                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                    }
                    else
                    {
                        // The range matches none of the six keys, so the row is reported as
                        // incomplete. The inner break leaves the case just as the break after the
                        // chain would.
                        showErrorAutoTuningRowIncomplete(tableItem.Index);
                        break;
                    }
                    break;
                // Third step. Keys[2], Keys[4] and Keys[5] set the remote supply voltage and
                // finish. Keys[1], Keys[3] and Keys[0] choose the next path from the standard or
                // the data format.
                case AutomaticTuningSetControlsStates.Control3:
                    // Read from column 4 without the offset. The Keys[1] branch reads it again
                    // with the offset, while the Keys[0] branch compares this unshifted value.
                    strDataFormatSet = tableItem.SubItems[4].Text;
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[2])) ||
                        strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[4]))
                        )
                    {
                        // An empty voltage cell is allowed: the combo box keeps its value and the
                        // row still moves to Done.
                        if (!tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                        {
                            if (!cbRemoteSupplyVoltage.Text.Equals(tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text))
                                cbRemoteSupplyVoltage.Text = tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text;
                            else
                                cbRemoteSupplyVoltage_SelectedIndexChanged(null, null);
                        }
                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;
                    }
                    else
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[3])))
                    {
                        // The cases here (2, 4, 7, 9 and 8) are the same set that Control2
                        // accepted, so a Keys[3] row that left Control2 finds its branch here.
                        int indexDVBStandard =
                            DefaultAmaEnum.GetIndxFromText(AmaDVBStandard.Keys.ToArray(), tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text);
                        switch (indexDVBStandard)
                        {
                            // Standard 2 enters its symbol rate with a synthetic Return key, then
                            // goes to Control4 for the supply voltage. An empty cell is an error.
                            case 2:
                                if(!tableItem.SubItems[6 + lvwTuningMemory.getCELLoffset()].Text.Equals("")) {
                                    cbSymbolRate.Text = tableItem.SubItems[6 + lvwTuningMemory.getCELLoffset()].Text;
                                    cbSymbolRate_KeyDown(null,
                                        new KeyEventArgs(Keys.Return)
                                    );
                                    autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control4;
                                }
                                else {
                                    showErrorAutoTuningRowIncomplete(tableItem.Index);
                                }
                                break;
                            case 4:
                            case 7:
                            case 9:
                                // Standards 4, 7 and 9 read the supply voltage at 8 + offset, with
                                // an empty cell tolerated. They skip Control4 to Control6 and
                                // continue at Control7 for AGC and CRL.
                                if (!tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                {
                                    if (!cbRemoteSupplyVoltage.Text.Equals(tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset()].Text))
                                        cbRemoteSupplyVoltage.Text = tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset()].Text;
                                    else
                                        cbRemoteSupplyVoltage_SelectedIndexChanged(null, null);
                                }
                                // Set even when the voltage cell was empty.
                                autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control7;
                                break;
                            // Standard 8 reads its voltage at 6 + offset, right after the
                            // frequency it set in Control2, and needs no further settings.
                            case 8:
                                if (!tableItem.SubItems[6 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                {
                                    if (!cbRemoteSupplyVoltage.Text.Equals(tableItem.SubItems[6 + lvwTuningMemory.getCELLoffset()].Text))
                                        cbRemoteSupplyVoltage.Text = tableItem.SubItems[6 + lvwTuningMemory.getCELLoffset()].Text;
                                    else
                                        cbRemoteSupplyVoltage_SelectedIndexChanged(null, null);
                                }
                                autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;
                                break;
                        }

                    }
                    else
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[5])))
                    {
                        if (!tableItem.SubItems[6 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                        {
                            if (!cbRemoteSupplyVoltage.Text.Equals(tableItem.SubItems[6 + lvwTuningMemory.getCELLoffset()].Text))
                                cbRemoteSupplyVoltage.Text = tableItem.SubItems[6 + lvwTuningMemory.getCELLoffset()].Text;
                            else
                                cbRemoteSupplyVoltage_SelectedIndexChanged(null, null);
                        }
                        // Keys[5] reads the voltage at 6 + offset, with an empty cell tolerated,
                        // and finishes.
                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;
                    }
                    else
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[1])))
                    {
                        // For Keys[1] the format comes from 4 + offset, the same cell Control1 put
                        // into cbAnaDig. A format text that matches neither value name below falls
                        // through with no error and no state change.
                        strDataFormatSet = tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text;
                        if (!tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                        {
                            // Value 1 layout: the standard at 9 + offset goes into cbDVBStd, and
                            // Control4 then reads the settings for that standard.
                            if (strDataFormatSet.Equals(((AmaAnaDig.amaAnaDigsDisplayed)1).ToString()))
                            {
                                if (!tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                {
                                    if (!cbDVBStd.Text.Equals(tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset()].Text))
                                        cbDVBStd.Text = tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset()].Text;
                                    else
                                        cbDVBStd_SelectedIndexChanged(null, null);
                                    autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control4;
                                }
                                else
                                    showErrorAutoTuningRowIncomplete(tableItem.Index);
                            }
                            else
                            if (strDataFormatSet.Equals(((AmaAnaDig.amaAnaDigsDisplayed)0).ToString()))
                            {
                                // On the path for value 0, the frequency at column 8 + offset is
                                // set, then the row continues to Control6 for sound carrier and supply
                                // voltage.
                                if (tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset()].Text.Contains("Hz"))
                                {
                                    txtFrequency.Text = tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset()].Text;
                                    txtFrequency_KeyDown(null,
                                        new KeyEventArgs(Keys.Return));
                                    autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control6;
                                }
                                else
                                    showErrorAutoTuningRowIncomplete(tableItem.Index);
                            }
                        }
                        else
                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                    }
                    else
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[0])))
                    {
                        // Keys[0] reaches this step from Control2. The cell after the frequency, 7
                        // + offset + indexHFIF, holds the standard for format value 1, or a text
                        // containing "Hz" for cbSCSAT for format value 0. Both paths continue at
                        // Control4. With offset 0 and indexHFIF 1 that is column 8.
                        int indexHFIF =
                            DefaultAmaEnum.GetIndxFromText(AmaHfIf.Keys.ToArray(), tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text);
                        // This compares the unshifted column 4 text read at the top of this case.
                        if (strDataFormatSet.Equals(((AmaAnaDig.amaAnaDigsDisplayed)1).ToString()))
                        {
                            if (!tableItem.SubItems[7 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                            {
                                if (!cbDVBStd.Text.Equals(tableItem.SubItems[7 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text))
                                    cbDVBStd.Text = tableItem.SubItems[7 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text;
                                else
                                    cbDVBStd_SelectedIndexChanged(null, null);
                                autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control4;
                            }
                            else
                                showErrorAutoTuningRowIncomplete(tableItem.Index);
                        }
                        else
                        if (strDataFormatSet.Equals(((AmaAnaDig.amaAnaDigsDisplayed)0).ToString()))
                        {
                            if (tableItem.SubItems[7 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Contains("Hz"))
                            {
                                // The cbSCSAT text is confirmed with a synthetic Return key, like
                                // the frequency field.
                                cbSCSAT.Text = tableItem.SubItems[7 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text;
                                cbSCSAT_KeyDown(null,
                                    new KeyEventArgs(Keys.Return));
                                autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control4;
                            }
                            else
                                showErrorAutoTuningRowIncomplete(tableItem.Index);
                        }
                    }
                    else
                    {
                        // Ranges with no Control3 branch are reported as incomplete.
                        showErrorAutoTuningRowIncomplete(tableItem.Index);
                        break;
                    }
                    break;
                // Fourth step. It is used by Keys[1] rows with format value 1, by Keys[0] rows and
                // by Keys[3] rows with standard 2. Keys[1] rows pick their columns by the standard
                // stored at 9 + offset.
                case AutomaticTuningSetControlsStates.Control4:
                    strDataFormatSet = tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text;
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[1])))
                    {
                        if (!strDataFormatSet.Equals(""))
                        {
                            if (strDataFormatSet.Equals(((AmaAnaDig.amaAnaDigsDisplayed)1).ToString()))
                            {
                                int indexDVBStandard =
                                    DefaultAmaEnum.GetIndxFromText(AmaDVBStandard.Keys.ToArray(), tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset()].Text);
                                // Standards 3 and 6 set the channel bandwidth from the column at
                                // MAXMISSEDVALUESINAROW + offset. An empty cell is allowed and
                                // still leads to Control5.
                                if (indexDVBStandard == 3 || indexDVBStandard == 6)
                                {
                                    if (!tableItem.SubItems[MAXMISSEDVALUESINAROW + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                    {
                                        int indexDVBTchannelBandWidth =
                                            DefaultAmaEnum.GetIndxFromText(AmaDVBTChannelBandwidth.Keys.ToArray(), tableItem.SubItems[MAXMISSEDVALUESINAROW + lvwTuningMemory.getCELLoffset()].Text);
                                        // Bandwidth index 0 is replaced by a computed index. When
                                        // the norm cell at 5 + offset is filled and the frequency
                                        // cell at 8 + offset contains "Hz",
                                        // AmaDVBTChannelBandwidth.GetBWIndxForAuto picks the index
                                        // from the norm index and the frequency in kHz. Otherwise
                                        // index 1 is used.
                                        if (indexDVBTchannelBandWidth == 0)
                                        {
                                            if (!tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text.Equals("") &&
                                                tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset()].Text.Contains("Hz")
                                                )
                                                indexDVBTchannelBandWidth =
                                                    AmaDVBTChannelBandwidth.GetBWIndxForAuto(DefaultAmaEnum.GetIndxFromText(AmaNorm.Keys.ToArray(), tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text),
                                                    AmaFrequency.GetKhzValue(new AmaFrequency(tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset()].Text)));
                                            else
                                                indexDVBTchannelBandWidth = 1;
                                        }
                                        // Set-or-invoke by index: assigning the SelectedIndex the
                                        // box already has raises no change event, so the handler
                                        // is called directly.
                                        if (cbDVBTBW.SelectedIndex != indexDVBTchannelBandWidth)
                                            cbDVBTBW.SelectedIndex = indexDVBTchannelBandWidth;
                                        else
                                            cbDVBTBW_SelectedIndexChanged(null, null);
                                    }
                                    autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control5;
                                }
                                else
                                if (indexDVBStandard == 2)
                                {
                                    // Standard 2 reads its modulation from the
                                    // MAXMISSEDVALUESINAROW column. Standards 4 and 5 read theirs
                                    // from the RECORDINGMEASPARAMTOTAL column. On both paths an
                                    // empty cell is an error.
                                    if (!tableItem.SubItems[MAXMISSEDVALUESINAROW + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                    {
                                        if (!cbModulation.Text.Equals(tableItem.SubItems[MAXMISSEDVALUESINAROW + lvwTuningMemory.getCELLoffset()].Text))
                                            cbModulation.Text = tableItem.SubItems[MAXMISSEDVALUESINAROW + lvwTuningMemory.getCELLoffset()].Text;
                                        else
                                            cbModulation_SelectedIndexChanged(null, null);
                                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control5;
                                    }
                                    else
                                        showErrorAutoTuningRowIncomplete(tableItem.Index);
                                }
                                else
                                if (indexDVBStandard == 5 || indexDVBStandard == 4)
                                {
                                    // A standard that matches none of these branches leaves the
                                    // state at Control4 without an error.
                                    if (!tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                    {
                                        if (!cbModulation.Text.Equals(tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset()].Text))
                                            cbModulation.Text = tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset()].Text;
                                        else
                                            cbModulation_SelectedIndexChanged(null, null);
                                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control5;
                                    }
                                    else
                                        showErrorAutoTuningRowIncomplete(tableItem.Index);
                                }
                            }
                        }
                        else
                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                    }
                    else
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[0])))
                    {
                        // Keys[0] rows finish here. Format value 1 sets the symbol rate and format
                        // value 0 the video polarity, both from 8 + offset + indexHFIF. A format
                        // text that matches neither leaves the state unchanged.
                        int indexHFIF =
                            DefaultAmaEnum.GetIndxFromText(AmaHfIf.Keys.ToArray(), tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text);
                        if (strDataFormatSet.Equals(((AmaAnaDig.amaAnaDigsDisplayed)1).ToString()))
                        {
                            if (!tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                            {
                                cbSymbolRate.Text = tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text;
                                cbSymbolRate_KeyDown(null,
                                    new KeyEventArgs(Keys.Return));
                                // For Keys[0] this ends the sequence; the LNB steps already ran
                                // before the return to Control2.
                                autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;
                            }
                            else
                                showErrorAutoTuningRowIncomplete(tableItem.Index);
                        }
                        else
                        if (strDataFormatSet.Equals(((AmaAnaDig.amaAnaDigsDisplayed)0).ToString()))
                        {
                            if (!tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                            {
                                // The polarity text is compared with the combo box text but
                                // applied by index, looked up in AmaVideoPolarity.Values rather
                                // than Keys.
                                if (!cbVideoPolarity.Text.Equals(tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text))
                                    cbVideoPolarity.SelectedIndex =
                                        AmaVideoPolarity.GetIndxFromText(AmaVideoPolarity.Values.ToArray(), tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text);
                                else
                                    cbVideoPolarity_SelectedIndexChanged(null, null);
                                autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;
                            }
                            else
                                showErrorAutoTuningRowIncomplete(tableItem.Index);
                        }
                    }
                    else
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[3])))
                    {
                        // Keys[3] with standard 2 sets the supply voltage at 8 + offset, with an
                        // empty cell tolerated, and goes on to Control7. Any other standard leaves
                        // the state unchanged.
                        int indexDVBStandard =
                            DefaultAmaEnum.GetIndxFromText(AmaDVBStandard.Keys.ToArray(), tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text);
                        if (indexDVBStandard == 2)  {
                            if(!tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset()].Text.Equals("")) {
                                if(!cbRemoteSupplyVoltage.Text.Equals(tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset()].Text)) {
                                    cbRemoteSupplyVoltage.Text = tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset()].Text;
                                }
                                else {
                                    cbRemoteSupplyVoltage_SelectedIndexChanged(null, null);
                                }
                            }
                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control7;
                        }
                    }
                    break;
                // Fifth step. It is used by Keys[1] rows with format value 1, which reach it from
                // Control4, and by Keys[0] rows coming straight from Control1.
                case AutomaticTuningSetControlsStates.Control5:
                    strDataFormatSet = tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text;
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[1])))
                    {
                        if (!strDataFormatSet.Equals(""))
                        {
                            if (strDataFormatSet.Equals(((AmaAnaDig.amaAnaDigsDisplayed)1).ToString()))
                            {
                                // This frequency is checked only for being non-empty, not for "Hz"
                                // as in Control2 and Control3.
                                if (!tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                {
                                    txtFrequency.Text = tableItem.SubItems[8 + lvwTuningMemory.getCELLoffset()].Text;
                                    txtFrequency_KeyDown(null,
                                        new KeyEventArgs(Keys.Return));
                                    // Keys[1] rows with format value 1 continue in Control6, where
                                    // the standard decides between supply voltage and symbol rate.
                                    autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control6;
                                }
                                else
                                    showErrorAutoTuningRowIncomplete(tableItem.Index);
                            }
                        }
                        else
                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                    }
                    else
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[0])))
                    {
                        // For Keys[0] the DiSEqC version at 9 + offset + indexHFIF is optional. An
                        // empty cell goes straight to Control6. A filled cell must match a known
                        // version (index not -1), or the row is incomplete. With offset 0 and
                        // indexHFIF 0 the cell is column 9.
                        int indexHFIF =
                            DefaultAmaEnum.GetIndxFromText(AmaHfIf.Keys.ToArray(), tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text);
                        if (!tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                        {
                            int iDiSEqCValSet =
                                AmaLNBDiseqcVersion.GetIndxFromText(AmaLNBDiseqcVersion.Keys.ToArray(), tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text);
                            if (iDiSEqCValSet != -1)
                            {
                                if (!cbDiSEqCVersion.Text.Equals(tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text))
                                    cbDiSEqCVersion.Text = tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text;
                                else
                                    cbDiSEqCVersion_SelectedIndexChanged(null, null);
                                autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control6;
                            }
                            else
                                showErrorAutoTuningRowIncomplete(tableItem.Index);
                        }
                        else
                        {
                            // Without a version, Control6 sees the same empty cell and returns the
                            // row to Control2.
                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control6;
                        }
                    }
                    break;
                // Sixth step. Keys[1] rows set the supply voltage, symbol rate or sound carrier,
                // depending on the standard and the format. Keys[0] rows set the LNB layer and
                // then choose where to continue from the DiSEqC version.
                case AutomaticTuningSetControlsStates.Control6:
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[1])))
                    {
                        strDataFormatSet = tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text;
                        if (!strDataFormatSet.Equals(""))
                        {
                            if (strDataFormatSet.Equals(((AmaAnaDig.amaAnaDigsDisplayed)1).ToString()))
                            {
                                int indexDVBStandard =
                                    DefaultAmaEnum.GetIndxFromText(AmaDVBStandard.Keys.ToArray(), tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset()].Text);
                                // Standards 3 and 6 finish here with the voltage from the
                                // RECORDINGMEASPARAMTOTAL column, with an empty cell tolerated.
                                // They use neither Control7 nor Control8.
                                if (indexDVBStandard == 3 || indexDVBStandard == 6)
                                {
                                    if (!tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                    {
                                        if (!cbRemoteSupplyVoltage.Text.Equals(tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset()].Text))
                                            cbRemoteSupplyVoltage.Text = tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset()].Text;
                                        else
                                            cbRemoteSupplyVoltage_SelectedIndexChanged(null, null);
                                    }
                                    autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;
                                }
                                else
                                if (indexDVBStandard == 2)
                                {
                                    // Standard 2 reads its symbol rate from the
                                    // RECORDINGMEASPARAMTOTAL column, the column that standards 4
                                    // and 5 used for modulation in Control4.
                                    if (!tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                    {
                                        cbSymbolRate.Text = tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset()].Text;
                                        cbSymbolRate_KeyDown(null,
                                            new KeyEventArgs(Keys.Return));
                                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control7;
                                    }
                                    else
                                        showErrorAutoTuningRowIncomplete(tableItem.Index);
                                }
                                else
                                if (indexDVBStandard == 5 || indexDVBStandard == 4)
                                {
                                    // Standards 4 and 5 take the voltage from 12 + offset, with an
                                    // empty cell tolerated, and then get AGC and CRL in Control7.
                                    if (!tableItem.SubItems[12 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                    {
                                        if (!cbRemoteSupplyVoltage.Text.Equals(tableItem.SubItems[12 + lvwTuningMemory.getCELLoffset()].Text))
                                            cbRemoteSupplyVoltage.Text = tableItem.SubItems[12 + lvwTuningMemory.getCELLoffset()].Text;
                                        else
                                            cbRemoteSupplyVoltage_SelectedIndexChanged(null, null);
                                    }
                                    autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control7;
                                }
                                else
                                if (indexDVBStandard == MAXMISSEDVALUESINAROW)
                                {
                                    autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control7;
                                }
                            }
                            else
                            if (strDataFormatSet.Equals(((AmaAnaDig.amaAnaDigsDisplayed)0).ToString()))
                            {
                                // Format value 0 sets cbSCTV from 9 + offset, which is optional,
                                // then goes to Control7 for the supply voltage.
                                if (!tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                {
                                    if (!cbSCTV.Text.Equals(tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset()].Text))
                                        cbSCTV.Text = tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset()].Text;
                                    else
                                        cbSCTV_SelectedIndexChanged(null, null);
                                }
                                autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control7;
                            }
                        }
                        else
                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                    }
                    else
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[0])))
                    {
                        // For Keys[0], an empty DiSEqC cell sends the row to Control2 for the
                        // frequency and the rest. A filled cell needs a known version and a filled
                        // LNB layer cell at MAXMISSEDVALUESINAROW + offset + indexHFIF.
                        int indexHFIF =
                            DefaultAmaEnum.GetIndxFromText(AmaHfIf.Keys.ToArray(), tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text);
                        if (!tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                        {
                            int iDiSEqCValSet =
                                AmaLNBDiseqcVersion.GetIndxFromText(AmaLNBDiseqcVersion.Keys.ToArray(), tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text);
                            if (iDiSEqCValSet != -1)
                            {
                                if (!tableItem.SubItems[MAXMISSEDVALUESINAROW + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                                {
                                    if (!cbLNBLayer.Text.Equals(tableItem.SubItems[MAXMISSEDVALUESINAROW + lvwTuningMemory.getCELLoffset() + indexHFIF].Text))
                                        cbLNBLayer.Text = tableItem.SubItems[MAXMISSEDVALUESINAROW + lvwTuningMemory.getCELLoffset() + indexHFIF].Text;
                                    else
                                        cbLNBLayer_SelectedIndexChanged(null, null);
                                    // Version 0 and any index not listed go back to Control2.
                                    // Versions 1 to 5 go on to Control7 for a DiSEqC position or
                                    // recall. The cases are listed apart but all pick Control7.
                                    switch (iDiSEqCValSet)
                                    {
                                        case 0:
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                                            break;
                                        case 1:
                                        case 4:
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control7;
                                            break;
                                        case 2:
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control7;
                                            break;
                                        case 3:
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control7;
                                            break;
                                        case 5:
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control7;
                                            break;
                                        default:
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                                            break;
                                    }
                                }
                                else
                                    showErrorAutoTuningRowIncomplete(tableItem.Index);
                            }
                            else
                                showErrorAutoTuningRowIncomplete(tableItem.Index);
                        }
                        else
                        {
                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                        }
                    }
                    break;
                // Seventh step. Keys[1] and Keys[3] rows map a stored sensitivity onto the AGC and
                // CRL combo boxes. Keys[0] rows set the DiSEqC position or recall.
                case AutomaticTuningSetControlsStates.Control7:
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[1])))
                    {
                        strDataFormatSet = tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text;
                        if (!strDataFormatSet.Equals(""))
                        {
                            if (strDataFormatSet.Equals(((AmaAnaDig.amaAnaDigsDisplayed)1).ToString()))
                            {
                                int indexDVBStandard =
                                    DefaultAmaEnum.GetIndxFromText(AmaDVBStandard.Keys.ToArray(), tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset()].Text);
                                if (indexDVBStandard == 2)
                                {
                                    if (!tableItem.SubItems[13 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                    {
                                        // Sensitivity index 0 and unknown values, including -1,
                                        // set both AGC and CRL to index 0. Index 2 sets only AGC
                                        // to 1, and index 1 only CRL to 1; each leaves the other
                                        // combo box as it was.
                                        int indexSensPjHum =
                                            DefaultAmaEnum.GetIndxFromText(AmaSensitivityPJHum.Keys.ToArray(), tableItem.SubItems[13 + lvwTuningMemory.getCELLoffset()].Text);
                                        switch (indexSensPjHum)
                                        {
                                            case 0:
                                                cbAGC.SelectedIndex = 0;
                                                cbCRL.SelectedIndex = 0;
                                                break;
                                            case 2:
                                                cbAGC.SelectedIndex = 1;
                                                break;
                                            case 1:
                                                cbCRL.SelectedIndex = 1;
                                                break;
                                            default:
                                                cbAGC.SelectedIndex = 0;
                                                cbCRL.SelectedIndex = 0;
                                                break;
                                        }
                                    }
                                    // Standard 2 still goes to Control8 for its supply voltage at
                                    // 12 + offset. An empty sensitivity cell is tolerated.
                                    autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control8;
                                }
                                else
                                if (indexDVBStandard == 5 || indexDVBStandard == 4)
                                {
                                    // Standards 4 and 5 use the same mapping and column but finish
                                    // here, since their voltage was set in Control6.
                                    if (!tableItem.SubItems[13 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                    {
                                        int indexSensPjHum =
                                            DefaultAmaEnum.GetIndxFromText(AmaSensitivityPJHum.Keys.ToArray(), tableItem.SubItems[13 + lvwTuningMemory.getCELLoffset()].Text);
                                        switch (indexSensPjHum)
                                        {
                                            case 0:
                                                cbAGC.SelectedIndex = 0;
                                                cbCRL.SelectedIndex = 0;
                                                break;
                                            case 2:
                                                cbAGC.SelectedIndex = 1;
                                                break;
                                            case 1:
                                                cbCRL.SelectedIndex = 1;
                                                break;
                                            default:
                                                cbAGC.SelectedIndex = 0;
                                                cbCRL.SelectedIndex = 0;
                                                break;
                                        }
                                    }
                                    autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;
                                }
                                else
                                if (indexDVBStandard == MAXMISSEDVALUESINAROW)
                                {
                                    autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;
                                }
                            }
                            else
                            if (strDataFormatSet.Equals(((AmaAnaDig.amaAnaDigsDisplayed)0).ToString()))
                            {
                                // Format value 0 writes the voltage text directly, with no call to
                                // the handler when that text is already shown.
                                if (!tableItem.SubItems[MAXMISSEDVALUESINAROW + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                {
                                    cbRemoteSupplyVoltage.Text = tableItem.SubItems[MAXMISSEDVALUESINAROW + lvwTuningMemory.getCELLoffset()].Text;
                                }
                                autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;
                            }
                        }
                        else
                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                    }
                    else
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[3])))
                    {
                        // Keys[3] reads the sensitivity at 9 + offset for each standard that
                        // reaches this step: 2 via Control4, and 4, 7 and 9 via Control3. An empty
                        // cell is tolerated and the row is done.
                        if (!tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                        {
                            int indexSensPjHum =
                                DefaultAmaEnum.GetIndxFromText(AmaSensitivityPJHum.Keys.ToArray(), tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset()].Text);
                            switch (indexSensPjHum)
                            {
                                case 0:
                                    cbAGC.SelectedIndex = 0;
                                    cbCRL.SelectedIndex = 0;
                                    break;
                                case 2:
                                    cbAGC.SelectedIndex = 1;
                                    break;
                                case 1:
                                    cbCRL.SelectedIndex = 1;
                                    break;
                                default:
                                    cbAGC.SelectedIndex = 0;
                                    cbCRL.SelectedIndex = 0;
                                    break;
                            }
                        }
                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;
                    }
                    else
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[0])))
                    {
                        // For Keys[0] the DiSEqC version decides how the cell at
                        // RECORDINGMEASPARAMTOTAL + offset + indexHFIF is used: as a position for
                        // versions 1, 2, 4 and 5, and as a recall number for version 3.
                        int indexHFIF =
                            DefaultAmaEnum.GetIndxFromText(AmaHfIf.Keys.ToArray(), tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text);
                        if (!tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                        {
                            int iDiSEqCValSet =
                                AmaLNBDiseqcVersion.GetIndxFromText(AmaLNBDiseqcVersion.Keys.ToArray(), tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text);
                            if (iDiSEqCValSet != -1)
                            {
                                // Versions 1, 3 and 4 return to Control2. Versions 2 and 5
                                // continue to Control8 for their switch or Unicable settings.
                                // Other indexes return to Control2 with nothing set.
                                switch (iDiSEqCValSet)
                                {
                                    case 1:
                                    case 4:
                                        if (!tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                                        {
                                            if (!cbDiSEqCPosition.Text.Equals(tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset() + indexHFIF].Text))
                                                cbDiSEqCPosition.Text = tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset() + indexHFIF].Text;
                                            else
                                                cbDiSEqCPosition_SelectedIndexChanged(null, null);
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                                        }
                                        else
                                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                                        break;
                                    case 2:
                                        if (!tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                                        {
                                            if (!cbDiSEqCPosition.Text.Equals(tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset() + indexHFIF].Text))
                                                cbDiSEqCPosition.Text = tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset() + indexHFIF].Text;
                                            else
                                                cbDiSEqCPosition_SelectedIndexChanged(null, null);
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control8;
                                        }
                                        else
                                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                                        break;
                                    case 3:
                                        if (!tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                                        {
                                            // The recall cell is turned into a number, written
                                            // into the text box, and confirmed with a synthetic
                                            // Return key.
                                            txtDiSEqCRecall.Text = AmaLNBDiseqcRecall.GetIndxFromText((string[])null, tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset() + indexHFIF].Text).ToString();
                                            txtDiSEqCRecall_KeyDown(null,
                                                new KeyEventArgs(Keys.Return));
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                                        }
                                        else
                                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                                        break;
                                    case 5:
                                        if (!tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                                        {
                                            if (!cbDiSEqCPosition.Text.Equals(tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset() + indexHFIF].Text))
                                                cbDiSEqCPosition.Text = tableItem.SubItems[RECORDINGMEASPARAMTOTAL + lvwTuningMemory.getCELLoffset() + indexHFIF].Text;
                                            else
                                                cbDiSEqCPosition_SelectedIndexChanged(null, null);
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control8;
                                        }
                                        else
                                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                                        break;
                                    default:
                                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                                        break;
                                }
                            }
                            else
                                showErrorAutoTuningRowIncomplete(tableItem.Index);
                        }
                        else
                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                    }
                    break;
                // Eighth step. Keys[1] rows with format value 1 and standard 2 set their supply
                // voltage at 12 + offset and finish. Keys[0] rows set the bank-level LNB settings
                // for versions 2, 5 and 6.
                case AutomaticTuningSetControlsStates.Control8:
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[1])))
                    {
                        strDataFormatSet = tableItem.SubItems[4 + lvwTuningMemory.getCELLoffset()].Text;
                        // Any other format or standard leaves the state unchanged without an
                        // error.
                        if (!strDataFormatSet.Equals("") && strDataFormatSet.Equals(((AmaAnaDig.amaAnaDigsDisplayed)1).ToString()))
                        {
                            int indexDVBStandard =
                                DefaultAmaEnum.GetIndxFromText(AmaDVBStandard.Keys.ToArray(), tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset()].Text);
                            if (indexDVBStandard == 2)
                            {
                                if (!tableItem.SubItems[12 + lvwTuningMemory.getCELLoffset()].Text.Equals(""))
                                {
                                    if (!cbRemoteSupplyVoltage.Text.Equals(tableItem.SubItems[12 + lvwTuningMemory.getCELLoffset()].Text))
                                        cbRemoteSupplyVoltage.Text = tableItem.SubItems[12 + lvwTuningMemory.getCELLoffset()].Text;
                                    else
                                        cbRemoteSupplyVoltage_SelectedIndexChanged(null, null);
                                }
                                autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;
                            }
                        }
                    }
                    else
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[0])))
                    {
                        int indexHFIF =
                            DefaultAmaEnum.GetIndxFromText(AmaHfIf.Keys.ToArray(), tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text);
                        if (!tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                        {
                            int indexDiSEqCVersion =
                                AmaLNBDiseqcVersion.GetIndxFromText(AmaLNBDiseqcVersion.Keys.ToArray(), tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text);
                            if (indexDiSEqCVersion != -1)
                            {
                                switch (indexDiSEqCVersion)
                                {
                                    case 2:
                                        // Version 2: when 12 + offset + indexHFIF is filled,
                                        // setLNBUnicableUncomSwControlValues applies the values. A
                                        // false result leaves the state at Control8, and no error
                                        // is shown here. An empty cell skips straight to Control9.
                                        if (!tableItem.SubItems[12 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                                        {
                                            if(!setLNBUnicableUncomSwControlValues(tableItem, indexHFIF)) {
                                                break;
                                            }
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control9;
                                        }
                                        else
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control9;
                                        break;
                                    case 5:
                                        // Version 5 needs a Unicable bank. Its index is looked up
                                        // before the empty check and applied by SelectedIndex with
                                        // the set-or-invoke pattern.
                                        int indexFRqUnicableBank =
                                            AmaLNBUnicableBank.GetIndxFromText(AmaLNBUnicableBank.Keys.ToArray(), tableItem.SubItems[12 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text);
                                        if (!tableItem.SubItems[12 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                                        {
                                            if (cbUnicableBank.SelectedIndex != indexFRqUnicableBank)
                                                cbUnicableBank.SelectedIndex = indexFRqUnicableBank;
                                            else
                                                cbUnicableBank_SelectedIndexChanged(null, null);
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control9;
                                        }
                                        else
                                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                                        break;
                                    // Version 6 only checks that the bank cell is filled before
                                    // moving to Control9; no control is set in this step, and
                                    // Control9 then returns the row to Control2.
                                    case 6:
                                        AmaLNBJessBank.GetIndxFromText(AmaLNBJessBank.Keys.ToArray(), tableItem.SubItems[12 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text);
                                        if (!tableItem.SubItems[12 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                                        {
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control9;
                                        }
                                        else
                                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                                        break;
                                    default:
                                        // Versions with no bank settings return to Control2.
                                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                                        break;
                                }
                            }
                            else
                                showErrorAutoTuningRowIncomplete(tableItem.Index);
                        }
                        else
                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                    }
                    break;
                // Ninth step, for Keys[0] only. Version 2 sets the DiSEqC repeats from 13 + offset
                // + indexHFIF and returns to Control2. Version 5 sets the Unicable SCR address
                // from the same column and continues to Control10. Other versions return to
                // Control2.
                case AutomaticTuningSetControlsStates.Control9:
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[0])))
                    {
                        int indexHFIF =
                            DefaultAmaEnum.GetIndxFromText(AmaHfIf.Keys.ToArray(), tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text);
                        if (!tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                        {
                            int indexDiSEqCVersion =
                                AmaLNBDiseqcVersion.GetIndxFromText(AmaLNBDiseqcVersion.Keys.ToArray(), tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text);
                            if (indexDiSEqCVersion != -1)
                            {
                                switch (indexDiSEqCVersion)
                                {
                                    case 2:
                                        if (!tableItem.SubItems[13 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                                        {
                                            // The repeats text is compared with the combo box text
                                            // but applied by its index in
                                            // AmaLNBDiseqcRepeats.Keys.
                                            if (!cbDiSEqCRepeats.Text.Equals(tableItem.SubItems[13 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text))
                                                cbDiSEqCRepeats.SelectedIndex =
                                                    AmaLNBDiseqcRepeats.GetIndxFromText(AmaLNBDiseqcRepeats.Keys.ToArray(), tableItem.SubItems[13 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text);
                                            else
                                                cbDiSEqCRepeats_SelectedIndexChanged(null, null);
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                                        }
                                        else
                                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                                        break;
                                    case 5:
                                        // The bank cell is looked up again. An unknown bank (-1)
                                        // reports the row as incomplete even though Control8
                                        // already applied it.
                                        int indexFRqUnicableBank =
                                             AmaLNBUnicableBank.GetIndxFromText(AmaLNBUnicableBank.Keys.ToArray(), tableItem.SubItems[12 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text);
                                        if (indexFRqUnicableBank != -1)
                                        {
                                            if (!tableItem.SubItems[13 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                                            {
                                                cbUnicableSCRAdd.Text = tableItem.SubItems[13 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text;
                                            }
                                            else
                                                cbUnicableSCRAdd_SelectedIndexChanged(null, null);
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control10;
                                        }
                                        else
                                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                                        break;
                                    default:
                                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                                        break;
                                }
                            }
                            else
                                showErrorAutoTuningRowIncomplete(tableItem.Index);
                        }
                        else
                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                    }
                    break;
                // Tenth step, for Keys[0] version 5 only. The Unicable mode at 14 + offset +
                // indexHFIF is applied; with offset 0 and indexHFIF 1 that is column 15.
                case AutomaticTuningSetControlsStates.Control10:
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[0])))
                    {
                        int indexHFIF =
                            DefaultAmaEnum.GetIndxFromText(AmaHfIf.Keys.ToArray(), tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text);
                        if (!tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                        {
                            int indexDiSEqCVersion =
                                AmaLNBDiseqcVersion.GetIndxFromText(AmaLNBDiseqcVersion.Keys.ToArray(), tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text);
                            if (indexDiSEqCVersion != -1)
                            {
                                switch (indexDiSEqCVersion)
                                {
                                    case 5:
                                        // The index is looked up before the empty check and
                                        // compared by SelectedIndex, so the set-or-invoke choice
                                        // follows the index, not the text.
                                        int indexUnicableMode =
                                            AmaLNBUnicableMode.GetIndxFromText(AmaLNBUnicableMode.Keys.ToArray(), tableItem.SubItems[14 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text);
                                        if (!tableItem.SubItems[14 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                                        {
                                            if (cbUnicableMode.SelectedIndex != indexUnicableMode)
                                                cbUnicableMode.SelectedIndex = indexUnicableMode;
                                            else
                                                cbUnicableMode_SelectedIndexChanged(null, null);
                                            // Mode index 1 needs one more step for the LO value.
                                            // Any other mode returns to Control2 for the
                                            // frequency.
                                            if (indexUnicableMode == 1)
                                                autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control11;
                                            else
                                                autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                                        }
                                        else
                                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                                        break;
                                    default:
                                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                                        break;
                                }
                            }
                            else
                                showErrorAutoTuningRowIncomplete(tableItem.Index);
                        }
                        else
                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                    }
                    break;
                // Eleventh step, for Keys[0] version 5 with Unicable mode 1. The LO text at
                // DEFAULTREPEATTIME + offset + indexHFIF is applied by its index in
                // AmaLNBUnicableLO.Values, then the row returns to Control2.
                case AutomaticTuningSetControlsStates.Control11:
                    if (strRange.Equals(m_ResourceManager.GetString(AmaRange.Keys[0])))
                    {
                        int indexHFIF =
                            DefaultAmaEnum.GetIndxFromText(AmaHfIf.Keys.ToArray(), tableItem.SubItems[5 + lvwTuningMemory.getCELLoffset()].Text);
                        if (!tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                        {
                            int indexDiSEqCVersion =
                                AmaLNBDiseqcVersion.GetIndxFromText(AmaLNBDiseqcVersion.Keys.ToArray(), tableItem.SubItems[9 + lvwTuningMemory.getCELLoffset() + indexHFIF].Text);
                            if (indexDiSEqCVersion != -1)
                            {
                                switch (indexDiSEqCVersion)
                                {
                                    case 5:
                                        if (!tableItem.SubItems[DEFAULTREPEATTIME + lvwTuningMemory.getCELLoffset() + indexHFIF].Text.Equals(""))
                                        {
                                            if (!cbUnicableLO.Text.Equals(tableItem.SubItems[DEFAULTREPEATTIME + lvwTuningMemory.getCELLoffset() + indexHFIF].Text))
                                                cbUnicableLO.SelectedIndex =
                                                    AmaLNBUnicableLO.GetIndxFromText(AmaLNBUnicableLO.Values.ToArray(), tableItem.SubItems[DEFAULTREPEATTIME + lvwTuningMemory.getCELLoffset() + indexHFIF].Text);
                                            else
                                                cbUnicableLO_SelectedIndexChanged(null, null);
                                            autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                                        }
                                        else
                                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                                        break;
                                    default:
                                        autoTuningSetControlsState = AutomaticTuningSetControlsStates.Control2;
                                        break;
                                }
                            }
                            else
                                showErrorAutoTuningRowIncomplete(tableItem.Index);
                        }
                        else
                            showErrorAutoTuningRowIncomplete(tableItem.Index);
                    }
                    break;
                // Final step, reached once every control for the row has been set.
                case AutomaticTuningSetControlsStates.Done:
                    // Unless automaticTuningState is Error, it becomes Done and DoTuning starts
                    // the tuning with the controls as set above. In the Error case only
                    // lvwTuningMemory is enabled, and autoTuningSetControlsState stays at Done.
                    if (automaticTuningState != AutomaticTuningStates.Error)
                    {
                        automaticTuningState = AutomaticTuningStates.Done;
                        DoTuning();
                    }
                    else
                        lvwTuningMemory.Enabled = true;
                    break;
            }
        }
    }
}
