/*
 * Runs a three-step wizard that captures untimed colorimeter readings into a sequence and saves it
 * under an experiment. _viewMode (1 type and name, 2 axis setup, 3 entry) drives ShowPanel, which
 * shows one panel at a time and sizes the form to it. Next checks the current step and configures
 * rsMain before moving on. Readings come from the connector singleton in automatic mode or from
 * the manual control otherwise. Save builds a Sequence and hands it to the MdiParent, which must
 * be a MainForm, as must the parent read in LoadExperiments.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Colorimeter.CustomControls;
using Colorimeter.Components;
using Colorimeter.Components.Localization;
using Colorimeter.Connector;

namespace Colorimeter.SubForms
{
	public partial class SeperateEvents : System.Windows.Forms.Form, ILocalizedForm
	{
		int _viewMode = 1;
		/// <summary>
		/// Experiment id to preselect, used only when _selectExperiment is true.
		/// </summary>
		Guid _g;
		bool _selectExperiment = false;
		
		public SeperateEvents(bool colorimeterOn)
		{
			InitializeComponent();
			// Without a colorimeter, only manual entry can be chosen.
			if (!colorimeterOn)
			{
				radManual.Checked = true;
				radAutomatic.Enabled = false;	
			}
		}

		public SeperateEvents(bool colorimeterOn, Guid g)
		{
			// Stored before the form loads so LoadExperiments can select this experiment.
			_g = g;
			_selectExperiment = true;
			InitializeComponent();

			if (!colorimeterOn)
			{
				radManual.Checked = true;
				radAutomatic.Enabled = false;
			}
		}

		private void ShowPanel(int viewMode)
		{
			// rsMain gets 490 - 86 = 404 pixels of height, and panTakeReadings starts at 403 just
			// below it.
			panEntry.Height = 490;
			panTakeReadings.Top = 403;
			rsMain.Left = 0;
			rsMain.Top = 0;  
			rsMain.Width = panEntry.Width;
			rsMain.Height = panEntry.Height - 86;

			panEntryType.Visible = false;
			panAutoEntrySetup.Visible = false;
			panEntry.Visible = false;
			cmdNext.Enabled = true;
			cmdPrev.Enabled = true;
			cmdSave.Enabled = false;

			Panel p;
			switch (viewMode)
			{
				case 1 :
					p = panEntryType;
					cmdPrev.Enabled = false;
					break;
				case 2 :
					p = panAutoEntrySetup;
					break;
				case 3 :
					p = panEntry;
					cmdNext.Enabled = false;
					cmdSave.Enabled = true;
					// Index 0 is Numeric, from the order of the items added in Localize. Any other
					// index means text readings, so the graph is turned off.
					if (cReadingType.SelectedIndex != 0)
					{
						rsMain.DisableGraph();
					}
					break;
				// Any other value falls back to the first step.
				default :
					p = panEntryType;
					cmdPrev.Enabled = false;
					break;
			}

			p.Visible = true;
			p.Left = 0;
			p.Top = 0;
			

			panButtons.Left = 0;
			panButtons.Top = p.Height;

			// Adding the gap between outer and client size keeps the borders. For example,
			// panEntry at 690x490 plus the 53-pixel button bar gives a 690x543 client area.
			Width = p.Width + Width - ClientRectangle.Width;
			Height = p.Height + panButtons.Height + Height - ClientRectangle.Height;
		}

		private void LoadExperiments()
		{
			// load the experiments in the experiment menu
			
			ddExperiments.DataSource = (this.MdiParent as MainForm).PM.GetExperiments();
			ddExperiments.ValueMember = "Id";
			ddExperiments.DisplayMember = "Name";
			// Selecting index 0 needs at least one experiment in the list.
			ddExperiments.SelectedIndex = 0;

			if (_selectExperiment)
			{
				ddExperiments.SelectedValue = _g;
			}
		}
		private void UnTimedSequence_Load(object sender, EventArgs e)
		{
			Localize();
			// Localize must run first, because it adds the items that index 0 refers to.
			cReadingType.SelectedIndex = 0;
			txtSequenceName.Text = Localization.GetString("UntimedResults") + ": " 
				+ DateTime.Now.ToString("dd MMM yyyy HH:mm:ss");
			LoadExperiments();
			_viewMode = 1;
			ShowPanel(_viewMode);
		}

		private void cmdPrev_Click(object sender, EventArgs e)
		{
			_viewMode --;
			ShowPanel(_viewMode);
		}

		private void cmdNext_Click(object sender, EventArgs e)
		{
			// Step 1 copies the sequence name into the title and enables the manual control only
			// for manual entry.
			if (_viewMode == 1)
			{
				Text = txtSequenceName.Text;
				if (radManual.Checked)
				{
					manualColorimeter.Enabled = true;
				}
				else
				{
					manualColorimeter.Enabled = false;
				}
			}

			if (_viewMode == 2)
			{	
				// Returning here leaves the wizard on step 2.
				if (txtXAxisName.Text.Length == 0)
				{
					MessageBox.Show(Localization.GetString("ErrorMustSupplyXAxisName"));
					return;
				}
				if (cReadingType.SelectedIndex == 0)
				{
					rsMain.SetReadingType(Components.ReadingType.NUMERIC);
					rsMain.SetXAxisName(txtXAxisName.Text);
				}
				else
				{
					rsMain.SetReadingType(Components.ReadingType.LABEL);
					rsMain.SetXAxisName(this.txtXAxisName.Text);
				}
				// Runs after the reading type and axis name are set on rsMain.
				rsMain.SetUpDataGridXValue();
			}

			_viewMode ++;
			ShowPanel(_viewMode);
		}

		private void cmdStartReadings_Click(object sender, EventArgs e)
		{
			ColorimeterReading reading;

			// Numeric sequences need an x value that parses as a float. Text sequences accept any
			// x value, including an empty one.
			if (cReadingType.SelectedIndex == 0 )
			{
				float fdummy; 
				if (!float.TryParse(txtXValue.Text, out fdummy))
				{
					MessageBox.Show(Localization.GetString("XvalueMustBeNumeric"));
					return;
				}
			}

			if (radAutomatic.Checked)
			{
				reading = Colorimeter.Connector.ColorimeterConnectorSingleton.Instance.Reading;
			}
			else
			{
				reading = manualColorimeter.Reading;
			}

			if (reading == null)
			{
				MessageBox.Show("Invalid Colorimeter Value");
				return;
			}
			// A reading that is not On is dropped without a message.
			if (reading.On)
			{
				rsMain.AddReading(txtXValue.Text, 
				                  reading.Transmission,
				                  Localization.GetString("Areading"),
				                  reading.Colour);	
			}
		}

		private void cmdSave_Click(object sender, EventArgs e)
		{
			// Saving needs at least one reading. The experiment comes from the dropdown's selected
			// Guid, and the form closes after the hand-off.
			if (rsMain.NumReadings() > 0)
			{
				Sequence s = rsMain.GetResults();
				s.Name = this.txtSequenceName.Text;
				s.Description = this.txtDescription.Text;
				s.Type = Components.SequenceType.NONTIMED;
				
				(this.MdiParent as MainForm).SaveResults(s, (Guid)ddExperiments.SelectedValue);
				
			    Close();
			}
			else
			{
				MessageBox.Show(Localization.GetString("ErrorPleaseCaptureSomeResultsBeforeSaving"),
				                Localization.GetString("ErrorYouHaveNoResultsToSave"));
			}
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			// Only asks for confirmation when there are readings that would be lost.
			if (rsMain.NumReadings() > 0)
			{
				if (MessageBox.Show(Localization.GetString("ErrorCloseWithoutSaving"),
				                    Localization.GetString("ErrorYouHaveNotSavedYourResultSet"),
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

		#region ILocalizedForm Members

		public void Localize()
		{
			Text = Localization.GetString("SeperateEvents");
			radManual.Text = Localization.GetString("ManualEntry");
			radAutomatic.Text = Localization.GetString("AutomaticEntry");
			// Each call appends both items, so index 0 means Numeric and index 1 means Text.
			cReadingType.Items.Add(Localization.GetString("Numeric"));
			cReadingType.Items.Add(Localization.GetString("Text"));
			labXAxisname.Text = Localization.GetString("XaxisName");
			labReadingType.Text = Localization.GetString("ReadingType");
			labExperiment.Text = Localization.GetString("Experiment");
			labTitle.Text = Localization.GetString("NameYourSequence");
			labDescription.Text = Localization.GetString("Description");
			cmdNext.Text = Localization.GetString("Next") + " >>";
			cmdPrev.Text = "<<" + Localization.GetString("Previous");
			cmdStartReadings.Text = Localization.GetString("TakeReadings");
			cmdSave.Text = Localization.GetString("SaveResults");
			cmdCancel.Text = Localization.GetString("Cancel");
		}

		#endregion
	}
}
