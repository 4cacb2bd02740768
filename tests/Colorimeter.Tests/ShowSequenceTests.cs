/*
 * Opens a sequence in its ShowSequence child window by double-clicking its tree node, then checks
 * the title, description, results grid and tabs.
 */
using System.Windows.Forms;
using Colorimeter.Components;
using Colorimeter.Connector;
using Colorimeter.CustomControls;
using Colorimeter.SubForms;
using Xunit;

namespace Colorimeter.Tests
{
    public class ShowSequenceTests
    {
        /// <summary>
        /// Adds the sequence to the first experiment, where it is the only node, then calls the
        /// double-click handler directly with a two-click left-button event.
        /// </summary>
        static ShowSequence DoubleClick(MainForm form, Sequence s)
        {
            form.PM.AddSequence(form.PM.GetExperiments()[0].Id, s);
            TreeNode node = Ui.Get<TreeView>(form, "tvProjects").Nodes[0].Nodes[0].Nodes[0];
            Ui.Call(form, "tvProjects_NodeMouseDoubleClick", null, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
            // Lets queued window messages run so the child window exists before it is fetched.
            Application.DoEvents();
            return (ShowSequence)form.MdiChildren[0];
        }

        [Fact]
        public void ASequenceShowsItsDescriptionGridAndGraph()
        {
            RegistryManager.SetLastSavedFilename("");
            MainForm form = Ui.Start();
            Sequence s = new Sequence("Dilution", "line 1\nline 2", SequenceType.NONTIMED, ReadingType.NUMERIC, "ml");
            s.Readings.Add(new Reading("1", 50, "a", ReadingType.NUMERIC, ColorimeterColour.RED));
            s.Readings.Add(new Reading("2", 25, "b", ReadingType.NUMERIC, ColorimeterColour.RED));

            ShowSequence shown = DoubleClick(form, s);

            Assert.Equal("Dilution", shown.Text);
            // A bare \n in the description shows as a \r\n line break in the text box.
            Assert.Equal("line 1\r\nline 2", Ui.Get<TextBox>(shown, "txtDescription").Text);
            ReadingSequence rs = Ui.Get<ReadingSequence>(shown, "rsMain");
            DataGridView grid = Ui.Get<DataGridView>(rs, "dgResults");
            Assert.Equal(2, grid.Rows.Count);
            // The first column is named after the sequence's axis name, and the second holds
            // transmittance.
            Assert.Equal("ml", grid.Columns[0].Name);
            Assert.Equal("25", grid.Rows[1].Cells[1].FormattedValue);
            // A numeric axis gives two tabs: the grid and the graph.
            Assert.Equal(2, Ui.Get<TabControl>(rs, "tabControlMain").TabPages.Count);
            Ui.Click(shown, "cmdClose_Click");
            form.Dispose();
        }

        [Fact]
        public void ATextAxisSequenceShowsNoGraph()
        {
            RegistryManager.SetLastSavedFilename("");
            MainForm form = Ui.Start();
            Sequence s = new Sequence("Tubes", "", SequenceType.NONTIMED, ReadingType.LABEL, "tube");
            s.Readings.Add(new Reading("tube A", 50, "a", ReadingType.LABEL, ColorimeterColour.RED));

            ShowSequence shown = DoubleClick(form, s);

            ReadingSequence rs = Ui.Get<ReadingSequence>(shown, "rsMain");
            Assert.Equal(1, Ui.Get<DataGridView>(rs, "dgResults").Rows.Count);
            // A text axis gets only the grid tab.
            Assert.Equal(1, Ui.Get<TabControl>(rs, "tabControlMain").TabPages.Count);
            form.Dispose();
        }
    }
}
