namespace Colorimeter.SubForms
{
    partial class ContinuousReading
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panEntryType = new System.Windows.Forms.Panel();
            this.labDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.ddExperiments = new System.Windows.Forms.ComboBox();
            this.labExperiment = new System.Windows.Forms.Label();
            this.txtSequenceName = new System.Windows.Forms.TextBox();
            this.labTitle = new System.Windows.Forms.Label();
            this.panEntry = new System.Windows.Forms.Panel();
            this.rsMain = new Colorimeter.CustomControls.ReadingSequence();
            this.panTakeReadings = new System.Windows.Forms.Panel();
            this.pbReadings = new System.Windows.Forms.ProgressBar();
            this.labReadings = new System.Windows.Forms.Label();
            this.cmdStartReadings = new System.Windows.Forms.Button();
            this.ttAutomatic = new System.Windows.Forms.ToolTip(this.components);
            this.panAutoEntrySetup = new System.Windows.Forms.Panel();
            this.cTimePeriod = new System.Windows.Forms.ComboBox();
            this.nudCapture = new System.Windows.Forms.NumericUpDown();
            this.labCaptureEvery = new System.Windows.Forms.Label();
            this.labTime = new System.Windows.Forms.Label();
            this.labS = new System.Windows.Forms.Label();
            this.nudSeconds = new System.Windows.Forms.NumericUpDown();
            this.labM = new System.Windows.Forms.Label();
            this.nudMins = new System.Windows.Forms.NumericUpDown();
            this.labH = new System.Windows.Forms.Label();
            this.nudHours = new System.Windows.Forms.NumericUpDown();
            this.labAutoEntrySetup = new System.Windows.Forms.Label();
            this.cmdNext = new System.Windows.Forms.Button();
            this.panButtons = new System.Windows.Forms.Panel();
            this.radComma = new System.Windows.Forms.RadioButton();
            this.radTab = new System.Windows.Forms.RadioButton();
            this.cmdExport = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdPrev = new System.Windows.Forms.Button();
            this.bwTakeReadings = new System.ComponentModel.BackgroundWorker();
            this.dialogExportFile = new System.Windows.Forms.SaveFileDialog();
            this.panEntryType.SuspendLayout();
            this.panEntry.SuspendLayout();
            this.panTakeReadings.SuspendLayout();
            this.panAutoEntrySetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCapture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHours)).BeginInit();
            this.panButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panEntryType
            // 
            this.panEntryType.BackColor = System.Drawing.SystemColors.Control;
            this.panEntryType.Controls.Add(this.labDescription);
            this.panEntryType.Controls.Add(this.txtDescription);
            this.panEntryType.Controls.Add(this.ddExperiments);
            this.panEntryType.Controls.Add(this.labExperiment);
            this.panEntryType.Controls.Add(this.txtSequenceName);
            this.panEntryType.Controls.Add(this.labTitle);
            this.panEntryType.Location = new System.Drawing.Point(12, 12);
            this.panEntryType.Name = "panEntryType";
            this.panEntryType.Size = new System.Drawing.Size(690, 154);
            this.panEntryType.TabIndex = 0;
            // 
            // labDescription
            // 
            this.labDescription.AutoSize = true;
            this.labDescription.Location = new System.Drawing.Point(5, 52);
            this.labDescription.Name = "labDescription";
            this.labDescription.Size = new System.Drawing.Size(60, 13);
            this.labDescription.TabIndex = 8;
            this.labDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(220, 49);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(416, 98);
            this.txtDescription.TabIndex = 7;
            // 
            // ddExperiments
            // 
            this.ddExperiments.FormattingEnabled = true;
            this.ddExperiments.Location = new System.Drawing.Point(220, 25);
            this.ddExperiments.Name = "ddExperiments";
            this.ddExperiments.Size = new System.Drawing.Size(416, 21);
            this.ddExperiments.TabIndex = 6;
            // 
            // labExperiment
            // 
            this.labExperiment.AutoSize = true;
            this.labExperiment.Location = new System.Drawing.Point(5, 28);
            this.labExperiment.Name = "labExperiment";
            this.labExperiment.Size = new System.Drawing.Size(59, 13);
            this.labExperiment.TabIndex = 5;
            this.labExperiment.Text = "Experiment";
            // 
            // txtSequenceName
            // 
            this.txtSequenceName.Location = new System.Drawing.Point(220, 3);
            this.txtSequenceName.Name = "txtSequenceName";
            this.txtSequenceName.Size = new System.Drawing.Size(416, 20);
            this.txtSequenceName.TabIndex = 4;
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Location = new System.Drawing.Point(5, 6);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(108, 13);
            this.labTitle.TabIndex = 3;
            this.labTitle.Text = "Name your sequence";
            // 
            // panEntry
            // 
            this.panEntry.BackColor = System.Drawing.SystemColors.Control;
            this.panEntry.Controls.Add(this.rsMain);
            this.panEntry.Controls.Add(this.panTakeReadings);
            this.panEntry.Location = new System.Drawing.Point(12, 286);
            this.panEntry.Name = "panEntry";
            this.panEntry.Size = new System.Drawing.Size(690, 127);
            this.panEntry.TabIndex = 1;
            // 
            // rsMain
            // 
            this.rsMain.Location = new System.Drawing.Point(7, 3);
            this.rsMain.Name = "rsMain";
            this.rsMain.Size = new System.Drawing.Size(251, 72);
            this.rsMain.TabIndex = 6;
            // 
            // panTakeReadings
            // 
            this.panTakeReadings.BackColor = System.Drawing.SystemColors.Control;
            this.panTakeReadings.Controls.Add(this.pbReadings);
            this.panTakeReadings.Controls.Add(this.labReadings);
            this.panTakeReadings.Controls.Add(this.cmdStartReadings);
            this.panTakeReadings.Location = new System.Drawing.Point(3, 81);
            this.panTakeReadings.Name = "panTakeReadings";
            this.panTakeReadings.Size = new System.Drawing.Size(684, 38);
            this.panTakeReadings.TabIndex = 5;
            // 
            // pbReadings
            // 
            this.pbReadings.Location = new System.Drawing.Point(113, 7);
            this.pbReadings.Name = "pbReadings";
            this.pbReadings.Size = new System.Drawing.Size(478, 23);
            this.pbReadings.TabIndex = 6;
            // 
            // labReadings
            // 
            this.labReadings.AutoSize = true;
            this.labReadings.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labReadings.Location = new System.Drawing.Point(597, 11);
            this.labReadings.Name = "labReadings";
            this.labReadings.Size = new System.Drawing.Size(72, 18);
            this.labReadings.TabIndex = 5;
            this.labReadings.Text = "000:00:00";
            // 
            // cmdStartReadings
            // 
            this.cmdStartReadings.Location = new System.Drawing.Point(4, 7);
            this.cmdStartReadings.Name = "cmdStartReadings";
            this.cmdStartReadings.Size = new System.Drawing.Size(103, 23);
            this.cmdStartReadings.TabIndex = 4;
            this.cmdStartReadings.Text = "Take Readings";
            this.cmdStartReadings.UseVisualStyleBackColor = true;
            this.cmdStartReadings.Click += new System.EventHandler(this.cmdStartReadings_Click);
            // 
            // panAutoEntrySetup
            // 
            this.panAutoEntrySetup.BackColor = System.Drawing.SystemColors.Control;
            this.panAutoEntrySetup.Controls.Add(this.cTimePeriod);
            this.panAutoEntrySetup.Controls.Add(this.nudCapture);
            this.panAutoEntrySetup.Controls.Add(this.labCaptureEvery);
            this.panAutoEntrySetup.Controls.Add(this.labTime);
            this.panAutoEntrySetup.Controls.Add(this.labS);
            this.panAutoEntrySetup.Controls.Add(this.nudSeconds);
            this.panAutoEntrySetup.Controls.Add(this.labM);
            this.panAutoEntrySetup.Controls.Add(this.nudMins);
            this.panAutoEntrySetup.Controls.Add(this.labH);
            this.panAutoEntrySetup.Controls.Add(this.nudHours);
            this.panAutoEntrySetup.Controls.Add(this.labAutoEntrySetup);
            this.panAutoEntrySetup.Location = new System.Drawing.Point(12, 172);
            this.panAutoEntrySetup.Name = "panAutoEntrySetup";
            this.panAutoEntrySetup.Size = new System.Drawing.Size(690, 108);
            this.panAutoEntrySetup.TabIndex = 2;
            // 
            // cTimePeriod
            // 
            this.cTimePeriod.FormattingEnabled = true;
            this.cTimePeriod.Location = new System.Drawing.Point(244, 73);
            this.cTimePeriod.Name = "cTimePeriod";
            this.cTimePeriod.Size = new System.Drawing.Size(121, 21);
            this.cTimePeriod.TabIndex = 10;
            // 
            // nudCapture
            // 
            this.nudCapture.Location = new System.Drawing.Point(176, 74);
            this.nudCapture.Name = "nudCapture";
            this.nudCapture.Size = new System.Drawing.Size(59, 20);
            this.nudCapture.TabIndex = 9;
            // 
            // labCaptureEvery
            // 
            this.labCaptureEvery.AutoSize = true;
            this.labCaptureEvery.Location = new System.Drawing.Point(10, 76);
            this.labCaptureEvery.Name = "labCaptureEvery";
            this.labCaptureEvery.Size = new System.Drawing.Size(100, 13);
            this.labCaptureEvery.TabIndex = 8;
            this.labCaptureEvery.Text = "Capture data every:";
            // 
            // labTime
            // 
            this.labTime.AutoSize = true;
            this.labTime.Location = new System.Drawing.Point(10, 38);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(141, 13);
            this.labTime.TabIndex = 7;
            this.labTime.Text = "Time to run data capture for:";
            // 
            // labS
            // 
            this.labS.AutoSize = true;
            this.labS.Location = new System.Drawing.Point(414, 42);
            this.labS.Name = "labS";
            this.labS.Size = new System.Drawing.Size(12, 13);
            this.labS.TabIndex = 6;
            this.labS.Text = "s";
            // 
            // nudSeconds
            // 
            this.nudSeconds.Location = new System.Drawing.Point(349, 36);
            this.nudSeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudSeconds.Name = "nudSeconds";
            this.nudSeconds.Size = new System.Drawing.Size(59, 20);
            this.nudSeconds.TabIndex = 5;
            // 
            // labM
            // 
            this.labM.AutoSize = true;
            this.labM.Location = new System.Drawing.Point(327, 42);
            this.labM.Name = "labM";
            this.labM.Size = new System.Drawing.Size(15, 13);
            this.labM.TabIndex = 4;
            this.labM.Text = "m";
            // 
            // nudMins
            // 
            this.nudMins.Location = new System.Drawing.Point(262, 36);
            this.nudMins.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudMins.Name = "nudMins";
            this.nudMins.Size = new System.Drawing.Size(59, 20);
            this.nudMins.TabIndex = 3;
            // 
            // labH
            // 
            this.labH.AutoSize = true;
            this.labH.Location = new System.Drawing.Point(241, 42);
            this.labH.Name = "labH";
            this.labH.Size = new System.Drawing.Size(13, 13);
            this.labH.TabIndex = 2;
            this.labH.Text = "h";
            // 
            // nudHours
            // 
            this.nudHours.Location = new System.Drawing.Point(176, 36);
            this.nudHours.Name = "nudHours";
            this.nudHours.Size = new System.Drawing.Size(59, 20);
            this.nudHours.TabIndex = 1;
            // 
            // labAutoEntrySetup
            // 
            this.labAutoEntrySetup.AutoSize = true;
            this.labAutoEntrySetup.Location = new System.Drawing.Point(10, 10);
            this.labAutoEntrySetup.Name = "labAutoEntrySetup";
            this.labAutoEntrySetup.Size = new System.Drawing.Size(112, 13);
            this.labAutoEntrySetup.TabIndex = 0;
            this.labAutoEntrySetup.Text = "Automatic entry set up";
            // 
            // cmdNext
            // 
            this.cmdNext.Location = new System.Drawing.Point(88, 12);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(75, 23);
            this.cmdNext.TabIndex = 3;
            this.cmdNext.Text = "Next >>";
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // panButtons
            // 
            this.panButtons.BackColor = System.Drawing.SystemColors.Control;
            this.panButtons.Controls.Add(this.radComma);
            this.panButtons.Controls.Add(this.radTab);
            this.panButtons.Controls.Add(this.cmdExport);
            this.panButtons.Controls.Add(this.cmdCancel);
            this.panButtons.Controls.Add(this.cmdSave);
            this.panButtons.Controls.Add(this.cmdPrev);
            this.panButtons.Controls.Add(this.cmdNext);
            this.panButtons.Location = new System.Drawing.Point(12, 419);
            this.panButtons.Name = "panButtons";
            this.panButtons.Size = new System.Drawing.Size(690, 87);
            this.panButtons.TabIndex = 4;
            // 
            // radComma
            // 
            this.radComma.AutoSize = true;
            this.radComma.Checked = true;
            this.radComma.Enabled = false;
            this.radComma.Location = new System.Drawing.Point(360, 57);
            this.radComma.Name = "radComma";
            this.radComma.Size = new System.Drawing.Size(110, 17);
            this.radComma.TabIndex = 11;
            this.radComma.TabStop = true;
            this.radComma.Text = "Comma separated";
            this.radComma.UseVisualStyleBackColor = true;
            // 
            // radTab
            // 
            this.radTab.AutoSize = true;
            this.radTab.Enabled = false;
            this.radTab.Location = new System.Drawing.Point(479, 57);
            this.radTab.Name = "radTab";
            this.radTab.Size = new System.Drawing.Size(94, 17);
            this.radTab.TabIndex = 10;
            this.radTab.Text = "Tab separated";
            this.radTab.UseVisualStyleBackColor = true;
            // 
            // cmdExport
            // 
            this.cmdExport.Enabled = false;
            this.cmdExport.Location = new System.Drawing.Point(579, 51);
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(108, 23);
            this.cmdExport.TabIndex = 7;
            this.cmdExport.Text = "Export";
            this.cmdExport.UseVisualStyleBackColor = true;
            this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(468, 12);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(108, 23);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Enabled = false;
            this.cmdSave.Location = new System.Drawing.Point(582, 12);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(108, 23);
            this.cmdSave.TabIndex = 5;
            this.cmdSave.Text = "Save Results";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdPrev
            // 
            this.cmdPrev.Location = new System.Drawing.Point(7, 12);
            this.cmdPrev.Name = "cmdPrev";
            this.cmdPrev.Size = new System.Drawing.Size(75, 23);
            this.cmdPrev.TabIndex = 4;
            this.cmdPrev.Text = "<< Prev";
            this.cmdPrev.UseVisualStyleBackColor = true;
            this.cmdPrev.Click += new System.EventHandler(this.cmdPrev_Click);
            // 
            // bwTakeReadings
            // 
            this.bwTakeReadings.WorkerReportsProgress = true;
            this.bwTakeReadings.WorkerSupportsCancellation = true;
            this.bwTakeReadings.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwTakeReadings_DoWork);
            this.bwTakeReadings.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwTakeReadings_ProgressChanged);
            this.bwTakeReadings.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwTakeReadings_RunWorkerCompleted);
            // 
            // dialogExportFile
            // 
            this.dialogExportFile.Filter = "Comma Seperated File (*.csv)|*.csv";
            // 
            // ContinuousReading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 514);
            this.ControlBox = false;
            this.Controls.Add(this.panButtons);
            this.Controls.Add(this.panAutoEntrySetup);
            this.Controls.Add(this.panEntry);
            this.Controls.Add(this.panEntryType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ContinuousReading";
            this.Text = "Take Continuous Readings";
            this.Load += new System.EventHandler(this.TimedSequence_Load);
            this.panEntryType.ResumeLayout(false);
            this.panEntryType.PerformLayout();
            this.panEntry.ResumeLayout(false);
            this.panTakeReadings.ResumeLayout(false);
            this.panTakeReadings.PerformLayout();
            this.panAutoEntrySetup.ResumeLayout(false);
            this.panAutoEntrySetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCapture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHours)).EndInit();
            this.panButtons.ResumeLayout(false);
            this.panButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panEntryType;
        private System.Windows.Forms.Panel panEntry;
        private System.Windows.Forms.ToolTip ttAutomatic;
        private System.Windows.Forms.Panel panAutoEntrySetup;
        private System.Windows.Forms.Label labS;
        private System.Windows.Forms.NumericUpDown nudSeconds;
        private System.Windows.Forms.Label labM;
        private System.Windows.Forms.NumericUpDown nudMins;
        private System.Windows.Forms.Label labH;
        private System.Windows.Forms.NumericUpDown nudHours;
        private System.Windows.Forms.Label labAutoEntrySetup;
        private System.Windows.Forms.ComboBox cTimePeriod;
        private System.Windows.Forms.NumericUpDown nudCapture;
        private System.Windows.Forms.Label labCaptureEvery;
        private System.Windows.Forms.Label labTime;
        private System.Windows.Forms.Button cmdNext;
        private System.Windows.Forms.Panel panButtons;
        private System.Windows.Forms.Button cmdPrev;
        private System.Windows.Forms.Panel panTakeReadings;
        private System.Windows.Forms.Label labReadings;
        private System.Windows.Forms.Button cmdStartReadings;
        private Colorimeter.CustomControls.ReadingSequence rsMain;
        private System.ComponentModel.BackgroundWorker bwTakeReadings;
        private System.Windows.Forms.ProgressBar pbReadings;
        private System.Windows.Forms.ComboBox ddExperiments;
        private System.Windows.Forms.Label labExperiment;
        private System.Windows.Forms.TextBox txtSequenceName;
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Label labDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdExport;
        private System.Windows.Forms.SaveFileDialog dialogExportFile;
        private System.Windows.Forms.RadioButton radComma;
        private System.Windows.Forms.RadioButton radTab;
    }
}
