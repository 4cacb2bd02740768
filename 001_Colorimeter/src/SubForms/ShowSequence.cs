/*
 * A fixed-size dialog that shows one Sequence, with its description at the top, a ReadingSequence
 * control in the middle and the export and close buttons below. DisplaySequence must be set before
 * the form loads, because the Load handler reads it without a null check to fill the title, the
 * description and the reading control. The layout is computed at load time by stacking the three
 * panels and then sizing the window around them. Export writes the control's results through the
 * CSV generator, using the separator chosen with the radio buttons.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Colorimeter.Components;
using Colorimeter.Components.CSV;
using Colorimeter.Components.Localization;
namespace Colorimeter.SubForms
{
	public class ShowSequence : Form, ILocalizedForm
	{
		private Sequence _displaySequence = null;
		public Sequence DisplaySequence
		{
			get { return _displaySequence; }
			set { _displaySequence = value; }
		}

		private System.ComponentModel.IContainer components;
		private Panel panEntry;
		private CustomControls.ReadingSequence rsMain;
		private Panel panButtons;
		private Button cmdClose;
		private Panel panDescription;
		private TextBox txtDescription;
		private Button cmdExport;
		private SaveFileDialog dialogExportFile;
		private RadioButton radComma;
		private RadioButton radTab;

		/// <summary>
		/// Stacks the description, entry and button panels from top to bottom at x=0 and sizes each
		/// child to fill its panel. With heights of 63, 490 and 85, the client area ends up 638
		/// high and 690 wide.
		/// </summary>
		private void ShowPanel()
		{
			panDescription.Left = 0;
			panDescription.Top = 0;
			panDescription.Width = panEntry.Width;

			txtDescription.Left = 0;
			txtDescription.Top = 0;
			txtDescription.Width = panDescription.Width;
			txtDescription.Height = panDescription.Height;

			panEntry.Height = 490;
			panEntry.Left = 0;
			panEntry.Top = panDescription.Height;
			rsMain.Left = 0;
			rsMain.Top = 0;
			rsMain.Width = panEntry.Width;
			rsMain.Height = panEntry.Height;

			panButtons.Left = 0;
			panButtons.Top = panEntry.Height + panDescription.Height;

			// Adding the outer size minus the client size accounts for the border and title bar,
			// so the client area fits the panels exactly.
			this.Width = panEntry.Width + this.Width - this.ClientRectangle.Width;
			this.Height = panDescription.Height + panButtons.Height + panEntry.Height + this.Height - this.ClientRectangle.Height;
		}

		public ShowSequence()
		{
			InitializeComponent();
		}

		private void ShowSequence_Load(object sender, EventArgs e)
		{
			Localize();
			ShowPanel();
			// The graph is disabled before SetSequence is called when the X axis holds labels.
			if (DisplaySequence.XAxisType == ReadingType.LABEL) rsMain.DisableGraph();
			rsMain.SetSequence(DisplaySequence);
			this.Text = DisplaySequence.Name;
			// A multiline TextBox breaks lines on CRLF, so LF line endings are widened.
			txtDescription.Text = DisplaySequence.Description.Replace("\n", "\r\n");
		}
		
		private void cmdClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		public void Localize()
		{
			cmdClose.Text = Localization.GetString("Close");
		}

		private void cmdExport_Click(object sender, EventArgs e)
		{
			string separator;
			if (radComma.Checked)
			{
				separator = ",";
				dialogExportFile.Filter = "Comma Seperated File (*.csv)|*.csv";
			}
			else
			{
				separator = "\t";
				dialogExportFile.Filter = "Tab Seperated File (*.txt)|*.txt";
			}
			// Clearing the name keeps the dialog from proposing the previous export file.
			dialogExportFile.FileName = "";
			if (dialogExportFile.ShowDialog() == DialogResult.OK)
			{
				// An existing file is overwritten, and the writer is closed before the success
				// message is shown.
				using (StreamWriter writer = new StreamWriter(dialogExportFile.FileName))
				{
					writer.WriteLine(csvGenerator.GenerateCSV(rsMain.GetResults(), separator));
				}
				MessageBox.Show(Localization.GetString("DataSuccessfullyExported"));
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panEntry = new System.Windows.Forms.Panel();
			this.rsMain = new Colorimeter.CustomControls.ReadingSequence();
			this.panButtons = new System.Windows.Forms.Panel();
			this.radComma = new System.Windows.Forms.RadioButton();
			this.radTab = new System.Windows.Forms.RadioButton();
			this.cmdExport = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.panDescription = new System.Windows.Forms.Panel();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.dialogExportFile = new System.Windows.Forms.SaveFileDialog();
			this.panEntry.SuspendLayout();
			this.panButtons.SuspendLayout();
			this.panDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// panEntry
			// 
			this.panEntry.BackColor = System.Drawing.SystemColors.Control;
			this.panEntry.Controls.Add(this.rsMain);
			this.panEntry.Location = new System.Drawing.Point(12, 81);
			this.panEntry.Name = "panEntry";
			this.panEntry.Size = new System.Drawing.Size(690, 291);
			this.panEntry.TabIndex = 2;
			// 
			// rsMain
			// 
			this.rsMain.Location = new System.Drawing.Point(7, 3);
			this.rsMain.Name = "rsMain";
			this.rsMain.Size = new System.Drawing.Size(251, 169);
			this.rsMain.TabIndex = 6;
			// 
			// panButtons
			// 
			this.panButtons.BackColor = System.Drawing.SystemColors.Control;
			this.panButtons.Controls.Add(this.radComma);
			this.panButtons.Controls.Add(this.radTab);
			this.panButtons.Controls.Add(this.cmdExport);
			this.panButtons.Controls.Add(this.cmdClose);
			this.panButtons.Location = new System.Drawing.Point(12, 378);
			this.panButtons.Name = "panButtons";
			this.panButtons.Size = new System.Drawing.Size(690, 85);
			this.panButtons.TabIndex = 5;
			// 
			// radComma
			// 
			this.radComma.AutoSize = true;
			this.radComma.Checked = true;
			this.radComma.Location = new System.Drawing.Point(341, 50);
			this.radComma.Name = "radComma";
			this.radComma.Size = new System.Drawing.Size(110, 17);
			this.radComma.TabIndex = 9;
			this.radComma.TabStop = true;
			this.radComma.Text = "Comma separated";
			this.radComma.UseVisualStyleBackColor = true;
			// 
			// radTab
			// 
			this.radTab.AutoSize = true;
			this.radTab.Location = new System.Drawing.Point(460, 50);
			this.radTab.Name = "radTab";
			this.radTab.Size = new System.Drawing.Size(94, 17);
			this.radTab.TabIndex = 8;
			this.radTab.Text = "Tab separated";
			this.radTab.UseVisualStyleBackColor = true;
			// 
			// cmdExport
			// 
			this.cmdExport.Location = new System.Drawing.Point(576, 47);
			this.cmdExport.Name = "cmdExport";
			this.cmdExport.Size = new System.Drawing.Size(108, 23);
			this.cmdExport.TabIndex = 7;
			this.cmdExport.Text = "Export";
			this.cmdExport.UseVisualStyleBackColor = true;
			this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.Location = new System.Drawing.Point(576, 3);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(108, 23);
			this.cmdClose.TabIndex = 6;
			this.cmdClose.Text = "Close";
			this.cmdClose.UseVisualStyleBackColor = true;
			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
			// 
			// panDescription
			// 
			this.panDescription.Controls.Add(this.txtDescription);
			this.panDescription.Location = new System.Drawing.Point(12, 12);
			this.panDescription.Name = "panDescription";
			this.panDescription.Size = new System.Drawing.Size(684, 63);
			this.panDescription.TabIndex = 6;
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(7, 3);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(100, 20);
			this.txtDescription.TabIndex = 0;
			// 
			// dialogExportFile
			// 
			this.dialogExportFile.Filter = "Comma Seperated File (*.csv)|*.csv";
			// 
			// ShowSequence
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(708, 471);
			this.ControlBox = false;
			this.Controls.Add(this.panDescription);
			this.Controls.Add(this.panButtons);
			this.Controls.Add(this.panEntry);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "ShowSequence";
			this.Text = "ShowSequence";
			this.Load += new System.EventHandler(this.ShowSequence_Load);
			this.panEntry.ResumeLayout(false);
			this.panButtons.ResumeLayout(false);
			this.panButtons.PerformLayout();
			this.panDescription.ResumeLayout(false);
			this.panDescription.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
