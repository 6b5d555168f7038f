/*
 * Sets up and maintains the per-measurement charts of the recording view. For one measurement
 * index it picks which of five stacked chart panels are shown, labels them from the resource
 * manager and sets each chart's Y2 axis range from the measurement's range, mode and sound-carrier
 * parameters. ltrInitializeCharts drives this: it calls the per-diagram init methods, stores
 * HighestChartIndx and CurrentSeriesFont in the measurement's data context, and ends by repainting
 * through ltrInvalidateAllCharts. All state sits in parallel arrays indexed by the same measindex
 * (chartspanels, charts1 to charts5, their panels and labels, chartAreaWildcards), so each must
 * hold an entry for that index. A cursor handler copies chart 1's X cursor through a shared chart
 * area to the other four charts and records it in the data context.
 */
using System;
using System.Data;
using System.Linq;
using System.IO.Ports;
using System.Net.Sockets;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;
using solnelio.AmaElements;
using solnelio.Recording;

namespace solnelio.SNMPManager
{
    // Record mode
    internal partial class RecordingView
    {
        /// <summary>
        /// Rebuilds the chart layout for one measurement. Every extra row first gets row 1's height
        /// and only chart 1 is made visible; the branches below then reveal charts 2 to 5 and
        /// shrink rows as the measurement type requires. Because visibility, row heights and zoom
        /// are reset first, the result depends only on the current parameters and not on a layout
        /// left by an earlier call.
        /// </summary>
        internal void ltrInitializeCharts(int measindex)
        {
            // i is set to 0 and never changes in this method, so each HighestChartIndx assignment
            // below equals its literal offset (0, 1, 2 or 4).
            int i;

            i = 0;

            // Row 1's height is the template. Rows 2 to 5 are copied from it so that a row zeroed
            // by an earlier call is restored before the branches below zero some of them again.
            float rowHeight = chartspanels[measindex].RowStyles[1].Height;
            chartspanels[measindex].RowStyles[2].Height = rowHeight;
            chartspanels[measindex].RowStyles[3].Height = rowHeight;
            chartspanels[measindex].RowStyles[4].Height = rowHeight;
            chartspanels[measindex].RowStyles[5].Height = rowHeight;


            // Only panel 1 (the level chart) is always shown. Panels 2 to 5 start hidden and are
            // turned on per measurement type.
            charts1panels[measindex].Visible = true;
            charts2panels[measindex].Visible = false;
            charts3panels[measindex].Visible = false;
            charts4panels[measindex].Visible = false;
            charts5panels[measindex].Visible = false;

            // ZoomCounter from the measurement's data context is passed to ZoomReset on both the X
            // and Y2 axes of all five charts, hidden ones included. That many zoom steps are
            // undone, so a chart revealed below starts unzoomed.
            int nCounter = mainForm.recordingHandler.GetMeasDataContext(measindex).ZoomCounter;

            charts1[measindex].ChartAreas[0].AxisX.ScaleView.ZoomReset(nCounter);
            charts1[measindex].ChartAreas[0].AxisY2.ScaleView.ZoomReset(nCounter);
            charts2[measindex].ChartAreas[0].AxisX.ScaleView.ZoomReset(nCounter);
            charts2[measindex].ChartAreas[0].AxisY2.ScaleView.ZoomReset(nCounter);
            charts3[measindex].ChartAreas[0].AxisX.ScaleView.ZoomReset(nCounter);
            charts3[measindex].ChartAreas[0].AxisY2.ScaleView.ZoomReset(nCounter);
            charts4[measindex].ChartAreas[0].AxisX.ScaleView.ZoomReset(nCounter);
            charts4[measindex].ChartAreas[0].AxisY2.ScaleView.ZoomReset(nCounter);
            charts5[measindex].ChartAreas[0].AxisX.ScaleView.ZoomReset(nCounter);
            charts5[measindex].ChartAreas[0].AxisY2.ScaleView.ZoomReset(nCounter);

            // The stored Range is compared with the resource-manager text of AmaRange keys rather
            // than with the keys themselves, so it holds that resource text.
            string RangeString = mainForm.recordingHandler.RecDataContext.MeasurementParametersList[measindex].Range;

            //Level
            ltrInitLevelDiagram(charts1[measindex], measindex);

            // For the range matching AmaRange.Keys[4], chart 1 is labelled with
            // FieldStrength_Text; every other range gets Level_Text. Label and chart title are
            // always set to the same string.
            if (RangeString.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[4])))
            {
                charts1labels[measindex].Text = frmMain.m_ResourceManager.GetString("FieldStrength_Text");
                charts1[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("FieldStrength_Text");
            }
            else
            {
                charts1labels[measindex].Text = frmMain.m_ResourceManager.GetString("Level_Text");
                charts1[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("Level_Text");
            }

            // With only the level chart shown, HighestChartIndx is 0; the branches below raise it
            // when further charts are revealed.
            mainForm.recordingHandler.GetMeasDataContext(measindex).HighestChartIndx = 0 + i;
            // Row 2 is collapsed here, after the reset above, and no later step in this method
            // restores it.
            chartspanels[measindex].RowStyles[2].Height = 0;

            // Only ranges matching AmaRange keys 1, 0, 5 or 3 get any chart beyond chart 1. Every
            // other range, including keys 2 and 4, keeps the single level chart and a
            // HighestChartIndx of 0.
            if (RangeString.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[1])) ||
                RangeString.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[0])) ||
                RangeString.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[5])) ||
                RangeString.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[3])))
            {
                // A Mode containing the name of amaAnaDigsDisplayed.A selects the S/N path (chart
                // 2, HighestChartIndx 1). Any other Mode goes to the MER path in the else branch.
                if (mainForm.recordingHandler.RecDataContext.MeasurementParametersList[measindex].Mode.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
                {
                    //SN
                    charts2panels[measindex].Visible = true;
                    // The S/N chart gets its fixed axis before its label and title are set.
                    ltrInitSNDiagram(charts2[measindex]);
                    charts2labels[measindex].Text = frmMain.m_ResourceManager.GetString("SN_Text");
                    charts2[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("SN_Text");
                    mainForm.recordingHandler.GetMeasDataContext(measindex).HighestChartIndx = 1 + i;

                    // Within the S/N path, a pre-BER chart 3 is added only when the range matches
                    // key 1 and the sound carrier matches AmaSoundCarrierTV.Keys[2]. In that case
                    // HighestChartIndx becomes 2.
                    if (RangeString.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[1])))
                    {
                        if (mainForm.recordingHandler.RecDataContext.MeasurementParametersList[measindex].SoundCarrier.Equals(frmMain.m_ResourceManager.GetString(AmaSoundCarrierTV.Keys[2])))
                        {
                            //C/BER
                            ltrInitPreBERDiagram(charts3[measindex], measindex);
                            charts3panels[measindex].Visible = true;
                            charts3labels[measindex].Text = frmMain.m_ResourceManager.GetString("BER_Text");
                            charts3[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("BER_Text");
                            mainForm.recordingHandler.GetMeasDataContext(measindex).HighestChartIndx = 2 + i;
                        }
                    }
                }
                else
                {
                    // Here Mode is compared against AmaDVBStandard values in their SaveElement
                    // form.
                    string currentDVBVariant = mainForm.recordingHandler.RecDataContext.MeasurementParametersList[measindex].Mode;
                    // An empty Mode shows nothing beyond the level chart unless the range matches
                    // key 5. For example, an empty Mode with range key 3 leaves HighestChartIndx
                    // at 0.
                    if (!currentDVBVariant.Equals("") || RangeString.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[5])))
                    {
                        //MER
                        charts2panels[measindex].Visible = true;
                        ltrInitMERDiagram(charts2[measindex], measindex);
                        charts2labels[measindex].Text = frmMain.m_ResourceManager.GetString("MER_Text");
                        charts2[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("MER_Text");
                        // If none of the standard branches below matches, the layout stays at
                        // level plus MER, with HighestChartIndx 1.
                        mainForm.recordingHandler.GetMeasDataContext(measindex).HighestChartIndx = 1 + i;

                        // The chain below is tested in order and the first match wins. The
                        // range-key-5 test sits before the Values[3], [6], [0] and [1] tests, so a
                        // key-5 range never reaches those branches. Those four branches apply only
                        // to ranges matching keys 1, 0 or 3.
                        if (currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[4])) || currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[7])))
                        {
                            // For Values[4] or [7], row 4 is collapsed and charts 4 and 5
                            // (post-BER and packet error) are shown while chart 3 stays hidden.
                            // HighestChartIndx becomes 4.
                            chartspanels[measindex].RowStyles[4].Height = 0;

                            //PostBER
                            charts4panels[measindex].Visible = true;
                            // ltrInitPostBERDiagram takes no measindex, because its axis range
                            // does not depend on the measurement.
                            ltrInitPostBERDiagram(charts4[measindex]);
                            charts4labels[measindex].Text = frmMain.m_ResourceManager.GetString("VBER_Text");
                            charts4[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("VBER_Text");

                            //PE PacketError
                            charts5panels[measindex].Visible = true;
                            // ltrInitPEDiagram likewise sets a fixed range, whatever the
                            // measurement.
                            ltrInitPEDiagram(charts5[measindex]);
                            charts5labels[measindex].Text = frmMain.m_ResourceManager.GetString("PE_Text");
                            charts5[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("PE_Text");
                            mainForm.recordingHandler.GetMeasDataContext(measindex).HighestChartIndx = 4 + i;
                        }
                        else if (currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[9])))
                        {
                            //PreBER
                            charts3panels[measindex].Visible = true;
                            ltrInitPreBERDiagram(charts3[measindex], measindex);
                            charts3labels[measindex].Text = frmMain.m_ResourceManager.GetString("BER_Text");
                            charts3[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("BER_Text");
                            // For Values[9], only the pre-BER chart is added and row 5 is
                            // collapsed, giving HighestChartIndx 2.
                            chartspanels[measindex].RowStyles[5].Height = 0;
                            mainForm.recordingHandler.GetMeasDataContext(measindex).HighestChartIndx = 2 + i;
                        }
                        else if (currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[2])) || currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[5])))
                        {
                            //PreBER
                            charts3panels[measindex].Visible = true;
                            // For Values[2] or [5], the pre-BER and packet-error charts are shown
                            // and row 5 is collapsed. Chart 4 stays hidden, and HighestChartIndx
                            // is set to 4.
                            ltrInitPreBERDiagram(charts3[measindex], measindex);
                            charts3labels[measindex].Text = frmMain.m_ResourceManager.GetString("BER_Text");
                            charts3[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("BER_Text");

                            //PE PacketError
                            chartspanels[measindex].RowStyles[5].Height = 0;
                            charts5panels[measindex].Visible = true;
                            ltrInitPEDiagram(charts5[measindex]);
                            charts5labels[measindex].Text = frmMain.m_ResourceManager.GetString("PE_Text");
                            charts5[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("PE_Text");

                            mainForm.recordingHandler.GetMeasDataContext(measindex).HighestChartIndx = 4 + i;
                        }
                        else if (RangeString.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[5])))
                        {
                            //PreBER
                            charts3panels[measindex].Visible = true;
                            // With a key-5 range and no earlier standard match, only the pre-BER
                            // chart is added, labelled CBER_Text. HighestChartIndx is set to 4
                            // here.
                            ltrInitPreBERDiagram(charts3[measindex], measindex);
                            charts3labels[measindex].Text = frmMain.m_ResourceManager.GetString("CBER_Text");
                            charts3[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("CBER_Text");
                            mainForm.recordingHandler.GetMeasDataContext(measindex).HighestChartIndx = 4 + i;
                        }
                        else if (currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[3])))
                        {
                            //PreBER
                            charts3panels[measindex].Visible = true;
                            // Values[3] shows charts 3, 4 and 5 with CBER, VBER and PE labels. The
                            // Values[6], [0] and [1] branches below show the same three charts;
                            // the [6] and [1] branches label chart 4 with LBER_Text instead of
                            // VBER_Text.
                            ltrInitPreBERDiagram(charts3[measindex], measindex);
                            charts3labels[measindex].Text = frmMain.m_ResourceManager.GetString("CBER_Text");
                            charts3[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("CBER_Text");

                            //PostBER
                            charts4panels[measindex].Visible = true;
                            ltrInitPostBERDiagram(charts4[measindex]);
                            charts4labels[measindex].Text = frmMain.m_ResourceManager.GetString("VBER_Text");
                            charts4[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("VBER_Text");

                            //PE PacketError
                            charts5panels[measindex].Visible = true;
                            ltrInitPEDiagram(charts5[measindex]);
                            charts5labels[measindex].Text = frmMain.m_ResourceManager.GetString("PE_Text");
                            charts5[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("PE_Text");
                            mainForm.recordingHandler.GetMeasDataContext(measindex).HighestChartIndx = 4 + i;
                        }
                        else if (currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[6])))
                        {
                            //PreBER
                            charts3panels[measindex].Visible = true;
                            ltrInitPreBERDiagram(charts3[measindex], measindex);
                            charts3labels[measindex].Text = frmMain.m_ResourceManager.GetString("CBER_Text");
                            charts3[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("CBER_Text");

                            //PostBER
                            charts4panels[measindex].Visible = true;
                            ltrInitPostBERDiagram(charts4[measindex]);
                            charts4labels[measindex].Text = frmMain.m_ResourceManager.GetString("LBER_Text");
                            charts4[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("LBER_Text");

                            //PE PacketError
                            charts5panels[measindex].Visible = true;
                            ltrInitPEDiagram(charts5[measindex]);
                            charts5labels[measindex].Text = frmMain.m_ResourceManager.GetString("PE_Text");
                            charts5[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("PE_Text");
                            mainForm.recordingHandler.GetMeasDataContext(measindex).HighestChartIndx = 4 + i;
                        }
                        else if (currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[0])))
                        {
                            //PreBER
                            charts3panels[measindex].Visible = true;
                            ltrInitPreBERDiagram(charts3[measindex], measindex);
                            charts3labels[measindex].Text = frmMain.m_ResourceManager.GetString("CBER_Text");
                            charts3[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("CBER_Text");

                            //PostBER
                            charts4panels[measindex].Visible = true;
                            ltrInitPostBERDiagram(charts4[measindex]);
                            charts4labels[measindex].Text = frmMain.m_ResourceManager.GetString("VBER_Text");
                            charts4[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("VBER_Text");

                            //PE PacketError
                            charts5panels[measindex].Visible = true;
                            ltrInitPEDiagram(charts5[measindex]);
                            charts5labels[measindex].Text = frmMain.m_ResourceManager.GetString("PE_Text");
                            charts5[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("PE_Text");
                            mainForm.recordingHandler.GetMeasDataContext(measindex).HighestChartIndx = 4 + i;
                        }
                        else if (currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[1])))
                        {
                            //PreBER
                            charts3panels[measindex].Visible = true;
                            ltrInitPreBERDiagram(charts3[measindex], measindex);
                            charts3labels[measindex].Text = frmMain.m_ResourceManager.GetString("CBER_Text");
                            charts3[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("CBER_Text");

                            //PostBER
                            charts4panels[measindex].Visible = true;
                            ltrInitPostBERDiagram(charts4[measindex]);
                            charts4labels[measindex].Text = frmMain.m_ResourceManager.GetString("LBER_Text");
                            charts4[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("LBER_Text");

                            //PE PacketError
                            charts5panels[measindex].Visible = true;
                            ltrInitPEDiagram(charts5[measindex]);
                            charts5labels[measindex].Text = frmMain.m_ResourceManager.GetString("PE_Text");
                            charts5[measindex].Titles[0].Text = frmMain.m_ResourceManager.GetString("PE_Text");
                            mainForm.recordingHandler.GetMeasDataContext(measindex).HighestChartIndx = 4 + i;
                        }
                    }
                }
            }

            // The repaint runs after all visibility changes, so ltrInvalidateAllCharts sees the
            // final set of visible panels.
            ltrInvalidateAllCharts(measindex);

            // The font of chart 1's first series is saved in the data context only after setup is
            // complete. Chart 1 must have at least one series for this read.
            mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentSeriesFont = charts1[measindex].Series[0].Font;
        }

        # region Level
        /// <summary>
        /// Sets the level chart's Y2 axis to a fixed top of 121 and a bottom one unit under a
        /// range-dependent floor. The floor is 30 for key 0, 3 for key 4, and 20 for keys 1, 2, 3
        /// or any other range. For example, key 0 gives an axis from 29 to 121, and key 4 gives 2
        /// to 121.
        /// </summary>
        internal void ltrInitLevelDiagram(Chart chartLevel, int measindex)
        {
            string currentRange = mainForm.recordingHandler.RecDataContext.MeasurementParametersList[measindex].Range;
            double LevelMin = 0;

            if (currentRange.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[2])))
                LevelMin = 20;
            else if (currentRange.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[3])))
                LevelMin = 20;
            else if (currentRange.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[4])))
                LevelMin = 3;
            else if (currentRange.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[1])))
                LevelMin = 20;
            else if (currentRange.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[0])))
                LevelMin = 30;
            else
                LevelMin = 20;

            chartLevel.ChartAreas[0].AxisY2.Maximum = 121;
            // LevelMin only ever holds whole numbers, so the int cast loses nothing. A floor of 20
            // gives an axis minimum of 19.
            chartLevel.ChartAreas[0].AxisY2.Minimum = (int)LevelMin - 1;
        }
        #endregion

        #region Temperature
        /// <summary>
        /// Has an empty body and leaves the given chart unchanged; ltrInitializeCharts does not
        /// call it.
        /// </summary>
        internal void ltrInitTemperatureDiagram(Chart chartTemp)
        {
        }
        #endregion
        #region S/N
        /// <summary>
        /// The S/N axis is fixed at 39 to 56 for every measurement.
        /// </summary>
        internal void ltrInitSNDiagram(Chart chartSN)
        {
            chartSN.ChartAreas[0].AxisY2.Maximum = 56;
            chartSN.ChartAreas[0].AxisY2.Minimum = 39;
        }
        #endregion
        #region MER
        /// <summary>
        /// Picks a MER ceiling from the standard stored in Mode and fixes the floor at 4.
        /// Values[2], [4] and [5] give 40; [3] and [6] give 35; [0] and [1] give 20; any other Mode
        /// gives 55. That includes Values[7], Values[9], and a key-5 range that matched no
        /// standard.
        /// </summary>
        internal void ltrInitMERDiagram(Chart chartMER, int measindex)
        {
            double MERMin = 0;
            string currentDVBVariant = mainForm.recordingHandler.RecDataContext.MeasurementParametersList[measindex].Mode;

            if (currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[2])))
            {
                MERMin = 40;
            }
            else if (currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[4])) || currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[5])))
            {
                MERMin = 40;
            }
            else if (currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[3])) || currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[6])))
            {
                MERMin = 35;
            }
            else if (currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[0])) || currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[1])))
            {
                MERMin = 20;
            }
            else
                MERMin = 55;

            // The axis top is one above the chosen value. For example, 35 gives an axis from 4 to
            // 36, and the fallback 55 gives 4 to 56.
            chartMER.ChartAreas[0].AxisY2.Maximum = MERMin + 1;
            chartMER.ChartAreas[0].AxisY2.Minimum = 4;
        }
        #endregion
        #region BER
        /// <summary>
        /// The pre-BER floor depends on the standard in Mode: Values[3] and [6] start at 1e-6, and
        /// every other Mode starts at 1e-8. The f suffix makes these float literals, so the double
        /// holds the nearest float value, which for 1e-6 lies slightly below 1e-6.
        /// </summary>
        internal void ltrInitPreBERDiagram(Chart chartPreBER, int measindex)
        {
            double MinBER = 0;
            string currentDVBVariant = mainForm.recordingHandler.RecDataContext.MeasurementParametersList[measindex].Mode;

            // Set the Minimum Values
            if (currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[3])) || currentDVBVariant.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[6])))
            {
                MinBER = 0.000001f;      // BERStart
            }
            else
            {
                MinBER = 0.00000001f;   // BERStart
            }

            chartPreBER.ChartAreas[0].AxisY2.Minimum = MinBER;

            // Set Maximum
            if (MinBER >= 0.000009)
                chartPreBER.ChartAreas[0].AxisY2.Maximum = 0.1;
            else if (MinBER >= 0.0000009)
                chartPreBER.ChartAreas[0].AxisY2.Maximum = 0.01;
            else if (MinBER >= 0.00000009)
                chartPreBER.ChartAreas[0].AxisY2.Maximum = 0.001;
            else
                chartPreBER.ChartAreas[0].AxisY2.Maximum = 0.01;
        }

        internal void ltrInitPostBERDiagram(Chart chartPostBER)
        {
            // Post-BER uses the fixed floor 1e-8, written as a float literal. The chain below
            // therefore always ends in the else branch, and the axis always spans 1e-8 to 0.01.
            double MinBER = 0.00000001f;

            chartPostBER.ChartAreas[0].AxisY2.Minimum = MinBER;

            if (MinBER >= 0.000009)
                chartPostBER.ChartAreas[0].AxisY2.Maximum = 0.1;
            else if (MinBER >= 0.0000009)
                chartPostBER.ChartAreas[0].AxisY2.Maximum = 0.01;
            else if (MinBER >= 0.00000009)
                chartPostBER.ChartAreas[0].AxisY2.Maximum = 0.001;
            else
                chartPostBER.ChartAreas[0].AxisY2.Maximum = 0.01;
        }

        /// <summary>
        /// The packet-error axis spans 1 to 1e6 for every measurement.
        /// </summary>
        internal void ltrInitPEDiagram(Chart chartPE)
        {
            chartPE.ChartAreas[0].AxisY2.Minimum = 1;
            chartPE.ChartAreas[0].AxisY2.Maximum = 1000000; //1e6
        }

        #endregion
        #region ltrInvalidateAllCharts
        /// <summary>
        /// Chart 1 is always repainted; charts 2 to 5 are repainted only while their panel's
        /// Visible is true. Any exception, such as an index outside one of the arrays, is shown in
        /// a message box and not rethrown, so the caller continues.
        /// </summary>
        internal void ltrInvalidateAllCharts(int measindex)
        {
            try
            {
                charts1[measindex].Invalidate();
                if (charts2panels[measindex].Visible)
                {
                    charts2[measindex].Invalidate();
                }
                if (charts3panels[measindex].Visible)
                {
                    charts3[measindex].Invalidate();
                }
                if (charts4panels[measindex].Visible)
                {
                    charts4[measindex].Invalidate();
                }
                if (charts5panels[measindex].Visible)
                {
                    charts5[measindex].Invalidate();
                }
            }
            catch (Exception message)
            {
                MessageBox.Show(message.Message, "Error Invalidating Charts");
            }
        }
        #endregion

        #region CursorPositionChanged
        /// <summary>
        /// Keeps the X cursor of all five charts in line with chart 1. The position is first copied
        /// into the measurement's chartAreaWildcards entry. That entry then serves as the source
        /// for charts 2 to 5, hidden ones included, and finally for the data context.
        /// </summary>
        internal void chtLtrChart1_CursorPositionChanged(object sender, CursorEventArgs e, int measindex)
        {
            try
            {
                // An index of -1 is skipped before any array is touched, since it would be out of
                // range for every array below.
                if (measindex != -1)
                {
                    // The chart control reports NaN for a cursor with no position. This guard
                    // stops NaN from being copied, which the inequality tests below could not
                    // catch, because NaN never compares equal to itself.
                    if (!double.IsNaN(charts1[measindex].ChartAreas[0].CursorX.Position))
                    {
                        // Each target is written only when its value differs, so charts already at
                        // the position are left untouched.
                        if (charts1[measindex].ChartAreas[0].CursorX.Position != chartAreaWildcards[measindex].CursorX.Position)
                        {
                            chartAreaWildcards[measindex].CursorX.Position = charts1[measindex].ChartAreas[0].CursorX.Position;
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
                        if (chartAreaWildcards[measindex].CursorX.Position != charts5[measindex].ChartAreas[0].CursorX.Position)
                        {
                            charts5[measindex].ChartAreas[0].CursorX.Position = chartAreaWildcards[measindex].CursorX.Position;
                        }

                        // The saved cursor position comes from the shared chart area, which by now
                        // equals chart 1's. The text position is reset to a default PointF, that
                        // is (0, 0).
                        mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorPosition = chartAreaWildcards[measindex].CursorX.Position;
                        mainForm.recordingHandler.GetMeasDataContext(measindex).CurrentCursorXTextPosition = new PointF();
                    }
                }
            }
            catch (Exception message)
            {
                // Any failure in the copy chain is reported here and swallowed, so some charts may
                // keep the old position.
                MessageBox.Show(message.Message, "Error Cursor Chart 1");
            }
        }

        /// <summary>
        /// Has an empty body, so cursor changes routed here update nothing.
        /// </summary>
        internal void chtLtrChart1b_CursorPositionChanged(object sender, CursorEventArgs e, int measindex)
        {
        }
        #endregion
    }
}
