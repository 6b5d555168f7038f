/*
 * Refreshes and lays out the per-measurement chart panels of a recording view. Every method takes
 * a measurement index that selects one entry from parallel arrays of binding sources, charts and
 * panels, and reads that index's data context from the main form's recording handler.
 * ltrUpdateCharts appends only the newest sample once more than two level points exist and
 * otherwise rebinds whole charts, while ltrUpdateBinding always rebinds. pnlLtrChartsUpdate gives
 * the five charts and a wildcard chart area one shared inner plot rectangle, and stores its size
 * in the data context so the next call can skip the work. ltrHideChartsTabsContents renames a tab
 * and collapses and hides that measurement's chart rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using solnelio;
using solnelio.Recording;

namespace solnelio.SNMPManager
{
    internal partial class RecordingView
    {
        /// <summary>
        /// Incremental refresh for one measurement: rebuilds all bindings while the level list is
        /// short, then adds one point per chart per call. The SNMER, BER and PE charts follow the
        /// level list's length, because their points are read at the level list's last index.
        /// </summary>
        internal void ltrUpdateCharts(int measindex)
        {
            try
            {
                // Index of the newest level point, reused to read every other point list and limit
                // list, so those lists must hold at least pos + 1 entries. Any resulting index
                // exception is caught below and shown to the user.
                int pos;

                pos = mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasLevel.Count - 1;

                // With zero, one or two level points the charts are rebuilt from their sources by
                // resetting bindings and calling DataBind. For example, with a Count of 2 this
                // branch runs; with a Count of 3, pos is 2 and the append branch adds only the
                // third point.
                if (mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasLevel.Count <= 2)
                {
                    bsLtrMeasParams[measindex].ResetBindings(false);
                    bsLtrMeasLevel[measindex].ResetBindings(false);
                    bsLtrMeasLevelLimit[measindex].ResetBindings(false);
                    charts1[measindex].DataBind();
                    bsLtrMeasLevelCurrVal[measindex].ResetBindings(false);
                    // Each further chart is rebound only when its point list is non-empty, so a
                    // measurement that delivers no SNMER values leaves that chart untouched.
                    if (mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasSNMER.Count > 0)
                    {
                        bsLtrMeasSNMER[measindex].ResetBindings(false);
                        bsLtrMeasSNMERLimit[measindex].ResetBindings(false);
                        charts2[measindex].DataBind();
                        bsLtrMeasSNMERCurrVal[measindex].ResetBindings(false);
                    }
                    if (mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPreBER.Count > 0)
                    {
                        // The BER series and their limit lines are rebound only once the data
                        // context reports a locked value. The current-value binding below is still
                        // reset, so the numeric display updates even without a lock.
                        if (mainForm.recordingHandler.GetMeasDataContext(measindex).AtLeastOneLockedValue)
                        {
                            bsLtrMeasPreBER[measindex].ResetBindings(false);
                            bsLtrMeasPreBERLimit[measindex].ResetBindings(false);
                            charts3[measindex].DataBind();
                        }

                        bsLtrMeasPreBERCurrVal[measindex].ResetBindings(false);
                    }
                    if (mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPostBER.Count > 0)
                    {
                        if (mainForm.recordingHandler.GetMeasDataContext(measindex).AtLeastOneLockedValue)
                        {
                            bsLtrMeasPostBER[measindex].ResetBindings(false);
                            bsLtrMeasPostBERLimit[measindex].ResetBindings(false);
                            charts4[measindex].DataBind();
                        }

                        bsLtrMeasPostBERCurrVal[measindex].ResetBindings(false);
                    }
                    if (mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPE.Count > 0)
                    {
                        bsLtrMeasPE[measindex].ResetBindings(false);
                        bsLtrMeasPELimit[measindex].ResetBindings(false);
                        charts5[measindex].DataBind();
                        bsLtrMeasPECurrVal[measindex].ResetBindings(false);
                    }
                }
                else if (mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasLevel.Count > 2)
                {
                    // Series 0 holds the measured values. Series 1 holds the limit line and only
                    // gets a point when the chart actually has a second series.
                    charts1[measindex].Series[0].Points.AddXY(mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasLevel[pos].DataPointX, mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasLevel[pos].DataPointY);
                    if (charts1[measindex].Series.Count > 1)
                        charts1[measindex].Series[1].Points.AddXY(mainForm.recordingHandler.GetMeasDataContext(measindex).LimitPointsMeasLevel[pos].DataPointX, mainForm.recordingHandler.GetMeasDataContext(measindex).LimitPointsMeasLevel[pos].DataPointY);
                    bsLtrMeasLevelCurrVal[measindex].ResetBindings(false);
                    // Here the other lists need more than two points, whereas the rebind path
                    // above only needs one, so a list that starts later is rebound in full until
                    // it catches up.
                    if (mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasSNMER.Count > 2)
                    {
                        charts2[measindex].Series[0].Points.AddXY(mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasSNMER[pos].DataPointX, mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasSNMER[pos].DataPointY);
                        if (charts2[measindex].Series.Count > 1)
                            charts2[measindex].Series[1].Points.AddXY(mainForm.recordingHandler.GetMeasDataContext(measindex).LimitPointsMeasSNMER[pos].DataPointX, mainForm.recordingHandler.GetMeasDataContext(measindex).LimitPointsMeasSNMER[pos].DataPointY);
                        bsLtrMeasSNMERCurrVal[measindex].ResetBindings(false);
                    }
                    if (mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPreBER.Count > 2)
                    {
                        // As in the rebind path, BER points are appended only after a locked value
                        // exists, while the current-value binding is refreshed either way.
                        if (mainForm.recordingHandler.GetMeasDataContext(measindex).AtLeastOneLockedValue)
                        {
                            charts3[measindex].Series[0].Points.AddXY(mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPreBER[pos].DataPointX, mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPreBER[pos].DataPointY);
                            if (charts3[measindex].Series.Count > 1)
                                charts3[measindex].Series[1].Points.AddXY(mainForm.recordingHandler.GetMeasDataContext(measindex).LimitPointsMeasPreBER[pos].DataPointX, mainForm.recordingHandler.GetMeasDataContext(measindex).LimitPointsMeasPreBER[pos].DataPointY);
                        }
                        bsLtrMeasPreBERCurrVal[measindex].ResetBindings(false);
                    }
                    if (mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPostBER.Count > 2)
                    {
                        if (mainForm.recordingHandler.GetMeasDataContext(measindex).AtLeastOneLockedValue)
                        {
                            charts4[measindex].Series[0].Points.AddXY(mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPostBER[pos].DataPointX, mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPostBER[pos].DataPointY);
                            if (charts4[measindex].Series.Count > 1)
                                charts4[measindex].Series[1].Points.AddXY(mainForm.recordingHandler.GetMeasDataContext(measindex).LimitPointsMeasPostBER[pos].DataPointX, mainForm.recordingHandler.GetMeasDataContext(measindex).LimitPointsMeasPostBER[pos].DataPointY);
                        }
                        bsLtrMeasPostBERCurrVal[measindex].ResetBindings(false);
                    }
                    if (mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPE.Count > 2)
                    {
                        charts5[measindex].Series[0].Points.AddXY(mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPE[pos].DataPointX, mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPE[pos].DataPointY);
                        if (charts5[measindex].Series.Count > 1)
                            charts5[measindex].Series[1].Points.AddXY(mainForm.recordingHandler.GetMeasDataContext(measindex).LimitPointsMeasPE[pos].DataPointX, mainForm.recordingHandler.GetMeasDataContext(measindex).LimitPointsMeasPE[pos].DataPointY);
                        bsLtrMeasPECurrVal[measindex].ResetBindings(false);
                    }
                }
            }
            catch (Exception exception) { mainForm.showError(exception.Message, "Error Updating Binding"); }
        }

        /// <summary>
        /// Full rebind of every chart for one measurement, regardless of how many points exist. The
        /// level chart is always rebound. Each other chart is rebound only when its list has points
        /// and the data context's IsAtLeastOneNotNAN check passes for that list, so a list with no
        /// usable value leaves its chart as it was.
        /// </summary>
        internal void ltrUpdateBinding(int measindex)
        {
            try
            {
                int _nDps = mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasLevel.Count;
                bsLtrMeasParams[measindex].ResetBindings(false);
                bsLtrMeasLevel[measindex].ResetBindings(false);
                bsLtrMeasLevelLimit[measindex].ResetBindings(false);
                charts1[measindex].DataBind();
                bsLtrMeasLevelCurrVal[measindex].ResetBindings(false);

                if (mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasSNMER.Count > 0 &&
                    mainForm.recordingHandler.GetMeasDataContext(measindex).IsAtLeastOneNotNAN(mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasSNMER))
                {
                    bsLtrMeasSNMER[measindex].ResetBindings(false);
                    bsLtrMeasSNMERLimit[measindex].ResetBindings(false);
                    charts2[measindex].DataBind();
                    bsLtrMeasSNMERCurrVal[measindex].ResetBindings(false);
                }
                if (mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPreBER.Count > 0 &&
                    mainForm.recordingHandler.GetMeasDataContext(measindex).IsAtLeastOneNotNAN(mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPreBER))
                {
                    bsLtrMeasPreBER[measindex].ResetBindings(false);
                    bsLtrMeasPreBERLimit[measindex].ResetBindings(false);
                    charts3[measindex].DataBind();
                    bsLtrMeasPreBERCurrVal[measindex].ResetBindings(false);
                }
                if (mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPostBER.Count > 0 &&
                    mainForm.recordingHandler.GetMeasDataContext(measindex).IsAtLeastOneNotNAN(mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPostBER))
                {
                    bsLtrMeasPostBER[measindex].ResetBindings(false);
                    bsLtrMeasPostBERLimit[measindex].ResetBindings(false);
                    charts4[measindex].DataBind();
                    bsLtrMeasPostBERCurrVal[measindex].ResetBindings(false);
                }
                if (mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPE.Count > 0 &&
                    mainForm.recordingHandler.GetMeasDataContext(measindex).IsAtLeastOneNotNAN(mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPE))
                {
                    bsLtrMeasPE[measindex].ResetBindings(false);
                    bsLtrMeasPELimit[measindex].ResetBindings(false);
                    charts5[measindex].DataBind();
                    bsLtrMeasPECurrVal[measindex].ResetBindings(false);
                }
            }
            catch (Exception exception) { mainForm.showError(exception.Message, "Error Updating Binding"); }
        }

        /// <summary>
        /// Aligns the inner plot areas of the five charts for one measurement so their plots share
        /// one position and size. Inner plot values are percentages of each chart area, as the
        /// chart library defines them.
        /// </summary>
        internal void pnlLtrChartsUpdate(int measindex)
        {
            // Accumulators start at neutral values for max and min. Y starts at 15, so the shared
            // top offset is never less than 15.
            float maxi = 0;
            float min = float.MaxValue;
            float minHeight = float.MaxValue;
            float y = 15;
            float x = 0;
            float minx = float.MaxValue;
            Chart chart = null;

            // Recalculation runs only when charts1 has been laid out (non-zero width) and both its
            // current height and width differ from the stored normal size. If either one matches
            // the stored value, the layout step is skipped. Because charts1 must have a non-zero
            // width here, at least one chart feeds the accumulators, so min and minHeight never
            // stay at float.MaxValue.
            if (charts1[measindex].ChartAreas[0].InnerPlotPosition.Width != 0 &&
                mainForm.recordingHandler.GetMeasDataContext(measindex).NormalChartHeight != charts1[measindex].ChartAreas[0].InnerPlotPosition.Height &&
                mainForm.recordingHandler.GetMeasDataContext(measindex).NormalChartWidth != charts1[measindex].ChartAreas[0].InnerPlotPosition.Width)
            {
                // Visits the five charts in a fixed order; the switch maps the loop counter to the
                // matching chart array.
                for (int k = 0; k < 5; k++)
                {
                    switch (k)
                    {
                        case 0:
                            chart = charts1[measindex];
                            break;
                        case 1:
                            chart = charts2[measindex];
                            break;
                        case 2:
                            chart = charts3[measindex];
                            break;
                        case 3:
                            chart = charts4[measindex];
                            break;
                        case 4:
                            chart = charts5[measindex];
                            break;
                    }

                    // Charts that have not been laid out yet report a width of 0 and are left out,
                    // so they do not drag the minimum width to zero.
                    if (chart.ChartAreas[0].InnerPlotPosition.Width != 0)
                    {
                        maxi = Math.Max(maxi, chart.ChartAreas[0].InnerPlotPosition.Width);
                        min = Math.Min(min, chart.ChartAreas[0].InnerPlotPosition.Width);
                        minHeight = Math.Min(minHeight, chart.ChartAreas[0].InnerPlotPosition.Height);
                        y = Math.Max(y, chart.ChartAreas[0].InnerPlotPosition.Y);
                        x = Math.Max(x, chart.ChartAreas[0].InnerPlotPosition.X);
                        minx = Math.Min(minx, chart.ChartAreas[0].InnerPlotPosition.X);
                    }
                }
                // Width is the midpoint of the widest and narrowest plots; height is the smallest;
                // X and Y are the largest offsets. Example: widths 80 and 70 give 75, heights 60
                // and 58 give 58, X values 10 and 12 give 12, and Y values 5 and 8 give 15 because
                // of the starting value.
                float avg = (maxi + min) / 2;
                // The same rectangle is written to every chart, so their plot areas line up with
                // each other.
                charts1[measindex].ChartAreas[0].InnerPlotPosition.Width = avg;
                charts1[measindex].ChartAreas[0].InnerPlotPosition.Height = minHeight;
                charts1[measindex].ChartAreas[0].InnerPlotPosition.X = x;
                charts1[measindex].ChartAreas[0].InnerPlotPosition.Y = y;

                charts2[measindex].ChartAreas[0].InnerPlotPosition.Width = avg;
                charts2[measindex].ChartAreas[0].InnerPlotPosition.Height = minHeight;
                charts2[measindex].ChartAreas[0].InnerPlotPosition.X = x;
                charts2[measindex].ChartAreas[0].InnerPlotPosition.Y = y;

                charts3[measindex].ChartAreas[0].InnerPlotPosition.Width = avg;
                charts3[measindex].ChartAreas[0].InnerPlotPosition.Height = minHeight;
                charts3[measindex].ChartAreas[0].InnerPlotPosition.X = x;
                charts3[measindex].ChartAreas[0].InnerPlotPosition.Y = y;

                charts4[measindex].ChartAreas[0].InnerPlotPosition.Width = avg;
                charts4[measindex].ChartAreas[0].InnerPlotPosition.Height = minHeight;
                charts4[measindex].ChartAreas[0].InnerPlotPosition.X = x;
                charts4[measindex].ChartAreas[0].InnerPlotPosition.Y = y;

                charts5[measindex].ChartAreas[0].InnerPlotPosition.Width = avg;
                charts5[measindex].ChartAreas[0].InnerPlotPosition.Height = minHeight;
                charts5[measindex].ChartAreas[0].InnerPlotPosition.X = x;
                charts5[measindex].ChartAreas[0].InnerPlotPosition.Y = y;

                // The wildcard chart area gets the same rectangle, and its values are the ones
                // saved below.
                chartAreaWildcards[measindex].InnerPlotPosition.Width = avg;
                chartAreaWildcards[measindex].InnerPlotPosition.Height = minHeight;
                chartAreaWildcards[measindex].InnerPlotPosition.X = x;
                chartAreaWildcards[measindex].InnerPlotPosition.Y = y;

                // The small height is 90 percent of the shared height, so 58 gives 52.2. The
                // normal height and width are saved so the guard above skips recalculation until
                // the plot size changes again.
                mainForm.recordingHandler.GetMeasDataContext(measindex).SmallChartHeight = chartAreaWildcards[measindex].InnerPlotPosition.Height * 0.9f;
                mainForm.recordingHandler.GetMeasDataContext(measindex).NormalChartHeight = chartAreaWildcards[measindex].InnerPlotPosition.Height;
                mainForm.recordingHandler.GetMeasDataContext(measindex).NormalChartWidth = chartAreaWildcards[measindex].InnerPlotPosition.Width;
            }
            // Runs whether or not the layout was recalculated: it requests a scroll to the newest
            // data and resets the cursor text position to the origin.
            mainForm.recordingHandler.GetMeasDataContext(measindex).DoScrollToTheVeryRight = true;
            mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorXTextPosition = new PointF();
        }

        /// <summary>
        /// Hides the chart content for one measurement. The tab for a measurement sits at measindex
        /// + 1, so index 0 maps to tab page 1, titled "Log1". Nothing happens when that tab would
        /// lie beyond the last page.
        /// </summary>
        internal void ltrHideChartsTabsContents(int measindex)
        {
            if (measindex < mainForm.tbcLongtermRecording.TabPages.Count - 1)
            {
                mainForm.tbcLongtermRecording.TabPages[measindex + 1].Text = "Log" + (measindex + 1).ToString();
                // Row heights 2 to 5 of the measurement's layout panel are set to 0, and all five
                // chart panels are made invisible.
                chartspanels[measindex].RowStyles[2].Height = 0;
                chartspanels[measindex].RowStyles[3].Height = 0;
                chartspanels[measindex].RowStyles[4].Height = 0;
                chartspanels[measindex].RowStyles[5].Height = 0;
                charts1panels[measindex].Visible = false;
                charts2panels[measindex].Visible = false;
                charts3panels[measindex].Visible = false;
                charts4panels[measindex].Visible = false;
                charts5panels[measindex].Visible = false;
            }
        }
    }
}
