namespace Colorimeter.SubForms
{
	partial class SeperateEvents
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.panEntryType = new System.Windows.Forms.Panel();
			this.labDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.ddExperiments = new System.Windows.Forms.ComboBox();
			this.labExperiment = new System.Windows.Forms.Label();
			this.txtSequenceName = new System.Windows.Forms.TextBox();
			this.labTitle = new System.Windows.Forms.Label();
			this.radManual = new System.Windows.Forms.RadioButton();
			this.radAutomatic = new System.Windows.Forms.RadioButton();
			this.panButtons = new System.Windows.Forms.Panel();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdSave = new System.Windows.Forms.Button();
			this.cmdPrev = new System.Windows.Forms.Button();
			this.cmdNext = new System.Windows.Forms.Button();
			this.panEntry = new System.Windows.Forms.Panel();
			this.rsMain = new Colorimeter.CustomControls.ReadingSequence();
			this.panTakeReadings = new System.Windows.Forms.Panel();
			this.manualColorimeter = new Colorimeter.CustomControls.ManualColorimeter();
			this.txtXValue = new System.Windows.Forms.TextBox();
			this.labReadingXValue = new System.Windows.Forms.Label();
			this.cmdStartReadings = new System.Windows.Forms.Button();
			this.panAutoEntrySetup = new System.Windows.Forms.Panel();
			this.txtXAxisName = new System.Windows.Forms.TextBox();
			this.labXAxisname = new System.Windows.Forms.Label();
			this.labReadingType = new System.Windows.Forms.Label();
			this.cReadingType = new System.Windows.Forms.ComboBox();
			this.dialogExportFile = new System.Windows.Forms.SaveFileDialog();
			this.panEntryType.SuspendLayout();
			this.panButtons.SuspendLayout();
			this.panEntry.SuspendLayout();
			this.panTakeReadings.SuspendLayout();
			this.panAutoEntrySetup.SuspendLayout();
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
			this.panEntryType.Controls.Add(this.radManual);
			this.panEntryType.Controls.Add(this.radAutomatic);
			this.panEntryType.Location = new System.Drawing.Point(12, 12);
			this.panEntryType.Name = "panEntryType";
			this.panEntryType.Size = new System.Drawing.Size(690, 175);
			this.panEntryType.TabIndex = 1;
			// 
			// labDescription
			// 
			this.labDescription.AutoSize = true;
			this.labDescription.Location = new System.Drawing.Point(4, 77);
			this.labDescription.Name = "labDescription";
			this.labDescription.Size = new System.Drawing.Size(60, 13);
			this.labDescription.TabIndex = 14;
			this.labDescription.Text = "Description";
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(233, 74);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(416, 98);
			this.txtDescription.TabIndex = 13;
			// 
			// ddExperiments
			// 
			this.ddExperiments.FormattingEnabled = true;
			this.ddExperiments.Location = new System.Drawing.Point(233, 50);
			this.ddExperiments.Name = "ddExperiments";
			this.ddExperiments.Size = new System.Drawing.Size(416, 21);
			this.ddExperiments.TabIndex = 12;
			// 
			// labExperiment
			// 
			this.labExperiment.AutoSize = true;
			this.labExperiment.Location = new System.Drawing.Point(4, 53);
			this.labExperiment.Name = "labExperiment";
			this.labExperiment.Size = new System.Drawing.Size(59, 13);
			this.labExperiment.TabIndex = 11;
			this.labExperiment.Text = "Experiment";
			// 
			// txtSequenceName
			// 
			this.txtSequenceName.Location = new System.Drawing.Point(233, 28);
			this.txtSequenceName.Name = "txtSequenceName";
			this.txtSequenceName.Size = new System.Drawing.Size(416, 20);
			this.txtSequenceName.TabIndex = 10;
			// 
			// labTitle
			// 
			this.labTitle.AutoSize = true;
			this.labTitle.Location = new System.Drawing.Point(4, 31);
			this.labTitle.Name = "labTitle";
			this.labTitle.Size = new System.Drawing.Size(108, 13);
			this.labTitle.TabIndex = 9;
			this.labTitle.Text = "Name your sequence";
			// 
			// radManual
			// 
			this.radManual.AutoSize = true;
			this.radManual.Location = new System.Drawing.Point(129, 6);
			this.radManual.Name = "radManual";
			this.radManual.Size = new System.Drawing.Size(87, 17);
			this.radManual.TabIndex = 2;
			this.radManual.Text = "Manual Entry";
			this.radManual.UseVisualStyleBackColor = true;
			// 
			// radAutomatic
			// 
			this.radAutomatic.AutoSize = true;
			this.radAutomatic.Checked = true;
			this.radAutomatic.Location = new System.Drawing.Point(7, 6);
			this.radAutomatic.Name = "radAutomatic";
			this.radAutomatic.Size = new System.Drawing.Size(99, 17);
			this.radAutomatic.TabIndex = 1;
			this.radAutomatic.TabStop = true;
			this.radAutomatic.Text = "Automatic Entry";
			this.radAutomatic.UseVisualStyleBackColor = true;
			// 
			// panButtons
			// 
			this.panButtons.BackColor = System.Drawing.SystemColors.Control;
			this.panButtons.Controls.Add(this.cmdCancel);
			this.panButtons.Controls.Add(this.cmdSave);
			this.panButtons.Controls.Add(this.cmdPrev);
			this.panButtons.Controls.Add(this.cmdNext);
			this.panButtons.Location = new System.Drawing.Point(12, 524);
			this.panButtons.Name = "panButtons";
			this.panButtons.Size = new System.Drawing.Size(690, 53);
			this.panButtons.TabIndex = 5;
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(465, 12);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(108, 23);
			this.cmdCancel.TabIndex = 8;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdSave
			// 
			this.cmdSave.Enabled = false;
			this.cmdSave.Location = new System.Drawing.Point(579, 12);
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Size = new System.Drawing.Size(108, 23);
			this.cmdSave.TabIndex = 7;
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
			// panEntry
			// 
			this.panEntry.BackColor = System.Drawing.SystemColors.Control;
			this.panEntry.Controls.Add(this.rsMain);
			this.panEntry.Controls.Add(this.panTakeReadings);
			this.panEntry.Location = new System.Drawing.Point(12, 272);
			this.panEntry.Name = "panEntry";
			this.panEntry.Size = new System.Drawing.Size(690, 246);
			this.panEntry.TabIndex = 6;
			// 
			// rsMain
			// 
			this.rsMain.Location = new System.Drawing.Point(7, 3);
			this.rsMain.Name = "rsMain";
			this.rsMain.Size = new System.Drawing.Size(340, 149);
			this.rsMain.TabIndex = 6;
			// 
			// panTakeReadings
			// 
			this.panTakeReadings.BackColor = System.Drawing.SystemColors.Control;
			this.panTakeReadings.Controls.Add(this.manualColorimeter);
			this.panTakeReadings.Controls.Add(this.txtXValue);
			this.panTakeReadings.Controls.Add(this.labReadingXValue);
			this.panTakeReadings.Controls.Add(this.cmdStartReadings);
			this.panTakeReadings.Location = new System.Drawing.Point(3, 158);
			this.panTakeReadings.Name = "panTakeReadings";
			this.panTakeReadings.Size = new System.Drawing.Size(684, 86);
			this.panTakeReadings.TabIndex = 5;
			// 
			// manualColorimeter
			// 
			this.manualColorimeter.Enabled = false;
			this.manualColorimeter.Location = new System.Drawing.Point(4, 6);
			this.manualColorimeter.Name = "manualColorimeter";
			this.manualColorimeter.Size = new System.Drawing.Size(674, 37);
			this.manualColorimeter.TabIndex = 7;
			// 
			// txtXValue
			// 
			this.txtXValue.Location = new System.Drawing.Point(76, 52);
			this.txtXValue.Name = "txtXValue";
			this.txtXValue.Size = new System.Drawing.Size(164, 20);
			this.txtXValue.TabIndex = 6;
			// 
			// labReadingXValue
			// 
			this.labReadingXValue.AutoSize = true;
			this.labReadingXValue.Location = new System.Drawing.Point(8, 55);
			this.labReadingXValue.Name = "labReadingXValue";
			this.labReadingXValue.Size = new System.Drawing.Size(44, 13);
			this.labReadingXValue.TabIndex = 5;
			this.labReadingXValue.Text = "X Value";
			// 
			// cmdStartReadings
			// 
			this.cmdStartReadings.Location = new System.Drawing.Point(246, 50);
			this.cmdStartReadings.Name = "cmdStartReadings";
			this.cmdStartReadings.Size = new System.Drawing.Size(103, 23);
			this.cmdStartReadings.TabIndex = 4;
			this.cmdStartReadings.Text = "Take Reading";
			this.cmdStartReadings.UseVisualStyleBackColor = true;
			this.cmdStartReadings.Click += new System.EventHandler(this.cmdStartReadings_Click);
			// 
			// panAutoEntrySetup
			// 
			this.panAutoEntrySetup.Controls.Add(this.txtXAxisName);
			this.panAutoEntrySetup.Controls.Add(this.labXAxisname);
			this.panAutoEntrySetup.Controls.Add(this.labReadingType);
			this.panAutoEntrySetup.Controls.Add(this.cReadingType);
			this.panAutoEntrySetup.Location = new System.Drawing.Point(12, 196);
			this.panAutoEntrySetup.Name = "panAutoEntrySetup";
			this.panAutoEntrySetup.Size = new System.Drawing.Size(690, 68);
			this.panAutoEntrySetup.TabIndex = 7;
			// 
			// txtXAxisName
			// 
			this.txtXAxisName.Location = new System.Drawing.Point(83, 35);
			this.txtXAxisName.Name = "txtXAxisName";
			this.txtXAxisName.Size = new System.Drawing.Size(197, 20);
			this.txtXAxisName.TabIndex = 3;
			// 
			// labXAxisname
			// 
			this.labXAxisname.AutoSize = true;
			this.labXAxisname.Location = new System.Drawing.Point(4, 38);
			this.labXAxisname.Name = "labXAxisname";
			this.labXAxisname.Size = new System.Drawing.Size(67, 13);
			this.labXAxisname.TabIndex = 2;
			this.labXAxisname.Text = "X Axis Name";
			// 
			// labReadingType
			// 
			this.labReadingType.AutoSize = true;
			this.labReadingType.Location = new System.Drawing.Point(3, 11);
			this.labReadingType.Name = "labReadingType";
			this.labReadingType.Size = new System.Drawing.Size(74, 13);
			this.labReadingType.TabIndex = 1;
			this.labReadingType.Text = "Reading Type";
			// 
			// cReadingType
			// 
			this.cReadingType.FormattingEnabled = true;
			this.cReadingType.Location = new System.Drawing.Point(83, 8);
			this.cReadingType.Name = "cReadingType";
			this.cReadingType.Size = new System.Drawing.Size(197, 21);
			this.cReadingType.TabIndex = 0;
			// 
			// dialogExportFile
			// 
			this.dialogExportFile.Filter = "Comma Seperated File (*.csv)|*.csv";
			// 
			// SeperateEvents
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(713, 583);
			this.ControlBox = false;
			this.Controls.Add(this.panAutoEntrySetup);
			this.Controls.Add(this.panEntry);
			this.Controls.Add(this.panButtons);
			this.Controls.Add(this.panEntryType);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "SeperateEvents";
			this.Text = "Capture Seperate Events";
			this.Load += new System.EventHandler(this.UnTimedSequence_Load);
			this.panEntryType.ResumeLayout(false);
			this.panEntryType.PerformLayout();
			this.panButtons.ResumeLayout(false);
			this.panEntry.ResumeLayout(false);
			this.panTakeReadings.ResumeLayout(false);
			this.panTakeReadings.PerformLayout();
			this.panAutoEntrySetup.ResumeLayout(false);
			this.panAutoEntrySetup.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel panEntryType;
		private System.Windows.Forms.RadioButton radManual;
		private System.Windows.Forms.RadioButton radAutomatic;
		private System.Windows.Forms.Panel panButtons;
		private System.Windows.Forms.Button cmdPrev;
		private System.Windows.Forms.Button cmdNext;
		private System.Windows.Forms.Panel panEntry;
		private Colorimeter.CustomControls.ReadingSequence rsMain;
		private System.Windows.Forms.Panel panTakeReadings;
		private System.Windows.Forms.Button cmdStartReadings;
		private System.Windows.Forms.Panel panAutoEntrySetup;
		private System.Windows.Forms.Label labReadingType;
		private System.Windows.Forms.ComboBox cReadingType;
		private System.Windows.Forms.TextBox txtXValue;
		private System.Windows.Forms.Label labReadingXValue;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdSave;
		private System.Windows.Forms.Label labDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.ComboBox ddExperiments;
		private System.Windows.Forms.Label labExperiment;
		private System.Windows.Forms.TextBox txtSequenceName;
		private System.Windows.Forms.Label labTitle;
		private System.Windows.Forms.TextBox txtXAxisName;
		private System.Windows.Forms.Label labXAxisname;
		private System.Windows.Forms.SaveFileDialog dialogExportFile;
		private Colorimeter.CustomControls.ManualColorimeter manualColorimeter;
	}
}
