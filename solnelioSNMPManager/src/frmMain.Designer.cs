#pragma warning disable 1591

namespace solnelio.SNMPManager
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using System.Windows.Forms.DataVisualization.Charting;


    
    public partial class frmMain : System.Windows.Forms.Form, 
        UndoRedoBySeralization.IRowPoolOwner
    {

        private void InitializeComponentPart2()
        {
            
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            
            //--- pnlLtrMeas1Chart1
            pnlLtrMeas1Chart1.Name = "pnlLtrMeas1Chart1";
            pnlLtrMeas1Chart1.Panel1.BackColor = Color.FromArgb(234, 240, 242);
            pnlLtrMeas1Chart1.Panel1.Controls.Add(this.btLtrMeas1Chart1Det);
            pnlLtrMeas1Chart1.Panel1.Controls.Add(this.txtLtrMeas1Chart1Val);
            pnlLtrMeas1Chart1.Panel1.Controls.Add(this.lblLtrMeas1Chart1Label);
            pnlLtrMeas1Chart1.Panel2.Controls.Add(this.chtLtrMeas1Chart1);
            pnlLtrMeas1Chart1.TabStop = false;

            //--- btLtrMeas1Chart1Det
            resources.ApplyResources(this.btLtrMeas1Chart1Det, "btLtrMeas1Chart1Det");
            this.btLtrMeas1Chart1Det.BackColor = Color.FromArgb(234, 240, 242);
            this.btLtrMeas1Chart1Det.Name = "btLtrMeas1Chart1Det";
            this.btLtrMeas1Chart1Det.UseVisualStyleBackColor = false;
            this.btLtrMeas1Chart1Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);

            //--- txtLtrMeas1Chart1Val
            resources.ApplyResources(this.txtLtrMeas1Chart1Val, "txtLtrMeas1Chart1Val");
            this.txtLtrMeas1Chart1Val.Name = "txtLtrMeas1Chart1Val";
            this.txtLtrMeas1Chart1Val.ReadOnly = true;
            this.txtLtrMeas1Chart1Val.TabStop = false;

            //--- lblLtrMeas1Chart1Label
            resources.ApplyResources(this.lblLtrMeas1Chart1Label, "lblLtrMeas1Chart1Label");
            this.lblLtrMeas1Chart1Label.Name = "lblLtrMeas1Chart1Label";

            //--- chtLtrMeas1Chart1
            this.chtLtrMeas1Chart1.BackColor = System.Drawing.Color.Transparent;
            
            ChartArea chartArea1 = new ChartArea();
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.AxisX.IsStartedFromZero = false;
            
            chartArea1.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Enabled = false;
            chartArea1.AxisY.LabelStyle.Interval = 0;
            chartArea1.AxisY.LabelStyle.IntervalOffset = 0;
            chartArea1.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea1.AxisY.ScaleView.Zoomable = false;
            chartArea1.AxisY.ScrollBar.Enabled = false;

            chartArea1.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)(((((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont) 
                                    | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep30) 
                                    | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap))));
            chartArea1.AxisY2.LabelStyle.Interval = 0;
            chartArea1.AxisY2.LabelStyle.IntervalOffset = 0;
            chartArea1.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea1.AxisY2.MajorGrid.Interval = 0;
            chartArea1.AxisY2.MajorGrid.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.CursorX.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea1.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 58F;
            chartArea1.InnerPlotPosition.Width = 82.73936F;
            chartArea1.InnerPlotPosition.X = 8.30913F;
            chartArea1.InnerPlotPosition.Y = 10F;
            chartArea1.Name = "ChartArea1";
            this.chtLtrMeas1Chart1.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.chtLtrMeas1Chart1, "chtLtrMeas1Chart1");
            this.chtLtrMeas1Chart1.Name = "chtLtrMeas1Chart1";
            
            Series series1 = new Series();
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Font = new System.Drawing.Font("Tahoma", 8F);
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series1.Name = "Series1_1";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series1.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas1Chart1.Series.Add(series1);
            
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            title1.Name = "Title1";
            title1.Visible = false;
            this.chtLtrMeas1Chart1.Titles.Add(title1);
            
            this.chtLtrMeas1Chart1.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(chtLtrChart1_CursorPositionChanged);
            this.chtLtrMeas1Chart1.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(chtLtrChart1_SelectionRangeChanged);
            this.chtLtrMeas1Chart1.AxisScrollBarClicked += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ScrollBarEventArgs>(chtLtrChart1_AxisScrollBarClicked);
            this.chtLtrMeas1Chart1.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(chtLtrChart1_PostPaint);
            this.chtLtrMeas1Chart1.PrePaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(chtLtrChart1_PrePaint);

            
            //--- pnlLtrMeas1Chart2
            resources.ApplyResources(this.pnlLtrMeas1Chart2, "pnlLtrMeas1Chart2");
            this.pnlLtrMeas1Chart2.Name = "pnlLtrMeas1Chart2";
            this.pnlLtrMeas1Chart2.Panel1.Controls.Add(this.btLtrMeas1Chart2Det);
            this.pnlLtrMeas1Chart2.Panel1.Controls.Add(this.txtLtrMeas1Chart2Val);
            this.pnlLtrMeas1Chart2.Panel1.Controls.Add(this.lblLtrMeas1Chart2Label);
            this.pnlLtrMeas1Chart2.Panel2.Controls.Add(this.chtLtrMeas1Chart2);
            this.pnlLtrMeas1Chart2.TabStop = false;

            //--- btLtrMeas1Chart2Det
            resources.ApplyResources(this.btLtrMeas1Chart2Det, "btLtrMeas1Chart2Det");
            this.btLtrMeas1Chart2Det.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas1Chart2Det.Name = "btLtrMeas1Chart2Det";
            this.btLtrMeas1Chart2Det.UseVisualStyleBackColor = false;
            this.btLtrMeas1Chart2Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);

            //--- txtLtrMeas1Chart2Val
            resources.ApplyResources(this.txtLtrMeas1Chart2Val, "txtLtrMeas1Chart2Val");
            this.txtLtrMeas1Chart2Val.Name = "txtLtrMeas1Chart2Val";
            this.txtLtrMeas1Chart2Val.ReadOnly = true;
            this.txtLtrMeas1Chart2Val.TabStop = false;

            //--- lblLtrMeas1Chart2Label
            resources.ApplyResources(this.lblLtrMeas1Chart2Label, "lblLtrMeas1Chart2Label");
            this.lblLtrMeas1Chart2Label.Name = "lblLtrMeas1Chart2Label";

            //--- chtLtrMeas1Chart2
            


            this.chtLtrMeas1Chart2.BackColor = System.Drawing.Color.Transparent;
            
            ChartArea chartArea2 = new ChartArea();
            chartArea2.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea2.AxisX.IsMarginVisible = false;
            chartArea2.AxisX.IsStartedFromZero = false;
            
            chartArea2.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea2.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea2.AxisY.IsStartedFromZero = false;
            chartArea2.AxisY.LabelStyle.Enabled = false;
            chartArea2.AxisY.LabelStyle.Interval = 0;
            chartArea2.AxisY.LabelStyle.IntervalOffset = 0;
            chartArea2.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea2.AxisY.ScaleView.Zoomable = false;
            chartArea2.AxisY.ScrollBar.Enabled = false;

            chartArea2.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea2.AxisY2.IsLabelAutoFit = false;
            chartArea2.AxisY2.IsStartedFromZero = false;
            chartArea2.AxisY2.LabelStyle.Interval = 0;
            chartArea2.AxisY2.LabelStyle.IntervalOffset = 0;
            chartArea2.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            
            chartArea2.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea2.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea2.CursorX.IsUserEnabled = true;
            chartArea2.CursorX.IsUserSelectionEnabled = true;
            chartArea2.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea2.CursorY.IsUserSelectionEnabled = true;
            chartArea2.InnerPlotPosition.Auto = false;
            chartArea2.InnerPlotPosition.Height = 58.86303F;
            chartArea2.InnerPlotPosition.Width = 84.9734F;
            chartArea2.InnerPlotPosition.X = 8.30913F;
            chartArea2.InnerPlotPosition.Y = 9.49468F;
            chartArea2.Name = "ChartArea2";
            this.chtLtrMeas1Chart2.ChartAreas.Add(chartArea2);
            resources.ApplyResources(this.chtLtrMeas1Chart2, "chtLtrMeas1Chart2");
            this.chtLtrMeas1Chart2.Name = "chtLtrMeas1Chart2";
            
            Series series2 = new Series();
            series2.ChartArea = "ChartArea2";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series2.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series2.Name = "Series1_2";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas1Chart2.Series.Add(series2);
            
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            title2.Name = "Title1";
            title2.Visible = false;
            this.chtLtrMeas1Chart2.Titles.Add(title2);
            
            this.chtLtrMeas1Chart2.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(chtLtrChart2_CursorPositionChanged);
            this.chtLtrMeas1Chart2.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(chtLtrChart2_SelectionRangeChanged);
            this.chtLtrMeas1Chart2.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(chtLtrChart2_PostPaint);
            


            //--- pnlLtrMeas1Chart3
            resources.ApplyResources(this.pnlLtrMeas1Chart3, "pnlLtrMeas1Chart3");
            this.pnlLtrMeas1Chart3.Name = "pnlLtrMeas1Chart3";
            this.pnlLtrMeas1Chart3.Panel1.Controls.Add(this.btLtrMeas1Chart3Det);
            this.pnlLtrMeas1Chart3.Panel1.Controls.Add(this.txtLtrMeas1Chart3Val);
            this.pnlLtrMeas1Chart3.Panel1.Controls.Add(this.lblLtrMeas1Chart3Label);
            this.pnlLtrMeas1Chart3.Panel2.Controls.Add(this.chtLtrMeas1Chart3);
            this.pnlLtrMeas1Chart3.TabStop = false;
            
            //--- btLtrMeas1Chart3Det
            resources.ApplyResources(this.btLtrMeas1Chart3Det, "btLtrMeas1Chart3Det");
            this.btLtrMeas1Chart3Det.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas1Chart3Det.Name = "btLtrMeas1Chart3Det";
            this.btLtrMeas1Chart3Det.UseVisualStyleBackColor = false;
            this.btLtrMeas1Chart3Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);

            //--- txtLtrMeas1Chart3Val
            resources.ApplyResources(this.txtLtrMeas1Chart3Val, "txtLtrMeas1Chart3Val");
            this.txtLtrMeas1Chart3Val.Name = "txtLtrMeas1Chart3Val";
            this.txtLtrMeas1Chart3Val.ReadOnly = true;
            this.txtLtrMeas1Chart3Val.TabStop = false;

            //--- lblLtrMeas1Chart3Label
            resources.ApplyResources(this.lblLtrMeas1Chart3Label, "lblLtrMeas1Chart3Label");
            this.lblLtrMeas1Chart3Label.Name = "lblLtrMeas1Chart3Label";

            //--- chtLtrMeas1Chart3
            this.chtLtrMeas1Chart3.BackColor = System.Drawing.Color.Transparent;
            ChartArea chartArea3 = new ChartArea();
            chartArea3.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea3.AxisX.IsMarginVisible = false;
            chartArea3.AxisX.IsStartedFromZero = false;

            chartArea3.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea3.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea3.AxisY.LabelStyle.Enabled = false;
            chartArea3.AxisY.LabelStyle.Interval = 0;
            chartArea3.AxisY.LabelStyle.IntervalOffset = 0;
            chartArea3.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea3.AxisY.ScaleView.Zoomable = false;
            chartArea3.AxisY.ScrollBar.Enabled = false;

            chartArea3.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea3.AxisY2.IsLabelAutoFit = false;
            chartArea3.AxisY2.IsLogarithmic = true;
            chartArea3.AxisY2.IsStartedFromZero = false;

            chartArea3.AxisY2.LabelStyle.Format = "e0";
            chartArea3.AxisY2.LabelStyle.Interval = 2;
            chartArea3.AxisY2.LabelStyle.IntervalOffset = 0;
            chartArea3.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea3.AxisY2.Maximum = 0.1;
            chartArea3.AxisY2.Minimum = 1E-08;
            
            chartArea3.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea3.CursorX.IsUserEnabled = true;
            chartArea3.CursorX.IsUserSelectionEnabled = true;
            chartArea3.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea3.CursorY.IsUserSelectionEnabled = true;
            chartArea3.InnerPlotPosition.Auto = false;
            chartArea3.InnerPlotPosition.Height = 58.86303F;
            chartArea3.InnerPlotPosition.Width = 79.3883F;
            chartArea3.InnerPlotPosition.X = 8.30913F;
            chartArea3.InnerPlotPosition.Y = 9.49468F;
            chartArea3.Name = "ChartArea3";
            this.chtLtrMeas1Chart3.ChartAreas.Add(chartArea3);
            resources.ApplyResources(this.chtLtrMeas1Chart3, "chtLtrMeas1Chart3");
            this.chtLtrMeas1Chart3.Name = "chtLtrMeas1Chart3";

            Series series3 = new Series();
            series3.ChartArea = "ChartArea3";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.EmptyPointStyle.Color = System.Drawing.Color.Red;
            series3.EmptyPointStyle.MarkerColor = System.Drawing.Color.Red;
            series3.EmptyPointStyle.MarkerStyle =System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series3.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series3.Name = "Series1_3";
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series3.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series3.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas1Chart3.Series.Add(series3);

            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            title3.Name = "Title1";
            title3.Visible = false;
            this.chtLtrMeas1Chart3.Titles.Add(title3);
            
            this.chtLtrMeas1Chart3.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(chtLtrChart3_CursorPositionChanged);
            this.chtLtrMeas1Chart3.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(chtLtrChart3_SelectionRangeChanged);
            this.chtLtrMeas1Chart3.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(chtLtrChart3_PostPaint);
            


            //--- pnlLtrMeas1Chart4
            resources.ApplyResources(this.pnlLtrMeas1Chart4, "pnlLtrMeas1Chart4");
            this.pnlLtrMeas1Chart4.Name = "pnlLtrMeas1Chart4";
            this.pnlLtrMeas1Chart4.Panel1.Controls.Add(this.btLtrMeas1Chart4Det);
            this.pnlLtrMeas1Chart4.Panel1.Controls.Add(this.txtLtrMeas1Chart4Val);
            this.pnlLtrMeas1Chart4.Panel1.Controls.Add(this.lblLtrMeas1Chart4Label);
            this.pnlLtrMeas1Chart4.Panel2.Controls.Add(this.chtLtrMeas1Chart4);
            this.pnlLtrMeas1Chart4.TabStop = false;

            //--- btLtrMeas1Chart4Det
            resources.ApplyResources(this.btLtrMeas1Chart4Det, "btLtrMeas1Chart4Det");
            this.btLtrMeas1Chart4Det.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas1Chart4Det.Name = "btLtrMeas1Chart4Det";
            this.btLtrMeas1Chart4Det.UseVisualStyleBackColor = false;
            this.btLtrMeas1Chart4Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);

            //--- txtLtrMeas1Chart4Val
            resources.ApplyResources(this.txtLtrMeas1Chart4Val, "txtLtrMeas1Chart4Val");
            this.txtLtrMeas1Chart4Val.Name = "txtLtrMeas1Chart4Val";
            this.txtLtrMeas1Chart4Val.ReadOnly = true;
            this.txtLtrMeas1Chart4Val.TabStop = false;

            //--- lblLtrMeas1Chart4Label
            resources.ApplyResources(this.lblLtrMeas1Chart4Label, "lblLtrMeas1Chart4Label");
            this.lblLtrMeas1Chart4Label.Name = "lblLtrMeas1Chart4Label";

            //--- chtLtrMeas1Chart4
            this.chtLtrMeas1Chart4.BackColor = System.Drawing.Color.Transparent;
            ChartArea chartArea4 = new ChartArea();
            chartArea4.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea4.AxisX.IsMarginVisible = false;
            chartArea4.AxisX.IsStartedFromZero = false;
            
            chartArea4.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea4.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea4.AxisY.IsStartedFromZero = false;
            chartArea4.AxisY.LabelStyle.Enabled = false;
            chartArea4.AxisY.LabelStyle.Interval = 0;
            chartArea4.AxisY.LabelStyle.IntervalOffset = 0;
            chartArea4.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea4.AxisY.Maximum = 9E-05;
            chartArea4.AxisY.Minimum = 2E-06;
            chartArea4.AxisY.ScaleView.Zoomable = false;
            chartArea4.AxisY.ScrollBar.Enabled = false;

            chartArea4.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea4.AxisY2.IsLabelAutoFit = false;
            chartArea4.AxisY2.IsLogarithmic = true;
            chartArea4.AxisY2.IsStartedFromZero = false;
            chartArea4.AxisY2.LabelStyle.Format = "e0";
            chartArea4.AxisY2.LabelStyle.Interval = 2;
            chartArea4.AxisY2.LabelStyle.IntervalOffset = 0;
            chartArea4.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea4.AxisY2.Maximum = 0.1;
            chartArea4.AxisY2.Minimum = 1E-08;


            chartArea4.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea4.CursorX.IsUserEnabled = true;
            chartArea4.CursorX.IsUserSelectionEnabled = true;
            chartArea4.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea4.CursorY.IsUserSelectionEnabled = true;
            chartArea4.InnerPlotPosition.Auto = false;
            chartArea4.InnerPlotPosition.Height = 58.86303F;
            chartArea4.InnerPlotPosition.Width = 79.3883F;
            chartArea4.InnerPlotPosition.X = 8.30913F;
            chartArea4.InnerPlotPosition.Y = 9.49468F;
            chartArea4.Name = "ChartArea4";
            this.chtLtrMeas1Chart4.ChartAreas.Add(chartArea4);
            resources.ApplyResources(this.chtLtrMeas1Chart4, "chtLtrMeas1Chart4");
            this.chtLtrMeas1Chart4.Name = "chtLtrMeas1Chart4";

            Series series4 = new Series();
            series4.ChartArea = "ChartArea4";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.EmptyPointStyle.Color = System.Drawing.Color.Red;
            series4.EmptyPointStyle.MarkerColor = System.Drawing.Color.Red;
            series4.EmptyPointStyle.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series4.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series4.Name = "Series1_4";
            series4.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series4.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series4.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas1Chart4.Series.Add(series4);

            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            title4.Name = "Title1";
            title4.Visible = false;
            this.chtLtrMeas1Chart4.Titles.Add(title4);
            
            this.chtLtrMeas1Chart4.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(chtLtrChart4_CursorPositionChanged);
            this.chtLtrMeas1Chart4.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(chtLtrChart4_SelectionRangeChanged);
            this.chtLtrMeas1Chart4.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(chtLtrChart4_PostPaint);
            


            //--- pnlLtrMeas1Chart5
            resources.ApplyResources(this.pnlLtrMeas1Chart5, "pnlLtrMeas1Chart5");
            this.pnlLtrMeas1Chart5.Name = "pnlLtrMeas1Chart5";
            this.pnlLtrMeas1Chart5.Panel1.Controls.Add(this.btLtrMeas1Chart5Det);
            this.pnlLtrMeas1Chart5.Panel1.Controls.Add(this.txtLtrMeas1Chart5Val);
            this.pnlLtrMeas1Chart5.Panel1.Controls.Add(this.lblLtrMeas1Chart5Label);
            this.pnlLtrMeas1Chart5.Panel2.Controls.Add(this.chtLtrMeas1Chart5);
            this.pnlLtrMeas1Chart5.TabStop = false;

            //--- btLtrMeas1Chart5Det
            resources.ApplyResources(this.btLtrMeas1Chart5Det, "btLtrMeas1Chart5Det");
            this.btLtrMeas1Chart5Det.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas1Chart5Det.Name = "btLtrMeas1Chart5Det";
            this.btLtrMeas1Chart5Det.UseVisualStyleBackColor = false;
            this.btLtrMeas1Chart5Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);

            //--- txtLtrMeas1Chart5Val
            resources.ApplyResources(this.txtLtrMeas1Chart5Val, "txtLtrMeas1Chart5Val");
            this.txtLtrMeas1Chart5Val.Name = "txtLtrMeas1Chart5Val";
            this.txtLtrMeas1Chart5Val.ReadOnly = true;
            this.txtLtrMeas1Chart5Val.TabStop = false;

            //--- lblLtrMeas1Chart5Label
            resources.ApplyResources(this.lblLtrMeas1Chart5Label, "lblLtrMeas1Chart5Label");
            this.lblLtrMeas1Chart5Label.Name = "lblLtrMeas1Chart5Label";

            //--- chtLtrMeas1Chart5
            this.chtLtrMeas1Chart5.BackColor = System.Drawing.Color.Transparent;
            ChartArea chartArea5 = new ChartArea();
            chartArea5.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea5.AxisX.IsMarginVisible = false;
            chartArea5.AxisX.IsStartedFromZero = false;
            
            chartArea5.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea5.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea5.AxisY.IsStartedFromZero = false;
            chartArea5.AxisY.LabelStyle.Enabled = false;
            chartArea5.AxisY.LabelStyle.Interval = 0;
            chartArea5.AxisY.LabelStyle.IntervalOffset = 0;
            chartArea5.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea5.AxisY.Maximum = 1E6;
            chartArea5.AxisY.Minimum = 0;
            chartArea5.AxisY.ScaleView.Zoomable = false;
            chartArea5.AxisY.ScrollBar.Enabled = false;

            chartArea5.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea5.AxisY2.IsLabelAutoFit = false;
            chartArea5.AxisY2.IsLogarithmic = true;
            chartArea5.AxisY2.IsStartedFromZero = false;
            chartArea5.AxisY2.LabelStyle.Format = "e0";
            chartArea5.AxisY2.LabelStyle.Interval = 2;
            chartArea5.AxisY2.LabelStyle.IntervalOffset = 0;
            chartArea5.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea5.AxisY2.Maximum = 1E6;
            chartArea5.AxisY2.Minimum = 0.1;


            chartArea5.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea5.CursorX.IsUserEnabled = true;
            chartArea5.CursorX.IsUserSelectionEnabled = true;
            chartArea5.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea5.CursorY.IsUserSelectionEnabled = true;
            chartArea5.InnerPlotPosition.Auto = false;
            chartArea5.InnerPlotPosition.Height = 58.86303F;
            chartArea5.InnerPlotPosition.Width = 79.3883F;
            chartArea5.InnerPlotPosition.X = 8.30913F;
            chartArea5.InnerPlotPosition.Y = 9.49468F;
            chartArea5.Name = "ChartArea5";
            this.chtLtrMeas1Chart5.ChartAreas.Add(chartArea5);
            resources.ApplyResources(this.chtLtrMeas1Chart5, "chtLtrMeas1Chart5");
            this.chtLtrMeas1Chart5.Name = "chtLtrMeas1Chart5";

            Series series5 = new Series();
            series5.ChartArea = "ChartArea5";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.EmptyPointStyle.Color = System.Drawing.Color.Red;
            series5.EmptyPointStyle.MarkerColor = System.Drawing.Color.Red;
            series5.EmptyPointStyle.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series5.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series5.Name = "Series1_5";
            series5.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series5.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series5.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas1Chart5.Series.Add(series5);

            System.Windows.Forms.DataVisualization.Charting.Title title5 = new System.Windows.Forms.DataVisualization.Charting.Title();
            title5.Name = "Title1";
            title5.Visible = false;
            this.chtLtrMeas1Chart5.Titles.Add(title5);

            this.chtLtrMeas1Chart5.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart5_CursorPositionChanged);
            this.chtLtrMeas1Chart5.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart5_SelectionRangeChanged);
            this.chtLtrMeas1Chart5.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chtLtrChart5_PostPaint);
            


            //--- pnlLtrMeas1Chart1b
            resources.ApplyResources(this.pnlLtrMeas1Chart1b, "pnlLtrMeas1Chart1b");
            this.pnlLtrMeas1Chart1b.Name = "pnlLtrMeas1Chart1b";
            this.pnlLtrMeas1Chart1b.Panel1.Controls.Add(this.btLtrMeas1Chart1bDet);
            this.pnlLtrMeas1Chart1b.Panel1.Controls.Add(this.txtLtrMeas1Chart1bVal);
            this.pnlLtrMeas1Chart1b.Panel1.Controls.Add(this.lblLtrMeas1Chart1bLabel);
            this.pnlLtrMeas1Chart1b.Panel2.Controls.Add(this.chtLtrMeas1Chart1b);
            this.pnlLtrMeas1Chart1b.TabStop = false;

            //--- btLtrMeas1Chart1bDet
            resources.ApplyResources(this.btLtrMeas1Chart1bDet, "btLtrMeas1Chart1bDet");
            this.btLtrMeas1Chart1bDet.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas1Chart1bDet.Name = "btLtrMeas1Chart1bDet";
            this.btLtrMeas1Chart1bDet.UseVisualStyleBackColor = false;
            this.btLtrMeas1Chart1bDet.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);

            //--- txtLtrMeas1Chart1bVal
            resources.ApplyResources(this.txtLtrMeas1Chart1bVal, "txtLtrMeas1Chart1bVal");
            this.txtLtrMeas1Chart1bVal.Name = "txtLtrMeas1Chart1bVal";
            this.txtLtrMeas1Chart1bVal.ReadOnly = true;
            this.txtLtrMeas1Chart1bVal.TabStop = false;

            //--- lblLtrMeas1Chart1bLabel
            resources.ApplyResources(this.lblLtrMeas1Chart1bLabel, "lblLtrMeas1Chart1bLabel");
            this.lblLtrMeas1Chart1bLabel.Name = "lblLtrMeas1Chart1bLabel";

            //--- chtLtrMeas1Chart1b
            this.chtLtrMeas1Chart1b.BackColor = System.Drawing.Color.Transparent;
            
            ChartArea chartArea11 = new ChartArea();
            chartArea11.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea11.AxisX.IsMarginVisible = false;
            chartArea11.AxisX.IsStartedFromZero = false;
            
            chartArea11.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea11.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea11.AxisY.IsStartedFromZero = false;
            chartArea11.AxisY.LabelStyle.Enabled = false;
            chartArea11.AxisY.LabelStyle.Interval = 0;
            chartArea11.AxisY.LabelStyle.IntervalOffset = 0;
            chartArea11.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea11.AxisY.ScaleView.Zoomable = false;
            chartArea11.AxisY.ScrollBar.Enabled = false;

            chartArea11.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea11.AxisY2.IsLabelAutoFit = false;
            chartArea11.AxisY2.IsStartedFromZero = false;
            chartArea11.AxisY2.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)(((((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont) 
                                    | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep30) 
                                    | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap))));
            chartArea11.AxisY2.LabelStyle.Interval = 0;
            chartArea11.AxisY2.LabelStyle.IntervalOffset = 0;
            chartArea11.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;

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
            this.chtLtrMeas1Chart1b.ChartAreas.Add(chartArea11);
            resources.ApplyResources(this.chtLtrMeas1Chart1b, "chtLtrMeas1Chart1b");
            this.chtLtrMeas1Chart1b.Name = "chtLtrMeas1Chart1b";

            Series series11 = new Series();
            series11.ChartArea = "ChartArea1";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series11.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series11.Name = "Series1_1b";
            series11.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series11.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series11.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas1Chart1b.Series.Add(series11);

            System.Windows.Forms.DataVisualization.Charting.Title title11 = new System.Windows.Forms.DataVisualization.Charting.Title();
            title11.Name = "Title1";
            title11.Visible = false;
            this.chtLtrMeas1Chart1b.Titles.Add(title11);

            this.chtLtrMeas1Chart1b.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart1b_CursorPositionChanged);
            this.chtLtrMeas1Chart1b.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart1b_SelectionRangeChanged);
            this.chtLtrMeas1Chart1b.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chtLtrChart1b_PostPaint);
            


            //--- pnlLtrMeas2Chart1
            resources.ApplyResources(this.pnlLtrMeas2Chart1, "pnlLtrMeas2Chart1");
            this.pnlLtrMeas2Chart1.Name = "pnlLtrMeas2Chart1";
            this.pnlLtrMeas2Chart1.Panel1.Controls.Add(this.btLtrMeas2Chart1Det);
            this.pnlLtrMeas2Chart1.Panel1.Controls.Add(this.txtLtrMeas2Chart1Val);
            this.pnlLtrMeas2Chart1.Panel1.Controls.Add(this.lblLtrMeas2Chart1Label);
            this.pnlLtrMeas2Chart1.Panel2.Controls.Add(this.chtLtrMeas2Chart1);
            this.pnlLtrMeas2Chart1.TabStop = false;

            //--- btLtrMeas2Chart1Det
            resources.ApplyResources(this.btLtrMeas2Chart1Det, "btLtrMeas2Chart1Det");
            this.btLtrMeas2Chart1Det.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas2Chart1Det.Name = "btLtrMeas2Chart1Det";
            this.btLtrMeas2Chart1Det.UseVisualStyleBackColor = false;
            this.btLtrMeas2Chart1Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);

            //--- txtLtrMeas2Chart1Val
            resources.ApplyResources(this.txtLtrMeas2Chart1Val, "txtLtrMeas2Chart1Val");
            this.txtLtrMeas2Chart1Val.Name = "txtLtrMeas2Chart1Val";
            this.txtLtrMeas2Chart1Val.ReadOnly = true;
            this.txtLtrMeas2Chart1Val.TabStop = false;

            //--- lblLtrMeas2Chart1Label
            resources.ApplyResources(this.lblLtrMeas2Chart1Label, "lblLtrMeas2Chart1Label");
            this.lblLtrMeas2Chart1Label.Name = "lblLtrMeas2Chart1Label";

            //--- chtLtrMeas2Chart1
            
            
            this.chtLtrMeas2Chart1.BackColor = System.Drawing.Color.Transparent;
            
            ChartArea chartArea21 = new ChartArea();
            chartArea21.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea21.AxisX.IsMarginVisible = false;
            chartArea21.AxisX.IsStartedFromZero = false;
            
            chartArea21.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea21.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea21.AxisY.IsStartedFromZero = false;
            chartArea21.AxisY.LabelStyle.Enabled = false;
            chartArea21.AxisY.LabelStyle.Interval = 0;
            chartArea21.AxisY.LabelStyle.IntervalOffset = 0;
            chartArea21.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea21.AxisY.ScaleView.Zoomable = false;
            chartArea21.AxisY.ScrollBar.Enabled = false;

            chartArea21.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea21.AxisY2.IsLabelAutoFit = false;
            chartArea21.AxisY2.IsStartedFromZero = false;
            chartArea21.AxisY2.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)(((((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont) 
                                    | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep30) 
                                    | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap))));
            chartArea21.AxisY2.LabelStyle.Interval = 0;
            chartArea21.AxisY2.LabelStyle.IntervalOffset = 0;
            chartArea21.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea21.AxisY2.MajorGrid.Interval = 0;
            chartArea21.AxisY2.MajorGrid.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            
            chartArea21.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea21.CursorX.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea21.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea21.CursorX.IsUserEnabled = true;
            chartArea21.CursorX.IsUserSelectionEnabled = true;
            chartArea21.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea21.CursorY.IsUserSelectionEnabled = true;
            chartArea21.InnerPlotPosition.Auto = false;
            chartArea21.InnerPlotPosition.Height = 58F;
            chartArea21.InnerPlotPosition.Width = 82.73936F;
            chartArea21.InnerPlotPosition.X = 8.30913F;
            chartArea21.InnerPlotPosition.Y = 10F;
            chartArea21.Name = "ChartArea1";
            this.chtLtrMeas2Chart1.ChartAreas.Add(chartArea21);
            resources.ApplyResources(this.chtLtrMeas2Chart1, "chtLtrMeas2Chart1");
            this.chtLtrMeas2Chart1.Name = "chtLtrMeas2Chart1";
            
            Series series21 = new Series();
            series21.ChartArea = "ChartArea1";
            series21.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series21.Font = new System.Drawing.Font("Tahoma", 8F);
            series21.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series21.Name = "Series2_1";
            series21.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series21.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series21.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas2Chart1.Series.Add(series21);
            
            System.Windows.Forms.DataVisualization.Charting.Title title21 = new System.Windows.Forms.DataVisualization.Charting.Title();
            title21.Name = "Title1";
            title21.Visible = false;
            this.chtLtrMeas2Chart1.Titles.Add(title21);
            
            this.chtLtrMeas2Chart1.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(chtLtrChart1_CursorPositionChanged);
            this.chtLtrMeas2Chart1.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(chtLtrChart1_SelectionRangeChanged);
            this.chtLtrMeas2Chart1.AxisScrollBarClicked += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ScrollBarEventArgs>(chtLtrChart1_AxisScrollBarClicked);
            this.chtLtrMeas2Chart1.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(chtLtrChart1_PostPaint);
            this.chtLtrMeas2Chart1.PrePaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(chtLtrChart1_PrePaint);



            //--- pnlLtrMeas2Chart1b
            resources.ApplyResources(this.pnlLtrMeas2Chart1b, "pnlLtrMeas2Chart1b");
            this.pnlLtrMeas2Chart1b.Name = "pnlLtrMeas2Chart1b";
            this.pnlLtrMeas2Chart1b.Panel1.Controls.Add(this.btLtrMeas2Chart1bDet);
            this.pnlLtrMeas2Chart1b.Panel1.Controls.Add(this.txtLtrMeas2Chart1bVal);
            this.pnlLtrMeas2Chart1b.Panel1.Controls.Add(this.lblLtrMeas2Chart1bLabel);
            this.pnlLtrMeas2Chart1b.Panel2.Controls.Add(this.chtLtrMeas2Chart1b);
            this.pnlLtrMeas2Chart1b.TabStop = false;

            //--- btLtrMeas2Chart1bDet
            resources.ApplyResources(this.btLtrMeas2Chart1bDet, "btLtrMeas2Chart1bDet");
            this.btLtrMeas2Chart1bDet.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas2Chart1bDet.Name = "btLtrMeas2Chart1bDet";
            this.btLtrMeas2Chart1bDet.UseVisualStyleBackColor = false;
            this.btLtrMeas2Chart1bDet.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);

            //--- txtLtrMeas2Chart1bVal
            resources.ApplyResources(this.txtLtrMeas2Chart1bVal, "txtLtrMeas2Chart1bVal");
            this.txtLtrMeas2Chart1bVal.Name = "txtLtrMeas2Chart1bVal";
            this.txtLtrMeas2Chart1bVal.ReadOnly = true;
            this.txtLtrMeas2Chart1bVal.TabStop = false;

            //--- lblLtrMeas2Chart1bLabel
            resources.ApplyResources(this.lblLtrMeas2Chart1bLabel, "lblLtrMeas2Chart1bLabel");
            this.lblLtrMeas2Chart1bLabel.Name = "lblLtrMeas2Chart1bLabel";

            //--- chtLtrMeas2Chart1b
            this.chtLtrMeas2Chart1b.BackColor = System.Drawing.Color.Transparent;

            ChartArea chartArea21b = new ChartArea();
            chartArea21b.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea21b.AxisX.IsMarginVisible = false;
            chartArea21b.AxisX.IsStartedFromZero = false;

            chartArea21b.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea21b.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea21b.AxisY.IsStartedFromZero = false;
            chartArea21b.AxisY.LabelStyle.Enabled = false;
            chartArea21b.AxisY.LabelStyle.Interval = 0;
            chartArea21b.AxisY.LabelStyle.IntervalOffset = 0;
            chartArea21b.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea21b.AxisY.ScaleView.Zoomable = false;
            chartArea21b.AxisY.ScrollBar.Enabled = false;

            chartArea21b.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea21b.AxisY2.IsLabelAutoFit = false;
            chartArea21b.AxisY2.IsStartedFromZero = false;
            chartArea21b.AxisY2.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)(((((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)
                                    | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep30)
                                    | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap))));
            chartArea21b.AxisY2.LabelStyle.Interval = 0;
            chartArea21b.AxisY2.LabelStyle.IntervalOffset = 0;
            chartArea21b.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;

            chartArea21b.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea21b.CursorX.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea21b.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea21b.CursorX.IsUserEnabled = true;
            chartArea21b.CursorX.IsUserSelectionEnabled = true;
            chartArea21b.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea21b.CursorY.IsUserSelectionEnabled = true;
            chartArea21b.InnerPlotPosition.Auto = false;
            chartArea21b.InnerPlotPosition.Height = 58F;
            chartArea21b.InnerPlotPosition.Width = 82.73936F;
            chartArea21b.InnerPlotPosition.X = 8.30913F;
            chartArea21b.InnerPlotPosition.Y = 10F;
            chartArea21b.Name = "ChartArea1";
            this.chtLtrMeas2Chart1b.ChartAreas.Add(chartArea21b);
            resources.ApplyResources(this.chtLtrMeas2Chart1b, "chtLtrMeas2Chart1b");
            this.chtLtrMeas2Chart1b.Name = "chtLtrMeas2Chart1b";
            
            Series series21b = new Series();
            series21b.ChartArea = "ChartArea1";
            series21b.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series21b.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series21b.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series21b.Name = "Series2_1b";
            series21b.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series21b.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series21b.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas2Chart1b.Series.Add(series21b);
            
            System.Windows.Forms.DataVisualization.Charting.Title title21b = new System.Windows.Forms.DataVisualization.Charting.Title();
            title21b.Name = "Title1";
            title21b.Visible = false;
            this.chtLtrMeas2Chart1b.Titles.Add(title21b);

            this.chtLtrMeas2Chart1b.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart1b_CursorPositionChanged);
            this.chtLtrMeas2Chart1b.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart1b_SelectionRangeChanged);
            this.chtLtrMeas2Chart1b.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chtLtrChart1b_PostPaint);


            //--- pnlLtrMeas2Chart2
            resources.ApplyResources(this.pnlLtrMeas2Chart2, "pnlLtrMeas2Chart2");
            this.pnlLtrMeas2Chart2.Name = "pnlLtrMeas2Chart2";
            this.pnlLtrMeas2Chart2.Panel1.Controls.Add(this.btLtrMeas2Chart2Det);
            this.pnlLtrMeas2Chart2.Panel1.Controls.Add(this.txtLtrMeas2Chart2Val);
            this.pnlLtrMeas2Chart2.Panel1.Controls.Add(this.lblLtrMeas2Chart2Label);
            this.pnlLtrMeas2Chart2.Panel2.Controls.Add(this.chtLtrMeas2Chart2);
            this.pnlLtrMeas2Chart2.TabStop = false;
            
            //--- btLtrMeas2Chart2Det
            resources.ApplyResources(this.btLtrMeas2Chart2Det, "btLtrMeas2Chart2Det");
            this.btLtrMeas2Chart2Det.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas2Chart2Det.Name = "btLtrMeas2Chart2Det";
            this.btLtrMeas2Chart2Det.UseVisualStyleBackColor = false;
            this.btLtrMeas2Chart2Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);

            //--- txtLtrMeas2Chart2Val
            resources.ApplyResources(this.txtLtrMeas2Chart2Val, "txtLtrMeas2Chart2Val");
            this.txtLtrMeas2Chart2Val.Name = "txtLtrMeas2Chart2Val";
            this.txtLtrMeas2Chart2Val.ReadOnly = true;
            this.txtLtrMeas2Chart2Val.TabStop = false;

            //--- lblLtrMeas2Chart2Label
            resources.ApplyResources(this.lblLtrMeas2Chart2Label, "lblLtrMeas2Chart2Label");
            this.lblLtrMeas2Chart2Label.Name = "lblLtrMeas2Chart2Label";

            //--- chtLtrMeas2Chart2
            
            
            

            this.chtLtrMeas2Chart2.BackColor = System.Drawing.Color.Transparent;
            
            ChartArea chartArea22 = new ChartArea();
            chartArea22.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea22.AxisX.IsMarginVisible = false;
            chartArea22.AxisX.IsStartedFromZero = false;
            
            chartArea22.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea22.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea22.AxisY.IsStartedFromZero = false;
            chartArea22.AxisY.LabelStyle.Enabled = false;
            chartArea22.AxisY.LabelStyle.Interval = 0;
            chartArea22.AxisY.LabelStyle.IntervalOffset = 0;
            chartArea22.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea22.AxisY.ScaleView.Zoomable = false;
            chartArea22.AxisY.ScrollBar.Enabled = false;

            chartArea22.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea22.AxisY2.IsLabelAutoFit = false;
            chartArea22.AxisY2.IsStartedFromZero = false;
            chartArea22.AxisY2.LabelStyle.Interval = 0;
            chartArea22.AxisY2.LabelStyle.IntervalOffset = 0;
            chartArea22.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            
            chartArea22.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea22.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea22.CursorX.IsUserEnabled = true;
            chartArea22.CursorX.IsUserSelectionEnabled = true;
            chartArea22.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea22.CursorY.IsUserSelectionEnabled = true;
            chartArea22.InnerPlotPosition.Auto = false;
            chartArea22.InnerPlotPosition.Height = 58.86303F;
            chartArea22.InnerPlotPosition.Width = 84.9734F;
            chartArea22.InnerPlotPosition.X = 8.30913F;
            chartArea22.InnerPlotPosition.Y = 9.49468F;
            chartArea22.Name = "ChartArea2";
            this.chtLtrMeas2Chart2.ChartAreas.Add(chartArea22);
            resources.ApplyResources(this.chtLtrMeas2Chart2, "chtLtrMeas2Chart2");
            this.chtLtrMeas2Chart2.Name = "chtLtrMeas2Chart2";
            
            Series series22 = new Series();
            series22.ChartArea = "ChartArea2";
            series22.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series22.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series22.Name = "Series2_2";
            series22.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series22.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series22.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas2Chart2.Series.Add(series22);
            
            System.Windows.Forms.DataVisualization.Charting.Title title22 = new System.Windows.Forms.DataVisualization.Charting.Title();
            title22.Name = "Title1";
            title22.Visible = false;
            this.chtLtrMeas2Chart2.Titles.Add(title22);
            
            this.chtLtrMeas2Chart2.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(chtLtrChart2_CursorPositionChanged);
            this.chtLtrMeas2Chart2.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(chtLtrChart2_SelectionRangeChanged);
            this.chtLtrMeas2Chart2.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(chtLtrChart2_PostPaint);
            


            //--- pnlLtrMeas2Chart3
            resources.ApplyResources(this.pnlLtrMeas2Chart3, "pnlLtrMeas2Chart3");
            this.pnlLtrMeas2Chart3.Name = "pnlLtrMeas2Chart3";
            this.pnlLtrMeas2Chart3.Panel1.Controls.Add(this.btLtrMeas2Chart3Det);
            this.pnlLtrMeas2Chart3.Panel1.Controls.Add(this.txtLtrMeas2Chart3Val);
            this.pnlLtrMeas2Chart3.Panel1.Controls.Add(this.lblLtrMeas2Chart3Label);
            this.pnlLtrMeas2Chart3.Panel2.Controls.Add(this.chtLtrMeas2Chart3);
            this.pnlLtrMeas2Chart3.TabStop = false;
            
            //--- btLtrMeas2Chart3Det
            resources.ApplyResources(this.btLtrMeas2Chart3Det, "btLtrMeas2Chart3Det");
            this.btLtrMeas2Chart3Det.BackColor = System.Drawing.Color.FromArgb(234, 240, 242);
            this.btLtrMeas2Chart3Det.Name = "btLtrMeas2Chart3Det";
            this.btLtrMeas2Chart3Det.UseVisualStyleBackColor = false;
            this.btLtrMeas2Chart3Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);

            //--- txtLtrMeas2Chart3Val
            resources.ApplyResources(this.txtLtrMeas2Chart3Val, "txtLtrMeas2Chart3Val");
            this.txtLtrMeas2Chart3Val.Name = "txtLtrMeas2Chart3Val";
            this.txtLtrMeas2Chart3Val.ReadOnly = true;
            this.txtLtrMeas2Chart3Val.TabStop = false;

            //--- lblLtrMeas2Chart3Label
            resources.ApplyResources(this.lblLtrMeas2Chart3Label, "lblLtrMeas2Chart3Label");
            this.lblLtrMeas2Chart3Label.Name = "lblLtrMeas2Chart3Label";

            //--- chtLtrMeas2Chart3
            this.chtLtrMeas2Chart3.BackColor = System.Drawing.Color.Transparent;
            ChartArea chartArea23 = new ChartArea();
            chartArea23.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea23.AxisX.IsMarginVisible = false;
            chartArea23.AxisX.IsStartedFromZero = false;
            
            chartArea23.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea23.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea23.AxisY.LabelStyle.Enabled = false;
            chartArea23.AxisY.LabelStyle.Interval = 0;
            chartArea23.AxisY.LabelStyle.IntervalOffset = 0;
            chartArea23.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea23.AxisY.ScaleView.Zoomable = false;
            chartArea23.AxisY.ScrollBar.Enabled = false;

            chartArea23.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea23.AxisY2.IsLabelAutoFit = false;
            chartArea23.AxisY2.IsLogarithmic = true;
            chartArea23.AxisY2.IsStartedFromZero = false;
            chartArea23.AxisY2.LabelStyle.Format = "e0";
            chartArea23.AxisY2.LabelStyle.Interval = 2;
            chartArea23.AxisY2.LabelStyle.IntervalOffset = 0;
            chartArea23.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea23.AxisY2.Maximum = 0.1;
            chartArea23.AxisY2.Minimum = 1E-08;

            chartArea23.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea23.CursorX.IsUserEnabled = true;
            chartArea23.CursorX.IsUserSelectionEnabled = true;
            chartArea23.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea23.CursorY.IsUserSelectionEnabled = true;
            chartArea23.InnerPlotPosition.Auto = false;
            chartArea23.InnerPlotPosition.Height = 58.86303F;
            chartArea23.InnerPlotPosition.Width = 79.3883F;
            chartArea23.InnerPlotPosition.X = 8.30913F;
            chartArea23.InnerPlotPosition.Y = 9.49468F;
            chartArea23.Name = "ChartArea3";
            this.chtLtrMeas2Chart3.ChartAreas.Add(chartArea23);
            resources.ApplyResources(this.chtLtrMeas2Chart3, "chtLtrMeas2Chart3");
            this.chtLtrMeas2Chart3.Name = "chtLtrMeas2Chart3";
        }
    }
}
#pragma warning restore 1591
