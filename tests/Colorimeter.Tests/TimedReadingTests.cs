/*
 * These tests drive the timed-reading wizard, ContinuousReading. The toolbar refuses to open it
 * while the instrument is off. ValidateTimerSettings rejects zero values, too many captures, and
 * an interval longer than the run. A short run with a Device open is expected to produce readings
 * that are saved as a TIMED sequence in the first experiment. OpenWizard builds the wizard
 * directly under the main form, and Check fills its fields and returns the validation message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Colorimeter.Components;
using Colorimeter.CustomControls;
using Colorimeter.SubForms;
using Xunit;

namespace Colorimeter.Tests
{
    public class TimedReadingTests
    {
        [Fact]
        public void TimedReadingsAreRefusedWhileTheInstrumentIsOff()
        {
            RegistryManager.SetLastSavedFilename("");
            MainForm form = Ui.Start();
            List<string> messages = Ui.AnswerMessages(DialogResult.OK);

            // No Device is open here, so the only message expected is the disconnected notice,
            // answered with OK, and no wizard is created.
            Ui.Click(form, "tsbTimedReading_Click");

            Assert.Equal(new[] { "Colourimeter Disconnected" }, messages);
            Assert.Null(Ui.Get<Form>(form, "_sequenceForm"));
            form.Dispose();
        }

        /// <summary>
        /// The wizard is made for the Id of the default project's first experiment, which is where
        /// the last test expects the saved sequence.
        /// </summary>
        static ContinuousReading OpenWizard(MainForm form)
        {
            // As LaunchTimedForm opens it once the instrument is on.
            ContinuousReading wizard = new ContinuousReading(form.PM.GetExperiments()[0].Id);
            wizard.MdiParent = form;
            wizard.Show();
            // Letting the form handle its pending events before the tests set its controls.
            Application.DoEvents();
            return wizard;
        }

        /// <summary>
        /// Sets the run length, the capture count and the time-unit combo index, then calls the
        /// wizard's private validation; an empty string means the settings pass.
        /// </summary>
        static string Check(ContinuousReading wizard, int hours, int mins, int seconds, int every, int unit)
        {
            Ui.Get<NumericUpDown>(wizard, "nudHours").Value = hours;
            Ui.Get<NumericUpDown>(wizard, "nudMins").Value = mins;
            Ui.Get<NumericUpDown>(wizard, "nudSeconds").Value = seconds;
            Ui.Get<NumericUpDown>(wizard, "nudCapture").Value = every;
            Ui.Get<ComboBox>(wizard, "cTimePeriod").SelectedIndex = unit;
            return (string)Ui.Call(wizard, "ValidateTimerSettings");
        }

        [Fact]
        public void TheWizardRefusesZeroTooManyCapturesAndAnIntervalLongerThanTheRun()
        {
            MainForm form = Ui.Start();
            ContinuousReading wizard = OpenWizard(form);
            // Combo indexes of the time unit, not amounts.
            const int minutes = 0, seconds = 1;

            Assert.Equal("You must enter values greater than zero.", Check(wizard, 0, 0, 0, 5, seconds));
            Assert.Equal("You must enter values greater than zero.", Check(wizard, 0, 1, 0, 0, seconds));
            // One hour is 3600 s; one capture every 10 s is 360 captures and is refused, while
            // every 12 s gives 300 and passes.
            Assert.StartsWith("Too many captures", Check(wizard, 1, 0, 0, 10, seconds));
            Assert.Equal("", Check(wizard, 1, 0, 0, 12, seconds));
            // Five hours at one capture per minute is 300 captures, which is accepted.
            Assert.Equal("", Check(wizard, 5, 0, 0, 1, minutes));
            // A 50 s run is shorter than a 60 s interval, so it is refused.
            Assert.StartsWith("The capture interval", Check(wizard, 0, 0, 50, 1, minutes));
            form.Dispose();
        }

        [Fact]
        public void ARunTakesAReadingEveryIntervalAndIsSavedIntoTheExperiment()
        {
            MainForm form = Ui.Start();
            // The Device is disposed at the end of the block, after the wizard has saved its
            // readings.
            using (new Device("TG05000"))
            {
                Assert.NotNull(Device.WaitForReading());
                ContinuousReading wizard = OpenWizard(form);
                // A 2-second run with a capture every second, unit index 1.
                Check(wizard, 0, 0, 2, 1, 1);
                // Two Next clicks move past the settings pages to the page with the start button.
                Ui.Click(wizard, "cmdNext_Click");
                Ui.Click(wizard, "cmdNext_Click");
                Button start = Ui.Get<Button>(wizard, "cmdStartReadings");

                Ui.Click(wizard, "cmdStartReadings_Click");
                // While the run is going, the start button is expected to read Stop.
                Assert.Equal("Stop", start.Text);
                // The run needs the message loop; this waits up to 10 s for the button to turn
                // into Rerun.
                Ui.PumpUntil(() => start.Text == "Rerun");

                ReadingSequence readings = Ui.Get<ReadingSequence>(wizard, "rsMain");
                Assert.Equal("Rerun", start.Text);
                // Capturing at 0, 1 and 2 seconds gives three readings, so the third one has X "2"
                // and the label "2 Seconds".
                Assert.Equal(3, readings.NumReadings());
                Reading last = readings.GetResults().Readings[2];
                Assert.Equal("2", last.X);
                Assert.Equal(50, last.Transmittance);
                Assert.Equal("2 Seconds", last.Label);

                Ui.Click(wizard, "cmdSave_Click");
            }

            // Saving is expected to add the run as the first sequence of experiment 0, to show it
            // as a node beneath that experiment in the tree, and to mark the project dirty.
            Sequence saved = form.PM.GetExperiments()[0].Sequences[0];
            Assert.Equal(SequenceType.TIMED, saved.Type);
            Assert.Equal(3, saved.Readings.Count);
            Assert.Equal(saved.Name, Ui.Get<TreeView>(form, "tvProjects").Nodes[0].Nodes[0].Nodes[0].Text);
            Assert.True(form.PM.Dirty);
            form.Dispose();
        }
    }
}
