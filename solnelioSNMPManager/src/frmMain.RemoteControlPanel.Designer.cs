namespace solnelio.SNMPManager
{
    using System.Drawing;
    using System.Windows.Forms;
    partial class frmMain
    {
        private void InitializeComponentPart5() // Start of part5 of InitializeComponent() - to avoid MSIL overload
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.ColumnHeader[] columnHeaders = 
			{
				chID,
                chMemProt,
				chRange,
				chHeader2,
                chHeader3,
                chHeader4,
                chHeader5,
                chHeader6,
                chHeader7,
                chHeader8,
                chHeader9,
                chHeader10,
                chHeader11,
                chHeader12,
                chHeader13,
                chHeader14,
                chHeader15,
                chHeader16,
                chHeader17,
                chHeader18,
                chHeader19,
                chHeader20,
			};
            this.btLtrMeas5Chart5Det.UseVisualStyleBackColor = false;
            this.btLtrMeas5Chart5Det.Click += new System.EventHandler(this.btLtrMeas1ChartDet_Click);
            // 
            // Chart5(5th) - txtLtrMeas5Chart5Val - Textbox
            // 
            resources.ApplyResources(this.txtLtrMeas5Chart5Val, "txtLtrMeas5Chart5Val");
            this.txtLtrMeas5Chart5Val.Name = "txtLtrMeas5Chart5Val";
            this.txtLtrMeas5Chart5Val.ReadOnly = true;
            this.txtLtrMeas5Chart5Val.TabStop = false;
            // 
            // Chart5(5th) - lblLtrMeas5Chart5Label - Label
            // 
            resources.ApplyResources(this.lblLtrMeas5Chart5Label, "lblLtrMeas5Chart5Label");
            this.lblLtrMeas5Chart5Label.Name = "lblLtrMeas5Chart5Label";
            // 
            // Chart5(5th) - chtLtrMeas5Chart5 - Graph BackGround color = Transparent
            // 
            this.chtLtrMeas5Chart5.BackColor = System.Drawing.Color.Transparent;
            chartArea5.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea5.AxisX.IsMarginVisible = false;
            chartArea5.AxisX.IsStartedFromZero = false;
            chartArea5.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea5.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea5.AxisY.IsStartedFromZero = false;
            chartArea5.AxisY.LabelStyle.Enabled = false;
            chartArea5.AxisY.LabelStyle.Interval = 0D;
            chartArea5.AxisY.LabelStyle.IntervalOffset = 0D;
            chartArea5.AxisY.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea5.AxisY.Maximum = 1000000D;
            chartArea5.AxisY.Minimum = 0D;
            chartArea5.AxisY.ScaleView.Zoomable = false;
            chartArea5.AxisY.ScrollBar.Enabled = false;
            chartArea5.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea5.AxisY2.IsLabelAutoFit = false;
            chartArea5.AxisY2.IsLogarithmic = true;
            chartArea5.AxisY2.IsStartedFromZero = false;
            chartArea5.AxisY2.LabelStyle.Format = "e0";
            chartArea5.AxisY2.LabelStyle.Interval = 2D;
            chartArea5.AxisY2.LabelStyle.IntervalOffset = 0D;
            chartArea5.AxisY2.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea5.AxisY2.Maximum = 1000000D;
            chartArea5.AxisY2.Minimum = 0.1D;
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
            this.chtLtrMeas5Chart5.ChartAreas.Add(chartArea5);
            resources.ApplyResources(this.chtLtrMeas5Chart5, "chtLtrMeas5Chart5");
            this.chtLtrMeas5Chart5.Name = "chtLtrMeas5Chart5";
            series5.ChartArea = "ChartArea5";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.EmptyPointStyle.Color = System.Drawing.Color.Red;
            series5.EmptyPointStyle.MarkerColor = System.Drawing.Color.Red;
            series5.EmptyPointStyle.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series5.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series5.Name = "Series5_5";
            series5.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series5.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series5.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chtLtrMeas5Chart5.Series.Add(series5);
            title1.Name = "Title1";
            title1.Visible = false;
            this.chtLtrMeas5Chart5.Titles.Add(title1);
            this.chtLtrMeas5Chart5.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart5_CursorPositionChanged);
            this.chtLtrMeas5Chart5.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chtLtrChart5_SelectionRangeChanged);
            this.chtLtrMeas5Chart5.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chtLtrChart5_PostPaint);
            // 
            // manager1 - SNMP manager control
            // 
            this.manager1.SynchronizingObject = this;
            this.manager1.Message += new System.EventHandler<Dart.Snmp.MessageEventArgs>(this.manager1_Message);
            this.manager1.UserState += new System.EventHandler<Dart.Snmp.UserStateEventArgs>(this.manager1_UserState);
            this.manager1.Error += new System.EventHandler<Dart.Snmp.ErrorEventArgs>(this.manager1_Error);
            // 
            // Timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // splBackground
            // 
            resources.ApplyResources(this.splBackground, "splBackground");
            this.splBackground.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splBackground.Name = "splBackground";
            // 
            // splBackground.Panel1
            // 
            this.splBackground.Panel1.Controls.Add(this.splUpper);
            this.splBackground.Panel1.Controls.Add(this.pnlTuningMem);
            this.splBackground.Panel1.Controls.Add(this.pnlChannelTable);
            this.splBackground.Panel1.Controls.Add(this.pnlDataLogViewer);
            this.splBackground.Panel1.Controls.Add(this.pnlSupervision);
            this.splBackground.Panel1.Controls.Add(this.pnlLongtermRecording);
            // 
            // splBackground.Panel2
            // 
            this.splBackground.Panel2.Controls.Add(this.splLower);
            this.splBackground.TabStop = false;
            // 
            // splUpper
            // 
            resources.ApplyResources(this.splUpper, "splUpper");
            this.splUpper.Name = "splUpper";
            // 
            // splUpper.Panel1
            // 
            this.splUpper.Panel1.Controls.Add(this.pnlReceivedValues);
            // 
            // splUpper.Panel2
            // 
            this.splUpper.Panel2.Controls.Add(this.pnlControls);
            this.splUpper.TabStop = false;
            // 
            // pnlReceivedValues
            // 
            this.pnlReceivedValues.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.pnlReceivedValues, "pnlReceivedValues");
            this.pnlReceivedValues.Controls.Add(this.pnlReceivedValuesLowerRow3, 0, 4);
            this.pnlReceivedValues.Controls.Add(this.pnlReceivedValuesLowerRow2, 0, 3);
            this.pnlReceivedValues.Controls.Add(this.pnlReceivedValuesLowerRow1, 0, 2);
            this.pnlReceivedValues.Controls.Add(this.pnlReceivedValuesMiddleRow, 0, 1);
            this.pnlReceivedValues.Controls.Add(this.pnlReceivedValuesUpperRow, 0, 0);
            this.pnlReceivedValues.Name = "pnlReceivedValues";
            // 
            // pnlReceivedValuesLowerRow3
            // 
            this.pnlReceivedValuesLowerRow3.Controls.Add(this.lblAmaCurrentRemoteUser);
            this.pnlReceivedValuesLowerRow3.Controls.Add(this.lblAmaTemperature);
            this.pnlReceivedValuesLowerRow3.Controls.Add(this.lblRefreshValuesEvery);
            this.pnlReceivedValuesLowerRow3.Controls.Add(this.lnkRefreshValues);
            this.pnlReceivedValuesLowerRow3.Controls.Add(this.lblAmaLNBUnicableMode);
            this.pnlReceivedValuesLowerRow3.Controls.Add(this.lblAmaDiseqcVersion);
            resources.ApplyResources(this.pnlReceivedValuesLowerRow3, "pnlReceivedValuesLowerRow3");
            this.pnlReceivedValuesLowerRow3.Name = "pnlReceivedValuesLowerRow3";
            // 
            // lblAmaCurrentRemoteUser
            // 
            resources.ApplyResources(this.lblAmaCurrentRemoteUser, "lblAmaCurrentRemoteUser");
            this.lblAmaCurrentRemoteUser.Name = "lblAmaCurrentRemoteUser";
            // 
            // lblAmaTemperature
            // 
            resources.ApplyResources(this.lblAmaTemperature, "lblAmaTemperature");
            this.lblAmaTemperature.Name = "lblAmaTemperature";
            // 
            // lblRefreshValuesEvery
            // 
            resources.ApplyResources(this.lblRefreshValuesEvery, "lblRefreshValuesEvery");
            this.lblRefreshValuesEvery.Name = "lblRefreshValuesEvery";
            // 
            // lnkRefreshValues
            // 
            this.lnkRefreshValues.ActiveLinkColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.lnkRefreshValues, "lnkRefreshValues");
            this.lnkRefreshValues.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lnkRefreshValues.ForeColor = System.Drawing.Color.Black;
            this.lnkRefreshValues.LinkColor = System.Drawing.Color.Black;
            this.lnkRefreshValues.Name = "lnkRefreshValues";
            this.lnkRefreshValues.TabStop = true;
            this.lnkRefreshValues.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnkRefreshValues.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRefreshValues_LinkClicked);
            // 
            // lblAmaLNBUnicableMode
            // 
            resources.ApplyResources(this.lblAmaLNBUnicableMode, "lblAmaLNBUnicableMode");
            this.lblAmaLNBUnicableMode.Name = "lblAmaLNBUnicableMode";
            // 
            // lblAmaDiseqcVersion
            // 
            resources.ApplyResources(this.lblAmaDiseqcVersion, "lblAmaDiseqcVersion");
            this.lblAmaDiseqcVersion.Name = "lblAmaDiseqcVersion";
            // 
            // pnlReceivedValuesLowerRow2
            // 
            this.pnlReceivedValuesLowerRow2.Controls.Add(this.lblAmaVideoPolarity);
            this.pnlReceivedValuesLowerRow2.Controls.Add(this.lblAmaPE);
            this.pnlReceivedValuesLowerRow2.Controls.Add(this.lblAmaLNBDiseqcRepeats);
            this.pnlReceivedValuesLowerRow2.Controls.Add(this.lblAmaLNBUnicableBank);
            this.pnlReceivedValuesLowerRow2.Controls.Add(this.lblAmaLNBUnicableSCRAdd);
            this.pnlReceivedValuesLowerRow2.Controls.Add(this.lblAmaLNBUnicableLO);
            this.pnlReceivedValuesLowerRow2.Controls.Add(this.lblAmaDVBTBW);
            this.pnlReceivedValuesLowerRow2.Controls.Add(this.lblAmaDocsisDF);
            resources.ApplyResources(this.pnlReceivedValuesLowerRow2, "pnlReceivedValuesLowerRow2");
            this.pnlReceivedValuesLowerRow2.Name = "pnlReceivedValuesLowerRow2";
            // 
            // lblAmaVideoPolarity
            // 
            resources.ApplyResources(this.lblAmaVideoPolarity, "lblAmaVideoPolarity");
            this.lblAmaVideoPolarity.Name = "lblAmaVideoPolarity";
            // 
            // lblAmaPE
            // 
            resources.ApplyResources(this.lblAmaPE, "lblAmaPE");
            this.lblAmaPE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaPE.Name = "lblAmaPE";
            // 
            // lblAmaLNBDiseqcRepeats
            // 
            resources.ApplyResources(this.lblAmaLNBDiseqcRepeats, "lblAmaLNBDiseqcRepeats");
            this.lblAmaLNBDiseqcRepeats.Name = "lblAmaLNBDiseqcRepeats";
            // 
            // lblAmaLNBUnicableBank
            // 
            resources.ApplyResources(this.lblAmaLNBUnicableBank, "lblAmaLNBUnicableBank");
            this.lblAmaLNBUnicableBank.Name = "lblAmaLNBUnicableBank";
            // 
            // lblAmaLNBUnicableSCRAdd
            // 
            resources.ApplyResources(this.lblAmaLNBUnicableSCRAdd, "lblAmaLNBUnicableSCRAdd");
            this.lblAmaLNBUnicableSCRAdd.Name = "lblAmaLNBUnicableSCRAdd";
            // 
            // lblAmaLNBUnicableLO
            // 
            resources.ApplyResources(this.lblAmaLNBUnicableLO, "lblAmaLNBUnicableLO");
            this.lblAmaLNBUnicableLO.Name = "lblAmaLNBUnicableLO";
            // 
            // lblAmaDVBTBW
            // 
            resources.ApplyResources(this.lblAmaDVBTBW, "lblAmaDVBTBW");
            this.lblAmaDVBTBW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaDVBTBW.Name = "lblAmaDVBTBW";
            // 
            // lblAmaDocsisDF
            // 
            resources.ApplyResources(this.lblAmaDocsisDF, "lblAmaDocsisDF");
            this.lblAmaDocsisDF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaDocsisDF.Name = "lblAmaDocsisDF";
            // 
            // pnlReceivedValuesLowerRow1
            // 
            this.pnlReceivedValuesLowerRow1.Controls.Add(this.lblAmaEMI3mLevel);
            this.pnlReceivedValuesLowerRow1.Controls.Add(this.lblAmaFrequencyOffset);
            this.pnlReceivedValuesLowerRow1.Controls.Add(this.lblAmaCNICode);
            this.pnlReceivedValuesLowerRow1.Controls.Add(this.lblAmaHum);
            this.pnlReceivedValuesLowerRow1.Controls.Add(this.lblAmaPJ);
            this.pnlReceivedValuesLowerRow1.Controls.Add(this.lblAmaPilots);
            this.pnlReceivedValuesLowerRow1.Controls.Add(this.lblAmaRemoteSupplyCurrent);
            this.pnlReceivedValuesLowerRow1.Controls.Add(this.lblAmaGuardInterval);
            this.pnlReceivedValuesLowerRow1.Controls.Add(this.lblAmaFEC);
            this.pnlReceivedValuesLowerRow1.Controls.Add(this.lblAmaCellID);
            this.pnlReceivedValuesLowerRow1.Controls.Add(this.lblAmaPostBER);
            this.pnlReceivedValuesLowerRow1.Controls.Add(this.lblAmaPreBER);
            this.pnlReceivedValuesLowerRow1.Controls.Add(this.lblAmaSCLevel);
            resources.ApplyResources(this.pnlReceivedValuesLowerRow1, "pnlReceivedValuesLowerRow1");
            this.pnlReceivedValuesLowerRow1.Name = "pnlReceivedValuesLowerRow1";
            // 
            // lblAmaEMI3mLevel
            // 
            resources.ApplyResources(this.lblAmaEMI3mLevel, "lblAmaEMI3mLevel");
            this.lblAmaEMI3mLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaEMI3mLevel.Name = "lblAmaEMI3mLevel";
            // 
            // lblAmaFrequencyOffset
            // 
            resources.ApplyResources(this.lblAmaFrequencyOffset, "lblAmaFrequencyOffset");
            this.lblAmaFrequencyOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaFrequencyOffset.Name = "lblAmaFrequencyOffset";
            // 
            // lblAmaCNICode
            // 
            resources.ApplyResources(this.lblAmaCNICode, "lblAmaCNICode");
            this.lblAmaCNICode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaCNICode.Name = "lblAmaCNICode";
            // 
            // lblAmaHum
            // 
            resources.ApplyResources(this.lblAmaHum, "lblAmaHum");
            this.lblAmaHum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaHum.Name = "lblAmaHum";
            // 
            // lblAmaPJ
            // 
            resources.ApplyResources(this.lblAmaPJ, "lblAmaPJ");
            this.lblAmaPJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaPJ.Name = "lblAmaPJ";
            // 
            // lblAmaPilots
            // 
            resources.ApplyResources(this.lblAmaPilots, "lblAmaPilots");
            this.lblAmaPilots.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaPilots.Name = "lblAmaPilots";
            // 
            // lblAmaRemoteSupplyCurrent
            // 
            resources.ApplyResources(this.lblAmaRemoteSupplyCurrent, "lblAmaRemoteSupplyCurrent");
            this.lblAmaRemoteSupplyCurrent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaRemoteSupplyCurrent.Name = "lblAmaRemoteSupplyCurrent";
            // 
            // lblAmaGuardInterval
            // 
            resources.ApplyResources(this.lblAmaGuardInterval, "lblAmaGuardInterval");
            this.lblAmaGuardInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaGuardInterval.Name = "lblAmaGuardInterval";
            // 
            // lblAmaFEC
            // 
            resources.ApplyResources(this.lblAmaFEC, "lblAmaFEC");
            this.lblAmaFEC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaFEC.Name = "lblAmaFEC";
            // 
            // lblAmaCellID
            // 
            resources.ApplyResources(this.lblAmaCellID, "lblAmaCellID");
            this.lblAmaCellID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaCellID.Name = "lblAmaCellID";
            // 
            // lblAmaPostBER
            // 
            resources.ApplyResources(this.lblAmaPostBER, "lblAmaPostBER");
            this.lblAmaPostBER.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaPostBER.Name = "lblAmaPostBER";
            // 
            // lblAmaPreBER
            // 
            resources.ApplyResources(this.lblAmaPreBER, "lblAmaPreBER");
            this.lblAmaPreBER.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaPreBER.Name = "lblAmaPreBER";
            // 
            // lblAmaSCLevel
            // 
            resources.ApplyResources(this.lblAmaSCLevel, "lblAmaSCLevel");
            this.lblAmaSCLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaSCLevel.Name = "lblAmaSCLevel";
            // 
            // pnlReceivedValuesMiddleRow
            // 
            this.pnlReceivedValuesMiddleRow.Controls.Add(this.lblAmaDeviceModeAnalyz);
            this.pnlReceivedValuesMiddleRow.Controls.Add(this.lblAmaLevel);
            this.pnlReceivedValuesMiddleRow.Controls.Add(this.lblAmaAnaDig);
            this.pnlReceivedValuesMiddleRow.Controls.Add(this.lblAmaFrequency);
            this.pnlReceivedValuesMiddleRow.Controls.Add(this.lblAmaChannel);
            this.pnlReceivedValuesMiddleRow.Controls.Add(this.lblAmaRange);
            resources.ApplyResources(this.pnlReceivedValuesMiddleRow, "pnlReceivedValuesMiddleRow");
            this.pnlReceivedValuesMiddleRow.Name = "pnlReceivedValuesMiddleRow";
            // 
            // lblAmaDeviceModeAnalyz
            // 
            resources.ApplyResources(this.lblAmaDeviceModeAnalyz, "lblAmaDeviceModeAnalyz");
            this.lblAmaDeviceModeAnalyz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaDeviceModeAnalyz.Name = "lblAmaDeviceModeAnalyz";
            // 
            // lblAmaLevel
            // 
            resources.ApplyResources(this.lblAmaLevel, "lblAmaLevel");
            this.lblAmaLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaLevel.Name = "lblAmaLevel";
            // 
            // lblAmaAnaDig
            // 
            resources.ApplyResources(this.lblAmaAnaDig, "lblAmaAnaDig");
            this.lblAmaAnaDig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaAnaDig.Name = "lblAmaAnaDig";
            // 
            // lblAmaFrequency
            // 
            resources.ApplyResources(this.lblAmaFrequency, "lblAmaFrequency");
            this.lblAmaFrequency.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaFrequency.Name = "lblAmaFrequency";
            // 
            // lblAmaChannel
            // 
            resources.ApplyResources(this.lblAmaChannel, "lblAmaChannel");
            this.lblAmaChannel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaChannel.Name = "lblAmaChannel";
            // 
            // lblAmaRange
            // 
            resources.ApplyResources(this.lblAmaRange, "lblAmaRange");
            this.lblAmaRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaRange.Name = "lblAmaRange";
            // 
            // pnlReceivedValuesUpperRow
            // 
            this.pnlReceivedValuesUpperRow.Controls.Add(this.lblAmaRDSPICode);
            this.pnlReceivedValuesUpperRow.Controls.Add(this.lblAmaMER);
            this.pnlReceivedValuesUpperRow.Controls.Add(this.lblAmaSN);
            this.pnlReceivedValuesUpperRow.Controls.Add(this.lblAmaLNB);
            this.pnlReceivedValuesUpperRow.Controls.Add(this.lblAmaRemoteSupplyVoltage);
            this.pnlReceivedValuesUpperRow.Controls.Add(this.lblAmaNorm);
            this.pnlReceivedValuesUpperRow.Controls.Add(this.lblAmaStationName);
            this.pnlReceivedValuesUpperRow.Controls.Add(this.lblAmaSoundCarrier);
            this.pnlReceivedValuesUpperRow.Controls.Add(this.lblAmaSymbolRate);
            this.pnlReceivedValuesUpperRow.Controls.Add(this.lblAmaFFT);
            this.pnlReceivedValuesUpperRow.Controls.Add(this.lblAmaModulation);
            this.pnlReceivedValuesUpperRow.Controls.Add(this.lblAmaSoundState);
            this.pnlReceivedValuesUpperRow.Controls.Add(this.lblAmaEMIID);
            this.pnlReceivedValuesUpperRow.Controls.Add(this.lblAmaDVBStandard);
            this.pnlReceivedValuesUpperRow.Controls.Add(this.lblAmaState);
            this.pnlReceivedValuesUpperRow.Controls.Add(this.lblAmaRecall);
            resources.ApplyResources(this.pnlReceivedValuesUpperRow, "pnlReceivedValuesUpperRow");
            this.pnlReceivedValuesUpperRow.Name = "pnlReceivedValuesUpperRow";
            // 
            // lblAmaRDSPICode
            // 
            resources.ApplyResources(this.lblAmaRDSPICode, "lblAmaRDSPICode");
            this.lblAmaRDSPICode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaRDSPICode.Name = "lblAmaRDSPICode";
            // 
            // lblAmaMER
            // 
            resources.ApplyResources(this.lblAmaMER, "lblAmaMER");
            this.lblAmaMER.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaMER.Name = "lblAmaMER";
            // 
            // lblAmaSN
            // 
            resources.ApplyResources(this.lblAmaSN, "lblAmaSN");
            this.lblAmaSN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaSN.Name = "lblAmaSN";
            // 
            // lblAmaLNB
            // 
            resources.ApplyResources(this.lblAmaLNB, "lblAmaLNB");
            this.lblAmaLNB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaLNB.Name = "lblAmaLNB";
            // 
            // lblAmaRemoteSupplyVoltage
            // 
            resources.ApplyResources(this.lblAmaRemoteSupplyVoltage, "lblAmaRemoteSupplyVoltage");
            this.lblAmaRemoteSupplyVoltage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaRemoteSupplyVoltage.Name = "lblAmaRemoteSupplyVoltage";
            // 
            // lblAmaNorm
            // 
            resources.ApplyResources(this.lblAmaNorm, "lblAmaNorm");
            this.lblAmaNorm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaNorm.Name = "lblAmaNorm";
            // 
            // lblAmaStationName
            // 
            resources.ApplyResources(this.lblAmaStationName, "lblAmaStationName");
            this.lblAmaStationName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaStationName.Name = "lblAmaStationName";
            // 
            // lblAmaSoundCarrier
            // 
            resources.ApplyResources(this.lblAmaSoundCarrier, "lblAmaSoundCarrier");
            this.lblAmaSoundCarrier.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaSoundCarrier.Name = "lblAmaSoundCarrier";
            // 
            // lblAmaSymbolRate
            // 
            resources.ApplyResources(this.lblAmaSymbolRate, "lblAmaSymbolRate");
            this.lblAmaSymbolRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaSymbolRate.Name = "lblAmaSymbolRate";
            // 
            // lblAmaFFT
            // 
            resources.ApplyResources(this.lblAmaFFT, "lblAmaFFT");
            this.lblAmaFFT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaFFT.Name = "lblAmaFFT";
            // 
            // lblAmaModulation
            // 
            resources.ApplyResources(this.lblAmaModulation, "lblAmaModulation");
            this.lblAmaModulation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaModulation.Name = "lblAmaModulation";
            // 
            // lblAmaSoundState
            // 
            resources.ApplyResources(this.lblAmaSoundState, "lblAmaSoundState");
            this.lblAmaSoundState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaSoundState.Name = "lblAmaSoundState";
            // 
            // lblAmaEMIID
            // 
            resources.ApplyResources(this.lblAmaEMIID, "lblAmaEMIID");
            this.lblAmaEMIID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaEMIID.Name = "lblAmaEMIID";
            // 
            // lblAmaDVBStandard
            // 
            resources.ApplyResources(this.lblAmaDVBStandard, "lblAmaDVBStandard");
            this.lblAmaDVBStandard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaDVBStandard.Name = "lblAmaDVBStandard";
            // 
            // lblAmaState
            // 
            resources.ApplyResources(this.lblAmaState, "lblAmaState");
            this.lblAmaState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaState.Name = "lblAmaState";
            // 
            // lblAmaRecall
            // 
            resources.ApplyResources(this.lblAmaRecall, "lblAmaRecall");
            this.lblAmaRecall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.lblAmaRecall.Name = "lblAmaRecall";
            // 
            // pnlControls
            // 
            resources.ApplyResources(this.pnlControls, "pnlControls");
            this.pnlControls.BackColor = System.Drawing.Color.White;
            this.pnlControls.Controls.Add(this.pnlControlsBasic);
            this.pnlControls.Controls.Add(this.pnlControlsUnicable);
            this.pnlControls.Controls.Add(this.pnlControlsLNB);
            this.pnlControls.Controls.Add(this.pnlControlsGeneral);
            this.pnlControls.Name = "pnlControls";
            // 
            // pnlControlsBasic
            // 
            this.pnlControlsBasic.Controls.Add(this.btHome);
            this.pnlControlsBasic.Controls.Add(this.lblRecall);
            this.pnlControlsBasic.Controls.Add(this.txtRecall);
            this.pnlControlsBasic.Controls.Add(this.cbReceiverMode);
            this.pnlControlsBasic.Controls.Add(this.lblRefrValsTime);
            this.pnlControlsBasic.Controls.Add(this.cbRefrValsTimeH);
            this.pnlControlsBasic.Controls.Add(this.lblRefrValsTimeH);
            this.pnlControlsBasic.Controls.Add(this.cbRefrValsTimeM);
            this.pnlControlsBasic.Controls.Add(this.lblRefrValsTimeM);
            this.pnlControlsBasic.Controls.Add(this.cbRefrValsTimeS);
            this.pnlControlsBasic.Controls.Add(this.lblRefrValsTimeS);
            resources.ApplyResources(this.pnlControlsBasic, "pnlControlsBasic");
            this.pnlControlsBasic.Name = "pnlControlsBasic";
            // 
            // btHome
            // 
            resources.ApplyResources(this.btHome, "btHome");
            this.btHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btHome.Name = "btHome";
            this.btHome.UseVisualStyleBackColor = false;
            this.btHome.Click += new System.EventHandler(this.btHome_Click);
            // 
            // lblRecall
            // 
            resources.ApplyResources(this.lblRecall, "lblRecall");
            this.lblRecall.Name = "lblRecall";
            // 
            // txtRecall
            // 
            this.txtRecall.BackColor = System.Drawing.Color.White;
            this.txtRecall.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtRecall, "txtRecall");
            this.txtRecall.Name = "txtRecall";
            this.txtRecall.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRecall_KeyDown);
            // 
            // cbReceiverMode
            // 
            this.cbReceiverMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbReceiverMode, "cbReceiverMode");
            this.cbReceiverMode.Name = "cbReceiverMode";
            this.cbReceiverMode.SelectedIndexChanged += new System.EventHandler(this.cbReceiverMode_SelectedIndexChanged);
            this.cbReceiverMode.TextUpdate += new System.EventHandler(this.cbReceiverMode_TextUpdate);
            // 
            // lblRefrValsTime
            // 
            resources.ApplyResources(this.lblRefrValsTime, "lblRefrValsTime");
            this.lblRefrValsTime.Name = "lblRefrValsTime";
            // 
            // cbRefrValsTimeH
            // 
            this.cbRefrValsTimeH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbRefrValsTimeH, "cbRefrValsTimeH");
            this.cbRefrValsTimeH.Items.AddRange(new object[] {
            resources.GetString("cbRefrValsTimeH.Items"),
            resources.GetString("cbRefrValsTimeH.Items1"),
            resources.GetString("cbRefrValsTimeH.Items2"),
            resources.GetString("cbRefrValsTimeH.Items3"),
            resources.GetString("cbRefrValsTimeH.Items4"),
            resources.GetString("cbRefrValsTimeH.Items5"),
            resources.GetString("cbRefrValsTimeH.Items6"),
            resources.GetString("cbRefrValsTimeH.Items7"),
            resources.GetString("cbRefrValsTimeH.Items8"),
            resources.GetString("cbRefrValsTimeH.Items9"),
            resources.GetString("cbRefrValsTimeH.Items10"),
            resources.GetString("cbRefrValsTimeH.Items11"),
            resources.GetString("cbRefrValsTimeH.Items12"),
            resources.GetString("cbRefrValsTimeH.Items13"),
            resources.GetString("cbRefrValsTimeH.Items14"),
            resources.GetString("cbRefrValsTimeH.Items15"),
            resources.GetString("cbRefrValsTimeH.Items16"),
            resources.GetString("cbRefrValsTimeH.Items17"),
            resources.GetString("cbRefrValsTimeH.Items18"),
            resources.GetString("cbRefrValsTimeH.Items19"),
            resources.GetString("cbRefrValsTimeH.Items20"),
            resources.GetString("cbRefrValsTimeH.Items21"),
            resources.GetString("cbRefrValsTimeH.Items22"),
            resources.GetString("cbRefrValsTimeH.Items23")});
            this.cbRefrValsTimeH.Name = "cbRefrValsTimeH";
            this.cbRefrValsTimeH.SelectedIndexChanged += new System.EventHandler(this.cbRefrValsTimeH_SelectedIndexChanged);
            this.cbRefrValsTimeH.TextUpdate += new System.EventHandler(this.cbRefrValsTimeH_TextUpdate);
            // 
            // lblRefrValsTimeH
            // 
            resources.ApplyResources(this.lblRefrValsTimeH, "lblRefrValsTimeH");
            this.lblRefrValsTimeH.Name = "lblRefrValsTimeH";
            // 
            // cbRefrValsTimeM
            // 
            this.cbRefrValsTimeM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbRefrValsTimeM, "cbRefrValsTimeM");
            this.cbRefrValsTimeM.Items.AddRange(new object[] {
            resources.GetString("cbRefrValsTimeM.Items"),
            resources.GetString("cbRefrValsTimeM.Items1"),
            resources.GetString("cbRefrValsTimeM.Items2"),
            resources.GetString("cbRefrValsTimeM.Items3"),
            resources.GetString("cbRefrValsTimeM.Items4"),
            resources.GetString("cbRefrValsTimeM.Items5"),
            resources.GetString("cbRefrValsTimeM.Items6"),
            resources.GetString("cbRefrValsTimeM.Items7"),
            resources.GetString("cbRefrValsTimeM.Items8"),
            resources.GetString("cbRefrValsTimeM.Items9"),
            resources.GetString("cbRefrValsTimeM.Items10"),
            resources.GetString("cbRefrValsTimeM.Items11"),
            resources.GetString("cbRefrValsTimeM.Items12"),
            resources.GetString("cbRefrValsTimeM.Items13"),
            resources.GetString("cbRefrValsTimeM.Items14"),
            resources.GetString("cbRefrValsTimeM.Items15"),
            resources.GetString("cbRefrValsTimeM.Items16"),
            resources.GetString("cbRefrValsTimeM.Items17"),
            resources.GetString("cbRefrValsTimeM.Items18"),
            resources.GetString("cbRefrValsTimeM.Items19"),
            resources.GetString("cbRefrValsTimeM.Items20"),
            resources.GetString("cbRefrValsTimeM.Items21"),
            resources.GetString("cbRefrValsTimeM.Items22"),
            resources.GetString("cbRefrValsTimeM.Items23"),
            resources.GetString("cbRefrValsTimeM.Items24"),
            resources.GetString("cbRefrValsTimeM.Items25"),
            resources.GetString("cbRefrValsTimeM.Items26"),
            resources.GetString("cbRefrValsTimeM.Items27"),
            resources.GetString("cbRefrValsTimeM.Items28"),
            resources.GetString("cbRefrValsTimeM.Items29"),
            resources.GetString("cbRefrValsTimeM.Items30"),
            resources.GetString("cbRefrValsTimeM.Items31"),
            resources.GetString("cbRefrValsTimeM.Items32"),
            resources.GetString("cbRefrValsTimeM.Items33"),
            resources.GetString("cbRefrValsTimeM.Items34"),
            resources.GetString("cbRefrValsTimeM.Items35"),
            resources.GetString("cbRefrValsTimeM.Items36"),
            resources.GetString("cbRefrValsTimeM.Items37"),
            resources.GetString("cbRefrValsTimeM.Items38"),
            resources.GetString("cbRefrValsTimeM.Items39"),
            resources.GetString("cbRefrValsTimeM.Items40"),
            resources.GetString("cbRefrValsTimeM.Items41"),
            resources.GetString("cbRefrValsTimeM.Items42"),
            resources.GetString("cbRefrValsTimeM.Items43"),
            resources.GetString("cbRefrValsTimeM.Items44"),
            resources.GetString("cbRefrValsTimeM.Items45"),
            resources.GetString("cbRefrValsTimeM.Items46"),
            resources.GetString("cbRefrValsTimeM.Items47"),
            resources.GetString("cbRefrValsTimeM.Items48"),
            resources.GetString("cbRefrValsTimeM.Items49"),
            resources.GetString("cbRefrValsTimeM.Items50"),
            resources.GetString("cbRefrValsTimeM.Items51"),
            resources.GetString("cbRefrValsTimeM.Items52"),
            resources.GetString("cbRefrValsTimeM.Items53"),
            resources.GetString("cbRefrValsTimeM.Items54"),
            resources.GetString("cbRefrValsTimeM.Items55"),
            resources.GetString("cbRefrValsTimeM.Items56"),
            resources.GetString("cbRefrValsTimeM.Items57"),
            resources.GetString("cbRefrValsTimeM.Items58"),
            resources.GetString("cbRefrValsTimeM.Items59")});
            this.cbRefrValsTimeM.Name = "cbRefrValsTimeM";
            this.cbRefrValsTimeM.SelectedIndexChanged += new System.EventHandler(this.cbRefrValsTimeM_SelectedIndexChanged);
            this.cbRefrValsTimeM.TextUpdate += new System.EventHandler(this.cbRefrValsTimeM_TextUpdate);
            // 
            // lblRefrValsTimeM
            // 
            resources.ApplyResources(this.lblRefrValsTimeM, "lblRefrValsTimeM");
            this.lblRefrValsTimeM.Name = "lblRefrValsTimeM";
            // 
            // cbRefrValsTimeS
            // 
            this.cbRefrValsTimeS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbRefrValsTimeS, "cbRefrValsTimeS");
            this.cbRefrValsTimeS.Items.AddRange(new object[] {
            resources.GetString("cbRefrValsTimeS.Items"),
            resources.GetString("cbRefrValsTimeS.Items1"),
            resources.GetString("cbRefrValsTimeS.Items2"),
            resources.GetString("cbRefrValsTimeS.Items3"),
            resources.GetString("cbRefrValsTimeS.Items4"),
            resources.GetString("cbRefrValsTimeS.Items5"),
            resources.GetString("cbRefrValsTimeS.Items6"),
            resources.GetString("cbRefrValsTimeS.Items7"),
            resources.GetString("cbRefrValsTimeS.Items8"),
            resources.GetString("cbRefrValsTimeS.Items9"),
            resources.GetString("cbRefrValsTimeS.Items10"),
            resources.GetString("cbRefrValsTimeS.Items11"),
            resources.GetString("cbRefrValsTimeS.Items12"),
            resources.GetString("cbRefrValsTimeS.Items13"),
            resources.GetString("cbRefrValsTimeS.Items14"),
            resources.GetString("cbRefrValsTimeS.Items15"),
            resources.GetString("cbRefrValsTimeS.Items16"),
            resources.GetString("cbRefrValsTimeS.Items17"),
            resources.GetString("cbRefrValsTimeS.Items18"),
            resources.GetString("cbRefrValsTimeS.Items19"),
            resources.GetString("cbRefrValsTimeS.Items20"),
            resources.GetString("cbRefrValsTimeS.Items21"),
            resources.GetString("cbRefrValsTimeS.Items22"),
            resources.GetString("cbRefrValsTimeS.Items23"),
            resources.GetString("cbRefrValsTimeS.Items24"),
            resources.GetString("cbRefrValsTimeS.Items25"),
            resources.GetString("cbRefrValsTimeS.Items26"),
            resources.GetString("cbRefrValsTimeS.Items27"),
            resources.GetString("cbRefrValsTimeS.Items28"),
            resources.GetString("cbRefrValsTimeS.Items29"),
            resources.GetString("cbRefrValsTimeS.Items30"),
            resources.GetString("cbRefrValsTimeS.Items31"),
            resources.GetString("cbRefrValsTimeS.Items32"),
            resources.GetString("cbRefrValsTimeS.Items33"),
            resources.GetString("cbRefrValsTimeS.Items34"),
            resources.GetString("cbRefrValsTimeS.Items35"),
            resources.GetString("cbRefrValsTimeS.Items36"),
            resources.GetString("cbRefrValsTimeS.Items37"),
            resources.GetString("cbRefrValsTimeS.Items38"),
            resources.GetString("cbRefrValsTimeS.Items39"),
            resources.GetString("cbRefrValsTimeS.Items40"),
            resources.GetString("cbRefrValsTimeS.Items41"),
            resources.GetString("cbRefrValsTimeS.Items42"),
            resources.GetString("cbRefrValsTimeS.Items43"),
            resources.GetString("cbRefrValsTimeS.Items44"),
            resources.GetString("cbRefrValsTimeS.Items45"),
            resources.GetString("cbRefrValsTimeS.Items46"),
            resources.GetString("cbRefrValsTimeS.Items47"),
            resources.GetString("cbRefrValsTimeS.Items48"),
            resources.GetString("cbRefrValsTimeS.Items49"),
            resources.GetString("cbRefrValsTimeS.Items50"),
            resources.GetString("cbRefrValsTimeS.Items51"),
            resources.GetString("cbRefrValsTimeS.Items52"),
            resources.GetString("cbRefrValsTimeS.Items53"),
            resources.GetString("cbRefrValsTimeS.Items54"),
            resources.GetString("cbRefrValsTimeS.Items55"),
            resources.GetString("cbRefrValsTimeS.Items56"),
            resources.GetString("cbRefrValsTimeS.Items57"),
            resources.GetString("cbRefrValsTimeS.Items58"),
            resources.GetString("cbRefrValsTimeS.Items59")});
            this.cbRefrValsTimeS.Name = "cbRefrValsTimeS";
            this.cbRefrValsTimeS.SelectedIndexChanged += new System.EventHandler(this.cbRefrValsTimeS_SelectedIndexChanged);
            this.cbRefrValsTimeS.TextUpdate += new System.EventHandler(this.cbRefrValsTimeS_TextUpdate);
            // 
            // lblRefrValsTimeS
            // 
            resources.ApplyResources(this.lblRefrValsTimeS, "lblRefrValsTimeS");
            this.lblRefrValsTimeS.Name = "lblRefrValsTimeS";
            // 
            // pnlControlsUnicable
            // 
            resources.ApplyResources(this.pnlControlsUnicable, "pnlControlsUnicable");
            this.pnlControlsUnicable.BackColor = System.Drawing.Color.White;
            this.pnlControlsUnicable.Controls.Add(this.lblUnicable);
            this.pnlControlsUnicable.Controls.Add(this.cbUnicableBank);
            this.pnlControlsUnicable.Controls.Add(this.cbUnicableSCRAdd);
            this.pnlControlsUnicable.Controls.Add(this.cbUnicableMode);
            this.pnlControlsUnicable.Controls.Add(this.cbUnicableLO);
            this.pnlControlsUnicable.Name = "pnlControlsUnicable";
            // 
            // lblUnicable
            // 
            resources.ApplyResources(this.lblUnicable, "lblUnicable");
            this.lblUnicable.BackColor = System.Drawing.Color.White;
            this.lblUnicable.Name = "lblUnicable";
            // 
            // cbUnicableBank
            // 
            this.cbUnicableBank.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbUnicableBank, "cbUnicableBank");
            this.cbUnicableBank.Name = "cbUnicableBank";
            this.cbUnicableBank.SelectedIndexChanged += new System.EventHandler(this.cbUnicableBank_SelectedIndexChanged);
            this.cbUnicableBank.TextUpdate += new System.EventHandler(this.cbUnicableBank_TextUpdate);
            // 
            // cbUnicableSCRAdd
            // 
            this.cbUnicableSCRAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbUnicableSCRAdd, "cbUnicableSCRAdd");
            this.cbUnicableSCRAdd.Name = "cbUnicableSCRAdd";
            this.cbUnicableSCRAdd.SelectedIndexChanged += new System.EventHandler(this.cbUnicableSCRAdd_SelectedIndexChanged);
            this.cbUnicableSCRAdd.TextUpdate += new System.EventHandler(this.cbUnicableSCRAdd_TextUpdate);
            // 
            // cbUnicableMode
            // 
            this.cbUnicableMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbUnicableMode, "cbUnicableMode");
            this.cbUnicableMode.Name = "cbUnicableMode";
            this.cbUnicableMode.SelectedIndexChanged += new System.EventHandler(this.cbUnicableMode_SelectedIndexChanged);
            this.cbUnicableMode.TextUpdate += new System.EventHandler(this.cbUnicableMode_TextUpdate);
            // 
            // cbUnicableLO
            // 
            this.cbUnicableLO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbUnicableLO, "cbUnicableLO");
            this.cbUnicableLO.Name = "cbUnicableLO";
            this.cbUnicableLO.SelectedIndexChanged += new System.EventHandler(this.cbUnicableLO_SelectedIndexChanged);
            this.cbUnicableLO.TextUpdate += new System.EventHandler(this.cbUnicableLO_TextUpdate);
            // 
            // pnlControlsLNB
            // 
            resources.ApplyResources(this.pnlControlsLNB, "pnlControlsLNB");
            this.pnlControlsLNB.BackColor = System.Drawing.Color.White;
            this.pnlControlsLNB.Controls.Add(this.lblLNB);
            this.pnlControlsLNB.Controls.Add(this.cbDiSEqCVersion);
            this.pnlControlsLNB.Controls.Add(this.cbLNBLayer);
            this.pnlControlsLNB.Controls.Add(this.cbDiSEqCPosition);
            this.pnlControlsLNB.Controls.Add(this.cbUncommSwitch);
            this.pnlControlsLNB.Controls.Add(this.cbDiSEqCRepeats);
            this.pnlControlsLNB.Controls.Add(this.lblDiSEqCRecall);
            this.pnlControlsLNB.Controls.Add(this.txtDiSEqCRecall);
            this.pnlControlsLNB.Name = "pnlControlsLNB";
            // 
            // lblLNB
            // 
            resources.ApplyResources(this.lblLNB, "lblLNB");
            this.lblLNB.BackColor = System.Drawing.Color.White;
            this.lblLNB.Name = "lblLNB";
            // 
            // cbDiSEqCVersion
            // 
            this.cbDiSEqCVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbDiSEqCVersion, "cbDiSEqCVersion");
            this.cbDiSEqCVersion.Name = "cbDiSEqCVersion";
            this.cbDiSEqCVersion.SelectedIndexChanged += new System.EventHandler(this.cbDiSEqCVersion_SelectedIndexChanged);
            this.cbDiSEqCVersion.TextUpdate += new System.EventHandler(this.cbDiSEqCVersion_TextUpdate);
            // 
            // cbLNBLayer
            // 
            this.cbLNBLayer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbLNBLayer, "cbLNBLayer");
            this.cbLNBLayer.Name = "cbLNBLayer";
            this.cbLNBLayer.SelectedIndexChanged += new System.EventHandler(this.cbLNBLayer_SelectedIndexChanged);
            this.cbLNBLayer.TextUpdate += new System.EventHandler(this.cbLNBLayer_TextUpdate);
            // 
            // cbDiSEqCPosition
            // 
            this.cbDiSEqCPosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbDiSEqCPosition, "cbDiSEqCPosition");
            this.pnlControlsLNB.SetFlowBreak(this.cbDiSEqCPosition, true);
            this.cbDiSEqCPosition.Name = "cbDiSEqCPosition";
            this.cbDiSEqCPosition.SelectedIndexChanged += new System.EventHandler(this.cbDiSEqCPosition_SelectedIndexChanged);
            this.cbDiSEqCPosition.TextUpdate += new System.EventHandler(this.cbDiSEqCPosition_TextUpdate);
            // 
            // cbUncommSwitch
            // 
            this.cbUncommSwitch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbUncommSwitch, "cbUncommSwitch");
            this.cbUncommSwitch.Name = "cbUncommSwitch";
            this.cbUncommSwitch.SelectedIndexChanged += new System.EventHandler(this.cbUncommSwitch_SelectedIndexChanged);
            this.cbUncommSwitch.TextUpdate += new System.EventHandler(this.cbUncommSwitch_TextUpdate);
            // 
            // cbDiSEqCRepeats
            // 
            this.cbDiSEqCRepeats.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbDiSEqCRepeats, "cbDiSEqCRepeats");
            this.cbDiSEqCRepeats.Name = "cbDiSEqCRepeats";
            this.cbDiSEqCRepeats.SelectedIndexChanged += new System.EventHandler(this.cbDiSEqCRepeats_SelectedIndexChanged);
            this.cbDiSEqCRepeats.TextUpdate += new System.EventHandler(this.cbDiSEqCRepeats_TextUpdate);
            // 
            // lblDiSEqCRecall
            // 
            resources.ApplyResources(this.lblDiSEqCRecall, "lblDiSEqCRecall");
            this.lblDiSEqCRecall.BackColor = System.Drawing.Color.White;
            this.lblDiSEqCRecall.Name = "lblDiSEqCRecall";
            // 
            // txtDiSEqCRecall
            // 
            this.txtDiSEqCRecall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.txtDiSEqCRecall.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtDiSEqCRecall, "txtDiSEqCRecall");
            this.txtDiSEqCRecall.Name = "txtDiSEqCRecall";
            this.txtDiSEqCRecall.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiSEqCRecall_KeyDown);
            // 
            // pnlControlsGeneral
            // 
            resources.ApplyResources(this.pnlControlsGeneral, "pnlControlsGeneral");
            this.pnlControlsGeneral.Controls.Add(this.cbRange);
            this.pnlControlsGeneral.Controls.Add(this.cbAnaDig);
            this.pnlControlsGeneral.Controls.Add(this.cbNorm);
            this.pnlControlsGeneral.Controls.Add(this.cbChannelTable);
            this.pnlControlsGeneral.Controls.Add(this.cbChannelType);
            this.pnlControlsGeneral.Controls.Add(this.cbChannel);
            this.pnlControlsGeneral.Controls.Add(this.lblFrequency);
            this.pnlControlsGeneral.Controls.Add(this.cbHFIF);
            this.pnlControlsGeneral.Controls.Add(this.cbLOAlignm);
            this.pnlControlsGeneral.Controls.Add(this.txtFrequency);
            this.pnlControlsGeneral.Controls.Add(this.cbDVBStd);
            this.pnlControlsGeneral.Controls.Add(this.cbModulation);
            this.pnlControlsGeneral.Controls.Add(this.cbSymbolRate);
            this.pnlControlsGeneral.Controls.Add(this.lblSC);
            this.pnlControlsGeneral.Controls.Add(this.cbSCTV);
            this.pnlControlsGeneral.Controls.Add(this.cbSCSAT);
            this.pnlControlsGeneral.Controls.Add(this.cbVideoPolarity);
            this.pnlControlsGeneral.Controls.Add(this.cbDVBTBW);
            this.pnlControlsGeneral.Controls.Add(this.lblReceiverSettings);
            this.pnlControlsGeneral.Controls.Add(this.cbCRL);
            this.pnlControlsGeneral.Controls.Add(this.cbAGC);
            this.pnlControlsGeneral.Controls.Add(this.cbAFC);
            this.pnlControlsGeneral.Controls.Add(this.lblRemoteSupplyVoltage);
            this.pnlControlsGeneral.Controls.Add(this.cbRemoteSupplyVoltage);
            this.pnlControlsGeneral.Controls.Add(this.cbAnalyzerFreeze);
            this.pnlControlsGeneral.Controls.Add(this.cbAnalyzerMaxHold);
            this.pnlControlsGeneral.Name = "pnlControlsGeneral";
            // 
            // cbRange
            // 
            this.cbRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbRange, "cbRange");
            this.cbRange.Name = "cbRange";
            this.cbRange.SelectedIndexChanged += new System.EventHandler(this.cbRange_SelectedIndexChanged);
            this.cbRange.TextUpdate += new System.EventHandler(this.cbRange_TextUpdate);
            // 
            // cbAnaDig
            // 
            this.cbAnaDig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbAnaDig, "cbAnaDig");
            this.cbAnaDig.Name = "cbAnaDig";
            this.cbAnaDig.SelectedIndexChanged += new System.EventHandler(this.cbAnaDig_SelectedIndexChanged);
            this.cbAnaDig.TextUpdate += new System.EventHandler(this.cbAnaDig_TextUpdate);
            // 
            // cbNorm
            // 
            this.cbNorm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbNorm, "cbNorm");
            this.cbNorm.Name = "cbNorm";
            this.cbNorm.SelectedIndexChanged += new System.EventHandler(this.cbNorm_SelectedIndexChanged);
            this.cbNorm.TextUpdate += new System.EventHandler(this.cbNorm_TextUpdate);
            // 
            // cbChannelTable
            // 
            this.cbChannelTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbChannelTable, "cbChannelTable");
            this.cbChannelTable.Name = "cbChannelTable";
            this.cbChannelTable.SelectedIndexChanged += new System.EventHandler(this.cbChannelTable_SelectedIndexChanged);
            this.cbChannelTable.TextUpdate += new System.EventHandler(this.cbChannelTable_TextUpdate);
            // 
            // cbChannelType
            // 
            this.cbChannelType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbChannelType, "cbChannelType");
            this.cbChannelType.Name = "cbChannelType";
            this.cbChannelType.SelectedIndexChanged += new System.EventHandler(this.cbChannelType_SelectedIndexChanged);
            this.cbChannelType.TextUpdate += new System.EventHandler(this.cbChannelType_TextUpdate);
            // 
            // cbChannel
            // 
            this.cbChannel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbChannel, "cbChannel");
            this.cbChannel.Name = "cbChannel";
            this.cbChannel.SelectedIndexChanged += new System.EventHandler(this.cbChannel_SelectedIndexChanged);
            this.cbChannel.TextUpdate += new System.EventHandler(this.cbChannel_TextUpdate);
            // 
            // lblFrequency
            // 
            resources.ApplyResources(this.lblFrequency, "lblFrequency");
            this.lblFrequency.BackColor = System.Drawing.Color.White;
            this.lblFrequency.Name = "lblFrequency";
            // 
            // cbHFIF
            // 
            this.cbHFIF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbHFIF, "cbHFIF");
            this.cbHFIF.Name = "cbHFIF";
            this.cbHFIF.SelectedIndexChanged += new System.EventHandler(this.cbHFIF_SelectedIndexChanged);
            this.cbHFIF.TextUpdate += new System.EventHandler(this.cbHFIF_TextUpdate);
            // 
            // cbLOAlignm
            // 
            this.cbLOAlignm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbLOAlignm, "cbLOAlignm");
            this.cbLOAlignm.Name = "cbLOAlignm";
            this.cbLOAlignm.TextUpdate += new System.EventHandler(this.cbLOAlignm_TextUpdate);
            // 
            // txtFrequency
            // 
            this.txtFrequency.AcceptsTab = true;
            this.txtFrequency.BackColor = System.Drawing.Color.White;
            this.txtFrequency.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtFrequency, "txtFrequency");
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFrequency_KeyDown);
            // 
            // cbDVBStd
            // 
            this.cbDVBStd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbDVBStd, "cbDVBStd");
            this.cbDVBStd.Name = "cbDVBStd";
            this.cbDVBStd.SelectedIndexChanged += new System.EventHandler(this.cbDVBStd_SelectedIndexChanged);
            this.cbDVBStd.TextUpdate += new System.EventHandler(this.cbDVBStd_TextUpdate);
            // 
            // cbModulation
            // 
            this.cbModulation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbModulation, "cbModulation");
            this.cbModulation.Name = "cbModulation";
            this.cbModulation.SelectedIndexChanged += new System.EventHandler(this.cbModulation_SelectedIndexChanged);
            this.cbModulation.TextUpdate += new System.EventHandler(this.cbModulation_TextUpdate);
            // 
            // cbSymbolRate
            // 
            this.cbSymbolRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbSymbolRate, "cbSymbolRate");
            this.cbSymbolRate.FormattingEnabled = true;
            this.cbSymbolRate.Name = "cbSymbolRate";
            this.cbSymbolRate.SelectedIndexChanged += new System.EventHandler(this.cbSymbolRate_SelectedIndexChanged);
            this.cbSymbolRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbSymbolRate_KeyDown);
            // 
            // lblSC
            // 
            resources.ApplyResources(this.lblSC, "lblSC");
            this.lblSC.BackColor = System.Drawing.Color.White;
            this.lblSC.Name = "lblSC";
            // 
            // cbSCTV
            // 
            this.cbSCTV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbSCTV, "cbSCTV");
            this.pnlControlsGeneral.SetFlowBreak(this.cbSCTV, true);
            this.cbSCTV.Name = "cbSCTV";
            this.cbSCTV.SelectedIndexChanged += new System.EventHandler(this.cbSCTV_SelectedIndexChanged);
            this.cbSCTV.TextUpdate += new System.EventHandler(this.cbSCTV_TextUpdate);
            // 
            // cbSCSAT
            // 
            this.cbSCSAT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbSCSAT, "cbSCSAT");
            this.cbSCSAT.FormattingEnabled = true;
            this.cbSCSAT.Name = "cbSCSAT";
            this.cbSCSAT.SelectedIndexChanged += new System.EventHandler(this.cbSCSAT_SelectedIndexChanged);
            this.cbSCSAT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbSCSAT_KeyDown);
            // 
            // cbVideoPolarity
            // 
            this.cbVideoPolarity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbVideoPolarity, "cbVideoPolarity");
            this.cbVideoPolarity.Name = "cbVideoPolarity";
            this.cbVideoPolarity.SelectedIndexChanged += new System.EventHandler(this.cbVideoPolarity_SelectedIndexChanged);
            this.cbVideoPolarity.TextUpdate += new System.EventHandler(this.cbVideoPolarity_TextUpdate);
            // 
            // cbDVBTBW
            // 
            this.cbDVBTBW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbDVBTBW, "cbDVBTBW");
            this.pnlControlsGeneral.SetFlowBreak(this.cbDVBTBW, true);
            this.cbDVBTBW.Name = "cbDVBTBW";
            this.cbDVBTBW.SelectedIndexChanged += new System.EventHandler(this.cbDVBTBW_SelectedIndexChanged);
            this.cbDVBTBW.TextUpdate += new System.EventHandler(this.cbDVBTBW_TextUpdate);
            // 
            // lblReceiverSettings
            // 
            resources.ApplyResources(this.lblReceiverSettings, "lblReceiverSettings");
            this.lblReceiverSettings.BackColor = System.Drawing.Color.White;
            this.lblReceiverSettings.Name = "lblReceiverSettings";
            // 
            // cbCRL
            // 
            this.cbCRL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbCRL, "cbCRL");
            this.cbCRL.Name = "cbCRL";
            this.cbCRL.SelectedIndexChanged += new System.EventHandler(this.cbCRL_SelectedIndexChanged);
            this.cbCRL.TextUpdate += new System.EventHandler(this.cbCRL_TextUpdate);
            // 
            // cbAGC
            // 
            this.cbAGC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbAGC, "cbAGC");
            this.cbAGC.Name = "cbAGC";
            this.cbAGC.SelectedIndexChanged += new System.EventHandler(this.cbAGC_SelectedIndexChanged);
            this.cbAGC.TextUpdate += new System.EventHandler(this.cbAGC_TextUpdate);
            // 
            // cbAFC
            // 
            this.cbAFC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbAFC, "cbAFC");
            this.cbAFC.Name = "cbAFC";
            this.cbAFC.SelectedIndexChanged += new System.EventHandler(this.cbAFC_SelectedIndexChanged);
            this.cbAFC.TextUpdate += new System.EventHandler(this.cbAFC_TextUpdate);
            // 
            // lblRemoteSupplyVoltage
            // 
            resources.ApplyResources(this.lblRemoteSupplyVoltage, "lblRemoteSupplyVoltage");
            this.lblRemoteSupplyVoltage.BackColor = System.Drawing.Color.White;
            this.lblRemoteSupplyVoltage.Name = "lblRemoteSupplyVoltage";
            // 
            // cbRemoteSupplyVoltage
            // 
            this.cbRemoteSupplyVoltage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbRemoteSupplyVoltage, "cbRemoteSupplyVoltage");
            this.pnlControlsGeneral.SetFlowBreak(this.cbRemoteSupplyVoltage, true);
            this.cbRemoteSupplyVoltage.Name = "cbRemoteSupplyVoltage";
            this.cbRemoteSupplyVoltage.SelectedIndexChanged += new System.EventHandler(this.cbRemoteSupplyVoltage_SelectedIndexChanged);
            this.cbRemoteSupplyVoltage.TextUpdate += new System.EventHandler(this.cbRemoteSupplyVoltage_TextUpdate);
            // 
            // cbAnalyzerFreeze
            // 
            this.cbAnalyzerFreeze.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbAnalyzerFreeze, "cbAnalyzerFreeze");
            this.cbAnalyzerFreeze.Name = "cbAnalyzerFreeze";
            this.cbAnalyzerFreeze.SelectedIndexChanged += new System.EventHandler(this.cbAnalyzerFreeze_SelectedIndexChanged);
            this.cbAnalyzerFreeze.TextUpdate += new System.EventHandler(this.cbAnalyzerFreeze_TextUpdate);
            // 
            // cbAnalyzerMaxHold
            // 
            this.cbAnalyzerMaxHold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbAnalyzerMaxHold, "cbAnalyzerMaxHold");
            this.cbAnalyzerMaxHold.Name = "cbAnalyzerMaxHold";
            this.cbAnalyzerMaxHold.SelectedIndexChanged += new System.EventHandler(this.cbAnalyzerMaxHold_SelectedIndexChanged);
            this.cbAnalyzerMaxHold.TextUpdate += new System.EventHandler(this.cbAnalyzerMaxHold_TextUpdate);
            // 
            // pnlTuningMem
            // 
            this.pnlTuningMem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.pnlTuningMem.Controls.Add(this.lvwTuningMemory);
            resources.ApplyResources(this.pnlTuningMem, "pnlTuningMem");
            this.pnlTuningMem.Name = "pnlTuningMem";
            // 
            // lvwTuningMemory
            // 
            this.lvwTuningMemory.AllowDrop = true;
            this.lvwTuningMemory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwTuningMemory.Columns.AddRange(columnHeaders);
            this.lvwTuningMemory.ContentChanged = false;
            this.lvwTuningMemory.ContextMenuStrip = this.cmListView;
            resources.ApplyResources(this.lvwTuningMemory, "lvwTuningMemory");
            this.lvwTuningMemory.FitToPage = false;
            this.lvwTuningMemory.FullRowSelect = true;
            this.lvwTuningMemory.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwTuningMemory.HideSelection = false;
            this.lvwTuningMemory.LineAfter = -1;
            this.lvwTuningMemory.LineBefore = -1;
            this.lvwTuningMemory.Name = "lvwTuningMemory";
            this.lvwTuningMemory.ShowGroups = false;
            this.lvwTuningMemory.ShowItemToolTips = true;
            this.lvwTuningMemory.Title = " ";
            this.lvwTuningMemory.UseCompatibleStateImageBehavior = false;
            this.lvwTuningMemory.View = System.Windows.Forms.View.Details;
        }
    }
}
