/*
 * Runs a three-step wizard for timed colorimeter readings: name the sequence and choose an
 * experiment, set a total duration and capture interval, then take the readings. The Next and Prev
 * buttons move _viewMode, and ShowPanel shows the matching panel and resizes the form. Take
 * Readings passes the total seconds and interval to a BackgroundWorker, which ticks once a second.
 * On capture ticks, the progress handler reads the connector singleton on the UI thread and adds
 * the value to rsMain. When the run ends, save and export are enabled. Save sends rsMain's results
 * to the MDI parent, and export writes them as comma- or tab-separated text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Colorimeter.Components;
using Colorimeter.Connector;
using Colorimeter.Components.Localization;
using Colorimeter.Components.CSV;

namespace Colorimeter.SubForms
{
    public partial class ContinuousReading : Form, ILocalizedForm
    {
        /// <summary>
        /// Current wizard step, from 1 to 3, used by ShowPanel.
        /// </summary>
        private int _viewMode = 1;
        /// <summary>
        /// Experiment id to preselect in ddExperiments; it is used only when the Guid constructor
        /// set _selectExperiment.
        /// </summary>
        private Guid _g;
        private bool _selectExperiment;

        public ContinuousReading()
        {
            InitializeComponent();
        }

        public ContinuousReading(Guid g)
        {
            _g = g;
            _selectExperiment = true;
            InitializeComponent();
        }

        /// <summary>
        /// Run length in whole seconds from the three spinners, e.g. 1 h 2 m 5 s gives 3600 + 120 +
        /// 5 = 3725.
        /// </summary>
        private int TotalSeconds
        {
            get { return (int)(nudHours.Value * 60 * 60 + nudMins.Value * 60 + nudSeconds.Value); }
        }

        /// <summary>
        /// Integer division, so any remainder is dropped: 3725 s every 60 s gives 62 captures. This
        /// divides by zero if CaptureEvery is 0, so callers must check CaptureEvery first.
        /// </summary>
        private int NumCaptures
        {
            get { return TotalSeconds / CaptureEvery; }
        }

        private int CaptureEvery
        {
            get 
            {
                // Index 0 is the "Minutes" item and index 1 is "Seconds", following the order
                // Localize adds them. With index 0, a spinner value of 2 gives 120 seconds.
                switch (cTimePeriod.SelectedIndex)
                {
                    case 0:
                        return (int)(nudCapture.Value * 60);
                    default:
                        return (int)nudCapture.Value;
                }
            }
        }

        /// <summary>
        /// Formats the configured duration as hhh:mm:ss, with three hour digits to match the
        /// "000:00:00" label layout.
        /// </summary>
        private string GetTimeString()
        {
            string hours = nudHours.Value.ToString("000");
            string mins = nudMins.Value.ToString("00");
            string sec = nudSeconds.Value.ToString("00");

            return hours + ":" + mins + ":" + sec;
        }

        /// <summary>
        /// Splits a second count into hhh:mm:ss, e.g. 3725 gives mins 62, hours 1, then mins 2 and
        /// secs 5, so "001:02:05".
        /// </summary>
        private string GetTimeString(int seconds)
        {
            int mins = seconds / 60;
            int hours = mins / 60;
            mins = mins % 60;
            seconds = (seconds % 60) % 60;
            string hoursText = hours.ToString("000");
            string minsText = mins.ToString("00");
            string secText = seconds.ToString("00");

            return hoursText + ":" + minsText + ":" + secText;
        }

        private void ShowPanel(int viewMode)
        {
            // panEntry is enlarged here. panTakeReadings sits in its bottom 38 pixels, and rsMain
            // fills the space above it.
            panEntry.Height = 490;
            panTakeReadings.Top = 451;

            rsMain.Left = 0;
            rsMain.Top = 0;
            rsMain.Width = panEntry.Width;
            rsMain.Height = panEntry.Height - 38;

            panEntryType.Visible = false;
            panAutoEntrySetup.Visible = false;
            panEntry.Visible = false;

            cmdNext.Enabled = true;
            cmdPrev.Enabled = true;

            Panel selectedPanel;

            switch (viewMode)
            {
                case 1:
                    //What type of data entry?
                    selectedPanel = panEntryType;
                    
                    cmdPrev.Enabled = false;
                    break;
                case 2:
                    //Digital Data logger / Cont reading
                    selectedPanel = panAutoEntrySetup;
                    break;
                case 3:
                    selectedPanel = panEntry;
                    cmdNext.Enabled = false;

                    labReadings.Text = GetTimeString();
                    break;
                default:
                    selectedPanel = panEntryType;
                    cmdPrev.Enabled = false;
                    break;
            }

            selectedPanel.Visible = true;
            selectedPanel.Left = 0;
            selectedPanel.Top = 0;

            panButtons.Left = 0;
            panButtons.Top = selectedPanel.Height;

            // Adding the difference between window size and client size keeps the border and title
            // bar, so the client area fits the chosen panel exactly, with the button strip below
            // it.
            Width = selectedPanel.Width + (Width - ClientRectangle.Width);
            Height = selectedPanel.Height + panButtons.Height +
                (Height - ClientRectangle.Height);

        }

        private void LoadExperiments()
        {
            // Requires the form to be an MDI child of MainForm. Setting SelectedIndex to 0 assumes
            // the experiment list has at least one entry.
            ddExperiments.DataSource = (MdiParent as MainForm).PM.GetExperiments();
            ddExperiments.ValueMember = "Id";
            ddExperiments.DisplayMember = "Name";
            ddExperiments.SelectedIndex = 0;

            if (_selectExperiment)
            {
                // Done after the default selection, so an id that is not in the list leaves
                // whatever selection the ComboBox settles on.
                ddExperiments.SelectedValue = _g;
            }
        }

        private void TimedSequence_Load(object sender, EventArgs e)
        {
            Localize();

            txtSequenceName.Text = Components.Localization.Localization.GetString("TimedResults") + ": " + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss");

            LoadExperiments();

            // Defaults the capture unit to seconds. The items exist only because Localize ran just
            // before this.
            cTimePeriod.SelectedIndex = 1;

            _viewMode = 1;
            ShowPanel(_viewMode);
        }

        private string ValidateTimerSettings()
        {
            // TotalSeconds and CaptureEvery are checked for zero first. The short-circuit means
            // NumCaptures, which divides by CaptureEvery, is never evaluated with a zero interval.
            if ((TotalSeconds == 0) ||
                (CaptureEvery == 0))
            {
                return Components.Localization.Localization.GetString("ErrorMustEnterPositiveValues");
            }
            else if (NumCaptures > 300)
            {
                return Components.Localization.Localization.GetString("ErrorTooManyCaptures");
            }
            else if (CaptureEvery > TotalSeconds)
            {
                return Components.Localization.Localization.GetString("ErrorTimePeriodMustBeLessThanTotal");
            }
            return string.Empty;
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            if (_viewMode == 1)
            {
                // The chosen sequence name becomes the window title once step 1 is left.
                Text = txtSequenceName.Text;

                _viewMode++;

                ShowPanel(_viewMode);
            }
            else if (_viewMode == 2)
            {
                // An empty string means the settings passed. Otherwise the user stays on step 2
                // and sees the message.
                string error = ValidateTimerSettings();
                if (error != string.Empty)
                {
                    MessageBox.Show(error);
                }
                else
                {
                    _viewMode++;

                    ShowPanel(_viewMode);
                }
            }
            else
            {
                _viewMode++;
                ShowPanel(_viewMode);
            }
        }

        private void cmdPrev_Click(object sender, EventArgs e)
        {
            _viewMode--;
            
            ShowPanel(_viewMode);
        }

        private void cmdStartReadings_Click(object sender, EventArgs e)
        {
            // The button doubles as Stop while a run is active; its localized text is the only
            // run-state flag. Cancellation takes effect at the worker's next one-second check.
            if (cmdStartReadings.Text == Components.Localization.Localization.GetString("Stop"))
            {
                bwTakeReadings.CancelAsync();
                return;
            }

            DialogResult result = DialogResult.OK;

            // Starting again clears rsMain, so existing readings trigger a confirmation and only
            // OK continues.
            if (rsMain.NumReadings() > 0)
            {
                result = MessageBox.Show(Components.Localization.Localization.GetString("ErrorReRunWillClearResults"),
                        Components.Localization.Localization.GetString("ErrorYouHaveUnsavedResults."),
                        MessageBoxButtons.OKCancel);

                if (result == DialogResult.Yes) //Yes if they have unsaved
                {
                    Close();
                }
            }

            if (result == DialogResult.OK)
            {
                // Saving, exporting, cancelling and navigating stay disabled during the run.
                // RunWorkerCompleted re-enables all of them except Next.
                cmdSave.Enabled = false;
                cmdExport.Enabled = false;
                radComma.Enabled = false;
                radTab.Enabled = false;
                cmdCancel.Enabled = false;

                labReadings.Text = GetTimeString();
                pbReadings.Value = 0;
                rsMain.ClearReadings();

                // The duration and interval are copied into an array, so the worker thread never
                // reads the spinner controls.
                int[] data = new int[2];
                data[0] = TotalSeconds;
                data[1] = CaptureEvery;
                cmdNext.Enabled = false;
                cmdPrev.Enabled = false;

                cmdStartReadings.Text = Components.Localization.Localization.GetString("Stop");

                bwTakeReadings.RunWorkerAsync(data);
            }
        }

        private void bwTakeReadings_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ResultFromWork data = (ResultFromWork)e.UserState;

            pbReadings.Value = e.ProgressPercentage;
            // Converts elapsed seconds into remaining time for the countdown label, e.g. total 60
            // and elapsed 15 shows "000:00:45".
            int currSeconds = TotalSeconds - data.Seconds;
            labReadings.Text = GetTimeString(currSeconds);

            if (data.TakeReading)
            {
                ColorimeterReading cr = ColorimeterConnectorSingleton.Instance.Reading;
                // A reading is added only when the instrument reports itself on, so a capture tick
                // can pass without adding a row.
                if (cr.On)
                {
                    // The elapsed seconds serve as both the reading's key text and its label text,
                    // e.g. "15" and "15 Seconds".
                    rsMain.AddReading(data.Seconds.ToString(),
                        cr.Transmission, 
                        data.Seconds.ToString() + " " + Components.Localization.Localization.GetString("Seconds"),
                        cr.Colour);
                }
            }
        }

        private void bwTakeReadings_DoWork(object sender, DoWorkEventArgs e)
        {
            int seconds = (e.Argument as int[])[0];
            int interval = (e.Argument as int[])[1];
            int elapsedSeconds = 0;

            // The inclusive bound makes seconds + 1 ticks, covering 0 through the full duration.
            // With 10 s every 5 s, readings are flagged at 0, 5 and 10, and progress goes 0, 10, …
            // 100.
            for(int counter = 0; counter <= seconds; counter++)
            {
                if (bwTakeReadings.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // A tick is flagged for a reading when elapsed time is a multiple of the interval.
                // Elapsed 0 always qualifies, so the first capture happens immediately.
                if (elapsedSeconds % interval == 0)
                {
                    bwTakeReadings.ReportProgress(
                        (elapsedSeconds*100)/seconds, 
                        new ResultFromWork(elapsedSeconds, 
                        "Wibble", true));
                }
                else
                {
                    bwTakeReadings.ReportProgress(
                        (elapsedSeconds * 100) / seconds,
                        new ResultFromWork(elapsedSeconds,
                        "Wibble", false));
                }

                elapsedSeconds++;

                // This sleep sets the timing, so ticks are about one second apart plus the loop
                // overhead. It also runs after the last tick, adding one second before completion.
                System.Threading.Thread.Sleep(1000); //Every Second
            }
        }

        private void bwTakeReadings_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after both normal completion and cancellation, so partial readings from a
            // stopped run can still be saved or exported.
            cmdStartReadings.Text = Components.Localization.Localization.GetString("Rerun");

            cmdSave.Enabled = true;
            cmdExport.Enabled = true;
            radComma.Enabled = true;
            radTab.Enabled = true;
            cmdCancel.Enabled = true;
            cmdPrev.Enabled = true;
            
            return;
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            Sequence seq = null;

            // Building the sequence and storing it are guarded separately, so the two error codes
            // show which stage failed.
            try
            {
                seq = rsMain.GetResults();
                seq.Name = txtSequenceName.Text;
                seq.Description = txtDescription.Text;

                seq.Type = SequenceType.TIMED;
            }
            catch
            {
                MessageBox.Show("There was an error saving the sequence." +
                    "\nPlease contact Jalnerel Ltd with the following error code: C0001");
                return;
            }

            try
            {
                (MdiParent as MainForm).SaveResults(seq, (Guid)ddExperiments.SelectedValue);
                // The form closes only after SaveResults returns without throwing; on error it
                // stays open with the readings intact.
                Close();
            }
            catch
            {
                MessageBox.Show("There was an error saving the sequence." +
                    "\nPlease contact Jalnerel Ltd with the following error code: C0002");
            }
            
        }

        private void cmdExport_Click(object sender, EventArgs e)
        {
            string sep;

            // The radio choice sets both the separator passed to the generator and the file type
            // offered by the dialog.
            if (radComma.Checked)
            {
                sep = ",";
                dialogExportFile.Filter = "Comma Seperated File (*.csv)|*.csv";
            }
            else
            {
                sep = "\t";
                dialogExportFile.Filter = "Tab Seperated File (*.txt)|*.txt";
            }

            // Clears any name from a previous export, so the dialog opens without a file name.
            dialogExportFile.FileName = "";
            
            if (dialogExportFile.ShowDialog() == DialogResult.OK)
            {
                // The using block disposes the writer, flushing the file before the success
                // message appears.
                using (System.IO.StreamWriter outputFile =
                    new System.IO.StreamWriter(dialogExportFile.FileName))
                {
                    outputFile.WriteLine(csvGenerator.GenerateCSV(rsMain.GetResults(), sep));
                }

                MessageBox.Show(Components.Localization.Localization.GetString("DataSuccessfullyExported"));
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Unsaved readings need a Yes to close; with no readings the form closes at once.
            if (rsMain.NumReadings() > 0)
            {
                if (MessageBox.Show(Components.Localization.Localization.GetString("ErrorCloseWithoutSaving"),
                    Components.Localization.Localization.GetString("ErrorYouHaveNotSavedYourResultSet"),
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        public void Localize()
        {
            Text = Components.Localization.Localization.GetString("ContinuousReadings");
            
            // The order of these two items defines the SelectedIndex values that CaptureEvery
            // switches on. Calling Localize again would append duplicate items.
            cTimePeriod.Items.Add(Components.Localization.Localization.GetString("Minutes"));
            cTimePeriod.Items.Add(Components.Localization.Localization.GetString("Seconds"));

            labAutoEntrySetup.Text = Components.Localization.Localization.GetString("AutomaticEntrySetUp");
            labCaptureEvery.Text = Components.Localization.Localization.GetString("DataCaptureEvery");
            labTime.Text = Components.Localization.Localization.GetString("TimeToRunDataCaptureFor");
            labExperiment.Text = Components.Localization.Localization.GetString("Experiment");            
            labTitle.Text = Components.Localization.Localization.GetString("NameYourSequence");
            labDescription.Text = Components.Localization.Localization.GetString("Description");

            cmdNext.Text = Components.Localization.Localization.GetString("Next") + " >>";
            cmdPrev.Text = "<<" + Components.Localization.Localization.GetString("Previous");
            cmdStartReadings.Text = Components.Localization.Localization.GetString("TakeReadings");

            cmdSave.Text = Components.Localization.Localization.GetString("SaveResults");
            cmdExport.Text = Components.Localization.Localization.GetString("ExportResults");

            cmdCancel.Text = Components.Localization.Localization.GetString("Cancel");
        }

        /// <summary>
        /// Per-tick message from the worker to the UI thread, carrying elapsed seconds and whether
        /// this tick should capture a reading.
        /// </summary>
        private struct ResultFromWork
        {
            public int Seconds;
            public string Result;
            public bool TakeReading;

            public ResultFromWork(int seconds, string result, bool takeReading)
            {
                Seconds = seconds;
                Result = result;
                TakeReading = takeReading;
            }
        }
    }
}
