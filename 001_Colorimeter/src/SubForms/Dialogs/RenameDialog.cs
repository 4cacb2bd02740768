/*
 * Edits the name and description of an experiment or a sequence in a modal window. The caller
 * fills NewName and NewDescription, shows the dialog and reads both back when the result is OK.
 * Save closes with OK only when a name is present, and Cancel always closes with Cancel. On Load
 * the labels and buttons take localized text, while the title keeps what the constructor chose.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Colorimeter.Components.Localization;

namespace Colorimeter.SubForms.Dialogs
{
	public partial class RenameDialog : Form, ILocalizedForm
	{

		public enum RenameType {
			EXPERIMENT,
			SEQUENCE
		}

		#region Properties

		public string NewName
		{
			get { return txtName.Text; }
			set { txtName.Text = value; }
		}

		public string NewDescription
		{
			get { return txtDescription.Text; }
			// Bare "\n" breaks become "\r\n" so the multiline box shows them as separate lines; a
			// null value throws here.
			set { txtDescription.Text = value.Replace("\n", "\r\n"); }
		}

		#endregion

		/// <summary>
		/// An experiment title depends on isNew, and a sequence title ignores it. Localize never
		/// sets Text, so this title stays after Load.
		/// </summary>
		public RenameDialog(RenameType type, bool isNew )
		{
			InitializeComponent();
			if (type == RenameType.EXPERIMENT )
			{
				Text = isNew ? Localization.GetString("NewExperiment") : Localization.GetString("Experiement");
			}
			else
			{
				Text = Localization.GetString("Sequence");
			}
		}

		/// <summary>
		/// With no arguments the title stays the designer's "Experiment".
		/// </summary>
		public RenameDialog()
		{
			InitializeComponent();
		}

		private void cmdSave_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes a modal form. An empty name keeps the dialog open after
			// the message, but a name of only spaces passes.
			if (txtName.Text.Length > 0)
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show(Localization.GetString("ErrorYouMustEnterAName"));
			}
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		#region ILocalizedForm Members

		public void Localize()
		{
			labDescription.Text = Localization.GetString("Description");
			labName.Text = Localization.GetString("Name");
			cmdCancel.Text = Localization.GetString("Cancel");
			cmdSave.Text = Localization.GetString("Save");
		}

		#endregion

		private void RenameDialog_Load(object sender, EventArgs e)
		{
			Localize();
		}
	}
}
