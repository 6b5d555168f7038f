namespace solnelio.SNMPManager
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    using Recording;

    /// <summary>
    /// The long term recording.
    /// </summary>
    internal partial class RecordingView
    {
        /// <summary>
        /// Starts the interval timer.
        /// </summary>
        internal void ltrStartRecordingIntervalTimer()
        {
            // Nothing starts unless the display has finished its last update. A busy display
            // leaves both the timer and the start time untouched.
            if (frmMain.displayState == frmMain.DisplayStates.StateDone)
            {
                // The interval is only rebuilt from the three spin boxes when the stored value is
                // all zero. Otherwise the value kept up to date by the ValueChanged handlers is
                // used as it stands.
                if (recordingIntervalTime.Hour == 0 && recordingIntervalTime.Minute == 0 && recordingIntervalTime.Second == 0)
                {
                    if (recordingIntervalTime.Hour != 0)
                    {
                        recordingIntervalTime = recordingIntervalTime.Subtract(TimeSpan.FromHours(double.Parse(recordingIntervalTime.Hour.ToString()))); // delete hours
                    }

                    // Each unit is first cleared and then set from its spin box, so only that unit
                    // changes and the others keep their value.
                    recordingIntervalTime = recordingIntervalTime.AddHours(double.Parse(mainForm.nudLtrIntervalTimeH.Value.ToString(), System.Globalization.NumberStyles.Integer)); // adds hours if necessary

                    if (recordingIntervalTime.Minute != 0)
                    {
                        recordingIntervalTime = recordingIntervalTime.Subtract(TimeSpan.FromMinutes(double.Parse(recordingIntervalTime.Minute.ToString()))); // delete minutes
                    }

                    recordingIntervalTime = recordingIntervalTime.AddMinutes(double.Parse(mainForm.nudLtrIntervalTimeM.Value.ToString(), System.Globalization.NumberStyles.Integer)); // adds minutes if necessary

                    if (recordingIntervalTime.Second != 0)
                    {
                        recordingIntervalTime = recordingIntervalTime.Subtract(TimeSpan.FromSeconds(double.Parse(recordingIntervalTime.Second.ToString()))); // delete seconds
                    }

                    recordingIntervalTime = recordingIntervalTime.AddSeconds(double.Parse(mainForm.nudLtrIntervalTimeS.Value.ToString(), System.Globalization.NumberStyles.Integer)); // adds seconds 
                }

                mainForm.timerRecordingInterval.Stop();
                // Only hours, minutes and seconds count toward the timer period, in milliseconds.
                // For example, 1 h 2 min 5 s gives (3600 + 120 + 5) * 1000 = 3725000 ms.
                mainForm.timerRecordingInterval.Interval = ((recordingIntervalTime.Hour * 3600) + (recordingIntervalTime.Minute * 60) + (recordingIntervalTime.Second)) * 1000;
                mainForm.timerRecordingInterval.Start();

                // The recording display state is set to Start before the first measurement is
                // requested.
                frmMain.displayRecState = frmMain.DisplayStates.Start;

                // The start time is taken after the interval timer starts, so it marks the
                // beginning of this run.
                mainForm.recordingHandler.RecDataContext.StartTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Stops the interval timer.
        /// </summary>
        internal void ltrStopRecordingIntervalTimer()
        {
            mainForm.timerRecordingInterval.Stop();
            mainForm.timerRecordingDuration.Stop();

            frmMain.displayRecState = frmMain.DisplayStates.Start;

            mainForm.sbMngrStatus.Text = frmMain.m_ResourceManager.GetString("State_RecordingStopped");

            mainForm.recordingEnteringStarted = false;
        }

        /// <summary>
        /// Starts first recording measurement when interval expired.
        /// Starts next recording measurement when measurement done. 
        /// </summary>
        /// <param name="sender">Default.</param>
        /// <param name="e">Default.</param>
        internal void timerRecordingInterval_Tick(object sender, EventArgs e)
        {
            // A tick that arrives while the display is still busy is dropped. The next tick is the
            // next chance to measure.
            if (frmMain.displayState == frmMain.DisplayStates.StateDone)
            {
                // measure only firstly entered (or not measured yet) measurement, next time measure second entered measurement
                switch (frmMain.recordingMeasurementIndex)
                {
                    // Indexes 0 to 4 are the five recall slots, and each tick handles at most one
                    // filled slot.
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        // Only a slot with a recall entered is measured. An empty slot is skipped
                        // by moving on and handling the next index in the same tick.
                        if (mainForm.recordingHandler.RecDataContext.MeasurementParametersList[frmMain.recordingMeasurementIndex].Recall != string.Empty)
                        {
                            if (frmMain.displayRecState == frmMain.DisplayStates.StateDone)
                            {
                                // A finished recording state is set back to Start so the time-out
                                // handling sees a measurement in progress.
                                frmMain.displayRecState = frmMain.DisplayStates.Start; // only important for time out
                            }

                            // The selected row tells the measurement request which stored setup to
                            // use.
                            mainForm.recordingHandler.RecDataContext.MeasurementParametersList.SelectedRow = mainForm.recordingHandler.RecDataContext.MeasurementParametersList[frmMain.recordingMeasurementIndex];
                            mainForm.updateMeasValsRecordingRequest();
                        }
                        else
                        {
                            // Skipping recurses at most five times, because index 5 stops the
                            // chain.
                            frmMain.recordingMeasurementIndex++;
                            // The recursive call passes null sender and args, which the handler
                            // never reads.
                            timerRecordingInterval_Tick(null, null);
                        }

                        break;

                    case 5:
                        // Index 5 means every slot has been visited. It wraps to 0, but no
                        // measurement is taken on this tick.
                        frmMain.recordingMeasurementIndex = 0;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Checks if there is at least one measurement entered and checks interval time for conformity with number of measurements in enter table.
        /// Changes to minimum if entered interval is smaller.
        /// </summary>
        private void CheckIntervalEntries()
        {
            // The minimum interval depends on how many recall boxes are filled. A single
            // measurement may repeat faster than several.
            int minimalIntervalTimeS = 0;

            int intervalCheck = 0;

            if (!mainForm.txtLtrRecallMeas1.Text.Equals(string.Empty))
            {
                intervalCheck++;
            }

            if (!mainForm.txtLtrRecallMeas2.Text.Equals(string.Empty))
            {
                intervalCheck++;
            }

            if (!mainForm.txtLtrRecallMeas3.Text.Equals(string.Empty))
            {
                intervalCheck++;
            }

            if (!mainForm.txtLtrRecallMeas4.Text.Equals(string.Empty))
            {
                intervalCheck++;
            }

            if (!mainForm.txtLtrRecallMeas5.Text.Equals(string.Empty))
            {
                intervalCheck++;
            }

            // Exactly one filled box counts as a single measurement. Zero or two to five boxes use
            // the several-measurement minimum.
            if (intervalCheck == 1)
            {
                this.onlyOneMeasurement = true;
                minimalIntervalTimeS = INTERVALSECMINSINGLEMEAS;
            }
            else
            {
                this.onlyOneMeasurement = false;
                minimalIntervalTimeS = INTERVALSECMINSEVERALMEAS;
            }

            // The minimum is only enforced when hours and minutes are both zero. Any interval of a
            // minute or more is accepted unchanged.
            if (recordingIntervalTime.Hour == 0 && recordingIntervalTime.Minute == 0)
            {
                // Seconds below the minimum are replaced by the minimum. For example, 2 s with a
                // minimum of 5 s becomes 5 s.
                if (recordingIntervalTime.Second < minimalIntervalTimeS)
                {
                    recordingIntervalTime = recordingIntervalTime.Subtract(TimeSpan.FromSeconds(double.Parse(recordingIntervalTime.Second.ToString()))); // delete seconds
                    
                    recordingIntervalTime = recordingIntervalTime.AddSeconds(double.Parse(minimalIntervalTimeS.ToString(), System.Globalization.NumberStyles.Integer)); // adds minimal seconds 
                    // Writing the spin box keeps the display in step with the stored value. If
                    // this raises ValueChanged again, the seconds already equal the minimum, so
                    // the check does not change them a second time.
                    mainForm.nudLtrIntervalTimeS.Value = minimalIntervalTimeS;
                }

                // With zero seconds left, the seconds are re-read from the spin box through its
                // handler.
                if (recordingIntervalTime.Second == 0)
                {
                    this.nudLtrIntervalTimeS_ValueChanged(null, null);
                }
            }
        }

        /// <summary>
        /// Handles entering of new value for interval time, hours.
        /// </summary>
        /// <param name="sender">Default.</param>
        /// <param name="e">Default.</param>
        internal void nudLtrIntervalTimeH_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The old hour is removed before the new one is added, so repeated edits do not
                // accumulate. For example, changing 2 to 5 subtracts 2 h and then adds 5 h.
                if (recordingIntervalTime.Hour != 0)
                {
                    recordingIntervalTime = recordingIntervalTime.Subtract(TimeSpan.FromHours(double.Parse(recordingIntervalTime.Hour.ToString()))); // delete hours
                }

                // A failed parse is caught below and reported, and the previous hour value stays
                // in place.
                recordingIntervalTime = recordingIntervalTime.AddHours(double.Parse(mainForm.nudLtrIntervalTimeH.Value.ToString(), System.Globalization.NumberStyles.Integer)); // adds hours if necessary
            }
            catch (Exception ex)
            {
                mainForm.showError(ex.Message, "Error Entering Recording Interval");
            }
        }

        /// <summary>
        /// Handles entering of new value for interval time, minutes.
        /// </summary>
        /// <param name="sender">Default.</param>
        /// <param name="e">Default.</param>
        internal void nudLtrIntervalTimeM_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same clear-then-set rule as for hours, applied to minutes.
                if (recordingIntervalTime.Minute != 0)
                {
                    recordingIntervalTime = recordingIntervalTime.Subtract(TimeSpan.FromMinutes(double.Parse(recordingIntervalTime.Minute.ToString()))); // delete minutes
                }

                recordingIntervalTime = recordingIntervalTime.AddMinutes(double.Parse(mainForm.nudLtrIntervalTimeM.Value.ToString(), System.Globalization.NumberStyles.Integer)); // adds minutes if necessary
            }
            catch (Exception ex)
            {
                mainForm.showError(ex.Message, "Error Entering Recording Interval");
            }
        }

        /// <summary>
        /// Handles entering of new value for interval time, seconds.
        /// </summary>
        /// <param name="sender">Default.</param>
        /// <param name="e">Default.</param>
        internal void nudLtrIntervalTimeS_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same clear-then-set rule applied to seconds.
                if (recordingIntervalTime.Second != 0)
                {
                    recordingIntervalTime = recordingIntervalTime.Subtract(TimeSpan.FromSeconds(double.Parse(recordingIntervalTime.Second.ToString()))); // delete seconds
                }

                recordingIntervalTime = recordingIntervalTime.AddSeconds(double.Parse(mainForm.nudLtrIntervalTimeS.Value.ToString(), System.Globalization.NumberStyles.Integer)); // adds seconds 

                // Only a seconds change re-checks the minimum interval. Hour and minute edits do
                // not.
                this.CheckIntervalEntries();
            }
            catch (Exception ex)
            {
                mainForm.showError(ex.Message, "Error Entering Recording Interval");
            }
        }

        /// <summary>
        /// Starts interval and duration timers.
        /// </summary>
        /// <param name="sender">Default.</param>
        /// <param name="e">Default.</param>
        internal void btLtrRecordingStart_Click(object sender, EventArgs e)
        {
            // Start is refused when no recall is entered or a recall has not been checked. In that
            // case no timer is touched.
            if (!this.ltrCheckRecallEntries()) // at least one recall is entered and recalls with checked but not linked measurements are not present
            {
                return;
            }
            
            // The minimum interval is enforced again here, because the recall boxes may have
            // changed since the seconds were last edited.
            this.CheckIntervalEntries();

            // Timers only start once a file path exists, so no run can begin without a target for
            // its data.
            if (this.ltrInitializeSavingDataToFile()) // path for saving data to file is entered
            {
                // Order matters here: both timers are started, then the data and charts are
                // cleared, and then the first measurement is requested directly.
                this.ltrStartRecordingIntervalTimer();
                this.ltrStartRecordingDurationTimer();
                this.ltrResetRecordingData();

                // recording handling starts directly after enough time was given for clearing of desktop and chart axes
                if (frmMain.displayState == frmMain.DisplayStates.StateDone)
                {
                    // The first measurement runs immediately instead of waiting one full interval.
                    frmMain.recordingMeasurementIndex = 0;
                    this.timerRecordingInterval_Tick(null, null);
                }
            }
        }

        /// <summary>
        /// Set hours of duration time. 
        /// </summary>
        /// <param name="sender">Default.</param>
        /// <param name="e">Default.</param>
        internal void nudLtrDurationTimeH_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The duration is kept in two separate values, hours and days. Only the Hours part
                // of this value is cleared and replaced.
                if (recordingDurationTimeHours.Hours != 0)
                {
                    recordingDurationTimeHours = recordingDurationTimeHours.Subtract(TimeSpan.FromHours(double.Parse(recordingDurationTimeHours.Hours.ToString()))); // delete hours
                }

                // Same clear-then-set rule as for the interval hours.
                recordingDurationTimeHours = recordingDurationTimeHours.Add(TimeSpan.FromHours(double.Parse(mainForm.nudLtrDurationTimeH.Value.ToString(), System.Globalization.NumberStyles.Integer))); // adds hours if necessary
            }
            catch (Exception ex)
            {
                mainForm.showError(ex.Message, "Error Entering Recording Duration");
            }
        }

        /// <summary>
        /// Set days of duration time.
        /// </summary>
        /// <param name="sender">Default.</param>
        /// <param name="e">Default.</param>
        internal void nudLtrDurationTimeD_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the Days part of this value is cleared before the new day count is added.
                if (recordingDurationTimeDays.Days != 0)
                {
                    recordingDurationTimeDays = recordingDurationTimeDays.Subtract(TimeSpan.FromDays(double.Parse(recordingDurationTimeDays.Days.ToString()))); // delete days
                }

                // Days are added as hours, so 2 days adds 48 h, which gives Days = 2.
                recordingDurationTimeDays = recordingDurationTimeDays.Add(TimeSpan.FromHours(double.Parse((mainForm.nudLtrDurationTimeD.Value * 24).ToString(), System.Globalization.NumberStyles.Integer))); // adds days if necessary
            }
            catch (Exception ex)
            {
                mainForm.showError(ex.Message, "Error Entering Recording Duration");
            }
        }

        /// <summary>
        /// Set duration back to zero.
        /// </summary>
        internal void ltrResetDuration()
        {
            // The remaining counter is cleared too, so a later start counts days from the new
            // entry.
            if (recordingDurationTimeHours.Hours != 0)
            {
                recordingDurationTimeHours = recordingDurationTimeHours.Subtract(TimeSpan.FromHours(double.Parse(recordingDurationTimeHours.Hours.ToString()))); // delete hours
            }

            if (recordingDurationTimeDays.Days != 0)
            {
                recordingDurationTimeDays = recordingDurationTimeDays.Subtract(TimeSpan.FromDays(double.Parse(recordingDurationTimeDays.Days.ToString()))); // delete day
            }

            recordingDurationDays = 0;
        }

        /// <summary>
        /// Starts leading recording measurement duration time.
        /// </summary>
        private void ltrStartRecordingDurationTimer()
        {
            // With hours only, one timer covers the whole duration. For example, 5 h gives 5 *
            // 3600 * 1000 = 18000000 ms.
            if (recordingDurationTimeDays.Days == 0 && recordingDurationTimeHours.Hours != 0)
            {
                // direct timer for duration
                mainForm.timerRecordingDuration.Stop();
                mainForm.timerRecordingDuration.Interval = (recordingDurationTimeHours.Hours * 3600) * 1000;
                mainForm.timerRecordingDuration.Start();
            }
            else if (recordingDurationTimeDays.Days != 0)
            {
                // timer for one day and after one day enterrd number of days
                mainForm.timerRecordingDuration.Stop();
                recordingDurationDays = recordingDurationTimeDays.Days;
                // This is 24 * 3600 * 1000 ms.
                mainForm.timerRecordingDuration.Interval = 86400000; // one day
                mainForm.timerRecordingDuration.Start();
            }
            else
            {
                // no timer for duration
                mainForm.timerRecordingDuration.Stop();
            }
        }

        /// <summary>
        /// Stops Recording after certain duartion time.
        /// </summary>
        /// <param name="sender">Default.</param>
        /// <param name="e">Default.</param>
        internal void timerRecordingDuration_Tick(object sender, EventArgs e)
        {
            // The tick uses the same case split as the start method. Hours only means this single
            // tick ends the recording.
            if (recordingDurationTimeDays.Days == 0 && recordingDurationTimeHours.Hours != 0)
            {
                this.btLtrRecordingStop_Click(null, null);
            }
            else if (recordingDurationTimeDays.Days != 0 && recordingDurationTimeHours.Hours == 0)
            {
                // Days only: each tick uses up one day, and the recording stops when the count
                // reaches zero.
                recordingDurationDays -= 1;
                if (recordingDurationDays == 0)
                {
                    this.btLtrRecordingStop_Click(null, null);
                }
            }
            else if (recordingDurationTimeDays.Days != 0 && recordingDurationTimeHours.Hours != 0)
            {
                // Days plus hours: once the days are used up, the timer is reloaded with the
                // hours. The next tick then finds the day count at zero and stops. For example,
                // 2 days 3 h gives two daily ticks, then one 3 h tick.
                if (recordingDurationDays == 0)
                {
                    this.btLtrRecordingStop_Click(null, null);
                    return;
                }

                recordingDurationDays -= 1;
                if (recordingDurationDays == 0)
                {
                    mainForm.timerRecordingDuration.Stop();
                    mainForm.timerRecordingDuration.Interval = (recordingDurationTimeHours.Hours * 3600) * 1000;
                    mainForm.timerRecordingDuration.Start();
                }
            }
        }

        /// <summary>
        /// Checks entries in Recall data grid.
        /// </summary>
        /// <returns>
        /// True - no missing recall or unchecked measurement type entry
        /// False - at least one missing recall or unchecked measurement type entry, error dialog shown.
        /// </returns>
        private bool ltrCheckRecallEntries()
        {
            // At least one of the five recall boxes must be filled.
            if (mainForm.txtLtrRecallMeas1.Text.Equals(string.Empty) && mainForm.txtLtrRecallMeas2.Text.Equals(string.Empty)
                && mainForm.txtLtrRecallMeas3.Text.Equals(string.Empty) && mainForm.txtLtrRecallMeas4.Text.Equals(string.Empty)
                && mainForm.txtLtrRecallMeas5.Text.Equals(string.Empty))
            {
                mainForm.showError(frmMain.m_ResourceManager.GetString("Error_NoRecallEntryForRec"), "Error Missing Recall");
                return false;
            }

            // index is the zero-based slot, and the message shows it plus one.
            int index = 0;

            // Rec1
            if (!mainForm.txtLtrRecallMeas1.Text.Equals(string.Empty) && mainForm.btLtrCheckRecall1.Enabled)
            {
                string notAllChecked = frmMain.m_ResourceManager.GetString("Error_NotAllRecallsChecked_1") + (index + 1) + frmMain.m_ResourceManager.GetString("Error_NotAllRecallsChecked_2");
                mainForm.showError(notAllChecked, "Error Missing Check");
                return false;
            }

            // not existent rec is resetted
            if (mainForm.txtLtrRecallMeas1.Text.Equals(string.Empty))
            {
                this.mainForm.recordingHandler.RecDataContext.MeasurementParametersList[index].ResetEntries();

                this.ltrHideChartsTabsContents(index);
            }

            index++;

            // Rec2
            if (!mainForm.txtLtrRecallMeas2.Text.Equals(string.Empty) && mainForm.btLtrCheckRecall2.Enabled)
            {
                string notAllChecked = frmMain.m_ResourceManager.GetString("Error_NotAllRecallsChecked_1") + (index + 1) + frmMain.m_ResourceManager.GetString("Error_NotAllRecallsChecked_2");
                mainForm.showError(notAllChecked, "Error Missing Check");
                return false;
            }

            // not existent rec is resetted
            if (mainForm.txtLtrRecallMeas2.Text.Equals(string.Empty))
            {
                this.mainForm.recordingHandler.RecDataContext.MeasurementParametersList[index].ResetEntries();

                this.ltrHideChartsTabsContents(index);
            }

            index++;

            // Rec3
            if (!mainForm.txtLtrRecallMeas3.Text.Equals(string.Empty) && mainForm.btLtrCheckRecall3.Enabled)
            {
                string notAllChecked = frmMain.m_ResourceManager.GetString("Error_NotAllRecallsChecked_1") + (index + 1) + frmMain.m_ResourceManager.GetString("Error_NotAllRecallsChecked_2");
                mainForm.showError(notAllChecked, "Error Missing Check");
                return false;
            }

            // not existent rec is resetted
            if (mainForm.txtLtrRecallMeas3.Text.Equals(string.Empty))
            {
                this.mainForm.recordingHandler.RecDataContext.MeasurementParametersList[index].ResetEntries();

                this.ltrHideChartsTabsContents(index);
            }

            index++;

            // Rec4
            if (!mainForm.txtLtrRecallMeas4.Text.Equals(string.Empty) && mainForm.btLtrCheckRecall4.Enabled)
            {
                string notAllChecked = frmMain.m_ResourceManager.GetString("Error_NotAllRecallsChecked_1") + (index + 1) + frmMain.m_ResourceManager.GetString("Error_NotAllRecallsChecked_2");
                mainForm.showError(notAllChecked, "Error Missing Check");
                return false;
            }

            // not existent rec is resetted
            if (mainForm.txtLtrRecallMeas4.Text.Equals(string.Empty))
            {
                this.mainForm.recordingHandler.RecDataContext.MeasurementParametersList[index].ResetEntries();

                this.ltrHideChartsTabsContents(index);
            }

            index++;

            // Rec5
            if (!mainForm.txtLtrRecallMeas5.Text.Equals(string.Empty) && mainForm.btLtrCheckRecall5.Enabled)
            {
                string notAllChecked = frmMain.m_ResourceManager.GetString("Error_NotAllRecallsChecked_1") + (index + 1) + frmMain.m_ResourceManager.GetString("Error_NotAllRecallsChecked_2");
                mainForm.showError(notAllChecked, "Error Missing Check");
                return false;
            }

            // not existent rec is resetted
            if (mainForm.txtLtrRecallMeas5.Text.Equals(string.Empty))
            {
                this.mainForm.recordingHandler.RecDataContext.MeasurementParametersList[index].ResetEntries();

                this.ltrHideChartsTabsContents(index);
            }

            return true;
        }

        /// <summary>
        /// Checks if a path for saving data is entered, opens dialog if not.
        /// </summary>
        /// <returns>
        /// False: if no path is entered
        /// True: else
        /// </returns>
        internal bool ltrInitializeSavingDataToFile()
        {
            try
            {
                // An empty path means no file has been chosen yet. The user is told and then
                // offered the save dialog.
                if (mainForm.recordingHandler.RecDataContext.Filepath.Equals(string.Empty)) // no path for data saving is entered
                {
                    if (mainForm.showInfo(frmMain.m_ResourceManager.GetString("Information_RecordingEnterPathFirst"), string.Empty) == DialogResult.OK)
                    {
                        // let user choose file
                        mainForm.ofdSave.FileName = ".csv";
                        mainForm.ofdSave.Filter = frmMain.m_ResourceManager.GetString("FileName_Csv") + "|*.csv";
                        mainForm.ofdSave.DefaultExt = "csv";
                        mainForm.ofdSave.InitialDirectory = string.Empty; // Init on Default location
                        // The dialog result is not read here. The path is checked again after the
                        // branches, so cancelling leaves it empty and start returns false.
                        mainForm.ofdSave.ShowDialog();
                    }
                }
                else // path is entered
                {
                    FileInfo mainFileInfo = new FileInfo(mainForm.recordingHandler.RecDataContext.Filepath);

                    // Answering No to replacing the existing file discards the main path and all
                    // per-measurement paths, then asks for a new file.
                    if (mainForm.showQuestion(frmMain.m_ResourceManager.GetString("Question_ReplaceFile") + mainFileInfo.Name, frmMain.m_ResourceManager.GetString("Question_CaptionReplaceFile")) == DialogResult.No)
                    {
                        mainForm.recordingHandler.RecDataContext.Filepath = string.Empty; // no path for main collective file is entered => is result for next if

                        // clear single filepaths
                        for (int i = 0; i < 5; i++)
                        {
                            mainForm.recordingHandler.GetMeasDataContext(i).Filepath = string.Empty;
                        }
    
                        // let user choose path for new file
                        mainForm.ofdSave.FileName = ".csv";
                        mainForm.ofdSave.Filter = frmMain.m_ResourceManager.GetString("FileName_Csv") + "|*.csv";
                        mainForm.ofdSave.DefaultExt = "csv";
                        mainForm.ofdSave.InitialDirectory = string.Empty; // Init on Default location
                        mainForm.ofdSave.ShowDialog();
                    }
                    else
                    {
                        // compile filepath to single files
                        mainForm.recordingHandler.RecDataContext.Filepath = mainFileInfo.FullName;

                        for (int i = 0; i < 5; i++)
                        {
                            mainForm.recordingHandler.GetMeasDataContext(i).Filepath = mainFileInfo.DirectoryName + "\\" + mainFileInfo.Name.Substring(0, mainFileInfo.Name.Length - mainFileInfo.Extension.Length) + "_m" + (i + 1) + mainFileInfo.Extension;
                        }
                    }
                }

                // Whichever branch ran, a start without a path is refused here.
                if (mainForm.recordingHandler.RecDataContext.Filepath.Equals(string.Empty)) // no path was chosen => missing entries for next dialogs
                {
                    return false;
                }

                bool isTVCarrier;

                for (int i = 0; i < 5; i++)
                {
                    // Only slots with a recall get a data file and a tab title. The others go back
                    // to their default "Log" title with empty current values.
                    if (!mainForm.recordingHandler.RecDataContext.MeasurementParametersList[i].Recall.Equals(string.Empty)) // recall foreseen
                    {
                        isTVCarrier = false;

                        // check sound carrier for Analog TV to present only relevant measurement types (e. g. no SNMER)
                        if (mainForm.recordingHandler.RecDataContext.MeasurementParametersList[i].SoundCarrier.Equals(frmMain.m_ResourceManager.GetString(AmaElements.AmaSoundCarrierTV.Keys.ElementAt(2))))
                        {
                            isTVCarrier = true;
                        }

                        mainForm.recordingHandler.GetMeasDataContext(i).SetMeasType(isTVCarrier); // update selected measurement types for this measurements

                        // The measurement types are set before the file is initialised.
                        mainForm.recordingHandler.GetMeasDataContext(i).InitializeFile();

                        FileInfo fileInfo = new FileInfo(mainForm.recordingHandler.GetMeasDataContext(i).Filepath);

                        // Tab titles longer than 15 characters are cut to the first 15 plus "...".
                        if (fileInfo.Name.Length > 15)
                        {
                            // Tab 0 is not a measurement tab, so slot i uses tab i + 1.
                            mainForm.tbcLongtermRecording.TabPages[i + 1].Text = fileInfo.Name.Substring(0, 15) + "...";
                        }
                        else
                        {
                            mainForm.tbcLongtermRecording.TabPages[i + 1].Text = fileInfo.Name;
                        }
                    }
                    else
                    {
                        mainForm.tbcLongtermRecording.TabPages[i + 1].Text = "Log" + (i + 1);
                        ResetCurrValTexts(i);
                    }
                }

                return true;
            }
            catch (IOException ioe)
            {
                mainForm.showError(ioe.Message, "Error Starting Recording");
                
                return false;
            }
        }

        /// <summary>
        /// Resets CurrVal texts for given index.
        /// </summary>
        /// <param name="i">Index for resetting.</param>
        private void ResetCurrValTexts(int i)
        {
            // Clears the five current-value lists of one slot: level, SNMER, pre BER, post BER and
            // PE.
            this.mainForm.recordingHandler.GetMeasDataContext(i).ValMeasLevel.Clear();
            this.mainForm.recordingHandler.GetMeasDataContext(i).ValMeasSNMER.Clear();
            this.mainForm.recordingHandler.GetMeasDataContext(i).ValMeasPreBER.Clear();
            this.mainForm.recordingHandler.GetMeasDataContext(i).ValMeasPostBER.Clear();
            this.mainForm.recordingHandler.GetMeasDataContext(i).ValMeasPE.Clear();
        }

        /// <summary>
        /// Resets recall entries to default.
        /// </summary>
        internal void ltrResetRecallEntries()
        {
            mainForm.txtLtrRecallMeas1.Text = string.Empty;
            mainForm.txtLtrRecallMeas2.Text = string.Empty;
            mainForm.txtLtrRecallMeas3.Text = string.Empty;
            mainForm.txtLtrRecallMeas4.Text = string.Empty;
            mainForm.txtLtrRecallMeas5.Text = string.Empty;

            // The recall boxes and check buttons are enabled again, so every slot can be entered
            // and checked anew.
            this.ltrEnableLtrRecallTextboxes();
            mainForm.btLtrCheckRecall1.Enabled = true;
            mainForm.btLtrCheckRecall2.Enabled = true;
            mainForm.btLtrCheckRecall3.Enabled = true;
            mainForm.btLtrCheckRecall4.Enabled = true;
            mainForm.btLtrCheckRecall5.Enabled = true;

            // Reset measurement view
            this.mainForm.recordingHandler.RecDataContext.MeasurementParametersCheckList[0].ResetEntries();
            // false keeps the bound schema and only refreshes the displayed values.
            mainForm.bsLtrMeasParamCheck.ResetBindings(false);
        }

        /// <summary>
        /// Resets / clears textboxes and resets binding.
        /// </summary>
        internal void ltrResetRecordingData()
        {
            // Lists with measurements
            for (int index = 0; index < 5; index++) // index in List
            {
                // Datacontext reset
                mainForm.recordingHandler.GetMeasDataContext(index).ResetDataContext();

                // Level
                this.bsLtrMeasLevel[index].ResetBindings(false);
                this.bsLtrMeasLevelLimit[index].ResetBindings(false);
                // A Limit series exists only when a chart has more than one series. It is cleared
                // by hand, apart from the data binding.
                if (this.charts1[index].Series.Count > 1)
                {
                    this.charts1[index].Series["Limit"].Points.Clear();
                }
                
                // The chart is re-bound after its bindings are reset, so the old points disappear.
                this.charts1[index].DataBind();
                this.bsLtrMeasLevelCurrVal[index].ResetBindings(false);

                // SNMER
                this.bsLtrMeasSNMER[index].ResetBindings(false);
                this.bsLtrMeasSNMERLimit[index].ResetBindings(false);
                if (this.charts2[index].Series.Count > 1)
                {
                    this.charts2[index].Series["Limit"].Points.Clear();
                }

                this.charts2[index].DataBind();
                this.bsLtrMeasSNMERCurrVal[index].ResetBindings(false);

                // Pre BER
                this.bsLtrMeasPreBER[index].ResetBindings(false);
                this.bsLtrMeasPreBERLimit[index].ResetBindings(false);
                if (this.charts3[index].Series.Count > 1)
                {
                    this.charts3[index].Series["Limit"].Points.Clear();
                }

                this.charts3[index].DataBind();
                this.bsLtrMeasPreBERCurrVal[index].ResetBindings(false);

                // Post BER
                this.bsLtrMeasPostBER[index].ResetBindings(false);
                this.bsLtrMeasPostBERLimit[index].ResetBindings(false);
                if (this.charts4[index].Series.Count > 1)
                {
                    this.charts4[index].Series["Limit"].Points.Clear();
                }

                this.charts4[index].DataBind();
                this.bsLtrMeasPostBERCurrVal[index].ResetBindings(false);

                // PE
                this.bsLtrMeasPE[index].ResetBindings(false);
                this.bsLtrMeasPELimit[index].ResetBindings(false);
                if (this.charts5[index].Series.Count > 1)
                {
                    this.charts5[index].Series["Limit"].Points.Clear();
                }

                this.charts5[index].DataBind();
                this.bsLtrMeasPECurrVal[index].ResetBindings(false);

                // The flag is cleared for every slot, so locked-value tracking starts fresh for
                // the new run.
                mainForm.recordingHandler.GetMeasDataContext(index).AtLeastOneLockedValue = false;
            }

            // Reset measurement index
            frmMain.recordingMeasurementIndex = 0;
        }

        /// <summary>
        /// Reset recording file tabpages and current TextBox values.
        /// </summary>
        internal void ltrResetRecordingViews()
        {
            // Every slot gets its default tab title, empty current values, cleared parameters and
            // hidden chart tabs, whether it was used or not.
            for (int i = 0; i < 5; i++)
            {
                this.mainForm.tbcLongtermRecording.TabPages[i + 1].Text = "Log" + (i + 1);
                this.ResetCurrValTexts(i);
                this.mainForm.recordingHandler.RecDataContext.MeasurementParametersList[i].ResetEntries();
                this.ltrHideChartsTabsContents(i);
            }
        }

        /// <summary>
        /// Handles Recording Stop button click.
        /// </summary>
        /// <param name="sender">Default.</param>
        /// <param name="e">Default.</param>
        internal void btLtrRecordingStop_Click(object sender, EventArgs e)
        {
            // Stopping only stops the timers and updates the state and status text. Collected data
            // and file paths are left in place.
            this.ltrStopRecordingIntervalTimer();
        }
    }
}
