/*
 * These tests drive the untimed-reading wizard, opened from the toolbar and stored in the main
 * form's _sequenceForm field. With no instrument only manual entry is offered. The wizard is
 * expected to reject a missing axis name, saving with no readings, and a non-numeric X value, then
 * save a NONTIMED sequence. A text axis takes any X value and shows a single tab. With a Device
 * open, and once the live panel reports the instrument on, automatic entry is chosen and the
 * reading comes from the instrument.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Colorimeter.Components;
using Colorimeter.Connector;
using Colorimeter.CustomControls;
using Xunit;

namespace Colorimeter.Tests
{
    public class UntimedReadingTests
    {
        static Form OpenWizard(MainForm form)
        {
            // The toolbar handler creates the wizard, and the test reads it back from the private
            // field that the main form keeps.
            Ui.Click(form, "tsbUnTimedReading_Click");
            Form wizard = Ui.Get<Form>(form, "_sequenceForm");
            Application.DoEvents();
            return wizard;
        }

        [Fact]
        public void ManualReadingsNeedAnAxisNameAndNumericXValuesAndAreSavedIntoTheExperiment()
        {
            RegistryManager.SetLastSavedFilename("");
            MainForm form = Ui.Start();
            Form wizard = OpenWizard(form);
            // With no Device open, manual entry is selected and automatic entry cannot be chosen.
            Assert.True(Ui.Get<RadioButton>(wizard, "radManual").Checked);
            Assert.False(Ui.Get<RadioButton>(wizard, "radAutomatic").Enabled);

            List<string> messages = Ui.AnswerMessages(DialogResult.OK, DialogResult.OK, DialogResult.OK);
            Ui.Click(wizard, "cmdNext_Click");
            // The second Next, with the axis name still empty, is expected to raise the first
            // message and stay on the same page.
            Ui.Click(wizard, "cmdNext_Click");
            Ui.Get<TextBox>(wizard, "txtXAxisName").Text = "ml";
            Ui.Click(wizard, "cmdNext_Click");
            // Saving before any reading is captured is expected to raise the second message.
            Ui.Click(wizard, "cmdSave_Click");

            ManualColorimeter manual = Ui.Get<ManualColorimeter>(wizard, "manualColorimeter");
            // A manual reading of 1 entered as absorbance with the blue filter.
            Ui.Get<TextBox>(manual, "txtReading").Text = "1";
            Ui.Get<RadioButton>(manual, "radAbsorbance").Checked = true;
            Ui.Get<RadioButton>(manual, "radBlue").Checked = true;
            TextBox x = Ui.Get<TextBox>(wizard, "txtXValue");
            x.Text = "two";
            // The X value "two" is not a number, so this capture is expected to raise the third
            // message and add no reading.
            Ui.Click(wizard, "cmdStartReadings_Click");
            x.Text = "2";
            Ui.Click(wizard, "cmdStartReadings_Click");

            Assert.Equal(new[] { "You must supply a name for the x axis.", "Please capture some results before saving.", "The x value must be a number." }, messages);
            ReadingSequence readings = Ui.Get<ReadingSequence>(wizard, "rsMain");
            Assert.Equal(1, readings.NumReadings());
            Reading r = readings.GetResults().Readings[0];
            Assert.Equal("2", r.X);
            // Absorbance 1 corresponds to a transmittance of 10 percent, since absorbance is minus
            // log10 of the transmitted fraction: 10^-1 = 0.1.
            Assert.Equal(10, r.Transmittance);
            Assert.Equal(1, r.Absorbance);
            Assert.Equal(ColorimeterColour.BLUE, r.Colour);
            Assert.Equal("A reading", r.Label);

            // Saving is expected to store the sequence with the numeric axis and its name, and to
            // clear _sequenceForm.
            Ui.Click(wizard, "cmdSave_Click");
            Sequence saved = form.PM.GetExperiments()[0].Sequences[0];
            Assert.Equal(SequenceType.NONTIMED, saved.Type);
            Assert.Equal(ReadingType.NUMERIC, saved.XAxisType);
            Assert.Equal("ml", saved.XAxisName);
            Assert.Null(Ui.Get<Form>(form, "_sequenceForm"));
            form.Dispose();
        }

        [Fact]
        public void ATextAxisTakesAnyXValueAndHasNoGraph()
        {
            MainForm form = Ui.Start();
            Form wizard = OpenWizard(form);
            Ui.Click(wizard, "cmdNext_Click");
            // Choosing index 1 of the reading type is expected to make the readings LABEL type, so
            // the text "tube A" is accepted as X.
            Ui.Get<ComboBox>(wizard, "cReadingType").SelectedIndex = 1;
            Ui.Get<TextBox>(wizard, "txtXAxisName").Text = "tube";
            Ui.Click(wizard, "cmdNext_Click");
            // Only the value is set; no mode or colour radio is touched, and the reading is
            // expected to be red.
            Ui.Get<TextBox>(Ui.Get<ManualColorimeter>(wizard, "manualColorimeter"), "txtReading").Text = "40";
            Ui.Get<TextBox>(wizard, "txtXValue").Text = "tube A";

            Ui.Click(wizard, "cmdStartReadings_Click");

            ReadingSequence readings = Ui.Get<ReadingSequence>(wizard, "rsMain");
            Reading r = readings.GetResults().Readings[0];
            Assert.Equal("tube A", r.X);
            Assert.Equal(ReadingType.LABEL, r.Type);
            Assert.Equal(ColorimeterColour.RED, r.Colour);
            // A single tab page is expected because a text axis has no graph.
            Assert.Equal(1, Ui.Get<TabControl>(readings, "tabControlMain").TabPages.Count);
            form.Dispose();
        }

        [Fact]
        public void AutomaticEntryTakesTheInstrumentsReading()
        {
            MainForm form = Ui.Start();
            using (new Device("TG02500"))
            {
                // Waits until the Device has produced a reading before the panel is checked.
                Assert.NotNull(Device.WaitForReading());
                // The wizard offers automatic entry once the live panel shows the reading.
                ColourimeterPanel panel = Ui.Get<ColourimeterPanel>(form, "cpMain");
                // The wizard chooses its entry mode when it opens, so the test waits up to 10 s
                // for the live panel to report the instrument on.
                Ui.PumpUntil(() => panel.GetColourimeterReading().On);
                Form wizard = OpenWizard(form);
                Assert.True(Ui.Get<RadioButton>(wizard, "radAutomatic").Checked);
                Ui.Click(wizard, "cmdNext_Click");
                Ui.Get<TextBox>(wizard, "txtXAxisName").Text = "ml";
                Ui.Click(wizard, "cmdNext_Click");
                Ui.Get<TextBox>(wizard, "txtXValue").Text = "3";

                Ui.Click(wizard, "cmdStartReadings_Click");

                Reading r = Ui.Get<ReadingSequence>(wizard, "rsMain").GetResults().Readings[0];
                // The reading's transmittance and colour come from the instrument, not from a
                // typed value.
                Assert.Equal(25, r.Transmittance);
                Assert.Equal(ColorimeterColour.GREEN, r.Colour);
            }
            form.Dispose();
        }
    }
}
