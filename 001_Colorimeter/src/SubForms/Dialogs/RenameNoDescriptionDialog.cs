/*
 * Asks for one name in a modal window. The caller sets and reads NewName, and the dialog closes
 * with OK only when the name is non-empty. Cancel always closes it with Cancel. On Load every
 * caption, the title included, is replaced with localized text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Colorimeter.Components.Localization;

namespace Colorimeter.SubForms.Dialogs
{
	public partial class RenameNoDescriptionDialog : Form, ILocalizedForm
	{
		#region Properties

		public string NewName
		{
			get { return txtName.Text; }
			set { txtName.Text = value; }
		}

		#endregion

		public RenameNoDescriptionDialog()
		{
			InitializeComponent();
		}

		private void cmdSave_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the modal form; an empty name leaves it open after the
			// message.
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

		private void RenameNoDescriptionDialog_Load(object sender, EventArgs e)
		{
			Localize();
		}

		#region ILocalizedForm Members

		public void Localize()
		{
			labName.Text = Localization.GetString("Name");
			cmdCancel.Text = Localization.GetString("Cancel");
			cmdSave.Text = Localization.GetString("Save");
			Text = Localization.GetString("ProjectName");
		}

		#endregion
	}
}
