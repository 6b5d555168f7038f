/*
 * Drives the control panel of the main form's remote-control view the way a user does, then checks
 * what the device answers. It picks list entries, types into boxes and calls the form's own
 * KeyDown handlers, then reads the labels the device's answers fill and the values it holds.
 * Choose, Type and Shows do all control access through the shared session p. View brings the view
 * back to measure mode and a chosen range before each scenario. Refusals are checked by counting
 * message boxes before an action and reading the ones recorded after it. All classes of the
 * "Program" collection share one session and are not run in parallel, so each test starts from the
 * range, mode, levels and refresh interval the earlier tests left.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using solnelio.SNMPManager;
using Xunit;

namespace solnelio.Tests
{
    /// <summary>Remote control of the device through frmMain's handlers, against the stand-in.</summary>
    [Collection("Program")]
    public class JobsRemoteControlTests
    {
        /// <summary>
        /// The shared session. Every read or write of a control goes through its Run or Get, never
        /// straight to the form.
        /// </summary>
        private readonly ProgramSession p;

        /// <summary>
        /// xUnit hands in the fixture of the "Program" collection, so all tests here work on the
        /// same running program.
        /// </summary>
        public JobsRemoteControlTests(ProgramSession session) { p = session; }

        /// <summary>Picks an entry of a list box of the control panel, as a click does, and waits for the device's answer.</summary>
        private void Choose(string combo, string item)
        {
            // Setting SelectedIndex raises the combo's change event, and that event sends the
            // setting. If the item is already selected, the index does not change and no event
            // fires, so Settled is then waited on with nothing sent.
            p.Run(m =>
            {
                // Find searches nested panels too. If the name is absent, [0] throws
                // IndexOutOfRangeException before any assertion runs.
                var box = (ComboBox)m.Controls.Find(combo, true)[0];
                // A hidden or disabled box is out of a user's reach, so choosing through it would
                // use a path the panel does not offer.
                Assert.True(box.Visible && box.Enabled, combo + " cannot be used");
                int index = box.Items.IndexOf(item);
                // The failure lists every item joined by "|", so a misspelt entry shows what the
                // box really holds.
                Assert.True(index >= 0, combo + " has no " + item + ": " + string.Join("|", box.Items.Cast<object>()));
                box.SelectedIndex = index;
            });
            // Settled is the session's wait for the exchange the selection started. A false result
            // fails with the combo and the item named.
            Assert.True(p.Settled(), combo + " " + item + " not answered");
        }

        /// <summary>Types a text into a box and presses Enter.</summary>
        private void Type(string box, string text, bool answered = true)
        {
            // The control is looked up once, and the same instance is used by the later Get, Run
            // and Call.
            Control control = p.Get(m => m.Controls.Find(box, true)[0]);
            Assert.True(p.Get(m => control.Visible && control.Enabled), box + " cannot be used");
            p.Run(m => control.Text = text);
            // The handler's name is built by convention, for example "txtFrequency_KeyDown", and
            // called directly with Keys.Return instead of a real key press. A box whose handler is
            // named otherwise cannot be driven this way.
            p.Call(box + "_KeyDown", control, new KeyEventArgs(Keys.Return));
            // With answered set to false the wait is skipped. That is for entries refused before
            // anything goes to the device; callers then check the message boxes instead.
            Assert.True(!answered || p.Settled(), box + " " + text + " not answered");
        }

        private void Shows(string label, string expected)
        {
            // The failure message reads the label again, so it shows the last text the label held,
            // not the expected one.
            Assert.True(p.WaitUntil(m => p.Label(label) == expected, 10), label + ": '" + p.Label(label) + "', not '" + expected + "'");
        }

        /// <summary>
        /// Like Text below, this throws IndexOutOfRangeException for a name that does not exist.
        /// </summary>
        private bool Visible(string control) => p.Get(m => m.Controls.Find(control, true)[0].Visible);

        private string Text(string control) => p.Get(m => m.Controls.Find(control, true)[0].Text);

        /// <summary>The remote control view connected, in measure mode, in the given range (and analog/digital).</summary>
        private void View(string range, string anaDig = null)
        {
            p.Connect();
            // Choosing MEASURE when it is already selected would raise no change, so the mode
            // field decides whether the switch is needed at all.
            if (p.Field<int>("currentReceiverMode") != 0)
                Choose("cbReceiverMode", "MEASURE");
            Choose("cbRange", range);
            // Waits until the device confirms the range before analog/digital is chosen. The first
            // test shows that analog/digital is refused while no range is set.
            Shows("lblAmaRange", range);
            // FM, EMI and DAB are viewed without this argument.
            if (anaDig != null)
                Choose("cbAnaDig", anaDig);
        }

        /// <summary>
        /// Takes the first number with exactly one decimal, with an optional minus. For example
        /// "-12.3 dBµV" gives -12.3. The invariant culture keeps "." as the separator under any
        /// thread culture. With no match, Value is "" and Parse throws FormatException.
        /// </summary>
        private double Level() => double.Parse(Regex.Match(p.Label("lblAmaLevel"), @"-?\d+\.\d").Value, CultureInfo.InvariantCulture);

        /// <summary>Plays the user in Mono's file dialog of the program: types the path and presses Open/Save.</summary>
        private void FileDialog(string dialogField, string path)
        {
            // The FileDialog the handler will show, read from a private field of the form.
            var dialog = p.Field<FileDialog>(dialogField);
            // Reads private fields of the runtime's own FileDialog by reflection. Where those
            // field names differ, GetField returns null and GetValue throws
            // NullReferenceException.
            Func<string, object> part = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            // The click is queued through BeginInvoke, so the dialog's message loop has already
            // taken the typed name when Open/Save is pressed.
            p.Dialog(f => ((ComboBox)part("fileNameComboBox")).Text = path,
                f => f.BeginInvoke((Action)(() => ((Button)part("openSaveButton")).PerformClick())));
        }

        [Fact]
        public void RangeAnaDigAndNormChangeTheDeviceAndTheControlPanel()
        {
            p.Connect();
            Type("txtRecall", "1");
            // seen marks the number of boxes so far. Later checks only look at boxes recorded
            // after it.
            int seen = p.Boxes.Count;
            // The index is set directly, without Choose. The box is expected to be refused before
            // anything reaches the device, so no answer would come to wait for.
            p.Run(m => p.Control<ComboBox>("cbAnaDig").SelectedIndex = 1);
            Assert.Equal(new[] { "Error During Set Ana/Dig: " + DeviceJobs.Text("Error_SelectRangeFirst") }, p.BoxesSince(seen));

            // Each tuple gives a range, a control that must be shown in it, and the count of
            // receiver modes offered. For example, SAT shows cbDiSEqCVersion with 3 modes and FM
            // shows cbRemoteSupplyVoltage with 2.
            foreach (var layout in new[] { ("SAT", "cbDiSEqCVersion", 3), ("FM", "cbRemoteSupplyVoltage", 2), ("RC", "cbDVBStd", 3),
                ("EMI", "cbRemoteSupplyVoltage", 1), ("DAB", "cbChannel", 2), ("TV", "cbChannelTable", 3) })
            {
                View(layout.Item1);
                Assert.True(Visible(layout.Item2), layout.Item2 + " not shown in " + layout.Item1);
                Assert.Equal(layout.Item3, p.Get(m => p.Control<ComboBox>("cbReceiverMode").Items.Count));
            }
            // The loop ends on TV, so the analog/digital and norm checks below apply to the TV
            // range.
            Choose("cbAnaDig", "ANA");
            Shows("lblAmaAnaDig", "A");
            // Analog TV shows the norm and the sound carrier and hides the DVB standard. Choosing
            // digital swaps the sound carrier for the DVB standard.
            Assert.True(Visible("cbNorm") && Visible("cbSCTV") && !Visible("cbDVBStd"));
            Choose("cbNorm", "L");
            Shows("lblAmaNorm", "L");
            Choose("cbAnaDig", "DIG");
            Shows("lblAmaAnaDig", "D");
            Assert.True(Visible("cbDVBStd") && !Visible("cbSCTV"));
            // seen + 1 skips the single expected refusal, so no other box may appear anywhere in
            // the rest of the test.
            Assert.Empty(p.BoxesSince(seen + 1));
        }

        [Fact]
        public void FrequencyIsValidatedRoundedSentAndReadBackWithTheTVChannel()
        {
            View("TV", "DIG");
            Choose("cbChannelTable", "Standard");
            Choose("cbChannelType", "C: DVB-C");
            // An entry with its unit is taken as it is. The channel box follows the frequency, and
            // in the standard DVB-C table 482.00 MHz reads back as C22.
            Type("txtFrequency", "482.00MHz");
            Shows("lblAmaFrequency", "482.00MHz");
            Assert.Equal("C22", Text("cbChannel"));
            // Without a unit the entry is taken as MHz and rounded to two decimals: 490.0312
            // becomes 490.03MHz, in both the box and the device's label.
            Type("txtFrequency", "490.0312");
            Assert.Equal("490.03MHz", Text("txtFrequency"));
            Shows("lblAmaFrequency", "490.03MHz");

            View("SAT", "DIG");
            Choose("cbHFIF", "IF");
            // In SAT with IF the typed 1234.3MHz comes back as 1234.5MHz, so the value is moved
            // onto a step rather than rounded to its decimals.
            Type("txtFrequency", "1234.3MHz");
            Assert.Equal("1234.5MHz", Text("txtFrequency"));
            Shows("lblAmaFrequency", "1234.5MHz");
            Choose("cbHFIF", "HF");
            Choose("cbLOAlignm", "Ku band auto");
            // In HF with GHz the entry keeps three decimals: 11.7231GHz becomes 11.723GHz.
            Type("txtFrequency", "11.7231GHz");
            Assert.Equal("11.723GHz", Text("txtFrequency"));
            Shows("lblAmaFrequency", "11.723GHz");

            int seen = p.Boxes.Count;
            // The three wrong entries are a special character, an empty box and a GHz value of the
            // wrong size. Each is refused before sending, hence answered is false.
            foreach (string wrong in new[] { "4$82MHz", "", "1.2GHz" })
                Type("txtFrequency", wrong, false);
            string[] refusals = { "Exception_NoSpecialChar", "Exception_ValueMissingFor", "Exception_NoValidValueSize1" };
            // The count is checked first, so a missing box fails here and not as an index error in
            // the loop.
            Assert.Equal(refusals.Length, p.BoxesSince(seen).Count);
            for (int i = 0; i < refusals.Length; i++)
                Assert.StartsWith("Error During Entry Frequency: " + DeviceJobs.Text(refusals[i]), p.BoxesSince(seen)[i]);
            // A refused entry empties the box, while the label still shows the last frequency the
            // device took.
            Assert.Equal("", Text("txtFrequency"));
            Shows("lblAmaFrequency", "11.723GHz");
        }

        [Fact]
        public void ChannelsOfTheStandardAndTheLoadedUserTableAndOfDABTuneTheDevice()
        {
            View("TV", "DIG");
            // seen is taken before any channel action, so the final Assert.Empty covers the
            // standard table, the file load and DAB.
            int seen = p.Boxes.Count;
            Choose("cbChannelTable", "Standard");
            Choose("cbChannelType", "C: DVB-C");
            Choose("cbChannel", "C25");
            Shows("lblAmaChannel", "C25");
            // Choosing a channel writes its frequency into the frequency box: C25 gives 506.00MHz.
            Assert.Equal("506.00MHz", Text("txtFrequency"));

            // A fixed temp name, rewritten on every run.
            string cha = Path.Combine(Path.GetTempPath(), "jdevice-user.cha");
            // Three channel rows separated by ";". After the load, only C21 and C23 are listed
            // under the DVB-C type.
            System.IO.File.WriteAllLines(cha, new[] { "1;S11;231.25;234.00;7", "2;C21;471.25;474.00;8", "3;C23;487.25;490.00;8" });
            // The dialog is prepared before the menu handler opens it. The handler then reads the
            // path typed there.
            FileDialog("ofdLoad", cha);
            p.Call("loadChannelTableToolStripMenuItem_Click", null, EventArgs.Empty);
            // The loaded table's name is read from the list at index 1, after Standard, instead of
            // being assumed.
            string user = p.Get(m => p.Control<ComboBox>("cbChannelTable").Items[1].ToString());
            Choose("cbChannelTable", user);
            Choose("cbChannelType", "C: DVB-C");
            Assert.Equal(new[] { "C21", "C23" }, p.Get(m => p.Control<ComboBox>("cbChannel").Items.Cast<object>().Select(i => i.ToString()).ToArray()));
            Choose("cbChannel", "C23");
            Shows("lblAmaChannel", "C23");
            // C23 tunes to 490.00MHz, the value its line in the file gives.
            Assert.Equal("490.00MHz", Text("txtFrequency"));

            View("DAB");
            Choose("cbChannel", "5C");
            Shows("lblAmaChannel", "5C");
            Assert.Empty(p.BoxesSince(seen));
        }

        [Fact]
        public void DemodulationAndReceiverSettingsReachTheDevice()
        {
            View("TV", "DIG");
            Choose("cbDVBStd", "DVBC");
            Shows("lblAmaDVBStandard", "DVBC");
            Choose("cbModulation", "256QAM");
            Shows("lblAmaModulation", "256QAM");
            Choose("cbSymbolRate", "6900kBd");
            // The list entry "6900kBd" shows on the label as the bare number 6900.
            Shows("lblAmaSymbolRate", "6900");
            // Typing into the combo's own text and pressing Enter sends a rate that is not in the
            // list.
            Type("cbSymbolRate", "6875");
            Shows("lblAmaSymbolRate", "6875");
            Choose("cbCRL", "SLOW");
            // CRL and AGC have no label checked here, so their values are read from the device
            // itself.
            Assert.Equal("SLOW", DeviceJobs.GetOnDevice("amaCRL"));
            Choose("cbAGC", "SLOW");
            Assert.Equal("SLOW", DeviceJobs.GetOnDevice("amaAGC"));
            // While AGC is SLOW, the analog/digital label is expected to read "D!". AGC goes back
            // to STD right after, so later checks see the plain label.
            Shows("lblAmaAnaDig", "D!");
            Choose("cbAGC", "STD");
            Choose("cbRemoteSupplyVoltage", "14V");
            Shows("lblAmaRemoteSupplyVoltage", "14V");
            Choose("cbRemoteSupplyVoltage", "OFF");
            foreach (var standard in new[] { "DOCSIS31", "DVBT2", "USDOC", "EUDOC", "DVBT" })
            {
                // Each standard is set by its index without Choose's wait, and the loop waits for
                // the device's own value instead. A standard missing from the list gives index -1,
                // which clears the selection, and the wait then fails with "not set".
                p.Run(m => p.Control<ComboBox>("cbDVBStd").SelectedIndex = p.Control<ComboBox>("cbDVBStd").Items.IndexOf(standard));
                Assert.True(p.WaitUntil(m => DeviceJobs.GetOnDevice("amaDVBStandard") == standard, 10), standard + " not set");
            }
            // One Settled after the loop waits for the exchange of the last standard, DVBT, which
            // the bandwidth choice then applies to.
            Assert.True(p.Settled(), "DVBT not answered");
            Choose("cbDVBTBW", "7MHz");
            Shows("lblAmaDVBTBW", "BW=7MHz");

            View("TV", "ANA");
            Choose("cbSCTV", "SC2");
            Shows("lblAmaSoundCarrier", "SC2");
            View("SAT", "ANA");
            Choose("cbSCSAT", "7.20MHz");
            // The list entry "7.20MHz" appears on the label as 7.2.
            Shows("lblAmaSoundCarrier", "7.2");
            Type("cbSCSAT", "6.5");
            Shows("lblAmaSoundCarrier", "6.5");
            Choose("cbVideoPolarity", "INV");
            // The label is the resource text followed by " INV".
            Shows("lblAmaVideoPolarity", DeviceJobs.Text("VideoPolarity_Text") + " INV");
            int seen = p.Boxes.Count;
            Type("cbSCSAT", "x", false);
            // Single fails if the refusal produced no box or more than one.
            Assert.StartsWith("Error During Set SC Sat: " + DeviceJobs.Text("Exception_NotValidValueFor"), p.BoxesSince(seen).Single());

            View("SAT", "DIG");
            Choose("cbAFC", "OFF");
            Assert.Equal("OFF", DeviceJobs.GetOnDevice("amaAFC"));
            Choose("cbAFC", "STD");
            seen = p.Boxes.Count;
            Type("cbSymbolRate", "abc", false);
            Assert.StartsWith("Error During Entry Symbol Rate: ", p.BoxesSince(seen).Single());
            // A refused symbol rate empties the combo's text.
            Assert.Equal("", Text("cbSymbolRate"));
        }

        [Fact]
        public void LnbDiseqcAndUnicableSettingsReachTheDevice()
        {
            View("SAT", "DIG");
            Choose("cbDiSEqCVersion", "V1.0");
            Shows("lblAmaDiseqcVersion", "V1.0");
            Choose("cbDiSEqCPosition", "P2");
            Choose("cbLNBLayer", "H/Hi");
            // The DiSEqC position and the LNB layer show together in one label, as "P2/H/Hi".
            Shows("lblAmaLNB", "P2/H/Hi");
            Choose("cbDiSEqCVersion", "V1.1");
            Choose("cbUncommSwitch", "SW3=ON");
            Assert.Equal("SW3=ON", DeviceJobs.GetOnDevice("amaLNBDiseqcUncommSwitch"));
            Choose("cbDiSEqCRepeats", "2x");
            Shows("lblAmaLNBDiseqcRepeats", "Repeats=2x");
            Choose("cbDiSEqCVersion", "V1.2");
            // With V1.2 a recall number is typed instead of chosen. Only the label's leading "12/"
            // is checked, because the rest comes from the device.
            Type("txtDiSEqCRecall", "12");
            Assert.True(p.WaitUntil(m => p.Label("lblAmaLNB").StartsWith("12/"), 10), p.Label("lblAmaLNB"));
            Choose("cbDiSEqCVersion", "UNICABLE");
            Choose("cbUnicableMode", "WDB");
            Shows("lblAmaLNBUnicableMode", "WDB");
            Choose("cbUnicableBank", "BANK1");
            Assert.EndsWith("BANK1", p.Label("lblAmaLNBUnicableBank"));
            // The fourth SCR address is taken from the list rather than written out, and the
            // device's value is compared with the combo's text.
            Choose("cbUnicableSCRAdd", p.Get(m => p.Control<ComboBox>("cbUnicableSCRAdd").Items[3].ToString()));
            Assert.Equal(p.Get(m => p.Control<ComboBox>("cbUnicableSCRAdd").Text), DeviceJobs.GetOnDevice("amaLNBUnicableSCRAddress"));
            Choose("cbUnicableLO", "13.250GHz");
            Assert.Equal("13.250GHz", DeviceJobs.GetOnDevice("amaLNBUnicableLO"));
            // The LO label gives the frequency in MHz digits: 13.250GHz contains 13250.
            Assert.Contains("13250", p.Label("lblAmaLNBUnicableLO"));

            int seen = p.Boxes.Count;
            // Going back to V1.2 makes txtDiSEqCRecall usable again, since Type insists on a
            // visible, enabled box.
            Choose("cbDiSEqCVersion", "V1.2");
            Type("txtDiSEqCRecall", "x", false);
            Assert.StartsWith("Error During Set DiSEqC Recall: ", p.BoxesSince(seen).Single());
            // Leaves DiSEqC OFF for the tests that follow.
            Choose("cbDiSEqCVersion", "OFF");
            Shows("lblAmaDiseqcVersion", "OFF");
        }

        [Fact]
        public void RecallAMemorySlotAndHomeRestartTheDevice()
        {
            View("TV", "DIG");
            Type("txtRecall", "7");
            // The recall slot shows padded to three digits: 7 gives "007".
            Shows("lblAmaRecall", "007");
            int seen = p.Boxes.Count;
            // Out-of-range and non-numeric slots: 201, 0 and x. Each is refused and each empties
            // the box.
            foreach (string wrong in new[] { "201", "0", "x" })
            {
                Type("txtRecall", wrong, false);
                Assert.Equal("", Text("txtRecall"));
            }
            // Only boxes with text after the caption count, so a refusal with an empty message
            // would not make up the three.
            Assert.Equal(3, p.BoxesSince(seen).Count(b => b.StartsWith("Error During Set Recall: ") && b.Length > "Error During Set Recall: ".Length));

            p.Call("btHome_Click", null, EventArgs.Empty);
            Assert.True(p.Settled(10), "home not answered");
            // Right after Home the device reports BOOT or SCAN.
            Assert.Contains(p.Label("lblAmaState"), new[] { "BOOT", "SCAN" });
            // The fixed 4.5 s pause gives the restart time before values are read again. A slower
            // restart fails the LOCK check.
            Thread.Sleep(4500);
            // The handler is called with null arguments, so it must not use its event args.
            p.Call("lnkRefreshValues_LinkClicked", null, null);
            Assert.True(p.Settled());
            Shows("lblAmaState", "LOCK");
        }

        [Fact]
        public void ReceiverModesSwitchTheDeviceViewAndBackToMeasure()
        {
            View("TV", "ANA");
            Choose("cbReceiverMode", "SCOPE");
            Assert.Equal("ON", DeviceJobs.GetOnDevice("amaScope"));
            Choose("cbReceiverMode", "MEASURE");
            // Returning to MEASURE turns both scope and constellation off on the device.
            Assert.Equal("OFF", DeviceJobs.GetOnDevice("amaScope"));
            Assert.Equal("OFF", DeviceJobs.GetOnDevice("amaConstDiag"));

            Choose("cbAnaDig", "DIG");
            // CONST is chosen only after switching to digital.
            Choose("cbReceiverMode", "CONST");
            Assert.Equal("ON", DeviceJobs.GetOnDevice("amaConstDiag"));
            Choose("cbReceiverMode", "ANALYZ");
            Assert.Equal("OFF", DeviceJobs.GetOnDevice("amaConstDiag"));
            Assert.Equal("ANALYZMODE", DeviceJobs.GetOnDevice("amaDeviceMode"));
            // In analyzer mode the channel label reads ANALYZER, and the freeze and max-hold
            // controls appear.
            Shows("lblAmaChannel", "ANALYZER");
            Assert.True(Visible("cbAnalyzerFreeze") && Visible("cbAnalyzerMaxHold"));
            Choose("cbAnalyzerFreeze", "ON");
            Assert.Equal("ON", DeviceJobs.GetOnDevice("amaAnalyzerFreeze"));
            Choose("cbAnalyzerMaxHold", "ON");
            Assert.Equal("ON", DeviceJobs.GetOnDevice("amaAnalyzerMaxHold"));
            // Back in MEASURE, the device mode returns to RECMODE and the range label to TV, so
            // the analyzer mode does not reach later tests.
            Choose("cbReceiverMode", "MEASURE");
            Assert.Equal("RECMODE", DeviceJobs.GetOnDevice("amaDeviceMode"));
            Shows("lblAmaRange", "TV");
        }

        [Fact]
        public void RefreshReadsNewValuesOnDemandAndPeriodicallyUntilZero()
        {
            View("TV", "DIG");
            try
            {
                // Changes the level the device reports. The finally block sets 60 whatever fails,
                // so later tests always meet the same level.
                p.Device("level 80");
                p.Call("lnkRefreshValues_LinkClicked", null, null);
                // A tolerance of 1 allows for the label's rounded level. For example, a label of
                // 79.6 passes for 80.
                Assert.True(p.Settled() && Math.Abs(Level() - 80) < 1, p.Label("lblAmaLevel"));

                Choose("cbRefrValsTimeS", "02");
                // "02" gives a two-second period, shown as 00:00:02. The new level then arrives
                // through the timer, with no manual refresh.
                Assert.Equal(DeviceJobs.Text("RefreshValuesEvery_Text") + "00:00:02", p.Label("lblRefreshValuesEvery"));
                p.Device("level 70");
                Assert.True(p.WaitUntil(m => Math.Abs(Level() - 70) < 1, 10), p.Label("lblAmaLevel"));
                Choose("cbRefrValsTimeS", "00");
                Assert.Equal(DeviceJobs.Text("RefreshValuesEvery_Text") + "00:00:00", p.Label("lblRefreshValuesEvery"));
                // "00" stops the refresh timer, not just the label.
                Assert.False(p.Get(m => p.Field<System.Windows.Forms.Timer>("timerRefreshValues").Enabled));
            }
            finally
            {
                p.Device("level 60");
            }
        }

        [Fact]
        public void SaveAsWritesTheShownValuesAndSaveAppendsThem()
        {
            View("TV", "DIG");
            int seen = p.Boxes.Count;
            // Both handlers run within one Run, so Save As comes before the refresh's answer is
            // handled. It finds nothing to save, and its refusal is the only box.
            p.Run(m =>
            {
                p.Call("lnkRefreshValues_LinkClicked", null, null);
                p.Call("saveAsToolStripMenuItem_Click", null, EventArgs.Empty);
            });
            Assert.Equal(new[] { "Error During Check: " + DeviceJobs.Text("Exception_NothingToSave") }, p.BoxesSince(seen));
            // Then waits for the refresh started above.
            Assert.True(p.Settled());

            // A Guid in "N" format, 32 hex digits, keeps files of separate runs apart.
            string file = Path.Combine(Path.GetTempPath(), "jdevice-" + Guid.NewGuid().ToString("N") + ".xml");
            FileDialog("ofdSave", file);
            p.Call("saveAsToolStripMenuItem_Click", null, EventArgs.Empty);
            string saved = System.IO.File.ReadAllText(file);
            // The file is a spreadsheet workbook holding the shown modulation.
            Assert.Contains("<Workbook", saved);
            Assert.Contains(p.Label("lblAmaModulation"), saved);
            // The status strip shows the file name the next Save will use.
            Assert.Equal(Path.GetFileName(file), p.Get(m => p.Field<ToolStripItem>("sbFileToSaveTo").Text));

            // Save prepares no dialog and writes to the file that Save As chose.
            p.Call("saveToolStripMenuItem_Click", null, EventArgs.Empty);
            string appended = System.IO.File.ReadAllText(file);
            Assert.Equal(Regex.Matches(saved, "<Row").Count + 2, Regex.Matches(appended, "<Row").Count); // a title row and a value row
            // The file is deleted only when every assertion above has passed.
            System.IO.File.Delete(file);
        }
    }
}
