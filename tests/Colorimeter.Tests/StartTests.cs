using System.IO;
using System.Windows.Forms;
using Colorimeter.Components;
using Xunit;

namespace Colorimeter.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithTheDefaultProject()
        {
            RegistryManager.SetLastSavedFilename("");
            MainForm form = Ui.Start();
            TreeView tree = Ui.Get<TreeView>(form, "tvProjects");

            Assert.Equal("Colourimeter Project", tree.Nodes[0].Text);
            Assert.Equal("An Experiment", tree.Nodes[0].Nodes[0].Text);
            Assert.Equal("Jalnerel Colourimeter (New Project)", form.Text);
            Assert.False(form.PM.Saved);
            form.Dispose();
        }

        [Fact]
        public void StartLoadsTheNamedFileElseTheLastSavedOne()
        {
            string named = Path.GetTempFileName(), last = Path.GetTempFileName();
            ProjectManager pm = new ProjectManager(new TreeView());
            pm.RenameProject("Named");
            pm.SaveProject(named);
            pm.RenameProject("Last");
            pm.SaveProject(last);

            MainForm form = Ui.Start(named);
            Assert.Equal("Named", form.PM.P.Name);
            form.Dispose();

            form = Ui.Start();
            Assert.Equal("Named", form.PM.P.Name);
            form.Dispose();

            RegistryManager.SetLastSavedFilename(last);
            form = Ui.Start();
            Assert.Equal("Last", form.PM.P.Name);
            Assert.True(form.PM.Saved);
            form.Dispose();
            RegistryManager.SetLastSavedFilename("");
        }
    }
}
