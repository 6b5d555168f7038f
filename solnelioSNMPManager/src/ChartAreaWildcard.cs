/*
 * A preset chart area for the Windows Forms chart control: its constructor calls Initialize, which
 * sets axis scaling, label display, X cursor behaviour and a fixed plot rectangle, so each new
 * instance starts with the same layout.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace solnelio.SNMPManager
{
    public class ChartAreaWildcard : ChartArea
    {
        public ChartAreaWildcard() : base()
        {
            Initialize();
        }

        /// <summary>
        /// Public, so calling it again reapplies every value below and overwrites any later changes
        /// to these properties.
        /// </summary>
        public void Initialize()
        {
			
            // With VariableCount, the number of intervals changes with the axis size, and
            // IsStartedFromZero false lets the axis minimum follow the data instead of starting at
            // zero.
            this.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            this.AxisX.IsMarginVisible = false;
            this.AxisX.IsStartedFromZero = false;
            this.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            this.AxisY.IsStartedFromZero = false;
            // The primary Y axis keeps its scale but hides its labels; AxisY2 below keeps its
            // labels.
            this.AxisY.LabelStyle.Enabled = false;
            this.AxisY.LabelStyle.Interval = 0;
            this.AxisY.LabelStyle.IntervalOffset = 0;
            this.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            this.AxisY.ScaleView.Zoomable = false;
            this.AxisY.ScrollBar.Enabled = false;
            this.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            this.AxisY2.IsLabelAutoFit = false;
            this.AxisY2.IsStartedFromZero = false;
            this.AxisY2.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont) | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep30) | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap)));
            this.AxisY2.LabelStyle.Interval = 0;
            this.AxisY2.LabelStyle.IntervalOffset = 0;
            this.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            this.AxisY2.ScaleView.Zoomable = false;
            this.AxisY2.ScrollBar.Enabled = false;
            // When X holds date-time values, the cursor and mouse selection snap to whole seconds.
            this.CursorX.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            this.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            this.CursorX.IsUserEnabled = true;
            this.CursorX.IsUserSelectionEnabled = true;
            // With Auto off, these values are percentages of the chart area, so the plot spans X
            // from about 8.3 to 91 and Y from 10 to 68.
            this.InnerPlotPosition.Auto = false;
            this.InnerPlotPosition.Height = 58F;
            this.InnerPlotPosition.Width = 82.73936F;
            this.InnerPlotPosition.X = 8.30913F;
            this.InnerPlotPosition.Y = 10F;
            // Series place themselves in this area by giving this name as their ChartArea.
            this.Name = "ChartArea1";
            
        }

        
    }
}
