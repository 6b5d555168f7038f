namespace solnelio.Recording
{
    partial class RecordingChartForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null; 
        internal System.Windows.Forms.DataGridView gdvLtrCFMeasParams;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.TableLayoutPanel pnlLtrCFBackground;
        private System.Windows.Forms.Panel pnlLtrCFMeasParams;
        private System.Windows.Forms.Label lblLtrCFMeasParams;
        private System.Windows.Forms.Panel pnlLtrCFChart;
        public System.Windows.Forms.DataVisualization.Charting.Chart chtLtrCFChart;
        private System.Windows.Forms.Panel pnlLtrCFLimit;
        private System.Windows.Forms.Label lblLtrCFLimit; 
        private System.Windows.Forms.TextBox txtlLtrCFLimit; 
        private System.Windows.Forms.TableLayoutPanel pnlLtrCFStartStop;
        private System.Windows.Forms.Panel pnlLtrCFTotal;
        private System.Windows.Forms.Panel pnlLtrCFStart;
        private System.Windows.Forms.ToolStripMenuItem printMenuToolStripMenuItem;
        private System.Windows.Forms.Panel pnlLtrCFStop;
        private System.Windows.Forms.TextBox txtLtrCFStop;
        private System.Windows.Forms.Label lblLtrCFStop;
        private System.Windows.Forms.TextBox txtLtrCFStart;
        private System.Windows.Forms.Label lblLtrCFStart;
        private System.Windows.Forms.TextBox txtlLtrCFTotalAmount;
        private System.Windows.Forms.Label lblLtrCFTotalAmount;
        private System.Windows.Forms.TableLayoutPanel pnlLtrCFSelection;
        private System.Windows.Forms.Label lblLtrCFSelection;
        private System.Windows.Forms.RadioButton rbLtrCFAll; 
        private System.Windows.Forms.RadioButton rbLtrCFAboveLimit; 
        private System.Windows.Forms.RadioButton rbLtrCFBelowLimit; 
        private System.Windows.Forms.RadioButton rbLtrCFUnlocked; 
        private System.Windows.Forms.Panel pnlLtrCFValues; 
        internal System.Windows.Forms.DataGridView gdvLtrCFSelection;
        private System.Windows.Forms.ToolStripMenuItem pageSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.BindingSource bsLtrCFSelection;
        private System.Windows.Forms.BindingSource bsLtrCFValues;
        private System.Windows.Forms.Panel pnlLtrCFSelectionAmount;
        private System.Windows.Forms.Label lblLtrCFSelectionAmount;
        private System.Windows.Forms.Label lblLtrCFSelectionAmountLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataPointXDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataPointYDataGridViewTextBoxColumn;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gdvLtrCFMeasParams = new System.Windows.Forms.DataGridView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.printMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pageSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlLtrCFBackground = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLtrCFMeasParams = new System.Windows.Forms.Panel();
            this.lblLtrCFMeasParams = new System.Windows.Forms.Label();
            this.pnlLtrCFChart = new System.Windows.Forms.Panel();
            this.chtLtrCFChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.pnlLtrCFLimit = new System.Windows.Forms.Panel();
            this.txtlLtrCFLimit = new System.Windows.Forms.TextBox();
            this.lblLtrCFLimit = new System.Windows.Forms.Label();
            this.pnlLtrCFSelection = new System.Windows.Forms.TableLayoutPanel();
            this.lblLtrCFSelection = new System.Windows.Forms.Label();
            this.rbLtrCFAll = new System.Windows.Forms.RadioButton();
            this.rbLtrCFBelowLimit = new System.Windows.Forms.RadioButton();
            this.rbLtrCFUnlocked = new System.Windows.Forms.RadioButton();
            this.rbLtrCFAboveLimit = new System.Windows.Forms.RadioButton();
            this.pnlLtrCFSelectionAmount = new System.Windows.Forms.Panel();
            this.lblLtrCFSelectionAmount = new System.Windows.Forms.Label();
            this.lblLtrCFSelectionAmountLabel = new System.Windows.Forms.Label();
            this.pnlLtrCFValues = new System.Windows.Forms.Panel();
            this.gdvLtrCFSelection = new System.Windows.Forms.DataGridView();
            this.pnlLtrCFStartStop = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLtrCFStop = new System.Windows.Forms.Panel();
            this.txtLtrCFStop = new System.Windows.Forms.TextBox();
            this.lblLtrCFStop = new System.Windows.Forms.Label();
            this.pnlLtrCFStart = new System.Windows.Forms.Panel();
            this.txtLtrCFStart = new System.Windows.Forms.TextBox();
            this.lblLtrCFStart = new System.Windows.Forms.Label();
            this.pnlLtrCFTotal = new System.Windows.Forms.Panel();
            this.txtlLtrCFTotalAmount = new System.Windows.Forms.TextBox();
            this.lblLtrCFTotalAmount = new System.Windows.Forms.Label();
            this.bsLtrCFValues = new System.Windows.Forms.BindingSource(this.components);
            this.dataPointXDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataPointYDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsLtrCFSelection = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gdvLtrCFMeasParams)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.pnlLtrCFBackground.SuspendLayout();
            this.pnlLtrCFMeasParams.SuspendLayout();
            this.pnlLtrCFChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chtLtrCFChart)).BeginInit();
            this.pnlLtrCFLimit.SuspendLayout();
            this.pnlLtrCFSelection.SuspendLayout();
            this.pnlLtrCFSelectionAmount.SuspendLayout();
            this.pnlLtrCFValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdvLtrCFSelection)).BeginInit();
            this.pnlLtrCFStartStop.SuspendLayout();
            this.pnlLtrCFStop.SuspendLayout();
            this.pnlLtrCFStart.SuspendLayout();
            this.pnlLtrCFTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsLtrCFValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLtrCFSelection)).BeginInit();
            this.SuspendLayout();
            // 
            // gdvLtrCFMeasParams
            // 
            this.gdvLtrCFMeasParams.AllowUserToAddRows = false;
            this.gdvLtrCFMeasParams.AllowUserToDeleteRows = false;
            this.gdvLtrCFMeasParams.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gdvLtrCFMeasParams.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gdvLtrCFMeasParams.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.gdvLtrCFMeasParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gdvLtrCFMeasParams.Dock = System.Windows.Forms.DockStyle.Top;
            this.gdvLtrCFMeasParams.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gdvLtrCFMeasParams.GridColor = System.Drawing.SystemColors.Control;
            this.gdvLtrCFMeasParams.Location = new System.Drawing.Point(15, 28);
            this.gdvLtrCFMeasParams.Margin = new System.Windows.Forms.Padding(0);
            this.gdvLtrCFMeasParams.MultiSelect = false;
            this.gdvLtrCFMeasParams.Name = "gdvLtrCFMeasParams";
            this.gdvLtrCFMeasParams.ReadOnly = true;
            this.gdvLtrCFMeasParams.RowHeadersVisible = false;
            this.gdvLtrCFMeasParams.Size = new System.Drawing.Size(545, 69);
            this.gdvLtrCFMeasParams.StandardTab = true;
            this.gdvLtrCFMeasParams.TabIndex = 1;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printMenuToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(604, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // printMenuToolStripMenuItem
            // 
            this.printMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pageSetupToolStripMenuItem,
            this.printPreviewToolStripMenuItem,
            this.printToolStripMenuItem});
            this.printMenuToolStripMenuItem.Name = "printMenuToolStripMenuItem";
            this.printMenuToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.printMenuToolStripMenuItem.Text = "Print...";
            // 
            // pageSetupToolStripMenuItem
            // 
            this.pageSetupToolStripMenuItem.Name = "pageSetupToolStripMenuItem";
            this.pageSetupToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.pageSetupToolStripMenuItem.Text = "Page Setup";
            this.pageSetupToolStripMenuItem.Click += new System.EventHandler(this.pageSetupToolStripMenuItem_Click);
            // 
            // printPreviewToolStripMenuItem
            // 
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.printPreviewToolStripMenuItem.Text = "Print Preview";
            this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // pnlLtrCFBackground
            // 
            this.pnlLtrCFBackground.AutoScroll = true;
            this.pnlLtrCFBackground.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlLtrCFBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(202)))), ((int)(((byte)(202)))));
            this.pnlLtrCFBackground.ColumnCount = 1;
            this.pnlLtrCFBackground.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlLtrCFBackground.Controls.Add(this.pnlLtrCFMeasParams, 0, 0);
            this.pnlLtrCFBackground.Controls.Add(this.pnlLtrCFChart, 0, 2);
            this.pnlLtrCFBackground.Controls.Add(this.pnlLtrCFLimit, 0, 3);
            this.pnlLtrCFBackground.Controls.Add(this.pnlLtrCFSelection, 0, 4);
            this.pnlLtrCFBackground.Controls.Add(this.pnlLtrCFValues, 0, 5);
            this.pnlLtrCFBackground.Controls.Add(this.pnlLtrCFStartStop, 0, 1);
            this.pnlLtrCFBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLtrCFBackground.Location = new System.Drawing.Point(0, 24);
            this.pnlLtrCFBackground.MinimumSize = new System.Drawing.Size(604, 453);
            this.pnlLtrCFBackground.Name = "pnlLtrCFBackground";
            this.pnlLtrCFBackground.Padding = new System.Windows.Forms.Padding(3);
            this.pnlLtrCFBackground.RowCount = 6;
            this.pnlLtrCFBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.pnlLtrCFBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.pnlLtrCFBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.pnlLtrCFBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.pnlLtrCFBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.pnlLtrCFBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.pnlLtrCFBackground.Size = new System.Drawing.Size(604, 453);
            this.pnlLtrCFBackground.TabIndex = 4;
            // 
            // pnlLtrCFMeasParams
            // 
            this.pnlLtrCFMeasParams.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlLtrCFMeasParams.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.pnlLtrCFMeasParams.Controls.Add(this.gdvLtrCFMeasParams);
            this.pnlLtrCFMeasParams.Controls.Add(this.lblLtrCFMeasParams);
            this.pnlLtrCFMeasParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLtrCFMeasParams.Location = new System.Drawing.Point(6, 6);
            this.pnlLtrCFMeasParams.MinimumSize = new System.Drawing.Size(575, 109);
            this.pnlLtrCFMeasParams.Name = "pnlLtrCFMeasParams";
            this.pnlLtrCFMeasParams.Padding = new System.Windows.Forms.Padding(15, 6, 15, 6);
            this.pnlLtrCFMeasParams.Size = new System.Drawing.Size(575, 109);
            this.pnlLtrCFMeasParams.TabIndex = 3;
            // 
            // lblLtrCFMeasParams
            // 
            this.lblLtrCFMeasParams.AutoSize = true;
            this.lblLtrCFMeasParams.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLtrCFMeasParams.Location = new System.Drawing.Point(15, 6);
            this.lblLtrCFMeasParams.Margin = new System.Windows.Forms.Padding(3);
            this.lblLtrCFMeasParams.Name = "lblLtrCFMeasParams";
            this.lblLtrCFMeasParams.Padding = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.lblLtrCFMeasParams.Size = new System.Drawing.Size(135, 22);
            this.lblLtrCFMeasParams.TabIndex = 0;
            this.lblLtrCFMeasParams.Text = "Measurement parameters:";
            // 
            // pnlLtrCFChart
            // 
            this.pnlLtrCFChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.pnlLtrCFChart.Controls.Add(this.chtLtrCFChart);
            this.pnlLtrCFChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLtrCFChart.Location = new System.Drawing.Point(6, 196);
            this.pnlLtrCFChart.Name = "pnlLtrCFChart";
            this.pnlLtrCFChart.Size = new System.Drawing.Size(575, 106);
            this.pnlLtrCFChart.TabIndex = 4;
            // 
            // chtLtrCFChart
            // 
            this.chtLtrCFChart.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Enabled = false;
            chartArea1.AxisY.LabelStyle.Interval = 0D;
            chartArea1.AxisY.LabelStyle.IntervalOffset = 0D;
            chartArea1.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea1.AxisY.ScaleView.Zoomable = false;
            chartArea1.AxisY.ScrollBar.Enabled = false;
            chartArea1.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep30) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap)));
            chartArea1.AxisY2.LabelStyle.Interval = 0D;
            chartArea1.AxisY2.LabelStyle.IntervalOffset = 0D;
            chartArea1.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea1.AxisY2.MajorGrid.Interval = 0D;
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
            chartArea1.InnerPlotPosition.Width = 87F;
            chartArea1.InnerPlotPosition.X = 6F;
            chartArea1.InnerPlotPosition.Y = 12F;
            chartArea1.Name = "ChartArea1";
            this.chtLtrCFChart.ChartAreas.Add(chartArea1);
            this.chtLtrCFChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chtLtrCFChart.Location = new System.Drawing.Point(0, 0);
            this.chtLtrCFChart.MinimumSize = new System.Drawing.Size(575, 106);
            this.chtLtrCFChart.Name = "chtLtrCFChart";
            this.chtLtrCFChart.Padding = new System.Windows.Forms.Padding(3);
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Font = new System.Drawing.Font("Tahoma", 8F);
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series1.Name = "Series1_1";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series1.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrCFChart.Series.Add(series1);
            this.chtLtrCFChart.Size = new System.Drawing.Size(575, 106);
            this.chtLtrCFChart.TabIndex = 2;
            title1.Name = "Title1";
            title1.Visible = false;
            this.chtLtrCFChart.Titles.Add(title1);
            this.chtLtrCFChart.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrCFChart_CursorPositionChanged);
            this.chtLtrCFChart.AxisScrollBarClicked += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ScrollBarEventArgs>(this.chtLtrCFChart_AxisScrollBarClicked);
            this.chtLtrCFChart.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chtLtrCFChart_PostPaint);
            // 
            // pnlLtrCFLimit
            // 
            this.pnlLtrCFLimit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlLtrCFLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.pnlLtrCFLimit.Controls.Add(this.txtlLtrCFLimit);
            this.pnlLtrCFLimit.Controls.Add(this.lblLtrCFLimit);
            this.pnlLtrCFLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLtrCFLimit.Location = new System.Drawing.Point(6, 308);
            this.pnlLtrCFLimit.MinimumSize = new System.Drawing.Size(575, 32);
            this.pnlLtrCFLimit.Name = "pnlLtrCFLimit";
            this.pnlLtrCFLimit.Padding = new System.Windows.Forms.Padding(15, 6, 15, 6);
            this.pnlLtrCFLimit.Size = new System.Drawing.Size(575, 32);
            this.pnlLtrCFLimit.TabIndex = 5;
            // 
            // txtlLtrCFLimit
            // 
            this.txtlLtrCFLimit.BackColor = System.Drawing.Color.White;
            this.txtlLtrCFLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtlLtrCFLimit.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtlLtrCFLimit.Location = new System.Drawing.Point(55, 6);
            this.txtlLtrCFLimit.Margin = new System.Windows.Forms.Padding(4);
            this.txtlLtrCFLimit.MinimumSize = new System.Drawing.Size(45, 21);
            this.txtlLtrCFLimit.Name = "txtlLtrCFLimit";
            this.txtlLtrCFLimit.Size = new System.Drawing.Size(60, 20);
            this.txtlLtrCFLimit.TabIndex = 3;
            this.txtlLtrCFLimit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtlLtrCFLimit_KeyDown);
            this.txtlLtrCFLimit.Validating += new System.ComponentModel.CancelEventHandler(this.txtlLtrCFLimit_Validating);
            // 
            // lblLtrCFLimit
            // 
            this.lblLtrCFLimit.AutoSize = true;
            this.lblLtrCFLimit.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLtrCFLimit.Location = new System.Drawing.Point(15, 6);
            this.lblLtrCFLimit.Margin = new System.Windows.Forms.Padding(3);
            this.lblLtrCFLimit.Name = "lblLtrCFLimit";
            this.lblLtrCFLimit.Padding = new System.Windows.Forms.Padding(3, 3, 6, 6);
            this.lblLtrCFLimit.Size = new System.Drawing.Size(40, 22);
            this.lblLtrCFLimit.TabIndex = 0;
            this.lblLtrCFLimit.Text = "Limit:";
            // 
            // pnlLtrCFSelection
            // 
            this.pnlLtrCFSelection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlLtrCFSelection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.pnlLtrCFSelection.ColumnCount = 3;
            this.pnlLtrCFSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.34432F));
            this.pnlLtrCFSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.27839F));
            this.pnlLtrCFSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.37729F));
            this.pnlLtrCFSelection.Controls.Add(this.lblLtrCFSelection, 0, 0);
            this.pnlLtrCFSelection.Controls.Add(this.rbLtrCFAll, 1, 0);
            this.pnlLtrCFSelection.Controls.Add(this.rbLtrCFBelowLimit, 2, 0);
            this.pnlLtrCFSelection.Controls.Add(this.rbLtrCFUnlocked, 2, 1);
            this.pnlLtrCFSelection.Controls.Add(this.rbLtrCFAboveLimit, 1, 1);
            this.pnlLtrCFSelection.Controls.Add(this.pnlLtrCFSelectionAmount, 0, 1);
            this.pnlLtrCFSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLtrCFSelection.Location = new System.Drawing.Point(6, 346);
            this.pnlLtrCFSelection.MinimumSize = new System.Drawing.Size(575, 71);
            this.pnlLtrCFSelection.Name = "pnlLtrCFSelection";
            this.pnlLtrCFSelection.Padding = new System.Windows.Forms.Padding(15, 6, 15, 6);
            this.pnlLtrCFSelection.RowCount = 2;
            this.pnlLtrCFSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.pnlLtrCFSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.pnlLtrCFSelection.Size = new System.Drawing.Size(575, 71);
            this.pnlLtrCFSelection.TabIndex = 7;
            // 
            // lblLtrCFSelection
            // 
            this.lblLtrCFSelection.AutoSize = true;
            this.lblLtrCFSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLtrCFSelection.Location = new System.Drawing.Point(15, 9);
            this.lblLtrCFSelection.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblLtrCFSelection.MinimumSize = new System.Drawing.Size(124, 24);
            this.lblLtrCFSelection.Name = "lblLtrCFSelection";
            this.lblLtrCFSelection.Padding = new System.Windows.Forms.Padding(3, 3, 6, 6);
            this.lblLtrCFSelection.Size = new System.Drawing.Size(124, 24);
            this.lblLtrCFSelection.TabIndex = 0;
            this.lblLtrCFSelection.Text = "Selection:";
            // 
            // rbLtrCFAll
            // 
            this.rbLtrCFAll.AutoSize = true;
            this.rbLtrCFAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbLtrCFAll.Location = new System.Drawing.Point(139, 9);
            this.rbLtrCFAll.Name = "rbLtrCFAll";
            this.rbLtrCFAll.Size = new System.Drawing.Size(202, 24);
            this.rbLtrCFAll.TabIndex = 10;
            this.rbLtrCFAll.TabStop = true;
            this.rbLtrCFAll.Text = "All values";
            this.rbLtrCFAll.UseVisualStyleBackColor = true;
            this.rbLtrCFAll.CheckedChanged += new System.EventHandler(this.rbLtrCFAll_CheckedChanged);
            // 
            // rbLtrCFBelowLimit
            // 
            this.rbLtrCFBelowLimit.AutoSize = true;
            this.rbLtrCFBelowLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbLtrCFBelowLimit.Location = new System.Drawing.Point(347, 9);
            this.rbLtrCFBelowLimit.Name = "rbLtrCFBelowLimit";
            this.rbLtrCFBelowLimit.Size = new System.Drawing.Size(210, 24);
            this.rbLtrCFBelowLimit.TabIndex = 11;
            this.rbLtrCFBelowLimit.TabStop = true;
            this.rbLtrCFBelowLimit.Text = "Values below limit";
            this.rbLtrCFBelowLimit.UseVisualStyleBackColor = true;
            this.rbLtrCFBelowLimit.CheckedChanged += new System.EventHandler(this.rbLtrCFBelowLimit_CheckedChanged);
            // 
            // rbLtrCFUnlocked
            // 
            this.rbLtrCFUnlocked.AutoSize = true;
            this.rbLtrCFUnlocked.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbLtrCFUnlocked.Location = new System.Drawing.Point(347, 39);
            this.rbLtrCFUnlocked.Name = "rbLtrCFUnlocked";
            this.rbLtrCFUnlocked.Size = new System.Drawing.Size(210, 24);
            this.rbLtrCFUnlocked.TabIndex = 13;
            this.rbLtrCFUnlocked.TabStop = true;
            this.rbLtrCFUnlocked.Text = "Values missing/unlocked";
            this.rbLtrCFUnlocked.UseVisualStyleBackColor = true;
            this.rbLtrCFUnlocked.CheckedChanged += new System.EventHandler(this.rbLtrCFUnlocked_CheckedChanged);
            // 
            // rbLtrCFAboveLimit
            // 
            this.rbLtrCFAboveLimit.AutoSize = true;
            this.rbLtrCFAboveLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbLtrCFAboveLimit.Location = new System.Drawing.Point(139, 39);
            this.rbLtrCFAboveLimit.Name = "rbLtrCFAboveLimit";
            this.rbLtrCFAboveLimit.Size = new System.Drawing.Size(202, 24);
            this.rbLtrCFAboveLimit.TabIndex = 12;
            this.rbLtrCFAboveLimit.TabStop = true;
            this.rbLtrCFAboveLimit.Text = "Values above limit";
            this.rbLtrCFAboveLimit.UseVisualStyleBackColor = true;
            this.rbLtrCFAboveLimit.CheckedChanged += new System.EventHandler(this.rbLtrCFAboveLimit_CheckedChanged);
            // 
            // pnlLtrCFSelectionAmount
            // 
            this.pnlLtrCFSelectionAmount.Controls.Add(this.lblLtrCFSelectionAmount);
            this.pnlLtrCFSelectionAmount.Controls.Add(this.lblLtrCFSelectionAmountLabel);
            this.pnlLtrCFSelectionAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLtrCFSelectionAmount.Location = new System.Drawing.Point(15, 39);
            this.pnlLtrCFSelectionAmount.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.pnlLtrCFSelectionAmount.Name = "pnlLtrCFSelectionAmount";
            this.pnlLtrCFSelectionAmount.Padding = new System.Windows.Forms.Padding(3);
            this.pnlLtrCFSelectionAmount.Size = new System.Drawing.Size(118, 24);
            this.pnlLtrCFSelectionAmount.TabIndex = 11;
            // 
            // lblLtrCFSelectionAmount
            // 
            this.lblLtrCFSelectionAmount.AutoSize = true;
            this.lblLtrCFSelectionAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLtrCFSelectionAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLtrCFSelectionAmount.Location = new System.Drawing.Point(75, 3);
            this.lblLtrCFSelectionAmount.Margin = new System.Windows.Forms.Padding(4);
            this.lblLtrCFSelectionAmount.MinimumSize = new System.Drawing.Size(40, 21);
            this.lblLtrCFSelectionAmount.Name = "lblLtrCFSelectionAmount";
            this.lblLtrCFSelectionAmount.Size = new System.Drawing.Size(40, 21);
            this.lblLtrCFSelectionAmount.TabIndex = 0;
            this.lblLtrCFSelectionAmount.Text = "123";
            this.lblLtrCFSelectionAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLtrCFSelectionAmountLabel
            // 
            this.lblLtrCFSelectionAmountLabel.AutoSize = true;
            this.lblLtrCFSelectionAmountLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLtrCFSelectionAmountLabel.Location = new System.Drawing.Point(3, 3);
            this.lblLtrCFSelectionAmountLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblLtrCFSelectionAmountLabel.Name = "lblLtrCFSelectionAmountLabel";
            this.lblLtrCFSelectionAmountLabel.Padding = new System.Windows.Forms.Padding(0, 3, 20, 6);
            this.lblLtrCFSelectionAmountLabel.Size = new System.Drawing.Size(66, 22);
            this.lblLtrCFSelectionAmountLabel.TabIndex = 0;
            this.lblLtrCFSelectionAmountLabel.Text = "Amount:";
            // 
            // pnlLtrCFValues
            // 
            this.pnlLtrCFValues.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlLtrCFValues.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.pnlLtrCFValues.Controls.Add(this.gdvLtrCFSelection);
            this.pnlLtrCFValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLtrCFValues.Location = new System.Drawing.Point(6, 423);
            this.pnlLtrCFValues.MinimumSize = new System.Drawing.Size(575, 150);
            this.pnlLtrCFValues.Name = "pnlLtrCFValues";
            this.pnlLtrCFValues.Padding = new System.Windows.Forms.Padding(15, 6, 15, 6);
            this.pnlLtrCFValues.Size = new System.Drawing.Size(575, 150);
            this.pnlLtrCFValues.TabIndex = 8;
            // 
            // gdvLtrCFSelection
            // 
            this.gdvLtrCFSelection.AllowUserToAddRows = false;
            this.gdvLtrCFSelection.AllowUserToDeleteRows = false;
            this.gdvLtrCFSelection.AutoGenerateColumns = false;
            this.gdvLtrCFSelection.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gdvLtrCFSelection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gdvLtrCFSelection.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.gdvLtrCFSelection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gdvLtrCFSelection.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataPointXDataGridViewTextBoxColumn,
            this.dataPointYDataGridViewTextBoxColumn});
            this.gdvLtrCFSelection.DataSource = this.bsLtrCFSelection;
            this.gdvLtrCFSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdvLtrCFSelection.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gdvLtrCFSelection.GridColor = System.Drawing.SystemColors.Control;
            this.gdvLtrCFSelection.Location = new System.Drawing.Point(15, 6);
            this.gdvLtrCFSelection.Margin = new System.Windows.Forms.Padding(0);
            this.gdvLtrCFSelection.MultiSelect = false;
            this.gdvLtrCFSelection.Name = "gdvLtrCFSelection";
            this.gdvLtrCFSelection.ReadOnly = true;
            this.gdvLtrCFSelection.RowHeadersVisible = false;
            this.gdvLtrCFSelection.Size = new System.Drawing.Size(545, 138);
            this.gdvLtrCFSelection.StandardTab = true;
            this.gdvLtrCFSelection.TabIndex = 20;
            // 
            // pnlLtrCFStartStop
            // 
            this.pnlLtrCFStartStop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlLtrCFStartStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.pnlLtrCFStartStop.ColumnCount = 2;
            this.pnlLtrCFStartStop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlLtrCFStartStop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlLtrCFStartStop.Controls.Add(this.pnlLtrCFStop, 0, 1);
            this.pnlLtrCFStartStop.Controls.Add(this.pnlLtrCFStart, 0, 0);
            this.pnlLtrCFStartStop.Controls.Add(this.pnlLtrCFTotal, 1, 0);
            this.pnlLtrCFStartStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLtrCFStartStop.Location = new System.Drawing.Point(6, 121);
            this.pnlLtrCFStartStop.MinimumSize = new System.Drawing.Size(575, 69);
            this.pnlLtrCFStartStop.Name = "pnlLtrCFStartStop";
            this.pnlLtrCFStartStop.Padding = new System.Windows.Forms.Padding(15, 6, 15, 6);
            this.pnlLtrCFStartStop.RowCount = 2;
            this.pnlLtrCFStartStop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.pnlLtrCFStartStop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.pnlLtrCFStartStop.Size = new System.Drawing.Size(575, 69);
            this.pnlLtrCFStartStop.TabIndex = 6;
            // 
            // pnlLtrCFStop
            // 
            this.pnlLtrCFStop.Controls.Add(this.txtLtrCFStop);
            this.pnlLtrCFStop.Controls.Add(this.lblLtrCFStop);
            this.pnlLtrCFStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLtrCFStop.Location = new System.Drawing.Point(15, 39);
            this.pnlLtrCFStop.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pnlLtrCFStop.MinimumSize = new System.Drawing.Size(272, 24);
            this.pnlLtrCFStop.Name = "pnlLtrCFStop";
            this.pnlLtrCFStop.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.pnlLtrCFStop.Size = new System.Drawing.Size(272, 24);
            this.pnlLtrCFStop.TabIndex = 2;
            // 
            // txtLtrCFStop
            // 
            this.txtLtrCFStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.txtLtrCFStop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLtrCFStop.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtLtrCFStop.Location = new System.Drawing.Point(133, 0);
            this.txtLtrCFStop.Margin = new System.Windows.Forms.Padding(4);
            this.txtLtrCFStop.MinimumSize = new System.Drawing.Size(45, 21);
            this.txtLtrCFStop.Name = "txtLtrCFStop";
            this.txtLtrCFStop.ReadOnly = true;
            this.txtLtrCFStop.Size = new System.Drawing.Size(129, 20);
            this.txtLtrCFStop.TabIndex = 0;
            this.txtLtrCFStop.TabStop = false;
            // 
            // lblLtrCFStop
            // 
            this.lblLtrCFStop.AutoSize = true;
            this.lblLtrCFStop.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLtrCFStop.Location = new System.Drawing.Point(0, 0);
            this.lblLtrCFStop.Margin = new System.Windows.Forms.Padding(3);
            this.lblLtrCFStop.Name = "lblLtrCFStop";
            this.lblLtrCFStop.Padding = new System.Windows.Forms.Padding(3, 3, 6, 6);
            this.lblLtrCFStop.Size = new System.Drawing.Size(41, 22);
            this.lblLtrCFStop.TabIndex = 0;
            this.lblLtrCFStop.Text = "Stop:";
            // 
            // pnlLtrCFStart
            // 
            this.pnlLtrCFStart.Controls.Add(this.txtLtrCFStart);
            this.pnlLtrCFStart.Controls.Add(this.lblLtrCFStart);
            this.pnlLtrCFStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLtrCFStart.Location = new System.Drawing.Point(15, 9);
            this.pnlLtrCFStart.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pnlLtrCFStart.MinimumSize = new System.Drawing.Size(272, 24);
            this.pnlLtrCFStart.Name = "pnlLtrCFStart";
            this.pnlLtrCFStart.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.pnlLtrCFStart.Size = new System.Drawing.Size(272, 24);
            this.pnlLtrCFStart.TabIndex = 0;
            // 
            // txtLtrCFStart
            // 
            this.txtLtrCFStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.txtLtrCFStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLtrCFStart.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtLtrCFStart.Location = new System.Drawing.Point(133, 0);
            this.txtLtrCFStart.Margin = new System.Windows.Forms.Padding(4);
            this.txtLtrCFStart.MinimumSize = new System.Drawing.Size(45, 21);
            this.txtLtrCFStart.Name = "txtLtrCFStart";
            this.txtLtrCFStart.ReadOnly = true;
            this.txtLtrCFStart.Size = new System.Drawing.Size(129, 20);
            this.txtLtrCFStart.TabIndex = 0;
            this.txtLtrCFStart.TabStop = false;
            // 
            // lblLtrCFStart
            // 
            this.lblLtrCFStart.AutoSize = true;
            this.lblLtrCFStart.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLtrCFStart.Location = new System.Drawing.Point(0, 0);
            this.lblLtrCFStart.Margin = new System.Windows.Forms.Padding(3);
            this.lblLtrCFStart.Name = "lblLtrCFStart";
            this.lblLtrCFStart.Padding = new System.Windows.Forms.Padding(3, 3, 6, 6);
            this.lblLtrCFStart.Size = new System.Drawing.Size(41, 22);
            this.lblLtrCFStart.TabIndex = 0;
            this.lblLtrCFStart.Text = "Start:";
            // 
            // pnlLtrCFTotal
            // 
            this.pnlLtrCFTotal.Controls.Add(this.txtlLtrCFTotalAmount);
            this.pnlLtrCFTotal.Controls.Add(this.lblLtrCFTotalAmount);
            this.pnlLtrCFTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLtrCFTotal.Location = new System.Drawing.Point(287, 9);
            this.pnlLtrCFTotal.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pnlLtrCFTotal.MinimumSize = new System.Drawing.Size(273, 24);
            this.pnlLtrCFTotal.Name = "pnlLtrCFTotal";
            this.pnlLtrCFTotal.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.pnlLtrCFTotal.Size = new System.Drawing.Size(273, 24);
            this.pnlLtrCFTotal.TabIndex = 1;
            // 
            // txtlLtrCFTotalAmount
            // 
            this.txtlLtrCFTotalAmount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.txtlLtrCFTotalAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtlLtrCFTotalAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtlLtrCFTotalAmount.Location = new System.Drawing.Point(169, 0);
            this.txtlLtrCFTotalAmount.Margin = new System.Windows.Forms.Padding(4);
            this.txtlLtrCFTotalAmount.MinimumSize = new System.Drawing.Size(45, 21);
            this.txtlLtrCFTotalAmount.Name = "txtlLtrCFTotalAmount";
            this.txtlLtrCFTotalAmount.ReadOnly = true;
            this.txtlLtrCFTotalAmount.Size = new System.Drawing.Size(94, 20);
            this.txtlLtrCFTotalAmount.TabIndex = 0;
            this.txtlLtrCFTotalAmount.TabStop = false;
            // 
            // lblLtrCFTotalAmount
            // 
            this.lblLtrCFTotalAmount.AutoSize = true;
            this.lblLtrCFTotalAmount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLtrCFTotalAmount.Location = new System.Drawing.Point(10, 0);
            this.lblLtrCFTotalAmount.Margin = new System.Windows.Forms.Padding(3);
            this.lblLtrCFTotalAmount.Name = "lblLtrCFTotalAmount";
            this.lblLtrCFTotalAmount.Padding = new System.Windows.Forms.Padding(3, 3, 6, 6);
            this.lblLtrCFTotalAmount.Size = new System.Drawing.Size(43, 22);
            this.lblLtrCFTotalAmount.TabIndex = 0;
            this.lblLtrCFTotalAmount.Text = "Total:";
            // 
            // dataPointXDataGridViewTextBoxColumn
            // 
            this.dataPointXDataGridViewTextBoxColumn.DataPropertyName = "DataPointX";
            dataGridViewCellStyle1.Format = "G";
            dataGridViewCellStyle1.NullValue = null;
            this.dataPointXDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataPointXDataGridViewTextBoxColumn.HeaderText = "Time";
            this.dataPointXDataGridViewTextBoxColumn.Name = "dataPointXDataGridViewTextBoxColumn";
            this.dataPointXDataGridViewTextBoxColumn.ReadOnly = true;
            this.dataPointXDataGridViewTextBoxColumn.Width = 140;
            // 
            // dataPointYDataGridViewTextBoxColumn
            // 
            this.dataPointYDataGridViewTextBoxColumn.DataPropertyName = "DataPointY";
            this.dataPointYDataGridViewTextBoxColumn.HeaderText = "Value";
            this.dataPointYDataGridViewTextBoxColumn.Name = "dataPointYDataGridViewTextBoxColumn";
            this.dataPointYDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsLtrCFSelection
            // 
            this.bsLtrCFSelection.DataSource = typeof(solnelio.Recording.DataPointListViewModel);
            // 
            // RecordingChartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 477);
            this.Controls.Add(this.pnlLtrCFBackground);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(612, 511);
            this.Name = "RecordingChartForm";
            this.Text = "RecordingChartForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecordingChartForm_FormClosing);
            this.Resize += new System.EventHandler(this.RecordingChartForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gdvLtrCFMeasParams)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlLtrCFBackground.ResumeLayout(false);
            this.pnlLtrCFMeasParams.ResumeLayout(false);
            this.pnlLtrCFMeasParams.PerformLayout();
            this.pnlLtrCFChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtLtrCFChart)).EndInit();
            this.pnlLtrCFLimit.ResumeLayout(false);
            this.pnlLtrCFLimit.PerformLayout();
            this.pnlLtrCFSelection.ResumeLayout(false);
            this.pnlLtrCFSelection.PerformLayout();
            this.pnlLtrCFSelectionAmount.ResumeLayout(false);
            this.pnlLtrCFSelectionAmount.PerformLayout();
            this.pnlLtrCFValues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdvLtrCFSelection)).EndInit();
            this.pnlLtrCFStartStop.ResumeLayout(false);
            this.pnlLtrCFStop.ResumeLayout(false);
            this.pnlLtrCFStop.PerformLayout();
            this.pnlLtrCFStart.ResumeLayout(false);
            this.pnlLtrCFStart.PerformLayout();
            this.pnlLtrCFTotal.ResumeLayout(false);
            this.pnlLtrCFTotal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsLtrCFValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLtrCFSelection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private void InitializeLabels()
        {
            lblLtrCFMeasParams.Text = ResHandlerRecording.resourceMgr.GetString("lblLtrCFMeasParams_Text");
            lblLtrCFLimit.Text = ResHandlerRecording.resourceMgr.GetString("lblLtrCFLimit_Text");
            lblLtrCFSelection.Text = ResHandlerRecording.resourceMgr.GetString("lblLtrCFSelection_Text");
            lblLtrCFSelectionAmountLabel.Text = ResHandlerRecording.resourceMgr.GetString("lblLtrCFSelectionAmountLabel_Text");
            lblLtrCFStart.Text = ResHandlerRecording.resourceMgr.GetString("lblLtrCFStart_Text");
            lblLtrCFStop.Text = ResHandlerRecording.resourceMgr.GetString("lblLtrCFStop_Text");
            lblLtrCFTotalAmount.Text = ResHandlerRecording.resourceMgr.GetString("lblLtrCFTotalAmount_Text");
            rbLtrCFAboveLimit.Text = ResHandlerRecording.resourceMgr.GetString("rbLtrCFAboveLimit_Text");
            rbLtrCFAll.Text = ResHandlerRecording.resourceMgr.GetString("rbLtrCFAll_Text");
            rbLtrCFBelowLimit.Text = ResHandlerRecording.resourceMgr.GetString("rbLtrCFBelowLimit_Text");
            rbLtrCFUnlocked.Text = ResHandlerRecording.resourceMgr.GetString("rbLtrCFUnlocked_Text");
            printMenuToolStripMenuItem.Text = ResHandlerRecording.resourceMgr.GetString("printGeneralToolStripMenuItem_Text");
            pageSetupToolStripMenuItem.Text = ResHandlerRecording.resourceMgr.GetString("pageSetupToolStripMenuItem_Text");
            printPreviewToolStripMenuItem.Text = ResHandlerRecording.resourceMgr.GetString("printPreviewToolStripMenuItemToolStripMenuItem_Text");
            printToolStripMenuItem.Text = ResHandlerRecording.resourceMgr.GetString("printToolStripMenuItem_Text");
        }
    }
}
