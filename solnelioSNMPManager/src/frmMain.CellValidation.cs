/*
 * Handles two parts of the main form: validating and reformatting edited cells of the tuning
 * memory list, and loading and editing the channel table list. textBox_TunMem_Validating picks a
 * column layout from the row's band range text and the list's cell offset, checks the entry with
 * the matching Ama type, and rewrites a valid cell in a normalized display form. For the channel
 * table, the menu handler sets up ofdLoad and the dialog's FileOk handler builds channelTab from
 * the chosen file. The mouse handlers share itemsToBeDragged, rowsToBeCopied, clickedItem and
 * selectedItem. MouseDown fills these lists, and MouseUp either forwards a click or moves the
 * dragged rows, then clears itemsToBeDragged.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using solnelio.AMAManagement;
using solnelio.AmaElements;
using System.Text;
using System.ComponentModel;
using System.Security;
using System.Resources;
using System.Linq;
using System.Xml.Linq;
using UndoRedoBySeralization;

namespace solnelio.SNMPManager
{
	public partial class frmMain
	{
        #region control validity checking

        #region Tuning Memory
        /// <summary>
        /// Returns whether text is a valid value for the tuning memory cell at row and col, and
        /// reformats the cell when it is. The branch is chosen by comparing the row's band range
        /// text with localized AmaRange key strings. Within a branch, col selects the checker. Any
        /// column a branch does not handle leaves the result false. Every reformat re-reads the
        /// cell's current Text rather than text, so the display is rebuilt from whatever the cell
        /// holds when this runs. Any exception is reported and gives false.
        /// </summary>
        private bool textBox_TunMem_Validating(int row, int col, String text)
        {
            Boolean valid = false;
            // Column 2 holds the band range as localized display text, so every branch below
            // compares against m_ResourceManager strings, not raw keys.
            String b_range = lvwTuningMemory.Items[row].SubItems[2].Text;
            try
            {
                #region Check validity of cell
                // In this branch and the others, the number passed to ValidateInput for frequency
                // and symbol rate equals the index of the AmaRange key the branch matched, here 1.
                if (b_range.Equals(m_ResourceManager.GetString(AmaRange.Keys[1])))
                {
                    // getCELLoffset() of 1 means one extra leading column, so each column number
                    // here is one higher than in the else branch below.
                    if (lvwTuningMemory.getCELLoffset() == 1)
                    {
                        switch (col)
                        {
                            case 9:
                                valid = AmaFrequency.ValidateInput(text, 1);
                                if (valid)
                                {
                                    // A valid entry is rewritten with three decimals and a MHz
                                    // suffix; for example, a parsed value of 474 shows as
                                    // "474.000MHz".
                                    lvwTuningMemory.Items[row].SubItems[9].Text = String.Format("{0:F3}", AmaFrequency.GetMhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[9].Text))) + "MHz";
                                }
                                break;
                            case 12:
                                valid = AmaSymbolRate.ValidateInput(text, 1);
                                if (valid)
                                {
                                    // The symbol rate is shown as the localized SR_DisplTextStart
                                    // prefix followed by its kBd value.
                                    lvwTuningMemory.Items[row].SubItems[12].Text = m_ResourceManager.GetString("SR_DisplTextStart") + AmaSymbolRate.GetKBdValue(new AmaSymbolRate(lvwTuningMemory.Items[row].SubItems[12].Text)).ToString();
                                }
                                break;
                            case 13:
                                {
                                    // The PLC frequency check needs the row's bandwidth and main
                                    // frequency. The bandwidth index is looked up from column 12's
                                    // text among the AmaDocsis31Bandwidth keys and shifted by 24
                                    // before it is passed on; for example, index 2 is passed as
                                    // 26. The frequency comes from column 9 in MHz.
                                    String text_Bandwidth = lvwTuningMemory.Items[row].SubItems[12].Text;
                                    Int32 indx_Bandwidth = DefaultAmaEnum.GetIndxFromText(AmaDocsis31Bandwidth.Keys.ToArray(), text_Bandwidth);
                                    Single mhz_frequency = AmaFrequency.GetMhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[9].Text));
                                    indx_Bandwidth = indx_Bandwidth + 24;
                                    valid = AmaPLCFrequency.ValidateInput(text, indx_Bandwidth, mhz_frequency);
                                    if (valid)
                                    {
                                        lvwTuningMemory.Items[row].SubItems[13].Text = String.Format("{0:F3}", AmaPLCFrequency.GetMhzValue(new AmaPLCFrequency(lvwTuningMemory.Items[row].SubItems[13].Text))) + "MHz";
                                    }
                                }
                                break;
                            // Columns other than frequency, symbol rate and PLC frequency are not
                            // editable text in this range.
                            default:
                                valid = false;
                                break;
                        }
                    }
                    else
                    {
                        // Same checks as above with every column one lower: frequency 8, symbol
                        // rate 11, PLC frequency 12, bandwidth read from 11.
                        switch (col)
                        {
                            case 8:
                                valid = AmaFrequency.ValidateInput(text, 1);
                                if (valid)
                                {
                                    lvwTuningMemory.Items[row].SubItems[8].Text = String.Format("{0:F3}", AmaFrequency.GetMhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[8].Text))) + "MHz";
                                }
                                break;
                            case 11:
                                valid = AmaSymbolRate.ValidateInput(text, 1);
                                if (valid)
                                {
                                    lvwTuningMemory.Items[row].SubItems[11].Text = m_ResourceManager.GetString("SR_DisplTextStart") + AmaSymbolRate.GetKBdValue(new AmaSymbolRate(lvwTuningMemory.Items[row].SubItems[11].Text)).ToString();
                                }
                                break;
                            case 12:
                                {
                                    String text_Bandwidth = lvwTuningMemory.Items[row].SubItems[11].Text;
                                    Int32 indx_Bandwidth = DefaultAmaEnum.GetIndxFromText(AmaDocsis31Bandwidth.Keys.ToArray(), text_Bandwidth);
                                    Single mhz_frequency = AmaFrequency.GetMhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[8].Text));
                                    indx_Bandwidth = indx_Bandwidth + 24;
                                    valid = AmaPLCFrequency.ValidateInput(text, indx_Bandwidth, mhz_frequency);
                                    if (valid)
                                    {
                                        lvwTuningMemory.Items[row].SubItems[12].Text = String.Format("{0:F3}", AmaPLCFrequency.GetMhzValue(new AmaPLCFrequency(lvwTuningMemory.Items[row].SubItems[12].Text))) + "MHz";
                                    }
                                }
                                break;
                            default:
                                valid = false;
                                break;
                        }
                    }
                }
                else if (b_range.Equals(m_ResourceManager.GetString(AmaRange.Keys[0])))
                {
                    // The LO cell sits at 5 plus the cell offset. Its index among the AmaHfIf keys
                    // (indx_LO1) also shifts every later column used in this branch, so a row with
                    // indx_LO1 of 1 has one more column.
                    String lo1 = lvwTuningMemory.Items[row].SubItems[5 + lvwTuningMemory.getCELLoffset()].Text;
                    Int32 indx_LO1 = DefaultAmaEnum.GetIndxFromText(AmaHfIf.Keys.ToArray(), lo1);
                    String lo2 = "";
                    Int32 lo_type = 0;
                    Int32 diseqc_ver = 0;
                    // A second LO text is read only for LO index 1; otherwise lo2 stays empty when
                    // passed to the frequency check.
                    if (indx_LO1 == 1)
                    {
                        lo2 = lvwTuningMemory.Items[row].SubItems[6 + lvwTuningMemory.getCELLoffset()].Text;
                    }
                    if (lvwTuningMemory.getCELLoffset() == 1)
                    {
                        // The DiSEqC version index decides lo_type, the number of extra columns
                        // between the fixed ones and the PLS and MIS columns. Versions 1, 3 and 4
                        // give 1 and version 2 gives 3. Versions 6 and 5 depend on the unicable
                        // mode cell. Any other index, such as 0, leaves lo_type at 0.
                        diseqc_ver = AmaLNBDiseqcVersion.GetIndxFromText(AmaLNBDiseqcVersion.Keys.ToArray(), lvwTuningMemory.Items[row].SubItems[9 + indx_LO1 + 1].Text);
                        switch (diseqc_ver)
                        {
                            case 1:
                            case 3:
                            case 4:
                                lo_type = 1; break;
                            case 2:
                                lo_type = 3; break;
                            case 6:
                                // Version 6 reads its unicable mode from column 14 plus indx_LO1
                                // in this layout; mode index 1 adds one more column, giving 4
                                // instead of 3.
                                int unicable_mode = AmaLNBUnicableMode.GetIndxFromText(AmaLNBUnicableMode.Keys.ToArray(), lvwTuningMemory.Items[row].SubItems[13 + indx_LO1 + 1].Text);
                                if (unicable_mode == 1)
                                {
                                    lo_type = 4;
                                }
                                else
                                {
                                    lo_type = 3;
                                }
                                break;
                            case 5:// jess unicable 2.0
                                // Version 5 reads its mode one column further right than version
                                // 6; mode index 1 gives 5, otherwise 4.
                                unicable_mode = AmaLNBUnicableMode.GetIndxFromText(AmaLNBUnicableMode.Keys.ToArray(), lvwTuningMemory.Items[row].SubItems[14 + indx_LO1 + 1].Text);
                                if (unicable_mode == 1)
                                {
                                    lo_type = 5;
                                }
                                else
                                {
                                    lo_type = 4;
                                }
                                break;
                        }
                        // The PLS code column is 13 + lo_type + indx_LO1, and the cell written
                        // below is the same column. For example, indx_LO1 of 1 and DiSEqC version
                        // 2 (lo_type 3) put PLS at column 17 and the MIS id at column 19.
                        if ((col - indx_LO1) == (12 + lo_type + 1))
                        {
                            valid = AmaLNBPlsCode.ValidateInput(text);
                            if (valid)
                            {
                                lvwTuningMemory.Items[row].SubItems[11 + indx_LO1 + lo_type + 2].Text = String.Format("{0}", AmaLNBPlsCode.GetValue(new AmaLNBPlsCode(lvwTuningMemory.Items[row].SubItems[11 + indx_LO1 + lo_type + 2].Text)));
                            }
                        }
                        // The MIS id column is two past the PLS column, at 15 + lo_type +
                        // indx_LO1. Both are at least 13 after subtracting indx_LO1, so neither
                        // matches the cases 7 to 9 below.
                        if ((col - indx_LO1) == (13 + lo_type + 2))
                        {
                            valid = AmaLNBMisId.ValidateInput(text);
                            if (valid)
                            {
                                lvwTuningMemory.Items[row].SubItems[13 + indx_LO1 + lo_type + 2].Text = String.Format("{0}", AmaLNBMisId.GetValue(new AmaLNBMisId(lvwTuningMemory.Items[row].SubItems[13 + indx_LO1 + lo_type + 2].Text)));
                            }
                        }

                        // This switch runs after the PLS and MIS checks. A PLS code or MIS id column
                        // that no case here names falls to its default, which keeps that result.
                        switch ((col - indx_LO1))
                        {
                            case 7:
                                // The satellite frequency check takes both LO texts, so the
                                // accepted input depends on the row's LO setting.
                                valid = AmaFrequency.ValidateInput(text, 0, lo1, lo2);
                                if (valid)
                                {
                                    // Values up to 2150 MHz are shown in MHz and larger ones in
                                    // GHz, each with three decimals.
                                    if (AmaFrequency.GetMhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[6 + indx_LO1 + 1].Text)) <= 2150f)
                                    {
                                        lvwTuningMemory.Items[row].SubItems[6 + indx_LO1 + 1].Text = String.Format("{0:F3}", AmaFrequency.GetMhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[6 + indx_LO1 + 1].Text))) + "MHz";
                                    }
                                    else
                                    {
                                        lvwTuningMemory.Items[row].SubItems[6 + indx_LO1 + 1].Text = String.Format("{0:F3}", AmaFrequency.GetGhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[6 + indx_LO1 + 1].Text))) + AmaFrequency.FreqUnitsE.GHz;
                                    }
                                }
                                break;
                            case 9:
                                // Symbol rate in column 9 + indx_LO1, checked with range index 0.
                                valid = AmaSymbolRate.ValidateInput(text, 0);
                                if (valid)
                                {
                                    lvwTuningMemory.Items[row].SubItems[8 + indx_LO1 + 1].Text = m_ResourceManager.GetString("SR_DisplTextStart") + AmaSymbolRate.GetKBdValue(new AmaSymbolRate(lvwTuningMemory.Items[row].SubItems[8 + indx_LO1 + 1].Text)).ToString();
                                }
                                break;
                            case 8:
                                // Sound carrier values are shown with the localized
                                // SCSAT_DisplTextStart prefix and two decimals in MHz.
                                valid = AmaSoundCarrierSAT.ValidateInput(text);
                                if (valid)
                                {
                                    lvwTuningMemory.Items[row].SubItems[7 + indx_LO1 + 1].Text = m_ResourceManager.GetString("SCSAT_DisplTextStart") + String.Format("{0:F2}", AmaSoundCarrierSAT.GetMhzValue(new AmaSoundCarrierSAT(lvwTuningMemory.Items[row].SubItems[7 + indx_LO1 + 1].Text))) + "MHz";
                                }
                                break;
                            default: // keeps the PLS code or MIS id check's result, false for any other column
                                break;
                        }
                    }
                    else
                    {
                        // Layout without the extra leading column: the DiSEqC version is at 9 +
                        // indx_LO1 and the unicable mode cells at 13 or 14 + indx_LO1, each one
                        // lower than above.
                        diseqc_ver = AmaLNBDiseqcVersion.GetIndxFromText(AmaLNBDiseqcVersion.Keys.ToArray(), lvwTuningMemory.Items[row].SubItems[9 + indx_LO1].Text);
                        switch (diseqc_ver)
                        {
                            case 1:
                            case 3:
                            case 4:
                                lo_type = 1; break;
                            case 2:
                                lo_type = 3; break;
                            case 6:
                                int unicable_mode = AmaLNBUnicableMode.GetIndxFromText(AmaLNBUnicableMode.Keys.ToArray(), lvwTuningMemory.Items[row].SubItems[13 + indx_LO1].Text);
                                if (unicable_mode == 1)
                                {
                                    lo_type = 4;
                                }
                                else
                                {
                                    lo_type = 3;
                                }
                                break;
                            case 5:// jess unicable 2.0
                                unicable_mode = AmaLNBUnicableMode.GetIndxFromText(AmaLNBUnicableMode.Keys.ToArray(), lvwTuningMemory.Items[row].SubItems[14 + indx_LO1].Text);
                                if (unicable_mode == 1)
                                {
                                    lo_type = 5;
                                }
                                else
                                {
                                    lo_type = 4;
                                }
                                break;
                        }
                        // Here PLS is at 12 + lo_type + indx_LO1 and the MIS id at 14 + lo_type +
                        // indx_LO1; for example, lo_type 1 and indx_LO1 0 give columns 13 and 15.
                        if ((col - indx_LO1) == (12 + lo_type))
                        {
                            valid = AmaLNBPlsCode.ValidateInput(text);
                            if (valid)
                            {
                                lvwTuningMemory.Items[row].SubItems[11 + indx_LO1 + lo_type + 1].Text = String.Format("{0}", AmaLNBPlsCode.GetValue(new AmaLNBPlsCode(lvwTuningMemory.Items[row].SubItems[11 + indx_LO1 + lo_type + 1].Text)));
                            }
                        }
                        if ((col - indx_LO1) == (14 + lo_type))
                        {
                            valid = AmaLNBMisId.ValidateInput(text);
                            if (valid)
                            {
                                lvwTuningMemory.Items[row].SubItems[13 + indx_LO1 + lo_type + 1].Text = String.Format("{0}", AmaLNBMisId.GetValue(new AmaLNBMisId(lvwTuningMemory.Items[row].SubItems[13 + indx_LO1 + lo_type + 1].Text)));
                            }
                        }

                        switch ((col - indx_LO1))
                        {
                            case 6:
                                // Frequency at 6 + indx_LO1, formatted with the same 2150 MHz
                                // MHz/GHz split as above.
                                valid = AmaFrequency.ValidateInput(text, 0, lo1, lo2);
                                if (valid)
                                {
                                    if (AmaFrequency.GetMhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[6 + indx_LO1].Text)) <= 2150f)
                                    {
                                        lvwTuningMemory.Items[row].SubItems[6 + indx_LO1].Text = String.Format("{0:F3}", AmaFrequency.GetMhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[6 + indx_LO1].Text))) + "MHz";
                                    }
                                    else
                                    {
                                        lvwTuningMemory.Items[row].SubItems[6 + indx_LO1].Text = String.Format("{0:F3}", AmaFrequency.GetGhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[6 + indx_LO1].Text))) + AmaFrequency.FreqUnitsE.GHz;
                                    }
                                }
                                break;
                            case 8:
                                valid = AmaSymbolRate.ValidateInput(text, 0);
                                if (valid)
                                {
                                    lvwTuningMemory.Items[row].SubItems[8 + indx_LO1].Text = m_ResourceManager.GetString("SR_DisplTextStart") + AmaSymbolRate.GetKBdValue(new AmaSymbolRate(lvwTuningMemory.Items[row].SubItems[8 + indx_LO1].Text)).ToString();
                                }
                                break;
                            case 7:
                                valid = AmaSoundCarrierSAT.ValidateInput(text);
                                if (valid)
                                {
                                    lvwTuningMemory.Items[row].SubItems[7 + indx_LO1].Text = m_ResourceManager.GetString("SCSAT_DisplTextStart") + String.Format("{0:F2}", AmaSoundCarrierSAT.GetMhzValue(new AmaSoundCarrierSAT(lvwTuningMemory.Items[row].SubItems[7 + indx_LO1].Text))) + "MHz";
                                }
                                break;
                            // With lo_type 0 these two cases match the same columns as the PLS and
                            // MIS checks above and repeat them.
                            case 12:
                                valid = AmaLNBPlsCode.ValidateInput(text);
                                if (valid)
                                {
                                    lvwTuningMemory.Items[row].SubItems[11 + lo_type + indx_LO1 + 1].Text = String.Format("{0}", AmaLNBPlsCode.GetValue(new AmaLNBPlsCode(lvwTuningMemory.Items[row].SubItems[11 + lo_type + indx_LO1 + 1].Text)));
                                }
                                break;
                            case 14:
                                valid = AmaLNBMisId.ValidateInput(text);
                                if (valid)
                                {
                                    lvwTuningMemory.Items[row].SubItems[13 + lo_type + indx_LO1 + 1].Text = String.Format("{0}", AmaLNBMisId.GetValue(new AmaLNBMisId(lvwTuningMemory.Items[row].SubItems[13 + lo_type + indx_LO1 + 1].Text)));
                                }
                                break;
                            default: // keeps the PLS code or MIS id check's result, false for any other column
                                break;
                        }
                    }
                }
                else if (b_range.Equals(m_ResourceManager.GetString(AmaRange.Keys[5])))
                {
                    // This range has a single editable cell, the frequency at 5 plus the cell
                    // offset, checked with range index 5.
                    if (col == 5 + lvwTuningMemory.getCELLoffset())
                    {
                        valid = AmaFrequency.ValidateInput(text, 5);
                        if (valid)
                        {
                            lvwTuningMemory.Items[row].SubItems[5 + lvwTuningMemory.getCELLoffset()].Text = String.Format("{0:F3}", AmaFrequency.GetMhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[5 + lvwTuningMemory.getCELLoffset()].Text))) + "MHz";
                        }
                    }
                }
                else if (b_range.Equals(m_ResourceManager.GetString(AmaRange.Keys[3])))
                {
                    // In this range frequencies sit at columns 6 and 8 and the symbol rate at 7
                    // when the offset is 1, or one lower when it is 0. All are checked with range
                    // index 3.
                    if (lvwTuningMemory.getCELLoffset() == 1)
                    {
                        switch (col)
                        {
                            case 8:
                                valid = AmaFrequency.ValidateInput(text, 3);
                                if (valid)
                                {
                                    lvwTuningMemory.Items[row].SubItems[8].Text = String.Format("{0:F3}", AmaFrequency.GetMhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[8].Text))) + "MHz";
                                }
                                break;
                            case 6:
                                valid = AmaFrequency.ValidateInput(text, 3);
                                if (valid)
                                {
                                    lvwTuningMemory.Items[row].SubItems[6].Text = String.Format("{0:F3}", AmaFrequency.GetMhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[6].Text))) + "MHz";
                                }
                                break;
                            case 7:
                                valid = AmaSymbolRate.ValidateInput(text, 3);
                                if (valid)
                                {
                                    lvwTuningMemory.Items[row].SubItems[7].Text = m_ResourceManager.GetString("SR_DisplTextStart") + AmaSymbolRate.GetKBdValue(new AmaSymbolRate(lvwTuningMemory.Items[row].SubItems[7].Text)).ToString();
                                }
                                break;
                            default: valid = false;
                                break;
                        }
                    }
                    else
                    {
                        switch (col)
                        {
                            case 7:
                                valid = AmaFrequency.ValidateInput(text, 3);
                                if (valid)
                                {
                                    lvwTuningMemory.Items[row].SubItems[7].Text = String.Format("{0:F3}", AmaFrequency.GetMhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[7].Text))) + "MHz";
                                }
                                break;
                            case 5:
                                valid = AmaFrequency.ValidateInput(text, 3);
                                if (valid)
                                {
                                    lvwTuningMemory.Items[row].SubItems[5].Text = String.Format("{0:F3}", AmaFrequency.GetMhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[5].Text))) + "MHz";
                                }
                                break;
                            case 6:
                                valid = AmaSymbolRate.ValidateInput(text, 3);
                                if (valid)
                                {
                                    lvwTuningMemory.Items[row].SubItems[6].Text = m_ResourceManager.GetString("SR_DisplTextStart") + AmaSymbolRate.GetKBdValue(new AmaSymbolRate(lvwTuningMemory.Items[row].SubItems[6].Text)).ToString();
                                }
                                break;
                            default: valid = false;
                                break;
                        }
                    }
                }
                else if (col == 4 + lvwTuningMemory.getCELLoffset())
                {
                    if (b_range.Equals(m_ResourceManager.GetString(AmaRange.Keys[2])))
                    {
                        valid = AmaFrequency.ValidateInput(text, 2);
                        if (valid)
                        {
                            lvwTuningMemory.Items[row].SubItems[4 + lvwTuningMemory.getCELLoffset()].Text = String.Format("{0:F3}", AmaFrequency.GetMhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[4 + lvwTuningMemory.getCELLoffset()].Text))) + "MHz";
                        }
                    }
                    else if (b_range.Equals(m_ResourceManager.GetString(AmaRange.Keys[4])))
                    {
                        valid = AmaFrequency.ValidateInput(text, 4);
                        if (valid)
                        {
                            lvwTuningMemory.Items[row].SubItems[4 + lvwTuningMemory.getCELLoffset()].Text = String.Format("{0:F3}", AmaFrequency.GetMhzValue(new AmaFrequency(lvwTuningMemory.Items[row].SubItems[4 + lvwTuningMemory.getCELLoffset()].Text))) + "MHz";
                        }
                    }
                }
                else
                {
                    // Reached for an unmatched range text or a non-frequency column of ranges 2
                    // and 4.
                    valid = false;
                }
                #endregion
                // The edited column is fitted to its new content and then widened by 24 pixels.
                // This runs for invalid entries too, but not when an exception was thrown.
                lvwTuningMemory.Columns[col].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                lvwTuningMemory.Columns[col].Width = lvwTuningMemory.Columns[col].Width + 24;

                return valid;
            }
            catch (Exception exp)
            {
                // Any failure, such as a row or column outside the list or text the Ama types
                // cannot parse, is shown to the user and treated as an invalid entry.
                showInfo(exp.Message, "Error During Entry In Tuning Memory");
                return false;
            }
        }
        #endregion

        #region Channel Table
        /// <summary>
        /// Prepares ofdLoad for a single channel table file and opens it. The file itself is loaded
        /// by ofdLoad_FileOk when the user accepts the dialog.
        /// </summary>
        private void loadChannelTableToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try
            {
                // Ensures channelTab is not null while the dialog is open; if the user cancels,
                // this empty table stays in place.
                if (channelTab == null)
                {
                    channelTab = new ChannelTable();
                }
                // Closes any open cell editor before the modal dialog takes focus.
                lvwChannelTable.HideTextBox();
                // The filter is the localized description, then "|*" and the extension, so only
                // files ending in DEFAULTFILEEXTENTIONCHA are listed.
                ofdLoad.Filter = m_ResourceManager.GetString("FileName_Cha") + "|*" + frmMain.DEFAULTFILEEXTENTIONCHA;
                // Substring(1) drops the first character of the extension constant, such as a
                // leading dot, for DefaultExt.
                ofdLoad.DefaultExt = frmMain.DEFAULTFILEEXTENTIONCHA.Substring(1);
                ofdLoad.Multiselect = false;
                ofdLoad.InitialDirectory = "";
                // The dialog result is not checked here; loading happens in the FileOk handler.
                ofdLoad.ShowDialog();
            }
            catch (Exception exc)
            {
                showInfo(exc.Message, "Error in Channel Table");
            }
        }
        /// <summary>
        /// Runs when the user accepts ofdLoad. It checks the choice, builds channelTab from the
        /// file, shows the file name in the status bar and refills cbChannelTable. On any failure,
        /// including from the ChannelTable constructor, it hides those status items and sets
        /// channelTab to null. e.Cancel is not set, so the dialog closes in either case.
        /// </summary>
        private void ofdLoad_FileOk(Object sender, CancelEventArgs e)
        {
            // Brings the main form back to the front, so the status bar and any error message
            // appear over it.
            this.Activate();
            String selectedFile = ofdLoad.FileName;
            try
            {
                FileInfo fi = new FileInfo(selectedFile);
                // FileInfo.Extension includes the leading dot and is compared without regard to
                // case, so ".CHA" and ".cha" style names both pass if the constant matches.
                if (fi.Extension.Equals(DEFAULTFILEEXTENTIONCHA, StringComparison.OrdinalIgnoreCase))
                {
                    if (ofdLoad.SafeFileNames.Length > 1)
                    {
                        ClearStatusText();
                        // Errors are raised as exceptions so the single catch below resets the
                        // status bar and channelTab in one place.
                        throw new System.Exception(m_ResourceManager.GetString("Error_NoMultiselect"));
                    }
                }
                else
                {
                    ClearStatusText();
                    throw new System.Exception(m_ResourceManager.GetString("Error_WrongFileType"));
                }
                // A new table replaces any previous one only after the checks pass; if this
                // constructor throws, the catch sets channelTab to null.
                channelTab = new solnelio.AMAManagement.ChannelTable(fi);
                this.sbSepBeforeChaTab.Visible = true;
                this.sbLoadedChaTablelbl.Visible = true;
                this.sbLoadedChaTable.Text = fi.Name;

                // The combo box is cleared and refilled with the display texts of the
                // AmaChannelTable keys, with the localized ChannelTable_Text as its caption.
                cbChannelTable.Items.Clear();
                cbChannelTable.Text = m_ResourceManager.GetString("ChannelTable_Text");
                this.cbChannelTable.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaChannelTable.Keys.ToArray()));

            }
            catch (Exception exc)
            {
                // Undoes the status bar changes made above, so a failed import never shows a file
                // name.
                this.sbSepBeforeChaTab.Visible = false;
                this.sbLoadedChaTablelbl.Visible = false;
                this.sbLoadedChaTable.Text = "";
                channelTab = null;
                ClearStatusText();
                showInfo(exc.Message, "Error During Import");
            }
        }
        /// <summary>
        /// A left press starts either a row drag, when it lands in the first column, or a cell
        /// click forwarded to the list. A right press gathers the rows for rowsToBeCopied.
        /// itemsToBeDragged is read and cleared by lvwChannelTable_MouseUp.
        /// </summary>
        private void lvwChannelTable_MouseDown(Object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Only the first column acts as a drag handle; presses in other columns go to
                    // the list's own cell handling.
                    if (e.X < lvwChannelTable.Columns[0].Width)
                    {
                        // The list object is reused when it exists, so after this block it holds
                        // only the rows for the current drag.
                        if (itemsToBeDragged != null)
                        {
                            itemsToBeDragged.Clear();
                        }
                        else
                        {
                            itemsToBeDragged = new List<ListViewItem>();
                        }
                        clickedItem = lvwChannelTable.GetItemAt(e.X, e.Y);
                        // Pressing an unselected row drags just that row. If the press is below
                        // the last row, GetItemAt returns null and null is stored; MouseUp then
                        // moves nothing.
                        if (!lvwChannelTable.SelectedItems.Contains(clickedItem))
                        {
                            itemsToBeDragged.Add(clickedItem);
                        }
                        else if (lvwChannelTable.SelectedItems.Count <= 1)
                        {
                            itemsToBeDragged.Add(lvwChannelTable.GetItemAt(e.X, e.Y));
                        }
                        else
                        {
                            // With several rows selected and the press on one of them, all
                            // selected rows are dragged in SelectedItems order, which MouseUp
                            // keeps when it reinserts them.
                            for (int i = 0; i < lvwChannelTable.SelectedItems.Count; i++)
                            {
                                itemsToBeDragged.Add(lvwChannelTable.SelectedItems[i]);
                            }
                        }
                        // Starting a drag discards any rows gathered by an earlier right click.
                        rowsToBeCopied = null;
                    }
                    else
                    {
                        // Remembers the pressed row and passes the press to the list, for example
                        // so it can open its cell editor.
                        selectedItem = lvwChannelTable.GetItemAt(e.X, e.Y);
                        rowsToBeCopied = null;
                        this.lvwChannelTable.OnChannelTabMouseDown(e);
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // A right press rebuilds rowsToBeCopied from scratch, reusing the existing
                    // list object when present.
                    if (rowsToBeCopied != null)
                    {
                        rowsToBeCopied.Clear();
                    }
                    else
                    {
                        rowsToBeCopied = new List<ListViewItem>();
                    }
                    clickedItem = lvwChannelTable.GetItemAt(e.X, e.Y);
                    // An empty, unattached item stands in for a press below the rows, so
                    // clickedItem is never null after this. Its Index is -1.
                    if (clickedItem == null)
                    {
                        clickedItem = new ListViewItem();
                    }
                    if (!lvwChannelTable.SelectedItems.Contains(clickedItem))
                    {
                        ListViewItem tempItem = clickedItem;
                        if (lvwChannelTable.SelectedItems.Count <= 1)
                        {
                            rowsToBeCopied.Add(tempItem);
                        }
                        else
                        {
                            // The loop runs SelectedItems.Count + 1 times, taking consecutive rows
                            // from the pressed one and empty items once it passes the last row.
                            // For example, with 3 rows selected and a right press on row 5 of rows
                            // 0 to 6, it adds rows 5 and 6 and then two empty items.
                            for (int i = 0; i <= lvwChannelTable.SelectedItems.Count; i++)
                            {
                                rowsToBeCopied.Add(tempItem);
                                if (tempItem.Index == -1 || tempItem.Index + 1 >= lvwChannelTable.Items.Count)
                                {
                                    tempItem = new ListViewItem();
                                }
                                else
                                {
                                    tempItem = lvwChannelTable.Items[tempItem.Index + 1];
                                }
                            }
                        }
                    }
                    else
                    {
                        // A right press on a selected row takes the whole selection in
                        // SelectedItems order.
                        for (int i = 0; i < lvwChannelTable.SelectedItems.Count; i++)
                        {
                            rowsToBeCopied.Add(lvwChannelTable.SelectedItems[i]);
                        }
                        // With a multi-row selection, the first selected row becomes clickedItem
                        // instead of the pressed one.
                        if (lvwChannelTable.SelectedItems.Count > 1)
                        {
                            clickedItem = lvwChannelTable.SelectedItems[0];
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                showInfo(exc.Message, "Error During Mouse Down");
            }
        }
        /// <summary>
        /// Finishes a mouse press. If no drag is active or the release is on a selected row, it
        /// acts as a cell click. Otherwise it moves the dragged rows above or below the row under
        /// the pointer, renumbers the rows and takes a new rowpool snapshot. The finally block
        /// always clears itemsToBeDragged and restores the cursor, so each drag lasts from one
        /// MouseDown to the next MouseUp.
        /// </summary>
        private void lvwChannelTable_MouseUp(Object sender, MouseEventArgs e)
        {
            #region UndoRedoBySeralization
            // Takes a first snapshot if none exists yet, so an undo has a state from before this
            // change.
            if (rowpool.Count == 0)
            {
                UpdateRowPool();
            }
            #endregion

            // The table is marked changed on every mouse release, including plain clicks that
            // change nothing.
            this.lvwChannelTable.ContentChanged = true;
            try
            {
                // Releasing on a selected row counts as a click, so dropping a selection onto one
                // of its own rows moves nothing.
                if (itemsToBeDragged == null || lvwChannelTable.SelectedItems.Contains(lvwChannelTable.GetItemAt(e.X, e.Y)))
                {
                    Int32 sumWidth = 0;
                    // Columns 0 to 4 are summed to find their right edge. A release between the
                    // end of column 0 and that edge reaches the list's cell handler; anywhere else
                    // hides its edit controls.
                    for (Int32 i = 0; i < 5; i++)
                    {
                        sumWidth = sumWidth + lvwChannelTable.Columns[i].Width;
                    }
                    if (e.X > lvwChannelTable.Columns[0].Width && e.X < sumWidth)
                    {
                        selectedItem = lvwChannelTable.GetItemAt(e.X, e.Y);
                        if (selectedItem != null)
                        {
                            this.lvwChannelTable.OnChannelTabMouseUp(e, selectedItem);
                        }
                    }
                    else
                    {
                        lvwChannelTable.HideControls();
                    }
                    // -1 clears the drop marker lines. Invalidate repaints the list without them.
                    lvwChannelTable.LineAfter = lvwChannelTable.LineBefore = -1;
                    lvwChannelTable.Invalidate();
                }
                else
                {
                    Int32 Y = 0;
                    // The drop position is clamped to the bottom of the last row, or of the
                    // second-to-last row when the last row's column 1 is empty. For example, if
                    // that row ends at y 200 and the release is at y 350, Y becomes 199. With
                    // fewer rows than this reads, the exception is caught below.
                    if (!lvwChannelTable.Items[lvwChannelTable.Items.Count - 1].SubItems[1].Text.Equals(""))
                    {
                        Y = Math.Min(e.Y, lvwChannelTable.Items[lvwChannelTable.Items.Count - 1].GetBounds(ItemBoundsPortion.Entire).Bottom - 1);
                    }
                    else
                    {
                        Y = Math.Min(e.Y, lvwChannelTable.Items[lvwChannelTable.Items.Count - 2].GetBounds(ItemBoundsPortion.Entire).Bottom - 1);
                    }

                    // X is 0 so the row is found no matter how far right the pointer is.
                    ListViewItem dropItem = lvwChannelTable.GetItemAt(0, Y);
                    if (dropItem == null)
                    {
                        // A release above the first row finds no item and moves nothing; the
                        // finally block still clears the drag state.
                        return;
                    }
                    Rectangle dropRect = dropItem.GetBounds(ItemBoundsPortion.Entire);
                    bool Before;
                    // A release in the upper half of the target row inserts the dragged rows
                    // before it, otherwise after it.
                    if (e.Y < dropRect.Top + (dropRect.Height / 2))
                    {
                        Before = true;
                    }
                    else
                    {
                        Before = false;
                    }

                    // Nothing moves when the first dragged row is the drop row itself, or when the
                    // drag began below the last row.
                    if ((itemsToBeDragged[0] != dropItem) && (itemsToBeDragged[0] != null))
                    {
                        if (Before)
                        {
                            // dropItem.Index is read again after each remove and insert, so each
                            // row lands just above the drop row and the rows keep their order. For
                            // example, dragging A and B before D gives A, B, D.
                            for (Int32 i = 0; i < itemsToBeDragged.Count; i++)
                            {
                                lvwChannelTable.Items.Remove(itemsToBeDragged[i]);
                                lvwChannelTable.Items.Insert(dropItem.Index, itemsToBeDragged[i]);
                            }
                        }
                        else
                        {
                            for (Int32 i = 0; i < itemsToBeDragged.Count; i++)
                            {
                                lvwChannelTable.Items.Remove(itemsToBeDragged[i]);
                                // Adding i places each later dragged row after the one inserted
                                // before it, so dragging A and B after D gives D, A, B.
                                lvwChannelTable.Items.Insert(dropItem.Index + 1 + i, itemsToBeDragged[i]);
                            }
                        }
                    }

                    lvwChannelTable.LineAfter = lvwChannelTable.LineBefore = -1;
                    lvwChannelTable.Invalidate();
                    // Renumbering follows the move, so row IDs match the new order.
                    this.lvwChannelTable.UpdateIDsLvw();
                    lvwChannelTable.HideControls();

                    #region UndoRedoBySeralization
                    // A snapshot is taken after every drop, even when no row moved.
                    UpdateRowPool();
                    #endregion
                }
            }
            catch (Exception exc)
            {
                showInfo(exc.Message, "Error During Mouse Up");
            }
            finally
            {
                // Runs even after the early return or an exception, so a later click never reuses
                // a stale drag list.
                itemsToBeDragged = null;
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #endregion

    }
}
