/*
 * Wires the main form's long-term recording controls for five measurement slots to the recording
 * handler, and runs the recall-number entry flow for each slot. The constructor gathers the form's
 * charts, labels and panels into parallel lists indexed by slot, and creates per-slot binding
 * sources that point at the handler's parameter list and per-slot data contexts. When a recall is
 * entered and checked, the entry is validated and sent to the agent, CurrentMeasParamIndex records
 * the slot, and the recall, start/stop and show controls stay disabled. ltrUpdateMeasParamView
 * later writes the returned values into that slot's parameter row and re-enables the controls. The
 * send must happen before the update, because the update uses the slot index set at send time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using solnelio.AmaElements;
using solnelio.Mib;
using solnelio.Recording;

namespace solnelio.SNMPManager
{
    /// <summary>
    /// Reponsible for:
    /// 1. Initializing Chart Elements
    /// 2. Initializing Binding
    /// 3. Recall Number Entry Control
    /// 4. Add current measurement parameters to measurements parameter list - later putting it
    ///     into a list for writing csv file
    /// 
    /// </summary>
    internal partial class RecordingView
    {
        // interval will be difference between points  
        
        private const int INTERVALSECMINSINGLEMEAS = 10; // setting for Single Measurement
        private const int INTERVALSECMINSEVERALMEAS = 30; // setting for Interval Measurement

        /// <summary>
        /// Every method here reads controls or recordingHandler through this reference, so it is
        /// assigned in the constructor before any Initialize call.
        /// </summary>
        private frmMain mainForm;
        /// <summary>
        /// These are static, so one interval time and one duration setting are shared by every
        /// RecordingView instance rather than held per view.
        /// </summary>
        private static DateTime recordingIntervalTime;
        internal bool onlyOneMeasurement;
        /// <summary>
        /// Public and static, so it is set and invoked through the type rather than through an
        /// instance.
        /// </summary>
        public static SetLimitDelegate setLimitFkt;
        private static int recordingDurationDays;
        private static TimeSpan recordingDurationTimeHours;
        private static TimeSpan recordingDurationTimeDays;

        /// <summary>
        /// Each chart list holds five entries, one per measurement slot, so chartsN[i] is chart N
        /// of slot i+1; the same index selects the matching label, panel and binding-source array
        /// entries.
        /// </summary>
        internal List<Chart> charts1 = new List<Chart>();
        internal List<Chart> charts2 = new List<Chart>();
        internal List<Chart> charts3 = new List<Chart>();
        internal List<Chart> charts4 = new List<Chart>();
        internal List<Chart> charts5 = new List<Chart>();
        /// <summary>
        /// Filled with five default instances, one per slot, in the same order as the chart lists.
        /// </summary>
        internal List<ChartAreaWildcard> chartAreaWildcards = new List<ChartAreaWildcard>();
        /// <summary>
        /// Parallel to the chart lists: chartsNlabels[i] is the label belonging to chartsN[i].
        /// </summary>
        internal List<Label> charts1labels = new List<Label>();
        internal List<Label> charts2labels = new List<Label>();
        internal List<Label> charts3labels = new List<Label>();
        internal List<Label> charts4labels = new List<Label>();
        internal List<Label> charts5labels = new List<Label>();
        /// <summary>
        /// Holds one TableLayoutPanel per slot, while the chartsNpanels lists hold one
        /// SplitContainer per chart and slot, all in slot order.
        /// </summary>
        internal List<TableLayoutPanel> chartspanels = new List<TableLayoutPanel>();
        internal List<SplitContainer> charts1panels = new List<SplitContainer>();
        internal List<SplitContainer> charts2panels = new List<SplitContainer>();
        internal List<SplitContainer> charts3panels = new List<SplitContainer>();
        internal List<SplitContainer> charts4panels = new List<SplitContainer>();
        internal List<SplitContainer> charts5panels = new List<SplitContainer>();
        /// <summary>
        /// Each of the five quantities (Level, SNMER, PreBER, PostBER, PE) has three arrays, for
        /// points, limit points and current value, each indexed by slot. Elements stay null until
        /// InitializeBindings creates them, so nothing may read these arrays before the constructor
        /// has run it.
        /// </summary>
        internal BindingSource[] bsLtrMeasLevel = new BindingSource[5];
        internal BindingSource[] bsLtrMeasSNMER = new BindingSource[5];
        internal BindingSource[] bsLtrMeasPreBER = new BindingSource[5];
        internal BindingSource[] bsLtrMeasPostBER = new BindingSource[5];
        internal BindingSource[] bsLtrMeasPE = new BindingSource[5];
        internal BindingSource[] bsLtrMeasLevelLimit = new BindingSource[5];
        internal BindingSource[] bsLtrMeasSNMERLimit = new BindingSource[5];
        internal BindingSource[] bsLtrMeasPreBERLimit = new BindingSource[5];
        internal BindingSource[] bsLtrMeasPostBERLimit = new BindingSource[5];
        internal BindingSource[] bsLtrMeasPELimit = new BindingSource[5];
        internal BindingSource[] bsLtrMeasLevelCurrVal = new BindingSource[5];
        internal BindingSource[] bsLtrMeasSNMERCurrVal = new BindingSource[5];
        internal BindingSource[] bsLtrMeasPreBERCurrVal = new BindingSource[5];
        internal BindingSource[] bsLtrMeasPostBERCurrVal = new BindingSource[5];
        internal BindingSource[] bsLtrMeasPECurrVal = new BindingSource[5];
        /// <summary>
        /// Holds one source per slot, bound to that slot's entry in MeasurementParametersList;
        /// ltrUpdateMeasParamView resets only the one at CurrentMeasParamIndex.
        /// </summary>
        internal BindingSource[] bsLtrMeasParams = new BindingSource[5];

        /// <summary>
        /// Order matters here. InitializeBindings dereferences mainForm.recordingHandler, so the
        /// handler must already exist with entries for slots 0 to 4. The list builders read
        /// designer controls, so the form's controls must already be created. ltrResetDuration runs
        /// last, after everything else is in place.
        /// </summary>
        public RecordingView(frmMain mainForm)
        {
            this.mainForm = mainForm;
            InitializeBindings();
            InitializeChartLists();
            InitializeLabels();
            InitializePanels();
            ltrResetDuration();
        }
        /// <summary>
        /// Each AddRange lists the Meas1 to Meas5 controls in order, so the list index equals the
        /// slot number minus one.
        /// </summary>
        private void InitializeChartLists()
        {
            // wildcard chart arrays
            chartAreaWildcards.Add(new ChartAreaWildcard());
            chartAreaWildcards.Add(new ChartAreaWildcard());
            chartAreaWildcards.Add(new ChartAreaWildcard());
            chartAreaWildcards.Add(new ChartAreaWildcard());
            chartAreaWildcards.Add(new ChartAreaWildcard());
            
            // chart lists
            charts1.AddRange(new Chart[] {mainForm.chtLtrMeas1Chart1, mainForm.chtLtrMeas2Chart1, mainForm.chtLtrMeas3Chart1, mainForm.chtLtrMeas4Chart1, mainForm.chtLtrMeas5Chart1});
            // Same ordering as charts1: chart N of slots one to five.
            charts2.AddRange(new Chart[] {mainForm.chtLtrMeas1Chart2, mainForm.chtLtrMeas2Chart2, mainForm.chtLtrMeas3Chart2, mainForm.chtLtrMeas4Chart2, mainForm.chtLtrMeas5Chart2});
            charts3.AddRange(new Chart[] {mainForm.chtLtrMeas1Chart3, mainForm.chtLtrMeas2Chart3, mainForm.chtLtrMeas3Chart3, mainForm.chtLtrMeas4Chart3, mainForm.chtLtrMeas5Chart3});
            charts4.AddRange(new Chart[] {mainForm.chtLtrMeas1Chart4, mainForm.chtLtrMeas2Chart4, mainForm.chtLtrMeas3Chart4, mainForm.chtLtrMeas4Chart4, mainForm.chtLtrMeas5Chart4});
            charts5.AddRange(new Chart[] {mainForm.chtLtrMeas1Chart5, mainForm.chtLtrMeas2Chart5, mainForm.chtLtrMeas3Chart5, mainForm.chtLtrMeas4Chart5, mainForm.chtLtrMeas5Chart5});
        }
        /// <summary>
        /// Label order matches the chart lists, so a slot index picks the label of the same chart.
        /// </summary>
        private void InitializeLabels()
        {
            // label lists
            // add to label lists
            charts1labels.AddRange(new Label[] {mainForm.lblLtrMeas1Chart1Label, mainForm.lblLtrMeas2Chart1Label, mainForm.lblLtrMeas3Chart1Label, mainForm.lblLtrMeas4Chart1Label, mainForm.lblLtrMeas5Chart1Label});
            charts2labels.AddRange(new Label[] {mainForm.lblLtrMeas1Chart2Label, mainForm.lblLtrMeas2Chart2Label, mainForm.lblLtrMeas3Chart2Label, mainForm.lblLtrMeas4Chart2Label, mainForm.lblLtrMeas5Chart2Label});
            charts3labels.AddRange(new Label[] {mainForm.lblLtrMeas1Chart3Label, mainForm.lblLtrMeas2Chart3Label, mainForm.lblLtrMeas3Chart3Label, mainForm.lblLtrMeas4Chart3Label, mainForm.lblLtrMeas5Chart3Label});
            charts4labels.AddRange(new Label[] {mainForm.lblLtrMeas1Chart4Label, mainForm.lblLtrMeas2Chart4Label, mainForm.lblLtrMeas3Chart4Label, mainForm.lblLtrMeas4Chart4Label, mainForm.lblLtrMeas5Chart4Label});
            charts5labels.AddRange(new Label[] {mainForm.lblLtrMeas1Chart5Label, mainForm.lblLtrMeas2Chart5Label, mainForm.lblLtrMeas3Chart5Label, mainForm.lblLtrMeas4Chart5Label, mainForm.lblLtrMeas5Chart5Label});
        }
        /// <summary>
        /// Panels are added in Meas1 to Meas5 order, keeping the index alignment with the chart and
        /// label lists.
        /// </summary>
        private void InitializePanels()
        {
            // panels lists
            // add to panel lists
            chartspanels.AddRange(new TableLayoutPanel[] {mainForm.pnlLtrMeas1Charts, mainForm.pnlLtrMeas2Charts, mainForm.pnlLtrMeas3Charts, mainForm.pnlLtrMeas4Charts, mainForm.pnlLtrMeas5Charts});
            charts1panels.AddRange(new SplitContainer[] {mainForm.pnlLtrMeas1Chart1, mainForm.pnlLtrMeas2Chart1, mainForm.pnlLtrMeas3Chart1, mainForm.pnlLtrMeas4Chart1, mainForm.pnlLtrMeas5Chart1});
            charts2panels.AddRange(new SplitContainer[] {mainForm.pnlLtrMeas1Chart2, mainForm.pnlLtrMeas2Chart2, mainForm.pnlLtrMeas3Chart2, mainForm.pnlLtrMeas4Chart2, mainForm.pnlLtrMeas5Chart2});
            charts3panels.AddRange(new SplitContainer[] {mainForm.pnlLtrMeas1Chart3, mainForm.pnlLtrMeas2Chart3, mainForm.pnlLtrMeas3Chart3, mainForm.pnlLtrMeas4Chart3, mainForm.pnlLtrMeas5Chart3});
            charts4panels.AddRange(new SplitContainer[] {mainForm.pnlLtrMeas1Chart4, mainForm.pnlLtrMeas2Chart4, mainForm.pnlLtrMeas3Chart4, mainForm.pnlLtrMeas4Chart4, mainForm.pnlLtrMeas5Chart4});
            charts5panels.AddRange(new SplitContainer[] {mainForm.pnlLtrMeas1Chart5, mainForm.pnlLtrMeas2Chart5, mainForm.pnlLtrMeas3Chart5, mainForm.pnlLtrMeas4Chart5, mainForm.pnlLtrMeas5Chart5});
        }
        /// <summary>
        /// For each slot index 0 to 4, creates that slot's binding sources, gives each a DataMember
        /// and a type as DataSource, then points it at the live objects from recordingHandler. Slot
        /// i's sources read MeasurementParametersList[i] and GetMeasDataContext(i).
        /// </summary>
        private void InitializeBindings()
        {
            for (int Index = 0; Index < 5; Index++)
            {
                bsLtrMeasParams[Index] = new System.Windows.Forms.BindingSource();
                bsLtrMeasLevel[Index] = new System.Windows.Forms.BindingSource();
                bsLtrMeasSNMER[Index] = new System.Windows.Forms.BindingSource();
                bsLtrMeasPreBER[Index] = new System.Windows.Forms.BindingSource();
                bsLtrMeasPostBER[Index] = new System.Windows.Forms.BindingSource();
                bsLtrMeasPE[Index] = new System.Windows.Forms.BindingSource();
                bsLtrMeasLevelCurrVal[Index] = new System.Windows.Forms.BindingSource();
                bsLtrMeasSNMERCurrVal[Index] = new System.Windows.Forms.BindingSource();
                bsLtrMeasPreBERCurrVal[Index] = new System.Windows.Forms.BindingSource();
                bsLtrMeasPostBERCurrVal[Index] = new System.Windows.Forms.BindingSource();
                bsLtrMeasPECurrVal[Index] = new System.Windows.Forms.BindingSource();
                bsLtrMeasLevelLimit[Index] = new System.Windows.Forms.BindingSource();
                bsLtrMeasLevelLimit[Index] = new System.Windows.Forms.BindingSource();
                bsLtrMeasSNMERLimit[Index] = new System.Windows.Forms.BindingSource();
                bsLtrMeasPreBERLimit[Index] = new System.Windows.Forms.BindingSource();
                bsLtrMeasPostBERLimit[Index] = new System.Windows.Forms.BindingSource();
                bsLtrMeasPELimit[Index] = new System.Windows.Forms.BindingSource();

                // The type set as DataSource here is overwritten later in this loop by a live
                // object from recordingHandler, while the DataMember set here stays on the source.
                bsLtrMeasParams[Index].DataMember = "MeasurementParametersList";
                bsLtrMeasParams[Index].DataSource = typeof(RecordingDataContext);

                bsLtrMeasLevelCurrVal[Index].DataMember = "ValMeasLevel";
                bsLtrMeasLevelCurrVal[Index].DataSource = typeof(RecordingMeasDataContext);

                bsLtrMeasLevel[Index].DataMember = "PointsMeasLevel";
                bsLtrMeasLevel[Index].DataSource = typeof(RecordingMeasDataContext);

                bsLtrMeasLevelLimit[Index].DataMember = "LimitPointsMeasLevel";
                bsLtrMeasLevelLimit[Index].DataSource = typeof(RecordingMeasDataContext);

                bsLtrMeasSNMERCurrVal[Index].DataMember = "ValMeasSNMER";
                bsLtrMeasSNMERCurrVal[Index].DataSource = typeof(RecordingMeasDataContext);

                bsLtrMeasSNMER[Index].DataMember = "PointsMeasSNMER";
                bsLtrMeasSNMER[Index].DataSource = typeof(RecordingMeasDataContext);

                bsLtrMeasSNMERLimit[Index].DataMember = "LimitPointsMeasSNMER";
                bsLtrMeasSNMERLimit[Index].DataSource = typeof(RecordingMeasDataContext);

                bsLtrMeasPreBERCurrVal[Index].DataMember = "ValMeasPreBER";
                bsLtrMeasPreBERCurrVal[Index].DataSource = typeof(RecordingMeasDataContext);

                bsLtrMeasPreBER[Index].DataMember = "PointsMeasPreBER";
                bsLtrMeasPreBER[Index].DataSource = typeof(RecordingMeasDataContext);

                bsLtrMeasPreBERLimit[Index].DataMember = "LimitPointsMeasPreBER";
                bsLtrMeasPreBERLimit[Index].DataSource = typeof(RecordingMeasDataContext);

                bsLtrMeasPostBERCurrVal[Index].DataMember = "ValMeasPostBER";
                bsLtrMeasPostBERCurrVal[Index].DataSource = typeof(RecordingMeasDataContext);

                bsLtrMeasPostBER[Index].DataMember = "PointsMeasPostBER";
                bsLtrMeasPostBER[Index].DataSource = typeof(RecordingMeasDataContext);

                bsLtrMeasPostBERLimit[Index].DataMember = "LimitPointsMeasPostBER";
                bsLtrMeasPostBERLimit[Index].DataSource = typeof(RecordingMeasDataContext);

                bsLtrMeasPECurrVal[Index].DataMember = "ValMeasPE";
                bsLtrMeasPECurrVal[Index].DataSource = typeof(RecordingMeasDataContext);

                bsLtrMeasPE[Index].DataMember = "PointsMeasPE";
                bsLtrMeasPE[Index].DataSource = typeof(RecordingMeasDataContext);

                bsLtrMeasPELimit[Index].DataMember = "LimitPointsMeasPE";
                bsLtrMeasPELimit[Index].DataSource = typeof(RecordingMeasDataContext);

                // MeasurementParametersList must hold an entry for every index 0 to 4, or this
                // indexing fails while the form is being built.
                bsLtrMeasParams[Index].DataSource = mainForm.recordingHandler.RecDataContext.MeasurementParametersList[Index];
                
                // Each source keeps a reference to the object returned at this moment. If the
                // handler later hands out a different points list or value object for the slot,
                // the source still shows the old one until its DataSource is assigned again.
                bsLtrMeasLevel[Index].DataSource = mainForm.recordingHandler.GetMeasDataContext(Index).PointsMeasLevel;
                bsLtrMeasLevelCurrVal[Index].DataSource = mainForm.recordingHandler.GetMeasDataContext(Index).ValMeasLevel;
                bsLtrMeasLevelLimit[Index].DataSource = mainForm.recordingHandler.GetMeasDataContext(Index).LimitPointsMeasLevel;

                bsLtrMeasSNMER[Index].DataSource = mainForm.recordingHandler.GetMeasDataContext(Index).PointsMeasSNMER;
                bsLtrMeasSNMERCurrVal[Index].DataSource = mainForm.recordingHandler.GetMeasDataContext(Index).ValMeasSNMER;
                bsLtrMeasSNMERLimit[Index].DataSource = mainForm.recordingHandler.GetMeasDataContext(Index).LimitPointsMeasSNMER;

                bsLtrMeasPreBER[Index].DataSource = mainForm.recordingHandler.GetMeasDataContext(Index).PointsMeasPreBER;
                bsLtrMeasPreBERCurrVal[Index].DataSource = mainForm.recordingHandler.GetMeasDataContext(Index).ValMeasPreBER;
                bsLtrMeasPreBERLimit[Index].DataSource = mainForm.recordingHandler.GetMeasDataContext(Index).LimitPointsMeasPreBER;

                bsLtrMeasPostBER[Index].DataSource = mainForm.recordingHandler.GetMeasDataContext(Index).PointsMeasPostBER;
                bsLtrMeasPostBERCurrVal[Index].DataSource = mainForm.recordingHandler.GetMeasDataContext(Index).ValMeasPostBER;
                bsLtrMeasPostBERLimit[Index].DataSource = mainForm.recordingHandler.GetMeasDataContext(Index).LimitPointsMeasPostBER;

                bsLtrMeasPE[Index].DataSource = mainForm.recordingHandler.GetMeasDataContext(Index).PointsMeasPE;
                bsLtrMeasPECurrVal[Index].DataSource = mainForm.recordingHandler.GetMeasDataContext(Index).ValMeasPE;
                bsLtrMeasPELimit[Index].DataSource = mainForm.recordingHandler.GetMeasDataContext(Index).LimitPointsMeasPE;
            }
        }
        /// <summary>
        /// Returns false without a message for empty text. Otherwise it parses the text as an int
        /// and builds an AmaRecall from it, so the AmaRecall constructor does the range check.
        /// Example: "abc" gives a FormatException and "99999999999" exceeds int and gives an
        /// OverflowException; each shows an error and returns false. Text must not be null, since
        /// Equals is called on it.
        /// </summary>
        internal bool txtLtrRecallCheckEntry(string text)
        {
            try
            {
                if (text.Equals(""))
                {
                    return false;  // if no entry yet
                }
                // Only whether construction throws matters; a value the AmaRecall constructor
                // rejects with ArgumentOutOfRangeException is reported by the third catch.
                AmaRecall recall = new AmaRecall(int.Parse(text));
                return true;
            }
            catch (FormatException x)
            {
                mainForm.showError(x.Message, "Error Entering Recall");
                return false;
            }
            catch (OverflowException x)
            {
                mainForm.showError(x.Message, "Error Entering Recall");
                return false;
            }
            catch (ArgumentOutOfRangeException x)
            {
                mainForm.showError(x.Message, "Error Entering Recall");
                return false;
            }
        }
        /// <summary>
        /// Validates the recall box on Return. An invalid entry is cleared, so the user sees at
        /// once that nothing will be sent.
        /// </summary>
        internal void txtLtrRecallMeas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // if entry box is text box
                if (sender is TextBox)
                {
                    TextBox txtEntryBox = (TextBox)sender;
                    if (!txtLtrRecallCheckEntry(txtEntryBox.Text))
                    {
                        // Clearing the box raises that slot's TextChanged handler, which resets
                        // the slot's stored entries and hides its charts if a recall had already
                        // been stored.
                        txtEntryBox.Text = "";
                    }
                }
            }
        }
        /// <summary>
        /// Handles slot one, list index 0. Any edit re-enables the check button, which a successful
        /// check click disabled. Emptying the box discards a stored recall and hides the slot's
        /// charts; non-empty text marks that entry has started.
        /// </summary>
        internal void txtLtrRecallMeas1_TextChanged(object sender, EventArgs e)
        {
            mainForm.btLtrCheckRecall1.Enabled = true;
            if (mainForm.txtLtrRecallMeas1.Text.Equals(""))
            {
                // if the recall in list is different than that empty
                if (!mainForm.recordingHandler.RecDataContext.MeasurementParametersList[0].Recall.Equals(""))
                {
                    mainForm.recordingHandler.RecDataContext.MeasurementParametersList[0].ResetEntries();
                    ltrHideChartsTabsContents(0);
                }
            }
            else
            {
                // The flag is only ever set to true here, never cleared.
                if (!mainForm.recordingEnteringStarted)
                {
                    mainForm.recordingEnteringStarted = true;
                }
            }
        }
        /// <summary>
        /// Same logic as the slot one handler, for slot two and list index 1.
        /// </summary>
        internal void txtLtrRecallMeas2_TextChanged(object sender, EventArgs e)
        {
            mainForm.btLtrCheckRecall2.Enabled = true;
            if (mainForm.txtLtrRecallMeas2.Text.Equals(""))
            {
                // if the recall in list is different than that empty
                if (!mainForm.recordingHandler.RecDataContext.MeasurementParametersList[1].Recall.Equals(""))
                {
                    mainForm.recordingHandler.RecDataContext.MeasurementParametersList[1].ResetEntries();
                    ltrHideChartsTabsContents(1);
                }
            }
            else
            {
                if (!mainForm.recordingEnteringStarted)
                {
                    mainForm.recordingEnteringStarted = true;
                }
            }
        }
        /// <summary>
        /// Same logic as the slot one handler, for slot three and list index 2.
        /// </summary>
        internal void txtLtrRecallMeas3_TextChanged(object sender, EventArgs e)
        {
            mainForm.btLtrCheckRecall3.Enabled = true;
            if (mainForm.txtLtrRecallMeas3.Text.Equals(""))
            {
                // if the recall in list is different than that empty
                if (!mainForm.recordingHandler.RecDataContext.MeasurementParametersList[2].Recall.Equals(""))
                {
                    mainForm.recordingHandler.RecDataContext.MeasurementParametersList[2].ResetEntries();
                    ltrHideChartsTabsContents(2);
                }
            }
            else
            {
                if (!mainForm.recordingEnteringStarted)
                {
                    mainForm.recordingEnteringStarted = true;
                }
            }
        }
        /// <summary>
        /// Same logic as the slot one handler, for slot four and list index 3.
        /// </summary>
        internal void txtLtrRecallMeas4_TextChanged(object sender, EventArgs e)
        {
            mainForm.btLtrCheckRecall4.Enabled = true;
            if (mainForm.txtLtrRecallMeas4.Text.Equals(""))
            {
                // if the recall in list is different than that empty
                if (!mainForm.recordingHandler.RecDataContext.MeasurementParametersList[3].Recall.Equals(""))
                {
                    mainForm.recordingHandler.RecDataContext.MeasurementParametersList[3].ResetEntries();
                    ltrHideChartsTabsContents(3);
                }
            }
            else
            {
                if (!mainForm.recordingEnteringStarted)
                {
                    mainForm.recordingEnteringStarted = true;
                }
            }
        }
        /// <summary>
        /// Same logic as the slot one handler, for slot five and list index 4.
        /// </summary>
        internal void txtLtrRecallMeas5_TextChanged(object sender, EventArgs e)
        {
            mainForm.btLtrCheckRecall5.Enabled = true;
            if (mainForm.txtLtrRecallMeas5.Text.Equals(""))
            {
                // if the recall in list is different than that empty
                if (!mainForm.recordingHandler.RecDataContext.MeasurementParametersList[4].Recall.Equals(""))
                {
                    mainForm.recordingHandler.RecDataContext.MeasurementParametersList[4].ResetEntries();
                    ltrHideChartsTabsContents(4);
                }
            }
            else
            {
                if (!mainForm.recordingEnteringStarted)
                {
                    mainForm.recordingEnteringStarted = true;
                }
            }
        }
        /// <summary>
        /// Called at the start of btLtrCheckRecallSendEntry, so no second recall, start, stop or
        /// show can be triggered while a request is pending. The controls come back through
        /// ltrUpdateMeasParamView or the send method's error path.
        /// </summary>
        internal void ltrDisableLtrRecallTextboxes()
        {
            // disables recall number entries
            mainForm.txtLtrRecallMeas1.Enabled = false;
            mainForm.txtLtrRecallMeas2.Enabled = false;
            mainForm.txtLtrRecallMeas3.Enabled = false;
            mainForm.txtLtrRecallMeas4.Enabled = false;
            mainForm.txtLtrRecallMeas5.Enabled = false;
            
            // start and stop buttons disabled
            mainForm.btLtrRecordingStart.Enabled = false;
            mainForm.btLtrRecordingStop.Enabled = false;

            // show button disabled
            mainForm.btLtrRecordingShow.Enabled = false;
        }
        /// <summary>
        /// The counterpart of ltrDisableLtrRecallTextboxes; it is called after values are collected
        /// and when sending a recall fails.
        /// </summary>
        internal void ltrEnableLtrRecallTextboxes()
        {
            // enables recall number entries
            mainForm.txtLtrRecallMeas1.Enabled = true;
            mainForm.txtLtrRecallMeas2.Enabled = true;
            mainForm.txtLtrRecallMeas3.Enabled = true;
            mainForm.txtLtrRecallMeas4.Enabled = true;
            mainForm.txtLtrRecallMeas5.Enabled = true;

            // start and stop buttons enabled
            mainForm.btLtrRecordingStart.Enabled = true;
            mainForm.btLtrRecordingStop.Enabled = true;

            // show button enabled
            mainForm.btLtrRecordingShow.Enabled = true;
        }
        /// <summary>
        /// Does nothing unless GetDisplayedValuesCollection returns true, in which case the
        /// controls stay disabled. When both displayedValues[1][1] and [1][2] are non-empty, it
        /// pushes the values, the state label text and the sound-carrier label text into the
        /// current parameter row. It then refreshes the check binding and the current slot's
        /// binding. The controls are re-enabled whenever collection succeeded, even if those two
        /// values were empty.
        /// </summary>
        internal void ltrUpdateMeasParamView()
        {   
            if (mainForm.GetDisplayedValuesCollection())
            {
                if (!frmMain.displayedValues[1][1].Equals(string.Empty)
                    && !frmMain.displayedValues[1][2].Equals(string.Empty))
                {

                    // Only the row-change command's CanExecute gates all three; the state and
                    // sound-carrier commands run without their own check.
                    if (mainForm.recordingHandler.RecDataContext.CommandChangeMeasParamRow.CanExecute(null))
                    {
                        mainForm.recordingHandler.RecDataContext.CommandChangeMeasParamRow.Execute(frmMain.displayedValues);
                        mainForm.recordingHandler.RecDataContext.CommandChangeMeasParamRowState.Execute(mainForm.lblAmaState.Text);
                        mainForm.recordingHandler.RecDataContext.CommandChangeMeasParamRowSC.Execute(mainForm.lblAmaSoundCarrier.Text);
                    }

                    mainForm.bsLtrMeasParamCheck.ResetBindings(false);
                    // CurrentMeasParamIndex was set by the check-click handler after a successful
                    // send, so this refreshes the slot whose recall was requested; it must be 0 to
                    // 4.
                    bsLtrMeasParams[mainForm.recordingHandler.RecDataContext.CurrentMeasParamIndex].ResetBindings(false);
                }
                ltrEnableLtrRecallTextboxes();
            }
        }
        /// <summary>
        /// Disables the entry controls and registers the recall element with the main form. It then
        /// sends it as an amaRecall control, sets the status text and sends a start request to the
        /// first selected agent. Any exception re-enables the controls and returns false, so the
        /// caller leaves the slot index and check button unchanged.
        /// </summary>
        private bool btLtrCheckRecallSendEntry(int recall)
        {
            try
            {
                ltrDisableLtrRecallTextboxes();
                // create instance
                AmaRecall recallElement = new AmaRecall(recall);
                // add option to liste columns to be obtained
                mainForm.addControl(recallElement);
                // data so sent on its own because history entry expected afterward
                mainForm.sendControl(Mib.Mib.NodeName.amaRecall, recallElement, true);
                mainForm.sbMngrStatus.Text = frmMain.m_ResourceManager.GetString("State_GetVals");
                // start it - new SET request is sent
                AgentSettings selAgent = (AgentSettings)mainForm.lbxAgents.SelectedItems[0];
                mainForm.sendStartRequest(selAgent);
                
                return true;
            }
            catch (Exception e)
            {
                // The exception message is used as a resource name; ResourceManager.GetString
                // returns null when no resource has that name.
                mainForm.showError(frmMain.m_ResourceManager.GetString(e.Message), "Error Checking Recall");
                ltrEnableLtrRecallTextboxes();
                return false;
            }
        }
        /// <summary>
        /// Check click for slot one. The entry is validated first, so the int.Parse below parses
        /// text already known to parse. CheckIntervalEntries runs and the displayed values are
        /// cleared before the request is sent. On success the slot becomes the current parameter
        /// index, its charts are hidden, and its check button stays disabled until the text
        /// changes.
        /// </summary>
        internal void btLtrCheckRecall1_Click(object sender, EventArgs e)
        {
            if (txtLtrRecallCheckEntry(mainForm.txtLtrRecallMeas1.Text))
            {
                CheckIntervalEntries();
                mainForm.clearDisplayedValues();
                if (btLtrCheckRecallSendEntry(int.Parse(mainForm.txtLtrRecallMeas1.Text)))
                {
                    mainForm.recordingHandler.RecDataContext.CurrentMeasParamIndex = 0;
                    ltrHideChartsTabsContents(0);
                    mainForm.btLtrCheckRecall1.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Same sequence as the slot one click, for slot two and index 1.
        /// </summary>
        internal void btLtrCheckRecall2_Click(object sender, EventArgs e)
        {
            if (txtLtrRecallCheckEntry(mainForm.txtLtrRecallMeas2.Text))
            {
                CheckIntervalEntries();
                mainForm.clearDisplayedValues();
                if (btLtrCheckRecallSendEntry(int.Parse(mainForm.txtLtrRecallMeas2.Text)))
                {
                    mainForm.recordingHandler.RecDataContext.CurrentMeasParamIndex = 1;
                    ltrHideChartsTabsContents(1);
                    mainForm.btLtrCheckRecall2.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Same sequence as the slot one click, for slot three and index 2.
        /// </summary>
        internal void btLtrCheckRecall3_Click(object sender, EventArgs e)
        {
            if (txtLtrRecallCheckEntry(mainForm.txtLtrRecallMeas3.Text))
            {
                CheckIntervalEntries();
                mainForm.clearDisplayedValues();
                if (btLtrCheckRecallSendEntry(int.Parse(mainForm.txtLtrRecallMeas3.Text)))
                {
                    mainForm.recordingHandler.RecDataContext.CurrentMeasParamIndex = 2;
                    ltrHideChartsTabsContents(2);
                    mainForm.btLtrCheckRecall3.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Same sequence as the slot one click, for slot four and index 3.
        /// </summary>
        internal void btLtrCheckRecall4_Click(object sender, EventArgs e)
        {
            if (txtLtrRecallCheckEntry(mainForm.txtLtrRecallMeas4.Text))
            {
                CheckIntervalEntries();
                mainForm.clearDisplayedValues();
                if (btLtrCheckRecallSendEntry(int.Parse(mainForm.txtLtrRecallMeas4.Text)))
                {
                    mainForm.recordingHandler.RecDataContext.CurrentMeasParamIndex = 3;
                    ltrHideChartsTabsContents(3);
                    mainForm.btLtrCheckRecall4.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Same sequence as the slot one click, for slot five and index 4.
        /// </summary>
        internal void btLtrCheckRecall5_Click(object sender, EventArgs e)
        {
            if (txtLtrRecallCheckEntry(mainForm.txtLtrRecallMeas5.Text))
            {
                CheckIntervalEntries();
                mainForm.clearDisplayedValues();
                if (btLtrCheckRecallSendEntry(int.Parse(mainForm.txtLtrRecallMeas5.Text)))
                {
                    mainForm.recordingHandler.RecDataContext.CurrentMeasParamIndex = 4;
                    ltrHideChartsTabsContents(4);
                    mainForm.btLtrCheckRecall5.Enabled = false;
                }
            }
        }
    }
}
