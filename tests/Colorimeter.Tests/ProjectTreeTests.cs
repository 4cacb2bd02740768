/*
 * Drives MainForm's project tree through its menu handlers. It covers creating a project and
 * adding, renaming, moving and deleting experiments and sequences. Each test then checks the
 * project manager, the tree nodes and, where the project has a file, what was written to that
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Colorimeter.Components;
using Colorimeter.SubForms.Dialogs;
using Xunit;

namespace Colorimeter.Tests
{
    public class ProjectTreeTests
    {
        /// <summary>
        /// Fills whichever rename dialog is shown, ignoring the description for the dialog without
        /// one, then calls its save handler.
        /// </summary>
        static void Rename(Form dialog, string name, string description)
        {
            if (dialog is RenameDialog)
            {
                ((RenameDialog)dialog).NewName = name;
                ((RenameDialog)dialog).NewDescription = description;
            }
            else
            {
                ((RenameNoDescriptionDialog)dialog).NewName = name;
            }
            Ui.Click(dialog, "cmdSave_Click");
        }

        [Fact]
        public void NewProjectAsksAboutUnsavedChangesAndNeedsAName()
        {
            RegistryManager.SetLastSavedFilename("");
            MainForm form = Ui.Start();
            ProjectManager first = form.PM;
            // The project is marked dirty so that creating a new one first asks about unsaved
            // changes.
            first.Dirty = true;

            List<string> asked = Ui.AnswerMessages(DialogResult.Cancel);
            Ui.Click(form, "newProjectToolStripMenuItem_Click");
            // Cancel keeps the same project object.
            Assert.Same(first, form.PM);
            Assert.Equal("The project has not been saved. Do you want to save it before creating a new one?", asked[0]);

            List<string> refused = null;
            Ui.AnswerMessages(DialogResult.No);
            Ui.WhenShown("RenameNoDescriptionDialog", dialog =>
            {
                refused = Ui.AnswerMessages(DialogResult.OK);
                Rename(dialog, "", null);
                // An empty name is refused with a message and the dialog stays open, so a second
                // name can be entered in it.
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Rename(dialog, "Trial", null);
            });
            Ui.Click(form, "newProjectToolStripMenuItem_Click");

            Assert.Equal(new[] { "You must enter a name." }, refused);
            // No discards the old project. The new one takes the name from the dialog and has one
            // experiment node under its root.
            Assert.NotSame(first, form.PM);
            Assert.Equal("Trial", form.PM.P.Name);
            TreeNode root = Ui.Get<TreeView>(form, "tvProjects").Nodes[0];
            Assert.Equal("Trial", root.Text);
            Assert.Equal(1, root.Nodes.Count);
            form.Dispose();
        }

        [Fact]
        public void ExperimentsAreAddedAndRenamedAndOnlyDeletedOnceEmptyAndASavedProjectIsWrittenAtOnce()
        {
            string path = Path.GetTempFileName();
            MainForm form = Ui.Start();
            // Saving first gives the project a file, so each later change can be checked against
            // that file.
            form.PM.SaveProject(path);
            TreeView tree = Ui.Get<TreeView>(form, "tvProjects");
            Experiment first = form.PM.GetExperiments()[0];
            form.PM.AddSequence(first.Id, new Sequence("s", "", SequenceType.NONTIMED, ReadingType.NUMERIC, "x"));

            Ui.WhenShown("RenameDialog", dialog => Rename(dialog, "Second", "two"));
            // With the root selected, the new experiment goes under the project, after the first
            // one.
            tree.SelectedNode = tree.Nodes[0];
            Ui.Click(form, "newExperimentToolStripMenuItem_Click");
            Assert.Equal("Second", tree.Nodes[0].Nodes[1].Text);

            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            Ui.WhenShown("RenameDialog", dialog => Rename(dialog, "Renamed", "new"));
            Ui.Click(form, "renameExperimentToolStripMenuItem_Click");
            Assert.Equal("Renamed", tree.Nodes[0].Nodes[1].Text);
            Assert.Equal("new", form.PM.GetExperiments()[1].Description);

            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            // Yes confirms the delete and OK dismisses the refusal, which is the second message;
            // the experiment that holds a sequence is kept.
            List<string> refused = Ui.AnswerMessages(DialogResult.Yes, DialogResult.OK);
            Ui.Click(form, "deleteExperimentToolStripMenuItem_Click");
            Assert.StartsWith("An experiment that holds sequences cannot be deleted", refused[1]);
            Assert.Equal(2, form.PM.ExperimentsCount);

            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            Ui.AnswerMessages(DialogResult.Yes);
            Ui.Click(form, "deleteExperimentToolStripMenuItem_Click");
            Assert.Equal(1, form.PM.ExperimentsCount);
            Assert.Equal(1, tree.Nodes[0].Nodes.Count);

            // Reading the file back shows the deletion already written, and the project is no
            // longer dirty.
            ProjectManager written = ProjectManager.LoadProject(path, new TreeView());
            Assert.Equal(1, written.ExperimentsCount);
            Assert.Equal(1, written.SequencesCount);
            Assert.False(form.PM.Dirty);
            form.Dispose();
            // Reset so this temporary path is not left as the last saved filename.
            RegistryManager.SetLastSavedFilename("");
        }

        [Fact]
        public void SequencesAreRenamedMovedAndDeleted()
        {
            RegistryManager.SetLastSavedFilename("");
            MainForm form = Ui.Start();
            TreeView tree = Ui.Get<TreeView>(form, "tvProjects");
            Experiment first = form.PM.GetExperiments()[0];
            Experiment second = new Experiment("Second", "");
            form.PM.AddExperiment(second);
            Sequence s = new Sequence("s", "", SequenceType.TIMED, ReadingType.DATETIME, null);
            form.PM.AddSequence(first.Id, s);

            // Tree levels go project, then experiment, then sequence.
            tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
            Ui.WhenShown("RenameDialog", dialog => Rename(dialog, "Run 1", "first run"));
            Ui.Click(form, "renameSequenceToolStripMenuItem_Click");
            Assert.Equal("Run 1", tree.Nodes[0].Nodes[0].Nodes[0].Text);
            Assert.Equal("first run", s.Description);

            Ui.WhenShown("SelectExperiment", dialog =>
            {
                // The move dialog opens on the sequence's current experiment.
                Assert.Equal(first.Id, ((SelectExperiment)dialog).Experiment);
                ((SelectExperiment)dialog).Experiment = second.Id;
                Ui.Click(dialog, "cmdSave_Click");
            });
            Ui.Click(form, "moveSequenceToolStripMenuItem_Click");
            Assert.Empty(first.Sequences);
            // The same Sequence object moves, and both the experiment lookup and the tree follow
            // it.
            Assert.Same(s, second.Sequences[0]);
            Assert.Equal(second.Id, form.PM.GetExperimentForSequence(s.Id));
            Assert.Equal(0, tree.Nodes[0].Nodes[0].Nodes.Count);
            Assert.Equal("Run 1", tree.Nodes[0].Nodes[1].Nodes[0].Text);

            tree.SelectedNode = tree.Nodes[0].Nodes[1].Nodes[0];
            Ui.AnswerMessages(DialogResult.Yes);
            Ui.Click(form, "deleteSequenceToolStripMenuItem_Click");
            Assert.Empty(second.Sequences);
            Assert.Null(form.PM.GetSequence(s.Id));
            Assert.Equal(0, tree.Nodes[0].Nodes[1].Nodes.Count);
            // This project was never saved, and the deletion leaves it dirty.
            Assert.True(form.PM.Dirty);
            form.Dispose();
        }
    }
}
