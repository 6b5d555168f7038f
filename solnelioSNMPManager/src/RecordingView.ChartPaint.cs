/*
 * Keeps a group of up to five charts per measurement in step and paints a time-and-value label at
 * the shared X cursor. State shared between charts lives in the measurement data context from
 * mainForm.recordingHandler, looked up by measindex: the cursor position, a zoom counter, and the
 * cached label position. Each chart's PostPaint handler passes a fixed integer (0 to 4) into
 * ltrChartsPostPaint, which picks that chart's point list, snaps the cursor to the nearest point
 * and draws the label. The remaining handlers colour a grid cell and a button, record the selected
 * tab, and collect one tab's charts for printing.
 */
using solnelio.Recording;
using solnelio.SNMPManager;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace solnelio.SNMPManager {
    internal partial class RecordingView {

        #region Methods

        /// <summary>
        /// Copies the stored cursor position onto the wildcard area and chart 1 unconditionally,
        /// and onto charts 2 to 5 only while they are visible; a stored position of 0 leaves every
        /// cursor unchanged.
        /// </summary>
        internal void ltrUpdateCursors(int measindex) {
            if (mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorPosition != 0) {
                chartAreaWildcards[measindex].CursorX.Position = mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorPosition;

                charts1[measindex].ChartAreas[0].CursorX.Position = mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorPosition;
                if (charts2[measindex].Visible) {
                    charts2[measindex].ChartAreas[0].CursorX.Position = mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorPosition;
                }
                if (charts3[measindex].Visible) {
                    charts3[measindex].ChartAreas[0].CursorX.Position = mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorPosition;
                }
                if (charts4[measindex].Visible) {
                    charts4[measindex].ChartAreas[0].CursorX.Position = mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorPosition;
                }
                if (charts5[measindex].Visible) {
                    charts5[measindex].ChartAreas[0].CursorX.Position = mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorPosition;
                }
            }
        }

        /// <summary>
        /// ZoomCounter goes up on every call, even when the height is already small, so it counts
        /// nested zooms that ltrResetChartHeight must undo one by one; the heights are written only
        /// when the wildcard area's height differs.
        /// </summary>
        internal void ltrSetSmallerChartHeight(int measindex) {
            float chartheight = mainForm.recordingHandler.GetMeasDataContext(measindex).SmallChartHeight;
            mainForm.recordingHandler.GetMeasDataContext(measindex).ZoomCounter += 1;
            if (chartAreaWildcards[measindex].InnerPlotPosition.Height != chartheight) {
                chartAreaWildcards[measindex].InnerPlotPosition.Height = chartheight;
                charts1[measindex].ChartAreas[0].InnerPlotPosition.Height = chartheight;
                if (charts2[measindex].Visible) {
                    charts2[measindex].ChartAreas[0].InnerPlotPosition.Height = chartheight;
                }
                if (charts3[measindex].Visible) {
                    charts3[measindex].ChartAreas[0].InnerPlotPosition.Height = chartheight;
                }
                if (charts4[measindex].Visible) {
                    charts4[measindex].ChartAreas[0].InnerPlotPosition.Height = chartheight;
                }
                if (charts5[measindex].Visible) {
                    charts5[measindex].ChartAreas[0].InnerPlotPosition.Height = chartheight;
                }
            }
        }

        /// <summary>
        /// Decrements ZoomCounter and restores the normal height only once the counter reaches 0 or
        /// below. For example, two shrink calls leave the counter at 2; the first reset brings it
        /// to 1 and keeps the small height, and the second brings it to 0 and restores it. Any
        /// exception is shown in a message box.
        /// </summary>
        internal void ltrResetChartHeight(int measindex) {
            try {
                float chartheight = mainForm.recordingHandler.GetMeasDataContext(measindex).NormalChartHeight;
                mainForm.recordingHandler.GetMeasDataContext(measindex).ZoomCounter -= 1;
                if ((chartAreaWildcards[measindex].InnerPlotPosition.Height != chartheight) && (mainForm.recordingHandler.GetMeasDataContext(measindex).ZoomCounter <= 0)) {
                    chartAreaWildcards[measindex].InnerPlotPosition.Height = chartheight;
                    charts1[measindex].ChartAreas[0].InnerPlotPosition.Height = chartheight;
                    if (charts2[measindex].Visible) {
                        charts2[measindex].ChartAreas[0].InnerPlotPosition.Height = chartheight;
                    }
                    if (charts3[measindex].Visible) {
                        charts3[measindex].ChartAreas[0].InnerPlotPosition.Height = chartheight;
                    }
                    if (charts4[measindex].Visible) {
                        charts4[measindex].ChartAreas[0].InnerPlotPosition.Height = chartheight;
                    }
                    if (charts5[measindex].Visible) {
                        charts5[measindex].ChartAreas[0].InnerPlotPosition.Height = chartheight;
                    }
                }
            }
            catch (Exception exc) {
                MessageBox.Show(exc.Message, "Error Reseting Chart Height");
            }
        }

        /// <summary>
        /// A measindex of -1 means there is no measurement, so nothing happens. Setting
        /// CurrentCursorXTextPosition to an empty PointF makes the next paint recompute the label
        /// position, because ltrChartsPostPaint checks IsEmpty.
        /// </summary>
        internal void chtLtrChart1_AxisScrollBarClicked(object sender, ScrollBarEventArgs e, int measindex) {
            if (measindex != -1) {
                if (e.ButtonType == ScrollBarButtonType.ZoomReset) {
                    ltrResetChartHeight(measindex);
                }
                mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorXTextPosition = new PointF();
                ltrUpdateCursors(measindex);
                ltrInvalidateAllCharts(measindex);
            }
        }

        /// <summary>
        /// Here sender is not a control but a boxed chart number from 0 to 4. It selects the point
        /// list and the number format. Only Series elements get the cursor label; other elements go
        /// to the else branch.
        /// </summary>
        internal void ltrChartsPostPaint(object sender, ChartPaintEventArgs e, int measindex) {
            if (measindex != -1) {
                if (e.ChartElement is Series) {
                    PointF tempRelativeOffset = PointF.Empty;
                    try {
                        // Compares the string form with NaN's string form, so no label is drawn
                        // while the cursor has no position.
                        if (e.Chart.ChartAreas[0].CursorX.Position.ToString() != double.NaN.ToString()) {
                            DataPointListViewModel recDataSource =
                                    new DataPointListViewModel();
                            // "g" is general numeric formatting; the two BER charts (2 and 3)
                            // switch to "e2", which is scientific notation with two decimals.
                            string format = "g";
                            switch ((int)sender) {
                                case 0:
                                    recDataSource = mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasLevel;
                                    break;
                                case 1:
                                    recDataSource = mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasSNMER;
                                    break;
                                case 2:
                                    recDataSource = mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPreBER;
                                    format = "e2";
                                    break;
                                case 3:
                                    recDataSource = mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPostBER;
                                    format = "e2";
                                    break;
                                case 4:
                                    recDataSource = mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPE;
                                    break;
                            }
                            // When not printing, a cursor that differs from the shared position is
                            // refreshed before it is read.
                            if (!mainForm.recordingHandler.IsPrinting) {
                                if (mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorPosition != e.Chart.ChartAreas[0].CursorX.Position) {
                                    e.Chart.UpdateCursor();
                                }
                            }
                            double cursorposition = e.Chart.ChartAreas[0].CursorX.Position;
                            int indx = -1;
                            // OLE Automation dates count days, so rounding to two decimals groups
                            // points into buckets of 0.01 day (14.4 minutes). Only points in the
                            // cursor's bucket match, and the nearest comes first. With a cursor at
                            // 45000.123, a point at 45000.118 rounds to 45000.12 and matches, but
                            // one at 45000.126 rounds to 45000.13 and does not.
                            var items = from point in recDataSource
                                        where (Math.Round(point.DataPointX.ToOADate(), 2, MidpointRounding.AwayFromZero) == Math.Round(cursorposition, 2, MidpointRounding.AwayFromZero))
                                        orderby Math.Abs(point.DataPointX.ToOADate() - cursorposition)
                                        select point;
                            // Only the first (closest) match is used; indx stays -1 when no point
                            // shares the cursor's bucket.
                            foreach (var item in items)
                            {
                                indx = recDataSource.IndexOf(item);
                                break;
                            }
                            // Snaps the cursor onto the matched point's X value so the label and
                            // cursor line sit on a real sample.
                            if ((indx < recDataSource.Count) && (indx != -1)) {
                                e.Chart.ChartAreas[0].CursorX.SetCursorPosition(recDataSource[indx].DataPointX.ToOADate());
                            }

                            if (!mainForm.recordingHandler.IsPrinting) {
                                if (mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorPosition != cursorposition) {
                                    e.Chart.UpdateCursor();
                                }
                            }
                            // Re-reads the position after the snap and stores it in the shared
                            // context; ltrUpdateCursors then moves the other charts' cursors to
                            // it.
                            cursorposition = e.Chart.ChartAreas[0].CursorX.Position;
                            mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorPosition = cursorposition;

                            string text;
                            if (indx != -1) {
                                string tempString2;
                                // On chart 4 a Y value of exactly 0.1 is shown as zero in the
                                // chosen format.
                                if (((int)sender == 4) && (recDataSource[indx].DataPointY == 0.1)) {
                                    tempString2 = String.Format("{0:" + format + "}", 0d);
                                }
                                else {
                                    tempString2 = String.Format("{0:" + format + "}", recDataSource[indx].DataPointY);
                                }
                                // For the level chart only, a state point at the same index with Y
                                // equal to 0.0 appends ", UNLK". The count checks keep indx inside
                                // the state list, which may be shorter than the level list.
                                if ((int)sender == 0 && mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasState.Count > 0 && mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasState.Count > indx && mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasState[indx].DataPointY == 0.0) {
                                    text = recDataSource[indx].DataPointX.ToLongTimeString() + " : " + tempString2 + ", UNLK";
                                }
                                else {
                                    text = recDataSource[indx].DataPointX.ToLongTimeString() + " : " + tempString2;
                                }
                            }
                            else {
                                // With no matching point the label is a single space, so the later
                                // measuring and drawing still get a non-empty string.
                                text = " ";
                            }
                            // When no series font is set, size stays zero and nothing is measured
                            // or drawn.
                            SizeF size = new SizeF();
                            Font CurrentSeriesFont = mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentSeriesFont;
                            if (CurrentSeriesFont != null) {
                                size = e.ChartGraphics.Graphics.MeasureString(text, CurrentSeriesFont);
                            }
                            // X is the cursor's relative position on the axis; Y is a small value
                            // based on the chart height. GetAbsolutePoint converts both to pixel
                            // coordinates.
                            tempRelativeOffset.X = (float)e.ChartGraphics.GetPositionFromAxis(e.Chart.ChartAreas[0].Name, AxisName.X, cursorposition);
                            tempRelativeOffset.Y = e.Chart.Height * 0.005f;
                            tempRelativeOffset = e.ChartGraphics.GetAbsolutePoint(tempRelativeOffset);
                            // Chart.Tag keeps the label X from the previous paint as a string;
                            // comparing against it decides whether the cached label position can
                            // be reused. The area Tag receives the inner plot's pixel size, and
                            // InnerPlotPosition.Tag receives its pixel top.
                            object previousTag = e.Chart.Tag;
                            e.Chart.Tag = tempRelativeOffset.X.ToString();
                            if (e.Chart.ChartAreas.Count > 0) {
                                e.Chart.ChartAreas[0].Tag = e.ChartGraphics.GetAbsoluteSize(e.Chart.ChartAreas[0].InnerPlotPosition.Size);
                                e.Chart.ChartAreas[0].InnerPlotPosition.Tag = e.ChartGraphics.GetAbsoluteRectangle(e.Chart.ChartAreas[0].InnerPlotPosition.ToRectangleF()).Y;
                            }
                            // The position is recomputed when none is cached, when printing, on
                            // the first paint, or when the cursor's pixel X moved; otherwise the
                            // cached position is reused so the label does not jitter.
                            if (mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorXTextPosition.IsEmpty || mainForm.recordingHandler.IsPrinting || previousTag == null || !previousTag.ToString().Equals(tempRelativeOffset.X.ToString())) {
                                // Centres the label on the cursor, then clamps it between the
                                // first point's X and the last point's X minus the label width.
                                // For example, with the cursor at 300 px and a width of 80, X
                                // becomes 260; if the last point is at 320 px, then min(260, 240)
                                // gives 240.
                                tempRelativeOffset.X -= (size.Width / 2.0f);
                                PointF tempPoint = new PointF();
                                if (recDataSource.Count > 0) {
                                    tempPoint = new PointF((float)e.ChartGraphics.GetPositionFromAxis(e.Chart.ChartAreas[0].Name, AxisName.X, recDataSource[0].DataPointX.ToOADate()), 0.0f);
                                }
                                tempPoint = e.ChartGraphics.GetAbsolutePoint(tempPoint);
                                tempRelativeOffset.X = Math.Max(tempRelativeOffset.X, tempPoint.X);
                                tempPoint = new PointF();
                                // With fewer than two points, the upper bound comes from an empty
                                // PointF converted to absolute coordinates.
                                if (recDataSource.Count > 1) {
                                    tempPoint = new PointF((float)e.ChartGraphics.GetPositionFromAxis(e.Chart.ChartAreas[0].Name, AxisName.X, recDataSource[recDataSource.Count - 1].DataPointX.ToOADate()), 0.0f);
                                }
                                tempPoint = e.ChartGraphics.GetAbsolutePoint(tempPoint);
                                tempRelativeOffset.X = Math.Min(tempRelativeOffset.X, tempPoint.X - size.Width);
                                mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorXTextPosition = tempRelativeOffset;
                            }
                            else {
                                tempRelativeOffset = mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorXTextPosition;
                            }
                            // A negative X means the label cannot fit, so it is pinned to 0 and
                            // blanked.
                            if (tempRelativeOffset.X < 0) {
                                tempRelativeOffset.X = 0;
                                text = " ";
                            }
                            if (CurrentSeriesFont != null) {
                                e.ChartGraphics.Graphics.DrawString(text, CurrentSeriesFont, Brushes.Black, tempRelativeOffset);
                            }
                        }
                    }
                    catch (Exception exc) {
                        MessageBox.Show(exc.Message, "Error Painting Charts");
                    }
                }
                else {
                    // For non-series elements, only the chart whose number equals HighestChartIndx
                    // can trigger a redraw of all charts. It does so when chart 1 is not zoomed,
                    // there are more than two level points, and the wildcard area's X axis is a
                    // different object from chart 1's.
                    if (((int)sender == mainForm.recordingHandler.GetMeasDataContext(measindex).HighestChartIndx) && (charts1[measindex].ChartAreas[0].AxisX.ScaleView.IsZoomed == false) && (mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasLevel.Count > 2) && (chartAreaWildcards[measindex].AxisX != charts1[measindex].ChartAreas[0].AxisX)) {
                        ltrInvalidateAllCharts(measindex);
                    }
                }
            }
        }

        /// <summary>
        /// Each chart's handler passes its fixed number into ltrChartsPostPaint; the handler for
        /// chart 1b draws nothing.
        /// </summary>
        internal void chtLtrChart1_PostPaint(object sender, ChartPaintEventArgs e, int measindex) {
            ltrChartsPostPaint((object)0, e, measindex);
        }
        internal void chtLtrChart1b_PostPaint(object sender, ChartPaintEventArgs e, int measindex) {
        }
        internal void chtLtrChart2_PostPaint(object sender, ChartPaintEventArgs e, int measindex) {
            // After chart 2 paints, chart 1's areas are invalidated, so chart 1 repaints with the
            // updated shared cursor.
            ltrChartsPostPaint((object)1, e, measindex);
            charts1[measindex].ChartAreas.Invalidate();
        }
        internal void chtLtrChart3_PostPaint(object sender, ChartPaintEventArgs e, int measindex) {
            ltrChartsPostPaint((object)2, e, measindex);
        }
        internal void chtLtrChart4_PostPaint(object sender, ChartPaintEventArgs e, int measindex) {
            ltrChartsPostPaint((object)3, e, measindex);
        }
        internal void chtLtrChart5_PostPaint(object sender, ChartPaintEventArgs e, int measindex) {
            ltrChartsPostPaint((object)4, e, measindex);
        }
        /// <summary>
        /// Updates the scrollbar positions before chart 1 paints.
        /// </summary>
        internal void chtLtrChart1_PrePaint(object sender, ChartPaintEventArgs e, int measindex) {
            ltrUpdateScrollbarPositions(measindex);
        }

        /// <summary>
        /// Reacts only to formatting events for column 1, but always restyles row 0, cell 1. The
        /// text "UNLK" turns it red, and any other value restores the row's inherited colour. A
        /// null cell value throws, and the catch reports it through showInfo.
        /// </summary>
        internal void gdvLtrTabMeasParams_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            try {
                if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0) && (e.ColumnIndex == 1) && (sender is DataGridView)) {
                    DataGridView dgv = (DataGridView)sender;
                    if ((dgv.Rows.Count > 0) && (dgv.Rows[0].Cells.Count > 1))
                    {
                        if (dgv.Rows[0].Cells[1].Value.ToString().Equals("UNLK"))
                        {
                            dgv.Rows[0].Cells[1].Style.BackColor = Color.Red;
                        }
                        else if (e.CellStyle.BackColor != dgv.Rows[0].InheritedStyle.BackColor)
                        {
                            dgv.Rows[0].Cells[1].Style.BackColor = dgv.Rows[0].InheritedStyle.BackColor;
                        }
                    }
                }
            }

            catch (OverflowException oe)
            {
                mainForm.showInfo(oe.Message, "Overflow error during state check");
            }
            catch (Exception exc) {
                mainForm.showInfo(exc.Message, "Error during state check");
            }
        }

        /// <summary>
        /// A disabled button gets a darker grey background and an enabled one a lighter grey-blue.
        /// </summary>
        internal void btLtrCheckRecall_EnabledChanged(object sender, System.EventArgs e) {
            if (sender is System.Windows.Forms.Button) {
                System.Windows.Forms.Button bt = (System.Windows.Forms.Button)sender;
                if (!bt.Enabled) {
                    bt.BackColor = System.Drawing.Color.FromArgb(190, 202, 202);
                }
                else {
                    bt.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
                }
            }
        }

        /// <summary>
        /// Stores the selected tab index; InitializePrint reads it to pick which measurement's
        /// charts to print.
        /// </summary>
        internal void tbcLongtermRecording_Selected(object sender, TabControlEventArgs e) {
            mainForm.recordingHandler.RecDataContext.CurrentSelectedTabIndex = e.TabPageIndex;
        }

        /// <summary>
        /// Tab 0 has no chart set, because the chart arrays are indexed by tab index minus 1. So
        /// printing from tab 0 first switches to the first log tab and index 1. The five charts of
        /// that measurement are then handed to the recording handler.
        /// </summary>
        internal void InitializePrint() {
            if (mainForm.recordingHandler.RecDataContext.CurrentSelectedTabIndex == 0) {
                mainForm.tbcLongtermRecording.SelectedTab = mainForm.tbpLongtermRecLog1;
                mainForm.recordingHandler.RecDataContext.CurrentSelectedTabIndex = 1;
            }
            mainForm.recordingHandler.MeasCharts = new Chart[]
            {
                        charts1[mainForm.recordingHandler.RecDataContext.CurrentSelectedTabIndex - 1],
                        charts2[mainForm.recordingHandler.RecDataContext.CurrentSelectedTabIndex - 1],
                        charts3[mainForm.recordingHandler.RecDataContext.CurrentSelectedTabIndex - 1],
                        charts4[mainForm.recordingHandler.RecDataContext.CurrentSelectedTabIndex - 1],
                        charts5[mainForm.recordingHandler.RecDataContext.CurrentSelectedTabIndex - 1]
            };
        }

        #endregion

    }
}
