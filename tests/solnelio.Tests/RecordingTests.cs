/*
 * Tests the recording part. One test runs a measurement data context through a full cycle of added
 * points, saves them to a temporary file, checks its header and data row, and reads the row back
 * into new contexts. The other opens chart forms on a recording and checks the limit line and the
 * point selections on either side of it. The constructor gives the recording library a resource
 * manager, which the expected header texts depend on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using solnelio.AmaElements;
using solnelio.Recording;
using Xunit;

namespace solnelio.Tests
{
    public class RecordingTests
    {
        /// <summary>
        /// A fixed timestamp keeps the expected date strings and chart X values the same on every
        /// run.
        /// </summary>
        private static readonly DateTime t0 = new DateTime(2024, 5, 1, 10, 0, 0);

        public RecordingTests()
        {
            // The ??= keeps a manager that is already set instead of replacing it for later tests.
            ResHandlerRecording.resourceMgr ??= new AmaElementsTests.KeyNames();
        }

        [Fact]
        public void MeasDataContextWritesHeaderAndDataLineAndReadsTheLineBack()
        {
            RecordingMeasDataContext ctx = new solnelio.Recording.Recording().GetMeasDataContext(0);
            ctx.MeasurementParams.Range = AmaRange.Keys[1];
            ctx.MeasurementParams.Mode = AmaDVBStandard.SaveElement(AmaDVBStandard.Keys[3]);
            var changed = new List<string>();
            // The handler is attached after Range and Mode are set, so only the SoundCarrier
            // change raises an event and appears in the list.
            ctx.MeasurementParams.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            ctx.MeasurementParams.SoundCarrier = "5.50MHz";
            Assert.Equal(new[] { "SoundCarrier" }, changed);
            // A new temporary file is used, and the finally block deletes it even when an
            // assertion fails.
            ctx.Filepath = Path.GetTempFileName();
            try
            {
                ctx.SetMeasType(false);
                ctx.InitializeFile();
                // one cycle as the program runs it: level first (starts the row), state last, then save
                foreach (var (command, y) in new[] { (ctx.CommandAddPointMeasLevel, 56.5), (ctx.CommandAddPointMeasSNMER, 31.25),
                    (ctx.CommandAddPointMeasPreBER, 0), (ctx.CommandAddPointMeasPostBER, 1e-8), (ctx.CommandAddPointMeasPE, 0), (ctx.CommandAddPointMeasState, 1) })
                {
                    // All six points share t0, so they fill one row; the level command starts the
                    // row and the state command ends it.
                    command.Execute(new RecDataPair { x = t0, y = y });
                }
                ctx.CommandSaveDataToFile.Execute(null);

                string[] lines = File.ReadAllLines(ctx.Filepath);
                Assert.Equal("AMA310", lines[0]);
                Assert.EndsWith(";5.50MHz", lines[2]);
                Assert.Equal("TimeStamp_Text;Level_Text;SN_Text / MER_Text;PreBER_Text;PostBER_Text;PE_Text;State_Text", lines[4]);
                // string.Join formats the doubles with the current culture, so 1e-8 becomes
                // "1E-08"; the row ends with a trailing ";".
                Assert.Equal(t0.ToShortDateString() + " " + t0.ToLongTimeString() + ";" + string.Join(";", 56.5, 31.25, 0, 1e-8, 0, 1) + ";", lines[6]);
                // A state value of 1 is shown as LOCK.
                Assert.Equal("LOCK", ctx.MeasurementParams.State);

                // the file keeps 0, the charts show a BER of 0 as a gap and a PE of 0 at 0.1, also when the line is read back
                var back = new RecordingMeasDataContext(ctx.MeasurementParams);
                // The new context is built on the same parameters and the same measurement type,
                // so AddDataLine reads the columns in the order they were written.
                back.SetMeasType(false);
                back.AddDataLine(lines[6]);
                foreach (RecordingMeasDataContext c in new[] { ctx, back })
                {
                    Assert.Equal(t0, c.PointsMeasLevel[0].DataPointX);
                    // Comparing NaN works because Double.Equals treats NaN as equal to itself, so
                    // the pre-BER gap can be asserted directly.
                    Assert.Equal(new[] { 56.5, 31.25, double.NaN, 1e-8, 0.1, 1 },
                        new[] { c.PointsMeasLevel, c.PointsMeasSNMER, c.PointsMeasPreBER, c.PointsMeasPostBER, c.PointsMeasPE, c.PointsMeasState }.Select(p => p.Single().DataPointY));
                }

                // a line of a TV analog measurement with NICAM holds the state after the pre-BER
                ctx.MeasurementParams.Mode = AmaAnaDig.amaAnaDigsDisplayed.A.ToString();
                // With SetMeasType(true), the five-field row level;40;1E-05;1 is read with the
                // state as its fourth value, right after the pre-BER.
                var nicam = new RecordingMeasDataContext(ctx.MeasurementParams);
                nicam.SetMeasType(true);
                nicam.AddDataLine(t0.ToShortDateString() + " " + t0.ToLongTimeString() + ";56.5;40;1E-05;1;");
                Assert.Equal(1, nicam.PointsMeasState.Single().DataPointY);
            }
            finally
            {
                // The file is deleted whether the test passes or fails.
                File.Delete(ctx.Filepath);
            }
        }

        [Fact]
        public void ChartFormDrawsTheLimitLineAndSelectsPointsAboveAndBelowIt()
        {
            var recording = new solnelio.Recording.Recording();
            // a measurement without points opens with an empty selection
            using (var empty = new RecordingChartForm(recording) { MeasIndex = 0, ChartIndex = 0 })
            {
                // A measurement with no points gives an empty selection.
                empty.InitializeData();
                Assert.Empty(empty.PointsSelectionAll);
            }
            double[] levels = { 50, 55, 60 };
            for (int i = 0; i < levels.Length; i++)
            {
                // Three levels 10 s apart go into measurement 1, at t0, t0+10 s and t0+20 s.
                recording.GetMeasDataContext(1).CommandAddPointMeasLevel.Execute(new RecDataPair { x = t0.AddSeconds(10 * i), y = levels[i] });
            }
            using (var form = new RecordingChartForm(recording) { MeasIndex = 1, ChartIndex = 0 })
            {
                form.InitializeData();
                // When the form opens, the selection holds every point.
                Assert.Equal(levels, form.PointsSelectionAll.Select(p => p.DataPointY));

                form.Limit = 55;
                var limit = form.chtLtrCFChart.Series["Limit"];
                // Setting Limit fills the series named Limit with one point at 55 for each
                // measurement point.
                Assert.Equal(new[] { 55.0, 55, 55 }, limit.Points.Select(p => p.YValues[0]));
                // Limit points use the measurement times as OLE dates, so the third point sits at
                // t0+20 s.
                Assert.Equal(t0.AddSeconds(20).ToOADate(), limit.Points[2].XValue);

                // both selections include a value equal to the limit
                ((RadioButton)form.Controls.Find("rbLtrCFBelowLimit", true).Single()).Checked = true;
                // Below includes 55, which equals the limit.
                Assert.Equal(new[] { 50.0, 55 }, form.PointsSelection.Select(p => p.DataPointY));
                ((RadioButton)form.Controls.Find("rbLtrCFAboveLimit", true).Single()).Checked = true;
                // Above includes 55 as well.
                Assert.Equal(new[] { 55.0, 60 }, form.PointsSelection.Select(p => p.DataPointY));

                // a new limit replaces the line instead of adding a second one
                form.Limit = 58;
                // The chart still has two series, so the new limit did not add a third.
                Assert.Equal(2, form.chtLtrCFChart.Series.Count);
                // The existing Limit series now holds 58 at each point.
                Assert.Equal(new[] { 58.0, 58, 58 }, limit.Points.Select(p => p.YValues[0]));
                // The selection is worked out again for the new limit: with Above checked, only 60
                // is at or above 58.
                Assert.Equal(new[] { 60.0 }, form.PointsSelection.Select(p => p.DataPointY));
            }
        }
    }
}
