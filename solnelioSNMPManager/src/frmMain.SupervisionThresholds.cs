/*
 * Turns the supervision tab's threshold inputs into entries in the shared alarms collection, and
 * routes the long-term recording tab's events to recordingView. Each threshold text box submits
 * its value on Return or on Validating. The matching Set method finds a MIB node, keys the entry
 * by that node's OID, and either removes the entry when the text is empty or adds a rising or
 * falling threshold element bounded by a min/max pair from the GetMinMax helpers. The duration
 * combo boxes rewrite one time component of monitoringDurationTime, and the duration timer stops a
 * running supervision. Almost every recording handler only forwards to recordingView; chart
 * handlers also pass an index from GetMeasIndex.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Dart.Snmp;
using solnelio.Mib;
using solnelio.AmaElements;
using solnelio.TrapElements;
using UndoRedoBySeralization;

namespace solnelio.SNMPManager
{
    public partial class frmMain : Form, IRowPoolOwner
    {
        #region <Get/Set ThresholdValues - SUPERVISION - Tab>

        /// <summary>
        /// Submits the rising-edge threshold for measurement slot 2 and returns whether the value
        /// was accepted, so a Validating handler can keep focus on failure. Empty text removes the
        /// alarm for the chosen node; any other text builds an SNMER rising threshold bounded by
        /// GetMinMaxSNMER and writes a value back into the text box. Errors are shown to the user
        /// and reported as false rather than rethrown.
        /// </summary>
        private bool SetMeasVal2RisEdge()
        {
            ITrapElement collectionRowIdentifier = null;
            ITrapElement collectionRow = null;
            String thresholdVal = txtSviMeasVal2RisEdge.Text;
            // Created on demand so that the Remove and Add calls below always have a collection to
            // work on.
            if (alarms == null)
            {
                alarms = new AlarmCollection();
            }
            try
            {
                MibNode node;
                // Slot 2 is shared by two parameters, and the label's text decides which one it
                // shows. Only an exact match with the localized lblSviSN_Text string selects
                // amaSN; any other label text, including an empty one, selects amaMER.
                if (lblSviMeasVal2.Text.Equals(m_ResourceManager.GetString("lblSviSN_Text")))
                {
                    node = manager1.Mib.GetByNodeName(Mib.Mib.NodeName.amaSN);
                }
                else
                {
                    node = manager1.Mib.GetByNodeName(Mib.Mib.NodeName.amaMER);
                }
                // The alarm entry is keyed by the node's OID, so removing and adding for this slot
                // both address the same key.
                collectionRowIdentifier = new AmaAlarmVariable(node.Oid);
                // Only the exact empty string counts as "no threshold"; text made of spaces goes
                // down the threshold-building path and fails there or is accepted by the element.
                if (thresholdVal.Equals(""))
                {
                    alarms.RemoveCollectionEntry(collectionRowIdentifier);
                }
                else
                {
                    // Zero-initialised because both values are passed by ref and C# requires ref
                    // arguments to be definitely assigned; GetMinMaxSNMER then overwrites them.
                    float min = 0, max = 0;
                    if (chbSviMeasVal2Diff.Checked)
                    {
                        // In diff mode the entered text is checked against
                        // measValsForDeltaEntries. CheckDiffVal may rewrite thresholdVal through
                        // the ref parameter and returns the string that the element is built from.
                        String collectionRowVal = AmaAlarmRisingThreshold.CheckDiffVal(ref thresholdVal, DefaultThresholdElement.ThresholdTypes.SNMER, measValsForDeltaEntries);
                        GetMinMaxSNMER(ref min, ref max);
                        collectionRow = new AmaAlarmRisingThreshold(collectionRowVal, DefaultThresholdElement.ThresholdTypes.SNMER, min, max);
                        // In diff mode the box shows thresholdVal as CheckDiffVal left it, not the
                        // element's Val, so the user keeps seeing the value they typed.
                        txtSviMeasVal2RisEdge.Text = thresholdVal;
                    }
                    else
                    {
                        GetMinMaxSNMER(ref min, ref max);
                        collectionRow = new AmaAlarmRisingThreshold(thresholdVal, DefaultThresholdElement.ThresholdTypes.SNMER, min, max);
                        // In absolute mode the box shows the element's Val, so whatever form the
                        // element keeps is what the user sees after submitting.
                        txtSviMeasVal2RisEdge.Text = collectionRow.Val;
                    }
                    // Reached only when building the element succeeded; any exception above skips
                    // the Add, and the collection keeps its previous state for this OID.
                    alarms.AddCollectionEntry(collectionRowIdentifier, collectionRow);
                }
                return true;
            }
            catch (DefaultThresholdElement.NoDiffException e)
            {
                // A NoDiffException switches the slot out of diff mode and clears the text, so the
                // next submission is treated as an absolute value.
                chbSviMeasVal2Diff.Checked = false;
                txtSviMeasVal2RisEdge.Text = "";
                showError(e.Message, "Error During Set");
                return false;
            }
            catch (Exception e)
            {
                // For any other failure only the text is cleared; the diff checkbox keeps its
                // state.
                txtSviMeasVal2RisEdge.Text = "";
                showError(e.Message, "Error During Set");
                return false;
            }
        }

        //danger, static method!!
        private static void GetMinMaxPreBER(ref float min, ref float max)
        {
            // Sets the pre-BER bounds from frmMain.displayedValues[1]; the result never depends on
            // this form instance. When the list is non-empty, entries 6 and 2 are read directly.
            // An empty list gives the wider default range 1E-08 to 1E-02.
            if (frmMain.displayedValues[1].Count != 0)
            {
                // Inserting "-" at index 3 turns the enum name DVBS2 into "DVB-S2" (and DVBT2 into
                // "DVB-T2"), the form compared with entry 6. The narrower range is used when entry
                // 6 names either standard, or when entry 2 equals the localized text for
                // AmaRange.Keys[5].
                if (frmMain.displayedValues[1][6].Equals(AmaDVBStandard.amaDVBStds.DVBS2.ToString().Insert(3, "-")) ||
                    frmMain.displayedValues[1][6].Equals(AmaDVBStandard.amaDVBStds.DVBT2.ToString().Insert(3, "-")) ||
                    frmMain.displayedValues[1][2].Equals(m_ResourceManager.GetString(AmaRange.Keys[5])))
                {
                    // The lower bound is raised to 1E-06 for those cases; the upper bound is 1E-02
                    // on every path.
                    min = 1E-06f;
                    max = 1E-02f;
                }
                else
                {
                    min = 1E-08f;
                    max = 1E-02f;
                }
            }
            else
            {
                min = 1E-08f;
                max = 1E-02f;
            }
        }

        /// <summary>
        /// Return submits the value immediately. The boolean result is ignored here because any
        /// error has already been shown inside the Set method.
        /// </summary>
        private void txtSviMeasVal3FallEdge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetMeasVal3FallEdge();
            }
        }

        /// <summary>
        /// Cancelling Validating keeps focus in the text box while the value is rejected.
        /// </summary>
        private void txtSviMeasVal3FallEdge_Validating(object sender, CancelEventArgs e)
        {
            if (!SetMeasVal3FallEdge())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Submits the falling-edge threshold for measurement slot 3. It follows the same flow as
        /// SetMeasVal2RisEdge, but the node is post-BER or pre-BER and the element is a BER falling
        /// threshold.
        /// </summary>
        private bool SetMeasVal3FallEdge()
        {
            ITrapElement collectionRowIdentifier = null;
            ITrapElement collectionRow = null;
            // Acessing measparam 3 from supervision tab.
            String thresholdVal = txtSviMeasVal3FallEdge.Text;
            if (alarms == null)
            {
                alarms = new AlarmCollection();
            }
            try
            {
                MibNode node;
                // An exact match with the localized lblSviVBER_Text string selects amaPostBER; any
                // other label text selects amaPreBER.
                if (lblSviMeasVal3.Text.Equals(m_ResourceManager.GetString("lblSviVBER_Text")))
                {
                    node = manager1.Mib.GetByNodeName(Mib.Mib.NodeName.amaPostBER);
                }
                else
                {
                    node = manager1.Mib.GetByNodeName(Mib.Mib.NodeName.amaPreBER);
                }
                collectionRowIdentifier = new AmaAlarmVariable(node.Oid);
                if (thresholdVal.Equals(""))
                {
                    alarms.RemoveCollectionEntry(collectionRowIdentifier);
                }
                else
                {
                    float min = 0, max = 0;
                    if (chbSviMeasVal3Diff.Checked)
                    {
                        // The diff check uses the PREBER type while the element below is built
                        // with the BER type. Both are passed exactly as written.
                        String collectionRowVal = AmaAlarmFallingThreshold.CheckDiffVal(ref thresholdVal, DefaultThresholdElement.ThresholdTypes.PREBER, measValsForDeltaEntries);
                        // The bounds come from GetMinMaxPreBER whichever node the label selected,
                        // so a slot showing post-BER still gets the pre-BER range.
                        GetMinMaxPreBER(ref min, ref max);
                        collectionRow = new AmaAlarmFallingThreshold(collectionRowVal, DefaultThresholdElement.ThresholdTypes.BER, min, max);
                        txtSviMeasVal3FallEdge.Text = thresholdVal;
                    }
                    else
                    {
                        GetMinMaxPreBER(ref min, ref max);
                        collectionRow = new AmaAlarmFallingThreshold(thresholdVal, DefaultThresholdElement.ThresholdTypes.BER, min, max);
                        txtSviMeasVal3FallEdge.Text = collectionRow.Val;
                    }
                    alarms.AddCollectionEntry(collectionRowIdentifier, collectionRow);
                }
                return true;
            }
            catch (DefaultThresholdElement.NoDiffException e)
            {
                // As in slot 2, a NoDiffException turns off diff mode for slot 3 and empties the
                // text before the false return cancels validation.
                chbSviMeasVal3Diff.Checked = false;
                txtSviMeasVal3FallEdge.Text = "";
                showError(e.Message, "Error During Set");
                return false;
            }
            catch (Exception e)
            {
                // Other errors only empty the text box and leave the diff checkbox as it is.
                txtSviMeasVal3FallEdge.Text = "";
                showError(e.Message, "Error During Set");
                return false;
            }
        }

        /// <summary>
        /// Return submits the rising-edge value of slot 3; failures are already reported inside
        /// SetMeasVal3RisEdge.
        /// </summary>
        private void txtSviMeasVal3RisEdge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetMeasVal3RisEdge();
            }
        }

        /// <summary>
        /// Validating is cancelled when the value is rejected, which holds focus in the rising-edge
        /// box.
        /// </summary>
        private void txtSviMeasVal3RisEdge_Validating(object sender, CancelEventArgs e)
        {
            if (!SetMeasVal3RisEdge())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Submits the rising-edge threshold for slot 3, mirroring SetMeasVal3FallEdge with an
        /// AmaAlarmRisingThreshold. Node selection and bounds are identical, and only the error
        /// handling differs.
        /// </summary>
        private bool SetMeasVal3RisEdge()
        {
            ITrapElement collectionRowIdentifier = null;
            ITrapElement collectionRow = null;
            // Acessing measparam 3 from supervision tab.
            String thresholdVal = txtSviMeasVal3RisEdge.Text;
            if (alarms == null)
            {
                alarms = new AlarmCollection();
            }
            try
            {
                MibNode node;
                // The same label test as the falling edge, so both edges of slot 3 always target
                // the same OID key.
                if (lblSviMeasVal3.Text.Equals(m_ResourceManager.GetString("lblSviVBER_Text")))
                {
                    node = manager1.Mib.GetByNodeName(Mib.Mib.NodeName.amaPostBER);
                }
                else
                {
                    node = manager1.Mib.GetByNodeName(Mib.Mib.NodeName.amaPreBER);
                }
                collectionRowIdentifier = new AmaAlarmVariable(node.Oid);
                if (thresholdVal.Equals(""))
                {
                    alarms.RemoveCollectionEntry(collectionRowIdentifier);
                }
                else
                {
                    float min = 0, max = 0;
                    if (chbSviMeasVal3Diff.Checked)
                    {
                        // The rising-edge diff value is checked by
                        // AmaAlarmRisingThreshold.CheckDiffVal against measValsForDeltaEntries
                        // with the PREBER type.
                        String collectionRowVal = AmaAlarmRisingThreshold.CheckDiffVal(ref thresholdVal, DefaultThresholdElement.ThresholdTypes.PREBER, measValsForDeltaEntries);
                        GetMinMaxPreBER(ref min, ref max);
                        collectionRow = new AmaAlarmRisingThreshold(collectionRowVal, DefaultThresholdElement.ThresholdTypes.BER, min, max);
                        txtSviMeasVal3RisEdge.Text = thresholdVal;
                    }
                    else
                    {
                        GetMinMaxPreBER(ref min, ref max);
                        collectionRow = new AmaAlarmRisingThreshold(thresholdVal, DefaultThresholdElement.ThresholdTypes.BER, min, max);
                        // In absolute mode the element's Val replaces the typed text.
                        txtSviMeasVal3RisEdge.Text = collectionRow.Val;
                    }
                    alarms.AddCollectionEntry(collectionRowIdentifier, collectionRow);
                }
                return true;
            }
            catch (DefaultThresholdElement.NoDiffException e)
            {
                // A NoDiffException leaves diff mode and clears the text, as on the falling edge.
                chbSviMeasVal3Diff.Checked = false;
                txtSviMeasVal3RisEdge.Text = "";
                showError(e.Message, "Error During Set");
                return false;
            }
            catch (Exception e)
            {
                // Unlike the other Set methods, a general failure here does not clear the text. It
                // calls the slot 3 diff checkbox's CheckedChanged handler with null sender and
                // arguments, and then shows the error.
                chbSviMeasVal3Diff_CheckedChanged(null, null);
                showError(e.Message, "Error During Set");
                return false;
            }
        }

        //danger, static method!!
        private static void GetMinMaxPostBER(ref float min, ref float max)
        {
            // Sets the post-BER bounds from frmMain.displayedValues[1]. Unlike GetMinMaxPreBER,
            // the standard is tested first. For example, entry 6 "DVB-S2" with entry 2 matching
            // AmaRange.Keys[5] gives 1E-08 here but 1E-06 in GetMinMaxPreBER.
            if (frmMain.displayedValues[1].Count != 0)
            {
                // DVB-S2 and DVB-T2, in the dashed form built by Insert(3, "-"), keep the 1E-08
                // lower bound.
                if (frmMain.displayedValues[1][6].Equals(AmaDVBStandard.amaDVBStds.DVBS2.ToString().Insert(3, "-")) ||
                    frmMain.displayedValues[1][6].Equals(AmaDVBStandard.amaDVBStds.DVBT2.ToString().Insert(3, "-")))
                {
                    min = 1E-08f;
                    max = 1E-02f;
                }
                else if (frmMain.displayedValues[1][2].Equals(m_ResourceManager.GetString(AmaRange.Keys[5])))
                {
                    min = 1E-06f;
                    max = 1E-02f;
                }
                else
                {
                    // DVB-C, DVB-C2 and every other standard
                    min = 1E-08f;
                    max = 1E-02f;
                }
            }
            else
            {
                // An empty list falls back to the same 1E-08 to 1E-02 range as the final else
                // branch.
                min = 1E-08f;
                max = 1E-02f;
            }
        }

        /// <summary>
        /// Return submits slot 4's falling-edge value; the result is ignored because errors were
        /// already displayed.
        /// </summary>
        private void txtSviMeasVal4FallEdge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetMeasVal4FallEdge();
            }
        }

        /// <summary>
        /// A rejected slot 4 falling value cancels validation so focus stays in the box.
        /// </summary>
        private void txtSviMeasVal4FallEdge_Validating(object sender, CancelEventArgs e)
        {
            if (!SetMeasVal4FallEdge())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Submits the falling-edge threshold for slot 4. The node is always amaPostBER, so unlike
        /// slots 2 and 3 no label is consulted.
        /// </summary>
        private bool SetMeasVal4FallEdge()
        {
            ITrapElement collectionRowIdentifier = null;
            ITrapElement collectionRow = null;
            // Acessing measparam 4 from supervision tab.
            String thresholdVal = txtSviMeasVal4FallEdge.Text;
            if (alarms == null)
            {
                alarms = new AlarmCollection();
            }
            try
            {
                MibNode node = manager1.Mib.GetByNodeName(Mib.Mib.NodeName.amaPostBER);
                collectionRowIdentifier = new AmaAlarmVariable(node.Oid);
                if (thresholdVal.Equals(""))
                {
                    alarms.RemoveCollectionEntry(collectionRowIdentifier);
                }
                else
                {
                    float min = 0, max = 0;
                    if (chbSviMeasVal4Diff.Checked)
                    {
                        // The diff value is checked with the POSTBER type, while the element is
                        // built as BER with GetMinMaxPostBER bounds.
                        String collectionRowVal = AmaAlarmFallingThreshold.CheckDiffVal(ref thresholdVal, DefaultThresholdElement.ThresholdTypes.POSTBER, measValsForDeltaEntries);
                        GetMinMaxPostBER(ref min, ref max);
                        collectionRow = new AmaAlarmFallingThreshold(collectionRowVal, DefaultThresholdElement.ThresholdTypes.BER, min, max);
                        txtSviMeasVal4FallEdge.Text = thresholdVal;
                    }
                    else
                    {
                        GetMinMaxPostBER(ref min, ref max);
                        collectionRow = new AmaAlarmFallingThreshold(thresholdVal, DefaultThresholdElement.ThresholdTypes.BER, min, max);
                        // In absolute mode the text box is replaced by the element's Val.
                        txtSviMeasVal4FallEdge.Text = collectionRow.Val;
                    }
                    // The Add happens only after the element was built; a failure leaves the slot
                    // 4 entry unchanged.
                    alarms.AddCollectionEntry(collectionRowIdentifier, collectionRow);
                }
                return true;
            }
            catch (DefaultThresholdElement.NoDiffException e)
            {
                // A NoDiffException switches slot 4 out of diff mode and clears its falling-edge
                // text.
                chbSviMeasVal4Diff.Checked = false;
                txtSviMeasVal4FallEdge.Text = "";
                showError(e.Message, "Error During Set");
                return false;
            }
            catch (Exception e)
            {
                // Other failures clear only the text box.
                txtSviMeasVal4FallEdge.Text = "";
                showError(e.Message, "Error During Set");
                return false;
            }
        }

        /// <summary>
        /// Return submits slot 4's rising-edge value.
        /// </summary>
        private void txtSviMeasVal4RisEdge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetMeasVal4RisEdge();
            }
        }

        /// <summary>
        /// A false result cancels validation and keeps focus in the rising-edge box.
        /// </summary>
        private void txtSviMeasVal4RisEdge_Validating(object sender, CancelEventArgs e)
        {
            if (!SetMeasVal4RisEdge())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Submits the rising-edge threshold for slot 4 against amaPostBER. It follows the same
        /// flow as SetMeasVal4FallEdge but builds an AmaAlarmRisingThreshold.
        /// </summary>
        private bool SetMeasVal4RisEdge()
        {
            ITrapElement collectionRowIdentifier = null;
            ITrapElement collectionRow = null;
            // Acessing measparam 4 from supervision tab.
            String thresholdVal = txtSviMeasVal4RisEdge.Text;
            if (alarms == null)
            {
                alarms = new AlarmCollection();
            }
            try
            {
                MibNode node = manager1.Mib.GetByNodeName(Mib.Mib.NodeName.amaPostBER);
                collectionRowIdentifier = new AmaAlarmVariable(node.Oid);
                if (thresholdVal.Equals(""))
                {
                    alarms.RemoveCollectionEntry(collectionRowIdentifier);
                }
                else
                {
                    float min = 0, max = 0;
                    if (chbSviMeasVal4Diff.Checked)
                    {
                        // The rising-edge diff value is checked with the POSTBER type against
                        // measValsForDeltaEntries.
                        String collectionRowVal = AmaAlarmRisingThreshold.CheckDiffVal(ref thresholdVal, DefaultThresholdElement.ThresholdTypes.POSTBER, measValsForDeltaEntries);
                        GetMinMaxPostBER(ref min, ref max);
                        collectionRow = new AmaAlarmRisingThreshold(collectionRowVal, DefaultThresholdElement.ThresholdTypes.BER, min, max);
                        txtSviMeasVal4RisEdge.Text = thresholdVal;
                    }
                    else
                    {
                        GetMinMaxPostBER(ref min, ref max);
                        collectionRow = new AmaAlarmRisingThreshold(thresholdVal, DefaultThresholdElement.ThresholdTypes.BER, min, max);
                        txtSviMeasVal4RisEdge.Text = collectionRow.Val;
                    }
                    alarms.AddCollectionEntry(collectionRowIdentifier, collectionRow);
                }
                return true;
            }
            catch (DefaultThresholdElement.NoDiffException e)
            {
                // A NoDiffException turns off slot 4 diff mode and empties the rising-edge text.
                chbSviMeasVal4Diff.Checked = false;
                txtSviMeasVal4RisEdge.Text = "";
                showError(e.Message, "Error During Set");
                return false;
            }
            catch (Exception e)
            {
                // As in SetMeasVal3RisEdge, a general failure keeps the text and calls the slot 4
                // diff checkbox's CheckedChanged handler with null arguments before showing the
                // error.
                chbSviMeasVal4Diff_CheckedChanged(null, null);
                showError(e.Message, "Error During Set");
                return false;
            }
        }
        /// <summary>
        /// Turns supervision of the amaPE node on or off. There is no try/catch, so an exception
        /// from the MIB lookup or the collection reaches the WinForms event dispatch instead of
        /// showError.
        /// </summary>
        private void chbSviSupervisePE_CheckedChanged(object sender, EventArgs e)
        {
            ITrapElement collectionRowIdentifier = null;
            ITrapElement collectionRow = null;

            if (alarms == null)
            {
                alarms = new AlarmCollection();
            }
            MibNode node = manager1.Mib.GetByNodeName(Mib.Mib.NodeName.amaPE);
            collectionRowIdentifier = new AmaAlarmVariable(node.Oid);
            if (chbSviSupervisePE.Checked)
            {
                // Checking the box adds a fixed rising threshold of "0" with bounds -1 to 1; no
                // user-entered value is involved.
                collectionRow = new AmaAlarmRisingThreshold("0", DefaultThresholdElement.ThresholdTypes.BER, -1, 1);
                alarms.AddCollectionEntry(collectionRowIdentifier, collectionRow);
            }
            else
            {
                // Unchecking removes the entry under the same amaPE OID key.
                alarms.RemoveCollectionEntry(collectionRowIdentifier);
            }
        }
        /// <summary>
        /// Replaces the hour component of monitoringDurationTime with the selected value. A
        /// SelectedIndex of -1, meaning no selection, leaves the time untouched.
        /// </summary>
        private void cbSviDurationTimeH_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSviDurationTimeH.SelectedIndex != -1)
            {
                if (monitoringDurationTime.Hour != 0)
                {
                    // The current hour is subtracted first so the Add below sets the hour instead
                    // of accumulating. For example, 02:15:00 with "5" selected becomes 00:15:00
                    // and then 05:15:00.
                    monitoringDurationTime = monitoringDurationTime.Subtract(TimeSpan.FromHours(Double.Parse(monitoringDurationTime.Hour.ToString())));
                }
                // The item text is parsed with NumberStyles.Integer, so it must be a plain integer
                // string.
                monitoringDurationTime = monitoringDurationTime.AddHours(Double.Parse(cbSviDurationTimeH.SelectedItem.ToString(), System.Globalization.NumberStyles.Integer));
            }
        }
        /// <summary>
        /// Replaces the minute component in the same way as the hour handler.
        /// </summary>
        private void cbSviDurationTimeM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSviDurationTimeM.SelectedIndex != -1)
            {
                if (monitoringDurationTime.Minute != 0)
                {
                    // For example, 00:40:10 with "15" selected drops 40 minutes to 00:00:10 and
                    // then adds 15 to give 00:15:10.
                    monitoringDurationTime = monitoringDurationTime.Subtract(TimeSpan.FromMinutes(Double.Parse(monitoringDurationTime.Minute.ToString())));
                }
                monitoringDurationTime = monitoringDurationTime.AddMinutes(Double.Parse(cbSviDurationTimeM.SelectedItem.ToString(), System.Globalization.NumberStyles.Integer));
            }
        }
        /// <summary>
        /// Replaces the second component in the same way as the hour and minute handlers.
        /// </summary>
        private void cbSviDurationTimeS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSviDurationTimeS.SelectedIndex != -1)
            {
                if (monitoringDurationTime.Second != 0)
                {
                    // For example, 00:01:30 with "45" selected becomes 00:01:00 and then 00:01:45.
                    monitoringDurationTime = monitoringDurationTime.Subtract(TimeSpan.FromSeconds(Double.Parse(monitoringDurationTime.Second.ToString())));
                }
                monitoringDurationTime = monitoringDurationTime.AddSeconds(Double.Parse(cbSviDurationTimeS.SelectedItem.ToString(), System.Globalization.NumberStyles.Integer));
            }
        }
        /// <summary>
        /// When the monitoring duration timer fires, a running supervision is stopped through the
        /// stop button's click handler. In any other state the tick does nothing, and the timer is
        /// not stopped here.
        /// </summary>
        private void timerMonitoringDuration_Tick(object sender, EventArgs e)
        {
            if (monitoringState == MonitoringStates.Running)
            {
                // Null sender and arguments are passed, so the stop handler runs as if the button
                // were clicked.
                btSviSupervisionStop_Click(null, null);
            }
        }

        #endregion <Get/Set ThresholdValues - SUPERVISION - Tab>
        #region <Get/Set RecordingValues - LONGTERMRECORDING - Tab>

        //All logic is provided by the recordingView object.
        #region <Recall Tab - Longterm Recording>

        #region <TextChanged/KeyDown/Timer>
        private void txtLtrRecallMeas_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the recall text boxes' KeyDown to recordingView unchanged.
            recordingView.txtLtrRecallMeas_KeyDown(sender, e);
        }

        private void txtLtrRecallMeas1_TextChanged(object sender, EventArgs e)
        {
            recordingView.txtLtrRecallMeas1_TextChanged(sender, e);
        }

        private void txtLtrRecallMeas2_TextChanged(object sender, EventArgs e)
        {
            recordingView.txtLtrRecallMeas2_TextChanged(sender, e);
        }

        private void txtLtrRecallMeas3_TextChanged(object sender, EventArgs e)
        {
            recordingView.txtLtrRecallMeas3_TextChanged(sender, e);
        }

        private void txtLtrRecallMeas4_TextChanged(object sender, EventArgs e)
        {
            recordingView.txtLtrRecallMeas4_TextChanged(sender, e);
        }

        private void txtLtrRecallMeas5_TextChanged(object sender, EventArgs e)
        {
            recordingView.txtLtrRecallMeas5_TextChanged(sender, e);
        }

        /// <summary>
        /// The five recall-check buttons each forward to their own recordingView handler.
        /// </summary>
        private void btLtrCheckRecall1_Click(object sender, EventArgs e)
        {
            recordingView.btLtrCheckRecall1_Click(sender, e);
        }

        private void btLtrCheckRecall2_Click(object sender, EventArgs e)
        {
            recordingView.btLtrCheckRecall2_Click(sender, e);
        }

        private void btLtrCheckRecall3_Click(object sender, EventArgs e)
        {
            recordingView.btLtrCheckRecall3_Click(sender, e);
        }

        private void btLtrCheckRecall4_Click(object sender, EventArgs e)
        {
            recordingView.btLtrCheckRecall4_Click(sender, e);
        }

        private void btLtrCheckRecall5_Click(object sender, EventArgs e)
        {
            recordingView.btLtrCheckRecall5_Click(sender, e);
        }

        /// <summary>
        /// Requests a recall of the given number from the agent and sets the status bar to the
        /// localized State_GetVals text. Any exception is reported by showError and not rethrown.
        /// </summary>
        private void ltrSendRecall(int recall)
        {
            try
            {
                // The recall is registered with addControl before it is sent to the
                // amaRecall node.
                AmaRecall measRecall = new AmaRecall(recall);
                addControl(measRecall);
                sendControl(Mib.Mib.NodeName.amaRecall, measRecall, false);
                // The status text is set only after sendControl returned without throwing.
                sbMngrStatus.Text = m_ResourceManager.GetString("State_GetVals");
                // SelectedItems[0] throws when no agent is selected in lbxAgents; the recall has
                // already been sent by then and the catch below shows an error.
                AgentSettings agent = (AgentSettings)lbxAgents.SelectedItems[0];
            }
            catch (Exception e)
            {
                // The exception message is used as a resource key, so only messages that match an
                // entry in the resource file produce localized text.
                showError(m_ResourceManager.GetString(e.Message), "Error Setting Recall");
            }
        }
        /// <summary>
        /// The recording interval timer and the interval and duration controls below are handled
        /// entirely by recordingView.
        /// </summary>
        private void timerRecordingInterval_Tick(object sender, EventArgs e)
        {
            recordingView.timerRecordingInterval_Tick(sender, e);
        }

        private void nudLtrIntervalTimeH_ValueChanged(object sender, EventArgs e)
        {
            recordingView.nudLtrIntervalTimeH_ValueChanged(sender, e);
        }

        private void nudLtrIntervalTimeM_ValueChanged(object sender, EventArgs e)
        {
            recordingView.nudLtrIntervalTimeM_ValueChanged(sender, e);
        }

        private void nudLtrIntervalTimeS_ValueChanged(object sender, EventArgs e)
        {
            recordingView.nudLtrIntervalTimeS_ValueChanged(sender, e);
        }

        private void btLtrRecordingStart_Click(object sender, EventArgs e)
        {
            recordingView.btLtrRecordingStart_Click(sender, e);
        }

        private void btLtrRecordingStop_Click(object sender, EventArgs e)
        {
            recordingView.btLtrRecordingStop_Click(sender, e);
        }
        #endregion <TextChanged/KeyDown/Timer>

        /// <summary>
        /// Maps a chart to a measurement index from the name of its first series: the first seven
        /// characters "Series1" to "Series5" give 0 to 4. For example, "Series3Upper" gives 2. Any
        /// other prefix, a null sender or a non-Chart sender gives -1. The chart needs at least one
        /// series, and that series' name must be at least seven characters, or Series[0] or
        /// Substring throws.
        /// </summary>
        private int GetMeasIndex(object sender)
        {
            if (sender != null && sender is Chart)
            {
                Chart sndrChart = (Chart)sender;
                String seriesName = sndrChart.Series[0].Name.Substring(0, 7);
                if (seriesName.Equals("Series1"))
                {
                    return 0;
                }
                else if (seriesName.Equals("Series2"))
                {
                    return 1;
                }
                else if (seriesName.Equals("Series3"))
                {
                    return 2;
                }
                else if (seriesName.Equals("Series4"))
                {
                    return 3;
                }
                else if (seriesName.Equals("Series5"))
                {
                    return 4;
                }
                else
                {
                    return -1;
                }
            }
            return -1;
        }

        private void chtLtrChart1_CursorPositionChanged(object sender, CursorEventArgs e)
        {
            // Each chart event handler passes the index from GetMeasIndex so recordingView knows
            // which measurement the chart shows.
            recordingView.chtLtrChart1_CursorPositionChanged(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart1b_CursorPositionChanged(object sender, CursorEventArgs e)
        {
            recordingView.chtLtrChart1b_CursorPositionChanged(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart2_CursorPositionChanged(object sender, CursorEventArgs e)
        {
            recordingView.chtLtrChart2_CursorPositionChanged(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart3_CursorPositionChanged(object sender, CursorEventArgs e)
        {
            recordingView.chtLtrChart3_CursorPositionChanged(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart4_CursorPositionChanged(object sender, CursorEventArgs e)
        {
            recordingView.chtLtrChart4_CursorPositionChanged(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart5_CursorPositionChanged(object sender, CursorEventArgs e)
        {
            recordingView.chtLtrChart5_CursorPositionChanged(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart1_SelectionRangeChanged(object sender, CursorEventArgs e)
        {
            recordingView.chtLtrChart1_SelectionRangeChanged(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart1b_SelectionRangeChanged(object sender, CursorEventArgs e)
        {
            recordingView.chtLtrChart1b_SelectionRangeChanged(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart2_SelectionRangeChanged(object sender, CursorEventArgs e)
        {
            recordingView.chtLtrChart2_SelectionRangeChanged(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart3_SelectionRangeChanged(object sender, CursorEventArgs e)
        {
            recordingView.chtLtrChart3_SelectionRangeChanged(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart4_SelectionRangeChanged(object sender, CursorEventArgs e)
        {
            recordingView.chtLtrChart4_SelectionRangeChanged(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart5_SelectionRangeChanged(object sender, CursorEventArgs e)
        {
            recordingView.chtLtrChart5_SelectionRangeChanged(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart1_AxisScrollBarClicked(object sender, ScrollBarEventArgs e)
        {
            recordingView.chtLtrChart1_AxisScrollBarClicked(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart1_PostPaint(object sender, ChartPaintEventArgs e)
        {
            recordingView.chtLtrChart1_PostPaint(sender, e, GetMeasIndex(sender));
        }

        /// <summary>
        /// The handler body is empty, so chart 1b's PostPaint event reaches nothing in
        /// recordingView.
        /// </summary>
        private void chtLtrChart1b_PostPaint(object sender, ChartPaintEventArgs e)
        {
        }

        private void chtLtrChart2_PostPaint(object sender, ChartPaintEventArgs e)
        {
            recordingView.chtLtrChart2_PostPaint(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart3_PostPaint(object sender, ChartPaintEventArgs e)
        {
            recordingView.chtLtrChart3_PostPaint(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart4_PostPaint(object sender, ChartPaintEventArgs e)
        {
            recordingView.chtLtrChart4_PostPaint(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart5_PostPaint(object sender, ChartPaintEventArgs e)
        {
            recordingView.chtLtrChart5_PostPaint(sender, e, GetMeasIndex(sender));
        }

        private void chtLtrChart1_PrePaint(object sender, ChartPaintEventArgs e)
        {
            recordingView.chtLtrChart1_PrePaint(sender, e, GetMeasIndex(sender));
        }

        /// <summary>
        /// Cell formatting for the measurement parameter grid is delegated to recordingView.
        /// </summary>
        private void gdvLtrTabMeasParams_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            recordingView.gdvLtrTabMeasParams_CellFormatting(sender, e);
        }

        private void btLtrCheckRecall_EnabledChanged(object sender, EventArgs e)
        {
            recordingView.btLtrCheckRecall_EnabledChanged(sender, e);
        }
        #endregion <Recall Tab - LongtermRecording>

        /// <summary>
        /// Switching tabs inside the long-term recording tab control is handled by recordingView.
        /// </summary>
        private void tbcLongtermRecording_Selected(object sender, TabControlEventArgs e)
        {
            recordingView.tbcLongtermRecording_Selected(sender, e);
        }

        #region Measparameter Chart - LongtermRecording
        private void btLtrMeas1ChartDet_Click(object sender, EventArgs e)
        {
            // The chart details button for measurement 1 uses recordingView's shared
            // btLtrChartDet_Click handler.
            recordingView.btLtrChartDet_Click(sender, e);
        }
        #endregion

        private void nudLtrDurationTimeH_ValueChanged(object sender, EventArgs e)
        {
            recordingView.nudLtrDurationTimeH_ValueChanged(sender, e);
        }

        private void nudLtrDurationTimeD_ValueChanged(object sender, EventArgs e)
        {
            recordingView.nudLtrDurationTimeD_ValueChanged(sender, e);
        }

        private void timerRecordingDuration_Tick(object sender, EventArgs e)
        {
            recordingView.timerRecordingDuration_Tick(sender, e);
        }

        /// <summary>
        /// Shows the "files too big" notice: two localized lines joined by CRLF, with a localized
        /// caption.
        /// </summary>
        private void bgwShowInfo_DoWork(object sender, DoWorkEventArgs e)
        {
            String info = m_ResourceManager.GetString("Information_FilesTooBig_1") + "\r\n" + m_ResourceManager.GetString("Information_FilesTooBig_2");
            showInfo(info, m_ResourceManager.GetString("Information_FilesTooBigCaption"));
        }
        #endregion <Set RecordingValues - LONGTERMRECORDING - Tab>
        #region <Events - Settings>

        /// <summary>
        /// Opens the admin editor modally; the using declaration disposes the dialog when the
        /// method ends.
        /// </summary>
        private void tsmiEditAdmin_Click(object sender, EventArgs e)
        {
            try
            {
                using frmEditAdmin frm = new frmEditAdmin();
                DialogResult dr = frm.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // The new admin name is stored in userName before sendCurrentRemoteUser runs,
                    // so the send uses the updated name. Cancel skips both steps.
                    userName.AmaUsername = frm.CurrentAdminUserName;
                    this.sendCurrentRemoteUser();
                }
            }
            catch (Exception f)
            {
                // Any exception from the dialog or the send is shown to the user instead of
                // propagating.
                showError(f.Message, "Error Editing Admin");
            }
        }

        private void tsmiEditUser_Click(object sender, EventArgs e)
        {
            try
            {
                using frmEditUser frm = new frmEditUser();
                // The dialog result is not acted on here; anything the user editor changes happens
                // inside frmEditUser.
                DialogResult dr = frm.ShowDialog();
            }
            catch (Exception f)
            {
                showError(f.Message, "Error Editing User");
            }
        }

        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using AboutBox aboutbox = new AboutBox();
            // Shows the about box modally and disposes it when the method returns.
            DialogResult dr = aboutbox.ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit asks every message loop to end and closes the application's forms.
            Application.Exit();
        }
        #endregion <Events - Settings>

        #region DEBUGGING

        /// <summary>
        /// Both Debugout overloads have empty bodies, so calls to either of them have no effect.
        /// </summary>
        public void Debugout(string text)
        {
        }

        public void Debugout(string[] dataSaveToFileArray)
        {
        }

        #endregion
    }
}
