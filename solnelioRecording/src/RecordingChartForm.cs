/*
 * Shows one recorded measurement series as a chart with a cursor readout, a red limit line and a
 * grid of points filtered by a chosen rule, and hands the chart and summary lines to the recording
 * handler for printing. The owner sets MeasIndex and ChartIndex, which pick one measurement
 * context and one of its point lists, then calls the binding-source setters and InitializeData.
 * Checking a radio button rebuilds PointsSelectionAll or PointsSelection from that context and
 * rebinds the selection grid. Editing the limit parses the text, redraws the Limit series and
 * reruns the active above/below filter. Closing passes the limit back through SetLimitDelegate.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using solnelio.AmaElements;

namespace solnelio.Recording {
    public partial class RecordingChartForm : Form {
        public const int SELCOLSTOTAL = 2;
        /// <summary>
        /// Slot numbers for the six print summary lines; their values match the order in which
        /// InitPrinting fills analysisValues: limit, start, stop, total, selection, amount.
        /// </summary>
        private const int LIMIT = 0, START = 1, STOP = 2, TOTAL = 3, SELECTION = 4, SELECTIONAMOUNT = 5;
        /// <summary>
        /// Source of the measurement contexts, the printing state and the print settings this form
        /// reads and writes.
        /// </summary>
        private Recording recordingHandler;
        /// <summary>
        /// Picks the point list: 0 level, 1 temperature, 2 SNMER, 3 pre-BER, 4 post-BER, 5 PE, as
        /// mapped in SetPoints and GetAllPoints.
        /// </summary>
        private int chartIndex;
        /// <summary>
        /// PointsSelectionAll holds every point of the chosen list; PointsSelection holds the
        /// result of the active filter. Both are created lazily by their properties.
        /// </summary>
        private DataPointListViewModel pointsSelectionAll, pointsSelection;
        /// <summary>
        /// Points of the chosen series used for the cursor label and the limit line; SetPoints
        /// replaces this reference, and the initial empty model stays until that happens.
        /// </summary>
        private DataPointListViewModel Points = new DataPointListViewModel();
        private double limit;
        /// <summary>
        /// Set while the form is minimized so that the first Resize after restoring skips the
        /// layout rebuild.
        /// </summary>
        private bool lastWindowStateMinimized = false;

        /// <summary>
        /// Index of the measurement context passed to recordingHandler.GetMeasDataContext.
        /// </summary>
        public int MeasIndex { get; set; }

        public int ChartIndex {
            get { return chartIndex; }
            set { chartIndex = value; }
        }

        /// <summary>
        /// Cached screen position of the cursor label; an empty point means it must be recomputed
        /// on the next paint.
        /// </summary>
        private PointF CurrentCursorXTextPosition { get; set; }

        /// <summary>
        /// Creates the backing model on first read, so the field is never null afterwards, and
        /// returns its Current.
        /// </summary>
        public DataPointListViewModel PointsSelectionAll {
            get {
                if (pointsSelectionAll == null) {
                    pointsSelectionAll = new DataPointListViewModel();
                }
                return pointsSelectionAll.Current;
            }
        }

        public DataPointListViewModel PointsSelection {
            get {
                if (pointsSelection == null) {
                    pointsSelection = new DataPointListViewModel();
                }
                return pointsSelection.Current;
            }
        }

        /// <summary>
        /// The inequality guard is what ends the recursion: setting a new value writes the text box
        /// and runs the validating handler, whose SetLimit assigns Limit again with the same value,
        /// which then does nothing.
        /// </summary>
        public double Limit {
            get { return limit; }
            set {
                if (limit != value) {
                    limit = value;
                    txtlLtrCFLimit.Text = value.ToString();
                    txtlLtrCFLimit_Validating(null, new CancelEventArgs());
                }
            }
        }

        /// <summary>
        /// Invoked on close with MeasIndex and Limit as arguments, so the assigned delegate must
        /// accept those two values.
        /// </summary>
        public Delegate SetLimitDelegate { get; set; }

        public RecordingChartForm(Recording recordingHandler) {
            this.recordingHandler = recordingHandler;

            // Must run first: the two following initializers touch controls that
            // InitializeComponent creates.
            InitializeComponent();
            InitializeComponentLists();
            // Replaces the designer's fixed texts with localized strings.
            InitializeLabels();

            CurrentCursorXTextPosition = new PointF();
        }

        private void InitializeComponentLists() {
            // The chart reads its points through bsLtrCFValues, which SetValuesBindingSource later
            // points at the caller's binding source; the member names must match properties of the
            // bound items.
            chtLtrCFChart.DataSource = bsLtrCFValues;
            chtLtrCFChart.Series[0].XValueMember = "DataPointX";
            chtLtrCFChart.Series[0].YValueMembers = "DataPointY";
            // X values are DateTime, so the axis labels use the current culture's long time
            // pattern.
            chtLtrCFChart.ChartAreas[0].AxisX.LabelStyle.Format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;

            gdvLtrCFSelection.DataSource = bsLtrCFSelection;
            // Column 0 is the time column bound to DataPointX.
            gdvLtrCFSelection.Columns[0].HeaderText = ResHandlerRecording.resourceMgr.GetString("TimeStamp_Text");
        }

        public void InitializeData() {
            // Checking this fires rbLtrCFAll_CheckedChanged when it changes state, which fills
            // PointsSelectionAll; that must happen before the start, stop and total boxes read the
            // list below.
            rbLtrCFAll.Checked = true;

            if (PointsSelectionAll != null && PointsSelectionAll.Count > 0) {
                // Indexes 0 and c-1 need at least one point. The count check covers an
                // empty list.
                txtLtrCFStart.Text = PointsSelectionAll[0].DataPointX.ToShortDateString() + " " + PointsSelectionAll[0].DataPointX.ToLongTimeString();
                int c = PointsSelectionAll.Count;
                txtLtrCFStop.Text = PointsSelectionAll[c - 1].DataPointX.ToShortDateString() + " " + PointsSelectionAll[c - 1].DataPointX.ToLongTimeString();
                txtlLtrCFTotalAmount.Text = c.ToString();
            }

            // Tells the handler a chart form is open; FormClosing clears this flag again.
            recordingHandler.IsChartForm = true;
        }

        private void AddPointSelection(RecDataPair val, DataPointListViewModel points) {
           // Builds a new view model from the x and y values, so later edits to the added entry do
           // not touch the list the values came from.
           points.Add(new DataPointViewModel(DataPointModelFactory.CreatePoint(val.x, val.y)));
        }

        public void SetMeasParamsBindingSource(BindingSource bindingSource) {
            gdvLtrCFMeasParams.DataSource = bindingSource;
            // Headers are renamed only when the bound source yields at least 11 columns; with
            // fewer, the grid keeps the names it generated.
            if (gdvLtrCFMeasParams.Columns.Count >= 11) {
                gdvLtrCFMeasParams.Columns[0].HeaderText = ResHandlerRecording.resourceMgr.GetString("Recall_Text");
                gdvLtrCFMeasParams.Columns[1].HeaderText = ResHandlerRecording.resourceMgr.GetString("State_Text");
                gdvLtrCFMeasParams.Columns[2].HeaderText = ResHandlerRecording.resourceMgr.GetString("Range_Text");
                gdvLtrCFMeasParams.Columns[3].HeaderText = ResHandlerRecording.resourceMgr.GetString("Channel_Text");
                gdvLtrCFMeasParams.Columns[4].HeaderText = ResHandlerRecording.resourceMgr.GetString("Frequency_Text");
                gdvLtrCFMeasParams.Columns[5].HeaderText = ResHandlerRecording.resourceMgr.GetString("Modus_Text");
                gdvLtrCFMeasParams.Columns[6].HeaderText = ResHandlerRecording.resourceMgr.GetString("Modulation_Text");
                gdvLtrCFMeasParams.Columns[7].HeaderText = ResHandlerRecording.resourceMgr.GetString("LNB_Text");
                gdvLtrCFMeasParams.Columns[8].HeaderText = ResHandlerRecording.resourceMgr.GetString("SymbolRate_Text");
                gdvLtrCFMeasParams.Columns[9].HeaderText = ResHandlerRecording.resourceMgr.GetString("RecModif_Text");
                gdvLtrCFMeasParams.Columns[10].HeaderText = ResHandlerRecording.resourceMgr.GetString("SoundCarr_Text");
            }
        }

        public void SetValuesBindingSource(BindingSource bsLtrMeasVals, String label) {
            // The selection grid starts on the full list; the radio handlers switch it to
            // PointsSelection when a filter is active.
            bsLtrCFSelection.DataSource = PointsSelectionAll;
            bsLtrCFSelection.ResetBindings(false);

            if (gdvLtrCFSelection.Columns.Count >= 1) {
                // Column 1 is the value column bound to DataPointY, so it takes the caller's
                // label.
                gdvLtrCFSelection.Columns[1].HeaderText = label;
            }

            // The chart's own binding source is chained to the caller's, so the plotted points
            // follow whatever that source exposes.
            bsLtrCFValues.DataSource = bsLtrMeasVals;
            bsLtrCFValues.ResetBindings(false);
        }

        /// <summary>
        /// Draws the cursor readout "time : value" above the plot after the series has been
        /// painted. It snaps the cursor to the nearest recorded point, formats the value for the
        /// chart type, centers the text on the cursor and clamps it between the first and last
        /// point. Any exception is shown in a message box instead of breaking the paint.
        /// </summary>
        private void chtLtrCFChart_PostPaint(object sender, ChartPaintEventArgs e) {
            if (e.ChartElement is Series) {
                PointF position = PointF.Empty;

                try {
                    string strTime, strValue;
                    String format = "g";

                    // Pre-BER and post-BER values are small, so they use two-digit scientific
                    // notation; for example 0.000123 becomes 1.23e-004.
                    if (ChartIndex == 3 || ChartIndex == 4) {
                        format = "e2";
                    }

                    // The cursor position is NaN while no cursor has been placed; comparing the
                    // text forms skips the label in that case.
                    if (e.Chart.ChartAreas[0].CursorX.Position.ToString() != double.NaN.ToString()) {
                        // Get nearest point label of cursor position
                        int MeasIndex = this.MeasIndex;

                        // Refreshes Points so the lookup below uses the current list for
                        // ChartIndex and MeasIndex.
                        SetPoints();
                        // UpdateCursor is skipped while the handler is printing.
                        if (!recordingHandler.IsPrinting) {
                            e.Chart.UpdateCursor();
                        }

                        double cursorPosition = e.Chart.ChartAreas[0].CursorX.Position;
                        int index = -1;
                        // OLE Automation dates count days, so rounding to two decimals groups
                        // points within about 0.01 day, roughly 14 minutes, of the cursor; the
                        // matches are ordered by exact distance, and the loop below keeps only the
                        // nearest one.
                        var points = from point in Points
                                     where Math.Round(point.DataPointX.ToOADate(), 2, MidpointRounding.AwayFromZero) == Math.Round(cursorPosition, 2, MidpointRounding.AwayFromZero)
                                     orderby Math.Abs(point.DataPointX.ToOADate() - cursorPosition)
                                     select point;

                        foreach (DataPointViewModel point in points) {
                            index = Points.IndexOf(point);
                            break;
                        }

                        // Moves the cursor onto the matched point, so the label and the line show
                        // a real sample rather than the clicked position.
                        if (index < Points.Count && index != -1) {
                            e.Chart.ChartAreas[0].CursorX.SetCursorPosition(Points[index].DataPointX.ToOADate());
                        }

                        if (!recordingHandler.IsPrinting) {
                            e.Chart.UpdateCursor();
                        }

                        // Read again because SetCursorPosition may have moved the cursor.
                        cursorPosition = e.Chart.ChartAreas[0].CursorX.Position;

                        if (index != -1) {
                            // In the PE chart a stored 0.1 is shown as 0, matching the rewrite
                            // GetAllPoints applies to the grid list.
                            if (ChartIndex == 5 && Points[index].DataPointY == 0.1) {
                                strValue = String.Format("{0:" + format + "}", 0d);
                            } else {
                                strValue = String.Format("{0:" + format + "}", Points[index].DataPointY);
                            }

                            // In the level chart, a point whose entry at the same index in
                            // PointsMeasState has Y equal to 0 gets ", UNLK" appended; the count
                            // checks keep that index inside the state list.
                            if (ChartIndex == 0 && recordingHandler.GetMeasDataContext(MeasIndex).PointsMeasState.Count > 0 && recordingHandler.GetMeasDataContext(MeasIndex).PointsMeasState.Count > index && recordingHandler.GetMeasDataContext(MeasIndex).PointsMeasState[index].DataPointY == 0) {
                                strTime = Points[index].DataPointX.ToLongTimeString() + " : " + strValue + ", UNLK";
                            } else {
                                strTime = Points[index].DataPointX.ToLongTimeString() + " : " + strValue;
                            }
                        } else {
                            // No matching point: a single space is drawn instead of a label.
                            strTime = " ";
                        }

                        // Without a series font the size stays zero and nothing is drawn at the
                        // end.
                        SizeF size = new SizeF();
                        Font drawFont = recordingHandler.GetMeasDataContext(MeasIndex).CurrentSeriesFont;
                        if (drawFont != null) {
                            size = e.ChartGraphics.Graphics.MeasureString(strTime, drawFont);
                        }

                        // The axis position is in relative chart coordinates; GetAbsolutePoint
                        // converts it to pixels before the comparisons below.
                        position.X = (float)e.ChartGraphics.GetPositionFromAxis(e.Chart.ChartAreas[0].Name, AxisName.X, cursorPosition);
                        position.Y = e.Chart.Height * 0.005F;
                        position = e.ChartGraphics.GetAbsolutePoint(position);
                        object previousTag = e.Chart.Tag;
                        // The chart's Tag holds the label's pixel X as text, so the next paint can
                        // tell whether the cursor moved.
                        e.Chart.Tag = position.X.ToString();

                        if (e.Chart.ChartAreas.Count > 0) {
                            // Records the absolute plot size in the chart area's Tag and the
                            // absolute top of the inner plot in the InnerPlotPosition Tag.
                            e.Chart.ChartAreas[0].Tag = e.ChartGraphics.GetAbsoluteSize(e.Chart.ChartAreas[0].InnerPlotPosition.Size);
                            e.Chart.ChartAreas[0].InnerPlotPosition.Tag = e.ChartGraphics.GetAbsoluteRectangle(e.Chart.ChartAreas[0].InnerPlotPosition.ToRectangleF()).Y;
                        }

                        // Recomputes when no position is cached, while printing, or when the
                        // cursor X differs from the previous paint; otherwise the cached position
                        // is reused so the label does not shift.
                        if (CurrentCursorXTextPosition.IsEmpty || recordingHandler.IsPrinting || previousTag == null || !previousTag.ToString().Equals(position.X.ToString())) {
                            // Centers the text on the cursor: a cursor at 300 px with an 80 px
                            // wide label gives 260.
                            position.X -= size.Width / 2;

                            PointF startPos = new PointF();
                            if (Points.Count > 0) {
                                startPos = new PointF((float)e.ChartGraphics.GetPositionFromAxis(e.Chart.ChartAreas[0].Name, AxisName.X, Points[0].DataPointX.ToOADate()), 0);
                            }
                            startPos = e.ChartGraphics.GetAbsolutePoint(startPos);
                            // Keeps the left edge at or after the first point: with the first
                            // point at 50 px the 260 stays.
                            position.X = Math.Max(position.X, startPos.X);

                            PointF endPos = new PointF();
                            if (Points.Count > 1) {
                                endPos = new PointF((float)e.ChartGraphics.GetPositionFromAxis(e.Chart.ChartAreas[0].Name, AxisName.X, Points[Points.Count - 1].DataPointX.ToOADate()), 0);
                            }
                            endPos = e.ChartGraphics.GetAbsolutePoint(endPos);
                            // Keeps the right edge at or before the last point: with the last
                            // point at 320 px, min(260, 320 - 80) gives 240.
                            position.X = Math.Min(position.X, (endPos.X - size.Width));

                            CurrentCursorXTextPosition = position;
                        } else {
                            position = CurrentCursorXTextPosition;
                        }

                        // A negative X means the label would start left of the chart, so it is
                        // pinned at 0 and blanked.
                        if (position.X < 0) {
                            position.X = 0f;
                            strTime = " ";
                        }

                        if (drawFont != null) {
                            e.ChartGraphics.Graphics.DrawString(strTime, drawFont, Brushes.Black, position);
                        }
                    }
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message, "Error Painting Charts");
                }
            }
        }

        /// <summary>
        /// Points to the list of the current measurement context that matches ChartIndex; for any
        /// other index Points keeps its previous list.
        /// </summary>
        private void SetPoints() {
            switch (ChartIndex) {
                case 0: // RecLevel
                    Points = recordingHandler.GetMeasDataContext(MeasIndex).PointsMeasLevel;
                    break;
                case 1: // RecTemp
                    Points = recordingHandler.GetMeasDataContext(MeasIndex).PointsMeasTemperature;
                    break;
                case 2: // RecSNMER
                    Points = recordingHandler.GetMeasDataContext(MeasIndex).PointsMeasSNMER;
                    break;
                case 3: // RecBER
                    Points = recordingHandler.GetMeasDataContext(MeasIndex).PointsMeasPreBER;
                    break;
                case 4: // RecPostBER
                    Points = recordingHandler.GetMeasDataContext(MeasIndex).PointsMeasPostBER;
                    break;
                case 5: // RecPE
                    Points = recordingHandler.GetMeasDataContext(MeasIndex).PointsMeasPE;
                    break;
                default:
                    break;
            }
        }

        private void chtLtrCFChart_AxisScrollBarClicked(object sender, ScrollBarEventArgs e) {
            // Clearing the cache makes the next paint recompute the label position.
            CurrentCursorXTextPosition = new PointF();
        }

        private void chtLtrCFChart_CursorPositionChanged(object sender, CursorEventArgs e) {
            // Same reset as for the scroll bar: a moved cursor needs a new label position.
            CurrentCursorXTextPosition = new PointF();
        }

        private void txtlLtrCFLimit_Validating(object sender, CancelEventArgs e) {
            // Cancelling keeps focus in the limit box until its text parses.
            if (!SetLimit()) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Parses the limit text, draws the limit line, stores the value and reruns the above or
        /// below filter when one is active. Empty text means 0, which removes the line. A parse
        /// failure shows the localized invalid-value message and returns false.
        /// </summary>
        private Boolean SetLimit() {
            try {
                double param;
                if (txtlLtrCFLimit.Text.Equals(String.Empty)) {
                    param = 0.0;
                } else {
                    // Get the string
                    string text = txtlLtrCFLimit.Text;

                    // Create pattern-matching class using Regular Expression
                    Regex regex = new Regex(@"([^0-9e,.])");

                    // Check if string contain unwanted characters
                    text = text.Replace("E", "e");
                    // Turns power-of-ten notation into exponent form; for example "10^-5" becomes
                    // "e-5", which the step below turns into "1e-5", parsed as 0.00001.
                    text = text.Replace("10^", "e");
                    text = text.Replace("*10^", "e");
                    text = text.Replace("x10^", "e");
                    text = text.Replace("*10", "e");
                    text = text.Replace("x10", "e");
                    // Signs are removed only for this check; any remaining character other than
                    // digits, 'e', ',' or '.' counts as invalid, including spaces.
                    if (regex.IsMatch(text.Replace("+", "").Replace("-", ""))) {
                        // Unwanted character found
                        throw new FormatException();
                    }
                    // Add 1 for fractions starting with 'e'
                    if (text.Substring(0, 1).Equals("e")) {
                        // A text such as "e-3" gets a leading 1, since Double.Parse needs a
                        // mantissa before the exponent.
                        text = text.Insert(0, "1");
                    }

                    // Parsed with the current culture, so the decimal separator depends on it.
                    param = Double.Parse(text);
                }

                // Display value in textbox
                txtlLtrCFLimit.Text = param.ToString();

                // Update chart 
                AddLimit(chtLtrCFChart.Series, param);

                // Update limit
                Limit = param;     
                
                // Update rb
                if(rbLtrCFAboveLimit.Checked) {
                    // The handlers are called directly because the check state did not change, so
                    // CheckedChanged will not fire; the null arguments are not read.
                    rbLtrCFAboveLimit_CheckedChanged(null, null);  
                } else if(rbLtrCFBelowLimit.Checked) {
                    rbLtrCFBelowLimit_CheckedChanged(null, null);  
                }
                // Reached after both Limit assignments; see the Limit setter for why the nested
                // call ends.
                return true;
            } catch (FormatException) {
                MessageBox.Show(ResHandlerRecording.resourceMgr.GetString("Exception_NotValidValue"), "Error Setting Limit");
                return false;
            } catch (Exception ex) {
                MessageBox.Show("Exception: " + ex.Message, "Error Setting Limit");
                return false;
            }
        }

        private void txtlLtrCFLimit_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // Enter applies the limit at once without leaving the box; the result is not used
                // here because no event is cancelled.
                SetLimit();
            }
        }

        /// <summary>
        /// Rebuilds the Limit series as a flat line at the given value across the X positions of
        /// Points.
        /// </summary>
        public void AddLimit(SeriesCollection series, double limit) {
            // Add series if it doesn't exists
            if (series.Count == 1) {
                // With only the designer's data series present, the Limit series does not exist
                // yet and is created; otherwise its old points are removed.
                AddLimitSeries(series);
            } else { // Otherwise clear
                series["Limit"].Points.Clear();
            }

            // If limit is set
            if (limit != 0) {
                // Make sure list is populated
                if (Points.Count == 0) {
                    // Loads the current list so the line has X positions to span.
                    SetPoints();
                }
                // Build series by iterating over list of points
                foreach (DataPointViewModel point in Points) {
                    // while adding same value for every point
                    series["Limit"].Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(point.DataPointX.ToOADate(), limit));
                }
            }
        }

        /// <summary>
        /// Creates the series named "Limit" that AddLimit fills.
        /// </summary>
        private static void AddLimitSeries(SeriesCollection series) {
            // Add series
            series.Add("Limit");
            // Use second y-axis
            series["Limit"].YAxisType = AxisType.Secondary;
            // Use line chart
            series["Limit"].ChartType = SeriesChartType.Line;
            // Display in red color
            series["Limit"].BorderWidth = 2;
            // Drawn on the secondary Y axis like the data series, so both share one scale.
            series["Limit"].Color = Color.Red;
        }

        /// <summary>
        /// Rebuilds PointsSelectionAll as new entries holding x and y of each point in the list
        /// chosen by ChartIndex; for any other index the list stays empty after the Clear.
        /// </summary>
        private void GetAllPoints() {
            PointsSelectionAll.Clear();

            switch (ChartIndex) {
                case 0: // PointsSelectionLevel
                    // Generate Points from data which is used by BindingSource
                    foreach (DataPointViewModel point in recordingHandler.GetMeasDataContext(MeasIndex).PointsMeasLevel) {
                        AddPointSelection((RecDataPair)new RecDataPair { x = point.DataPointX, y = point.DataPointY }, PointsSelectionAll);
                    }
                    break;
                case 1: // PointsSelectionTemperature
                    // Generate Points from data which is used by BindingSource
                    foreach (DataPointViewModel point in recordingHandler.GetMeasDataContext(MeasIndex).PointsMeasTemperature) {
                        AddPointSelection((RecDataPair)new RecDataPair { x = point.DataPointX, y = point.DataPointY }, PointsSelectionAll);
                    }
                    break;
                case 2: // PointsSelectionSNMER
                    // Generate Points from data which is used by BindingSource
                    foreach (DataPointViewModel point in recordingHandler.GetMeasDataContext(MeasIndex).PointsMeasSNMER) {
                        AddPointSelection((RecDataPair)new RecDataPair { x = point.DataPointX, y = point.DataPointY }, PointsSelectionAll);
                    }
                    break;
                case 3: // PointsSelectionPreBER
                    // Generate Points from data which is used by BindingSource
                    foreach (DataPointViewModel point in recordingHandler.GetMeasDataContext(MeasIndex).PointsMeasPreBER) {
                        AddPointSelection((RecDataPair)new RecDataPair { x = point.DataPointX, y = point.DataPointY }, PointsSelectionAll);
                    }
                    break;
                case 4: // PointsSelectionPostBER
                    // Generate Points from data which is used by BindingSource
                    foreach (DataPointViewModel point in recordingHandler.GetMeasDataContext(MeasIndex).PointsMeasPostBER) {
                        AddPointSelection((RecDataPair)new RecDataPair { x = point.DataPointX, y = point.DataPointY }, PointsSelectionAll);
                    }
                    break;
                case 5: // PointsSelectionPE
                    // Generate Points from data which is used by BindingSource
                    foreach (DataPointViewModel point in recordingHandler.GetMeasDataContext(MeasIndex).PointsMeasPE) {
                        AddPointSelection((RecDataPair)new RecDataPair { x = point.DataPointX, y = point.DataPointY }, PointsSelectionAll);
                    }
                    // The rewrite runs on the entries just added, so a stored 0.1 appears as 0 in
                    // the grid and counts.
                    foreach (DataPointViewModel point in PointsSelectionAll) {
                        if (point.DataPointY == 0.1) {
                            point.DataPointY = 0;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only the newly checked button acts, so each change of selection runs one rebuild even
        /// though the unchecked button also fires.
        /// </summary>
        private void rbLtrCFAll_CheckedChanged(object sender, EventArgs e) {
            if (rbLtrCFAll.Checked) {
                GetAllPoints();
                lblLtrCFSelectionAmount.Text = PointsSelectionAll.Count.ToString();

                // bsSelection shows PointsSelectionAll
                bsLtrCFSelection.DataSource = PointsSelectionAll;
                // Update view
                bsLtrCFSelection.ResetBindings(false);
            }
        }

        private void rbLtrCFBelowLimit_CheckedChanged(object sender, EventArgs e) {
            if (rbLtrCFBelowLimit.Checked) {
                // Double.Equals treats NaN as equal to NaN, so the filter is skipped only when
                // Limit is NaN.
                if (!(Limit.Equals(double.NaN))) {
                    // Inclusive comparison: with a limit of 40 a value of exactly 40 is listed
                    // both below and above. NaN values fail the comparison and never appear.
                    var points = from point in PointsSelectionAll
                                 where point.DataPointY <= Limit
                                 select point;
                    PointsSelection.Clear();
                    foreach (DataPointViewModel point in points) {
                        AddPointSelection((RecDataPair)new RecDataPair { x = point.DataPointX, y = point.DataPointY }, PointsSelection);
                    }

                    lblLtrCFSelectionAmount.Text = PointsSelection.Count.ToString();
                    // bsSelection shows PointsSelection
                    bsLtrCFSelection.DataSource = PointsSelection;
                    // Update view
                    bsLtrCFSelection.ResetBindings(false);
                }
            }
        }

        private void rbLtrCFAboveLimit_CheckedChanged(object sender, EventArgs e) {
            if (rbLtrCFAboveLimit.Checked) {
                if (!(Limit.Equals(double.NaN))) {
                    // Same inclusive rule as the below filter, in the other direction.
                    var points = from point in PointsSelectionAll
                                 where point.DataPointY >= Limit
                                 select point;
                    PointsSelection.Clear();
                    foreach (DataPointViewModel point in points) {
                        AddPointSelection((RecDataPair)new RecDataPair { x = point.DataPointX, y = point.DataPointY }, PointsSelection);
                    }

                    lblLtrCFSelectionAmount.Text = PointsSelection.Count.ToString();
                    // bsSelection shows PointsSelection
                    bsLtrCFSelection.DataSource = PointsSelection;
                    // Update view
                    bsLtrCFSelection.ResetBindings(false);
                }
            }
        }

        /// <summary>
        /// Returns the level threshold for the range string of the selected measurement-parameter
        /// row by comparing it with the localized AmaRange names: 30 for Keys[0], 3 for Keys[4],
        /// and 20 for Keys[1] to Keys[3] or any other text.
        /// </summary>
        private double GetMinLevel() {
            string range = recordingHandler.RecDataContext.MeasurementParametersList.SelectedRow.Range;

            double level = 0.0;
            if (range.Equals(ResHandlerRecording.resourceMgr.GetString(AmaRange.Keys[2]))) {
                level = 20;
            } else if (range.Equals(ResHandlerRecording.resourceMgr.GetString(AmaRange.Keys[3]))) {
                level = 20;
            } else if (range.Equals(ResHandlerRecording.resourceMgr.GetString(AmaRange.Keys[4]))) {
                level = 3;
            } else if (range.Equals(ResHandlerRecording.resourceMgr.GetString(AmaRange.Keys[1]))) {
                level = 20;
            } else if (range.Equals(ResHandlerRecording.resourceMgr.GetString(AmaRange.Keys[0]))) {
                level = 30;
            } else {
                level = 20;
            }

            return level;
        }

        private void rbLtrCFUnlocked_CheckedChanged(object sender, EventArgs e) {
            if (rbLtrCFUnlocked.Checked) {
                // Filters by a rule per chart: level at or under GetMinLevel, SNMER at or under 0,
                // and NaN for temperature, pre-BER, post-BER and PE. Another ChartIndex leaves the
                // selection empty.
                PointsSelection.Clear();

                switch (ChartIndex) {
                    case 0:
                        // GetMinLevel is evaluated again for each point as the query runs.
                        var pointsLevel = from point in PointsSelectionAll
                                          where point.DataPointY <= GetMinLevel()
                                          select point;
                        foreach (DataPointViewModel point in pointsLevel) {
                            AddPointSelection((RecDataPair)new RecDataPair { x = point.DataPointX, y = point.DataPointY }, PointsSelection);
                        }

                        break;
                    case 1:
                        var pointsTemp = from point in PointsSelectionAll
                                         where Double.IsNaN(point.DataPointY)
                                         select point;
                        foreach (DataPointViewModel point in pointsTemp) {
                            AddPointSelection((RecDataPair)new RecDataPair { x = point.DataPointX, y = point.DataPointY }, PointsSelection);
                        }
                        break;
                    case 2:
                        var pointsSNMER = from point in PointsSelectionAll
                                          where point.DataPointY <= 0
                                          select point;
                        foreach (DataPointViewModel point in pointsSNMER) {
                            AddPointSelection((RecDataPair)new RecDataPair { x = point.DataPointX, y = point.DataPointY }, PointsSelection);
                        }
                        break;
                    case 3:
                    case 4:
                    case 5:
                        var pointsBER = from point in PointsSelectionAll
                                        where Double.IsNaN(point.DataPointY)
                                        select point;
                        foreach (DataPointViewModel point in pointsBER) {
                            AddPointSelection((RecDataPair)new RecDataPair { x = point.DataPointX, y = point.DataPointY }, PointsSelection);
                        }
                        break;
                    default: break;
                }

                lblLtrCFSelectionAmount.Text = PointsSelection.Count.ToString();
                // bsSelection shows PointsSelection
                bsLtrCFSelection.DataSource = PointsSelection;
                // Update view
                bsLtrCFSelection.ResetBindings(false);
            }
        }

        private void RecordingChartForm_FormClosing(object sender, FormClosingEventArgs e) {
            recordingHandler.IsChartForm = false;
            // Passes the final limit back to the owner on the UI thread.
            Invoke(SetLimitDelegate, new object[] { MeasIndex, Limit });
        }

        /// <summary>
        /// Page setup is left to the handler.
        /// </summary>
        private void pageSetupToolStripMenuItem_Click(object sender, EventArgs e) {
            recordingHandler.PageSetup();
        }

        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                // Title and fit-to-page are set before InitPrinting and the print call so the
                // handler has them when the output is produced.
                recordingHandler.Title = ResHandlerRecording.resourceMgr.GetString("Print_Text_Title_LR");
                recordingHandler.FitToPage = true;
                InitPrinting();
                recordingHandler.PrintPreview();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "Error During Print Preview");
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                recordingHandler.Title = ResHandlerRecording.resourceMgr.GetString("Print_Text_Title_LR");
                recordingHandler.FitToPage = true;
                InitPrinting();
                recordingHandler.Print();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "Error During Print");
            }
        }

        /// <summary>
        /// Fills the handler with what gets printed: this chart alone, six labeled summary lines in
        /// the slot order given by the constants, and the point list the grid currently shows.
        /// </summary>
        private void InitPrinting() {
            recordingHandler.MeasCharts = new Chart[1];
            recordingHandler.MeasCharts[0] = chtLtrCFChart;

            String[] analysisValues = new String[6];
            // Limit
            analysisValues[0] = ResHandlerRecording.resourceMgr.GetString("lblLtrCFLimit_Text") + Limit.ToString();

            // Start / Stop
            analysisValues[1] = ResHandlerRecording.resourceMgr.GetString("lblLtrCFStart_Text") + txtLtrCFStart.Text;
            analysisValues[2] = ResHandlerRecording.resourceMgr.GetString("lblLtrCFStop_Text") + txtLtrCFStop.Text;

            // Total
            analysisValues[3] = ResHandlerRecording.resourceMgr.GetString("lblLtrCFTotalAmount_Text") + txtlLtrCFTotalAmount.Text;

            // Selection
            analysisValues[4] = ResHandlerRecording.resourceMgr.GetString("lblLtrCFSelection_Text") + " ";
            // Names the checked filter; if none is checked the line keeps only its label.
            if (rbLtrCFAll.Checked) {
                analysisValues[4] += ResHandlerRecording.resourceMgr.GetString("rbLtrCFAll_Text");
            } else if (rbLtrCFAboveLimit.Checked) {
                analysisValues[4] += ResHandlerRecording.resourceMgr.GetString("rbLtrCFAboveLimit_Text");
            } else if (rbLtrCFBelowLimit.Checked) {
                analysisValues[4] += ResHandlerRecording.resourceMgr.GetString("rbLtrCFBelowLimit_Text");
            } else if (rbLtrCFUnlocked.Checked) {
                analysisValues[4] += ResHandlerRecording.resourceMgr.GetString("rbLtrCFUnlocked_Text");
            }

            // Amount
            analysisValues[5] = ResHandlerRecording.resourceMgr.GetString("lblLtrCFSelectionAmountLabel_Text") + lblLtrCFSelectionAmount.Text;

            recordingHandler.AnalysisValues = analysisValues;

            // Any filter other than "all" prints PointsSelection.
            if (rbLtrCFAll.Checked) {
                recordingHandler.Points = PointsSelectionAll;
            } else {
                recordingHandler.Points = PointsSelection;
            }
        }

        /// <summary>
        /// Rebuilds the layout for normal or maximized size: font, plot position, row heights and
        /// paddings. The maximized set uses a 12-point font and larger rows; the normal set returns
        /// to an 8-point layout. After a restore from minimized the first resize only clears the
        /// flag, so the layout in place before minimizing is kept; for example minimize, then
        /// restore: Resize sees Normal with the flag set and takes the last branch.
        /// </summary>
        private void RecordingChartForm_Resize(object sender, EventArgs e) {
            if (WindowState == FormWindowState.Minimized) {
                lastWindowStateMinimized = true;
            } else if (WindowState == FormWindowState.Normal && lastWindowStateMinimized == false) {
                lastWindowStateMinimized = false;
                pnlLtrCFBackground.Font = new Font(pnlLtrCFBackground.Font.Name, 8);

                // InnerPlotPosition values are percentages of the chart area.
                chtLtrCFChart.ChartAreas[0].InnerPlotPosition.X = 6;
                chtLtrCFChart.ChartAreas[0].InnerPlotPosition.Y = 12;
                chtLtrCFChart.ChartAreas[0].InnerPlotPosition.Height = 58;
                chtLtrCFChart.ChartAreas[0].InnerPlotPosition.Width = 87;

                pnlLtrCFBackground.RowStyles[0].Height = 115;
                pnlLtrCFBackground.RowStyles[1].Height = 75;
                pnlLtrCFBackground.RowStyles[2].Height = 112;
                pnlLtrCFBackground.RowStyles[3].Height = 38;
                pnlLtrCFBackground.RowStyles[4].Height = 77;
                pnlLtrCFBackground.RowStyles[5].Height = 156;

                pnlLtrCFMeasParams.Padding = new Padding(15, 6, 15, 6);
                pnlLtrCFStartStop.Padding = new Padding(15, 6, 15, 6);
                pnlLtrCFChart.Padding = new Padding(3, 3, 3, 3);
                pnlLtrCFLimit.Padding = new Padding(15, 6, 15, 6);
                pnlLtrCFSelection.Padding = new Padding(15, 6, 15, 6);
                pnlLtrCFValues.Padding = new Padding(15, 6, 15, 6);

                pnlLtrCFStartStop.RowStyles[0].Height = 30;
                pnlLtrCFStartStop.RowStyles[1].Height = 30;
                pnlLtrCFStart.Padding = new Padding(0, 0, 10, 0);
                pnlLtrCFStop.Padding = new Padding(0, 0, 10, 0);
                pnlLtrCFTotal.Padding = new Padding(10, 0, 10, 0);

                pnlLtrCFSelection.RowStyles[0].Height = 30;
                pnlLtrCFSelection.RowStyles[1].Height = 30;
                pnlLtrCFSelectionAmount.Padding = new Padding(3, 3, 3, 3);
            } else if (WindowState == FormWindowState.Maximized && lastWindowStateMinimized == false) {
                lastWindowStateMinimized = false;
                pnlLtrCFBackground.Font = new Font(pnlLtrCFBackground.Font.Name, 12);

                chtLtrCFChart.ChartAreas[0].InnerPlotPosition.X = 6;
                chtLtrCFChart.ChartAreas[0].InnerPlotPosition.Y = 8;
                chtLtrCFChart.ChartAreas[0].InnerPlotPosition.Height = 78;
                chtLtrCFChart.ChartAreas[0].InnerPlotPosition.Width = 87;

                pnlLtrCFBackground.RowStyles[0].Height = 142;
                pnlLtrCFBackground.RowStyles[1].Height = 105;
                pnlLtrCFBackground.RowStyles[2].Height = 302;
                pnlLtrCFBackground.RowStyles[3].Height = 58;
                pnlLtrCFBackground.RowStyles[4].Height = 107;
                pnlLtrCFBackground.RowStyles[5].Height = 156;

                pnlLtrCFMeasParams.Padding = new Padding(30, 12, 30, 12);
                pnlLtrCFStartStop.Padding = new Padding(30, 12, 30, 12);
                pnlLtrCFChart.Padding = new Padding(12, 12, 12, 12);
                pnlLtrCFLimit.Padding = new Padding(30, 12, 30, 12);
                pnlLtrCFSelection.Padding = new Padding(30, 12, 30, 12);
                pnlLtrCFValues.Padding = new Padding(30, 12, 30, 12);

                pnlLtrCFStartStop.RowStyles[0].Height = 40;
                pnlLtrCFStartStop.RowStyles[1].Height = 40;
                pnlLtrCFStart.Padding = new Padding(0, 0, 20, 0);
                pnlLtrCFStop.Padding = new Padding(0, 0, 20, 0);
                pnlLtrCFTotal.Padding = new Padding(20, 0, 20, 0);

                pnlLtrCFSelection.RowStyles[0].Height = 40;
                pnlLtrCFSelection.RowStyles[1].Height = 40;
                pnlLtrCFSelectionAmount.Padding = new Padding(3, 3, 20, 3);
            } else if (WindowState != FormWindowState.Minimized && lastWindowStateMinimized == true) {
                lastWindowStateMinimized = false;
            }
        }
    }
}
