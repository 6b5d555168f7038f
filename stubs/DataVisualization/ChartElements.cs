// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's assembly throws on ChartAreas.Add and
// no registry serves a chart library for net48): the chart elements the program sets and reads back, with
// only the members its callers use. Chart.cs draws them.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Keeps the chart elements as plain settable state. Changing a series' points or a cursor
    /// position calls Redraw on the owning Chart through the internal Chart back-references
    /// (Series.Chart, ChartArea.Chart). While those references are null, nothing is redrawn. Each
    /// AxisScaleView keeps a stack of earlier views so that ZoomReset can restore them. Axis turns
    /// values into fractions of its length from the range that the last drawing stored.
    /// </summary>
    public enum AxisEnabled { Auto, True }
    public enum AxisName { X, Y, Y2 }
    public enum AxisType { Primary, Secondary }
    public enum ChartDashStyle { NotSet, Solid }
    public enum ChartValueType { Auto, Double, DateTime }
    public enum DateTimeIntervalType { Auto, Number, Seconds }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    [Flags]
    public enum LabelAutoFitStyles { None = 0, IncreaseFont = 1, DecreaseFont = 2, LabelsAngleStep30 = 8, WordWrap = 64 }
    public enum MarkerStyle { None, Square }
    public enum ScrollBarButtonType { ZoomReset }
    public enum SeriesChartType { Line }

    public class Title
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public string Format { get; set; } = "";
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class Grid
    {
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; } = true;
    }

    /// <summary>The visible part of an axis. Charts may share one view; each zoom is kept so ZoomReset can undo it.</summary>
    public class AxisScaleView
    {
        private readonly System.Collections.Generic.Stack<double[]> history = new System.Collections.Generic.Stack<double[]>();

        public bool Zoomable { get; set; } = true;
        public double Position { get; set; } = double.NaN;
        public double Size { get; set; } = double.NaN;
        public bool IsZoomed => !double.IsNaN(Size) && Size > 0 && !double.IsNaN(Position);

        internal void Zoom(double start, double end)
        {
            history.Push(new[] { Position, Size });
            Position = Math.Min(start, end);
            Size = Math.Abs(end - start);
        }

        public void ZoomReset() => ZoomReset(1);

        /// <summary>Undoes the last <paramref name="numberOfViews"/> zooms; 0 undoes them all.</summary>
        public void ZoomReset(int numberOfViews)
        {
            for (int i = 0; history.Count > 0 && (numberOfViews <= 0 || i < numberOfViews); i++)
            {
                double[] view = history.Pop();
                Position = view[0];
                Size = view[1];
            }
        }
    }

    public class Axis
    {
        public AxisEnabled Enabled { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public bool IsMarginVisible { get; set; } = true;
        public bool IsStartedFromZero { get; set; } = true;
        public bool IsLabelAutoFit { get; set; } = true;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public bool IsLogarithmic { get; set; }
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleView ScaleView { get; set; } = new AxisScaleView();

        // Range used by the last drawing, in axis values (logarithms of them on a log axis).
        internal double ViewMin, ViewMax;

        internal double Scale(double v) => IsLogarithmic ? (v > 0 ? Math.Log10(v) : double.NaN) : v;

        /// <summary>Fraction 0..1 of the axis length for a value, from the last drawn range.</summary>
        internal double Fraction(double v) => ViewMax > ViewMin ? (Scale(v) - ViewMin) / (ViewMax - ViewMin) : 0.5;

        internal string Label(double scaled, bool dateTime)
        {
            double v = IsLogarithmic ? Math.Pow(10, scaled) : scaled;
            if (dateTime && v > -657435 && v < 2958466)
                return DateTime.FromOADate(v).ToString(LabelStyle.Format.Length > 0 ? LabelStyle.Format : "T", CultureInfo.CurrentCulture);
            return v.ToString(LabelStyle.Format.Length > 0 ? LabelStyle.Format : "G4", CultureInfo.CurrentCulture);
        }
    }

    public class Cursor
    {
        private double position = double.NaN;
        internal ChartArea Area;
        internal double SelectionStart = double.NaN, SelectionEnd = double.NaN;

        public AxisType AxisType { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }

        /// <summary>X value of the cursor line, NaN while none is placed. Setting it redraws the chart, raises no event.</summary>
        public double Position
        {
            get { return position; }
            set
            {
                if (position.Equals(value)) return;
                position = value;
                Area?.Chart?.Redraw();
            }
        }

        public void SetCursorPosition(double newPosition) => Position = newPosition;
    }

    /// <summary>Position of an element in percent of the chart (X, Y, Width, Height from 0 to 100).</summary>
    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public SizeF Size => new SizeF(Width, Height);
        public object Tag { get; set; }
        public RectangleF ToRectangleF() => new RectangleF(X, Y, Width, Height);
    }

    public class ChartArea
    {
        internal Chart Chart;
        // Set by the last drawing on screen: plot rectangle and zoom-reset button in pixels, cursor value drawn.
        internal Rectangle ScreenPlot, ResetButton;
        internal double DrawnCursor = double.NaN;

        public ChartArea()
        {
            CursorX.Area = this;
            CursorY.Area = this;
        }

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();

        /// <summary>Plot rectangle in percent of the chart; a fixed margin while InnerPlotPosition is Auto.</summary>
        internal RectangleF PlotPercent => InnerPlotPosition.Auto ? new RectangleF(8, 6, 84, 80) : InnerPlotPosition.ToRectangleF();
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCustomProperties
    {
        public Color Color { get; set; }
        public Color MarkerColor { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series) { this.series = series; }

        /// <summary>Adds a point; a DateTime becomes its OLE Automation date, a missing or non-numeric value NaN.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            double y = yValue != null && yValue.Length > 0 ? ToDouble(yValue[0]) : double.NaN;
            Add(new DataPoint(ToDouble(xValue), y));
            return Count - 1;
        }

        internal static double ToDouble(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToOADate();
            try
            {
                return value == null || value is DBNull ? double.NaN : Convert.ToDouble(value, CultureInfo.CurrentCulture);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return double.NaN;
            }
        }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); series.Chart?.Redraw(); }
        protected override void SetItem(int index, DataPoint item) { base.SetItem(index, item); series.Chart?.Redraw(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); series.Chart?.Redraw(); }
        protected override void ClearItems() { base.ClearItems(); series.Chart?.Redraw(); }
    }

    public class Series
    {
        internal Chart Chart;

        public Series() { Points = new DataPointCollection(this); }

        public string Name { get; set; } = "";
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Font Font { get; set; } = Control.DefaultFont;
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public AxisType YAxisType { get; set; }
        public string XValueMember { get; set; } = "";
        public string YValueMembers { get; set; } = "";
        public DataPointCustomProperties EmptyPointStyle { get; } = new DataPointCustomProperties();
        public DataPointCollection Points { get; }
    }

    public class ChartPaintEventArgs : EventArgs
    {
        internal ChartPaintEventArgs(Chart chart, object element, ChartGraphics graphics)
        {
            Chart = chart;
            ChartElement = element;
            ChartGraphics = graphics;
        }

        public Chart Chart { get; }
        public object ChartElement { get; }
        public ChartGraphics ChartGraphics { get; }
    }

    public class CursorEventArgs : EventArgs
    {
        internal CursorEventArgs(Axis axis) { Axis = axis; }

        public Axis Axis { get; }
    }

    public class ScrollBarEventArgs : EventArgs
    {
        internal ScrollBarEventArgs(ScrollBarButtonType buttonType) { ButtonType = buttonType; }

        public ScrollBarButtonType ButtonType { get; }
    }
}
