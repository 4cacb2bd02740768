/*
 * These tests check how the main window starts and exits. With no last-saved file it builds a
 * default, unsaved project. It opens a file named on the command line, or else the file recorded
 * as last saved, and falls back to the default project when the file is not a project. On exit it
 * asks once about an unsaved project, and closing it ends the shared connector's polling thread.
 * The tests reset the last-saved filename through RegistryManager so the next test starts from the
 * default, and the exit test starts a new polling thread afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Colorimeter.Components;
using Colorimeter.Connector;
using Xunit;

namespace Colorimeter.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithTheDefaultProject()
        {
            // An empty last-saved filename makes Start build the default project rather than
            // reopen an earlier test's file.
            RegistryManager.SetLastSavedFilename("");
            MainForm form = Ui.Start();
            TreeView tree = Ui.Get<TreeView>(form, "tvProjects");

            Assert.Equal("Colourimeter Project", tree.Nodes[0].Text);
            Assert.Equal("An Experiment", tree.Nodes[0].Nodes[0].Text);
            Assert.Equal("Jalnerel Colourimeter (New Project)", form.Text);
            // A freshly built default project is expected to count as not saved.
            Assert.False(form.PM.Saved);
            form.Dispose();
        }

        [Fact]
        public void StartLoadsTheNamedFileElseTheLastSavedOne()
        {
            // Two temporary files get two projects that differ only by name, so the loaded name
            // shows which file Start opened.
            string named = Path.GetTempFileName(), last = Path.GetTempFileName();
            ProjectManager pm = new ProjectManager(new TreeView());
            pm.RenameProject("Named");
            pm.SaveProject(named);
            pm.RenameProject("Last");
            pm.SaveProject(last);

            MainForm form = Ui.Start(named);
            Assert.Equal("Named", form.PM.P.Name);
            form.Dispose();

            // With no argument, Start is expected to reopen the file just loaded from the command
            // line, not the one pm saved last.
            form = Ui.Start();
            Assert.Equal("Named", form.PM.P.Name);
            form.Dispose();

            RegistryManager.SetLastSavedFilename(last);
            form = Ui.Start();
            Assert.Equal("Last", form.PM.P.Name);
            // Loading a file is expected to mark the project as saved, unlike the default project.
            Assert.True(form.PM.Saved);
            form.Dispose();
            // Cleared so later tests start from the default project again.
            RegistryManager.SetLastSavedFilename("");

            // Overwriting the file with plain text makes loading fail, so Start falls back to the
            // default, unsaved project.
            File.WriteAllText(named, "not a project");
            form = Ui.Start(named);
            Assert.Equal("Colourimeter Project", form.PM.P.Name);
            Assert.False(form.PM.Saved);
            form.Dispose();
        }

        [Fact]
        public void ExitAsksOnceAboutAnUnsavedProjectAndClosingStopsTheConnector()
        {
            RegistryManager.SetLastSavedFilename("");
            MainForm form = Ui.Start();
            // Marking the project dirty is what makes exit ask the question.
            form.PM.Dirty = true;
            ColorimeterConnector connector = ColorimeterConnectorSingleton.Instance;
            try
            {
                // Cancel on the only prompt must leave the form open.
                List<string> asked = Ui.AnswerMessages(DialogResult.Cancel);
                Ui.Click(form, "exitToolStripMenuItem_Click");
                Assert.Single(asked);
                Assert.False(form.IsDisposed);

                // Two No answers are queued, yet only one prompt is expected: declining to save
                // closes the form without asking again.
                asked = Ui.AnswerMessages(DialogResult.No, DialogResult.No);
                Ui.Click(form, "exitToolStripMenuItem_Click");
                Assert.Equal(new[] { "The project has not been saved. Do you want to save it before exiting?" }, asked);
                Assert.True(form.IsDisposed);
                // The connector's private polling thread is read by reflection, and joining it
                // within 5 s shows that closing the form stopped it.
                Thread polling = Ui.Get<Thread>(connector, "ProcessThread");
                Assert.True(polling.Join(5000));
            }
            finally
            {
                // The other tests need the connector polling again.
                Thread polling = new Thread(connector.Process);
                typeof(ColorimeterConnector).GetField("ProcessThread", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(connector, polling);
                polling.Start();
            }
        }
    }
}
