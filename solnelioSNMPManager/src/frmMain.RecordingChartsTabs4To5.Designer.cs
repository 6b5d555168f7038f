using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Net.NetworkInformation;
using UndoRedoBySeralization;


namespace solnelio.SNMPManager
{
    public partial class frmMain : System.Windows.Forms.Form, UndoRedoBySeralization.IRowPoolOwner
    {
        /// <summary>
        /// Meas4 and Meas5 charts share event handlers by position; series plot against AxisY2.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title5 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title6 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea8 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title7 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea9 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title8 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea10 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title9 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea11 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title10 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea12 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title11 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea13 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title12 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea14 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series13 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title13 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea15 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series14 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title14 = new System.Windows.Forms.DataVisualization.Charting.Title();

            chartArea6.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea6.AxisX.IsMarginVisible = false;
            chartArea6.AxisX.IsStartedFromZero = false;
            chartArea6.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea6.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea6.AxisY.IsStartedFromZero = false;
            chartArea6.AxisY.LabelStyle.Enabled = false;
            chartArea6.AxisY.LabelStyle.Interval = 0D;
            chartArea6.AxisY.LabelStyle.IntervalOffset = 0D;
            chartArea6.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea6.AxisY.ScaleView.Zoomable = false;
            chartArea6.AxisY.ScrollBar.Enabled = false;
            chartArea6.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea6.AxisY2.IsLabelAutoFit = false;
            chartArea6.AxisY2.IsStartedFromZero = false;
            chartArea6.AxisY2.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont
                | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont
                | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep30
                | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap;
            chartArea6.AxisY2.LabelStyle.Interval = 0D;
            chartArea6.AxisY2.LabelStyle.IntervalOffset = 0D;
            chartArea6.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea6.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea6.CursorX.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea6.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea6.CursorX.IsUserEnabled = true;
            chartArea6.CursorX.IsUserSelectionEnabled = true;
            chartArea6.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea6.CursorY.IsUserSelectionEnabled = true;
            chartArea6.InnerPlotPosition.Auto = false;
            chartArea6.InnerPlotPosition.Height = 58F;
            chartArea6.InnerPlotPosition.Width = 82.73936F;
            chartArea6.InnerPlotPosition.X = 8.30913F;
            chartArea6.InnerPlotPosition.Y = 10F;
            chartArea6.Name = "ChartArea1";
            this.chtLtrMeas4Chart1b.ChartAreas.Add(chartArea6);
            resources.ApplyResources(this.chtLtrMeas4Chart1b, "chtLtrMeas4Chart1b");
            this.chtLtrMeas4Chart1b.Name = "chtLtrMeas4Chart1b";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series5.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series5.Name = "Series4_1b";
            series5.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series5.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series5.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas4Chart1b.Series.Add(series5);
            title5.Name = "Title1";
            title5.Visible = false;
            this.chtLtrMeas4Chart1b.Titles.Add(title5);
            this.chtLtrMeas4Chart1b.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart1b_CursorPositionChanged);
            this.chtLtrMeas4Chart1b.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart1b_SelectionRangeChanged);
            this.chtLtrMeas4Chart1b.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chtLtrChart1b_PostPaint);
            // 
            // pnlLtrMeas4Chart2
            // 
            resources.ApplyResources(this.pnlLtrMeas4Chart2, "pnlLtrMeas4Chart2");
            this.pnlLtrMeas4Chart2.Name = "pnlLtrMeas4Chart2";
            // 
            // pnlLtrMeas4Chart2.Panel1
            // 
            this.pnlLtrMeas4Chart2.Panel1.Controls.Add(this.btLtrMeas4Chart2Det);
            this.pnlLtrMeas4Chart2.Panel1.Controls.Add(this.txtLtrMeas4Chart2Val);
            this.pnlLtrMeas4Chart2.Panel1.Controls.Add(this.lblLtrMeas4Chart2Label);
            // 
            // pnlLtrMeas4Chart2.Panel2
            // 
            this.pnlLtrMeas4Chart2.Panel2.Controls.Add(this.chtLtrMeas4Chart2);
            this.pnlLtrMeas4Chart2.TabStop = false;
            // 
            // btLtrMeas4Chart2Det
            // 
            resources.ApplyResources(this.btLtrMeas4Chart2Det, "btLtrMeas4Chart2Det");
            this.btLtrMeas4Chart2Det.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas4Chart2Det.Name = "btLtrMeas4Chart2Det";
            this.btLtrMeas4Chart2Det.UseVisualStyleBackColor = false;
            this.btLtrMeas4Chart2Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);
            // 
            // txtLtrMeas4Chart2Val
            // 
            resources.ApplyResources(this.txtLtrMeas4Chart2Val, "txtLtrMeas4Chart2Val");
            this.txtLtrMeas4Chart2Val.Name = "txtLtrMeas4Chart2Val";
            this.txtLtrMeas4Chart2Val.ReadOnly = true;
            this.txtLtrMeas4Chart2Val.TabStop = false;
            // 
            // lblLtrMeas4Chart2Label
            // 
            resources.ApplyResources(this.lblLtrMeas4Chart2Label, "lblLtrMeas4Chart2Label");
            this.lblLtrMeas4Chart2Label.Name = "lblLtrMeas4Chart2Label";
            // 
            // chtLtrMeas4Chart2
            // 
            this.chtLtrMeas4Chart2.BackColor = System.Drawing.Color.Transparent;
            chartArea7.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea7.AxisX.IsMarginVisible = false;
            chartArea7.AxisX.IsStartedFromZero = false;
            chartArea7.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea7.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea7.AxisY.IsStartedFromZero = false;
            chartArea7.AxisY.LabelStyle.Enabled = false;
            chartArea7.AxisY.LabelStyle.Interval = 0D;
            chartArea7.AxisY.LabelStyle.IntervalOffset = 0D;
            chartArea7.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea7.AxisY.ScaleView.Zoomable = false;
            chartArea7.AxisY.ScrollBar.Enabled = false;
            chartArea7.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea7.AxisY2.IsLabelAutoFit = false;
            chartArea7.AxisY2.IsStartedFromZero = false;
            chartArea7.AxisY2.LabelStyle.Interval = 0D;
            chartArea7.AxisY2.LabelStyle.IntervalOffset = 0D;
            chartArea7.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea7.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea7.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea7.CursorX.IsUserEnabled = true;
            chartArea7.CursorX.IsUserSelectionEnabled = true;
            chartArea7.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea7.CursorY.IsUserSelectionEnabled = true;
            chartArea7.InnerPlotPosition.Auto = false;
            chartArea7.InnerPlotPosition.Height = 58.86303F;
            chartArea7.InnerPlotPosition.Width = 84.9734F;
            chartArea7.InnerPlotPosition.X = 8.30913F;
            chartArea7.InnerPlotPosition.Y = 9.49468F;
            chartArea7.Name = "ChartArea2";
            this.chtLtrMeas4Chart2.ChartAreas.Add(chartArea7);
            resources.ApplyResources(this.chtLtrMeas4Chart2, "chtLtrMeas4Chart2");
            this.chtLtrMeas4Chart2.Name = "chtLtrMeas4Chart2";
            series6.ChartArea = "ChartArea2";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series6.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series6.Name = "Series4_2";
            series6.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series6.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series6.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas4Chart2.Series.Add(series6);
            title6.Name = "Title1";
            title6.Visible = false;
            this.chtLtrMeas4Chart2.Titles.Add(title6);
            this.chtLtrMeas4Chart2.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart2_CursorPositionChanged);
            this.chtLtrMeas4Chart2.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart2_SelectionRangeChanged);
            this.chtLtrMeas4Chart2.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chtLtrChart2_PostPaint);
            // 
            // pnlLtrMeas4Chart3
            // 
            resources.ApplyResources(this.pnlLtrMeas4Chart3, "pnlLtrMeas4Chart3");
            this.pnlLtrMeas4Chart3.Name = "pnlLtrMeas4Chart3";
            // 
            // pnlLtrMeas4Chart3.Panel1
            // 
            this.pnlLtrMeas4Chart3.Panel1.Controls.Add(this.btLtrMeas4Chart3Det);
            this.pnlLtrMeas4Chart3.Panel1.Controls.Add(this.txtLtrMeas4Chart3Val);
            this.pnlLtrMeas4Chart3.Panel1.Controls.Add(this.lblLtrMeas4Chart3Label);
            // 
            // pnlLtrMeas4Chart3.Panel2
            // 
            this.pnlLtrMeas4Chart3.Panel2.Controls.Add(this.chtLtrMeas4Chart3);
            this.pnlLtrMeas4Chart3.TabStop = false;
            // 
            // btLtrMeas4Chart3Det
            // 
            resources.ApplyResources(this.btLtrMeas4Chart3Det, "btLtrMeas4Chart3Det");
            this.btLtrMeas4Chart3Det.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas4Chart3Det.Name = "btLtrMeas4Chart3Det";
            this.btLtrMeas4Chart3Det.UseVisualStyleBackColor = false;
            this.btLtrMeas4Chart3Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);
            // 
            // txtLtrMeas4Chart3Val
            // 
            resources.ApplyResources(this.txtLtrMeas4Chart3Val, "txtLtrMeas4Chart3Val");
            this.txtLtrMeas4Chart3Val.Name = "txtLtrMeas4Chart3Val";
            this.txtLtrMeas4Chart3Val.ReadOnly = true;
            this.txtLtrMeas4Chart3Val.TabStop = false;
            // 
            // lblLtrMeas4Chart3Label
            // 
            resources.ApplyResources(this.lblLtrMeas4Chart3Label, "lblLtrMeas4Chart3Label");
            this.lblLtrMeas4Chart3Label.Name = "lblLtrMeas4Chart3Label";
            // 
            // chtLtrMeas4Chart3
            // 
            this.chtLtrMeas4Chart3.BackColor = System.Drawing.Color.Transparent;
            chartArea8.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea8.AxisX.IsMarginVisible = false;
            chartArea8.AxisX.IsStartedFromZero = false;
            chartArea8.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea8.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea8.AxisY.LabelStyle.Enabled = false;
            chartArea8.AxisY.LabelStyle.Interval = 0D;
            chartArea8.AxisY.LabelStyle.IntervalOffset = 0D;
            chartArea8.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea8.AxisY.ScaleView.Zoomable = false;
            chartArea8.AxisY.ScrollBar.Enabled = false;
            chartArea8.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea8.AxisY2.IsLabelAutoFit = false;
            chartArea8.AxisY2.IsLogarithmic = true;
            chartArea8.AxisY2.IsStartedFromZero = false;
            chartArea8.AxisY2.LabelStyle.Format = "e0";
            chartArea8.AxisY2.LabelStyle.Interval = 2D;
            chartArea8.AxisY2.LabelStyle.IntervalOffset = 0D;
            chartArea8.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea8.AxisY2.Maximum = 0.1D;
            chartArea8.AxisY2.Minimum = 1E-08D;
            chartArea8.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea8.CursorX.IsUserEnabled = true;
            chartArea8.CursorX.IsUserSelectionEnabled = true;
            chartArea8.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea8.CursorY.IsUserSelectionEnabled = true;
            chartArea8.InnerPlotPosition.Auto = false;
            chartArea8.InnerPlotPosition.Height = 58.86303F;
            chartArea8.InnerPlotPosition.Width = 79.3883F;
            chartArea8.InnerPlotPosition.X = 8.30913F;
            chartArea8.InnerPlotPosition.Y = 9.49468F;
            chartArea8.Name = "ChartArea3";
            this.chtLtrMeas4Chart3.ChartAreas.Add(chartArea8);
            resources.ApplyResources(this.chtLtrMeas4Chart3, "chtLtrMeas4Chart3");
            this.chtLtrMeas4Chart3.Name = "chtLtrMeas4Chart3";
            series7.ChartArea = "ChartArea3";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.EmptyPointStyle.Color = System.Drawing.Color.Red;
            series7.EmptyPointStyle.MarkerColor = System.Drawing.Color.Red;
            series7.EmptyPointStyle.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series7.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series7.Name = "Series4_3";
            series7.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series7.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series7.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas4Chart3.Series.Add(series7);
            title7.Name = "Title1";
            title7.Visible = false;
            this.chtLtrMeas4Chart3.Titles.Add(title7);
            this.chtLtrMeas4Chart3.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart3_CursorPositionChanged);
            this.chtLtrMeas4Chart3.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart3_SelectionRangeChanged);
            this.chtLtrMeas4Chart3.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chtLtrChart3_PostPaint);
            // 
            // pnlLtrMeas4Chart4
            // 
            resources.ApplyResources(this.pnlLtrMeas4Chart4, "pnlLtrMeas4Chart4");
            this.pnlLtrMeas4Chart4.Name = "pnlLtrMeas4Chart4";
            // 
            // pnlLtrMeas4Chart4.Panel1
            // 
            this.pnlLtrMeas4Chart4.Panel1.Controls.Add(this.btLtrMeas4Chart4Det);
            this.pnlLtrMeas4Chart4.Panel1.Controls.Add(this.txtLtrMeas4Chart4Val);
            this.pnlLtrMeas4Chart4.Panel1.Controls.Add(this.lblLtrMeas4Chart4Label);
            // 
            // pnlLtrMeas4Chart4.Panel2
            // 
            this.pnlLtrMeas4Chart4.Panel2.Controls.Add(this.chtLtrMeas4Chart4);
            this.pnlLtrMeas4Chart4.TabStop = false;
            // 
            // btLtrMeas4Chart4Det
            // 
            resources.ApplyResources(this.btLtrMeas4Chart4Det, "btLtrMeas4Chart4Det");
            this.btLtrMeas4Chart4Det.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas4Chart4Det.Name = "btLtrMeas4Chart4Det";
            this.btLtrMeas4Chart4Det.UseVisualStyleBackColor = false;
            this.btLtrMeas4Chart4Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);
            // 
            // txtLtrMeas4Chart4Val
            // 
            resources.ApplyResources(this.txtLtrMeas4Chart4Val, "txtLtrMeas4Chart4Val");
            this.txtLtrMeas4Chart4Val.Name = "txtLtrMeas4Chart4Val";
            this.txtLtrMeas4Chart4Val.ReadOnly = true;
            this.txtLtrMeas4Chart4Val.TabStop = false;
            // 
            // lblLtrMeas4Chart4Label
            // 
            resources.ApplyResources(this.lblLtrMeas4Chart4Label, "lblLtrMeas4Chart4Label");
            this.lblLtrMeas4Chart4Label.Name = "lblLtrMeas4Chart4Label";
            // 
            // chtLtrMeas4Chart4
            // 
            this.chtLtrMeas4Chart4.BackColor = System.Drawing.Color.Transparent;
            chartArea9.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea9.AxisX.IsMarginVisible = false;
            chartArea9.AxisX.IsStartedFromZero = false;
            chartArea9.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea9.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea9.AxisY.IsStartedFromZero = false;
            chartArea9.AxisY.LabelStyle.Enabled = false;
            chartArea9.AxisY.LabelStyle.Interval = 0D;
            chartArea9.AxisY.LabelStyle.IntervalOffset = 0D;
            chartArea9.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea9.AxisY.Maximum = 9E-05D;
            chartArea9.AxisY.Minimum = 2E-06D;
            chartArea9.AxisY.ScaleView.Zoomable = false;
            chartArea9.AxisY.ScrollBar.Enabled = false;
            chartArea9.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea9.AxisY2.IsLabelAutoFit = false;
            chartArea9.AxisY2.IsLogarithmic = true;
            chartArea9.AxisY2.IsStartedFromZero = false;
            chartArea9.AxisY2.LabelStyle.Format = "e0";
            chartArea9.AxisY2.LabelStyle.Interval = 2D;
            chartArea9.AxisY2.LabelStyle.IntervalOffset = 0D;
            chartArea9.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea9.AxisY2.Maximum = 0.1D;
            chartArea9.AxisY2.Minimum = 1E-08D;
            chartArea9.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea9.CursorX.IsUserEnabled = true;
            chartArea9.CursorX.IsUserSelectionEnabled = true;
            chartArea9.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea9.CursorY.IsUserSelectionEnabled = true;
            chartArea9.InnerPlotPosition.Auto = false;
            chartArea9.InnerPlotPosition.Height = 58.86303F;
            chartArea9.InnerPlotPosition.Width = 79.3883F;
            chartArea9.InnerPlotPosition.X = 8.30913F;
            chartArea9.InnerPlotPosition.Y = 9.49468F;
            chartArea9.Name = "ChartArea4";
            this.chtLtrMeas4Chart4.ChartAreas.Add(chartArea9);
            resources.ApplyResources(this.chtLtrMeas4Chart4, "chtLtrMeas4Chart4");
            this.chtLtrMeas4Chart4.Name = "chtLtrMeas4Chart4";
            series8.ChartArea = "ChartArea4";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series8.EmptyPointStyle.Color = System.Drawing.Color.Red;
            series8.EmptyPointStyle.MarkerColor = System.Drawing.Color.Red;
            series8.EmptyPointStyle.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series8.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series8.Name = "Series4_4";
            series8.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series8.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series8.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas4Chart4.Series.Add(series8);
            title8.Name = "Title1";
            title8.Visible = false;
            this.chtLtrMeas4Chart4.Titles.Add(title8);
            this.chtLtrMeas4Chart4.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart4_CursorPositionChanged);
            this.chtLtrMeas4Chart4.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart4_SelectionRangeChanged);
            this.chtLtrMeas4Chart4.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chtLtrChart4_PostPaint);
            // 
            // pnlLtrMeas4Chart5
            // 
            resources.ApplyResources(this.pnlLtrMeas4Chart5, "pnlLtrMeas4Chart5");
            this.pnlLtrMeas4Chart5.Name = "pnlLtrMeas4Chart5";
            // 
            // pnlLtrMeas4Chart5.Panel1
            // 
            this.pnlLtrMeas4Chart5.Panel1.Controls.Add(this.btLtrMeas4Chart5Det);
            this.pnlLtrMeas4Chart5.Panel1.Controls.Add(this.txtLtrMeas4Chart5Val);
            this.pnlLtrMeas4Chart5.Panel1.Controls.Add(this.lblLtrMeas4Chart5Label);
            // 
            // pnlLtrMeas4Chart5.Panel2
            // 
            this.pnlLtrMeas4Chart5.Panel2.Controls.Add(this.chtLtrMeas4Chart5);
            this.pnlLtrMeas4Chart5.TabStop = false;
            // 
            // btLtrMeas4Chart5Det
            // 
            resources.ApplyResources(this.btLtrMeas4Chart5Det, "btLtrMeas4Chart5Det");
            this.btLtrMeas4Chart5Det.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas4Chart5Det.Name = "btLtrMeas4Chart5Det";
            this.btLtrMeas4Chart5Det.UseVisualStyleBackColor = false;
            this.btLtrMeas4Chart5Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);
            // 
            // txtLtrMeas4Chart5Val
            // 
            resources.ApplyResources(this.txtLtrMeas4Chart5Val, "txtLtrMeas4Chart5Val");
            this.txtLtrMeas4Chart5Val.Name = "txtLtrMeas4Chart5Val";
            this.txtLtrMeas4Chart5Val.ReadOnly = true;
            this.txtLtrMeas4Chart5Val.TabStop = false;
            // 
            // lblLtrMeas4Chart5Label
            // 
            resources.ApplyResources(this.lblLtrMeas4Chart5Label, "lblLtrMeas4Chart5Label");
            this.lblLtrMeas4Chart5Label.Name = "lblLtrMeas4Chart5Label";
            // 
            // chtLtrMeas4Chart5
            // 
            this.chtLtrMeas4Chart5.BackColor = System.Drawing.Color.Transparent;
            chartArea10.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea10.AxisX.IsMarginVisible = false;
            chartArea10.AxisX.IsStartedFromZero = false;
            chartArea10.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea10.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea10.AxisY.IsStartedFromZero = false;
            chartArea10.AxisY.LabelStyle.Enabled = false;
            chartArea10.AxisY.LabelStyle.Interval = 0D;
            chartArea10.AxisY.LabelStyle.IntervalOffset = 0D;
            chartArea10.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea10.AxisY.Maximum = 1000000D;
            chartArea10.AxisY.Minimum = 0D;
            chartArea10.AxisY.ScaleView.Zoomable = false;
            chartArea10.AxisY.ScrollBar.Enabled = false;
            chartArea10.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea10.AxisY2.IsLabelAutoFit = false;
            chartArea10.AxisY2.IsLogarithmic = true;
            chartArea10.AxisY2.IsStartedFromZero = false;
            chartArea10.AxisY2.LabelStyle.Format = "e0";
            chartArea10.AxisY2.LabelStyle.Interval = 2D;
            chartArea10.AxisY2.LabelStyle.IntervalOffset = 0D;
            chartArea10.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea10.AxisY2.Maximum = 1000000D;
            chartArea10.AxisY2.Minimum = 0.1D;
            chartArea10.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea10.CursorX.IsUserEnabled = true;
            chartArea10.CursorX.IsUserSelectionEnabled = true;
            chartArea10.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea10.CursorY.IsUserSelectionEnabled = true;
            chartArea10.InnerPlotPosition.Auto = false;
            chartArea10.InnerPlotPosition.Height = 58.86303F;
            chartArea10.InnerPlotPosition.Width = 79.3883F;
            chartArea10.InnerPlotPosition.X = 8.30913F;
            chartArea10.InnerPlotPosition.Y = 9.49468F;
            chartArea10.Name = "ChartArea5";
            this.chtLtrMeas4Chart5.ChartAreas.Add(chartArea10);
            resources.ApplyResources(this.chtLtrMeas4Chart5, "chtLtrMeas4Chart5");
            this.chtLtrMeas4Chart5.Name = "chtLtrMeas4Chart5";
            series9.ChartArea = "ChartArea5";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series9.EmptyPointStyle.Color = System.Drawing.Color.Red;
            series9.EmptyPointStyle.MarkerColor = System.Drawing.Color.Red;
            series9.EmptyPointStyle.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series9.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series9.Name = "Series4_5";
            series9.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series9.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series9.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas4Chart5.Series.Add(series9);
            title9.Name = "Title1";
            title9.Visible = false;
            this.chtLtrMeas4Chart5.Titles.Add(title9);
            this.chtLtrMeas4Chart5.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart5_CursorPositionChanged);
            this.chtLtrMeas4Chart5.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart5_SelectionRangeChanged);
            this.chtLtrMeas4Chart5.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chtLtrChart5_PostPaint);
            // 
            // pnlLtrMeas5Chart1
            // 
            resources.ApplyResources(this.pnlLtrMeas5Chart1, "pnlLtrMeas5Chart1");
            this.pnlLtrMeas5Chart1.Name = "pnlLtrMeas5Chart1";
            // 
            // pnlLtrMeas5Chart1.Panel1
            // 
            this.pnlLtrMeas5Chart1.Panel1.Controls.Add(this.btLtrMeas5Chart1Det);
            this.pnlLtrMeas5Chart1.Panel1.Controls.Add(this.txtLtrMeas5Chart1Val);
            this.pnlLtrMeas5Chart1.Panel1.Controls.Add(this.lblLtrMeas5Chart1Label);
            // 
            // pnlLtrMeas5Chart1.Panel2
            // 
            this.pnlLtrMeas5Chart1.Panel2.Controls.Add(this.chtLtrMeas5Chart1);
            this.pnlLtrMeas5Chart1.TabStop = false;
            // 
            // btLtrMeas5Chart1Det
            // 
            resources.ApplyResources(this.btLtrMeas5Chart1Det, "btLtrMeas5Chart1Det");
            this.btLtrMeas5Chart1Det.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas5Chart1Det.Name = "btLtrMeas5Chart1Det";
            this.btLtrMeas5Chart1Det.UseVisualStyleBackColor = false;
            this.btLtrMeas5Chart1Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);
            // 
            // txtLtrMeas5Chart1Val
            // 
            resources.ApplyResources(this.txtLtrMeas5Chart1Val, "txtLtrMeas5Chart1Val");
            this.txtLtrMeas5Chart1Val.Name = "txtLtrMeas5Chart1Val";
            this.txtLtrMeas5Chart1Val.ReadOnly = true;
            this.txtLtrMeas5Chart1Val.TabStop = false;
            // 
            // lblLtrMeas5Chart1Label
            // 
            resources.ApplyResources(this.lblLtrMeas5Chart1Label, "lblLtrMeas5Chart1Label");
            this.lblLtrMeas5Chart1Label.Name = "lblLtrMeas5Chart1Label";
            // 
            // chtLtrMeas5Chart1
            // 
            this.chtLtrMeas5Chart1.BackColor = System.Drawing.Color.Transparent;
            chartArea11.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea11.AxisX.IsMarginVisible = false;
            chartArea11.AxisX.IsStartedFromZero = false;
            chartArea11.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea11.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea11.AxisY.IsStartedFromZero = false;
            chartArea11.AxisY.LabelStyle.Enabled = false;
            chartArea11.AxisY.LabelStyle.Interval = 0D;
            chartArea11.AxisY.LabelStyle.IntervalOffset = 0D;
            chartArea11.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea11.AxisY.ScaleView.Zoomable = false;
            chartArea11.AxisY.ScrollBar.Enabled = false;
            chartArea11.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea11.AxisY2.IsLabelAutoFit = false;
            chartArea11.AxisY2.IsStartedFromZero = false;
            chartArea11.AxisY2.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont
                | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont
                | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep30
                | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap;
            chartArea11.AxisY2.LabelStyle.Interval = 0D;
            chartArea11.AxisY2.LabelStyle.IntervalOffset = 0D;
            chartArea11.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea11.AxisY2.MajorGrid.Interval = 0D;
            chartArea11.AxisY2.MajorGrid.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea11.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea11.CursorX.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea11.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea11.CursorX.IsUserEnabled = true;
            chartArea11.CursorX.IsUserSelectionEnabled = true;
            chartArea11.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea11.CursorY.IsUserSelectionEnabled = true;
            chartArea11.InnerPlotPosition.Auto = false;
            chartArea11.InnerPlotPosition.Height = 58F;
            chartArea11.InnerPlotPosition.Width = 82.73936F;
            chartArea11.InnerPlotPosition.X = 8.30913F;
            chartArea11.InnerPlotPosition.Y = 10F;
            chartArea11.Name = "ChartArea1";
            this.chtLtrMeas5Chart1.ChartAreas.Add(chartArea11);
            resources.ApplyResources(this.chtLtrMeas5Chart1, "chtLtrMeas5Chart1");
            this.chtLtrMeas5Chart1.Name = "chtLtrMeas5Chart1";
            series10.ChartArea = "ChartArea1";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series10.Font = new System.Drawing.Font("Tahoma", 8F);
            series10.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series10.Name = "Series5_1";
            series10.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series10.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series10.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas5Chart1.Series.Add(series10);
            title10.Name = "Title1";
            title10.Visible = false;
            this.chtLtrMeas5Chart1.Titles.Add(title10);
            this.chtLtrMeas5Chart1.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart1_CursorPositionChanged);
            this.chtLtrMeas5Chart1.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart1_SelectionRangeChanged);
            this.chtLtrMeas5Chart1.AxisScrollBarClicked += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ScrollBarEventArgs>(this.chtLtrChart1_AxisScrollBarClicked);
            this.chtLtrMeas5Chart1.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chtLtrChart1_PostPaint);
            this.chtLtrMeas5Chart1.PrePaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chtLtrChart1_PrePaint);
            // 
            // pnlLtrMeas5Chart1b
            // 
            resources.ApplyResources(this.pnlLtrMeas5Chart1b, "pnlLtrMeas5Chart1b");
            this.pnlLtrMeas5Chart1b.Name = "pnlLtrMeas5Chart1b";
            // 
            // pnlLtrMeas5Chart1b.Panel1
            // 
            this.pnlLtrMeas5Chart1b.Panel1.Controls.Add(this.btLtrMeas5Chart1bDet);
            this.pnlLtrMeas5Chart1b.Panel1.Controls.Add(this.txtLtrMeas5Chart1bVal);
            this.pnlLtrMeas5Chart1b.Panel1.Controls.Add(this.lblLtrMeas5Chart1bLabel);
            // 
            // pnlLtrMeas5Chart1b.Panel2
            // 
            this.pnlLtrMeas5Chart1b.Panel2.Controls.Add(this.chtLtrMeas5Chart1b);
            this.pnlLtrMeas5Chart1b.TabStop = false;
            // 
            // btLtrMeas5Chart1bDet
            // 
            resources.ApplyResources(this.btLtrMeas5Chart1bDet, "btLtrMeas5Chart1bDet");
            this.btLtrMeas5Chart1bDet.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas5Chart1bDet.Name = "btLtrMeas5Chart1bDet";
            this.btLtrMeas5Chart1bDet.UseVisualStyleBackColor = false;
            this.btLtrMeas5Chart1bDet.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);
            // 
            // txtLtrMeas5Chart1bVal
            // 
            resources.ApplyResources(this.txtLtrMeas5Chart1bVal, "txtLtrMeas5Chart1bVal");
            this.txtLtrMeas5Chart1bVal.Name = "txtLtrMeas5Chart1bVal";
            this.txtLtrMeas5Chart1bVal.ReadOnly = true;
            this.txtLtrMeas5Chart1bVal.TabStop = false;
            // 
            // lblLtrMeas5Chart1bLabel
            // 
            resources.ApplyResources(this.lblLtrMeas5Chart1bLabel, "lblLtrMeas5Chart1bLabel");
            this.lblLtrMeas5Chart1bLabel.Name = "lblLtrMeas5Chart1bLabel";
            // 
            // chtLtrMeas5Chart1b
            // 
            this.chtLtrMeas5Chart1b.BackColor = System.Drawing.Color.Transparent;
            chartArea12.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea12.AxisX.IsMarginVisible = false;
            chartArea12.AxisX.IsStartedFromZero = false;
            chartArea12.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea12.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea12.AxisY.IsStartedFromZero = false;
            chartArea12.AxisY.LabelStyle.Enabled = false;
            chartArea12.AxisY.LabelStyle.Interval = 0D;
            chartArea12.AxisY.LabelStyle.IntervalOffset = 0D;
            chartArea12.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea12.AxisY.ScaleView.Zoomable = false;
            chartArea12.AxisY.ScrollBar.Enabled = false;
            chartArea12.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea12.AxisY2.IsLabelAutoFit = false;
            chartArea12.AxisY2.IsStartedFromZero = false;
            chartArea12.AxisY2.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont
                | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont
                | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep30
                | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap;
            chartArea12.AxisY2.LabelStyle.Interval = 0D;
            chartArea12.AxisY2.LabelStyle.IntervalOffset = 0D;
            chartArea12.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea12.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea12.CursorX.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea12.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea12.CursorX.IsUserEnabled = true;
            chartArea12.CursorX.IsUserSelectionEnabled = true;
            chartArea12.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea12.CursorY.IsUserSelectionEnabled = true;
            chartArea12.InnerPlotPosition.Auto = false;
            chartArea12.InnerPlotPosition.Height = 58F;
            chartArea12.InnerPlotPosition.Width = 82.73936F;
            chartArea12.InnerPlotPosition.X = 8.30913F;
            chartArea12.InnerPlotPosition.Y = 10F;
            chartArea12.Name = "ChartArea1";
            this.chtLtrMeas5Chart1b.ChartAreas.Add(chartArea12);
            resources.ApplyResources(this.chtLtrMeas5Chart1b, "chtLtrMeas5Chart1b");
            this.chtLtrMeas5Chart1b.Name = "chtLtrMeas5Chart1b";
            series11.ChartArea = "ChartArea1";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series11.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series11.Name = "Series5_1b";
            series11.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series11.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series11.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas5Chart1b.Series.Add(series11);
            title11.Name = "Title1";
            title11.Visible = false;
            this.chtLtrMeas5Chart1b.Titles.Add(title11);
            this.chtLtrMeas5Chart1b.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart1b_CursorPositionChanged);
            this.chtLtrMeas5Chart1b.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart1b_SelectionRangeChanged);
            this.chtLtrMeas5Chart1b.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chtLtrChart1b_PostPaint);
            // 
            // pnlLtrMeas5Chart2
            // 
            resources.ApplyResources(this.pnlLtrMeas5Chart2, "pnlLtrMeas5Chart2");
            this.pnlLtrMeas5Chart2.Name = "pnlLtrMeas5Chart2";
            // 
            // pnlLtrMeas5Chart2.Panel1
            // 
            this.pnlLtrMeas5Chart2.Panel1.Controls.Add(this.btLtrMeas5Chart2Det);
            this.pnlLtrMeas5Chart2.Panel1.Controls.Add(this.txtLtrMeas5Chart2Val);
            this.pnlLtrMeas5Chart2.Panel1.Controls.Add(this.lblLtrMeas5Chart2Label);
            // 
            // pnlLtrMeas5Chart2.Panel2
            // 
            this.pnlLtrMeas5Chart2.Panel2.Controls.Add(this.chtLtrMeas5Chart2);
            this.pnlLtrMeas5Chart2.TabStop = false;
            // 
            // btLtrMeas5Chart2Det
            // 
            resources.ApplyResources(this.btLtrMeas5Chart2Det, "btLtrMeas5Chart2Det");
            this.btLtrMeas5Chart2Det.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas5Chart2Det.Name = "btLtrMeas5Chart2Det";
            this.btLtrMeas5Chart2Det.UseVisualStyleBackColor = false;
            this.btLtrMeas5Chart2Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);
            // 
            // txtLtrMeas5Chart2Val
            // 
            resources.ApplyResources(this.txtLtrMeas5Chart2Val, "txtLtrMeas5Chart2Val");
            this.txtLtrMeas5Chart2Val.Name = "txtLtrMeas5Chart2Val";
            this.txtLtrMeas5Chart2Val.ReadOnly = true;
            this.txtLtrMeas5Chart2Val.TabStop = false;
            // 
            // lblLtrMeas5Chart2Label
            // 
            resources.ApplyResources(this.lblLtrMeas5Chart2Label, "lblLtrMeas5Chart2Label");
            this.lblLtrMeas5Chart2Label.Name = "lblLtrMeas5Chart2Label";
            // 
            // chtLtrMeas5Chart2
            // 
            this.chtLtrMeas5Chart2.BackColor = System.Drawing.Color.Transparent;
            chartArea13.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea13.AxisX.IsMarginVisible = false;
            chartArea13.AxisX.IsStartedFromZero = false;
            chartArea13.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea13.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea13.AxisY.IsStartedFromZero = false;
            chartArea13.AxisY.LabelStyle.Enabled = false;
            chartArea13.AxisY.LabelStyle.Interval = 0D;
            chartArea13.AxisY.LabelStyle.IntervalOffset = 0D;
            chartArea13.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea13.AxisY.ScaleView.Zoomable = false;
            chartArea13.AxisY.ScrollBar.Enabled = false;
            chartArea13.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea13.AxisY2.IsLabelAutoFit = false;
            chartArea13.AxisY2.IsStartedFromZero = false;
            chartArea13.AxisY2.LabelStyle.Interval = 0D;
            chartArea13.AxisY2.LabelStyle.IntervalOffset = 0D;
            chartArea13.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea13.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea13.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea13.CursorX.IsUserEnabled = true;
            chartArea13.CursorX.IsUserSelectionEnabled = true;
            chartArea13.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea13.CursorY.IsUserSelectionEnabled = true;
            chartArea13.InnerPlotPosition.Auto = false;
            chartArea13.InnerPlotPosition.Height = 58.86303F;
            chartArea13.InnerPlotPosition.Width = 84.9734F;
            chartArea13.InnerPlotPosition.X = 8.30913F;
            chartArea13.InnerPlotPosition.Y = 9.49468F;
            chartArea13.Name = "ChartArea2";
            this.chtLtrMeas5Chart2.ChartAreas.Add(chartArea13);
            resources.ApplyResources(this.chtLtrMeas5Chart2, "chtLtrMeas5Chart2");
            this.chtLtrMeas5Chart2.Name = "chtLtrMeas5Chart2";
            series12.ChartArea = "ChartArea2";
            series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series12.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series12.Name = "Series5_2";
            series12.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series12.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series12.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas5Chart2.Series.Add(series12);
            title12.Name = "Title1";
            title12.Visible = false;
            this.chtLtrMeas5Chart2.Titles.Add(title12);
            this.chtLtrMeas5Chart2.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart2_CursorPositionChanged);
            this.chtLtrMeas5Chart2.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart2_SelectionRangeChanged);
            this.chtLtrMeas5Chart2.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chtLtrChart2_PostPaint);
            // 
            // pnlLtrMeas5Chart3
            // 
            resources.ApplyResources(this.pnlLtrMeas5Chart3, "pnlLtrMeas5Chart3");
            this.pnlLtrMeas5Chart3.Name = "pnlLtrMeas5Chart3";
            // 
            // pnlLtrMeas5Chart3.Panel1
            // 
            this.pnlLtrMeas5Chart3.Panel1.Controls.Add(this.btLtrMeas5Chart3Det);
            this.pnlLtrMeas5Chart3.Panel1.Controls.Add(this.txtLtrMeas5Chart3Val);
            this.pnlLtrMeas5Chart3.Panel1.Controls.Add(this.lblLtrMeas5Chart3Label);
            // 
            // pnlLtrMeas5Chart3.Panel2
            // 
            this.pnlLtrMeas5Chart3.Panel2.Controls.Add(this.chtLtrMeas5Chart3);
            this.pnlLtrMeas5Chart3.TabStop = false;
            // 
            // btLtrMeas5Chart3Det
            // 
            resources.ApplyResources(this.btLtrMeas5Chart3Det, "btLtrMeas5Chart3Det");
            this.btLtrMeas5Chart3Det.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas5Chart3Det.Name = "btLtrMeas5Chart3Det";
            this.btLtrMeas5Chart3Det.UseVisualStyleBackColor = false;
            this.btLtrMeas5Chart3Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);
            // 
            // txtLtrMeas5Chart3Val
            // 
            resources.ApplyResources(this.txtLtrMeas5Chart3Val, "txtLtrMeas5Chart3Val");
            this.txtLtrMeas5Chart3Val.Name = "txtLtrMeas5Chart3Val";
            this.txtLtrMeas5Chart3Val.ReadOnly = true;
            this.txtLtrMeas5Chart3Val.TabStop = false;
            // 
            // lblLtrMeas5Chart3Label
            // 
            resources.ApplyResources(this.lblLtrMeas5Chart3Label, "lblLtrMeas5Chart3Label");
            this.lblLtrMeas5Chart3Label.Name = "lblLtrMeas5Chart3Label";
            // 
            // chtLtrMeas5Chart3
            // 
            this.chtLtrMeas5Chart3.BackColor = System.Drawing.Color.Transparent;
            chartArea14.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea14.AxisX.IsMarginVisible = false;
            chartArea14.AxisX.IsStartedFromZero = false;
            chartArea14.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea14.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea14.AxisY.LabelStyle.Enabled = false;
            chartArea14.AxisY.LabelStyle.Interval = 0D;
            chartArea14.AxisY.LabelStyle.IntervalOffset = 0D;
            chartArea14.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea14.AxisY.ScaleView.Zoomable = false;
            chartArea14.AxisY.ScrollBar.Enabled = false;
            chartArea14.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea14.AxisY2.IsLabelAutoFit = false;
            chartArea14.AxisY2.IsLogarithmic = true;
            chartArea14.AxisY2.IsStartedFromZero = false;
            chartArea14.AxisY2.LabelStyle.Format = "e0";
            chartArea14.AxisY2.LabelStyle.Interval = 2D;
            chartArea14.AxisY2.LabelStyle.IntervalOffset = 0D;
            chartArea14.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea14.AxisY2.Maximum = 0.1D;
            chartArea14.AxisY2.Minimum = 1E-08D;
            chartArea14.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea14.CursorX.IsUserEnabled = true;
            chartArea14.CursorX.IsUserSelectionEnabled = true;
            chartArea14.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea14.CursorY.IsUserSelectionEnabled = true;
            chartArea14.InnerPlotPosition.Auto = false;
            chartArea14.InnerPlotPosition.Height = 58.86303F;
            chartArea14.InnerPlotPosition.Width = 79.3883F;
            chartArea14.InnerPlotPosition.X = 8.30913F;
            chartArea14.InnerPlotPosition.Y = 9.49468F;
            chartArea14.Name = "ChartArea3";
            this.chtLtrMeas5Chart3.ChartAreas.Add(chartArea14);
            resources.ApplyResources(this.chtLtrMeas5Chart3, "chtLtrMeas5Chart3");
            this.chtLtrMeas5Chart3.Name = "chtLtrMeas5Chart3";
            series13.ChartArea = "ChartArea3";
            series13.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series13.EmptyPointStyle.Color = System.Drawing.Color.Red;
            series13.EmptyPointStyle.MarkerColor = System.Drawing.Color.Red;
            series13.EmptyPointStyle.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series13.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series13.Name = "Series5_3";
            series13.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series13.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series13.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas5Chart3.Series.Add(series13);
            title13.Name = "Title1";
            title13.Visible = false;
            this.chtLtrMeas5Chart3.Titles.Add(title13);
            this.chtLtrMeas5Chart3.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart3_CursorPositionChanged);
            this.chtLtrMeas5Chart3.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart3_SelectionRangeChanged);
            this.chtLtrMeas5Chart3.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chtLtrChart3_PostPaint);
            // 
            // pnlLtrMeas5Chart4
            // 
            resources.ApplyResources(this.pnlLtrMeas5Chart4, "pnlLtrMeas5Chart4");
            this.pnlLtrMeas5Chart4.Name = "pnlLtrMeas5Chart4";
            // 
            // pnlLtrMeas5Chart4.Panel1
            // 
            this.pnlLtrMeas5Chart4.Panel1.Controls.Add(this.btLtrMeas5Chart4Det);
            this.pnlLtrMeas5Chart4.Panel1.Controls.Add(this.txtLtrMeas5Chart4Val);
            this.pnlLtrMeas5Chart4.Panel1.Controls.Add(this.lblLtrMeas5Chart4Label);
            // 
            // pnlLtrMeas5Chart4.Panel2
            // 
            this.pnlLtrMeas5Chart4.Panel2.Controls.Add(this.chtLtrMeas5Chart4);
            this.pnlLtrMeas5Chart4.TabStop = false;
            // 
            // btLtrMeas5Chart4Det
            // 
            resources.ApplyResources(this.btLtrMeas5Chart4Det, "btLtrMeas5Chart4Det");
            this.btLtrMeas5Chart4Det.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas5Chart4Det.Name = "btLtrMeas5Chart4Det";
            this.btLtrMeas5Chart4Det.UseVisualStyleBackColor = false;
            this.btLtrMeas5Chart4Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);
            // 
            // txtLtrMeas5Chart4Val
            // 
            resources.ApplyResources(this.txtLtrMeas5Chart4Val, "txtLtrMeas5Chart4Val");
            this.txtLtrMeas5Chart4Val.Name = "txtLtrMeas5Chart4Val";
            this.txtLtrMeas5Chart4Val.ReadOnly = true;
            this.txtLtrMeas5Chart4Val.TabStop = false;
            // 
            // lblLtrMeas5Chart4Label
            // 
            resources.ApplyResources(this.lblLtrMeas5Chart4Label, "lblLtrMeas5Chart4Label");
            this.lblLtrMeas5Chart4Label.Name = "lblLtrMeas5Chart4Label";
            // 
            // chtLtrMeas5Chart4
            // 
            this.chtLtrMeas5Chart4.BackColor = System.Drawing.Color.Transparent;
            chartArea15.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea15.AxisX.IsMarginVisible = false;
            chartArea15.AxisX.IsStartedFromZero = false;
            chartArea15.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea15.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea15.AxisY.IsStartedFromZero = false;
            chartArea15.AxisY.LabelStyle.Enabled = false;
            chartArea15.AxisY.LabelStyle.Interval = 0D;
            chartArea15.AxisY.LabelStyle.IntervalOffset = 0D;
            chartArea15.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea15.AxisY.Maximum = 9E-05D;
            chartArea15.AxisY.Minimum = 2E-06D;
            chartArea15.AxisY.ScaleView.Zoomable = false;
            chartArea15.AxisY.ScrollBar.Enabled = false;
            chartArea15.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea15.AxisY2.IsLabelAutoFit = false;
            chartArea15.AxisY2.IsLogarithmic = true;
            chartArea15.AxisY2.IsStartedFromZero = false;
            chartArea15.AxisY2.LabelStyle.Format = "e0";
            chartArea15.AxisY2.LabelStyle.Interval = 2D;
            chartArea15.AxisY2.LabelStyle.IntervalOffset = 0D;
            chartArea15.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea15.AxisY2.Maximum = 0.1D;
            chartArea15.AxisY2.Minimum = 1E-08D;
            chartArea15.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea15.CursorX.IsUserEnabled = true;
            chartArea15.CursorX.IsUserSelectionEnabled = true;
            chartArea15.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea15.CursorY.IsUserSelectionEnabled = true;
            chartArea15.InnerPlotPosition.Auto = false;
            chartArea15.InnerPlotPosition.Height = 58.86303F;
            chartArea15.InnerPlotPosition.Width = 79.3883F;
            chartArea15.InnerPlotPosition.X = 8.30913F;
            chartArea15.InnerPlotPosition.Y = 9.49468F;
            chartArea15.Name = "ChartArea4";
            this.chtLtrMeas5Chart4.ChartAreas.Add(chartArea15);
            resources.ApplyResources(this.chtLtrMeas5Chart4, "chtLtrMeas5Chart4");
            this.chtLtrMeas5Chart4.Name = "chtLtrMeas5Chart4";
            series14.ChartArea = "ChartArea4";
            series14.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series14.EmptyPointStyle.Color = System.Drawing.Color.Red;
            series14.EmptyPointStyle.MarkerColor = System.Drawing.Color.Red;
            series14.EmptyPointStyle.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series14.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series14.Name = "Series5_4";
            series14.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series14.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series14.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas5Chart4.Series.Add(series14);
            title14.Name = "Title1";
            title14.Visible = false;
            this.chtLtrMeas5Chart4.Titles.Add(title14);
            this.chtLtrMeas5Chart4.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart4_CursorPositionChanged);
            this.chtLtrMeas5Chart4.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart4_SelectionRangeChanged);
            this.chtLtrMeas5Chart4.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chtLtrChart4_PostPaint);
            // 
            // pnlLtrMeas5Chart5
            // 
            resources.ApplyResources(this.pnlLtrMeas5Chart5, "pnlLtrMeas5Chart5");
            this.pnlLtrMeas5Chart5.Name = "pnlLtrMeas5Chart5";
            // 
            // pnlLtrMeas5Chart5.Panel1
            // 
            this.pnlLtrMeas5Chart5.Panel1.Controls.Add(this.btLtrMeas5Chart5Det);
            this.pnlLtrMeas5Chart5.Panel1.Controls.Add(this.txtLtrMeas5Chart5Val);
            this.pnlLtrMeas5Chart5.Panel1.Controls.Add(this.lblLtrMeas5Chart5Label);
            // 
            // pnlLtrMeas5Chart5.Panel2
            // 
            this.pnlLtrMeas5Chart5.Panel2.Controls.Add(this.chtLtrMeas5Chart5);
            this.pnlLtrMeas5Chart5.TabStop = false;
            // 
            // btLtrMeas5Chart5Det
            // 
            resources.ApplyResources(this.btLtrMeas5Chart5Det, "btLtrMeas5Chart5Det");
            this.btLtrMeas5Chart5Det.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas5Chart5Det.Name = "btLtrMeas5Chart5Det";
        }
    }
}
