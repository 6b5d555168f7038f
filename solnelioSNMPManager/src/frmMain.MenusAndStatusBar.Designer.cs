using System;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing;

using solnelio.SNMPManager.Properties;
using System.Windows.Forms.DataVisualization.Charting;

namespace solnelio.SNMPManager
{
    public partial class frmMain : Form, UndoRedoBySeralization.IRowPoolOwner
    {
        #region Windows Forms Designer generated code

        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.gdvLtrRecallCheck.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.gdvLtrRecallCheck.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gdvLtrRecallCheck.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.recallDataGridViewTextBoxColumn,
            this.stateDataGridViewTextBoxColumn,
            this.rangeDataGridViewTextBoxColumn,
            this.channelDataGridViewTextBoxColumn,
            this.frequencyDataGridViewTextBoxColumn,
            this.modeDataGridViewTextBoxColumn,
            this.modulationDataGridViewTextBoxColumn,
            this.lnbDataGridViewTextBoxColumn,
            this.symbolrateDataGridViewTextBoxColumn,
            this.recModDataGridViewTextBoxColumn,
            this.soundCarrDataGridViewTextBoxColumn});
            this.gdvLtrRecallCheck.DataSource = this.bsLtrMeasParamCheck;
            resources.ApplyResources(this.gdvLtrRecallCheck, "gdvLtrRecallCheck");
            this.gdvLtrRecallCheck.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gdvLtrRecallCheck.GridColor = System.Drawing.SystemColors.Control;
            this.gdvLtrRecallCheck.MultiSelect = false;
            this.gdvLtrRecallCheck.Name = "gdvLtrRecallCheck";
            this.gdvLtrRecallCheck.ReadOnly = true;
            this.gdvLtrRecallCheck.RowHeadersVisible = false;
            this.gdvLtrRecallCheck.RowTemplate.Height = 24;
            this.gdvLtrRecallCheck.StandardTab = true;
            this.gdvLtrRecallCheck.TabStop = false;
            // 
            // recallDataGridViewTextBoxColumn
            // 
            this.recallDataGridViewTextBoxColumn.DataPropertyName = "Recall";
            resources.ApplyResources(this.recallDataGridViewTextBoxColumn, "recallDataGridViewTextBoxColumn");
            this.recallDataGridViewTextBoxColumn.Name = "recallDataGridViewTextBoxColumn";
            this.recallDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // stateDataGridViewTextBoxColumn
            // 
            this.stateDataGridViewTextBoxColumn.DataPropertyName = "State";
            resources.ApplyResources(this.stateDataGridViewTextBoxColumn, "stateDataGridViewTextBoxColumn");
            this.stateDataGridViewTextBoxColumn.Name = "stateDataGridViewTextBoxColumn";
            this.stateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // rangeDataGridViewTextBoxColumn
            // 
            this.rangeDataGridViewTextBoxColumn.DataPropertyName = "Range";
            resources.ApplyResources(this.rangeDataGridViewTextBoxColumn, "rangeDataGridViewTextBoxColumn");
            this.rangeDataGridViewTextBoxColumn.Name = "rangeDataGridViewTextBoxColumn";
            this.rangeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // channelDataGridViewTextBoxColumn
            // 
            this.channelDataGridViewTextBoxColumn.DataPropertyName = "Channel";
            resources.ApplyResources(this.channelDataGridViewTextBoxColumn, "channelDataGridViewTextBoxColumn");
            this.channelDataGridViewTextBoxColumn.Name = "channelDataGridViewTextBoxColumn";
            this.channelDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // frequencyDataGridViewTextBoxColumn
            // 
            this.frequencyDataGridViewTextBoxColumn.DataPropertyName = "Frequency";
            resources.ApplyResources(this.frequencyDataGridViewTextBoxColumn, "frequencyDataGridViewTextBoxColumn");
            this.frequencyDataGridViewTextBoxColumn.Name = "frequencyDataGridViewTextBoxColumn";
            this.frequencyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // modeDataGridViewTextBoxColumn
            // 
            this.modeDataGridViewTextBoxColumn.DataPropertyName = "Mode";
            resources.ApplyResources(this.modeDataGridViewTextBoxColumn, "modeDataGridViewTextBoxColumn");
            this.modeDataGridViewTextBoxColumn.Name = "modeDataGridViewTextBoxColumn";
            this.modeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // modulationDataGridViewTextBoxColumn
            // 
            this.modulationDataGridViewTextBoxColumn.DataPropertyName = "Modulation";
            resources.ApplyResources(this.modulationDataGridViewTextBoxColumn, "modulationDataGridViewTextBoxColumn");
            this.modulationDataGridViewTextBoxColumn.Name = "modulationDataGridViewTextBoxColumn";
            this.modulationDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lnbDataGridViewTextBoxColumn
            // 
            this.lnbDataGridViewTextBoxColumn.DataPropertyName = "Lnb";
            resources.ApplyResources(this.lnbDataGridViewTextBoxColumn, "lnbDataGridViewTextBoxColumn");
            this.lnbDataGridViewTextBoxColumn.Name = "lnbDataGridViewTextBoxColumn";
            this.lnbDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // symbolrateDataGridViewTextBoxColumn
            // 
            this.symbolrateDataGridViewTextBoxColumn.DataPropertyName = "Symbolrate";
            resources.ApplyResources(this.symbolrateDataGridViewTextBoxColumn, "symbolrateDataGridViewTextBoxColumn");
            this.symbolrateDataGridViewTextBoxColumn.Name = "symbolrateDataGridViewTextBoxColumn";
            this.symbolrateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // recModDataGridViewTextBoxColumn
            // 
            this.recModDataGridViewTextBoxColumn.DataPropertyName = "RecMod";
            resources.ApplyResources(this.recModDataGridViewTextBoxColumn, "recModDataGridViewTextBoxColumn");
            this.recModDataGridViewTextBoxColumn.Name = "recModDataGridViewTextBoxColumn";
            this.recModDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // soundCarrDataGridViewTextBoxColumn
            // 
            this.soundCarrDataGridViewTextBoxColumn.DataPropertyName = "SoundCarrier";
            resources.ApplyResources(this.soundCarrDataGridViewTextBoxColumn, "soundCarrDataGridViewTextBoxColumn");
            this.soundCarrDataGridViewTextBoxColumn.Name = "soundCarrDataGridViewTextBoxColumn";
            this.soundCarrDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsLtrMeasParamCheck
            // 
            this.bsLtrMeasParamCheck.AllowNew = false;
            this.bsLtrMeasParamCheck.DataMember = "MeasurementParametersCheckList";
            this.bsLtrMeasParamCheck.DataSource = typeof(solnelio.Recording.RecordingDataContext);
            // 
            // tbpLongtermRecLog1
            // 
            this.tbpLongtermRecLog1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.tbpLongtermRecLog1.Controls.Add(this.pnlLtrMeas1Charts);
            resources.ApplyResources(this.tbpLongtermRecLog1, "tbpLongtermRecLog1");
            this.tbpLongtermRecLog1.Name = "tbpLongtermRecLog1";
            this.tbpLongtermRecLog1.UseVisualStyleBackColor = true;
            // 
            // pnlLtrMeas1Charts
            // 
            resources.ApplyResources(this.pnlLtrMeas1Charts, "pnlLtrMeas1Charts");
            this.pnlLtrMeas1Charts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.pnlLtrMeas1Charts.Controls.Add(this.pnlLtrMeas1Chart1, 0, 1);
            this.pnlLtrMeas1Charts.Controls.Add(this.pnlLtrMeas1Chart1b, 0, 2);
            this.pnlLtrMeas1Charts.Controls.Add(this.pnlLtrMeas1Chart2, 0, 3);
            this.pnlLtrMeas1Charts.Controls.Add(this.pnlLtrMeas1Chart3, 0, 4);
            this.pnlLtrMeas1Charts.Controls.Add(this.pnlLtrMeas1Chart4, 0, 5);
            this.pnlLtrMeas1Charts.Controls.Add(this.pnlLtrMeas1Chart5, 0, 6);
            this.pnlLtrMeas1Charts.Controls.Add(this.gdvLtrTab1MeasParams, 0, 0);
            this.pnlLtrMeas1Charts.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.pnlLtrMeas1Charts.Name = "pnlLtrMeas1Charts";
            // 
            // gdvLtrTab1MeasParams
            // 
            this.gdvLtrTab1MeasParams.AllowUserToAddRows = false;
            this.gdvLtrTab1MeasParams.AllowUserToDeleteRows = false;
            this.gdvLtrTab1MeasParams.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gdvLtrTab1MeasParams.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gdvLtrTab1MeasParams.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.gdvLtrTab1MeasParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.gdvLtrTab1MeasParams, "gdvLtrTab1MeasParams");
            this.gdvLtrTab1MeasParams.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gdvLtrTab1MeasParams.GridColor = System.Drawing.SystemColors.Control;
            this.gdvLtrTab1MeasParams.MultiSelect = false;
            this.gdvLtrTab1MeasParams.Name = "gdvLtrTab1MeasParams";
            this.gdvLtrTab1MeasParams.ReadOnly = true;
            this.gdvLtrTab1MeasParams.RowHeadersVisible = false;
            this.gdvLtrTab1MeasParams.RowTemplate.Height = 24;
            this.gdvLtrTab1MeasParams.StandardTab = true;
            this.gdvLtrTab1MeasParams.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gdvLtrTabMeasParams_CellFormatting);
            // 
            // tbpLongtermRecLog2
            // 
            this.tbpLongtermRecLog2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.tbpLongtermRecLog2.Controls.Add(this.pnlLtrMeas2Charts);
            resources.ApplyResources(this.tbpLongtermRecLog2, "tbpLongtermRecLog2");
            this.tbpLongtermRecLog2.Name = "tbpLongtermRecLog2";
            this.tbpLongtermRecLog2.UseVisualStyleBackColor = true;
            // 
            // pnlLtrMeas2Charts
            // 
            resources.ApplyResources(this.pnlLtrMeas2Charts, "pnlLtrMeas2Charts");
            this.pnlLtrMeas2Charts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.pnlLtrMeas2Charts.Controls.Add(this.pnlLtrMeas2Chart1, 0, 1);
            this.pnlLtrMeas2Charts.Controls.Add(this.pnlLtrMeas2Chart1b, 0, 2);
            this.pnlLtrMeas2Charts.Controls.Add(this.pnlLtrMeas2Chart2, 0, 3);
            this.pnlLtrMeas2Charts.Controls.Add(this.pnlLtrMeas2Chart3, 0, 4);
            this.pnlLtrMeas2Charts.Controls.Add(this.pnlLtrMeas2Chart4, 0, 5);
            this.pnlLtrMeas2Charts.Controls.Add(this.pnlLtrMeas2Chart5, 0, 6);
            this.pnlLtrMeas2Charts.Controls.Add(this.gdvLtrTab2MeasParams, 0, 0);
            this.pnlLtrMeas2Charts.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.pnlLtrMeas2Charts.Name = "pnlLtrMeas2Charts";
            // 
            // gdvLtrTab2MeasParams
            // 
            this.gdvLtrTab2MeasParams.AllowUserToAddRows = false;
            this.gdvLtrTab2MeasParams.AllowUserToDeleteRows = false;
            this.gdvLtrTab2MeasParams.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gdvLtrTab2MeasParams.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gdvLtrTab2MeasParams.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.gdvLtrTab2MeasParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.gdvLtrTab2MeasParams, "gdvLtrTab2MeasParams");
            this.gdvLtrTab2MeasParams.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gdvLtrTab2MeasParams.GridColor = System.Drawing.SystemColors.Control;
            this.gdvLtrTab2MeasParams.MultiSelect = false;
            this.gdvLtrTab2MeasParams.Name = "gdvLtrTab2MeasParams";
            this.gdvLtrTab2MeasParams.ReadOnly = true;
            this.gdvLtrTab2MeasParams.RowHeadersVisible = false;
            this.gdvLtrTab2MeasParams.RowTemplate.Height = 24;
            this.gdvLtrTab2MeasParams.StandardTab = true;
            this.gdvLtrTab2MeasParams.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gdvLtrTabMeasParams_CellFormatting);
            // 
            // tbpLongtermRecLog3
            // 
            this.tbpLongtermRecLog3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.tbpLongtermRecLog3.Controls.Add(this.pnlLtrMeas3Charts);
            resources.ApplyResources(this.tbpLongtermRecLog3, "tbpLongtermRecLog3");
            this.tbpLongtermRecLog3.Name = "tbpLongtermRecLog3";
            this.tbpLongtermRecLog3.UseVisualStyleBackColor = true;
            // 
            // pnlLtrMeas3Charts
            // 
            resources.ApplyResources(this.pnlLtrMeas3Charts, "pnlLtrMeas3Charts");
            this.pnlLtrMeas3Charts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.pnlLtrMeas3Charts.Controls.Add(this.pnlLtrMeas3Chart1, 0, 1);
            this.pnlLtrMeas3Charts.Controls.Add(this.pnlLtrMeas3Chart1b, 0, 2);
            this.pnlLtrMeas3Charts.Controls.Add(this.pnlLtrMeas3Chart2, 0, 3);
            this.pnlLtrMeas3Charts.Controls.Add(this.pnlLtrMeas3Chart3, 0, 4);
            this.pnlLtrMeas3Charts.Controls.Add(this.pnlLtrMeas3Chart4, 0, 5);
            this.pnlLtrMeas3Charts.Controls.Add(this.pnlLtrMeas3Chart5, 0, 6);
            this.pnlLtrMeas3Charts.Controls.Add(this.gdvLtrTab3MeasParams, 0, 0);
            this.pnlLtrMeas3Charts.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.pnlLtrMeas3Charts.Name = "pnlLtrMeas3Charts";
            // 
            // gdvLtrTab3MeasParams
            // 
            this.gdvLtrTab3MeasParams.AllowUserToAddRows = false;
            this.gdvLtrTab3MeasParams.AllowUserToDeleteRows = false;
            this.gdvLtrTab3MeasParams.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gdvLtrTab3MeasParams.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gdvLtrTab3MeasParams.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.gdvLtrTab3MeasParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.gdvLtrTab3MeasParams, "gdvLtrTab3MeasParams");
            this.gdvLtrTab3MeasParams.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gdvLtrTab3MeasParams.GridColor = System.Drawing.SystemColors.Control;
            this.gdvLtrTab3MeasParams.MultiSelect = false;
            this.gdvLtrTab3MeasParams.Name = "gdvLtrTab3MeasParams";
            this.gdvLtrTab3MeasParams.ReadOnly = true;
            this.gdvLtrTab3MeasParams.RowHeadersVisible = false;
            this.gdvLtrTab3MeasParams.RowTemplate.Height = 24;
            this.gdvLtrTab3MeasParams.StandardTab = true;
            this.gdvLtrTab3MeasParams.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gdvLtrTabMeasParams_CellFormatting);
            // 
            // tbpLongtermRecLog4
            // 
            this.tbpLongtermRecLog4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.tbpLongtermRecLog4.Controls.Add(this.pnlLtrMeas4Charts);
            resources.ApplyResources(this.tbpLongtermRecLog4, "tbpLongtermRecLog4");
            this.tbpLongtermRecLog4.Name = "tbpLongtermRecLog4";
            this.tbpLongtermRecLog4.UseVisualStyleBackColor = true;
            // 
            // pnlLtrMeas4Charts
            // 
            resources.ApplyResources(this.pnlLtrMeas4Charts, "pnlLtrMeas4Charts");
            this.pnlLtrMeas4Charts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.pnlLtrMeas4Charts.Controls.Add(this.pnlLtrMeas4Chart1, 0, 1);
            this.pnlLtrMeas4Charts.Controls.Add(this.pnlLtrMeas4Chart1b, 0, 2);
            this.pnlLtrMeas4Charts.Controls.Add(this.pnlLtrMeas4Chart2, 0, 3);
            this.pnlLtrMeas4Charts.Controls.Add(this.pnlLtrMeas4Chart3, 0, 4);
            this.pnlLtrMeas4Charts.Controls.Add(this.pnlLtrMeas4Chart4, 0, 5);
            this.pnlLtrMeas4Charts.Controls.Add(this.pnlLtrMeas4Chart5, 0, 6);
            this.pnlLtrMeas4Charts.Controls.Add(this.gdvLtrTab4MeasParams, 0, 0);
            this.pnlLtrMeas4Charts.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.pnlLtrMeas4Charts.Name = "pnlLtrMeas4Charts";
            // 
            // gdvLtrTab4MeasParams
            // 
            this.gdvLtrTab4MeasParams.AllowUserToAddRows = false;
            this.gdvLtrTab4MeasParams.AllowUserToDeleteRows = false;
            this.gdvLtrTab4MeasParams.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gdvLtrTab4MeasParams.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gdvLtrTab4MeasParams.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.gdvLtrTab4MeasParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.gdvLtrTab4MeasParams, "gdvLtrTab4MeasParams");
            this.gdvLtrTab4MeasParams.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gdvLtrTab4MeasParams.GridColor = System.Drawing.SystemColors.Control;
            this.gdvLtrTab4MeasParams.MultiSelect = false;
            this.gdvLtrTab4MeasParams.Name = "gdvLtrTab4MeasParams";
            this.gdvLtrTab4MeasParams.ReadOnly = true;
            this.gdvLtrTab4MeasParams.RowHeadersVisible = false;
            this.gdvLtrTab4MeasParams.RowTemplate.Height = 24;
            this.gdvLtrTab4MeasParams.StandardTab = true;
            this.gdvLtrTab4MeasParams.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gdvLtrTabMeasParams_CellFormatting);
            // 
            // tbpLongtermRecLog5
            // 
            this.tbpLongtermRecLog5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.tbpLongtermRecLog5.Controls.Add(this.pnlLtrMeas5Charts);
            resources.ApplyResources(this.tbpLongtermRecLog5, "tbpLongtermRecLog5");
            this.tbpLongtermRecLog5.Name = "tbpLongtermRecLog5";
            this.tbpLongtermRecLog5.UseVisualStyleBackColor = true;
            // 
            // pnlLtrMeas5Charts
            // 
            resources.ApplyResources(this.pnlLtrMeas5Charts, "pnlLtrMeas5Charts");
            this.pnlLtrMeas5Charts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.pnlLtrMeas5Charts.Controls.Add(this.pnlLtrMeas5Chart1, 0, 1);
            this.pnlLtrMeas5Charts.Controls.Add(this.pnlLtrMeas5Chart1b, 0, 2);
            this.pnlLtrMeas5Charts.Controls.Add(this.pnlLtrMeas5Chart2, 0, 3);
            this.pnlLtrMeas5Charts.Controls.Add(this.pnlLtrMeas5Chart3, 0, 4);
            this.pnlLtrMeas5Charts.Controls.Add(this.pnlLtrMeas5Chart4, 0, 5);
            this.pnlLtrMeas5Charts.Controls.Add(this.pnlLtrMeas5Chart5, 0, 6);
            this.pnlLtrMeas5Charts.Controls.Add(this.gdvLtrTab5MeasParams, 0, 0);
            this.pnlLtrMeas5Charts.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.pnlLtrMeas5Charts.Name = "pnlLtrMeas5Charts";
            // 
            // gdvLtrTab5MeasParams
            // 
            this.gdvLtrTab5MeasParams.AllowUserToAddRows = false;
            this.gdvLtrTab5MeasParams.AllowUserToDeleteRows = false;
            this.gdvLtrTab5MeasParams.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gdvLtrTab5MeasParams.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gdvLtrTab5MeasParams.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.gdvLtrTab5MeasParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.gdvLtrTab5MeasParams, "gdvLtrTab5MeasParams");
            this.gdvLtrTab5MeasParams.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gdvLtrTab5MeasParams.GridColor = System.Drawing.SystemColors.Control;
            this.gdvLtrTab5MeasParams.MultiSelect = false;
            this.gdvLtrTab5MeasParams.Name = "gdvLtrTab5MeasParams";
            this.gdvLtrTab5MeasParams.ReadOnly = true;
            this.gdvLtrTab5MeasParams.RowHeadersVisible = false;
            this.gdvLtrTab5MeasParams.RowTemplate.Height = 24;
            this.gdvLtrTab5MeasParams.StandardTab = true;
            this.gdvLtrTab5MeasParams.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gdvLtrTabMeasParams_CellFormatting);
            // 
            // splLower
            // 
            resources.ApplyResources(this.splLower, "splLower");
            this.splLower.Name = "splLower";
            // 
            // splLower.Panel1
            // 
            this.splLower.Panel1.Controls.Add(this.pnlRemoteControl);
            // 
            // splLower.Panel2
            // 
            this.splLower.Panel2.Controls.Add(this.pbLogo);
            this.splLower.TabStop = false;
            // 
            // pnlRemoteControl
            // 
            this.pnlRemoteControl.BackColor = Color.White;
            this.pnlRemoteControl.Controls.Add(this.lbxAgents);
            this.pnlRemoteControl.Controls.Add(this.lnkRefreshAgents);
            resources.ApplyResources(this.pnlRemoteControl, "pnlRemoteControl");
            this.pnlRemoteControl.Name = "pnlRemoteControl";
            // 
            // lbxAgents
            // 
            this.lbxAgents.CausesValidation = false;
            resources.ApplyResources(this.lbxAgents, "lbxAgents");
            this.lbxAgents.Name = "lbxAgents";
            this.lbxAgents.SelectedIndexChanged += new System.EventHandler(this.lbxAgents_SelectedIndexChanged);
            this.lbxAgents.DoubleClick += new System.EventHandler(this.lbxAgents_DoubleClick);
            this.lbxAgents.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbxAgents_KeyDown);
            // 
            // lnkRefreshAgents
            // 
            resources.ApplyResources(this.lnkRefreshAgents, "lnkRefreshAgents");
            this.lnkRefreshAgents.BackColor = System.Drawing.Color.White;
            this.lnkRefreshAgents.CausesValidation = false;
            this.lnkRefreshAgents.LinkColor = System.Drawing.Color.Black;
            this.lnkRefreshAgents.Name = "lnkRefreshAgents";
            this.lnkRefreshAgents.TabStop = true;
            this.lnkRefreshAgents.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRefreshAgents_LinkClicked);
            // 
            // pbLogo
            // 
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.Image = global::solnelio.SNMPManager.Properties.Resources._1004kws_rzLogo_AppAMAremote;
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            this.pbLogo.Click += new System.EventHandler(this.allMouse_Click);
            this.pbLogo.MouseEnter += new System.EventHandler(this.allMouse_MouseEnter);
            this.pbLogo.MouseLeave += new System.EventHandler(this.allMouse_MouseLeave);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItemMenu,
            this.redoToolStripMenuItemMenu,
            this.toolStripEditSeparator,
            this.protectWholeMemoryToolStripMenuItemMenu,
            this.removeMemoryProtectionToolStripMenuItemMenu,
            this.checkTuningMemoryToolStripMenuItemMenu});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // undoToolStripMenuItemMenu
            // 
            this.undoToolStripMenuItemMenu.Name = "undoToolStripMenuItemMenu";
            resources.ApplyResources(this.undoToolStripMenuItemMenu, "undoToolStripMenuItemMenu");
            this.undoToolStripMenuItemMenu.Click += new System.EventHandler(this.cmUndo_Click);
            // 
            // redoToolStripMenuItemMenu
            // 
            this.redoToolStripMenuItemMenu.Name = "redoToolStripMenuItemMenu";
            resources.ApplyResources(this.redoToolStripMenuItemMenu, "redoToolStripMenuItemMenu");
            this.redoToolStripMenuItemMenu.Click += new System.EventHandler(this.cmRedo_Click);
            // 
            // toolStripEditSeparator
            // 
            this.toolStripEditSeparator.Name = "toolStripEditSeparator";
            resources.ApplyResources(this.toolStripEditSeparator, "toolStripEditSeparator");
            // 
            // protectWholeMemoryToolStripMenuItemMenu
            // 
            this.protectWholeMemoryToolStripMenuItemMenu.Name = "protectWholeMemoryToolStripMenuItemMenu";
            resources.ApplyResources(this.protectWholeMemoryToolStripMenuItemMenu, "protectWholeMemoryToolStripMenuItemMenu");
            this.protectWholeMemoryToolStripMenuItemMenu.Click += new System.EventHandler(this.tuningMemoryProtectWholeMemory_Click);
            // 
            // removeMemoryProtectionToolStripMenuItemMenu
            // 
            this.removeMemoryProtectionToolStripMenuItemMenu.Name = "removeMemoryProtectionToolStripMenuItemMenu";
            resources.ApplyResources(this.removeMemoryProtectionToolStripMenuItemMenu, "removeMemoryProtectionToolStripMenuItemMenu");
            this.removeMemoryProtectionToolStripMenuItemMenu.Click += new System.EventHandler(this.tuningMemoryRemoveProtection_Click);
            // 
            // checkTuningMemoryToolStripMenuItemMenu
            // 
            this.checkTuningMemoryToolStripMenuItemMenu.Name = "checkTuningMemoryToolStripMenuItemMenu";
            resources.ApplyResources(this.checkTuningMemoryToolStripMenuItemMenu, "checkTuningMemoryToolStripMenuItemMenu");
            this.checkTuningMemoryToolStripMenuItemMenu.Click += new System.EventHandler(this.tuningMemoryCheck_Click);
            // 
            // statusBar
            // 
            this.statusBar.BackColor = System.Drawing.SystemColors.MenuBar;
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbMargin,
            this.sbMngrStatus,
            this.sbMngrUpTimelbl,
            this.sbMngrUpTime,
            this.sbSepBeforeChaTab,
            this.sbLoadedChaTablelbl,
            this.sbLoadedChaTable,
            this.sbSepBeforeSaveToFile,
            this.sbFileToSaveTolbl,
            this.sbFileToSaveTo});
            this.statusBar.Name = "statusBar";
            this.statusBar.Stretch = false;
            // 
            // sbMargin
            // 
            this.sbMargin.Name = "sbMargin";
            resources.ApplyResources(this.sbMargin, "sbMargin");
            // 
            // sbMngrStatus
            // 
            this.sbMngrStatus.Name = "sbMngrStatus";
            resources.ApplyResources(this.sbMngrStatus, "sbMngrStatus");
            // 
            // sbMngrUpTimelbl
            // 
            this.sbMngrUpTimelbl.BackColor = System.Drawing.SystemColors.Control;
            this.sbMngrUpTimelbl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.sbMngrUpTimelbl.Name = "sbMngrUpTimelbl";
            resources.ApplyResources(this.sbMngrUpTimelbl, "sbMngrUpTimelbl");
             // 
            // sbMngrUpTime
            // 
            this.sbMngrUpTime.BackColor = System.Drawing.SystemColors.Control;
            this.sbMngrUpTime.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.sbMngrUpTime.Name = "sbMngrUpTime";
            resources.ApplyResources(this.sbMngrUpTime, "sbMngrUpTime");
            // !!! Must be set after setting resources for otherwise it will be overridden
            this.sbMngrUpTime.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sbSepBeforeChaTab
            // 
            this.sbSepBeforeChaTab.Name = "sbSepBeforeChaTab";
            resources.ApplyResources(this.sbSepBeforeChaTab, "sbSepBeforeChaTab");
            // 
            // sbLoadedChaTablelbl
            // 
            this.sbLoadedChaTablelbl.Name = "sbLoadedChaTablelbl";
            resources.ApplyResources(this.sbLoadedChaTablelbl, "sbLoadedChaTablelbl");
            // 
            // sbLoadedChaTable
            // 
            this.sbLoadedChaTable.Name = "sbLoadedChaTable";
            resources.ApplyResources(this.sbLoadedChaTable, "sbLoadedChaTable");
            // 
            // sbSepBeforeSaveToFile
            // 
            this.sbSepBeforeSaveToFile.Name = "sbSepBeforeSaveToFile";
            resources.ApplyResources(this.sbSepBeforeSaveToFile, "sbSepBeforeSaveToFile");
            // 
            // sbFileToSaveTolbl
            // 
            this.sbFileToSaveTolbl.Name = "sbFileToSaveTolbl";
            resources.ApplyResources(this.sbFileToSaveTolbl, "sbFileToSaveTolbl");
            // 
            // sbFileToSaveTo
            // 
            this.sbFileToSaveTo.Name = "sbFileToSaveTo";
            resources.ApplyResources(this.sbFileToSaveTo, "sbFileToSaveTo");
            // 
            // lnkClearMessages
            // 
            this.lnkClearMessages.ActiveLinkColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.lnkClearMessages, "lnkClearMessages");
            this.lnkClearMessages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.lnkClearMessages.ForeColor = System.Drawing.Color.Black;
            this.lnkClearMessages.LinkColor = System.Drawing.Color.Black;
            this.lnkClearMessages.Name = "lnkClearMessages";
            this.lnkClearMessages.TabStop = true;
            this.lnkClearMessages.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.printGeneralToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // printGeneralToolStripMenuItem
            // 
            this.printGeneralToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pageSetupToolStripMenuItem, this.printPreviewToolStripMenuItemToolStripMenuItem,
            this.printToolStripMenuItem });
            this.printGeneralToolStripMenuItem.Name = "printGeneralToolStripMenuItem";
            resources.ApplyResources(this.printGeneralToolStripMenuItem, "printGeneralToolStripMenuItem");
            // 
            // pageSetupToolStripMenuItem
            // 
            this.pageSetupToolStripMenuItem.Name = "pageSetupToolStripMenuItem";
            resources.ApplyResources(this.pageSetupToolStripMenuItem, "pageSetupToolStripMenuItem");
            this.pageSetupToolStripMenuItem.Click += new System.EventHandler(this.pageSetupToolStripMenuItem_Click);
            // 
            // printPreviewToolStripMenuItemToolStripMenuItem
            // 
            this.printPreviewToolStripMenuItemToolStripMenuItem.Name = "printPreviewToolStripMenuItemToolStripMenuItem";
            resources.ApplyResources(this.printPreviewToolStripMenuItemToolStripMenuItem, "printPreviewToolStripMenuItemToolStripMenuItem");
            this.printPreviewToolStripMenuItemToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDefaultSettings,
            this.tsmiAddAgent,
            this.toolStripSettingsAdminSeparator,
            this.tsmiEditAdmin,
            this.tsmiEditUser,
            this.toolStripSettingsSeparator,
            this.tsmiLoadChaTable});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            // 
            // tsmiDefaultSettings
            // 
            this.tsmiDefaultSettings.Name = "tsmiDefaultSettings";
            resources.ApplyResources(this.tsmiDefaultSettings, "tsmiDefaultSettings");
            this.tsmiDefaultSettings.Click += new System.EventHandler(this.tsmiDefaultSettings_Click);
            // 
            // tsmiAddAgent
            // 
            this.tsmiAddAgent.Name = "tsmiAddAgent";
            resources.ApplyResources(this.tsmiAddAgent, "tsmiAddAgent");
            this.tsmiAddAgent.Click += new System.EventHandler(this.tsmiAddAgent_Click);
            // 
            // toolStripSettingsAdminSeparator
            // 
            this.toolStripSettingsAdminSeparator.Name = "toolStripSettingsAdminSeparator";
            resources.ApplyResources(this.toolStripSettingsAdminSeparator, "toolStripSettingsAdminSeparator");
            // 
            // tsmiEditAdmin
            // 
            this.tsmiEditAdmin.Name = "tsmiEditAdmin";
            resources.ApplyResources(this.tsmiEditAdmin, "tsmiEditAdmin");
            this.tsmiEditAdmin.Click += new System.EventHandler(this.tsmiEditAdmin_Click);
            // 
            // tsmiEditUser
            // 
            this.tsmiEditUser.Name = "tsmiEditUser";
            resources.ApplyResources(this.tsmiEditUser, "tsmiEditUser");
            this.tsmiEditUser.Click += new System.EventHandler(this.tsmiEditUser_Click);
            // 
            // toolStripSettingsSeparator
            // 
            this.toolStripSettingsSeparator.Name = "toolStripSettingsSeparator";
            resources.ApplyResources(this.toolStripSettingsSeparator, "toolStripSettingsSeparator");
            // 
            // tsmiLoadChaTable
            // 
            this.tsmiLoadChaTable.Name = "tsmiLoadChaTable";
            resources.ApplyResources(this.tsmiLoadChaTable, "tsmiLoadChaTable");
            this.tsmiLoadChaTable.Click += new System.EventHandler(this.loadChannelTableToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.remoteControlToolStripMenuItem,
            this.tuningMemoryToolStripMenuItem,
            this.channelTableToolStripMenuItem,
            this.dataLogViewerToolStripMenuItem,
            this.supervisionToolStripMenuItem,
            this.longtimeMeasurementToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            // 
            // remoteControlToolStripMenuItem
            // 
            this.remoteControlToolStripMenuItem.Checked = true;
            this.remoteControlToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.remoteControlToolStripMenuItem.Name = "remoteControlToolStripMenuItem";
            resources.ApplyResources(this.remoteControlToolStripMenuItem, "remoteControlToolStripMenuItem");
            this.remoteControlToolStripMenuItem.Click += new System.EventHandler(this.remoteControlToolStripMenuItem_Click);
            // 
            // tuningMemoryToolStripMenuItem
            // 
            this.tuningMemoryToolStripMenuItem.Name = "tuningMemoryToolStripMenuItem";
            resources.ApplyResources(this.tuningMemoryToolStripMenuItem, "tuningMemoryToolStripMenuItem");
            this.tuningMemoryToolStripMenuItem.Click += new System.EventHandler(this.tuningMemoryToolStripMenuItem_Click);
            // 
            // channelTableToolStripMenuItem
            // 
            this.channelTableToolStripMenuItem.Name = "channelTableToolStripMenuItem";
            resources.ApplyResources(this.channelTableToolStripMenuItem, "channelTableToolStripMenuItem");
            this.channelTableToolStripMenuItem.Click += new System.EventHandler(this.channelTableToolStripMenuItem_Click);
            // 
            // dataLogViewerToolStripMenuItem
            // 
            this.dataLogViewerToolStripMenuItem.Name = "dataLogViewerToolStripMenuItem";
            resources.ApplyResources(this.dataLogViewerToolStripMenuItem, "dataLogViewerToolStripMenuItem");
            this.dataLogViewerToolStripMenuItem.Click += new System.EventHandler(this.dataLogViewerToolStripMenuItem_Click);
            // 
            // supervisionToolStripMenuItem
            // 
            this.supervisionToolStripMenuItem.Name = "supervisionToolStripMenuItem";
            resources.ApplyResources(this.supervisionToolStripMenuItem, "supervisionToolStripMenuItem");
            this.supervisionToolStripMenuItem.Click += new System.EventHandler(this.supervisionToolStripMenuItem_Click);
            // 
            // longtimeMeasurementToolStripMenuItem
            // 
            this.longtimeMeasurementToolStripMenuItem.Name = "longtimeMeasurementToolStripMenuItem";
            resources.ApplyResources(this.longtimeMeasurementToolStripMenuItem, "longtimeMeasurementToolStripMenuItem");
            this.longtimeMeasurementToolStripMenuItem.Click += new System.EventHandler(this.longtimeMeasurementToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            resources.ApplyResources(this.infoToolStripMenuItem, "infoToolStripMenuItem");
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // pnlBackground
            // 
            resources.ApplyResources(this.pnlBackground, "pnlBackground");
            this.pnlBackground.Controls.Add(this.splBackground);
            this.pnlBackground.Name = "pnlBackground";
            // 
            // lblSettings
            // 
            resources.ApplyResources(this.lblSettings, "lblSettings");
            this.lblSettings.BackColor = System.Drawing.Color.White;
            this.lblSettings.Name = "lblSettings";
            // 
            // timerRefreshValues
            // 
            this.timerRefreshValues.Interval = 1000;
            this.timerRefreshValues.Tick += new System.EventHandler(this.timerRefreshValues_Tick);
            // 
            // ofdImport
            // 
            resources.ApplyResources(this.ofdImport, "ofdImport");
            this.ofdImport.FileOk += new System.ComponentModel.CancelEventHandler(this.ofdImport_FileOk);
            // 
            // ofdExport
            // 
            this.ofdExport.DefaultExt = "mem";
            resources.ApplyResources(this.ofdExport, "ofdExport");
            this.ofdExport.FileOk += new System.ComponentModel.CancelEventHandler(this.ofdExport_FileOk);
            // 
            // ofdLoad
            // 
            resources.ApplyResources(this.ofdLoad, "ofdLoad");
            this.ofdLoad.FileOk += new System.ComponentModel.CancelEventHandler(this.ofdLoad_FileOk);
            // 
            // bgwDataLogMerger
            // 
            this.bgwDataLogMerger.WorkerSupportsCancellation = true;
            this.bgwDataLogMerger.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwDataLogMerger_DoWork);
            this.bgwDataLogMerger.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwDataLogMerger_RunWorkerCompleted);
            // 
            // ofdSave
            // 
            this.ofdSave.DefaultExt = "xml";
            resources.ApplyResources(this.ofdSave, "ofdSave");
            this.ofdSave.FileOk += new System.ComponentModel.CancelEventHandler(this.ofdSave_FileOk);
            // 
            // timerMonitoringDuration
            // 
            this.timerMonitoringDuration.Interval = 1000;
            this.timerMonitoringDuration.Tick += new System.EventHandler(this.timerMonitoringDuration_Tick);
            // 
            // timerRecordingInterval
            // 
            this.timerRecordingInterval.Interval = 30000;
            this.timerRecordingInterval.Tick += new System.EventHandler(this.timerRecordingInterval_Tick);
            // 
            // ofdOpen
            // 
            this.ofdOpen.DefaultExt = "csv";
            resources.ApplyResources(this.ofdOpen, "ofdOpen");
            this.ofdOpen.FileOk += new System.ComponentModel.CancelEventHandler(this.ofdOpen_FileOk);
            // 
            // timerRecordingDuration
            // 
            this.timerRecordingDuration.Interval = 60000;
            this.timerRecordingDuration.Tick += new System.EventHandler(this.timerRecordingDuration_Tick);
            // 
            // bgwShowInfo
            // 
            this.bgwShowInfo.DoWork += new DoWorkEventHandler(bgwShowInfo_DoWork);
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(190, 202, 202);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.pnlBackground);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.pnlSviTunedTo.Panel1.ResumeLayout(false);
            this.pnlSviTunedTo.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSviTunedTo)).EndInit();
            this.pnlSviTunedTo.ResumeLayout(false);
            this.pnlLtrMeas1Chart1.Panel1.ResumeLayout(false);
            this.pnlLtrMeas1Chart1.Panel1.PerformLayout();
            this.pnlLtrMeas1Chart1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLtrMeas1Chart1)).EndInit();
            this.pnlLtrMeas1Chart1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtLtrMeas1Chart1)).EndInit();
            this.pnlLtrMeas1Chart2.Panel1.ResumeLayout(false);
            this.pnlLtrMeas1Chart2.Panel1.PerformLayout();
            this.pnlLtrMeas1Chart2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLtrMeas1Chart2)).EndInit();
            this.pnlLtrMeas1Chart2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtLtrMeas1Chart2)).EndInit();
            this.pnlLtrMeas1Chart3.Panel1.ResumeLayout(false);
            this.pnlLtrMeas1Chart3.Panel1.PerformLayout();
            this.pnlLtrMeas1Chart3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLtrMeas1Chart3)).EndInit();
            this.pnlLtrMeas1Chart3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtLtrMeas1Chart3)).EndInit();
            this.pnlLtrMeas1Chart4.Panel1.ResumeLayout(false);
            this.pnlLtrMeas1Chart4.Panel1.PerformLayout();
            this.pnlLtrMeas1Chart4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLtrMeas1Chart4)).EndInit();
            this.pnlLtrMeas1Chart4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtLtrMeas1Chart4)).EndInit();
            this.pnlLtrMeas1Chart5.Panel1.ResumeLayout(false);
            this.pnlLtrMeas1Chart5.Panel1.PerformLayout();
            this.pnlLtrMeas1Chart5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLtrMeas1Chart5)).EndInit();
            this.pnlLtrMeas1Chart5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtLtrMeas1Chart5)).EndInit();
            this.pnlLtrMeas1Chart1b.Panel1.ResumeLayout(false);
            this.pnlLtrMeas1Chart1b.Panel1.PerformLayout();
            this.pnlLtrMeas1Chart1b.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLtrMeas1Chart1b)).EndInit();
            this.pnlLtrMeas1Chart1b.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtLtrMeas1Chart1b)).EndInit();
            this.pnlLtrMeas2Chart1.Panel1.ResumeLayout(false);
            this.pnlLtrMeas2Chart1.Panel1.PerformLayout();
            this.pnlLtrMeas2Chart1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLtrMeas2Chart1)).EndInit();
            this.pnlLtrMeas2Chart1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtLtrMeas2Chart1)).EndInit();
            this.pnlLtrMeas2Chart1b.Panel1.ResumeLayout(false);
            this.pnlLtrMeas2Chart1b.Panel1.PerformLayout();
            this.pnlLtrMeas2Chart1b.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLtrMeas2Chart1b)).EndInit();
            this.pnlLtrMeas2Chart1b.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtLtrMeas2Chart1b)).EndInit();
            this.pnlLtrMeas2Chart2.Panel1.ResumeLayout(false);
            this.pnlLtrMeas2Chart2.Panel1.PerformLayout();
            this.pnlLtrMeas2Chart2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLtrMeas2Chart2)).EndInit();
            this.pnlLtrMeas2Chart2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtLtrMeas2Chart2)).EndInit();
            this.pnlLtrMeas2Chart3.Panel1.ResumeLayout(false);
            this.pnlLtrMeas2Chart3.Panel1.PerformLayout();
            this.pnlLtrMeas2Chart3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLtrMeas2Chart3)).EndInit();
            this.pnlLtrMeas2Chart3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtLtrMeas2Chart3)).EndInit();
            this.pnlLtrMeas2Chart4.Panel1.ResumeLayout(false);
            this.pnlLtrMeas2Chart4.Panel1.PerformLayout();
            this.pnlLtrMeas2Chart4.Panel2.ResumeLayout(false);
        }
        #endregion
    }
}
