/*
 * Modal dialog that lets the user pick one experiment from a drop-down bound to a list, showing
 * each Name and keying on its Id. The caller passes the list and the current Guid, shows the
 * dialog, and reads Experiment after an OK result. Button texts and the title are replaced with
 * localized strings when the form loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Colorimeter.SubForms.Dialogs
{
    public partial class SelectExperiment : Form, Colorimeter.Components.Localization.ILocalizedForm
    {
        public SelectExperiment(List<Colorimeter.Components.Experiment> experiments, Guid currentExperiment)
        {
            InitializeComponent();
            ddExperiments.DataSource = experiments;
            ddExperiments.ValueMember = "Id";
            ddExperiments.DisplayMember = "Name";
            // Preselects the current experiment; this works because DataSource and ValueMember are
            // set first.
            ddExperiments.SelectedValue = currentExperiment;
        }

        public Guid Experiment
        {
            // The cast assumes an item is selected; with none, SelectedValue is null and unboxing
            // it throws.
            get => (Guid)ddExperiments.SelectedValue;
            set => ddExperiments.SelectedValue = value;
        }

        #region Events
        private void cmdSave_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and hands this value
            // back to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void SelectExperiment_Load(object sender, EventArgs e)
        {
            Localize();
        }

        #endregion

        #region ILocalizedForm Members

        public void Localize()
        {
            cmdCancel.Text = Colorimeter.Components.Localization.Localization.GetString("Cancel");
            // The OK button receives the "Save" string.
            cmdSave.Text = Colorimeter.Components.Localization.Localization.GetString("Save");

            this.Text = Colorimeter.Components.Localization.Localization.GetString("SelectExperiment");
        }
        #endregion        
    }
}
