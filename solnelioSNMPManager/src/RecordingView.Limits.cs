/*
 * Opens a detail chart window for one of five measurements and one of five chart kinds, and keeps
 * a limit line for each kind in step across the small charts, the measurement data context and the
 * measurement's file. A button click reads the measurement and chart kind from the button name and
 * prepares the shared recChartForm. It seeds the form with the current limit read from the small
 * chart and hands it one of the ltrSet*Limit methods as its setter. The Level, SNMER, PreBER,
 * PostBER and PE setters first redraw the small chart's "Limit" series through SetLimit and update
 * the context's limit points. They then rewrite the sixth line of the measurement file through
 * AddLimitToFile, where each kind keeps its value in its own ';' column, while AddLimitPoint
 * extends the same series one point at a time and AddLimitSeries creates it when first needed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections.Generic;
using System.IO;
using System.Text;
using solnelio.AmaElements;
using System.Resources;

using solnelio.Recording;

namespace solnelio.SNMPManager
{
    internal partial class RecordingView
    {
        /// <summary>
        /// Handles the detail buttons. The button's Name must hold both a "Meas1".."Meas5" token
        /// and a "Chart1".."Chart5" token. Only one chart form is kept, in mainForm.recChartForm,
        /// and it is reused or rebuilt on each click.
        /// </summary>
        internal void btLtrChartDet_Click(object sender, EventArgs e)
        {
            int measIndex = 0;

            // Only Button senders are handled; any other sender leaves the form untouched.
            if (sender is Button)
            {
                // A visible detail window is restored from minimized and put on top before it is
                // closed, so setup below never starts on an open window.
                if (mainForm.recChartForm != null && mainForm.recChartForm.Visible)
                {
                    if (mainForm.recChartForm.WindowState == FormWindowState.Minimized)
                    {
                        mainForm.recChartForm.WindowState = FormWindowState.Normal;
                    }

                    mainForm.recChartForm.TopMost = true;
                    mainForm.recChartForm.Close();
                }
                
                // On first use, or once the stored form has been disposed, a new
                // RecordingChartForm is built over the shared recordingHandler.
                if (mainForm.recChartForm == null || 
                    mainForm.recChartForm.IsDisposed)
                {
                    mainForm.recChartForm = new Recording.RecordingChartForm(mainForm.recordingHandler);
                }

                Button button = (Button)sender;

                // Name tokens map to zero-based indexes: "Meas1" gives 0 and "Meas5" gives 4. A
                // name with none of these tokens returns here, after any open window was already
                // closed above.
                if (button.Name.Contains("Meas1"))
                {
                    measIndex = 0;
                }
                else if (button.Name.Contains("Meas2"))
                {
                    measIndex = 1;
                }
                else if (button.Name.Contains("Meas3"))
                {
                    measIndex = 2;
                }
                else if (button.Name.Contains("Meas4"))
                {
                    measIndex = 3;
                }
                else if (button.Name.Contains("Meas5"))
                {
                    measIndex = 4;
                }
                else
                {
                    return;
                }

                // The parameter list's selected row is set to the same measIndex that the form
                // receives next, so both point at one measurement.
                mainForm.recordingHandler.RecDataContext.MeasurementParametersList.SelectedRow = mainForm.recordingHandler.RecDataContext.MeasurementParametersList[measIndex];

                mainForm.recChartForm.MeasIndex = measIndex;

                // Chart1..Chart5 map to ChartIndex 0, 2, 3, 4 and 5. Every branch keeps the same
                // order: InitializeData, bind parameters and values, set titles, init the diagram,
                // adjust AxisY2, seed Limit, set the delegate, then Show.
                if (button.Name.Contains("Chart1"))
                {
                    mainForm.recChartForm.ChartIndex = 0;

                    mainForm.recChartForm.InitializeData();
                    mainForm.recChartForm.SetMeasParamsBindingSource(bsLtrMeasParams[measIndex]);
                    // The values source and the label text come from arrays indexed by measIndex;
                    // the label text also becomes the window title and the chart title.
                    mainForm.recChartForm.SetValuesBindingSource(bsLtrMeasLevel[measIndex], charts1labels[measIndex].Text);
                    
                    mainForm.recChartForm.Text = charts1labels[measIndex].Text;
                    mainForm.recChartForm.chtLtrCFChart.Titles[0].Text = charts1labels[measIndex].Text;

                    ltrInitLevelDiagram(mainForm.recChartForm.chtLtrCFChart, measIndex);

                    // Level values use a linear secondary axis; an Interval of 0 and the Auto type
                    // let the chart choose label spacing itself.
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.IsLogarithmic = false;
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.Interval = 0;
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.IntervalOffset = 0;
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.IntervalType = DateTimeIntervalType.Auto;

                    // The small chart's second series is the "Limit" series created by
                    // AddLimitSeries, and its first point's Y is the current limit. When no limit
                    // line is drawn (a limit of 0 leaves it empty), the form's Limit is not set
                    // here.
                    if (charts1[measIndex].Series.Count > 1 &&
                        charts1[measIndex].Series[1].Points.Count > 0)
                    {
                        mainForm.recChartForm.Limit = charts1[measIndex].Series[1].Points[0].YValues[0];
                    }

                    // The form gets ltrSetLevelLimit as its setter, so a limit passed through it
                    // redraws charts1 for this measurement and is written into the measurement
                    // file.
                    setLimitFkt = new SetLimitDelegate(ltrSetLevelLimit);
                    mainForm.recChartForm.SetLimitDelegate = setLimitFkt;

                    // Showing with mainForm as owner keeps the window modeless and tied to the
                    // main form.
                    mainForm.recChartForm.Show(mainForm);
                }
                else if (button.Name.Contains("Chart2"))
                {
                    mainForm.recChartForm.ChartIndex = 2;
                    mainForm.recChartForm.InitializeData();
                    mainForm.recChartForm.SetMeasParamsBindingSource(bsLtrMeasParams[measIndex]);
                    mainForm.recChartForm.SetValuesBindingSource(bsLtrMeasSNMER[measIndex], charts2labels[measIndex].Text);

                    mainForm.recChartForm.Text = charts2labels[measIndex].Text;
                    mainForm.recChartForm.chtLtrCFChart.Titles[0].Text = charts2labels[measIndex].Text;

                    // The Mode text picks the diagram: if it contains the name of
                    // amaAnaDigsDisplayed.A the S/N diagram is set up, otherwise the MER diagram
                    // for this measurement.
                    if (mainForm.recordingHandler.RecDataContext.MeasurementParametersList[measIndex].Mode.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
                    {
                        ltrInitSNDiagram(mainForm.recChartForm.chtLtrCFChart);
                    }
                    else
                    {
                        ltrInitMERDiagram(mainForm.recChartForm.chtLtrCFChart, measIndex);
                    }

                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.IsLogarithmic = false;
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.Interval = 0;
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.IntervalOffset = 0;
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.IntervalType = DateTimeIntervalType.Auto;

                    if (charts2[measIndex].Series.Count > 1 &&
                        charts2[measIndex].Series[1].Points.Count > 0)
                    {
                        mainForm.recChartForm.Limit = charts2[measIndex].Series[1].Points[0].YValues[0];
                    }

                    setLimitFkt = new SetLimitDelegate(ltrSetSNMERLimit);
                    mainForm.recChartForm.SetLimitDelegate = setLimitFkt;

                    mainForm.recChartForm.Show(mainForm);
                }
                else if (button.Name.Contains("Chart3"))
                {
                    mainForm.recChartForm.ChartIndex = 3;

                    mainForm.recChartForm.InitializeData();
                    mainForm.recChartForm.SetMeasParamsBindingSource(bsLtrMeasParams[measIndex]);
                    mainForm.recChartForm.SetValuesBindingSource(bsLtrMeasPreBER[measIndex], charts3labels[measIndex].Text);

                    mainForm.recChartForm.Text = charts3labels[measIndex].Text;
                    mainForm.recChartForm.chtLtrCFChart.Titles[0].Text = charts3labels[measIndex].Text;

                    ltrInitPreBERDiagram(mainForm.recChartForm.chtLtrCFChart, measIndex);

                    // BER values span many decades, so AxisY2 is made logarithmic with scientific
                    // "e0" labels at an interval of 2.
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.IsLogarithmic = true;
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.Format = "e0";
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.Interval = 2;
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.IntervalOffset = 0;
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.IntervalType = DateTimeIntervalType.Auto;

                    // Empty points in the first series are drawn as red square markers.
                    mainForm.recChartForm.chtLtrCFChart.Series[0].EmptyPointStyle.Color = Color.Red;
                    mainForm.recChartForm.chtLtrCFChart.Series[0].EmptyPointStyle.MarkerColor = Color.Red;
                    mainForm.recChartForm.chtLtrCFChart.Series[0].EmptyPointStyle.MarkerStyle = MarkerStyle.Square;

                    if (charts3[measIndex].Series.Count > 1 &&
                        charts3[measIndex].Series[1].Points.Count > 0)
                    {
                        mainForm.recChartForm.Limit = charts3[measIndex].Series[1].Points[0].YValues[0];
                    }

                    setLimitFkt = new SetLimitDelegate(ltrSetPreBERLimit);
                    mainForm.recChartForm.SetLimitDelegate = setLimitFkt;
                    mainForm.recChartForm.Show(mainForm);
                }
                else if (button.Name.Contains("Chart4"))
                {
                    mainForm.recChartForm.ChartIndex = 4;

                    mainForm.recChartForm.InitializeData();
                    mainForm.recChartForm.SetMeasParamsBindingSource(bsLtrMeasParams[measIndex]);
                    mainForm.recChartForm.SetValuesBindingSource(bsLtrMeasPostBER[measIndex], charts4labels[measIndex].Text);

                    mainForm.recChartForm.Text = charts4labels[measIndex].Text;
                    mainForm.recChartForm.chtLtrCFChart.Titles[0].Text = charts4labels[measIndex].Text;

                    // Unlike the Level, MER and PreBER init calls, the PostBER and PE diagram
                    // setup takes only the chart, not measIndex.
                    ltrInitPostBERDiagram(mainForm.recChartForm.chtLtrCFChart);
                    
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.IsLogarithmic = true;
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.Format = "e0";
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.Interval = 2;
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.IntervalOffset = 0;
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.IntervalType = DateTimeIntervalType.Auto;

                    mainForm.recChartForm.chtLtrCFChart.Series[0].EmptyPointStyle.Color = Color.Red;
                    mainForm.recChartForm.chtLtrCFChart.Series[0].EmptyPointStyle.MarkerColor = Color.Red;
                    mainForm.recChartForm.chtLtrCFChart.Series[0].EmptyPointStyle.MarkerStyle = MarkerStyle.Square;
                    
                    if (charts4[measIndex].Series.Count > 1 &&
                        charts4[measIndex].Series[1].Points.Count > 0)
                    {
                        mainForm.recChartForm.Limit = charts4[measIndex].Series[1].Points[0].YValues[0];
                    }
                     
                    setLimitFkt = new SetLimitDelegate(ltrSetPostBERLimit);
                    mainForm.recChartForm.SetLimitDelegate = setLimitFkt;
                    mainForm.recChartForm.Show(mainForm);
                }
                else if (button.Name.Contains("Chart5"))
                {
                    mainForm.recChartForm.ChartIndex = 5;

                    mainForm.recChartForm.InitializeData();
                    mainForm.recChartForm.SetMeasParamsBindingSource(bsLtrMeasParams[measIndex]);
                    mainForm.recChartForm.SetValuesBindingSource(bsLtrMeasPE[measIndex], charts5labels[measIndex].Text);

                    mainForm.recChartForm.Text = charts5labels[measIndex].Text;
                    mainForm.recChartForm.chtLtrCFChart.Titles[0].Text = charts5labels[measIndex].Text;

                    ltrInitPEDiagram(mainForm.recChartForm.chtLtrCFChart);
                    
                    // PE also uses the logarithmic axis but, unlike charts 3 and 4, keeps the
                    // default empty-point style.
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.IsLogarithmic = true;
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.Format = "e0";
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.Interval = 2;
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.IntervalOffset = 0;
                    mainForm.recChartForm.chtLtrCFChart.ChartAreas[0].AxisY2.LabelStyle.IntervalType = DateTimeIntervalType.Auto;
                    
                    

                    if (charts5[measIndex].Series.Count > 1 &&
                        charts5[measIndex].Series[1].Points.Count > 0)
                    {
                        mainForm.recChartForm.Limit = charts5[measIndex].Series[1].Points[0].YValues[0];
                    }

                    setLimitFkt = new SetLimitDelegate(ltrSetPELimit);
                    mainForm.recChartForm.SetLimitDelegate = setLimitFkt;
                    mainForm.recChartForm.Show(mainForm);
                }
            }
        }

        /// <summary>
        /// Redraws the limit as a horizontal line: one point per measured point, at that point's X
        /// converted to an OLE date and at Y equal to limit. For example, three measured points
        /// with limit 40 give three points at Y 40. A limit of 0 leaves the "Limit" series empty,
        /// which removes the line.
        /// </summary>
        private void SetLimit(SeriesCollection series, DataPointListViewModel points, double limit)        
        {
            // A collection with only one series has no limit line yet, so one is created;
            // otherwise the existing "Limit" series is emptied so that old points do not remain.
            if (series.Count == 1)
            {
                AddLimitSeries(series);
            }
            else
            {
                series["Limit"].Points.Clear();
            }

            // The test is an exact comparison with 0, so any non-zero limit, negative ones
            // included, draws a line.
            if (limit != 0)
            {
                foreach (var dp in points)
                {
                    series["Limit"].Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(dp.DataPointX.ToOADate(), limit));
                }
            }
        }

        /// <summary>
        /// Rewrites the measurement file so that its sixth line carries the limit in column
        /// positionForLimit. The first five lines and everything after the sixth line are copied
        /// unchanged into Filepath + "_tmp", which then overwrites the original file and is
        /// deleted.
        /// </summary>
        private void AddLimitToFile(int measindex, double limit, string ifEmptyString, int positionForLimit)
        {
            // Reader and writer both use Encoding.Default, so the copied lines keep the same byte
            // encoding.
            System.IO.StreamReader srfile = new System.IO.StreamReader(mainForm.recordingHandler.GetMeasDataContext(measindex).Filepath, System.Text.Encoding.Default);
            System.IO.StreamWriter swfile = new System.IO.StreamWriter(mainForm.recordingHandler.GetMeasDataContext(measindex).Filepath + "_tmp", false, System.Text.Encoding.Default);
            
            int i;
            string line;

            // Five header lines are passed through as they are; the line read next is the limit
            // row.
            for (i = 0; (i < 5); i++)
            {
                swfile.WriteLine(srfile.ReadLine());
            }

            line = srfile.ReadLine();
            // An empty limit row is replaced by ifEmptyString, which already places the limit in
            // the caller's column.
            if (line.Equals(string.Empty))
            {
                line = ifEmptyString;
            }
            else
            {
                // Only the field at positionForLimit is replaced; every other field is kept and
                // re-terminated with ';'. Example: "Limit:;-60;;" with positionForLimit 2 and
                // limit 35 becomes "Limit:;-60;35;;". If positionForLimit is not below the field
                // count, the row is padded with empty fields up to that column.
                string[] aryLine = line.Split(';');
                // A non-empty line with no ';' splits into a single field and is replaced as a
                // whole by ifEmptyString.
                if (aryLine.Length > 1)
                {
                    line = "";
                    for (int j = 0; (j < Math.Max(aryLine.Length, positionForLimit + 1)); j++)
                    {
                        if (j == positionForLimit)
                        {
                            line = line + limit.ToString() + ";";
                        }
                        else
                        {
                            line = line + (j < aryLine.Length ? aryLine[j] : "") + ";";
                        }
                    }
                }
                else
                {
                    line = ifEmptyString;
                }
            }
            swfile.WriteLine(line);
            // ReadToEnd copies the remainder in one piece, so the lines after the limit row keep
            // their exact text and line breaks.
            swfile.Write(srfile.ReadToEnd());

            // Both streams are closed before the copy, because the original file is overwritten
            // next.
            srfile.Close();
            swfile.Close();

            System.IO.FileInfo fi = new System.IO.FileInfo(mainForm.recordingHandler.GetMeasDataContext(measindex).Filepath + "_tmp");
            // CopyTo with overwrite set to true replaces the original file; the temporary file is
            // then removed.
            if (fi.Exists)
            {
                fi.CopyTo(mainForm.recordingHandler.GetMeasDataContext(measindex).Filepath, true);
                fi.Delete();
            }
        }
        
        /// <summary>
        /// Level limits live in column 1 of the limit row; on an empty row, limit 40 writes
        /// "Limit:;40;". The chart and the context are updated before the file.
        /// </summary>
        public void ltrSetLevelLimit(int measindex, double limit)
        {
            ltrSetLevelLimitPoints(measindex, limit);

            string ifEmptyString = "Limit:;" + limit.ToString() + ";";
            int positionForLimit = 1;
            AddLimitToFile(measindex, limit, ifEmptyString, positionForLimit);
        }

        /// <summary>
        /// Redraws the Level limit line on charts1 for this measurement from PointsMeasLevel, then
        /// passes the same limit to the context's LimitPointsMeasLevel.
        /// </summary>
        public void ltrSetLevelLimitPoints(int measindex, double limit)
        {
            SetLimit(charts1[measindex].Series, mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasLevel, limit);

            mainForm.recordingHandler.GetMeasDataContext(measindex).LimitPointsMeasLevel.UpdateLimitPoints(limit);
        }
      
        public void ltrSetTempLimit(int measindex, double limit)
        {
        }

        public void ltrSetTempLimitPoints(int measindex, double limit)
        {
        }

        /// <summary>
        /// SNMER limits go in column 2; on an empty row, limit 35 writes "Limit:;;35;".
        /// </summary>
        public void ltrSetSNMERLimit(int measindex, double limit)
        {
            ltrSetSNMERLimitPoints(measindex, limit);

            string ifEmptyString = "Limit:;;" + limit.ToString() + ";";
            int positionForLimit = 2;
            AddLimitToFile(measindex, limit, ifEmptyString, positionForLimit);
        }

        public void ltrSetSNMERLimitPoints(int measindex, double limit)
        {
            SetLimit(charts2[measindex].Series, mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasSNMER, limit);

            mainForm.recordingHandler.GetMeasDataContext(measindex).LimitPointsMeasSNMER.UpdateLimitPoints(limit);
        }

        /// <summary>
        /// PreBER limits go in column 3, so on an empty row the value follows "Limit:;;;".
        /// </summary>
        public void ltrSetPreBERLimit(int measindex, double limit)
        {
            ltrSetPreBERLimitPoints(measindex, limit);

            string ifEmptyString = "Limit:;;;" + limit.ToString() + ";";
            int positionForLimit = 3;
            AddLimitToFile(measindex, limit, ifEmptyString, positionForLimit);
        }

        public void ltrSetPreBERLimitPoints(int measindex, double limit)
        {
            SetLimit(charts3[measindex].Series, mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPreBER, limit);

            mainForm.recordingHandler.GetMeasDataContext(measindex).LimitPointsMeasPreBER.UpdateLimitPoints(limit);
        }

        /// <summary>
        /// PostBER's column depends on the mode: column 3 when MeasurementParams.Mode equals
        /// AmaDVBStandard.Values[4], column 4 otherwise.
        /// </summary>
        public void ltrSetPostBERLimit(int measindex, double limit)
        {
            ltrSetPostBERLimitPoints(measindex, limit);

            string ifEmptyString;
            int positionForLimit;

            if (mainForm.recordingHandler.GetMeasDataContext(measindex).MeasurementParams.Mode.Equals(AmaDVBStandard.Values[4]))
            {
                ifEmptyString = "Limit:;;;" + limit.ToString() + ";";
                positionForLimit = 3;
            }
            else
            {
                ifEmptyString = "Limit:;;;;" + limit.ToString() + ";";
                positionForLimit = 4;
            }
            AddLimitToFile(measindex, limit, ifEmptyString, positionForLimit);
        }

        public void ltrSetPostBERLimitPoints(int measindex, double limit)
        {
            SetLimit(charts4[measindex].Series, mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPostBER, limit);

            mainForm.recordingHandler.GetMeasDataContext(measindex).LimitPointsMeasPostBER.UpdateLimitPoints(limit);
        }

        /// <summary>
        /// PE limits go in column 5 when Mode contains the saved form of the resource string for
        /// AmaDVBStandard.Keys[3] or Keys[0], and in column 4 otherwise.
        /// </summary>
        public void ltrSetPELimit(int measindex, double limit)
        {
            ltrSetPELimitPoints(measindex, limit);

            string mode = mainForm.recordingHandler.GetMeasDataContext(measindex).MeasurementParams.Mode;
            string ifEmptyString;
            int positionForLimit;

            if (mode.Contains(AmaDVBStandard.SaveElement(frmMain.m_ResourceManager.GetString(AmaDVBStandard.Keys[3]))) ||
                mode.Contains(AmaDVBStandard.SaveElement(frmMain.m_ResourceManager.GetString(AmaDVBStandard.Keys[0]))))
            {
                ifEmptyString = "Limit:;;;;;" + limit.ToString() + ";";
                positionForLimit = 5;
            }
            else 
            {
                ifEmptyString = "Limit:;;;;" + limit.ToString() + ";";
                positionForLimit = 4;
            }
            AddLimitToFile(measindex, limit, ifEmptyString, positionForLimit);
        }

        public void ltrSetPELimitPoints(int measindex, double limit)
        {
            SetLimit(charts5[measindex].Series, mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPE, limit);

            mainForm.recordingHandler.GetMeasDataContext(measindex).LimitPointsMeasPE.UpdateLimitPoints(limit);
        }

        /// <summary>
        /// Adds one point, the last entry in limitPoints, to the "Limit" series, creating the
        /// series first if it is missing. Called after each new limit point, it extends the line
        /// step by step, while SetLimit redraws it in full.
        /// </summary>
        public void AddLimitPoint(SeriesCollection series, DataLimitPointListViewModel limitPoints)
        {
            if (series.Count == 1)
            {
                AddLimitSeries(series);
            }

            // An empty list, or a last entry whose Y is 0, adds nothing; this matches SetLimit,
            // where 0 means no limit.
            if (limitPoints.Count > 0 && limitPoints[limitPoints.Count - 1].DataPointY != 0)
            {
                series["Limit"].Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(limitPoints[limitPoints.Count - 1].DataPointX.ToOADate(), limitPoints[limitPoints.Count - 1].DataPointY));
            }
        }

        /// <summary>
        /// Creates the red line "Limit", 2 pixels wide, on the secondary Y axis, the AxisY2 whose
        /// scale the click handler sets. Because it is added when only one series exists, it
        /// becomes Series[1], the series the click handler reads its limit from.
        /// </summary>
        private static void AddLimitSeries(SeriesCollection series)
        {
            series.Add("Limit");
            series["Limit"].YAxisType = AxisType.Secondary;
            series["Limit"].ChartType = SeriesChartType.Line;
            series["Limit"].BorderWidth = 2;
            series["Limit"].Color = Color.Red;
        }
    }
}
