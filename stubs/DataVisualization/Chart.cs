// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's assembly throws on ChartAreas.Add and
// no registry serves a chart library for net48): a plain chart control with only the members the program
// uses. It holds what the code sets, binds a DataSource, draws each series as a line over its chart area's
// plot rectangle with time labels, a cursor line and drag-zoom, raises PrePaint and PostPaint (once per
// series) and prints through Printing.PrintPaint.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] palette = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146) };
        private object dataSource;
        private bool bound, initializing;
        private ChartArea dragArea;
        private int dragStartX;

        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Printing = new PrintingManager(this);
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public Collection<Title> Titles { get; } = new Collection<Title>();
        public PrintingManager Printing { get; }

        /// <summary>A list (or BindingSource) whose items carry the series' XValueMember and YValueMembers.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; bound = false; Redraw(); }
        }

        public event EventHandler<ChartPaintEventArgs> PrePaint;
        public event EventHandler<ChartPaintEventArgs> PostPaint;
        public event EventHandler<CursorEventArgs> CursorPositionChanged;
        public event EventHandler<CursorEventArgs> SelectionRangeChanged;
        public event EventHandler<ScrollBarEventArgs> AxisScrollBarClicked;

        protected override Size DefaultSize => new Size(300, 300);

        public void BeginInit() { initializing = true; }

        public void EndInit() { initializing = false; Redraw(); }

        /// <summary>Refills every series that names YValueMembers from DataSource; other series (a limit line) keep their points.</summary>
        public void DataBind()
        {
            Bind();
            Redraw();
        }

        private void Bind()
        {
            bool wasInitializing = initializing;
            initializing = true;
            bound = true;
            foreach (Series s in Series.Where(s => !string.IsNullOrEmpty(s.YValueMembers)))
            {
                s.Points.Clear();
                if (!(dataSource is IEnumerable items))
                    continue;
                foreach (object item in items)
                {
                    PropertyDescriptorCollection props = TypeDescriptor.GetProperties(item);
                    object x = s.XValueMember.Length > 0 ? props[s.XValueMember]?.GetValue(item) : s.Points.Count + 1;
                    // Only the first name in YValueMembers is read, so each bound point gets one Y
                    // value; the real chart fills one Y value per listed member.
                    s.Points.AddXY(x, props[s.YValueMembers.Split(',')[0].Trim()]?.GetValue(item));
                }
            }
            initializing = wasInitializing;
        }

        /// <summary>Redraws the cursor when its line no longer stands at CursorX.Position.</summary>
        public void UpdateCursor()
        {
            if (ChartAreas.Any(a => !a.CursorX.Position.Equals(a.DrawnCursor)))
                Redraw();
        }

        internal void Redraw()
        {
            if (!initializing && !IsDisposed)
                Invalidate();
        }

        internal ChartArea AreaOf(string name) => ChartAreas.FirstOrDefault(a => a.Name == name) ?? ChartAreas.FirstOrDefault();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientSize, true);
        }

        internal void Draw(Graphics g, Size size, bool screen)
        {
            if (dataSource != null && !bound)
                Bind();
            var cg = new ChartGraphics(this, g, size);
            // PrePaint is raised once per paint with the chart as its element, and PostPaint once
            // per series (below); the real chart raises both events for each element it paints,
            // such as the chart, its areas, titles and series.
            PrePaint?.Invoke(this, new ChartPaintEventArgs(this, this, cg));
            float top = 0;
            // Titles are drawn centred at the top in the chart's own Font; the real chart uses
            // each title's own font, alignment and docking.
            foreach (Title t in Titles.Where(t => t.Visible && t.Text.Length > 0))
            {
                SizeF ts = g.MeasureString(t.Text, Font);
                g.DrawString(t.Text, Font, Brushes.Black, (size.Width - ts.Width) / 2, top);
                top += ts.Height;
            }
            foreach (ChartArea area in ChartAreas)
                DrawArea(g, area, size, screen);
            // Nothing is painted between PrePaint and this loop for a series, so a PostPaint
            // handler draws over every area, not just after its own series as in the real chart.
            foreach (Series s in Series)
                PostPaint?.Invoke(this, new ChartPaintEventArgs(this, s, cg));
        }

        private void DrawArea(Graphics g, ChartArea area, Size size, bool screen)
        {
            RectangleF pp = area.PlotPercent;
            var plot = Rectangle.Round(new RectangleF(pp.X * size.Width / 100, pp.Y * size.Height / 100, pp.Width * size.Width / 100, pp.Height * size.Height / 100));
            List<Series> own = Series.Where(s => AreaOf(s.ChartArea) == area).ToList();
            bool dateX = own.Any(s => s.XValueType == ChartValueType.DateTime);
            SetRange(area.AxisX, own.SelectMany(s => s.Points.Select(p => p.XValue)), dateX ? 30.0 / 86400 : 1, false);
            SetRange(area.AxisY, own.Where(s => s.YAxisType == AxisType.Primary).SelectMany(s => s.Points.Select(p => p.YValues[0])), 1, true);
            SetRange(area.AxisY2, own.Where(s => s.YAxisType == AxisType.Secondary).SelectMany(s => s.Points.Select(p => p.YValues[0])), 1, true);
            if (screen)
                area.ScreenPlot = plot;
            if (area.BorderDashStyle == ChartDashStyle.Solid)
                g.DrawRectangle(Pens.Gray, 0, 0, size.Width - 1, size.Height - 1);

            using (var grid = new Pen(Color.Gainsboro))
            {
                foreach (double t in Ticks(area.AxisX, dateX, plot.Width / 90))
                {
                    float x = plot.Left + (float)(area.AxisX.Fraction(Unscale(area.AxisX, t)) * plot.Width);
                    g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
                    if (area.AxisX.LabelStyle.Enabled)
                        DrawLabel(g, area.AxisX.Label(t, dateX), x, plot.Bottom + 2, 0.5f);
                }
                foreach (var pair in new[] { Tuple.Create(area.AxisY, AxisType.Primary), Tuple.Create(area.AxisY2, AxisType.Secondary) })
                {
                    Axis axis = pair.Item1;
                    bool used = own.Any(s => s.YAxisType == pair.Item2);
                    if (!used && axis.Enabled != AxisEnabled.True)
                        continue;
                    foreach (double t in Ticks(axis, false, plot.Height / (Font.Height + 4)))
                    {
                        float y = plot.Bottom - (float)(axis.Fraction(Unscale(axis, t)) * plot.Height);
                        if (used)
                            g.DrawLine(grid, plot.Left, y, plot.Right, y);
                        if (axis.LabelStyle.Enabled)
                        {
                            string text = axis.Label(t, false);
                            DrawLabel(g, text, pair.Item2 == AxisType.Primary ? plot.Left - 2 : plot.Right + 2, y - Font.Height / 2f, pair.Item2 == AxisType.Primary ? 1 : 0);
                        }
                    }
                }
            }
            g.DrawRectangle(Pens.Gray, plot);

            GraphicsState state = g.Save();
            g.SetClip(plot);
            for (int i = 0; i < own.Count; i++)
                DrawSeries(g, area, own[i], plot, palette[Series.IndexOf(own[i]) % palette.Length]);
            Cursor c = area.CursorX;
            if (!double.IsNaN(c.SelectionStart) && !double.IsNaN(c.SelectionEnd))
            {
                float x1 = XPixel(area, plot, c.SelectionStart), x2 = XPixel(area, plot, c.SelectionEnd);
                using (var b = new SolidBrush(Color.FromArgb(120, Color.LightGray)))
                    g.FillRectangle(b, Math.Min(x1, x2), plot.Top, Math.Abs(x2 - x1), plot.Height);
            }
            if (!double.IsNaN(c.Position))
            {
                float x = XPixel(area, plot, c.Position);
                g.DrawLine(Pens.Red, x, plot.Top, x, plot.Bottom);
            }
            if (screen)
                area.DrawnCursor = c.Position;
            g.Restore(state);

            area.ResetButton = Rectangle.Empty;
            if (area.AxisX.ScaleView.IsZoomed && area.AxisX.ScrollBar.Enabled)
            {
                // Undoes the last zoom when clicked (see OnMouseDown).
                var button = new Rectangle(plot.Left + 2, plot.Bottom - 14, 12, 12);
                g.FillRectangle(Brushes.WhiteSmoke, button);
                g.DrawRectangle(Pens.DimGray, button);
                g.DrawLine(Pens.DimGray, button.Left + 3, button.Top + 6, button.Right - 3, button.Top + 6);
                if (screen)
                    area.ResetButton = button;
            }
        }

        private void DrawSeries(Graphics g, ChartArea area, Series s, Rectangle plot, Color auto)
        {
            Axis yAxis = s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
            Color color = s.Color.IsEmpty ? auto : s.Color;
            var run = new List<PointF>();
            using (var pen = new Pen(color, Math.Max(1, s.BorderWidth)))
            using (var brush = new SolidBrush(color))
            {
                // A NaN value (or one a log axis cannot show) ends the line; the next valid point starts a new one.
                foreach (DataPoint p in s.Points.Concat(new[] { new DataPoint(double.NaN, double.NaN) }))
                {
                    double fy = yAxis.Fraction(p.YValues[0]), fx = area.AxisX.Fraction(p.XValue);
                    if (double.IsNaN(fx) || double.IsNaN(fy) || double.IsInfinity(fx) || double.IsInfinity(fy))
                    {
                        if (run.Count > 1)
                            g.DrawLines(pen, run.ToArray());
                        run.Clear();
                        continue;
                    }
                    var pt = new PointF(plot.Left + (float)(Math.Max(-1, Math.Min(2, fx)) * plot.Width), plot.Bottom - (float)(Math.Max(-1, Math.Min(2, fy)) * plot.Height));
                    run.Add(pt);
                    // Only MarkerStyle.Square is drawn here and every other marker style is
                    // skipped; the real chart draws all marker styles.
                    if (s.MarkerStyle == MarkerStyle.Square && s.MarkerSize > 0)
                        g.FillRectangle(brush, pt.X - s.MarkerSize / 2f, pt.Y - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
                }
            }
        }

        private void DrawLabel(Graphics g, string text, float x, float y, float align)
        {
            SizeF ts = g.MeasureString(text, Font);
            g.DrawString(text, Font, Brushes.Black, x - ts.Width * align, y);
        }

        /// <summary>Sets the drawn range of an axis: Minimum/Maximum where set, else the data, and the zoomed view on top.</summary>
        private static void SetRange(Axis axis, IEnumerable<double> values, double pad, bool valueAxis)
        {
            double min = axis.Scale(axis.Minimum), max = axis.Scale(axis.Maximum);
            if (double.IsNaN(min) || double.IsNaN(max))
            {
                double[] data = values.Select(axis.Scale).Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).ToArray();
                if (double.IsNaN(min))
                    min = data.Length > 0 ? data.Min() : 0;
                if (double.IsNaN(max))
                    max = data.Length > 0 ? data.Max() : min + 1;
                if (valueAxis && axis.IsStartedFromZero && !axis.IsLogarithmic && double.IsNaN(axis.Minimum) && min > 0)
                    min = 0;
            }
            if (axis.ScaleView.IsZoomed)
            {
                min = axis.Scale(axis.ScaleView.Position);
                max = axis.Scale(axis.ScaleView.Position + axis.ScaleView.Size);
            }
            if (!(max > min))
            {
                min -= pad;
                max = min + 2 * pad;
            }
            axis.ViewMin = min;
            axis.ViewMax = max;
        }

        private static double Unscale(Axis axis, double scaled) => axis.IsLogarithmic ? Math.Pow(10, scaled) : scaled;

        /// <summary>Label positions in scaled axis values: LabelStyle.Interval apart where set, else round steps, at most as many as fit.</summary>
        private static IEnumerable<double> Ticks(Axis axis, bool dateTime, int fit)
        {
            double span = axis.ViewMax - axis.ViewMin, step, most = Math.Max(1, Math.Min(6, fit));
            if (axis.LabelStyle.Interval > 0 && !dateTime)
                step = axis.LabelStyle.Interval;
            else if (dateTime)
            {
                double[] seconds = { 1, 2, 5, 10, 15, 30, 60, 120, 300, 600, 900, 1800, 3600, 7200, 10800, 21600, 43200, 86400, 172800, 604800 };
                step = seconds.Select(x => x / 86400).FirstOrDefault(x => span / x <= most);
                if (step == 0)
                    step = Math.Ceiling(span / most);
            }
            else
            {
                double mag = Math.Pow(10, Math.Floor(Math.Log10(span / most)));
                step = new[] { 1, 2, 5, 10 }.Select(m => m * mag).First(x => span / x <= most);
                if (axis.IsLogarithmic)
                    step = Math.Max(1, Math.Round(step));
            }
            if (!(step > 0) || span / step > 50)
                yield break;
            for (double t = Math.Ceiling(axis.ViewMin / step - 1e-9) * step; t <= axis.ViewMax + step * 1e-9; t += step)
                yield return t;
        }

        private static float XPixel(ChartArea area, Rectangle plot, double x) => plot.Left + (float)(area.AxisX.Fraction(x) * plot.Width);

        private static double XValueAt(ChartArea area, int px)
        {
            Rectangle plot = area.ScreenPlot;
            double f = plot.Width > 0 ? (double)(Math.Max(plot.Left, Math.Min(plot.Right, px)) - plot.Left) / plot.Width : 0;
            return Unscale(area.AxisX, area.AxisX.ViewMin + f * (area.AxisX.ViewMax - area.AxisX.ViewMin));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            ChartArea area = ChartAreas.FirstOrDefault(a => a.ResetButton.Contains(e.Location) || a.ScreenPlot.Contains(e.Location));
            if (e.Button != MouseButtons.Left || area == null)
                return;
            if (area.ResetButton.Contains(e.Location))
            {
                AxisScrollBarClicked?.Invoke(this, new ScrollBarEventArgs(ScrollBarButtonType.ZoomReset));
                area.AxisX.ScaleView.ZoomReset(1);
                Redraw();
                return;
            }
            dragArea = area;
            dragStartX = e.X;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragArea == null || !dragArea.CursorX.IsUserSelectionEnabled || Math.Abs(e.X - dragStartX) < 3)
                return;
            dragArea.CursorX.SelectionStart = XValueAt(dragArea, dragStartX);
            dragArea.CursorX.SelectionEnd = XValueAt(dragArea, e.X);
            Redraw();
        }

        /// <summary>A click places the cursor (CursorPositionChanged); a drag selects a range, zooms into it and raises SelectionRangeChanged.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ChartArea area = dragArea;
            dragArea = null;
            if (area == null)
                return;
            Cursor c = area.CursorX;
            double start = c.SelectionStart, end = c.SelectionEnd;
            c.SelectionStart = c.SelectionEnd = double.NaN;
            if (Math.Abs(e.X - dragStartX) < 3)
            {
                if (!c.IsUserEnabled)
                    return;
                double x = XValueAt(area, e.X);
                if (c.IntervalType == DateTimeIntervalType.Seconds)
                    x = Math.Round(x * 86400) / 86400;
                c.Position = x;
                CursorPositionChanged?.Invoke(this, new CursorEventArgs(area.AxisX));
            }
            else if (c.IsUserSelectionEnabled && !double.IsNaN(start) && !double.IsNaN(end))
            {
                if (area.AxisX.ScaleView.Zoomable)
                    area.AxisX.ScaleView.Zoom(start, end);
                SelectionRangeChanged?.Invoke(this, new CursorEventArgs(area.AxisX));
            }
            Redraw();
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;

        internal ChartAreaCollection(Chart chart) { this.chart = chart; }

        public void Invalidate() => chart.Redraw();

        protected override void InsertItem(int index, ChartArea item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Redraw();
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart) { this.chart = chart; }

        /// <summary>The series of that Name, or null.</summary>
        public Series this[string name] => this.FirstOrDefault(s => s.Name == name);

        /// <summary>Adds a new series of that name in the first chart area.</summary>
        public Series Add(string name)
        {
            var s = new Series { Name = name, ChartArea = chart.ChartAreas.FirstOrDefault()?.Name ?? "" };
            Add(s);
            return s;
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Redraw();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Chart = null;
            base.RemoveItem(index);
            chart.Redraw();
        }
    }

    /// <summary>Converts between axis values, positions in percent of the chart, and pixels of the drawing under way.</summary>
    public class ChartGraphics
    {
        private readonly Chart chart;
        private readonly Size size;

        internal ChartGraphics(Chart chart, Graphics graphics, Size size)
        {
            this.chart = chart;
            Graphics = graphics;
            this.size = size;
        }

        public Graphics Graphics { get; }

        /// <summary>Position of an axis value in percent of the chart (NaN when the area is unknown).</summary>
        public double GetPositionFromAxis(string chartAreaName, AxisName axis, double axisValue)
        {
            ChartArea area = chart.AreaOf(chartAreaName);
            if (area == null)
                return double.NaN;
            RectangleF p = area.PlotPercent;
            if (axis == AxisName.X)
                return p.X + area.AxisX.Fraction(axisValue) * p.Width;
            return p.Bottom - (axis == AxisName.Y ? area.AxisY : area.AxisY2).Fraction(axisValue) * p.Height;
        }

        public PointF GetAbsolutePoint(PointF point) => new PointF(point.X * size.Width / 100, point.Y * size.Height / 100);

        public SizeF GetAbsoluteSize(SizeF relative) => new SizeF(relative.Width * size.Width / 100, relative.Height * size.Height / 100);

        public RectangleF GetAbsoluteRectangle(RectangleF relative) => new RectangleF(GetAbsolutePoint(relative.Location), GetAbsoluteSize(relative.Size));
    }

    public class PrintingManager
    {
        private readonly Chart chart;

        internal PrintingManager(Chart chart) { this.chart = chart; }

        /// <summary>Draws the chart at the size of <paramref name="position"/> into it.</summary>
        public void PrintPaint(Graphics graphics, Rectangle position)
        {
            GraphicsState state = graphics.Save();
            graphics.TranslateTransform(position.X, position.Y);
            graphics.IntersectClip(new Rectangle(Point.Empty, position.Size));
            chart.Draw(graphics, position.Size, false);
            graphics.Restore(state);
        }
    }
}
