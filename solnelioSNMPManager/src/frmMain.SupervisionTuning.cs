/*
 * Drives the supervision side of the main form around tuning. It ends a failed automatic tuning
 * and steps an uncommitted switch through its four positions. It shows the tuned configuration and
 * shows or hides the measured-value threshold rows to fit the tuned range and DVB standard. It
 * turns entries in those rows into falling and rising threshold alarms in the alarms collection,
 * keyed by the OID of the matching MIB node. The shared state is the static displayedValues, whose
 * row 1 holds the tuned configuration with the range name at index 2 and the standard at index 6.
 * It also includes measValsForDeltaEntries, filled from the measurement labels and used by
 * difference-mode entries, plus alarms and the tuning state fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using Dart.Snmp;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms.DataVisualization.Charting;
using UndoRedoBySeralization;
using solnelio.AmaElements;

namespace solnelio.SNMPManager
{
  /// <summary>
  /// Einstiegsklasse
  /// </summary>
  public partial class frmMain : System.Windows.Forms.Form, IRowPoolOwner
  { 
    #region public AFB Methoden

    /// <summary>
    /// show error message in AFB during AutomaticTuning
    /// </summary>
    public void showErrorAutoTuningRowIncomplete(int currentRowIndx)
    {
      // Both tuning state machines go back to their start and idle states and the tuning memory
      // list is enabled again, so the user can correct the incomplete row before tuning is
      // restarted.
      autoTuningSetControlsState = AutomaticTuningSetControlsStates.Start;
      automaticTuningState = AutomaticTuningStates.Idle;
      this.lvwTuningMemory.Enabled = true;

      // currentRowIndx is zero-based, and one is added so the message shows the row as the user
      // counts it: index 4 is reported as row 5.
      MessageBox.Show(m_ResourceManager.GetString("Information_TuningMemDataIncomplete") +
                          (currentRowIndx + 1).ToString(),
                                                                    m_ResourceManager.GetString("Information_TuningMemDataIncompleteCaption"),
                                                                   MessageBoxButtons.OK,
                                                                   MessageBoxIcon.Exclamation);
    }

    #endregion public AFB Methoden


    #region private AFB and AMA configuration

    /// <summary>
    /// sets switch control values during automatic tuning 
    /// </summary>
    private bool setLNBUnicableUncomSwControlValues(ListViewItem currentRow, int hfoffset)
    {
      // Becomes true only in the SW4 step, which tells the caller that all four switch positions
      // of this row have now been applied.
      bool lastPosUncomSwReached = false;
      int index = 0;
      // Each call applies one position and advances uncomSwTuningState, so four successive calls
      // go SW1, SW2, SW3, SW4 and then wrap back to SW1 for the next row.
      switch (uncomSwTuningState)
      {
        case AutomaticUncomSwTuningStates.SW1:
          // The switch cell is column 12 shifted by the list view's cell offset and the caller's
          // hfoffset, and GetSwitchText derives the combo index for switch 1 from that cell's
          // text.
          index = AmaLNBDiseqcUncommSwitchCombined.GetSwitchText(1, currentRow.SubItems[12 + lvwTuningMemory.getCELLoffset() + hfoffset].Text);
          // A WinForms ComboBox raises no SelectedIndexChanged when the index is set to its
          // current value, so the handler is called directly in that case and the setting is still
          // applied.
          if (this.cbUncommSwitch.SelectedIndex != index)
          {
            this.cbUncommSwitch.SelectedIndex = index;
          }
          else
          {
            this.cbUncommSwitch_SelectedIndexChanged(null, null);
          }
          uncomSwTuningState = AutomaticUncomSwTuningStates.SW2;
          break;
        case AutomaticUncomSwTuningStates.SW2:
          index = AmaLNBDiseqcUncommSwitchCombined.GetSwitchText(2, currentRow.SubItems[12 + lvwTuningMemory.getCELLoffset() + hfoffset].Text);
          if (this.cbUncommSwitch.SelectedIndex != index)
          {
            this.cbUncommSwitch.SelectedIndex = index;
          }
          else
          {
            this.cbUncommSwitch_SelectedIndexChanged(null, null);
          }
          uncomSwTuningState = AutomaticUncomSwTuningStates.SW3;

          break;
        case AutomaticUncomSwTuningStates.SW3:
          index = AmaLNBDiseqcUncommSwitchCombined.GetSwitchText(3, currentRow.SubItems[12 + lvwTuningMemory.getCELLoffset() + hfoffset].Text);
          if (this.cbUncommSwitch.SelectedIndex != index)
          {
            this.cbUncommSwitch.SelectedIndex = index;
          }
          else
          {
            this.cbUncommSwitch_SelectedIndexChanged(null, null);
          }
          uncomSwTuningState = AutomaticUncomSwTuningStates.SW4;

          break;
        case AutomaticUncomSwTuningStates.SW4:
          // In the last position the state wraps to SW1, so the next row starts again at the first
          // switch.
          index = AmaLNBDiseqcUncommSwitchCombined.GetSwitchText(4, currentRow.SubItems[12 + lvwTuningMemory.getCELLoffset() + hfoffset].Text);
          if (this.cbUncommSwitch.SelectedIndex != index)
          {
            this.cbUncommSwitch.SelectedIndex = index;
          }
          else
          {
            this.cbUncommSwitch_SelectedIndexChanged(null, null);
          }
          uncomSwTuningState = AutomaticUncomSwTuningStates.SW1;
          lastPosUncomSwReached = true;

          break;

      }

      return lastPosUncomSwReached;
    }
    /// <summary>
    /// sets measured values array for absolute value entries during automatic tuning 
    /// </summary>
    private void setMeasValsForDeltaEntries(List<string>[] displayedValues)
    {
      // j counts only the values actually stored, so entries are packed from slot 0: if the level
      // label yields nothing, S/N lands in slot 0.
      int j = 0;
      // Every slot is zeroed first, so slots not reached because a label was empty read as 0
      // rather than as an earlier measurement.
      for (int i = 0; i < measValsForDeltaEntries.Length; i++)
      {
        measValsForDeltaEntries[i] = 0;
      }

      // SaveElement turns the label text into a value string, and an empty result means there is
      // no usable value, so that slot is skipped.
      string tmp = AmaElements.MeasuredValues.AmaLevel.SaveElement(this.lblAmaLevel.Text);
      if (!tmp.Equals(""))
      {
        // The value string uses '.' as its decimal point, and float.Parse follows the current
        // culture, so '.' is replaced by the culture's separator: "45.3" becomes "45,3" on a
        // German system.
        measValsForDeltaEntries[j++] = float.Parse(tmp.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator));
      }

      // S/N and MER both go through DefaultMeasVal, and together with the calls around them fill
      // the order level, S/N, MER, pre-BER, post-BER.
      tmp = AmaElements.MeasuredValues.DefaultMeasVal.SaveElement(this.lblAmaSN.Text);
      if (!tmp.Equals(""))
      {
        measValsForDeltaEntries[j++] = float.Parse(tmp.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator));
      }

      tmp = AmaElements.MeasuredValues.DefaultMeasVal.SaveElement(this.lblAmaMER.Text);
      if (!tmp.Equals(""))
      {
        measValsForDeltaEntries[j++] = float.Parse(tmp.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator));
      }

      tmp = AmaElements.MeasuredValues.AmaPreBER.SaveElement(this.lblAmaPreBER.Text);
      if (!tmp.Equals(""))
      {
        measValsForDeltaEntries[j++] = float.Parse(tmp.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator));
      }

      tmp = AmaElements.MeasuredValues.AmaPostBER.SaveElement(this.lblAmaPostBER.Text);
      if (!tmp.Equals(""))
      {
        measValsForDeltaEntries[j++] = float.Parse(tmp.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator));
      }
    }
    /// <summary>
    /// display tuned values at GUI
    /// </summary>
    private void setTunedValues(List<string>[] displayedValues)
    {
      // Display starts at column 2 of the tuned row, because columns 0 and 1 are never shown.
      int j = 2;

      // The list is cleared first, so the Count check below always holds and the single row is
      // rebuilt from scratch on every call.
      lvwSviTunedValues.Items.Clear();
      // An empty row means no tuned configuration, and the list is then left empty.
      if (displayedValues[1].Count == 0)
      {
        return;
      }

      if (lvwSviTunedValues.Items.Count == 0)
      {
        lvwSviTunedValues.Items.Add(displayedValues[1][j].ToString());
        j++;
      }

      // Columns 3 to 7 become sub items, column 8 is skipped and column 9 is added last, so the
      // row needs at least ten entries.
      for (; j < 8; j++)
      {
        lvwSviTunedValues.Items[0].SubItems.Add(displayedValues[1][j].ToString());
      }

      lvwSviTunedValues.Items[0].SubItems.Add(displayedValues[1][9].ToString());
    }

    /// <summary>
    /// checks if remote control device is finished automatically
    /// </summary>
    private bool AMATunedAutomatically()
    {
      // Any automatic tuning state other than Done counts as not finished.
      if (automaticTuningState == AutomaticTuningStates.Done)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// checks if remote control device is finished correctly
    /// </summary>
    private bool AMATuned()
    {
      // Unlike AMATunedAutomatically, an unfinished state raises an ArgumentException with a
      // localized message instead of returning false, so callers must handle it.
      if (displayState == DisplayStates.StateDone)
      {
        return true;
      }
      else
      {
        throw new System.ArgumentException((string)m_ResourceManager.GetString("Exception_NotTunedYet"));
      }
    }

    /// <summary>
    /// updates monitoring settings matching to remote control device
    /// </summary>
    private void updateMonitoringControls(List<string>[] displayedValues)
    {
      // Without a tuned configuration, all supervision controls keep their current state.
      if (displayedValues[1].Count == 0)
      {
        return;
      }
      // All four measured-value rows are first hidden with their edge boxes enabled, and the
      // branches below make visible only the rows that apply to the tuned range and standard.
      lblSviMeasVal1.Visible = false;
      txtSviMeasVal1FallEdge.Visible = false;
      txtSviMeasVal1RisEdge.Visible = false;
      txtSviMeasVal1FallEdge.Enabled = true;
      txtSviMeasVal1RisEdge.Enabled = true;

      lblSviMeasVal2.Visible = false;
      txtSviMeasVal2FallEdge.Visible = false;
      txtSviMeasVal2RisEdge.Visible = false;
      txtSviMeasVal2FallEdge.Enabled = true;
      txtSviMeasVal2RisEdge.Enabled = true;

      lblSviMeasVal3.Visible = false;
      txtSviMeasVal3FallEdge.Visible = false;
      txtSviMeasVal3RisEdge.Visible = false;
      txtSviMeasVal3FallEdge.Enabled = true;
      txtSviMeasVal3RisEdge.Enabled = true;

      lblSviMeasVal4.Visible = false;
      txtSviMeasVal4FallEdge.Visible = false;
      txtSviMeasVal4RisEdge.Visible = false;
      txtSviMeasVal4FallEdge.Enabled = true;
      txtSviMeasVal4RisEdge.Enabled = true;

      // Both supervision check boxes stay disabled unless the DVB branch below enables them.
      chbSviSuperviseState.Enabled = false;
      chbSviSupervisePE.Enabled = false;

      // Unchecking a Diff box that was checked raises its CheckedChanged handler, which clears
      // that row's edges and resubmits them before the rows are rebuilt.
      chbSviMeasVal1Diff.Checked = false;
      chbSviMeasVal2Diff.Checked = false;
      chbSviMeasVal3Diff.Checked = false;
      chbSviMeasVal4Diff.Checked = false;
      chbSviMeasVal1Diff.Enabled = true;
      chbSviMeasVal2Diff.Enabled = true;
      chbSviMeasVal3Diff.Enabled = true;
      chbSviMeasVal4Diff.Enabled = true;

      chbSviMeasVal1Diff.Visible = true;
      chbSviMeasVal2Diff.Visible = false;
      chbSviMeasVal3Diff.Visible = false;
      chbSviMeasVal4Diff.Visible = false;

      // The level row is shown for every tuned configuration, with both edges emptied.
      this.lblSviMeasVal1.Text = m_ResourceManager.GetString("lblSviLevel_Text");
      this.txtSviMeasVal1FallEdge.Text = "";
      this.txtSviMeasVal1RisEdge.Text = "";
      this.lblSviMeasVal1.Visible = true;
      this.txtSviMeasVal1FallEdge.Visible = true;
      this.txtSviMeasVal1RisEdge.Visible = true;
      this.chbSviMeasVal1Diff.Visible = true;


      // Rows 2 to 4 are considered only for the ranges at AmaRange keys 0, 1, 3 and 5, compared
      // against the localized range name held in displayedValues[1][2].
      if (displayedValues[1][2].ToString().Equals(m_ResourceManager.GetString(AmaRange.Keys[1])) ||
               displayedValues[1][2].ToString().Equals(m_ResourceManager.GetString(AmaRange.Keys[0])) ||
               displayedValues[1][2].ToString().Equals(m_ResourceManager.GetString(AmaRange.Keys[3])) ||
               displayedValues[1][2].ToString().Equals(m_ResourceManager.GetString(AmaRange.Keys[5])))
      {
        //DVB-Demodulation:
        if (displayedValues[1][6].ToString().Equals("ATV"))
        {
          //ANALOG TV:
          this.lblSviMeasVal2.Text = m_ResourceManager.GetString("lblSviSN_Text");
          // Analog TV gets only an S/N row with a falling edge and no BER rows.
          this.txtSviMeasVal2FallEdge.Text = "";
          this.lblSviMeasVal2.Visible = true;
          this.txtSviMeasVal2FallEdge.Visible = true;
          this.chbSviMeasVal2Diff.Visible = true;
        }
        else if (!displayedValues[1][6].ToString().Equals("") || displayedValues[1][2].ToString().Equals(m_ResourceManager.GetString(AmaRange.Keys[5])))
        {
          //DVB-S(2) or (DVB-C if its tuner) :
          
          chbSviSuperviseState.Enabled = true;
          if (!displayedValues[1][2].ToString().Equals(m_ResourceManager.GetString(AmaRange.Keys[5])))
            //DVB-S(2) or (DVB-C if its tuner):
            chbSviSupervisePE.Enabled = true;

          // Digital configurations get a MER row with only a falling edge, because a drop in MER
          // is what is supervised.
          this.lblSviMeasVal2.Text = m_ResourceManager.GetString("lblSviMER_Text");
          this.txtSviMeasVal2FallEdge.Text = "";
          this.lblSviMeasVal2.Visible = true;
          this.txtSviMeasVal2FallEdge.Visible = true;
          this.chbSviMeasVal2Diff.Visible = true;

          // Standard names are built from enum names: Insert(3, "-") turns "DVBS" into "DVB-S",
          // while DVBS2, DVBT2 and DVBC2 are compared without a hyphen.
          if (!displayedValues[1][6].ToString().Equals(AmaElements.AmaDVBStandard.amaDVBStds.DVBS2.ToString()))
          {
            //If DVB-Standard has Viterbi
            if (displayedValues[1][6].ToString().Equals(AmaElements.AmaDVBStandard.amaDVBStds.DVBS.ToString().Insert(3, "-")) ||
              displayedValues[1][6].ToString().Equals(AmaElements.AmaDVBStandard.amaDVBStds.DVBT2.ToString()) ||
              displayedValues[1][6].ToString().Equals(AmaElements.AmaDVBStandard.amaDVBStds.DVBC2.ToString()))
            {
              this.lblSviMeasVal3.Text = m_ResourceManager.GetString("lblSviBER_Text");

            }
            //If DVB-Standard has convolutional codes:
            else
            {
              this.lblSviMeasVal3.Text = m_ResourceManager.GetString("lblSviCBER_Text");
            }
            // BER rows show only the rising-edge box, so only an upper limit can be entered for
            // them.
            this.txtSviMeasVal3RisEdge.Text = "";
            this.lblSviMeasVal3.Visible = true;
            this.txtSviMeasVal3RisEdge.Visible = true;
            this.chbSviMeasVal3Diff.Visible = true;

          }
          //If DVB-standard is S2:
          else
          {
            this.lblSviMeasVal3.Text = m_ResourceManager.GetString("lblSviVBER_Text");
            this.txtSviMeasVal3RisEdge.Text = "";
            this.lblSviMeasVal3.Visible = true;
            this.txtSviMeasVal3RisEdge.Visible = true;
            this.chbSviMeasVal3Diff.Visible = true;

          }


          //post und pre ber haben wir ein Viterbi:
          if (!displayedValues[1][6].ToString().Equals(AmaElements.AmaDVBStandard.amaDVBStds.DVBS.ToString().Insert(3, "-")) &&
               !displayedValues[1][6].ToString().Equals(AmaElements.AmaDVBStandard.amaDVBStds.DVBT2.ToString()) &
               !displayedValues[1][6].ToString().Equals(AmaElements.AmaDVBStandard.amaDVBStds.DVBC2.ToString()) &
               !displayedValues[1][6].ToString().Equals(AmaElements.AmaDVBStandard.amaDVBStds.DVBS2.ToString()) &
               !displayedValues[1][2].ToString().Equals(m_ResourceManager.GetString(AmaRange.Keys[5])))
          {
            //Standard with DVBS-Viterbi:
            if (displayedValues[1][6].ToString().Equals(AmaElements.AmaDVBStandard.amaDVBStds.DVBT.ToString().Insert(3, "-")) ||
                 displayedValues[1][6].ToString().Equals(AmaElements.AmaDVBStandard.amaDVBStds.DVBC.ToString().Insert(3, "-")))
            {
              // A fourth row appears only when the standard is none of DVB-S, DVB-T2, DVB-C2 or
              // DVB-S2 and the range is not key 5; DVB-T and DVB-C label it LBER and every other
              // standard labels it VBER.
              this.lblSviMeasVal4.Text = m_ResourceManager.GetString("lblSviLBER_Text");
              this.txtSviMeasVal4RisEdge.Text = "";
              this.lblSviMeasVal4.Visible = true;
              this.txtSviMeasVal4RisEdge.Visible = true;
              this.chbSviMeasVal4Diff.Visible = true;
            }
            else
            {
              this.lblSviMeasVal4.Text = m_ResourceManager.GetString("lblSviVBER_Text");
              this.txtSviMeasVal4RisEdge.Text = "";
              this.lblSviMeasVal4.Visible = true;
              this.txtSviMeasVal4RisEdge.Visible = true;
              this.chbSviMeasVal4Diff.Visible = true;
            }

          }
        }
      }


    }
    #endregion private AFB and AMA configuration
    

    #region Event Handler diff
    /// <summary>
    /// Switching between absolute and difference entry clears both level edges and resubmits them,
    /// and with both empty SetMeasVal1FallEdge removes the level alarm entry.
    /// </summary>
    private void chbSviMeasVal1Diff_CheckedChanged(object sender, System.EventArgs e)
    {
      this.txtSviMeasVal1FallEdge.Text = "";
      this.txtSviMeasVal1RisEdge.Text = "";
      SetMeasVal1FallEdge();
      SetMeasVal1RisEdge();
    }

    /// <summary>
    /// Clearing and resubmitting removes the S/N or MER alarm entry, because SetMeasVal2FallEdge
    /// removes it whenever its own box is empty.
    /// </summary>
    private void chbSviMeasVal2Diff_CheckedChanged(object sender, System.EventArgs e)
    {
      this.txtSviMeasVal2FallEdge.Text = "";
      this.txtSviMeasVal2RisEdge.Text = "";
      SetMeasVal2FallEdge();
      SetMeasVal2RisEdge();
    }

    private void chbSviMeasVal3Diff_CheckedChanged(object sender, System.EventArgs e)
    {
      // Difference entry for BER prefills "1e+" so that only the exponent has to be typed, while
      // unchecking clears the box and resubmits the row's edges.
      if (chbSviMeasVal3Diff.Checked)
      {
        this.txtSviMeasVal3RisEdge.Text = "1e+";
      }
      else
      {
        this.txtSviMeasVal3RisEdge.Text = "";
        SetMeasVal3FallEdge();
        SetMeasVal3RisEdge();
      }

      // The caret goes after the three characters of "1e+", and focus moves to the box so typing
      // can continue directly.
      this.txtSviMeasVal3RisEdge.Select(3, 0);
      this.txtSviMeasVal3RisEdge.Focus();
    }

    private void chbSviMeasVal4Diff_CheckedChanged(object sender, System.EventArgs e)
    {
      // Behaves like the third row, with the same "1e+" prefill and caret position after three
      // characters.
      if (chbSviMeasVal4Diff.Checked)
      {
        this.txtSviMeasVal4RisEdge.Text = "1e+";
      }
      else
      {
        this.txtSviMeasVal4RisEdge.Text = "";
        SetMeasVal4FallEdge();
        SetMeasVal4RisEdge();
      }
      this.txtSviMeasVal4RisEdge.Select(3, 0);
      this.txtSviMeasVal4RisEdge.Focus();
    }

    /// <summary>
    /// gets minimum and maximum levels matching to remote control configuration
    /// </summary>
    /// <param name="min">minimum value</param>
    /// <param name="max">maximum value</param>
    public static void GetMinMaxLevel(string range, ref float min, ref float max)
    {
      // An empty range leaves min and max untouched. Otherwise the range compared is the one in
      // displayedValues[1][2]. Key 4 gives 3 to 118, key 0 gives 30 to 120, and keys 1, 2, 3 and 5
      // give 20 to 120. An unmatched range leaves the callers' zeros.
      if (!(range.Equals(String.Empty)))
      {
        if (displayedValues[1][2].Equals(m_ResourceManager.GetString(AmaRange.Keys[3])))
        {
          min = 20;
          max = 120;
          return;
        }
        else if (displayedValues[1][2].Equals(m_ResourceManager.GetString(AmaRange.Keys[2])))
        {
          min = 20;
          max = 120;
          return;
        }
        else if (displayedValues[1][2].Equals(m_ResourceManager.GetString(AmaRange.Keys[4])))
        {
          min = 3;
          max = 118;
          return;
        }
        else if (displayedValues[1][2].Equals(m_ResourceManager.GetString(AmaRange.Keys[5])))
        {
          min = 20;
          max = 120;
          return;
        }
        else if (displayedValues[1][2].Equals(m_ResourceManager.GetString(AmaRange.Keys[1])))
        {
          min = 20;
          max = 120;
          return;
        }
        else if (displayedValues[1][2].Equals(m_ResourceManager.GetString(AmaRange.Keys[0])))
        {
          min = 30;
          max = 120;
          return;
        }
      }
    }

    /// <summary>
    /// Enter submits the threshold at once, and otherwise it is submitted by the Validating handler
    /// when focus leaves the box.
    /// </summary>
    private void txtSviMeasVal1FallEdge_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        SetMeasVal1FallEdge();
      }
    }

    /// <summary>
    /// Cancelling keeps focus in the box when the threshold was rejected, and by then
    /// SetMeasVal1FallEdge has already emptied it.
    /// </summary>
    private void txtSviMeasVal1FallEdge_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (!SetMeasVal1FallEdge())
      {
        e.Cancel = true;
      }
    }

    /// <summary>
    /// sets absolute or difference falling threshold for LEVEL measurements at device
    /// </summary>
    /// <returns>true if succeed</returns>
    private bool SetMeasVal1FallEdge()
    {
      TrapElements.ITrapElement variable = null;
      TrapElements.ITrapElement alarm = null;

      string val = this.txtSviMeasVal1FallEdge.Text;
      try
      {
        if (null == this.alarms)
        {
          this.alarms = new TrapElements.AlarmCollection();
        }

        // Both level edges share one alarm variable, the OID of the amaLevel node, so falling and
        // rising thresholds end up in the same collection entry.
        MibNode mibNode = this.manager1.Mib.GetByNodeName(Mib.Mib.NodeName.amaLevel);

        variable = new TrapElements.AmaAlarmVariable(mibNode.Oid);

        // The entry is removed only when both level edges are empty, so clearing one edge keeps
        // the other in place.
        if (val.Equals("") && this.txtSviMeasVal1RisEdge.Text.Equals(""))
        {
          this.alarms.RemoveCollectionEntry(variable);
        }
        else
        {
          float min = 0;
          float max = 0;
          string tmp;
          if (chbSviMeasVal1Diff.Checked)
          {
            // In difference mode CheckDiffVal turns the entered delta into a threshold using
            // measValsForDeltaEntries and may rewrite val through ref, and the rewritten val is
            // what the box then shows.
            tmp = TrapElements.AmaAlarmFallingThreshold.CheckDiffVal(ref val, TrapElements.DefaultThresholdElement.ThresholdTypes.Level, measValsForDeltaEntries);

            // With no tuned configuration the fixed range 20 to 120 is used, and otherwise
            // GetMinMaxLevel picks the range for the tuned configuration.
            if (displayedValues[1].Count != 0)
            {
              GetMinMaxLevel(displayedValues[1][2], ref min, ref max);
            }
            else
            {
              //nominal range from mqw is: 20 to 120
              min = 20;
              max = 120;
            }

            alarm = new TrapElements.AmaAlarmFallingThreshold(tmp, TrapElements.DefaultThresholdElement.ThresholdTypes.Level, min, max);

            this.txtSviMeasVal1FallEdge.Text = val;
          }
          else
          {
            if (displayedValues[1].Count != 0)
            {
              GetMinMaxLevel(displayedValues[1][2], ref min, ref max);
            }
            else
            {
              //nominal range from mqw is: 20 to 120
              min = 20;
              max = 120;
            }

            alarm = new TrapElements.AmaAlarmFallingThreshold(val, TrapElements.DefaultThresholdElement.ThresholdTypes.Level, min, max);
            // In absolute mode the box shows alarm.Val, the threshold text as held by the alarm
            // object, rather than the raw entry.
            this.txtSviMeasVal1FallEdge.Text = alarm.Val;

          }

          this.alarms.AddCollectionEntry(variable, alarm);

          // If this OID still has no rising threshold, a default rising edge of 120.0dBuV is
          // added, so a level entry set from this side always carries both edges.
          int indx = this.alarms.GetIndexOfVariable(variable);
          if ((indx == -1) || (!this.alarms.GetAlarmRisingThresholdExists(indx)))
          {
            alarm = new TrapElements.AmaAlarmRisingThreshold("120.0dBuV", TrapElements.DefaultThresholdElement.ThresholdTypes.Level);
            mibNode = this.manager1.Mib.GetByNodeName(Mib.Mib.NodeName.amaLevel);
            variable = new TrapElements.AmaAlarmVariable(mibNode.Oid);
            this.alarms.AddCollectionEntry(variable, alarm);
          }
        }
        return true;
      }
      catch (TrapElements.DefaultThresholdElement.NoDiffException exc)
      {
        // Unchecking raises chbSviMeasVal1Diff_CheckedChanged, which clears both level boxes and
        // resubmits them, so the level entry is removed before the error is shown.
        chbSviMeasVal1Diff.Checked = false;
        this.txtSviMeasVal1FallEdge.Text = "";
        this.showError(exc.Message, "Error During Set");
        return false;
      }
      catch (Exception exc)
      {
        // Any other exception clears only this edge and reports the message, and difference mode
        // stays checked.
        this.txtSviMeasVal1FallEdge.Text = "";
        this.showError(exc.Message, "Error During Set");
        return false;
      }
    }

    private void txtSviMeasVal1RisEdge_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        SetMeasVal1RisEdge();
      }
    }

    private void txtSviMeasVal1RisEdge_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (!SetMeasVal1RisEdge())
      {
        e.Cancel = true;
      }
    }

    /// <summary>
    /// sets absolute or difference rising threshold for LEVEL measurements at device
    /// </summary>
    /// <returns>true if succeed</returns>
    private bool SetMeasVal1RisEdge()
    {
      TrapElements.ITrapElement variable = null;
      TrapElements.ITrapElement alarm = null;
      string val = this.txtSviMeasVal1RisEdge.Text;
      // Works like SetMeasVal1FallEdge for the upper level edge, except that the alarms collection
      // is created before the try block.
      if (null == this.alarms)
      {
        this.alarms = new TrapElements.AlarmCollection();
      }

      try
      {
        MibNode mibNode = this.manager1.Mib.GetByNodeName(Mib.Mib.NodeName.amaLevel);

        variable = new TrapElements.AmaAlarmVariable(mibNode.Oid);

        if (val.Equals("") && this.txtSviMeasVal1FallEdge.Text.Equals(""))
        {
          this.alarms.RemoveCollectionEntry(variable);
        }
        else
        {
          float min = 0;
          float max = 0;
          string tmp;
          if (chbSviMeasVal1Diff.Checked)
          {
            tmp = TrapElements.AmaAlarmRisingThreshold.CheckDiffVal(ref val, TrapElements.DefaultThresholdElement.ThresholdTypes.Level, measValsForDeltaEntries);
            if (displayedValues[1].Count != 0)
            {
              GetMinMaxLevel(displayedValues[1][2], ref min, ref max);
            }
            else
            {
              //nominal range from mqw is: 20 to 120
              min = 20;
              max = 120;
            }

            alarm = new TrapElements.AmaAlarmRisingThreshold(tmp, TrapElements.DefaultThresholdElement.ThresholdTypes.Level, min, max);

            this.txtSviMeasVal1RisEdge.Text = val;
          }
          else
          {
            if (displayedValues[1].Count != 0)
            {
              GetMinMaxLevel(displayedValues[1][2], ref min, ref max);
            }
            else
            {
              //nominal range from mqw is: 20 to 120
              min = 20;
              max = 120;
            }

            alarm = new TrapElements.AmaAlarmRisingThreshold(val, TrapElements.DefaultThresholdElement.ThresholdTypes.Level, min, max);
            this.txtSviMeasVal1RisEdge.Text = alarm.Val;
          }
          this.alarms.AddCollectionEntry(variable, alarm);
          int indx = this.alarms.GetIndexOfVariable(variable);
          // The counterpart default is a falling edge of 20.0dBuV, added when this OID has no
          // falling threshold yet.
          if ((indx == -1) || (!this.alarms.GetAlarmFallingThresholdExists(indx)))
          {
            alarm = new TrapElements.AmaAlarmFallingThreshold("20.0dBuV", TrapElements.DefaultThresholdElement.ThresholdTypes.Level);
            mibNode = this.manager1.Mib.GetByNodeName(Mib.Mib.NodeName.amaLevel);
            variable = new TrapElements.AmaAlarmVariable(mibNode.Oid);
            this.alarms.AddCollectionEntry(variable, alarm);
          }
        }
        return true;
      }
      catch (TrapElements.DefaultThresholdElement.NoDiffException exc)
      {
        chbSviMeasVal1Diff.Checked = false;
        this.txtSviMeasVal1RisEdge.Text ="";
        this.showError(exc.Message, "Error During Set");
        return false;
      }
      catch (Exception exc)
      {
        this.txtSviMeasVal1RisEdge.Text ="";
        this.showError(exc.Message, "Error During Set");
        return false;
      }
    }

    /// <summary>
    /// gets minimum and maximum values matching to remote control configuration
    /// </summary>
    /// <param name="min">minimum value</param>
    /// <param name="max">maximum value</param>
    private static void GetMinMaxSNMER(ref float min, ref float max)
    {
      // The first matching branch wins, with range key 5 tested before the standard tests that
      // follow it. The limits are analog TV 40 to 55, DVB-S 5 to 40, range key 5 5 to 25, ISDB-C
      // and DVB-C 5 to 35, DVB-T2, DVB-S2 and ISDB-S 5 to 40, ISDB-T and DVB-T 5 to 20, DVB-C2 5
      // to 40, and 5 to 55 otherwise.
      if (displayedValues[1].Count != 0)
      {
        if (displayedValues[1][6].Equals("ATV"))
        {
          //ANALOG TV (similar limits MQW):
          min = 40;
          max = 55;
        }
          //If DVB-Standard = DVB-S:
        else if (displayedValues[1][6].Equals(AmaElements.AmaDVBStandard.amaDVBStds.DVBS.ToString().Insert(3, "-")))
        {
          min = 5;
          max = 40;
        }
        else if (displayedValues[1][2].Equals(m_ResourceManager.GetString(AmaRange.Keys[5])))
        {
          min = 5;
          max = 25;
        }
        else if (displayedValues[1][6].Equals(AmaElements.AmaDVBStandard.amaDVBStds.ISDBC.ToString()) ||
          displayedValues[1][6].Equals(AmaElements.AmaDVBStandard.amaDVBStds.DVBC.ToString().Insert(3, "-")))
        {
          //ISDB-C/DVB-C
          
          min = 5;
          max = 35;
        }
        else if (displayedValues[1][6].Equals(AmaElements.AmaDVBStandard.amaDVBStds.DVBT2.ToString().Insert(3, "-")) ||
        displayedValues[1][6].Equals(AmaElements.AmaDVBStandard.amaDVBStds.DVBS2.ToString().Insert(3, "-")) ||
        displayedValues[1][6].Equals(AmaElements.AmaDVBStandard.amaDVBStds.ISDBS.ToString()))
        {
          //DVB-T2/DVB-S2/ISDB-S:
          min = 5;
          max = 40;
        }
        else if (displayedValues[1][6].Equals(AmaElements.AmaDVBStandard.amaDVBStds.ISDBT.ToString()) ||
          displayedValues[1][6].Equals(AmaElements.AmaDVBStandard.amaDVBStds.DVBT.ToString().Insert(3, "-")))
        {
          //ISDB-T/DVB-T
          min=5;
          max=20;

        }
        else if (displayedValues[1][6].Equals(AmaElements.AmaDVBStandard.amaDVBStds.DVBC2.ToString().Insert(3, "-")))
        {
          min = 5;
          max = 40;
        }
        else
        {
          min = 5;
          max = 55;
        }
      }
      else
      {
        //without configuration: use S2-reference for worst case
        min = 5;
        // With no tuned configuration the widest span, 5 to 55, is used.
        max = 55;
      }

    }

    /// <summary>
    /// Enter submits the S/N or MER falling edge at once, and otherwise the Validating handler
    /// submits it when focus leaves.
    /// </summary>
    private void txtSviMeasVal2FallEdge_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        SetMeasVal2FallEdge();
      }
    }

    /// <summary>
    /// Cancelling keeps focus in the box when the threshold was rejected.
    /// </summary>
    private void txtSviMeasVal2FallEdge_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (!SetMeasVal2FallEdge())
      {
        e.Cancel = true;
      }
    }

    /// <summary>
    /// sets absolute or difference falling threshold MER or SN measurements at device
    /// </summary>
    /// <returns>true if succeed</returns>
    private bool SetMeasVal2FallEdge()
    {
      TrapElements.ITrapElement variable = null;
      TrapElements.ITrapElement alarm = null;
      string val = this.txtSviMeasVal2FallEdge.Text;
      if (null == this.alarms)
      {
        this.alarms = new TrapElements.AlarmCollection();
      }

      try
      {
        MibNode mibNode;
        // The OID follows the label chosen by updateMonitoringControls: S/N for analog TV and MER
        // for every other configuration.
        if (lblSviMeasVal2.Text.Equals(m_ResourceManager.GetString("lblSviSN_Text")))
        {
          mibNode = this.manager1.Mib.GetByNodeName(Mib.Mib.NodeName.amaSN);
        }
        else
        {
          mibNode = this.manager1.Mib.GetByNodeName(Mib.Mib.NodeName.amaMER);
        }

        variable = new TrapElements.AmaAlarmVariable(mibNode.Oid);

        // Only this box decides removal, and unlike the level row no default counterpart edge is
        // added when a value is set.
        if (val.Equals(""))
        {
          this.alarms.RemoveCollectionEntry(variable);
        }
        else
        {
          float min = 0;
          float max = 0;
          if (chbSviMeasVal2Diff.Checked)
          {
            string tmp = TrapElements.AmaAlarmFallingThreshold.CheckDiffVal(ref val, TrapElements.DefaultThresholdElement.ThresholdTypes.SNMER, measValsForDeltaEntries);
            // The same S/N or MER span applies in both difference and absolute mode.
            GetMinMaxSNMER(ref min, ref max);
            alarm = new TrapElements.AmaAlarmFallingThreshold(tmp, TrapElements.DefaultThresholdElement.ThresholdTypes.SNMER, min, max);
            this.txtSviMeasVal2FallEdge.Text = val;
          }
          else
          {
            GetMinMaxSNMER(ref min, ref max);

            alarm = new TrapElements.AmaAlarmFallingThreshold(val, TrapElements.DefaultThresholdElement.ThresholdTypes.SNMER, min, max);
            this.txtSviMeasVal2FallEdge.Text = alarm.Val;

          }

          this.alarms.AddCollectionEntry(variable, alarm);
        }
        return true;
      }
      catch (TrapElements.DefaultThresholdElement.NoDiffException exc)
      {
        // Unchecking raises chbSviMeasVal2Diff_CheckedChanged, which clears the row and resubmits
        // it, removing the S/N or MER entry.
        chbSviMeasVal2Diff.Checked = false;
        this.txtSviMeasVal2FallEdge.Text = "";
        this.showError(exc.Message, "Error During Set");
        return false;
      }
      catch (Exception exc)
      {
        this.txtSviMeasVal2FallEdge.Text ="";
        this.showError(exc.Message, "Error During Set");
        return false;
      }
    }

    private void txtSviMeasVal2RisEdge_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Enter submits the S/N or MER rising edge at once.
      if (e.KeyCode == Keys.Enter)
      {
        SetMeasVal2RisEdge();
      }
    }

    private void txtSviMeasVal2RisEdge_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Cancelling keeps focus in the rising-edge box when SetMeasVal2RisEdge reports a failure.
      if (!SetMeasVal2RisEdge())
      {
        e.Cancel = true;
      }
    }
    #endregion Event Handler diff
  }
}
