/*
 * Keeps the five charts of one measurement in step with each other and with a shared "wildcard"
 * chart area, all picked out by the same measindex in the arrays charts1 to charts5 and
 * chartAreaWildcards. When the cursor moves on chart 2, 3, 4 or 5, the new X position goes into
 * the wildcard area first, is copied from there to the other charts, and is stored in the
 * measurement's data context from mainForm.recordingHandler. A zoom selection on any chart is
 * either undone through ltrResetZoom, when that chart's stored point list has fewer than two
 * points, or spread to all charts. ltrUpdateScrollbarPositions scrolls the wildcard view to the
 * right end, but only while the data context's DoScrollToTheVeryRight flag is set. Each event
 * handler catches its own exceptions and shows them in a message box instead of passing them on.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dart.Snmp;
using System.Drawing.Drawing2D;
using System.Windows.Forms.DataVisualization.Charting;
using solnelio.Recording;

namespace solnelio.SNMPManager
{
    internal partial class RecordingView
    {
        /// <summary>
        /// Handles a cursor move on chart 2: the wildcard area serves as the hub, so chart 2's
        /// position is copied into it and then from it to charts 1, 3, 4 and 5. sender and e are
        /// not read; the position always comes from the chart array at measindex.
        /// </summary>
        internal void chtLtrChart2_CursorPositionChanged(object sender, CursorEventArgs e, int measindex)
        {
            // Any exception, for example a measindex beyond the array bounds, ends here as a
            // message box and is not rethrown, so the remaining charts may stay unsynchronized.
            try
            {
                // The && short-circuits, so an index of -1 never reaches the array lookup; a NaN
                // cursor position is dropped rather than copied into the other charts.
                if (measindex != -1 && !double.IsNaN(charts2[measindex].ChartAreas[0].CursorX.Position))
                {
                    // synchronize cursors on measurement charts
                    if (charts2[measindex].ChartAreas[0].CursorX.Position != chartAreaWildcards[measindex].CursorX.Position)
                    {
                        // The hub must be updated before the copies below, because each later
                        // comparison and assignment reads the wildcard value, not chart 2's value
                        // directly.
                        chartAreaWildcards[measindex].CursorX.Position = charts2[measindex].ChartAreas[0].CursorX.Position;
                    }
                    // Each target is written only when its position differs, so charts that
                    // already match are left untouched.
                    if (chartAreaWildcards[measindex].CursorX.Position != charts1[measindex].ChartAreas[0].CursorX.Position)
                    {
                        charts1[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                    }
                    if (chartAreaWildcards[measindex].CursorX.Position != charts3[measindex].ChartAreas[0].CursorX.Position)
                    {
                        charts3[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                    }
                    if (chartAreaWildcards[measindex].CursorX.Position != charts4[measindex].ChartAreas[0].CursorX.Position)
                    {
                        charts4[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                    }
                    if (chartAreaWildcards[measindex].CursorX.Position != charts5[measindex].ChartAreas[0].CursorX.Position)
                    {
                        charts5[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                    }

                    // The data context receives the final hub position, which at this point equals
                    // chart 2's position; GetMeasDataContext is called separately on this line and
                    // the next.
                    mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorPosition = chartAreaWildcards[measindex].CursorX.Position;
                    // new PointF() is (0, 0), so any earlier text position is cleared along with
                    // the cursor update.
                    mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorXTextPosition = new PointF(); // reset so that the drawing will be automatically centered
                }
            }
            catch (Exception ex)
            {
                // The title names the chart, which is the only way to tell which handler failed,
                // since all four cursor handlers show the same ex.Message text.
                MessageBox.Show(ex.Message, "Error Cursor Chart 2");
            }
        }
        /// <summary>
        /// Same hub pattern as the chart 2 handler, with chart 3 as the source, and chart 2 now
        /// among the four charts that are written.
        /// </summary>
        internal void chtLtrChart3_CursorPositionChanged(object sender, CursorEventArgs e, int measindex)
        {
            try
            {
                if (measindex != -1 && !double.IsNaN(charts3[measindex].ChartAreas[0].CursorX.Position)) // avoid problems if the cursor is outside the grid
                {
                    // synchronize cursors on measurement charts
                    if (charts3[measindex].ChartAreas[0].CursorX.Position != chartAreaWildcards[measindex].CursorX.Position)
                    {
                        // Chart 3's position enters the hub first; the copies to charts 1, 2, 4
                        // and 5 all read from the hub afterwards.
                        chartAreaWildcards[measindex].CursorX.Position = charts3[measindex].ChartAreas[0].CursorX.Position;
                    }
                    if (chartAreaWildcards[measindex].CursorX.Position != charts1[measindex].ChartAreas[0].CursorX.Position)
                    {
                        charts1[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                    }
                    if (chartAreaWildcards[measindex].CursorX.Position != charts2[measindex].ChartAreas[0].CursorX.Position)
                    {
                        charts2[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                    }
                    if (chartAreaWildcards[measindex].CursorX.Position != charts4[measindex].ChartAreas[0].CursorX.Position)
                    {
                        charts4[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                    }
                    if (chartAreaWildcards[measindex].CursorX.Position != charts5[measindex].ChartAreas[0].CursorX.Position)
                    {
                        charts5[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                    }

                    // The stored cursor position always matches what every chart now shows, so
                    // code that reads the data context sees the same X as the charts.
                    mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorPosition = chartAreaWildcards[measindex].CursorX.Position;
                    mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorXTextPosition = new PointF(); // reset so that the drawing will be automatically centered
                }
            } catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Cursor Chart 3");
            }
        }
        /// <summary>
        /// Same hub pattern with chart 4 as the source; charts 1, 2, 3 and 5 receive the position.
        /// </summary>
        internal void chtLtrChart4_CursorPositionChanged(object sender, CursorEventArgs e, int measindex)
        {
            try
            {
                if (measindex != -1 && !double.IsNaN(charts4[measindex].ChartAreas[0].CursorX.Position)) // avoid problems if the cursor is outside the grid
                {
                    // synchronize cursors on measurement charts
                    if (charts4[measindex].ChartAreas[0].CursorX.Position != chartAreaWildcards[measindex].CursorX.Position)
                    {
                        chartAreaWildcards[measindex].CursorX.Position = charts4[measindex].ChartAreas[0].CursorX.Position;
                    }
                    if (chartAreaWildcards[measindex].CursorX.Position != charts1[measindex].ChartAreas[0].CursorX.Position)
                    {
                        charts1[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                    }
                    if (chartAreaWildcards[measindex].CursorX.Position != charts2[measindex].ChartAreas[0].CursorX.Position)
                    {
                        charts2[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                    }
                    if (chartAreaWildcards[measindex].CursorX.Position != charts3[measindex].ChartAreas[0].CursorX.Position)
                    {
                        charts3[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                    }
                    if (chartAreaWildcards[measindex].CursorX.Position != charts5[measindex].ChartAreas[0].CursorX.Position)
                    {
                        charts5[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                    }

                    mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorPosition = chartAreaWildcards[measindex].CursorX.Position;
                    mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorXTextPosition = new PointF(); // reset so that the drawing will be automatically centered
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Cursor Chart 4");
            }
        }
        /// <summary>
        /// Same hub pattern with chart 5 as the source; charts 1 to 4 receive the position.
        /// </summary>
        internal void chtLtrChart5_CursorPositionChanged(object sender, CursorEventArgs e, int measindex)
        {
            try
            {
                if (measindex != -1 && !double.IsNaN(charts5[measindex].ChartAreas[0].CursorX.Position)) // avoid problems if the cursor is outside the grid
                {
                    // synchronize cursors on measurement charts
                    if (charts5[measindex].ChartAreas[0].CursorX.Position != chartAreaWildcards[measindex].CursorX.Position)
                    {
                        chartAreaWildcards[measindex].CursorX.Position = charts5[measindex].ChartAreas[0].CursorX.Position;
                    }
                    if (chartAreaWildcards[measindex].CursorX.Position != charts1[measindex].ChartAreas[0].CursorX.Position)
                    {
                        charts1[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                    }
                    if (chartAreaWildcards[measindex].CursorX.Position != charts2[measindex].ChartAreas[0].CursorX.Position)
                    {
                        charts2[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                    }
                    if (chartAreaWildcards[measindex].CursorX.Position != charts3[measindex].ChartAreas[0].CursorX.Position)
                    {
                        charts3[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                    }
                    if (chartAreaWildcards[measindex].CursorX.Position != charts4[measindex].ChartAreas[0].CursorX.Position)
                    {
                        charts4[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                    }

                    mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorPosition = chartAreaWildcards[measindex].CursorX.Position;
                    mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorXTextPosition = new PointF(); // reset so that the drawing will be automatically centered
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Cursor Chart 5");
            }
        }


        /// <summary>
        /// Undoes the X zoom on the wildcard area and all five charts of one measurement. It has no
        /// -1 check and no try block, so callers must pass a valid index, and any exception goes to
        /// the caller's catch.
        /// </summary>
        internal void ltrResetZoom(int measindex)
        {
            // Only the wildcard area is guarded by IsZoomed; the five charts below are reset
            // whether zoomed or not.
            if (chartAreaWildcards[measindex].AxisX.ScaleView.IsZoomed) // make sure that we do not destroy the marks
                chartAreaWildcards[measindex].AxisX.ScaleView.ZoomReset();

            charts1[measindex].ChartAreas[0].AxisX.ScaleView.ZoomReset();
            charts2[measindex].ChartAreas[0].AxisX.ScaleView.ZoomReset();
            charts3[measindex].ChartAreas[0].AxisX.ScaleView.ZoomReset();
            charts4[measindex].ChartAreas[0].AxisX.ScaleView.ZoomReset();
            charts5[measindex].ChartAreas[0].AxisX.ScaleView.ZoomReset();
        }
        /// <summary>
        /// Handles a new zoom selection on chart 1. It either undoes the zoom, when the level list
        /// is too short, or redraws all charts and gives the other charts and the wildcard area
        /// chart 1's ScaleView.
        /// </summary>
        internal void chtLtrChart1_SelectionRangeChanged(object sender, CursorEventArgs e, int measindex)
        {
            try
            {
                if (measindex != -1)
                {
                    // e.Axis is the axis that raised the event, and Count is the size of the whole
                    // stored level list, not the number of points in view. With 0 or 1 stored
                    // points, any zoom is undone at once; with 2 or more, the zoom stands.
                    if (e.Axis.ScaleView.IsZoomed && mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasLevel.Count < 2)
                    { // this enforces a minimum size of two points for viewing. Otherwise the gradient would not be possible to calculate
                        ltrResetZoom(measindex);
                    }
                    else
                    {
                        // Redrawing happens on every accepted change, including when the selection
                        // leaves the axis unzoomed, and it runs before the views are shared.
                        ltrInvalidateAllCharts(measindex);
                        // The comparison is between the ScaleView objects themselves, not their
                        // positions or sizes, so the block runs while the wildcard area's view
                        // object differs from chart 1's.
                        if (e.Axis.ScaleView.IsZoomed && chartAreaWildcards[measindex].AxisX.ScaleView != charts1[measindex].ChartAreas[0].AxisX.ScaleView)
                        { // synchronize the ScaleViews
                            charts3[measindex].ChartAreas[0].AxisX.ScaleView = charts1[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts4[measindex].ChartAreas[0].AxisX.ScaleView = charts1[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts5[measindex].ChartAreas[0].AxisX.ScaleView = charts1[measindex].ChartAreas[0].AxisX.ScaleView;

                            chartAreaWildcards[measindex].AxisX.ScaleView = charts1[measindex].ChartAreas[0].AxisX.ScaleView;
                            AxisScaleView as1 = new AxisScaleView();
                            as1 = charts1[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts2[measindex].ChartAreas[0].AxisX.ScaleView = as1;
                            charts1[measindex].ChartAreas[0].AxisX.ScaleView = charts2[measindex].ChartAreas[0].AxisX.ScaleView;
                        }
                        // The height change is applied only while zoomed; an unzoomed result skips
                        // it.
                        if (e.Axis.ScaleView.IsZoomed)
                        {
                            ltrSetSmallerChartHeight(measindex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Chart 1");
            }
        }
        internal void chtLtrChart1b_SelectionRangeChanged(object sender, CursorEventArgs e, int measindex)
        {
        }
        /// <summary>
        /// Same flow as the chart 1 handler, with the SNMER point list deciding whether the zoom is
        /// kept and chart 2's ScaleView given to the others.
        /// </summary>
        internal void chtLtrChart2_SelectionRangeChanged(object sender, CursorEventArgs e, int measindex)
        {
            try
            {
                if (measindex != -1)
                {
                    // Each chart checks its own point list, so chart 2 may keep a zoom that chart
                    // 1 would undo if the two lists have different counts.
                    if (e.Axis.ScaleView.IsZoomed && mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasSNMER.Count < 2)
                    { // this enforces a minimum size of two points for viewing. Otherwise the gradient would not be possible to calculate
                        ltrResetZoom(measindex);
                    }
                    else
                    {
                        ltrInvalidateAllCharts(measindex);
                        // Chart 2's view is compared with the wildcard area's view, and the
                        // wildcard area is assigned first, before charts 3, 4, 5 and 1.
                        if (e.Axis.ScaleView.IsZoomed && charts2[measindex].ChartAreas[0].AxisX.ScaleView != chartAreaWildcards[measindex].AxisX.ScaleView)
                        { // synchronize the ScaleViews
                            chartAreaWildcards[measindex].AxisX.ScaleView = charts2[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts3[measindex].ChartAreas[0].AxisX.ScaleView = charts2[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts4[measindex].ChartAreas[0].AxisX.ScaleView = charts2[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts5[measindex].ChartAreas[0].AxisX.ScaleView = charts2[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts1[measindex].ChartAreas[0].AxisX.ScaleView = charts2[measindex].ChartAreas[0].AxisX.ScaleView;
                        }
                        if (e.Axis.ScaleView.IsZoomed)
                        {
                            ltrSetSmallerChartHeight(measindex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Chart 2");
            }
        }
        /// <summary>
        /// Same flow with the PreBER point list and chart 3's ScaleView as the source.
        /// </summary>
        internal void chtLtrChart3_SelectionRangeChanged(object sender, CursorEventArgs e, int measindex)
        {
            try
            {
                if (measindex != -1)
                {
                    // The check is made against the PreBER list in the data context; the other
                    // lists do not affect this chart's zoom.
                    if (e.Axis.ScaleView.IsZoomed && mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPreBER.Count < 2)
                    { // this enforces a minimum size of two points for viewing. Otherwise the gradient would not be possible to calculate
                        ltrResetZoom(measindex);
                    }
                    else
                    {
                        ltrInvalidateAllCharts(measindex);
                        if (e.Axis.ScaleView.IsZoomed && charts3[measindex].ChartAreas[0].AxisX.ScaleView != chartAreaWildcards[measindex].AxisX.ScaleView)
                        { // synchronize the ScaleViews
                            chartAreaWildcards[measindex].AxisX.ScaleView = charts3[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts2[measindex].ChartAreas[0].AxisX.ScaleView = charts3[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts4[measindex].ChartAreas[0].AxisX.ScaleView = charts3[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts5[measindex].ChartAreas[0].AxisX.ScaleView = charts3[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts1[measindex].ChartAreas[0].AxisX.ScaleView = charts3[measindex].ChartAreas[0].AxisX.ScaleView;
                        }
                        if (e.Axis.ScaleView.IsZoomed)
                        {
                            ltrSetSmallerChartHeight(measindex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Chart 3");
            }
        }
        /// <summary>
        /// Same flow with the PostBER point list and chart 4's ScaleView as the source.
        /// </summary>
        internal void chtLtrChart4_SelectionRangeChanged(object sender, CursorEventArgs e, int measindex)
        {
            try
            {
                if (measindex != -1)
                {
                    if (e.Axis.ScaleView.IsZoomed && mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPostBER.Count < 2)
                    { // this enforces a minimum size of two points for viewing. Otherwise the gradient would not be possible to calculate
                        ltrResetZoom(measindex);
                    }
                    else
                    {
                        ltrInvalidateAllCharts(measindex);
                        if (e.Axis.ScaleView.IsZoomed && charts4[measindex].ChartAreas[0].AxisX.ScaleView != chartAreaWildcards[measindex].AxisX.ScaleView)
                        { // synchronize the ScaleViews
                            chartAreaWildcards[measindex].AxisX.ScaleView = charts4[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts2[measindex].ChartAreas[0].AxisX.ScaleView = charts4[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts3[measindex].ChartAreas[0].AxisX.ScaleView = charts4[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts5[measindex].ChartAreas[0].AxisX.ScaleView = charts4[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts1[measindex].ChartAreas[0].AxisX.ScaleView = charts4[measindex].ChartAreas[0].AxisX.ScaleView;
                        }
                        if (e.Axis.ScaleView.IsZoomed)
                        {
                            ltrSetSmallerChartHeight(measindex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Chart 4");
            }
        }
        /// <summary>
        /// Same flow with the PE point list and chart 5's ScaleView as the source.
        /// </summary>
        internal void chtLtrChart5_SelectionRangeChanged(object sender, CursorEventArgs e, int measindex)
        {
            try
            {
                if (measindex != -1)
                {
                    if (e.Axis.ScaleView.IsZoomed && mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasPE.Count < 2)
                    { // this enforces a minimum size of two points for viewing. Otherwise the gradient would not be possible to calculate
                        ltrResetZoom(measindex);
                    }
                    else
                    {
                        ltrInvalidateAllCharts(measindex);
                        if (e.Axis.ScaleView.IsZoomed && charts5[measindex].ChartAreas[0].AxisX.ScaleView != chartAreaWildcards[measindex].AxisX.ScaleView)
                        { // synchronize the ScaleViews
                            chartAreaWildcards[measindex].AxisX.ScaleView = charts5[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts2[measindex].ChartAreas[0].AxisX.ScaleView = charts5[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts3[measindex].ChartAreas[0].AxisX.ScaleView = charts5[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts4[measindex].ChartAreas[0].AxisX.ScaleView = charts5[measindex].ChartAreas[0].AxisX.ScaleView;
                            charts1[measindex].ChartAreas[0].AxisX.ScaleView = charts5[measindex].ChartAreas[0].AxisX.ScaleView;
                        }
                        if (e.Axis.ScaleView.IsZoomed)
                        {
                            ltrSetSmallerChartHeight(measindex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Each selection handler has its own title, so a message box identifies which
                // chart's zoom handling failed.
                MessageBox.Show(ex.Message, "Error Chart 5");
            }
        }









        /// <summary>
        /// Moves the wildcard area's zoomed view so that it ends at the largest X-axis maximum
        /// among the five charts. It does this only when the data context asks for it, and then
        /// clears the request.
        /// </summary>
        internal void ltrUpdateScrollbarPositions(int measindex)
        {
            // Without the flag set, nothing changes, so the view stays where the user left it.
            if (!mainForm.recordingHandler.GetMeasDataContext(measindex).DoScrollToTheVeryRight)
                return;
            // we set the scrolling to the very right, i.e. the greatest axis maximum of all charts
            try
            {
                // When the wildcard area is not zoomed, no scrolling is done, but the flag is
                // still cleared below.
                if (chartAreaWildcards[measindex].AxisX.ScaleView.IsZoomed)
                {
                    // d starts at 0, so negative maxima never win Math.Max, and if every maximum
                    // is 0 or NaN, d stays 0.
                    double d = 0;
                    Chart chart = null;
                    // The switch maps i = 0 to 4 onto charts1 to charts5; every index is covered,
                    // so chart is never null inside the loop.
                    for (int i = 0, maximum = 5; i < maximum; i++)
                    {
                        switch (i)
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

                        // A maximum of 0 or NaN is skipped. For maxima 120, NaN, 0, 80 and 150, d
                        // ends at 150.
                        if (chart.ChartAreas[0].AxisX.Maximum != 0 && !double.IsNaN(chart.ChartAreas[0].AxisX.Maximum))
                            d = Math.Max(d, chart.ChartAreas[0].AxisX.Maximum);
                    }

                    // Scrolling happens only when the data extends past one view width. With d =
                    // 150 and Size = 50, Position and Minimum become 100 and Maximum becomes 150;
                    // with d = 40, nothing moves.
                    if (d > chartAreaWildcards[measindex].AxisX.ScaleView.Size)
                    {
                        chartAreaWildcards[measindex].AxisX.ScaleView.Position = d - chartAreaWildcards[measindex].AxisX.ScaleView.Size;
                        // Besides the view position, the axis Minimum and Maximum are also pinned
                        // to the last view width, and only the wildcard area is changed here, not
                        // charts 1 to 5.
                        chartAreaWildcards[measindex].AxisX.Minimum = d - chartAreaWildcards[measindex].AxisX.ScaleView.Size;
                        chartAreaWildcards[measindex].AxisX.Maximum = d;
                    }


                }
                // The flag is cleared after a scroll, after no scroll and when not zoomed; if an
                // exception is thrown earlier, the flag stays set and the next call tries again.
                mainForm.recordingHandler.GetMeasDataContext(measindex).DoScrollToTheVeryRight = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Updating Scrollbar Position");
            }
        }
    }
}
