using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace solnelio.SNMPManager
{
    public partial class frmMain : UndoRedoBySeralization.IRowPoolOwner
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            lvwTuningMemory.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lvwTuningMemory_ColumnWidthChanged);
            lvwTuningMemory.Click += new System.EventHandler(this.lvwTuningMemory_Click);
            lvwTuningMemory.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvwTuningMemory_MouseDown);
            lvwTuningMemory.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvwGeneral_MouseMove);
            lvwTuningMemory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvwTuningMemory_MouseUp);
            resources.ApplyResources(this.chID, "chID");
            resources.ApplyResources(this.chMemProt, "chMemProt");
            this.cmListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator1,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator2,
            this.protectToolStripMenuItem});
            this.cmListView.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmListView, "cmListView");
            this.cmListView.Opening += new System.ComponentModel.CancelEventHandler(this.cmListView_Opening);
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.cmUndo_Click);
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            resources.ApplyResources(this.redoToolStripMenuItem, "redoToolStripMenuItem");
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.cmRedo_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.cmCopyRow_Click);
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.cmPasteRow_Click);
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.cmDeleteRow_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.protectToolStripMenuItem.Name = "protectToolStripMenuItem";
            resources.ApplyResources(this.protectToolStripMenuItem, "protectToolStripMenuItem");
            this.protectToolStripMenuItem.Click += new System.EventHandler(this.tuningMemoryProtectRow_Click);
            this.pnlChannelTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.pnlChannelTable.Controls.Add(this.lvwChannelTable);
            resources.ApplyResources(this.pnlChannelTable, "pnlChannelTable");
            this.pnlChannelTable.Name = "pnlChannelTable";
            this.lvwChannelTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwChannelTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chChaTabNumber,
            this.chChaTabChaName,
            this.chChaTabPicCarr,
            this.chChaTabCentFreq,
            this.chChaTabChaBW});
            this.lvwChannelTable.ContentChanged = false;
            this.lvwChannelTable.ContextMenuStrip = this.cmListView;
            resources.ApplyResources(this.lvwChannelTable, "lvwChannelTable");
            this.lvwChannelTable.FitToPage = false;
            this.lvwChannelTable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lvwChannelTable.FullRowSelect = true;
            this.lvwChannelTable.GridLines = true;
            this.lvwChannelTable.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwChannelTable.HideSelection = false;
            this.lvwChannelTable.LineAfter = -1;
            this.lvwChannelTable.LineBefore = -1;
            this.lvwChannelTable.Name = "lvwChannelTable";
            this.lvwChannelTable.Title = " ";
            this.lvwChannelTable.UseCompatibleStateImageBehavior = false;
            this.lvwChannelTable.View = System.Windows.Forms.View.Details;
            this.lvwChannelTable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvwChannelTable_MouseDown);
            this.lvwChannelTable.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvwGeneral_MouseMove);
            this.lvwChannelTable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvwChannelTable_MouseUp);
            resources.ApplyResources(this.chChaTabNumber, "chChaTabNumber");
            resources.ApplyResources(this.chChaTabChaName, "chChaTabChaName");
            resources.ApplyResources(this.chChaTabPicCarr, "chChaTabPicCarr");
            resources.ApplyResources(this.chChaTabCentFreq, "chChaTabCentFreq");
            resources.ApplyResources(this.chChaTabChaBW, "chChaTabChaBW");
            this.pnlDataLogViewer.BackColor = System.Drawing.Color.White;
            this.pnlDataLogViewer.Controls.Add(this.lvwDataLogViewer);
            resources.ApplyResources(this.pnlDataLogViewer, "pnlDataLogViewer");
            this.pnlDataLogViewer.Name = "pnlDataLogViewer";
            this.lvwDataLogViewer.BackColor = System.Drawing.Color.White;
            this.lvwDataLogViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwDataLogViewer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDataLog1,
            this.chDataLog2,
            this.chDataLog3,
            this.chDataLog4,
            this.chDataLog5,
            this.chDataLog6,
            this.chDataLog7,
            this.chDataLog8,
            this.chDataLog9,
            this.chDataLog10,
            this.chDataLog11,
            this.chDataLog12,
            this.chDataLog13,
            this.chDataLog14,
            this.chDataLog15,
            this.chDataLog16});
            resources.ApplyResources(this.lvwDataLogViewer, "lvwDataLogViewer");
            this.lvwDataLogViewer.FitToPage = false;
            this.lvwDataLogViewer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lvwDataLogViewer.GridLines = true;
            this.lvwDataLogViewer.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwDataLogViewer.MultiSelect = false;
            this.lvwDataLogViewer.Name = "lvwDataLogViewer";
            this.lvwDataLogViewer.Title = " ";
            this.lvwDataLogViewer.UseCompatibleStateImageBehavior = false;
            this.lvwDataLogViewer.View = System.Windows.Forms.View.Details;
            this.pnlSupervision.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.pnlSupervision.Controls.Add(this.tbcSupervision);
            resources.ApplyResources(this.pnlSupervision, "pnlSupervision");
            this.pnlSupervision.Name = "pnlSupervision";
            this.tbcSupervision.Controls.Add(this.tbpSupervisionControls);
            this.tbcSupervision.Controls.Add(this.tbpSupervisionLog);
            resources.ApplyResources(this.tbcSupervision, "tbcSupervision");
            this.tbcSupervision.Name = "tbcSupervision";
            this.tbcSupervision.SelectedIndex = 0;
            this.tbpSupervisionControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.tbpSupervisionControls.Controls.Add(this.splSviSettings);
            resources.ApplyResources(this.tbpSupervisionControls, "tbpSupervisionControls");
            this.tbpSupervisionControls.Name = "tbpSupervisionControls";
            this.tbpSupervisionControls.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.splSviSettings, "splSviSettings");
            this.splSviSettings.Name = "splSviSettings";
            this.splSviSettings.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.splSviSettings.Panel1.Controls.Add(this.splSviSettingsUpper);
            this.splSviSettings.Panel2.BackColor = System.Drawing.Color.White;
            this.splSviSettings.Panel2.Controls.Add(this.splSviSettingsLower);
            this.splSviSettings.TabStop = false;
            resources.ApplyResources(this.splSviSettingsUpper, "splSviSettingsUpper");
            this.splSviSettingsUpper.Controls.Add(this.pnlSviTuningFrom, 0, 0);
            this.splSviSettingsUpper.Controls.Add(this.pnlSviTunedTo, 0, 1);
            this.splSviSettingsUpper.Name = "splSviSettingsUpper";
            resources.ApplyResources(this.pnlSviTuningFrom, "pnlSviTuningFrom");
            this.pnlSviTuningFrom.Controls.Add(this.btSviOpenRemoteCont, 1, 1);
            this.pnlSviTuningFrom.Controls.Add(this.rbSviFrequChosen, 0, 1);
            this.pnlSviTuningFrom.Controls.Add(this.btSviOpenTuningMem, 1, 0);
            this.pnlSviTuningFrom.Controls.Add(this.rbSviTuningMemChosen, 0, 0);
            this.pnlSviTuningFrom.Name = "pnlSviTuningFrom";
            resources.ApplyResources(this.btSviOpenRemoteCont, "btSviOpenRemoteCont");
            this.btSviOpenRemoteCont.BackColor = System.Drawing.Color.White;
            this.btSviOpenRemoteCont.Name = "btSviOpenRemoteCont";
            this.btSviOpenRemoteCont.UseVisualStyleBackColor = false;
            this.btSviOpenRemoteCont.Click += new System.EventHandler(this.btSviOpenRemoteCont_Click);
            resources.ApplyResources(this.rbSviFrequChosen, "rbSviFrequChosen");
            this.rbSviFrequChosen.Name = "rbSviFrequChosen";
            this.rbSviFrequChosen.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.btSviOpenTuningMem, "btSviOpenTuningMem");
            this.btSviOpenTuningMem.BackColor = System.Drawing.Color.White;
            this.btSviOpenTuningMem.Name = "btSviOpenTuningMem";
            this.btSviOpenTuningMem.UseVisualStyleBackColor = false;
            this.btSviOpenTuningMem.Click += new System.EventHandler(this.btSviOpenTuningMem_Click);
            resources.ApplyResources(this.rbSviTuningMemChosen, "rbSviTuningMemChosen");
            this.rbSviTuningMemChosen.Checked = true;
            this.rbSviTuningMemChosen.Name = "rbSviTuningMemChosen";
            this.rbSviTuningMemChosen.TabStop = true;
            this.rbSviTuningMemChosen.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.splSviSettingsLower, "splSviSettingsLower");
            this.splSviSettingsLower.Name = "splSviSettingsLower";
            this.splSviSettingsLower.Panel1.Controls.Add(this.pnlSviLimits);
            this.splSviSettingsLower.Panel2.Controls.Add(this.pnlSviGeneral);
            this.splSviSettingsLower.TabStop = false;
            resources.ApplyResources(this.pnlSviLimits, "pnlSviLimits");
            this.pnlSviLimits.Controls.Add(this.lblSviMeasVal3, 0, 3);
            this.pnlSviLimits.Controls.Add(this.chbSviMeasVal4Diff, 3, 4);
            this.pnlSviLimits.Controls.Add(this.lblSviDifferenceValue, 3, 0);
            this.pnlSviLimits.Controls.Add(this.chbSviMeasVal3Diff, 3, 3);
            this.pnlSviLimits.Controls.Add(this.lblSviMeasVal2, 0, 2);
            this.pnlSviLimits.Controls.Add(this.chbSviMeasVal2Diff, 3, 2);
            this.pnlSviLimits.Controls.Add(this.lblSviMeasVal1, 0, 1);
            this.pnlSviLimits.Controls.Add(this.chbSviMeasVal1Diff, 3, 1);
            this.pnlSviLimits.Controls.Add(this.lblSviMeasVal4, 0, 4);
            this.pnlSviLimits.Controls.Add(this.lblSviFallingEdge, 1, 0);
            this.pnlSviLimits.Controls.Add(this.txtSviMeasVal1FallEdge, 1, 1);
            this.pnlSviLimits.Controls.Add(this.txtSviMeasVal2RisEdge, 2, 2);
            this.pnlSviLimits.Controls.Add(this.txtSviMeasVal3RisEdge, 2, 3);
            this.pnlSviLimits.Controls.Add(this.txtSviMeasVal4FallEdge, 1, 4);
            this.pnlSviLimits.Controls.Add(this.txtSviMeasVal2FallEdge, 1, 2);
            this.pnlSviLimits.Controls.Add(this.txtSviMeasVal3FallEdge, 1, 3);
            this.pnlSviLimits.Controls.Add(this.lblSviRisingEdge, 2, 0);
            this.pnlSviLimits.Controls.Add(this.txtSviMeasVal1RisEdge, 2, 1);
            this.pnlSviLimits.Controls.Add(this.txtSviMeasVal4RisEdge, 2, 4);
            this.pnlSviLimits.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.pnlSviLimits.Name = "pnlSviLimits";
            resources.ApplyResources(this.lblSviMeasVal3, "lblSviMeasVal3");
            this.lblSviMeasVal3.Name = "lblSviMeasVal3";
            resources.ApplyResources(this.chbSviMeasVal4Diff, "chbSviMeasVal4Diff");
            this.chbSviMeasVal4Diff.Name = "chbSviMeasVal4Diff";
            this.chbSviMeasVal4Diff.UseVisualStyleBackColor = true;
            this.chbSviMeasVal4Diff.CheckedChanged += new System.EventHandler(this.chbSviMeasVal4Diff_CheckedChanged);
            resources.ApplyResources(this.lblSviDifferenceValue, "lblSviDifferenceValue");
            this.lblSviDifferenceValue.Name = "lblSviDifferenceValue";
            this.toolTip1.SetToolTip(this.lblSviDifferenceValue, resources.GetString("lblSviDifferenceValue.ToolTip"));
            resources.ApplyResources(this.chbSviMeasVal3Diff, "chbSviMeasVal3Diff");
            this.chbSviMeasVal3Diff.Name = "chbSviMeasVal3Diff";
            this.chbSviMeasVal3Diff.UseVisualStyleBackColor = true;
            this.chbSviMeasVal3Diff.CheckedChanged += new System.EventHandler(this.chbSviMeasVal3Diff_CheckedChanged);
            resources.ApplyResources(this.lblSviMeasVal2, "lblSviMeasVal2");
            this.lblSviMeasVal2.Name = "lblSviMeasVal2";
            resources.ApplyResources(this.chbSviMeasVal2Diff, "chbSviMeasVal2Diff");
            this.chbSviMeasVal2Diff.Name = "chbSviMeasVal2Diff";
            this.chbSviMeasVal2Diff.UseVisualStyleBackColor = true;
            this.chbSviMeasVal2Diff.CheckedChanged += new System.EventHandler(this.chbSviMeasVal2Diff_CheckedChanged);
            resources.ApplyResources(this.lblSviMeasVal1, "lblSviMeasVal1");
            this.lblSviMeasVal1.Name = "lblSviMeasVal1";
            resources.ApplyResources(this.chbSviMeasVal1Diff, "chbSviMeasVal1Diff");
            this.chbSviMeasVal1Diff.Name = "chbSviMeasVal1Diff";
            this.chbSviMeasVal1Diff.UseVisualStyleBackColor = true;
            this.chbSviMeasVal1Diff.CheckedChanged += new System.EventHandler(this.chbSviMeasVal1Diff_CheckedChanged);
            resources.ApplyResources(this.lblSviMeasVal4, "lblSviMeasVal4");
            this.lblSviMeasVal4.Name = "lblSviMeasVal4";
            resources.ApplyResources(this.lblSviFallingEdge, "lblSviFallingEdge");
            this.lblSviFallingEdge.Name = "lblSviFallingEdge";
            resources.ApplyResources(this.txtSviMeasVal1FallEdge, "txtSviMeasVal1FallEdge");
            this.txtSviMeasVal1FallEdge.Name = "txtSviMeasVal1FallEdge";
            this.txtSviMeasVal1FallEdge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSviMeasVal1FallEdge_KeyDown);
            this.txtSviMeasVal1FallEdge.Validating += new System.ComponentModel.CancelEventHandler(this.txtSviMeasVal1FallEdge_Validating);
            resources.ApplyResources(this.txtSviMeasVal2RisEdge, "txtSviMeasVal2RisEdge");
            this.txtSviMeasVal2RisEdge.Name = "txtSviMeasVal2RisEdge";
            this.txtSviMeasVal2RisEdge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSviMeasVal2RisEdge_KeyDown);
            this.txtSviMeasVal2RisEdge.Validating += new System.ComponentModel.CancelEventHandler(this.txtSviMeasVal2RisEdge_Validating);
            resources.ApplyResources(this.txtSviMeasVal3RisEdge, "txtSviMeasVal3RisEdge");
            this.txtSviMeasVal3RisEdge.Name = "txtSviMeasVal3RisEdge";
            this.txtSviMeasVal3RisEdge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSviMeasVal3RisEdge_KeyDown);
            this.txtSviMeasVal3RisEdge.Validating += new System.ComponentModel.CancelEventHandler(this.txtSviMeasVal3RisEdge_Validating);
            resources.ApplyResources(this.txtSviMeasVal4FallEdge, "txtSviMeasVal4FallEdge");
            this.txtSviMeasVal4FallEdge.Name = "txtSviMeasVal4FallEdge";
            this.txtSviMeasVal4FallEdge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSviMeasVal4FallEdge_KeyDown);
            this.txtSviMeasVal4FallEdge.Validating += new System.ComponentModel.CancelEventHandler(this.txtSviMeasVal4FallEdge_Validating);
            resources.ApplyResources(this.txtSviMeasVal2FallEdge, "txtSviMeasVal2FallEdge");
            this.txtSviMeasVal2FallEdge.Name = "txtSviMeasVal2FallEdge";
            this.txtSviMeasVal2FallEdge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSviMeasVal2FallEdge_KeyDown);
            this.txtSviMeasVal2FallEdge.Validating += new System.ComponentModel.CancelEventHandler(this.txtSviMeasVal2FallEdge_Validating);
            resources.ApplyResources(this.txtSviMeasVal3FallEdge, "txtSviMeasVal3FallEdge");
            this.txtSviMeasVal3FallEdge.Name = "txtSviMeasVal3FallEdge";
            this.txtSviMeasVal3FallEdge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSviMeasVal3FallEdge_KeyDown);
            this.txtSviMeasVal3FallEdge.Validating += new System.ComponentModel.CancelEventHandler(this.txtSviMeasVal3FallEdge_Validating);
            resources.ApplyResources(this.lblSviRisingEdge, "lblSviRisingEdge");
            this.lblSviRisingEdge.Name = "lblSviRisingEdge";
            resources.ApplyResources(this.txtSviMeasVal1RisEdge, "txtSviMeasVal1RisEdge");
            this.txtSviMeasVal1RisEdge.Name = "txtSviMeasVal1RisEdge";
            this.txtSviMeasVal1RisEdge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSviMeasVal1RisEdge_KeyDown);
            this.txtSviMeasVal1RisEdge.Validating += new System.ComponentModel.CancelEventHandler(this.txtSviMeasVal1RisEdge_Validating);
            resources.ApplyResources(this.txtSviMeasVal4RisEdge, "txtSviMeasVal4RisEdge");
            this.txtSviMeasVal4RisEdge.Name = "txtSviMeasVal4RisEdge";
            this.txtSviMeasVal4RisEdge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSviMeasVal4RisEdge_KeyDown);
            this.txtSviMeasVal4RisEdge.Validating += new System.ComponentModel.CancelEventHandler(this.txtSviMeasVal4RisEdge_Validating);
            resources.ApplyResources(this.pnlSviGeneral, "pnlSviGeneral");
            this.pnlSviGeneral.Controls.Add(this.chbSviSuperviseState, 0, 0);
            this.pnlSviGeneral.Controls.Add(this.chbSviSupervisePE, 0, 1);
            this.pnlSviGeneral.Controls.Add(this.pnlSviDuration, 0, 2);
            this.pnlSviGeneral.Controls.Add(this.pnlSviStartStopShow, 0, 3);
            this.pnlSviGeneral.Name = "pnlSviGeneral";
            resources.ApplyResources(this.chbSviSuperviseState, "chbSviSuperviseState");
            this.chbSviSuperviseState.Name = "chbSviSuperviseState";
            this.chbSviSuperviseState.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.chbSviSupervisePE, "chbSviSupervisePE");
            this.chbSviSupervisePE.Name = "chbSviSupervisePE";
            this.chbSviSupervisePE.UseVisualStyleBackColor = true;
            this.chbSviSupervisePE.CheckedChanged += new System.EventHandler(this.chbSviSupervisePE_CheckedChanged);
            this.pnlSviDuration.Controls.Add(this.lblSviDuration);
            this.pnlSviDuration.Controls.Add(this.cbSviDurationTimeH);
            this.pnlSviDuration.Controls.Add(this.lblSviDurationTimeH);
            this.pnlSviDuration.Controls.Add(this.cbSviDurationTimeM);
            this.pnlSviDuration.Controls.Add(this.lblSviDurationTimeM);
            this.pnlSviDuration.Controls.Add(this.cbSviDurationTimeS);
            this.pnlSviDuration.Controls.Add(this.lblSviDurationTimeS);
            resources.ApplyResources(this.pnlSviDuration, "pnlSviDuration");
            this.pnlSviDuration.Name = "pnlSviDuration";
            resources.ApplyResources(this.lblSviDuration, "lblSviDuration");
            this.lblSviDuration.Name = "lblSviDuration";
            this.cbSviDurationTimeH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbSviDurationTimeH, "cbSviDurationTimeH");
            this.cbSviDurationTimeH.Items.AddRange(new object[] {
            resources.GetString("cbSviDurationTimeH.Items"),
            resources.GetString("cbSviDurationTimeH.Items1"),
            resources.GetString("cbSviDurationTimeH.Items2"),
            resources.GetString("cbSviDurationTimeH.Items3"),
            resources.GetString("cbSviDurationTimeH.Items4"),
            resources.GetString("cbSviDurationTimeH.Items5"),
            resources.GetString("cbSviDurationTimeH.Items6"),
            resources.GetString("cbSviDurationTimeH.Items7"),
            resources.GetString("cbSviDurationTimeH.Items8"),
            resources.GetString("cbSviDurationTimeH.Items9"),
            resources.GetString("cbSviDurationTimeH.Items10"),
            resources.GetString("cbSviDurationTimeH.Items11"),
            resources.GetString("cbSviDurationTimeH.Items12"),
            resources.GetString("cbSviDurationTimeH.Items13"),
            resources.GetString("cbSviDurationTimeH.Items14"),
            resources.GetString("cbSviDurationTimeH.Items15"),
            resources.GetString("cbSviDurationTimeH.Items16"),
            resources.GetString("cbSviDurationTimeH.Items17"),
            resources.GetString("cbSviDurationTimeH.Items18"),
            resources.GetString("cbSviDurationTimeH.Items19"),
            resources.GetString("cbSviDurationTimeH.Items20"),
            resources.GetString("cbSviDurationTimeH.Items21"),
            resources.GetString("cbSviDurationTimeH.Items22"),
            resources.GetString("cbSviDurationTimeH.Items23")});
            this.cbSviDurationTimeH.Name = "cbSviDurationTimeH";
            this.cbSviDurationTimeH.SelectedIndexChanged += new System.EventHandler(this.cbSviDurationTimeH_SelectedIndexChanged);
            this.cbSviDurationTimeH.TextUpdate += new System.EventHandler(this.cbSviDurationTimeH_TextUpdate);
            resources.ApplyResources(this.lblSviDurationTimeH, "lblSviDurationTimeH");
            this.lblSviDurationTimeH.Name = "lblSviDurationTimeH";
            this.cbSviDurationTimeM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbSviDurationTimeM, "cbSviDurationTimeM");
            this.cbSviDurationTimeM.Items.AddRange(new object[] {
            resources.GetString("cbSviDurationTimeM.Items"),
            resources.GetString("cbSviDurationTimeM.Items1"),
            resources.GetString("cbSviDurationTimeM.Items2"),
            resources.GetString("cbSviDurationTimeM.Items3"),
            resources.GetString("cbSviDurationTimeM.Items4"),
            resources.GetString("cbSviDurationTimeM.Items5"),
            resources.GetString("cbSviDurationTimeM.Items6"),
            resources.GetString("cbSviDurationTimeM.Items7"),
            resources.GetString("cbSviDurationTimeM.Items8"),
            resources.GetString("cbSviDurationTimeM.Items9"),
            resources.GetString("cbSviDurationTimeM.Items10"),
            resources.GetString("cbSviDurationTimeM.Items11"),
            resources.GetString("cbSviDurationTimeM.Items12"),
            resources.GetString("cbSviDurationTimeM.Items13"),
            resources.GetString("cbSviDurationTimeM.Items14"),
            resources.GetString("cbSviDurationTimeM.Items15"),
            resources.GetString("cbSviDurationTimeM.Items16"),
            resources.GetString("cbSviDurationTimeM.Items17"),
            resources.GetString("cbSviDurationTimeM.Items18"),
            resources.GetString("cbSviDurationTimeM.Items19"),
            resources.GetString("cbSviDurationTimeM.Items20"),
            resources.GetString("cbSviDurationTimeM.Items21"),
            resources.GetString("cbSviDurationTimeM.Items22"),
            resources.GetString("cbSviDurationTimeM.Items23"),
            resources.GetString("cbSviDurationTimeM.Items24"),
            resources.GetString("cbSviDurationTimeM.Items25"),
            resources.GetString("cbSviDurationTimeM.Items26"),
            resources.GetString("cbSviDurationTimeM.Items27"),
            resources.GetString("cbSviDurationTimeM.Items28"),
            resources.GetString("cbSviDurationTimeM.Items29"),
            resources.GetString("cbSviDurationTimeM.Items30"),
            resources.GetString("cbSviDurationTimeM.Items31"),
            resources.GetString("cbSviDurationTimeM.Items32"),
            resources.GetString("cbSviDurationTimeM.Items33"),
            resources.GetString("cbSviDurationTimeM.Items34"),
            resources.GetString("cbSviDurationTimeM.Items35"),
            resources.GetString("cbSviDurationTimeM.Items36"),
            resources.GetString("cbSviDurationTimeM.Items37"),
            resources.GetString("cbSviDurationTimeM.Items38"),
            resources.GetString("cbSviDurationTimeM.Items39"),
            resources.GetString("cbSviDurationTimeM.Items40"),
            resources.GetString("cbSviDurationTimeM.Items41"),
            resources.GetString("cbSviDurationTimeM.Items42"),
            resources.GetString("cbSviDurationTimeM.Items43"),
            resources.GetString("cbSviDurationTimeM.Items44"),
            resources.GetString("cbSviDurationTimeM.Items45"),
            resources.GetString("cbSviDurationTimeM.Items46"),
            resources.GetString("cbSviDurationTimeM.Items47"),
            resources.GetString("cbSviDurationTimeM.Items48"),
            resources.GetString("cbSviDurationTimeM.Items49"),
            resources.GetString("cbSviDurationTimeM.Items50"),
            resources.GetString("cbSviDurationTimeM.Items51"),
            resources.GetString("cbSviDurationTimeM.Items52"),
            resources.GetString("cbSviDurationTimeM.Items53"),
            resources.GetString("cbSviDurationTimeM.Items54"),
            resources.GetString("cbSviDurationTimeM.Items55"),
            resources.GetString("cbSviDurationTimeM.Items56"),
            resources.GetString("cbSviDurationTimeM.Items57"),
            resources.GetString("cbSviDurationTimeM.Items58"),
            resources.GetString("cbSviDurationTimeM.Items59")});
            this.cbSviDurationTimeM.Name = "cbSviDurationTimeM";
            this.cbSviDurationTimeM.SelectedIndexChanged += new System.EventHandler(this.cbSviDurationTimeM_SelectedIndexChanged);
            this.cbSviDurationTimeM.TextUpdate += new System.EventHandler(this.cbSviDurationTimeM_TextUpdate);
            resources.ApplyResources(this.lblSviDurationTimeM, "lblSviDurationTimeM");
            this.lblSviDurationTimeM.Name = "lblSviDurationTimeM";
            this.cbSviDurationTimeS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.cbSviDurationTimeS, "cbSviDurationTimeS");
            this.cbSviDurationTimeS.Items.AddRange(new object[] {
            resources.GetString("cbSviDurationTimeS.Items"),
            resources.GetString("cbSviDurationTimeS.Items1"),
            resources.GetString("cbSviDurationTimeS.Items2"),
            resources.GetString("cbSviDurationTimeS.Items3"),
            resources.GetString("cbSviDurationTimeS.Items4"),
            resources.GetString("cbSviDurationTimeS.Items5"),
            resources.GetString("cbSviDurationTimeS.Items6"),
            resources.GetString("cbSviDurationTimeS.Items7"),
            resources.GetString("cbSviDurationTimeS.Items8"),
            resources.GetString("cbSviDurationTimeS.Items9"),
            resources.GetString("cbSviDurationTimeS.Items10"),
            resources.GetString("cbSviDurationTimeS.Items11"),
            resources.GetString("cbSviDurationTimeS.Items12"),
            resources.GetString("cbSviDurationTimeS.Items13"),
            resources.GetString("cbSviDurationTimeS.Items14"),
            resources.GetString("cbSviDurationTimeS.Items15"),
            resources.GetString("cbSviDurationTimeS.Items16"),
            resources.GetString("cbSviDurationTimeS.Items17"),
            resources.GetString("cbSviDurationTimeS.Items18"),
            resources.GetString("cbSviDurationTimeS.Items19"),
            resources.GetString("cbSviDurationTimeS.Items20"),
            resources.GetString("cbSviDurationTimeS.Items21"),
            resources.GetString("cbSviDurationTimeS.Items22"),
            resources.GetString("cbSviDurationTimeS.Items23"),
            resources.GetString("cbSviDurationTimeS.Items24"),
            resources.GetString("cbSviDurationTimeS.Items25"),
            resources.GetString("cbSviDurationTimeS.Items26"),
            resources.GetString("cbSviDurationTimeS.Items27"),
            resources.GetString("cbSviDurationTimeS.Items28"),
            resources.GetString("cbSviDurationTimeS.Items29"),
            resources.GetString("cbSviDurationTimeS.Items30"),
            resources.GetString("cbSviDurationTimeS.Items31"),
            resources.GetString("cbSviDurationTimeS.Items32"),
            resources.GetString("cbSviDurationTimeS.Items33"),
            resources.GetString("cbSviDurationTimeS.Items34"),
            resources.GetString("cbSviDurationTimeS.Items35"),
            resources.GetString("cbSviDurationTimeS.Items36"),
            resources.GetString("cbSviDurationTimeS.Items37"),
            resources.GetString("cbSviDurationTimeS.Items38"),
            resources.GetString("cbSviDurationTimeS.Items39"),
            resources.GetString("cbSviDurationTimeS.Items40"),
            resources.GetString("cbSviDurationTimeS.Items41"),
            resources.GetString("cbSviDurationTimeS.Items42"),
            resources.GetString("cbSviDurationTimeS.Items43"),
            resources.GetString("cbSviDurationTimeS.Items44"),
            resources.GetString("cbSviDurationTimeS.Items45"),
            resources.GetString("cbSviDurationTimeS.Items46"),
            resources.GetString("cbSviDurationTimeS.Items47"),
            resources.GetString("cbSviDurationTimeS.Items48"),
            resources.GetString("cbSviDurationTimeS.Items49"),
            resources.GetString("cbSviDurationTimeS.Items50"),
            resources.GetString("cbSviDurationTimeS.Items51"),
            resources.GetString("cbSviDurationTimeS.Items52"),
            resources.GetString("cbSviDurationTimeS.Items53"),
            resources.GetString("cbSviDurationTimeS.Items54"),
            resources.GetString("cbSviDurationTimeS.Items55"),
            resources.GetString("cbSviDurationTimeS.Items56"),
            resources.GetString("cbSviDurationTimeS.Items57"),
            resources.GetString("cbSviDurationTimeS.Items58"),
            resources.GetString("cbSviDurationTimeS.Items59")});
            this.cbSviDurationTimeS.Name = "cbSviDurationTimeS";
            this.cbSviDurationTimeS.SelectedIndexChanged += new System.EventHandler(this.cbSviDurationTimeS_SelectedIndexChanged);
            this.cbSviDurationTimeS.TextUpdate += new System.EventHandler(this.cbSviDurationTimeS_TextUpdate);
            resources.ApplyResources(this.lblSviDurationTimeS, "lblSviDurationTimeS");
            this.lblSviDurationTimeS.Name = "lblSviDurationTimeS";
            this.pnlSviStartStopShow.Controls.Add(this.btSviSupervisionStart);
            this.pnlSviStartStopShow.Controls.Add(this.btSviSupervisionStop);
            this.pnlSviStartStopShow.Controls.Add(this.btSviSupervisionShow);
            resources.ApplyResources(this.pnlSviStartStopShow, "pnlSviStartStopShow");
            this.pnlSviStartStopShow.Name = "pnlSviStartStopShow";
            resources.ApplyResources(this.btSviSupervisionStart, "btSviSupervisionStart");
            this.btSviSupervisionStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btSviSupervisionStart.Name = "btSviSupervisionStart";
            this.btSviSupervisionStart.UseVisualStyleBackColor = false;
            this.btSviSupervisionStart.Click += new System.EventHandler(this.btSviSupervisionStart_Click);
            resources.ApplyResources(this.btSviSupervisionStop, "btSviSupervisionStop");
            this.btSviSupervisionStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btSviSupervisionStop.Name = "btSviSupervisionStop";
            this.btSviSupervisionStop.UseVisualStyleBackColor = false;
            this.btSviSupervisionStop.Click += new System.EventHandler(this.btSviSupervisionStop_Click);
            resources.ApplyResources(this.btSviSupervisionShow, "btSviSupervisionShow");
            this.btSviSupervisionShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btSviSupervisionShow.Name = "btSviSupervisionShow";
            this.btSviSupervisionShow.UseVisualStyleBackColor = false;
            this.btSviSupervisionShow.Click += new System.EventHandler(this.btSviSupervisionShow_Click);
            this.tbpSupervisionLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.tbpSupervisionLog.Controls.Add(this.pnlSupervisionLog);
            resources.ApplyResources(this.tbpSupervisionLog, "tbpSupervisionLog");
            this.tbpSupervisionLog.Name = "tbpSupervisionLog";
            this.tbpSupervisionLog.UseVisualStyleBackColor = true;
            this.pnlSupervisionLog.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlSupervisionLog, "pnlSupervisionLog");
            this.pnlSupervisionLog.Controls.Add(this.lvwReceivedTrapMessages, 0, 0);
            this.pnlSupervisionLog.Controls.Add(this.pnlSupervisionLogLower, 0, 1);
            this.pnlSupervisionLog.Name = "pnlSupervisionLog";
            this.lvwReceivedTrapMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSviTime,
            this.chSviOrigin,
            this.chSviType,
            this.chSviIndx,
            this.chSviName,
            this.chSviVal,
            this.chSviVal2,
            this.chSviVal3});
            resources.ApplyResources(this.lvwReceivedTrapMessages, "lvwReceivedTrapMessages");
            this.lvwReceivedTrapMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwReceivedTrapMessages.Name = "lvwReceivedTrapMessages";
            this.lvwReceivedTrapMessages.TabStop = false;
            this.lvwReceivedTrapMessages.UseCompatibleStateImageBehavior = false;
            this.lvwReceivedTrapMessages.View = System.Windows.Forms.View.Details;
            resources.ApplyResources(this.chSviTime, "chSviTime");
            resources.ApplyResources(this.chSviOrigin, "chSviOrigin");
            resources.ApplyResources(this.chSviType, "chSviType");
            resources.ApplyResources(this.chSviIndx, "chSviIndx");
            resources.ApplyResources(this.chSviName, "chSviName");
            resources.ApplyResources(this.chSviVal, "chSviVal");
            resources.ApplyResources(this.chSviVal2, "chSviVal2");
            this.pnlSupervisionLogLower.BackColor = System.Drawing.Color.White;
            this.pnlSupervisionLogLower.Controls.Add(this.btSviLogSupervisionClear);
            this.pnlSupervisionLogLower.Controls.Add(this.btSviLogSupervisionSave);
            this.pnlSupervisionLogLower.Controls.Add(this.btSviLogSupervisionStop);
            this.pnlSupervisionLogLower.Controls.Add(this.btSviLogSupervisionResetAMA);
            this.pnlSupervisionLogLower.Controls.Add(this.btSviLogSupervisionSettings);
            resources.ApplyResources(this.pnlSupervisionLogLower, "pnlSupervisionLogLower");
            this.pnlSupervisionLogLower.Name = "pnlSupervisionLogLower";
            resources.ApplyResources(this.btSviLogSupervisionClear, "btSviLogSupervisionClear");
            this.btSviLogSupervisionClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btSviLogSupervisionClear.Name = "btSviLogSupervisionClear";
            this.btSviLogSupervisionClear.UseVisualStyleBackColor = false;
            this.btSviLogSupervisionClear.Click += new System.EventHandler(this.btSviLogSupervisionClear_Click);
            resources.ApplyResources(this.btSviLogSupervisionSave, "btSviLogSupervisionSave");
            this.btSviLogSupervisionSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btSviLogSupervisionSave.Name = "btSviLogSupervisionSave";
            this.btSviLogSupervisionSave.UseVisualStyleBackColor = false;
            this.btSviLogSupervisionSave.Click += new System.EventHandler(this.btSviLogSupervisionSave_Click);
            resources.ApplyResources(this.btSviLogSupervisionStop, "btSviLogSupervisionStop");
            this.btSviLogSupervisionStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btSviLogSupervisionStop.Name = "btSviLogSupervisionStop";
            this.btSviLogSupervisionStop.UseVisualStyleBackColor = false;
            this.btSviLogSupervisionStop.Click += new System.EventHandler(this.btSviSupervisionStop_Click);
            resources.ApplyResources(this.btSviLogSupervisionResetAMA, "btSviLogSupervisionResetAMA");
            this.btSviLogSupervisionResetAMA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btSviLogSupervisionResetAMA.Name = "btSviLogSupervisionResetAMA";
            this.btSviLogSupervisionResetAMA.UseVisualStyleBackColor = false;
            this.btSviLogSupervisionResetAMA.Click += new System.EventHandler(this.btSviLogSupervisionResetAMA_Click);
            resources.ApplyResources(this.btSviLogSupervisionSettings, "btSviLogSupervisionSettings");
            this.btSviLogSupervisionSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btSviLogSupervisionSettings.Name = "btSviLogSupervisionSettings";
            this.btSviLogSupervisionSettings.UseVisualStyleBackColor = false;
            this.btSviLogSupervisionSettings.Click += new System.EventHandler(this.btSviLogSupervisionSettings_Click);
            resources.ApplyResources(this.pnlLongtermRecording, "pnlLongtermRecording");
            this.pnlLongtermRecording.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.pnlLongtermRecording.Controls.Add(this.tbcLongtermRecording);
            this.pnlLongtermRecording.Name = "pnlLongtermRecording";
            this.tbcLongtermRecording.Controls.Add(this.tbpLongtermRecControls);
            this.tbcLongtermRecording.Controls.Add(this.tbpLongtermRecLog1);
            this.tbcLongtermRecording.Controls.Add(this.tbpLongtermRecLog2);
            this.tbcLongtermRecording.Controls.Add(this.tbpLongtermRecLog3);
            this.tbcLongtermRecording.Controls.Add(this.tbpLongtermRecLog4);
            this.tbcLongtermRecording.Controls.Add(this.tbpLongtermRecLog5);
            resources.ApplyResources(this.tbcLongtermRecording, "tbcLongtermRecording");
            this.tbcLongtermRecording.Name = "tbcLongtermRecording";
            this.tbcLongtermRecording.SelectedIndex = 0;
            this.tbcLongtermRecording.Selected += new System.Windows.Forms.TabControlEventHandler(this.tbcLongtermRecording_Selected);
            this.tbpLongtermRecControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.tbpLongtermRecControls.Controls.Add(this.splRecSettings);
            resources.ApplyResources(this.tbpLongtermRecControls, "tbpLongtermRecControls");
            this.tbpLongtermRecControls.Name = "tbpLongtermRecControls";
            this.tbpLongtermRecControls.UseVisualStyleBackColor = true;
            this.splRecSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.splRecSettings, "splRecSettings");
            this.splRecSettings.Name = "splRecSettings";
            this.splRecSettings.Panel1.Controls.Add(this.splRecSettingsUpper);
            this.splRecSettings.Panel2.Controls.Add(this.gdvLtrRecallCheck);
            this.splRecSettings.TabStop = false;
            this.splRecSettingsUpper.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.splRecSettingsUpper, "splRecSettingsUpper");
            this.splRecSettingsUpper.Name = "splRecSettingsUpper";
            this.splRecSettingsUpper.Panel1.Controls.Add(this.pnlLtrRecalls);
            this.splRecSettingsUpper.Panel2.BackColor = System.Drawing.Color.White;
            this.splRecSettingsUpper.Panel2.Controls.Add(this.pnlLtrGeneral);
            this.splRecSettingsUpper.TabStop = false;
            this.pnlLtrRecalls.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlLtrRecalls, "pnlLtrRecalls");
            this.pnlLtrRecalls.Controls.Add(this.btLtrCheckRecall2, 2, 2);
            this.pnlLtrRecalls.Controls.Add(this.btLtrCheckRecall5, 2, 5);
            this.pnlLtrRecalls.Controls.Add(this.btLtrCheckRecall1, 2, 1);
            this.pnlLtrRecalls.Controls.Add(this.btLtrCheckRecall4, 2, 4);
            this.pnlLtrRecalls.Controls.Add(this.btLtrCheckRecall3, 2, 3);
            this.pnlLtrRecalls.Controls.Add(this.lblLtrRecallTitle, 1, 0);
            this.pnlLtrRecalls.Controls.Add(this.txtLtrRecallMeas2, 1, 2);
            this.pnlLtrRecalls.Controls.Add(this.txtLtrRecallMeas5, 1, 5);
            this.pnlLtrRecalls.Controls.Add(this.lblLtrMeas1, 0, 1);
            this.pnlLtrRecalls.Controls.Add(this.lblLtrMeas3, 0, 3);
            this.pnlLtrRecalls.Controls.Add(this.txtLtrRecallMeas4, 1, 4);
            this.pnlLtrRecalls.Controls.Add(this.lblLtrMeas2, 0, 2);
            this.pnlLtrRecalls.Controls.Add(this.txtLtrRecallMeas3, 1, 3);
            this.pnlLtrRecalls.Controls.Add(this.lblLtrMeas4, 0, 4);
            this.pnlLtrRecalls.Controls.Add(this.lblLtrMeas5, 0, 5);
            this.pnlLtrRecalls.Controls.Add(this.txtLtrRecallMeas1, 1, 1);
            this.pnlLtrRecalls.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.pnlLtrRecalls.Name = "pnlLtrRecalls";
            resources.ApplyResources(this.btLtrCheckRecall2, "btLtrCheckRecall2");
            this.btLtrCheckRecall2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btLtrCheckRecall2.Name = "btLtrCheckRecall2";
            this.btLtrCheckRecall2.UseVisualStyleBackColor = false;
            this.btLtrCheckRecall2.EnabledChanged += new System.EventHandler(this.btLtrCheckRecall_EnabledChanged);
            this.btLtrCheckRecall2.Click += new System.EventHandler(this.btLtrCheckRecall2_Click);
            resources.ApplyResources(this.btLtrCheckRecall5, "btLtrCheckRecall5");
            this.btLtrCheckRecall5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btLtrCheckRecall5.Name = "btLtrCheckRecall5";
            this.btLtrCheckRecall5.UseVisualStyleBackColor = false;
            this.btLtrCheckRecall5.EnabledChanged += new System.EventHandler(this.btLtrCheckRecall_EnabledChanged);
            this.btLtrCheckRecall5.Click += new System.EventHandler(this.btLtrCheckRecall5_Click);
            resources.ApplyResources(this.btLtrCheckRecall1, "btLtrCheckRecall1");
            this.btLtrCheckRecall1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btLtrCheckRecall1.Name = "btLtrCheckRecall1";
            this.btLtrCheckRecall1.UseVisualStyleBackColor = false;
            this.btLtrCheckRecall1.EnabledChanged += new System.EventHandler(this.btLtrCheckRecall_EnabledChanged);
            this.btLtrCheckRecall1.Click += new System.EventHandler(this.btLtrCheckRecall1_Click);
            resources.ApplyResources(this.btLtrCheckRecall4, "btLtrCheckRecall4");
            this.btLtrCheckRecall4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btLtrCheckRecall4.Name = "btLtrCheckRecall4";
            this.btLtrCheckRecall4.UseVisualStyleBackColor = false;
            this.btLtrCheckRecall4.EnabledChanged += new System.EventHandler(this.btLtrCheckRecall_EnabledChanged);
            this.btLtrCheckRecall4.Click += new System.EventHandler(this.btLtrCheckRecall4_Click);
            resources.ApplyResources(this.btLtrCheckRecall3, "btLtrCheckRecall3");
            this.btLtrCheckRecall3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btLtrCheckRecall3.Name = "btLtrCheckRecall3";
            this.btLtrCheckRecall3.UseVisualStyleBackColor = false;
            this.btLtrCheckRecall3.EnabledChanged += new System.EventHandler(this.btLtrCheckRecall_EnabledChanged);
            this.btLtrCheckRecall3.Click += new System.EventHandler(this.btLtrCheckRecall3_Click);
            resources.ApplyResources(this.lblLtrRecallTitle, "lblLtrRecallTitle");
            this.lblLtrRecallTitle.Name = "lblLtrRecallTitle";
            resources.ApplyResources(this.txtLtrRecallMeas2, "txtLtrRecallMeas2");
            this.txtLtrRecallMeas2.Name = "txtLtrRecallMeas2";
            this.txtLtrRecallMeas2.TextChanged += new System.EventHandler(this.txtLtrRecallMeas2_TextChanged);
            this.txtLtrRecallMeas2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLtrRecallMeas_KeyDown);
            resources.ApplyResources(this.txtLtrRecallMeas5, "txtLtrRecallMeas5");
            this.txtLtrRecallMeas5.Name = "txtLtrRecallMeas5";
            this.txtLtrRecallMeas5.TextChanged += new System.EventHandler(this.txtLtrRecallMeas5_TextChanged);
            this.txtLtrRecallMeas5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLtrRecallMeas_KeyDown);
            resources.ApplyResources(this.lblLtrMeas1, "lblLtrMeas1");
            this.lblLtrMeas1.Name = "lblLtrMeas1";
            resources.ApplyResources(this.lblLtrMeas3, "lblLtrMeas3");
            this.lblLtrMeas3.Name = "lblLtrMeas3";
            resources.ApplyResources(this.txtLtrRecallMeas4, "txtLtrRecallMeas4");
            this.txtLtrRecallMeas4.Name = "txtLtrRecallMeas4";
            this.txtLtrRecallMeas4.TextChanged += new System.EventHandler(this.txtLtrRecallMeas4_TextChanged);
            this.txtLtrRecallMeas4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLtrRecallMeas_KeyDown);
            resources.ApplyResources(this.lblLtrMeas2, "lblLtrMeas2");
            this.lblLtrMeas2.Name = "lblLtrMeas2";
            resources.ApplyResources(this.txtLtrRecallMeas3, "txtLtrRecallMeas3");
            this.txtLtrRecallMeas3.Name = "txtLtrRecallMeas3";
            this.txtLtrRecallMeas3.TextChanged += new System.EventHandler(this.txtLtrRecallMeas3_TextChanged);
            this.txtLtrRecallMeas3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLtrRecallMeas_KeyDown);
            resources.ApplyResources(this.lblLtrMeas4, "lblLtrMeas4");
            this.lblLtrMeas4.Name = "lblLtrMeas4";
            resources.ApplyResources(this.lblLtrMeas5, "lblLtrMeas5");
            this.lblLtrMeas5.Name = "lblLtrMeas5";
            resources.ApplyResources(this.txtLtrRecallMeas1, "txtLtrRecallMeas1");
            this.txtLtrRecallMeas1.Name = "txtLtrRecallMeas1";
            this.txtLtrRecallMeas1.TextChanged += new System.EventHandler(this.txtLtrRecallMeas1_TextChanged);
            this.txtLtrRecallMeas1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLtrRecallMeas_KeyDown);
            this.pnlLtrGeneral.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlLtrGeneral, "pnlLtrGeneral");
            this.pnlLtrGeneral.Controls.Add(this.pnlLtrInterval, 0, 0);
            this.pnlLtrGeneral.Controls.Add(this.pnlLtrDuration, 0, 1);
            this.pnlLtrGeneral.Controls.Add(this.pnlLtrSort, 0, 2);
            this.pnlLtrGeneral.Controls.Add(this.pnlLtrStartStopShow, 0, 3);
            this.pnlLtrGeneral.Name = "pnlLtrGeneral";
            this.pnlLtrInterval.BackColor = System.Drawing.Color.White;
            this.pnlLtrInterval.Controls.Add(this.lblLtrInterval);
            this.pnlLtrInterval.Controls.Add(this.nudLtrIntervalTimeH);
            this.pnlLtrInterval.Controls.Add(this.lblLtrIntervalTimeH);
            this.pnlLtrInterval.Controls.Add(this.nudLtrIntervalTimeM);
            this.pnlLtrInterval.Controls.Add(this.lblLtrIntervalTimeM);
            this.pnlLtrInterval.Controls.Add(this.nudLtrIntervalTimeS);
            this.pnlLtrInterval.Controls.Add(this.lblLtrIntervalTimeS);
            resources.ApplyResources(this.pnlLtrInterval, "pnlLtrInterval");
            this.pnlLtrInterval.Name = "pnlLtrInterval";
            resources.ApplyResources(this.lblLtrInterval, "lblLtrInterval");
            this.lblLtrInterval.Name = "lblLtrInterval";
            this.nudLtrIntervalTimeH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.nudLtrIntervalTimeH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.nudLtrIntervalTimeH, "nudLtrIntervalTimeH");
            this.nudLtrIntervalTimeH.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.nudLtrIntervalTimeH.Name = "nudLtrIntervalTimeH";
            this.nudLtrIntervalTimeH.ValueChanged += new System.EventHandler(this.nudLtrIntervalTimeH_ValueChanged);
            resources.ApplyResources(this.lblLtrIntervalTimeH, "lblLtrIntervalTimeH");
            this.lblLtrIntervalTimeH.Name = "lblLtrIntervalTimeH";
            this.nudLtrIntervalTimeM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.nudLtrIntervalTimeM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.nudLtrIntervalTimeM, "nudLtrIntervalTimeM");
            this.nudLtrIntervalTimeM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudLtrIntervalTimeM.Name = "nudLtrIntervalTimeM";
            this.nudLtrIntervalTimeM.ValueChanged += new System.EventHandler(this.nudLtrIntervalTimeM_ValueChanged);
            resources.ApplyResources(this.lblLtrIntervalTimeM, "lblLtrIntervalTimeM");
            this.lblLtrIntervalTimeM.Name = "lblLtrIntervalTimeM";
            this.nudLtrIntervalTimeS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.nudLtrIntervalTimeS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.nudLtrIntervalTimeS, "nudLtrIntervalTimeS");
            this.nudLtrIntervalTimeS.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudLtrIntervalTimeS.Name = "nudLtrIntervalTimeS";
            this.nudLtrIntervalTimeS.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudLtrIntervalTimeS.ValueChanged += new System.EventHandler(this.nudLtrIntervalTimeS_ValueChanged);
            resources.ApplyResources(this.lblLtrIntervalTimeS, "lblLtrIntervalTimeS");
            this.lblLtrIntervalTimeS.Name = "lblLtrIntervalTimeS";
            this.pnlLtrDuration.BackColor = System.Drawing.Color.White;
            this.pnlLtrDuration.Controls.Add(this.lblLtrDuration);
            this.pnlLtrDuration.Controls.Add(this.nudLtrDurationTimeD);
            this.pnlLtrDuration.Controls.Add(this.lblLtrDurationTimeD);
            this.pnlLtrDuration.Controls.Add(this.nudLtrDurationTimeH);
            this.pnlLtrDuration.Controls.Add(this.lblLtrDurationTimeH);
            resources.ApplyResources(this.pnlLtrDuration, "pnlLtrDuration");
            this.pnlLtrDuration.Name = "pnlLtrDuration";
            resources.ApplyResources(this.lblLtrDuration, "lblLtrDuration");
            this.lblLtrDuration.Name = "lblLtrDuration";
            this.nudLtrDurationTimeD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.nudLtrDurationTimeD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.nudLtrDurationTimeD, "nudLtrDurationTimeD");
            this.nudLtrDurationTimeD.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.nudLtrDurationTimeD.Name = "nudLtrDurationTimeD";
            this.nudLtrDurationTimeD.ValueChanged += new System.EventHandler(this.nudLtrDurationTimeD_ValueChanged);
            resources.ApplyResources(this.lblLtrDurationTimeD, "lblLtrDurationTimeD");
            this.lblLtrDurationTimeD.Name = "lblLtrDurationTimeD";
            this.nudLtrDurationTimeH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.nudLtrDurationTimeH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.nudLtrDurationTimeH, "nudLtrDurationTimeH");
            this.nudLtrDurationTimeH.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudLtrDurationTimeH.Name = "nudLtrDurationTimeH";
            this.nudLtrDurationTimeH.ValueChanged += new System.EventHandler(this.nudLtrDurationTimeH_ValueChanged);
            resources.ApplyResources(this.lblLtrDurationTimeH, "lblLtrDurationTimeH");
            this.lblLtrDurationTimeH.Name = "lblLtrDurationTimeH";
            this.pnlLtrSort.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlLtrSort, "pnlLtrSort");
            this.pnlLtrSort.Controls.Add(this.rbLtrMeasValChosen, 1, 1);
            this.pnlLtrSort.Controls.Add(this.lblLtrSortBy, 0, 0);
            this.pnlLtrSort.Controls.Add(this.rbLtrMeasNrChosen, 1, 0);
            this.pnlLtrSort.Name = "pnlLtrSort";
            resources.ApplyResources(this.rbLtrMeasValChosen, "rbLtrMeasValChosen");
            this.rbLtrMeasValChosen.Name = "rbLtrMeasValChosen";
            this.rbLtrMeasValChosen.TabStop = true;
            this.rbLtrMeasValChosen.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.lblLtrSortBy, "lblLtrSortBy");
            this.lblLtrSortBy.Name = "lblLtrSortBy";
            resources.ApplyResources(this.rbLtrMeasNrChosen, "rbLtrMeasNrChosen");
            this.rbLtrMeasNrChosen.Name = "rbLtrMeasNrChosen";
            this.rbLtrMeasNrChosen.TabStop = true;
            this.rbLtrMeasNrChosen.UseVisualStyleBackColor = true;
            this.pnlLtrStartStopShow.BackColor = System.Drawing.Color.White;
            this.pnlLtrStartStopShow.Controls.Add(this.btLtrRecordingStart);
            this.pnlLtrStartStopShow.Controls.Add(this.btLtrRecordingStop);
            this.pnlLtrStartStopShow.Controls.Add(this.btLtrRecordingShow);
            resources.ApplyResources(this.pnlLtrStartStopShow, "pnlLtrStartStopShow");
            this.pnlLtrStartStopShow.Name = "pnlLtrStartStopShow";
            resources.ApplyResources(this.btLtrRecordingStart, "btLtrRecordingStart");
            this.btLtrRecordingStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btLtrRecordingStart.Name = "btLtrRecordingStart";
            this.btLtrRecordingStart.UseVisualStyleBackColor = false;
            this.btLtrRecordingStart.Click += new System.EventHandler(this.btLtrRecordingStart_Click);
            resources.ApplyResources(this.btLtrRecordingStop, "btLtrRecordingStop");
            this.btLtrRecordingStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btLtrRecordingStop.Name = "btLtrRecordingStop";
            this.btLtrRecordingStop.UseVisualStyleBackColor = false;
            this.btLtrRecordingStop.Click += new System.EventHandler(this.btLtrRecordingStop_Click);
            resources.ApplyResources(this.btLtrRecordingShow, "btLtrRecordingShow");
            this.btLtrRecordingShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
            this.btLtrRecordingShow.Name = "btLtrRecordingShow";
            this.btLtrRecordingShow.UseVisualStyleBackColor = false;
            this.gdvLtrRecallCheck.AllowUserToAddRows = false;
            this.gdvLtrRecallCheck.AllowUserToDeleteRows = false;
            this.gdvLtrRecallCheck.AllowUserToResizeRows = false;
            this.gdvLtrRecallCheck.AutoGenerateColumns = false;
            this.gdvLtrRecallCheck.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gdvLtrRecallCheck.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gdvLtrRecallCheck.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        }
    }
}
