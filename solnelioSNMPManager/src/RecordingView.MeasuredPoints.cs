/*
 * Takes the readings shown on the main form's measurement labels, turns each into a number and
 * appends it to the chart series of one recording measurement. Every point added in one call
 * shares the same current time. The measurement's Range and Mode strings decide which series get a
 * point: S/N or MER, pre BER, post BER, PE and lock state. Afterwards the charts are refreshed and
 * the measurement's tab is selected, then its data is saved. ltrHardFinishMeasurement records one
 * last set of points for the current recording index and then moves that index on.
 * GetStringWithCorrectDecSign swaps comma and dot so that BER texts can be parsed under the
 * current culture.
 */
namespace solnelio.SNMPManager {
    #region usings

    using System;
    using System.Globalization;
    using solnelio.AmaElements;
    using static solnelio.AmaElements.MeasuredValues;
    using solnelio.Recording;

    #endregion

    internal partial class RecordingView {
        #region Methods

        /// <summary>
        /// Adds one set of points for measurement measindex, which indexes both
        /// MeasurementParametersList and GetMeasDataContext. A single RecDataPair is reused
        /// throughout: x is fixed at the start, and y is overwritten before each command Execute.
        /// double.TryParse always writes y, setting it to 0 when parsing fails, so every branch
        /// assigns y before it executes a command. A failed parse only skips that one series; the
        /// rest still get points.
        /// </summary>
        internal void ltrUpdateMeasChartView(int measindex) {
            // Set only when adding the level point throws OutOfMemoryException. It is checked
            // last, after the save, to start the info background worker.
            var historyTooMuchEntries = false;
            // Holders for the label texts of each quantity. Each is reassigned from its label
            // before it is stripped and parsed.
            var lvlStr = "";
            var snStr = "";
            var merStr = "";
            var preBERStr = "";
            var postBERStr = "";
            var peStr = "";
            try {
                // Taken once so that the level, S/N/MER, BER, PE and state points of this call all
                // share the same x value.
                var now = DateTime.Now;
                var newPointPair = new RecDataPair() {x = now, y = 0.0};
                // update data context of level diagram
                lvlStr = mainForm.lblAmaLevel.Text;
                // An empty level label is replaced by "0.0" before stripping, so it is handled as
                // a zero reading instead of leaving the level series without a point.
                if (lvlStr.Equals(string.Empty))
                    lvlStr = "0.0";
                // The text is passed by ref, so GetPureNumber can rewrite it in place before
                // double.TryParse reads it under the current culture.
                AmaLevel.GetPureNumber(ref lvlStr);
                // Only the level add is guarded this way. An OutOfMemoryException here is
                // remembered and the other series still get their points, while the same exception
                // from any later add reaches the outer catch.
                try {
                    // The level text goes to TryParse without GetStringWithCorrectDecSign, unlike
                    // the BER texts. If it fails to parse, no level point is added, which also
                    // affects the count test that triggers chart initialization further down.
                    if (double.TryParse(lvlStr, out newPointPair.y)) {
                        mainForm.recordingHandler.GetMeasDataContext(measindex)
                            .CommandAddPointMeasLevel.Execute(newPointPair);
                    }
                }
                catch (OutOfMemoryException) {
                    historyTooMuchEntries = true;
                }
                // Supplies the Range, Mode and SoundCarrier strings tested below. Range is
                // compared with localized resource strings, so the match depends on Range having
                // been stored from the same resource text. A range matching none of the four
                // branches gets only the level point, but the charts are still refreshed and
                // saved.
                var measItem = mainForm.recordingHandler.RecDataContext.MeasurementParametersList[measindex];
                // check kind of measurement (UnbalTerrestrial, TerrestrialDVBCombiSignal etc) & update data context for S/NMER diagram values & bit-error diagram values
                if (measItem.Range.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[1]))) {
                    // current range is TV ANA
                    if (measItem.Mode.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
                    {
                        // current mode is ANA
                        if (measItem.SoundCarrier.Equals(
                            frmMain.m_ResourceManager.GetString(AmaSoundCarrierTV.Keys[2]))) {
                            snStr = mainForm.lblAmaSN.Text;
                            // Both an empty label and the placeholder text "S/N --.-dB" become
                            // "0.0", so a missing S/N reading is plotted as zero. Missing BER and
                            // PE readings are plotted as NaN instead.
                            if (snStr.Equals(string.Empty) || snStr.Equals("S/N --.-dB"))
                                snStr = "0.0";
                            DefaultMeasVal.GetPureNumber(ref snStr);
                            if (double.TryParse(snStr, out newPointPair.y)) {
                                mainForm.recordingHandler.GetMeasDataContext(measindex)
                                    .CommandAddPointMeasSNMER.Execute(newPointPair);
                            }
                            // pre BER
                            preBERStr = mainForm.lblAmaPreBER.Text;
                            // An empty pre BER label still adds a point, with y set to NaN, so the
                            // series gets an entry at this timestamp without a numeric value.
                            if (preBERStr.Equals(string.Empty)) {
                                newPointPair.y = double.NaN;
                                mainForm.recordingHandler.GetMeasDataContext(measindex)
                                    .CommandAddPointMeasPreBER.Execute(newPointPair);
                            }
                            else {
                                // The text is stripped first and then has its decimal separator
                                // adjusted. For example, "2,5E-05" under a culture using "."
                                // becomes "2.5E-05", which TryParse accepts.
                                AmaPreBER.GetPureNumber(ref preBERStr);
                                preBERStr = GetStringWithCorrectDecSign(preBERStr);
                                if (double.TryParse(preBERStr, out newPointPair.y)) {
                                    mainForm.recordingHandler.GetMeasDataContext(measindex)
                                        .CommandAddPointMeasPreBER.Execute(newPointPair);
                                }
                            }
                            // The comparison with "LOCK" is exact and case-sensitive. Any other
                            // text, including an empty label, gives 0.0, so the state series
                            // always receives a point here.
                            if (mainForm.lblAmaState.Text.Equals("LOCK"))
                                newPointPair.y = 1.0;
                            else
                                newPointPair.y = 0.0;
                            mainForm.recordingHandler.GetMeasDataContext(measindex)
                                    .CommandAddPointMeasState.Execute(newPointPair);
                        }
                        else {
                            // The analog mode with any other sound carrier feeds only the S/N
                            // series. No BER or state point is added.
                            snStr = mainForm.lblAmaSN.Text;
                            if (snStr.Equals(string.Empty) || snStr.Equals("S/N --.-dB"))
                                snStr = "0.0";
                            DefaultMeasVal.GetPureNumber(ref snStr);
                            if (double.TryParse(snStr, out newPointPair.y)) {
                                mainForm.recordingHandler.GetMeasDataContext(measindex)
                                    .CommandAddPointMeasSNMER.Execute(newPointPair);
                            }
                        }
                    }
                    else if (measItem.Mode.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()))
                    {
                        // Exact equality, not Contains, against SaveElement of two localized
                        // standards. A match feeds MER, pre BER, post BER and PE.
                        if (measItem.Mode.Equals(AmaDVBStandard.SaveElement(frmMain.m_ResourceManager.GetString(
                                AmaDVBStandard.Keys[3]))) ||
                            measItem.Mode.Equals(AmaDVBStandard.SaveElement(frmMain.m_ResourceManager.GetString(
                                AmaDVBStandard.Keys[6])))) // either C1/C3 DVB or C1/C3 T2
                        {
                            // Each quantity below follows the same pattern. An empty MER becomes
                            // 0.0, while an empty BER or PE becomes NaN.
                            merStr = mainForm.lblAmaMER.Text;
                            if (merStr.Equals(string.Empty))
                                merStr = "0.0";
                            DefaultMeasVal.GetPureNumber(ref merStr);
                            if (double.TryParse(merStr, out newPointPair.y)) {
                                mainForm.recordingHandler.GetMeasDataContext(measindex)
                                    .CommandAddPointMeasSNMER.Execute(newPointPair);
                            }
                            // pre BER
                            preBERStr = mainForm.lblAmaPreBER.Text;
                            if (preBERStr.Equals(string.Empty)) {
                                newPointPair.y = double.NaN;
                                mainForm.recordingHandler.GetMeasDataContext(measindex)
                                    .CommandAddPointMeasPreBER.Execute(newPointPair);
                            }
                            else {
                                AmaPreBER.GetPureNumber(ref preBERStr);
                                preBERStr = GetStringWithCorrectDecSign(preBERStr);
                                if (double.TryParse(preBERStr, out newPointPair.y)) {
                                    mainForm.recordingHandler.GetMeasDataContext(measindex)
                                        .CommandAddPointMeasPreBER.Execute(newPointPair);
                                }
                            }
                            // post BER
                            postBERStr = mainForm.lblAmaPostBER.Text;
                            if (postBERStr.Equals(string.Empty)) {
                                newPointPair.y = double.NaN;
                                mainForm.recordingHandler.GetMeasDataContext(measindex)
                                    .CommandAddPointMeasPostBER.Execute(newPointPair);
                            }
                            else {
                                AmaPostBER.GetPureNumber(ref postBERStr);
                                postBERStr = GetStringWithCorrectDecSign(postBERStr);
                                if (double.TryParse(postBERStr, out newPointPair.y)) {
                                    mainForm.recordingHandler.GetMeasDataContext(measindex)
                                        .CommandAddPointMeasPostBER.Execute(newPointPair);
                                }
                            }
                            // P.E
                            peStr = mainForm.lblAmaPE.Text;
                            // The PE text is stripped but, unlike BER, not passed through
                            // GetStringWithCorrectDecSign before TryParse.
                            if (peStr.Equals(string.Empty)) {
                                newPointPair.y = double.NaN;
                                mainForm.recordingHandler.GetMeasDataContext(measindex)
                                    .CommandAddPointMeasPE.Execute(newPointPair);
                            }
                            else {
                                DefaultMeasVal.GetPureNumber(ref peStr);
                                if (double.TryParse(peStr, out newPointPair.y)) {
                                    mainForm.recordingHandler.GetMeasDataContext(measindex)
                                        .CommandAddPointMeasPE.Execute(newPointPair);
                                }
                            }
                        }
                        else if (measItem.Mode.Equals(
                            AmaDVBStandard.SaveElement(
                                AmaDVBStandard.Values[2]))
                                 || measItem.Mode.Equals(
                                     AmaDVBStandard.Values[5])
                                 ||
                                 measItem.Mode.Equals(
                                     AmaDVBStandard.Values[4])) {
                            // Values[4] feeds MER, post BER and PE, with no pre BER. Values[5] and
                            // the remaining match, Values[2] via SaveElement, both feed MER, pre
                            // BER and PE. Here Values[5] and Values[4] are compared without
                            // SaveElement, unlike Values[2].
                            if (measItem.Mode.Equals(AmaDVBStandard.Values[4])) {
                                // DVB T2 COFDM MER
                                merStr = mainForm.lblAmaMER.Text;
                                if (merStr.Equals(string.Empty))
                                    merStr = "0.0";
                                DefaultMeasVal.GetPureNumber(ref merStr);
                                if (double.TryParse(merStr, out newPointPair.y)) {
                                    mainForm.recordingHandler.GetMeasDataContext(measindex)
                                        .CommandAddPointMeasSNMER.Execute(newPointPair);
                                }
                                // post BER
                                postBERStr = mainForm.lblAmaPostBER.Text;
                                if (postBERStr.Equals(string.Empty)) {
                                    newPointPair.y = double.NaN;
                                    mainForm.recordingHandler.GetMeasDataContext(measindex)
                                        .CommandAddPointMeasPostBER.Execute(newPointPair);
                                }
                                else {
                                    AmaPostBER.GetPureNumber(ref postBERStr);
                                    postBERStr = GetStringWithCorrectDecSign(postBERStr);
                                    if (double.TryParse(postBERStr, out newPointPair.y)) {
                                        mainForm.recordingHandler.GetMeasDataContext(measindex)
                                            .CommandAddPointMeasPostBER.Execute(newPointPair);
                                    }
                                }
                                // P.E
                                peStr = mainForm.lblAmaPE.Text;
                                if (peStr.Equals(string.Empty)) {
                                    newPointPair.y = double.NaN;
                                    mainForm.recordingHandler.GetMeasDataContext(measindex)
                                        .CommandAddPointMeasPE.Execute(newPointPair);
                                }
                                else {
                                    DefaultMeasVal.GetPureNumber(ref peStr);
                                    if (double.TryParse(peStr, out newPointPair.y)) {
                                        mainForm.recordingHandler.GetMeasDataContext(measindex)
                                            .CommandAddPointMeasPE.Execute(newPointPair);
                                    }
                                }
                                
                            }
                            else if (measItem.Mode.Equals(AmaDVBStandard.Values[5])) {
                                // DVB T2 COFDM EVM
                                merStr = mainForm.lblAmaMER.Text;
                                if (merStr.Equals(string.Empty))
                                    merStr = "0.0";
                                DefaultMeasVal.GetPureNumber(ref merStr);
                                if (double.TryParse(merStr, out newPointPair.y)) {
                                    mainForm.recordingHandler.GetMeasDataContext(measindex)
                                        .CommandAddPointMeasSNMER.Execute(newPointPair);
                                }
                                // pre BER
                                preBERStr = mainForm.lblAmaPreBER.Text;
                                if (preBERStr.Equals(string.Empty)) {
                                    newPointPair.y = double.NaN;
                                    mainForm.recordingHandler.GetMeasDataContext(measindex)
                                        .CommandAddPointMeasPreBER.Execute(newPointPair);
                                }
                                else {
                                    AmaPreBER.GetPureNumber(ref preBERStr);
                                    preBERStr = GetStringWithCorrectDecSign(preBERStr);
                                    if (double.TryParse(preBERStr, out newPointPair.y)) {
                                        mainForm.recordingHandler.GetMeasDataContext(measindex)
                                            .CommandAddPointMeasPreBER.Execute(newPointPair);
                                    }
                                }
                                // P.E
                                peStr = mainForm.lblAmaPE.Text;
                                if (peStr.Equals(string.Empty)) {
                                    newPointPair.y = double.NaN;
                                    mainForm.recordingHandler.GetMeasDataContext(measindex)
                                        .CommandAddPointMeasPE.Execute(newPointPair);
                                }
                                else {
                                    DefaultMeasVal.GetPureNumber(ref peStr);
                                    if (double.TryParse(peStr, out newPointPair.y)) {
                                        mainForm.recordingHandler.GetMeasDataContext(measindex)
                                            .CommandAddPointMeasPE.Execute(newPointPair);
                                    }
                                }
                            }
                            else {
                                // DVB T2 COFDM
                                merStr = mainForm.lblAmaMER.Text;
                                if (merStr.Equals(string.Empty))
                                    merStr = "0.0";
                                DefaultMeasVal.GetPureNumber(ref merStr);
                                if (double.TryParse(merStr, out newPointPair.y)) {
                                    mainForm.recordingHandler.GetMeasDataContext(measindex)
                                        .CommandAddPointMeasSNMER.Execute(newPointPair);
                                }
                                // pre BER
                                preBERStr = mainForm.lblAmaPreBER.Text;
                                if (preBERStr.Equals(string.Empty)) {
                                    newPointPair.y = double.NaN;
                                    mainForm.recordingHandler.GetMeasDataContext(measindex)
                                        .CommandAddPointMeasPreBER.Execute(newPointPair);
                                }
                                else {
                                    AmaPreBER.GetPureNumber(ref preBERStr);
                                    preBERStr = GetStringWithCorrectDecSign(preBERStr);
                                    if (double.TryParse(preBERStr, out newPointPair.y)) {
                                        mainForm.recordingHandler.GetMeasDataContext(measindex)
                                            .CommandAddPointMeasPreBER.Execute(newPointPair);
                                    }
                                }
                                // P.E
                                peStr = mainForm.lblAmaPE.Text;
                                if (peStr.Equals(string.Empty)) {
                                    newPointPair.y = double.NaN;
                                    mainForm.recordingHandler.GetMeasDataContext(measindex)
                                        .CommandAddPointMeasPE.Execute(newPointPair);
                                }
                                else {
                                    DefaultMeasVal.GetPureNumber(ref peStr);
                                    if (double.TryParse(peStr, out newPointPair.y)) {
                                        mainForm.recordingHandler.GetMeasDataContext(measindex)
                                            .CommandAddPointMeasPE.Execute(newPointPair);
                                    }
                                }
                            }
                        }
                        // Runs for every digital mode in this range, after whichever branch ran,
                        // and also when the mode matched none of them. So a digital measurement
                        // always gets a state point.
                        if (mainForm.lblAmaState.Text.Equals("LOCK"))
                            newPointPair.y = 1.0;
                        else
                            newPointPair.y = 0.0;
                        mainForm.recordingHandler.GetMeasDataContext(measindex)
                            .CommandAddPointMeasState.Execute(newPointPair);
                    }
                }
                else if (measItem.Range.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[0]))) {
                    // current range is TV DVB
                    if (measItem.Mode.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
                    {
                        // current mode is ANA
                        snStr = mainForm.lblAmaSN.Text;
                        if (snStr.Equals(string.Empty) || snStr.Equals("S/N --.-dB"))
                            snStr = "0.0";
                        DefaultMeasVal.GetPureNumber(ref snStr);
                        if (double.TryParse(snStr, out newPointPair.y)) {
                            mainForm.recordingHandler.GetMeasDataContext(measindex)
                                .CommandAddPointMeasSNMER.Execute(newPointPair);
                        }
                    }
                    else if (measItem.Mode.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()))
                    {
                        // current mode is DIG
                        merStr = mainForm.lblAmaMER.Text;
                        // An empty MER label is handled as zero, so the MER series always gets a
                        // point if the stripped text parses.
                        if (merStr.Equals(string.Empty))
                            merStr = "0.0";
                        DefaultMeasVal.GetPureNumber(ref merStr);
                        if (double.TryParse(merStr, out newPointPair.y)) {
                            mainForm.recordingHandler.GetMeasDataContext(measindex)
                                .CommandAddPointMeasSNMER.Execute(newPointPair);
                        }
                        // pre BER
                        preBERStr = mainForm.lblAmaPreBER.Text;
                        if (preBERStr.Equals(string.Empty)) {
                            newPointPair.y = double.NaN;
                            mainForm.recordingHandler.GetMeasDataContext(measindex)
                                .CommandAddPointMeasPreBER.Execute(newPointPair);
                        }
                        else {
                            AmaPreBER.GetPureNumber(ref preBERStr);
                            preBERStr = GetStringWithCorrectDecSign(preBERStr);
                            if (double.TryParse(preBERStr, out newPointPair.y)) {
                                mainForm.recordingHandler.GetMeasDataContext(measindex)
                                    .CommandAddPointMeasPreBER.Execute(newPointPair);
                            }
                        }
                        // post BER
                        postBERStr = mainForm.lblAmaPostBER.Text;
                        if (postBERStr.Equals(string.Empty)) {
                            newPointPair.y = double.NaN;
                            mainForm.recordingHandler.GetMeasDataContext(measindex)
                                .CommandAddPointMeasPostBER.Execute(newPointPair);
                        }
                        else {
                            AmaPostBER.GetPureNumber(ref postBERStr);
                            postBERStr = GetStringWithCorrectDecSign(postBERStr);
                            if (double.TryParse(postBERStr, out newPointPair.y)) {
                                mainForm.recordingHandler.GetMeasDataContext(measindex)
                                    .CommandAddPointMeasPostBER.Execute(newPointPair);
                            }
                        }
                        // P.E
                        peStr = mainForm.lblAmaPE.Text;
                        if (peStr.Equals(string.Empty)) {
                            newPointPair.y = double.NaN;
                            mainForm.recordingHandler.GetMeasDataContext(measindex)
                                .CommandAddPointMeasPE.Execute(newPointPair);
                        }
                        else {
                            DefaultMeasVal.GetPureNumber(ref peStr);
                            if (double.TryParse(peStr, out newPointPair.y)) {
                                mainForm.recordingHandler.GetMeasDataContext(measindex)
                                    .CommandAddPointMeasPE.Execute(newPointPair);
                            }
                        }
                        // Lock state is recorded after the BER and PE points, and only in the
                        // digital branch of this range.
                        if (mainForm.lblAmaState.Text.Equals("LOCK"))
                            newPointPair.y = 1.0;
                        else
                            newPointPair.y = 0.0;
                        mainForm.recordingHandler.GetMeasDataContext(measindex)
                            .CommandAddPointMeasState.Execute(newPointPair);
                    }
                } else if (measItem.Range.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[5])))
                {
                    // current range is IP STB
                    merStr = mainForm.lblAmaMER.Text;
                    // This range has no mode check: MER, pre BER and state are recorded whatever
                    // the Mode string holds.
                    if (merStr.Equals(string.Empty))
                        merStr = "0.0";
                    DefaultMeasVal.GetPureNumber(ref merStr);
                    if (double.TryParse(merStr, out newPointPair.y)) {
                        mainForm.recordingHandler.GetMeasDataContext(measindex)
                            .CommandAddPointMeasSNMER.Execute(newPointPair);
                    }
                    // pre BER
                    preBERStr = mainForm.lblAmaPreBER.Text;
                    if (preBERStr.Equals(string.Empty)) {
                        newPointPair.y = double.NaN;
                        mainForm.recordingHandler.GetMeasDataContext(measindex)
                            .CommandAddPointMeasPreBER.Execute(newPointPair);
                    }
                    else {
                        AmaPreBER.GetPureNumber(ref preBERStr);
                        preBERStr = GetStringWithCorrectDecSign(preBERStr);
                        if (double.TryParse(preBERStr, out newPointPair.y)) {
                            mainForm.recordingHandler.GetMeasDataContext(measindex)
                                .CommandAddPointMeasPreBER.Execute(newPointPair);
                        }
                    }
                    // "LOCK" maps to 1.0 and any other label text maps to 0.0, the same encoding
                    // as in the other ranges.
                    if (mainForm.lblAmaState.Text.Equals("LOCK"))
                        newPointPair.y = 1.0;
                    else
                        newPointPair.y = 0.0;
                    mainForm.recordingHandler.GetMeasDataContext(measindex)
                        .CommandAddPointMeasState.Execute(newPointPair);
                }
                else if (measItem.Range.Equals(frmMain.m_ResourceManager.GetString(AmaRange.Keys[3]))) {
                    // current range is C-band
                    if (measItem.Mode.Contains(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[9])))
                    {
                        // DVB S2
                        merStr = mainForm.lblAmaMER.Text;
                        // The C-band modes are tested with Contains in the order Values[9],
                        // Values[2], Values[7], and the first match wins. Only Values[9] adds a
                        // state point. A mode matching none of them adds nothing beyond the level
                        // point.
                        if (merStr.Equals(string.Empty))
                            merStr = "0.0";
                        DefaultMeasVal.GetPureNumber(ref merStr);
                        if (double.TryParse(merStr, out newPointPair.y)) {
                            mainForm.recordingHandler.GetMeasDataContext(measindex)
                                .CommandAddPointMeasSNMER.Execute(newPointPair);
                        }
                        // pre BER
                        preBERStr = mainForm.lblAmaPreBER.Text;
                        if (preBERStr.Equals(string.Empty)) {
                            newPointPair.y = double.NaN;
                            mainForm.recordingHandler.GetMeasDataContext(measindex)
                                .CommandAddPointMeasPreBER.Execute(newPointPair);
                        }
                        else {
                            AmaPreBER.GetPureNumber(ref preBERStr);
                            preBERStr = GetStringWithCorrectDecSign(preBERStr);
                            if (double.TryParse(preBERStr, out newPointPair.y)) {
                                mainForm.recordingHandler.GetMeasDataContext(measindex)
                                    .CommandAddPointMeasPreBER.Execute(newPointPair);
                            }
                        }
                        if (mainForm.lblAmaState.Text.Equals("LOCK"))
                            newPointPair.y = 1.0;
                        else
                            newPointPair.y = 0.0;
                        mainForm.recordingHandler.GetMeasDataContext(measindex)
                            .CommandAddPointMeasState.Execute(newPointPair);
                    }
                    else if (measItem.Mode.Contains(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[2])))
                    {
                        // This mode records MER, pre BER and PE, but no post BER and no state
                        // point.
                        merStr = mainForm.lblAmaMER.Text;
                        if (merStr.Equals(string.Empty))
                            merStr = "0.0";
                        DefaultMeasVal.GetPureNumber(ref merStr);
                        if (double.TryParse(merStr, out newPointPair.y)) {
                            mainForm.recordingHandler.GetMeasDataContext(measindex)
                                .CommandAddPointMeasSNMER.Execute(newPointPair);
                        }
                        // pre BER
                        preBERStr = mainForm.lblAmaPreBER.Text;
                        if (preBERStr.Equals(string.Empty)) {
                            newPointPair.y = double.NaN;
                            mainForm.recordingHandler.GetMeasDataContext(measindex)
                                .CommandAddPointMeasPreBER.Execute(newPointPair);
                        }
                        else {
                            AmaPreBER.GetPureNumber(ref preBERStr);
                            preBERStr = GetStringWithCorrectDecSign(preBERStr);
                            if (double.TryParse(preBERStr, out newPointPair.y)) {
                                mainForm.recordingHandler.GetMeasDataContext(measindex)
                                    .CommandAddPointMeasPreBER.Execute(newPointPair);
                            }
                        }
                        // P.E
                        peStr = mainForm.lblAmaPE.Text;
                        if (peStr.Equals(string.Empty)) {
                            newPointPair.y = double.NaN;
                            mainForm.recordingHandler.GetMeasDataContext(measindex)
                                .CommandAddPointMeasPE.Execute(newPointPair);
                        }
                        else {
                            DefaultMeasVal.GetPureNumber(ref peStr);
                            if (double.TryParse(peStr, out newPointPair.y)) {
                                mainForm.recordingHandler.GetMeasDataContext(measindex)
                                    .CommandAddPointMeasPE.Execute(newPointPair);
                            }
                        }
                    }
                    else if (measItem.Mode.Contains(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[7])))
                    {
                        // DVB S
                        merStr = mainForm.lblAmaMER.Text;
                        // This mode records MER, post BER and PE, with no pre BER and no state
                        // point.
                        if (merStr.Equals(string.Empty))
                            merStr = "0.0";
                        DefaultMeasVal.GetPureNumber(ref merStr);
                        if (double.TryParse(merStr, out newPointPair.y)) {
                            mainForm.recordingHandler.GetMeasDataContext(measindex)
                                .CommandAddPointMeasSNMER.Execute(newPointPair);
                        }
                        // post BER
                        postBERStr = mainForm.lblAmaPostBER.Text;
                        if (postBERStr.Equals(string.Empty)) {
                            newPointPair.y = double.NaN;
                            mainForm.recordingHandler.GetMeasDataContext(measindex)
                                .CommandAddPointMeasPostBER.Execute(newPointPair);
                        }
                        else {
                            AmaPostBER.GetPureNumber(ref postBERStr);
                            postBERStr = GetStringWithCorrectDecSign(postBERStr);
                            if (double.TryParse(postBERStr, out newPointPair.y)) {
                                mainForm.recordingHandler.GetMeasDataContext(measindex)
                                    .CommandAddPointMeasPostBER.Execute(newPointPair);
                            }
                        }
                        // P.E
                        peStr = mainForm.lblAmaPE.Text;
                        if (peStr.Equals(string.Empty)) {
                            newPointPair.y = double.NaN;
                            mainForm.recordingHandler.GetMeasDataContext(measindex)
                                .CommandAddPointMeasPE.Execute(newPointPair);
                        }
                        else {
                            DefaultMeasVal.GetPureNumber(ref peStr);
                            if (double.TryParse(peStr, out newPointPair.y)) {
                                mainForm.recordingHandler.GetMeasDataContext(measindex)
                                    .CommandAddPointMeasPE.Execute(newPointPair);
                            }
                        }
                    }
                }
                // switch once to check if any values where locked (to determine whether to draw absolute line)
                if (!mainForm.recordingHandler.GetMeasDataContext(measindex).AtLeastOneLockedValue) {
                    // The flag is only ever set to true in this code, never cleared. It requires
                    // "LOCK" plus at least one non-empty BER label at the same moment, so a locked
                    // reading with both BER labels empty does not set it.
                    if (mainForm.lblAmaState.Text.Equals("LOCK")) {
                        if (!mainForm.lblAmaPreBER.Text.Equals(string.Empty) || !mainForm.lblAmaPostBER.Text.Equals(string.Empty))
                            mainForm.recordingHandler.GetMeasDataContext(measindex).AtLeastOneLockedValue = true;
                    }
                }
                // The charts and their panel are refreshed only after every point of this call has
                // been added, so they show a complete set.
                ltrUpdateCharts(measindex);
                pnlLtrChartsUpdate(measindex);
                // A count of exactly one means this call added the first level point.
                // Initialization runs after the two refresh calls, and only once per series. If
                // the first level text failed to parse, the count stays at 0 and initialization
                // waits for a later call.
                if (mainForm.recordingHandler.GetMeasDataContext(measindex).PointsMeasLevel.Count == 1)
                    ltrInitializeCharts(measindex);
                // The tab index is offset by one, so measurement 0 shows tab 1.
                mainForm.tbcLongtermRecording.SelectedIndex = measindex + 1;
                // The whole data context is saved on every call, with a null parameter, after the
                // charts are updated.
                mainForm.recordingHandler.GetMeasDataContext(measindex).CommandSaveDataToFile.Execute(null);
                // This only starts after the save. RunWorkerAsync throws InvalidOperationException
                // if the worker is still busy, and that exception would go to the outer catch.
                if (historyTooMuchEntries)
                    mainForm.bgwShowInfo.RunWorkerAsync();
            }
            catch (Exception ex) {
                // Any exception ends the call at the step that threw. For example, a failure while
                // adding a pre BER point skips the chart refresh, tab selection and save for this
                // call.
                mainForm.showError(ex.Message, "Error Updating Charts");
            }
        }

        /// <summary>
        /// Ends the current recording measurement at once.
        /// </summary>
        internal void ltrHardFinishMeasurement() {
            // Both display states are set to done before the final update.
            frmMain.displayRecState = frmMain.DisplayStates.StateDone;
            frmMain.displayState = frmMain.DisplayStates.StateDone;
            // The final set of points goes to the measurement that is ending, because the index is
            // incremented only afterwards. ltrUpdateMeasChartView catches its own exceptions, so
            // the increment still happens when the update fails.
            ltrUpdateMeasChartView(frmMain.recordingMeasurementIndex);
            frmMain.recordingMeasurementIndex++;
        }

        /// <summary>
        /// Makes a number's decimal separator match the current culture, which is the culture
        /// double.TryParse(string, out double) uses.
        /// </summary>
        private string GetStringWithCorrectDecSign(string val) {
            // A string already containing the current separator is returned unchanged, even if it
            // also contains the other character.
            if (!val.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)) {
                // Otherwise, all commas become dots; if there are no commas, all dots become
                // commas. With separator "," and "1.2E-6", the result is "1,2E-6". With separator
                // "." and "3,4E-5", the result is "3.4E-5". A text such as "1E-5" is returned as
                // is.
                if (val.Contains(","))
                    val = val.Replace(",", ".");
                else
                    val = val.Replace(".", ",");
            }
            // Returns the input or its swapped copy. The caller assigns this back, because
            // string.Replace does not change the original string.
            return val;
        }
        #endregion
    }
}
