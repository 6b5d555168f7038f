/*
 * Rescales the main window's controls on each resize, with a compact layout for the Normal state
 * and a larger one for Maximized. The handler suspends layout on the main containers, then picks a
 * branch from WindowState and two fields, lastScaledWindowState and lastWindowStateMinimized. It
 * sets fonts, sizes, paddings, list column widths and chart-table row heights, then resumes layout
 * container by container. Most relative steps in one branch are undone by the other, so the layout
 * relies on the two states alternating. Minimizing only sets a flag, and the next restore clears
 * it without rescaling, so the controls keep the layout they had before. On every path a fixed set
 * of drop-downs is then widened and narrowed back before layout resumes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace solnelio.SNMPManager{
    public partial class frmMain
    {
        // The window state whose layout was last applied, so repeated Resize events in the same
        // state do not scale the controls again.
        private FormWindowState? lastScaledWindowState;
        /// <summary>
        /// Tells states apart only through WindowState and the two fields, never through the new
        /// size. All control changes happen between the Suspend calls at the top and the Resume
        /// calls at the end. The label layoutScaled joins the early exit of the Normal branch to
        /// that shared tail, so the resume part runs on every path.
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e)
        {           
            // Running offset for moving controls within a row. It is reset to 0 before each row,
            // so the first matching control moves by 0 and each later one moves by one step more
            // than the one before it.
            int sizeDefault;
            // Pauses the layout logic of every container touched below, so the many size, font and
            // padding changes do not each set off a relayout. Each Suspend here is matched by a
            // Resume at the end, and the BeginInit on pbLogo by an EndInit.
            splBackground.Panel1.SuspendLayout();
            splBackground.Panel2.SuspendLayout();
            splBackground.SuspendLayout();
            splUpper.Panel1.SuspendLayout();
            splUpper.Panel2.SuspendLayout();
            splUpper.SuspendLayout();
            pnlControls.SuspendLayout();
            pnlControlsBasic.SuspendLayout();
            pnlControlsUnicable.SuspendLayout();
            pnlControlsLNB.SuspendLayout();
            pnlControlsGeneral.SuspendLayout();
            splLower.Panel1.SuspendLayout();
            splLower.Panel2.SuspendLayout();
            splLower.SuspendLayout();
            pnlRemoteControl.SuspendLayout();
            ((ISupportInitialize)pbLogo).BeginInit();
            statusBar.SuspendLayout();
            menuStrip1.SuspendLayout();
            pnlBackground.SuspendLayout();
            pnlDataLogViewer.SuspendLayout();
            pnlSupervision.SuspendLayout();
            // The form itself is suspended last, and in the tail it is resumed last, after all its
            // children.
            this.SuspendLayout();
            // Minimizing changes no control. It only sets the flag that makes the next
            // non-minimized Resize take the clearing branch instead of a scaling one.
            if (WindowState == FormWindowState.Minimized)
            {
                lastWindowStateMinimized = true;
            }
            else
            {
                // The compact layout is applied only while the flag is clear. Right after a
                // restore from minimized the flag is still set, so this branch is skipped once and
                // the controls keep whatever scale they had.
                if ((WindowState == FormWindowState.Normal) && (lastWindowStateMinimized == false))
                {
                    // lastScaledWindowState starts as null, so the first Normal-state Resize falls
                    // through and scales. Later Resizes in the Normal state, such as dragging the
                    // window border, take this shortcut.
                    if (lastScaledWindowState == FormWindowState.Normal)
                    {
                        // The sizes stay scaled; only the agent list follows the panel's width.
                        lbxAgents.Width = pnlRemoteControl.Size.Width - lnkRefreshAgents.Size.Width - lnkRefreshAgents.Size.Width - lnkRefreshAgents.Padding.Right - lnkRefreshAgents.Padding.Left;
                        // Skipping the rest of the branch matters because many of its steps are
                        // relative. Repeating them would halve cbRange again, take more off the
                        // drop-down widths and move the row controls further left on every Resize.
                        goto layoutScaled;
                    }
                    // Recording Normal here is what lets later Normal-state Resizes take the
                    // shortcut above. The Maximized branch overwrites it, so the next return to
                    // Normal scales again.
                    lastScaledWindowState = FormWindowState.Normal;
                    lastWindowStateMinimized = false;
                    // Row heights are set to absolute values, so these steps give the same result
                    // however often they run, unlike the relative width and position changes
                    // further down.
                    pnlReceivedValuesUpperRow.Height = 19;

                    sizeDefault = 0;
                    // Only controls whose runtime type exactly equals lblAmaRange's are changed; a
                    // derived type or any other type is left alone. Their order in the Controls
                    // collection decides which one moves by which offset.
                    foreach (Control ctrl in pnlReceivedValuesUpperRow.Controls)
                    {
                        if (ctrl.GetType() == lblAmaRange.GetType())
                        {
                            // The two-argument Font constructor gives a regular style, so any bold
                            // or italic the control had is dropped at 8 points.
                            ctrl.Font = new System.Drawing.Font(ctrl.Font.Name, 8F);
                            // Each matching control moves left by sizeDefault before the offset
                            // grows by DEFAULTTRAPMESSAGEVALUELENGTH. So the first stays put, the
                            // second moves by one step and the third by two. The Maximized branch
                            // moves them right by the same amounts.
                            ctrl.Location = new System.Drawing.Point(ctrl.Location.X - sizeDefault, ctrl.Location.Y);
                            sizeDefault = sizeDefault + DEFAULTTRAPMESSAGEVALUELENGTH;
                        }
                    }

                    // This row's matching controls get a bold 16-point font; the Maximized branch
                    // uses 61 pixels with bold 20 points.
                    pnlReceivedValuesMiddleRow.Height = 37;

                    sizeDefault = 0;
                    foreach (Control ctrl in pnlReceivedValuesMiddleRow.Controls)
                    {
                        if (ctrl.GetType() == lblAmaRange.GetType())
                        {
                            ctrl.Font = new System.Drawing.Font(ctrl.Font.Name, 16F, FontStyle.Bold);
                            ctrl.Location = new System.Drawing.Point(ctrl.Location.X - sizeDefault, ctrl.Location.Y);
                            // With a fixed step of 80, controls move left by 0, 80, 160 and so on
                            // in collection order. The Maximized branch moves each right by the
                            // same amount, so alternating the two branches returns them to their
                            // places.
                            sizeDefault = sizeDefault + 80;
                        }
                    }

                    // The three lower rows only get their heights and fonts set; none of their
                    // controls is moved.
                    pnlReceivedValuesLowerRow1.Height = 19;
                    foreach (Control ctrl in pnlReceivedValuesLowerRow1.Controls)
                    {
                        if (ctrl.GetType() == lblAmaRange.GetType())
                        {
                            ctrl.Font = new System.Drawing.Font(ctrl.Font.Name, 8F);
                        }
                    }

                    pnlReceivedValuesLowerRow2.Height = 19;
                    foreach (Control ctrl in pnlReceivedValuesLowerRow2.Controls)
                    {
                        if (ctrl.GetType() == lblAmaRange.GetType())
                        {
                            ctrl.Font = new System.Drawing.Font(ctrl.Font.Name, 8F);
                        }
                    }

                    pnlReceivedValuesLowerRow3.Height = 19;
                    // These three controls are set by name, outside any row loop, so they change
                    // whatever their type.
                    lnkRefreshValues.Font = new System.Drawing.Font(lnkRefreshValues.Font.Name, 8F);
                    lblRefreshValuesEvery.Font = new System.Drawing.Font(lblRefreshValuesEvery.Font.Name, 8F);
                    lblAmaCurrentRemoteUser.Font = new System.Drawing.Font(lblAmaCurrentRemoteUser.Font.Name, 8F);

                    ComboBox choiceBox = new ComboBox();
                    // The loop variable casts every child of pnlControls to Panel, so a child that
                    // is not a Panel would throw InvalidCastException here. Only children of
                    // exactly pnlControlsGeneral's type are then searched.
                    foreach (Panel pnlCtrl in pnlControls.Controls)
                    {
                        //PANEL General 
                        if (pnlCtrl.GetType() == pnlControlsGeneral.GetType())
                        {
                            // Inside each such panel, drop-downs of cbRange's exact type and
                            // controls of lblAmaRange's exact type are scaled. The type checks
                            // reach every matching child of every matching panel, not only cbRange
                            // itself.
                            foreach (Control ctrl in pnlCtrl.Controls)
                            {
                                //ComboBox RANGE
                                if ((ctrl.GetType() == cbRange.GetType()))
                                {
                                    choiceBox = (ComboBox)ctrl;
                                    choiceBox.Font = new System.Drawing.Font(choiceBox.Font.Name, 8F);
                                    // Halving uses integer division, and the Maximized branch
                                    // doubles. So an even width such as 150 goes to 75 and back to
                                    // 150, while an odd one such as 151 comes back as 150.
                                    choiceBox.Size = new System.Drawing.Size(choiceBox.Size.Width / 2, choiceBox.Size.Height);
                                    choiceBox.Select(0, 0);
                                }
                                else if (ctrl.GetType() == lblAmaRange.GetType())
                                {
                                    ctrl.Font = new System.Drawing.Font(ctrl.Font.Name, 8F);
                                }
                            }
                        }
                    }

                    // Padding takes left, top, right and bottom in that order, so only a 5-pixel
                    // gap at the bottom is left under each of these three panels.
                    pnlControlsGeneral.Padding = new Padding(0, 0, 0, 5);
                    pnlControlsLNB.Padding = new Padding(0, 0, 0, 5);
                    pnlControlsUnicable.Padding = new Padding(0, 0, 0, 5);
                    txtFrequency.Font = new System.Drawing.Font(txtFrequency.Font.Name, 8F);
                    txtDiSEqCRecall.Font = new System.Drawing.Font(txtDiSEqCRecall.Font.Name, 8F);
                    btHome.Font = new System.Drawing.Font(btHome.Font.Name, 8F);
                    lblRecall.Font = new System.Drawing.Font(lblRecall.Font.Name, 8F);
                    txtRecall.Font = new System.Drawing.Font(txtRecall.Font.Name, 8F);
                    cbReceiverMode.Font = new System.Drawing.Font(cbReceiverMode.Font.Name, 8F);
                    // The width is reduced by a fixed amount, not by a factor. The three
                    // refresh-time drop-downs below get the same step.
                    cbReceiverMode.Size = new System.Drawing.Size(cbReceiverMode.Size.Width - MAXMISSEDVALUESINAROW, cbReceiverMode.Size.Height);
                    lblRefrValsTime.Font = new System.Drawing.Font(lblRefrValsTime.Font.Name, 8F);
                    lblRefrValsTimeH.Font = new System.Drawing.Font(lblRefrValsTimeH.Font.Name, 8F);
                    lblRefrValsTimeM.Font = new System.Drawing.Font(lblRefrValsTimeM.Font.Name, 8F);
                    lblRefrValsTimeS.Font = new System.Drawing.Font(lblRefrValsTimeS.Font.Name, 8F);
                    cbRefrValsTimeH.Font = new System.Drawing.Font(cbRefrValsTimeH.Font.Name, 8F);
                    cbRefrValsTimeH.Size = new System.Drawing.Size(cbRefrValsTimeH.Size.Width - MAXMISSEDVALUESINAROW, cbRefrValsTimeH.Size.Height);
                    cbRefrValsTimeM.Font = new System.Drawing.Font(cbRefrValsTimeM.Font.Name, 8F);
                    cbRefrValsTimeM.Size = new System.Drawing.Size(cbRefrValsTimeM.Size.Width - MAXMISSEDVALUESINAROW, cbRefrValsTimeM.Size.Height);
                    cbRefrValsTimeS.Font = new System.Drawing.Font(cbRefrValsTimeS.Font.Name, 8F);
                    cbRefrValsTimeS.Size = new System.Drawing.Size(cbRefrValsTimeS.Size.Width - MAXMISSEDVALUESINAROW, cbRefrValsTimeS.Size.Height);
                    // The agent list stays bold at 10 points, larger than the 8 points used
                    // elsewhere in this branch, because the three-argument constructor keeps
                    // FontStyle.Bold.
                    lbxAgents.Font = new System.Drawing.Font(lbxAgents.Font.Name, 10F, FontStyle.Bold);
                    lnkRefreshAgents.Font = new System.Drawing.Font(lnkRefreshAgents.Font.Name, 8F);
                    // The agent list width is the remote control panel's width minus twice the
                    // refresh link's width and its horizontal padding. For example, 400 − 60 − 60
                    // − 3 − 3 gives 274. The link's font is set first so that its new width is
                    // used. Only the width is set: setting the height the list box has rounded to
                    // its rows would make it shrink on every font change.
                    lbxAgents.Width = pnlRemoteControl.Size.Width - lnkRefreshAgents.Size.Width - lnkRefreshAgents.Size.Width - lnkRefreshAgents.Padding.Right - lnkRefreshAgents.Padding.Left;

                    // Setting the list's font does not reach items that already hold a font of
                    // their own, so each item is given a new 8-point font in the list's family.
                    lvwTuningMemory.Font = new System.Drawing.Font(lvwTuningMemory.Font.Name, 8F);
                    foreach (ListViewItem item in lvwTuningMemory.Items)
                    {
                        item.Font = new System.Drawing.Font(lvwTuningMemory.Font.Name, 8F);
                    }
                    foreach (ColumnHeader ctrlHeader in lvwTuningMemory.Columns)
                    {
                        // Each column is fitted to its longest item and then widened by 24 pixels.
                        ctrlHeader.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                        ctrlHeader.Width = ctrlHeader.Width + 24;
                    }
                    // Column 1 has the 24 pixels taken back, so it ends at its content width while
                    // the others keep the extra. This needs at least two columns, or the index
                    // throws ArgumentOutOfRangeException.
                    lvwTuningMemory.Columns[1].Width = lvwTuningMemory.Columns[1].Width - 24;
                    // HideControls is called only after the fonts and widths of this list are
                    // final.
                    lvwTuningMemory.HideControls();

                    lvwChannelTable.Font = new System.Drawing.Font(lvwChannelTable.Font.Name, 8F);
                    foreach (ListViewItem item in lvwChannelTable.Items)
                    {
                        item.Font = new System.Drawing.Font(lvwChannelTable.Font.Name, 8F);
                    }
                    foreach (ColumnHeader ctrlHeader in lvwChannelTable.Columns)
                    {
                        // Unlike the tuning memory, these columns are fitted to their header text
                        // rather than their items, and then widened by DEFAULTREPEATTIME.
                        ctrlHeader.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        ctrlHeader.Width = ctrlHeader.Width + DEFAULTREPEATTIME;
                    }
                    lvwChannelTable.HideControls();

                    lvwDataLogViewer.Font = new System.Drawing.Font(lvwDataLogViewer.Font.Name, 8F);
                    foreach (ListViewItem item in lvwDataLogViewer.Items)
                    {
                        item.Font = new System.Drawing.Font(lvwDataLogViewer.Font.Name, 8F);
                    }
                    foreach (ColumnHeader ctrlHeader in lvwDataLogViewer.Columns)
                    {
                        // The log viewer's columns are fitted to their items like the tuning
                        // memory's, but widened by DEFAULTREPEATTIME. No HideControls call follows
                        // for this list.
                        ctrlHeader.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                        ctrlHeader.Width = ctrlHeader.Width + DEFAULTREPEATTIME;
                    }

                    // Font is an ambient property in Windows Forms, so children of pnlSupervision
                    // that do not set their own font take this 8-point size.
                    pnlSupervision.Font = new System.Drawing.Font(pnlSupervision.Font.Name, 8F);

                    // The tuning-from panel loses all padding, while the panels below get 3 pixels
                    // on each side. The Maximized branch gives all of them
                    // DEFAULTTRAPMESSAGEVALUELENGTH instead.
                    pnlSviTuningFrom.Padding = new Padding(0, 0, 0, 0);
                    pnlSviTunedTo.Padding = new Padding(3, 3, 3, 3);
                    pnlSviTunedTo.Panel1.Padding = new Padding(3, 3, 3, 3);
                    pnlSviTunedTo.Panel2.Padding = new Padding(3, 3, 3, 3);
                    pnlSviLimits.Padding = new Padding(3, 3, 3, 3);
                    pnlSviGeneral.Padding = new Padding(0, 3, 0, 0);
                    // Margins are set by name on each edge control and measurement box; Margin
                    // uses the same Padding type, here 3 pixels on every side.
                    lblSviFallingEdge.Margin = new Padding(3, 3, 3, 3);
                    lblSviRisingEdge.Margin = new Padding(3, 3, 3, 3);
                    txtSviMeasVal1FallEdge.Margin = new Padding(3, 3, 3, 3);
                    txtSviMeasVal2FallEdge.Margin = new Padding(3, 3, 3, 3);
                    txtSviMeasVal3FallEdge.Margin = new Padding(3, 3, 3, 3);
                    txtSviMeasVal4FallEdge.Margin = new Padding(3, 3, 3, 3);
                    txtSviMeasVal1RisEdge.Margin = new Padding(3, 3, 3, 3);
                    txtSviMeasVal2RisEdge.Margin = new Padding(3, 3, 3, 3);
                    txtSviMeasVal3RisEdge.Margin = new Padding(3, 3, 3, 3);
                    txtSviMeasVal4RisEdge.Margin = new Padding(3, 3, 3, 3);

                    lblSviTableTitle.Font = new System.Drawing.Font(lblSviTableTitle.Font.Name, 8F);
                    // lblSviTableTitle is narrowed by 70 pixels and the tuned-values list is made
                    // 7 pixels shorter. The Maximized branch adds the same amounts back.
                    lblSviTableTitle.Size = new System.Drawing.Size(lblSviTableTitle.Size.Width - 70, lblSviTableTitle.Size.Height);
                    lvwSviTunedValues.Size = new System.Drawing.Size(lvwSviTunedValues.Size.Width, lvwSviTunedValues.Size.Height - 7);

                    // Every column but the last is fitted to its header and widened by 8 pixels.
                    // The last one is set to width 0, so it stays in the list but shows nothing.
                    foreach (ColumnHeader ctrlHeader in lvwSviTunedValues.Columns)
                    {
                        ctrlHeader.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        if(ctrlHeader.Index != lvwSviTunedValues.Columns.Count - 1)
                        {
                            ctrlHeader.Width = ctrlHeader.Width + 8;
                        }
                        else
                        {
                            // The index test compares against Count - 1, so in a list with a
                            // single column that column is the one set to 0.
                            ctrlHeader.Width = 0;
                        }
                    }
                    // Trap message columns get the same header fit plus 8 pixels in both states,
                    // and none of them is set to 0.
                    foreach (ColumnHeader ctrlHeader in lvwReceivedTrapMessages.Columns)
                    {
                        ctrlHeader.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        ctrlHeader.Width = ctrlHeader.Width + 8;
                    }
                    // Scrolling is turned off for the tuned-values list in both branches, so rows
                    // beyond its height cannot be reached through a scroll bar.
                    lvwSviTunedValues.Scrollable = false;

                    cbSviDurationTimeH.Font = new System.Drawing.Font(cbSviDurationTimeH.Font.Name, 8F);
                    // The duration drop-downs lose MAXMISSEDVALUESINAROW pixels here, and the
                    // Maximized branch adds the same amount back, so alternating the states leaves
                    // them unchanged.
                    cbSviDurationTimeH.Size = new System.Drawing.Size(cbSviDurationTimeH.Size.Width - MAXMISSEDVALUESINAROW, cbSviDurationTimeH.Size.Height);
                    cbSviDurationTimeM.Font = new System.Drawing.Font(cbSviDurationTimeM.Font.Name, 8F);
                    cbSviDurationTimeM.Size = new System.Drawing.Size(cbSviDurationTimeM.Size.Width - MAXMISSEDVALUESINAROW, cbSviDurationTimeM.Size.Height);
                    cbSviDurationTimeS.Font = new System.Drawing.Font(cbSviDurationTimeS.Font.Name, 8F);
                    cbSviDurationTimeS.Size = new System.Drawing.Size(cbSviDurationTimeS.Size.Width - MAXMISSEDVALUESINAROW, cbSviDurationTimeS.Size.Height);

                    // As with pnlSupervision, children of the recording panel that have no font of
                    // their own follow this size.
                    pnlLongtermRecording.Font = new System.Drawing.Font(pnlLongtermRecording.Font.Name, 8F);

                    // The two recording panels keep 3 pixels on three sides and 6 at the bottom.
                    pnlLtrRecalls.Padding = new Padding(3, 3, 3, 6);
                    pnlLtrGeneral.Padding = new Padding(3, 3, 3, 6);

                    pnlLtrMeas1Charts.Padding = new Padding(3, 3, 3, 3);
                    pnlLtrMeas2Charts.Padding = new Padding(3, 3, 3, 3);
                    pnlLtrMeas3Charts.Padding = new Padding(3, 3, 3, 3);
                    pnlLtrMeas4Charts.Padding = new Padding(3, 3, 3, 3);
                    pnlLtrMeas5Charts.Padding = new Padding(3, 3, 3, 3);

                    // Rows 0 and 1 are always set, but rows 2 to 6 only when their height is
                    // non-zero. So a row collapsed to 0 stays hidden, and a shown one takes the
                    // new size. Each chart table needs at least eight row styles, or the index
                    // throws.
                    pnlLtrMeas1Charts.RowStyles[0].Height = 60;
                    pnlLtrMeas1Charts.RowStyles[1].Height = 90;
                    if(pnlLtrMeas1Charts.RowStyles[2].Height != 0)
                    {
                        pnlLtrMeas1Charts.RowStyles[2].Height = 90;
                    }
                    if (pnlLtrMeas1Charts.RowStyles[3].Height != 0)
                    {
                        pnlLtrMeas1Charts.RowStyles[3].Height = 90;
                    }
                    if (pnlLtrMeas1Charts.RowStyles[4].Height != 0)
                    {
                        pnlLtrMeas1Charts.RowStyles[4].Height = 90;
                    }
                    if (pnlLtrMeas1Charts.RowStyles[5].Height != 0)
                    {
                        pnlLtrMeas1Charts.RowStyles[5].Height = 90;
                    }
                    if (pnlLtrMeas1Charts.RowStyles[6].Height != 0)
                    {
                        pnlLtrMeas1Charts.RowStyles[6].Height = 90;
                    }
                    // The eighth row is set to 5 pixels only in this branch; the Maximized branch
                    // leaves it at whatever it holds.
                    pnlLtrMeas1Charts.RowStyles[7].Height = 5;

                    // The second to fifth chart tables follow the same pattern. The first row gets
                    // 60, the second row and any non-zero row up to the seventh get 90, and the
                    // eighth gets 5.
                    pnlLtrMeas2Charts.RowStyles[0].Height = 60;
                    pnlLtrMeas2Charts.RowStyles[1].Height = 90;
                    if (pnlLtrMeas2Charts.RowStyles[2].Height != 0)
                    {
                        pnlLtrMeas2Charts.RowStyles[2].Height = 90;
                    }
                    if (pnlLtrMeas2Charts.RowStyles[3].Height != 0)
                    {
                        pnlLtrMeas2Charts.RowStyles[3].Height = 90;
                    }
                    if (pnlLtrMeas2Charts.RowStyles[4].Height != 0)
                    {
                        pnlLtrMeas2Charts.RowStyles[4].Height = 90;
                    }
                    if (pnlLtrMeas2Charts.RowStyles[5].Height != 0)
                    {
                        pnlLtrMeas2Charts.RowStyles[5].Height = 90;
                    }
                    if (pnlLtrMeas2Charts.RowStyles[6].Height != 0)
                    {
                        pnlLtrMeas2Charts.RowStyles[6].Height = 90;
                    }
                    pnlLtrMeas2Charts.RowStyles[7].Height = 5;

                    pnlLtrMeas3Charts.RowStyles[0].Height = 60;
                    pnlLtrMeas3Charts.RowStyles[1].Height = 90;
                    if (pnlLtrMeas3Charts.RowStyles[2].Height != 0)
                    {
                        pnlLtrMeas3Charts.RowStyles[2].Height = 90;
                    }
                    if (pnlLtrMeas3Charts.RowStyles[3].Height != 0)
                    {
                        pnlLtrMeas3Charts.RowStyles[3].Height = 90;
                    }
                    if (pnlLtrMeas3Charts.RowStyles[4].Height != 0)
                    {
                        pnlLtrMeas3Charts.RowStyles[4].Height = 90;
                    }
                    if (pnlLtrMeas3Charts.RowStyles[5].Height != 0)
                    {
                        pnlLtrMeas3Charts.RowStyles[5].Height = 90;
                    }
                    if (pnlLtrMeas3Charts.RowStyles[6].Height != 0)
                    {
                        pnlLtrMeas3Charts.RowStyles[6].Height = 90;
                    }
                    pnlLtrMeas3Charts.RowStyles[7].Height = 5;

                    pnlLtrMeas4Charts.RowStyles[0].Height = 60;
                    pnlLtrMeas4Charts.RowStyles[1].Height = 90;
                    if (pnlLtrMeas4Charts.RowStyles[2].Height != 0)
                    {
                        pnlLtrMeas4Charts.RowStyles[2].Height = 90;
                    }
                    if (pnlLtrMeas4Charts.RowStyles[3].Height != 0)
                    {
                        pnlLtrMeas4Charts.RowStyles[3].Height = 90;
                    }
                    if (pnlLtrMeas4Charts.RowStyles[4].Height != 0)
                    {
                        pnlLtrMeas4Charts.RowStyles[4].Height = 90;
                    }
                    if (pnlLtrMeas4Charts.RowStyles[5].Height != 0)
                    {
                        pnlLtrMeas4Charts.RowStyles[5].Height = 90;
                    }
                    if (pnlLtrMeas4Charts.RowStyles[6].Height != 0)
                    {
                        pnlLtrMeas4Charts.RowStyles[6].Height = 90;
                    }
                    pnlLtrMeas4Charts.RowStyles[7].Height = 5;

                    pnlLtrMeas5Charts.RowStyles[0].Height = 60;
                    pnlLtrMeas5Charts.RowStyles[1].Height = 90;
                    if (pnlLtrMeas5Charts.RowStyles[2].Height != 0)
                    {
                        pnlLtrMeas5Charts.RowStyles[2].Height = 90;
                    }
                    if (pnlLtrMeas5Charts.RowStyles[3].Height != 0)
                    {
                        pnlLtrMeas5Charts.RowStyles[3].Height = 90;
                    }
                    if (pnlLtrMeas5Charts.RowStyles[4].Height != 0)
                    {
                        pnlLtrMeas5Charts.RowStyles[4].Height = 90;
                    }
                    if (pnlLtrMeas5Charts.RowStyles[5].Height != 0)
                    {
                        pnlLtrMeas5Charts.RowStyles[5].Height = 90;
                    }
                    if (pnlLtrMeas5Charts.RowStyles[6].Height != 0)
                    {
                        pnlLtrMeas5Charts.RowStyles[6].Height = 90;
                    }
                    pnlLtrMeas5Charts.RowStyles[7].Height = 5;
                }
                else if ((WindowState == FormWindowState.Maximized) && (lastWindowStateMinimized == false))
                {
                    // Unlike the Normal branch, this one does not check lastScaledWindowState, so
                    // every Maximized Resize with the flag clear applies it in full. Storing
                    // Maximized here makes the next Normal Resize scale instead of taking the
                    // shortcut.
                    lastScaledWindowState = FormWindowState.Maximized;
                    lastWindowStateMinimized = false;

                    // The three value rows grow to heights of 31, 61 and 31, to match 12-point and
                    // bold 20-point fonts.
                    pnlReceivedValuesUpperRow.Height = 31;

                    sizeDefault = 0;
                    foreach (Control ctrl in pnlReceivedValuesUpperRow.Controls)
                    {
                        if (ctrl.GetType() == lblAmaRange.GetType())
                        {
                            ctrl.Font = new System.Drawing.Font(ctrl.Font.Name, 12F);
                            // Here the matching controls move right by the growing offset. This
                            // reverses the left shift of the Normal branch when they come in the
                            // same collection order.
                            ctrl.Location = new System.Drawing.Point(ctrl.Location.X + sizeDefault, ctrl.Location.Y);
                            sizeDefault = sizeDefault + DEFAULTTRAPMESSAGEVALUELENGTH;
                        }
                    }

                    pnlReceivedValuesMiddleRow.Height = 61;

                    sizeDefault = 0;
                    foreach (Control ctrl in pnlReceivedValuesMiddleRow.Controls)
                    {
                        if (ctrl.GetType() == lblAmaRange.GetType())
                        {
                            ctrl.Font = new System.Drawing.Font(ctrl.Font.Name, 20F, FontStyle.Bold);
                            ctrl.Location = new System.Drawing.Point(ctrl.Location.X + sizeDefault, ctrl.Location.Y);
                            // With the step of 80, the second matching control moves right by 80
                            // and the third by 160.
                            sizeDefault = sizeDefault + 80;
                        }
                    }

                    pnlReceivedValuesLowerRow1.Height = 31;

                    foreach (Control ctrl in pnlReceivedValuesLowerRow1.Controls)
                    {
                        if (ctrl.GetType() == lblAmaRange.GetType())
                        {
                            ctrl.Font = new System.Drawing.Font(ctrl.Font.Name, 12F);
                        }
                    }

                    pnlReceivedValuesLowerRow2.Height = 31;
                    foreach (Control ctrl in pnlReceivedValuesLowerRow2.Controls)
                    {
                        if (ctrl.GetType() == lblAmaRange.GetType())
                        {
                            ctrl.Font = new System.Drawing.Font(ctrl.Font.Name, 12F);
                        }
                    }

                    pnlReceivedValuesLowerRow3.Height = 31;
                    lnkRefreshValues.Font = new System.Drawing.Font(lnkRefreshValues.Font.Name, 12F);
                    lblRefreshValuesEvery.Font = new System.Drawing.Font(lblRefreshValuesEvery.Font.Name, 12F);                    
                    lblAmaCurrentRemoteUser.Font = new System.Drawing.Font(lblAmaCurrentRemoteUser.Font.Name, 12F);

                    ComboBox choiceBox = new ComboBox();
                    // Same search as in the Normal branch, with the same cast of each child of
                    // pnlControls to Panel.
                    foreach (Panel pnlCtrl in pnlControls.Controls)
                    {
                        //PANEL General 
                        if (pnlCtrl.GetType() == pnlControlsGeneral.GetType())
                        {
                            foreach (Control ctrl in pnlCtrl.Controls)
                            {
                                //ComboBox RANGE
                                if ((ctrl.GetType() == cbRange.GetType()))
                                {
                                    choiceBox = (ComboBox)ctrl;
                                    choiceBox.Font = new System.Drawing.Font(choiceBox.Font.Name, 12F);
                                    // Doubling undoes the halving done in the Normal branch, apart
                                    // from the pixel lost when that width was odd.
                                    choiceBox.Size = new System.Drawing.Size(choiceBox.Size.Width * 2, choiceBox.Size.Height);
                                    choiceBox.Select(0, 0);
                                }
                                else if (ctrl.GetType() == lblAmaRange.GetType())
                                {
                                    ctrl.Font = new System.Drawing.Font(ctrl.Font.Name, 12F);
                                }
                            }
                        }
                    }

                    // Only the bottom padding changes, to DEFAULTTRAPMESSAGEVALUELENGTH instead of
                    // 5.
                    pnlControlsGeneral.Padding = new Padding(0, 0, 0, DEFAULTTRAPMESSAGEVALUELENGTH);
                    pnlControlsLNB.Padding = new Padding(0, 0, 0, DEFAULTTRAPMESSAGEVALUELENGTH);
                    pnlControlsUnicable.Padding = new Padding(0, 0, 0, DEFAULTTRAPMESSAGEVALUELENGTH);

                    txtFrequency.Font = new System.Drawing.Font(txtFrequency.Font.Name, 12F);
                    txtDiSEqCRecall.Font = new System.Drawing.Font(txtDiSEqCRecall.Font.Name, 12F);
                    btHome.Font = new System.Drawing.Font(btHome.Font.Name, 12F);
                    lblRecall.Font = new System.Drawing.Font(lblRecall.Font.Name, 12F);
                    txtRecall.Font = new System.Drawing.Font(txtRecall.Font.Name, 12F);
                    cbReceiverMode.Font = new System.Drawing.Font(cbReceiverMode.Font.Name, 12F);
                    // These drop-downs were doubled in the loop above, so twice the width the
                    // Normal branch takes off after its halving comes back here.
                    cbReceiverMode.Size = new System.Drawing.Size(cbReceiverMode.Size.Width + 2 * MAXMISSEDVALUESINAROW, cbReceiverMode.Size.Height);
                    lblRefrValsTime.Font = new System.Drawing.Font(lblRefrValsTime.Font.Name, 12F);
                    lblRefrValsTimeH.Font = new System.Drawing.Font(lblRefrValsTimeH.Font.Name, 12F);
                    lblRefrValsTimeM.Font = new System.Drawing.Font(lblRefrValsTimeM.Font.Name, 12F);
                    lblRefrValsTimeS.Font = new System.Drawing.Font(lblRefrValsTimeS.Font.Name, 12F);
                    cbRefrValsTimeH.Font = new System.Drawing.Font(cbRefrValsTimeH.Font.Name, 12F);
                    cbRefrValsTimeH.Size = new System.Drawing.Size(cbRefrValsTimeH.Size.Width + 2 * MAXMISSEDVALUESINAROW, cbRefrValsTimeH.Size.Height);
                    cbRefrValsTimeM.Font = new System.Drawing.Font(cbRefrValsTimeM.Font.Name, 12F);
                    cbRefrValsTimeM.Size = new System.Drawing.Size(cbRefrValsTimeM.Size.Width + 2 * MAXMISSEDVALUESINAROW, cbRefrValsTimeM.Size.Height);
                    cbRefrValsTimeS.Font = new System.Drawing.Font(cbRefrValsTimeS.Font.Name, 12F);
                    cbRefrValsTimeS.Size = new System.Drawing.Size(cbRefrValsTimeS.Size.Width + 2 * MAXMISSEDVALUESINAROW, cbRefrValsTimeS.Size.Height);
                    // The agent list stays bold, now at 14 points. As in the Normal branch, the
                    // refresh link's font is set before the list width is taken from the link.
                    lbxAgents.Font = new System.Drawing.Font(lbxAgents.Font.Name, 14F, FontStyle.Bold);
                    lnkRefreshAgents.Font = new System.Drawing.Font(lnkRefreshAgents.Font.Name, 12F);
                    lbxAgents.Width = pnlRemoteControl.Size.Width - lnkRefreshAgents.Size.Width - lnkRefreshAgents.Size.Width - lnkRefreshAgents.Padding.Right - lnkRefreshAgents.Padding.Left;

                    // Items get their fonts one by one for the same reason as in the Normal
                    // branch. The columns get the same fit, the extra 24 pixels and the correction
                    // on column 1.
                    lvwTuningMemory.Font = new System.Drawing.Font(lvwTuningMemory.Font.Name, 12F);
                    foreach (ListViewItem item in lvwTuningMemory.Items)
                    {
                        item.Font = new System.Drawing.Font(lvwTuningMemory.Font.Name, 12F);
                    }
                    foreach (ColumnHeader ctrlHeader in lvwTuningMemory.Columns)
                    {
                        ctrlHeader.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                        ctrlHeader.Width = ctrlHeader.Width + 24;
                    }
                    lvwTuningMemory.Columns[1].Width = lvwTuningMemory.Columns[1].Width - 24;
                    lvwTuningMemory.HideControls();

                    lvwChannelTable.Font = new System.Drawing.Font(lvwChannelTable.Font.Name, 12F);
                    foreach (ListViewItem item in lvwChannelTable.Items)
                    {
                        item.Font = new System.Drawing.Font(lvwChannelTable.Font.Name, 12F);
                    }
                    foreach (ColumnHeader ctrlHeader in lvwChannelTable.Columns)
                    {
                        ctrlHeader.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        ctrlHeader.Width = ctrlHeader.Width + DEFAULTREPEATTIME;
                    }
                    lvwChannelTable.HideControls();

                    lvwDataLogViewer.Font = new System.Drawing.Font(lvwDataLogViewer.Font.Name, 12F);
                    foreach (ListViewItem item in lvwDataLogViewer.Items)
                    {
                        item.Font = new System.Drawing.Font(lvwDataLogViewer.Font.Name, 12F);
                    }
                    foreach (ColumnHeader ctrlHeader in lvwDataLogViewer.Columns)
                    {
                        ctrlHeader.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                        ctrlHeader.Width = ctrlHeader.Width + DEFAULTREPEATTIME;
                    }

                    // Children of the supervision panel that have no font of their own follow this
                    // 12-point size.
                    pnlSupervision.Font = new System.Drawing.Font(pnlSupervision.Font.Name, 12F);

                    // All four sides of these panels get DEFAULTTRAPMESSAGEVALUELENGTH, including
                    // the tuning-from panel, which has no padding in the compact layout.
                    pnlSviTuningFrom.Padding = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH);
                    pnlSviTunedTo.Padding = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH);
                    pnlSviTunedTo.Panel1.Padding = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH);
                    pnlSviTunedTo.Panel2.Padding = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH);
                    pnlSviLimits.Padding = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH);
                    pnlSviGeneral.Padding = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH);
                    // Margins change only on the left and right; top and bottom stay at 3 pixels,
                    // as in the compact layout.
                    lblSviFallingEdge.Margin = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, 3, DEFAULTTRAPMESSAGEVALUELENGTH, 3);
                    lblSviRisingEdge.Margin = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, 3, DEFAULTTRAPMESSAGEVALUELENGTH, 3);
                    txtSviMeasVal1FallEdge.Margin = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, 3, DEFAULTTRAPMESSAGEVALUELENGTH, 3);
                    txtSviMeasVal2FallEdge.Margin = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, 3, DEFAULTTRAPMESSAGEVALUELENGTH, 3);
                    txtSviMeasVal3FallEdge.Margin = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, 3, DEFAULTTRAPMESSAGEVALUELENGTH, 3);
                    txtSviMeasVal4FallEdge.Margin = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, 3, DEFAULTTRAPMESSAGEVALUELENGTH, 3);
                    txtSviMeasVal1RisEdge.Margin = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, 3, DEFAULTTRAPMESSAGEVALUELENGTH, 3);
                    txtSviMeasVal2RisEdge.Margin = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, 3, DEFAULTTRAPMESSAGEVALUELENGTH, 3);
                    txtSviMeasVal3RisEdge.Margin = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, 3, DEFAULTTRAPMESSAGEVALUELENGTH, 3);
                    txtSviMeasVal4RisEdge.Margin = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, 3, DEFAULTTRAPMESSAGEVALUELENGTH, 3);

                    lblSviTableTitle.Font = new System.Drawing.Font(lblSviTableTitle.Font.Name, 12F);
                    lblSviTableTitle.Size = new System.Drawing.Size(lblSviTableTitle.Size.Width + 70, lblSviTableTitle.Size.Height);
                    lvwSviTunedValues.Size = new System.Drawing.Size(lvwSviTunedValues.Size.Width, lvwSviTunedValues.Size.Height + 7);

                    foreach (ColumnHeader ctrlHeader in lvwSviTunedValues.Columns)
                    {
                        ctrlHeader.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        // Here every column, the last one included, is fitted and widened by 8, so
                        // a last column set to width 0 in the compact layout shows again.
                        ctrlHeader.Width = ctrlHeader.Width + 8;
                    }
                    foreach (ColumnHeader ctrlHeader in lvwReceivedTrapMessages.Columns)
                    {
                        ctrlHeader.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        ctrlHeader.Width = ctrlHeader.Width + 8;
                    }
                    lvwSviTunedValues.Scrollable = false;

                    cbSviDurationTimeH.Font = new System.Drawing.Font(cbSviDurationTimeH.Font.Name, 12F);
                    // Adds back what the Normal branch took off the duration drop-downs, so these
                    // three return to their earlier width.
                    cbSviDurationTimeH.Size = new System.Drawing.Size(cbSviDurationTimeH.Size.Width + MAXMISSEDVALUESINAROW, cbSviDurationTimeH.Size.Height);
                    cbSviDurationTimeM.Font = new System.Drawing.Font(cbSviDurationTimeM.Font.Name, 12F);
                    cbSviDurationTimeM.Size = new System.Drawing.Size(cbSviDurationTimeM.Size.Width + MAXMISSEDVALUESINAROW, cbSviDurationTimeM.Size.Height);
                    cbSviDurationTimeS.Font = new System.Drawing.Font(cbSviDurationTimeS.Font.Name, 12F);
                    cbSviDurationTimeS.Size = new System.Drawing.Size(cbSviDurationTimeS.Size.Width + MAXMISSEDVALUESINAROW, cbSviDurationTimeS.Size.Height);

                    pnlLongtermRecording.Font = new System.Drawing.Font(pnlLongtermRecording.Font.Name, 12F);

                    // Bottom padding grows to 40 pixels on these two panels, and the other sides
                    // to DEFAULTTRAPMESSAGEVALUELENGTH.
                    pnlLtrRecalls.Padding = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, 40);
                    pnlLtrGeneral.Padding = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, 40);

                    pnlLtrMeas1Charts.Padding = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH);
                    pnlLtrMeas2Charts.Padding = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH);
                    pnlLtrMeas3Charts.Padding = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH);
                    pnlLtrMeas4Charts.Padding = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH);
                    pnlLtrMeas5Charts.Padding = new Padding(DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH, DEFAULTTRAPMESSAGEVALUELENGTH);

                    // Row heights grow to 80 and 120 under the same rule, which skips rows of
                    // height 0. The eighth row is not set in this branch.
                    pnlLtrMeas1Charts.RowStyles[0].Height = 80;
                    pnlLtrMeas1Charts.RowStyles[1].Height = 120;
                    if (pnlLtrMeas1Charts.RowStyles[2].Height != 0)
                    {
                        pnlLtrMeas1Charts.RowStyles[2].Height = 120;
                    }
                    if (pnlLtrMeas1Charts.RowStyles[3].Height != 0)
                    {
                        pnlLtrMeas1Charts.RowStyles[3].Height = 120;
                    }
                    if (pnlLtrMeas1Charts.RowStyles[4].Height != 0)
                    {
                        pnlLtrMeas1Charts.RowStyles[4].Height = 120;
                    }
                    if (pnlLtrMeas1Charts.RowStyles[5].Height != 0)
                    {
                        pnlLtrMeas1Charts.RowStyles[5].Height = 120;
                    }
                    if (pnlLtrMeas1Charts.RowStyles[6].Height != 0)
                    {
                        pnlLtrMeas1Charts.RowStyles[6].Height = 120;
                    }

                    // The remaining chart tables get the same heights under the same non-zero
                    // rule.
                    pnlLtrMeas2Charts.RowStyles[0].Height = 80;
                    pnlLtrMeas2Charts.RowStyles[1].Height = 120;
                    if (pnlLtrMeas2Charts.RowStyles[2].Height != 0)
                    {
                        pnlLtrMeas2Charts.RowStyles[2].Height = 120;
                    }
                    if (pnlLtrMeas2Charts.RowStyles[3].Height != 0)
                    {
                        pnlLtrMeas2Charts.RowStyles[3].Height = 120;
                    }
                    if (pnlLtrMeas2Charts.RowStyles[4].Height != 0)
                    {
                        pnlLtrMeas2Charts.RowStyles[4].Height = 120;
                    }
                    if (pnlLtrMeas2Charts.RowStyles[5].Height != 0)
                    {
                        pnlLtrMeas2Charts.RowStyles[5].Height = 120;
                    }
                    if (pnlLtrMeas2Charts.RowStyles[6].Height != 0)
                    {
                        pnlLtrMeas2Charts.RowStyles[6].Height = 120;
                    }

                    pnlLtrMeas3Charts.RowStyles[0].Height = 80;
                    pnlLtrMeas3Charts.RowStyles[1].Height = 120;
                    if (pnlLtrMeas3Charts.RowStyles[2].Height != 0)
                    {
                        pnlLtrMeas3Charts.RowStyles[2].Height = 120;
                    }
                    if (pnlLtrMeas3Charts.RowStyles[3].Height != 0)
                    {
                        pnlLtrMeas3Charts.RowStyles[3].Height = 120;
                    }
                    if (pnlLtrMeas3Charts.RowStyles[4].Height != 0)
                    {
                        pnlLtrMeas3Charts.RowStyles[4].Height = 120;
                    }
                    if (pnlLtrMeas3Charts.RowStyles[5].Height != 0)
                    {
                        pnlLtrMeas3Charts.RowStyles[5].Height = 120;
                    }
                    if (pnlLtrMeas3Charts.RowStyles[6].Height != 0)
                    {
                        pnlLtrMeas3Charts.RowStyles[6].Height = 120;
                    }

                    pnlLtrMeas4Charts.RowStyles[0].Height = 80;
                    pnlLtrMeas4Charts.RowStyles[1].Height = 120;
                    if (pnlLtrMeas4Charts.RowStyles[2].Height != 0)
                    {
                        pnlLtrMeas4Charts.RowStyles[2].Height = 120;
                    }
                    if (pnlLtrMeas4Charts.RowStyles[3].Height != 0)
                    {
                        pnlLtrMeas4Charts.RowStyles[3].Height = 120;
                    }
                    if (pnlLtrMeas4Charts.RowStyles[4].Height != 0)
                    {
                        pnlLtrMeas4Charts.RowStyles[4].Height = 120;
                    }
                    if (pnlLtrMeas4Charts.RowStyles[5].Height != 0)
                    {
                        pnlLtrMeas4Charts.RowStyles[5].Height = 120;
                    }
                    if (pnlLtrMeas4Charts.RowStyles[6].Height != 0)
                    {
                        pnlLtrMeas4Charts.RowStyles[6].Height = 120;
                    }

                    pnlLtrMeas5Charts.RowStyles[0].Height = 80;
                    pnlLtrMeas5Charts.RowStyles[1].Height = 120;
                    if (pnlLtrMeas5Charts.RowStyles[2].Height != 0)
                    {
                        pnlLtrMeas5Charts.RowStyles[2].Height = 120;
                    }
                    if (pnlLtrMeas5Charts.RowStyles[3].Height != 0)
                    {
                        pnlLtrMeas5Charts.RowStyles[3].Height = 120;
                    }
                    if (pnlLtrMeas5Charts.RowStyles[4].Height != 0)
                    {
                        pnlLtrMeas5Charts.RowStyles[4].Height = 120;
                    }
                    if (pnlLtrMeas5Charts.RowStyles[5].Height != 0)
                    {
                        pnlLtrMeas5Charts.RowStyles[5].Height = 120;
                    }
                    if (pnlLtrMeas5Charts.RowStyles[6].Height != 0)
                    {
                        pnlLtrMeas5Charts.RowStyles[6].Height = 120;
                    }
                }
                else if ((WindowState != FormWindowState.Minimized) && (lastWindowStateMinimized == true))
                {
                    // Reached when the window comes back from minimized. Only the flag is cleared,
                    // so no scaling runs, and the next non-minimized Resize takes a scaling branch
                    // or the Normal shortcut.
                    lastWindowStateMinimized = false;
                }
            }
            // Every path ends here, including the Minimized one, the clearing branch and the
            // Normal shortcut.
            layoutScaled:

            cbHFIF.Size = new System.Drawing.Size(cbHFIF.Size.Width * 2, cbHFIF.Size.Height);
            // Each listed drop-down has its width doubled and its text selection set to empty at
            // position 0. This set includes the three refresh-time drop-downs that the branches
            // above also resize.
            cbHFIF.Select(0, 0);
            cbChannel.Size = new System.Drawing.Size(cbChannel.Size.Width * 2, cbChannel.Size.Height);
            cbChannel.Select(0, 0);
            cbLOAlignm.Size = new System.Drawing.Size(cbLOAlignm.Size.Width * 2, cbLOAlignm.Size.Height);
            cbLOAlignm.Select(0, 0);
            cbSCSAT.Size = new System.Drawing.Size(cbSCSAT.Size.Width * 2, cbSCSAT.Size.Height);
            cbSCSAT.Select(0, 0);
            cbVideoPolarity.Size = new System.Drawing.Size(cbVideoPolarity.Size.Width * 2, cbVideoPolarity.Size.Height);
            cbVideoPolarity.Select(0, 0);
            cbDVBStd.Size = new System.Drawing.Size(cbDVBStd.Size.Width * 2, cbDVBStd.Size.Height);
            cbDVBStd.Select(0, 0);
            cbModulation.Size = new System.Drawing.Size(cbModulation.Size.Width * 2, cbModulation.Size.Height);
            cbModulation.Select(0, 0);
            cbSymbolRate.Size = new System.Drawing.Size(cbSymbolRate.Size.Width * 2, cbSymbolRate.Size.Height);
            cbSymbolRate.Select(0, 0);
            cbCRL.Size = new System.Drawing.Size(cbCRL.Size.Width * 2, cbCRL.Size.Height);
            cbCRL.Select(0, 0);
            cbAFC.Size = new System.Drawing.Size(cbAFC.Size.Width * 2, cbAFC.Size.Height);
            cbAFC.Select(0, 0);
            cbDiSEqCVersion.Size = new System.Drawing.Size(cbDiSEqCVersion.Size.Width * 2, cbDiSEqCVersion.Size.Height);
            cbDiSEqCVersion.Select(0, 0);
            cbLNBLayer.Size = new System.Drawing.Size(cbLNBLayer.Size.Width * 2, cbLNBLayer.Size.Height);
            cbLNBLayer.Select(0, 0);
            cbUncommSwitch.Size = new System.Drawing.Size(cbUncommSwitch.Size.Width * 2, cbUncommSwitch.Size.Height);
            cbUncommSwitch.Select(0, 0);
            cbUnicableBank.Size = new System.Drawing.Size(cbUnicableBank.Size.Width * 2, cbUnicableBank.Size.Height);
            cbUnicableBank.Select(0, 0);
            cbUnicableSCRAdd.Size = new System.Drawing.Size(cbUnicableSCRAdd.Size.Width * 2, cbUnicableSCRAdd.Size.Height);
            cbUnicableSCRAdd.Select(0, 0);
            cbUnicableMode.Size = new System.Drawing.Size(cbUnicableMode.Size.Width * 2, cbUnicableMode.Size.Height);
            cbUnicableMode.Select(0, 0);
            cbRefrValsTimeH.Size = new System.Drawing.Size(cbRefrValsTimeH.Size.Width * 2, cbRefrValsTimeH.Size.Height);
            cbRefrValsTimeH.Select(0, 0);
            cbRefrValsTimeM.Size = new System.Drawing.Size(cbRefrValsTimeM.Size.Width * 2, cbRefrValsTimeM.Size.Height);
            cbRefrValsTimeM.Select(0, 0);
            cbRefrValsTimeS.Size = new System.Drawing.Size(cbRefrValsTimeS.Size.Width * 2, cbRefrValsTimeS.Size.Height);
            cbRefrValsTimeS.Select(0, 0);
            // Invalidate only marks the form for a later repaint; it does not paint while the
            // widths are doubled.
            this.Invalidate();
            // Halving a doubled width always gives back the exact start, since 2w is even. For
            // example, 75 becomes 150 and then 75 again, so this pair of passes leaves each net
            // width unchanged.
            cbHFIF.Size = new System.Drawing.Size(cbHFIF.Size.Width / 2, cbHFIF.Size.Height);
            cbHFIF.Select(0, 0);
            cbChannel.Size = new System.Drawing.Size(cbChannel.Size.Width / 2, cbChannel.Size.Height);
            cbChannel.Select(0, 0);
            cbLOAlignm.Size = new System.Drawing.Size(cbLOAlignm.Size.Width / 2, cbLOAlignm.Size.Height);
            cbLOAlignm.Select(0, 0);
            cbSCSAT.Size = new System.Drawing.Size(cbSCSAT.Size.Width / 2, cbSCSAT.Size.Height);
            cbSCSAT.Select(0, 0);
            cbVideoPolarity.Size = new System.Drawing.Size(cbVideoPolarity.Size.Width / 2, cbVideoPolarity.Size.Height);
            cbVideoPolarity.Select(0, 0);
            cbDVBStd.Size = new System.Drawing.Size(cbDVBStd.Size.Width / 2, cbDVBStd.Size.Height);
            cbDVBStd.Select(0, 0);
            cbModulation.Size = new System.Drawing.Size(cbModulation.Size.Width / 2, cbModulation.Size.Height);
            cbModulation.Select(0, 0);
            cbSymbolRate.Size = new System.Drawing.Size(cbSymbolRate.Size.Width / 2, cbSymbolRate.Size.Height);
            cbSymbolRate.Select(0, 0);
            cbCRL.Size = new System.Drawing.Size(cbCRL.Size.Width / 2, cbCRL.Size.Height);
            cbCRL.Select(0, 0);
            cbAFC.Size = new System.Drawing.Size(cbAFC.Size.Width / 2, cbAFC.Size.Height);
            cbAFC.Select(0, 0);
            cbDiSEqCVersion.Size = new System.Drawing.Size(cbDiSEqCVersion.Size.Width / 2, cbDiSEqCVersion.Size.Height);
            cbDiSEqCVersion.Select(0, 0);
            cbLNBLayer.Size = new System.Drawing.Size(cbLNBLayer.Size.Width / 2, cbLNBLayer.Size.Height);
            cbLNBLayer.Select(0, 0);
            cbUncommSwitch.Size = new System.Drawing.Size(cbUncommSwitch.Size.Width / 2, cbUncommSwitch.Size.Height);
            cbUncommSwitch.Select(0, 0);
            cbUnicableBank.Size = new System.Drawing.Size(cbUnicableBank.Size.Width / 2, cbUnicableBank.Size.Height);
            cbUnicableBank.Select(0, 0);
            cbUnicableSCRAdd.Size = new System.Drawing.Size(cbUnicableSCRAdd.Size.Width / 2, cbUnicableSCRAdd.Size.Height);
            cbUnicableSCRAdd.Select(0, 0);
            cbUnicableMode.Size = new System.Drawing.Size(cbUnicableMode.Size.Width / 2, cbUnicableMode.Size.Height);
            cbUnicableMode.Select(0, 0);
            cbRefrValsTimeH.Size = new System.Drawing.Size(cbRefrValsTimeH.Size.Width / 2, cbRefrValsTimeH.Size.Height);
            cbRefrValsTimeH.Select(0, 0);
            cbRefrValsTimeM.Size = new System.Drawing.Size(cbRefrValsTimeM.Size.Width / 2, cbRefrValsTimeM.Size.Height);
            cbRefrValsTimeM.Select(0, 0);
            cbRefrValsTimeS.Size = new System.Drawing.Size(cbRefrValsTimeS.Size.Width / 2, cbRefrValsTimeS.Size.Height);
            cbRefrValsTimeS.Select(0, 0);

            // Layout resumes from the outer split containers inward, each with
            // ResumeLayout(false), so no layout runs yet. The containers that hold changed
            // controls also get PerformLayout.
            splBackground.Panel1.ResumeLayout(false);
            splBackground.Panel2.ResumeLayout(false);
            splBackground.ResumeLayout(false);
            splUpper.Panel1.ResumeLayout(false);
            splUpper.Panel1.PerformLayout();
            splUpper.Panel2.ResumeLayout(false);
            splUpper.ResumeLayout(false);
            pnlControls.ResumeLayout(false);
            pnlControls.PerformLayout();
            pnlControlsBasic.ResumeLayout(false);
            pnlControlsBasic.PerformLayout();
            pnlControlsUnicable.ResumeLayout(false);
            pnlControlsUnicable.PerformLayout();
            pnlControlsLNB.ResumeLayout(false);
            pnlControlsLNB.PerformLayout();
            pnlControlsGeneral.ResumeLayout(false);
            pnlControlsGeneral.PerformLayout();
            splLower.Panel1.ResumeLayout(false);
            splLower.Panel1.PerformLayout();
            splLower.Panel2.ResumeLayout(false);
            splLower.ResumeLayout(false);
            pnlRemoteControl.ResumeLayout(false);
            pnlRemoteControl.PerformLayout();
            pnlDataLogViewer.ResumeLayout(false);
            pnlDataLogViewer.PerformLayout();
            pnlSupervision.ResumeLayout(false);
            pnlSupervision.PerformLayout();
            ((ISupportInitialize)pbLogo).EndInit();
            // The status bar and menu strip are resumed after pbLogo's EndInit, which closes the
            // BeginInit made at the start.
            statusBar.ResumeLayout(false);
            statusBar.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            pnlBackground.ResumeLayout(false);
            // The form is resumed last and laid out once, after all its containers, so its layout
            // sees all the new sizes together.
            this.ResumeLayout(false);
            this.PerformLayout();

            // cbDiSEqCPosition's text selection is set to empty after layout; it is not among the
            // drop-downs resized above.
            cbDiSEqCPosition.Select(0, 0);
            // A second repaint request covers the whole form once the final layout has run.
            this.Invalidate();
        }
    }
}
