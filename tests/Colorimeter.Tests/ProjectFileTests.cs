/*
 * Round-trips a project through the project file and through XML export and import, and checks how
 * unreadable and missing files load. ProjectWithEverySequenceKind fills the first experiment with
 * a numeric, a text and a timed sequence. AssertWhole checks that the copy holds them in order,
 * with their X values, types, colours and counts.
 */
using System.IO;
using System.Windows.Forms;
using Colorimeter.Components;
using Colorimeter.Connector;
using Xunit;

namespace Colorimeter.Tests
{
    public class ProjectFileTests
    {
        static ProjectManager ProjectWithEverySequenceKind()
        {
            RegistryManager.SetCulture("en-GB");
            ProjectManager pm = new ProjectManager(new TreeView());
            // A new ProjectManager starts with one experiment, and the three sequences go into it.
            Experiment ex = pm.GetExperiments()[0];
            Sequence numeric = new Sequence("numeric", "d1", SequenceType.NONTIMED, ReadingType.NUMERIC, "ml");
            numeric.Readings.Add(new Reading("2.5", 40, "a", ReadingType.NUMERIC, ColorimeterColour.GREEN));
            Sequence text = new Sequence("text", "d2", SequenceType.NONTIMED, ReadingType.LABEL, "tube");
            text.Readings.Add(new Reading("tube A", 60, "b", ReadingType.LABEL, ColorimeterColour.RED));
            Sequence timed = new Sequence("timed", "d3", SequenceType.TIMED, ReadingType.DATETIME, null);
            timed.Readings.Add(new Reading("5", 80, "5 Seconds", ReadingType.DATETIME, ColorimeterColour.BLUE));
            pm.AddSequence(ex.Id, numeric);
            pm.AddSequence(ex.Id, text);
            pm.AddSequence(ex.Id, timed);
            return pm;
        }

        static void AssertWhole(ProjectManager pm)
        {
            Assert.NotNull(pm);
            Experiment ex = pm.GetExperiments()[0];
            Assert.Equal(new[] { "numeric", "text", "timed" }, ex.Sequences.ConvertAll(s => s.Name).ToArray());
            // The label reading shows that a text X, its type, colour and transmittance survive
            // the trip.
            Reading text = ex.Sequences[1].Readings[0];
            Assert.Equal("tube A", text.X);
            Assert.Equal(ReadingType.LABEL, text.Type);
            Assert.Equal(ColorimeterColour.RED, text.Colour);
            Assert.Equal(60, text.Transmittance);
            Assert.Equal("2.5", ex.Sequences[0].Readings[0].X);
            Assert.Equal(SequenceType.TIMED, ex.Sequences[2].Type);
            Assert.Equal(3, pm.SequencesCount);
        }

        [Fact]
        public void SaveThenLoadKeepsEverySequence()
        {
            string path = Path.GetTempFileName();
            ProjectManager pm = ProjectWithEverySequenceKind();
            // The temporary path is a file, not a folder, so nothing beneath it can be written:
            // SaveProject returns false and Saved stays false.
            Assert.False(pm.SaveProject(Path.Combine(path, "no folder", "project.mpr")));
            Assert.False(pm.Saved);
            Assert.True(pm.SaveProject(path));

            ProjectManager loaded = ProjectManager.LoadProject(path, new TreeView());

            AssertWhole(loaded);
            // A successful save records its path as the last saved filename, which is then reset
            // to empty.
            Assert.Equal(path, RegistryManager.GetLastSavedFilename());
            RegistryManager.SetLastSavedFilename("");
        }

        [Fact]
        public void ExportThenImportXmlKeepsEverySequence()
        {
            string path = Path.GetTempFileName();
            Assert.True(ProjectWithEverySequenceKind().ExportXMLFile(path));

            ProjectManager imported = ProjectManager.ImportXMLFile(path, new TreeView());

            AssertWhole(imported);
            // An imported project counts as changed and not yet saved.
            Assert.True(imported.Dirty);
            Assert.False(imported.Saved);
        }

        [Fact]
        public void AnUnreadableFileLoadsAndImportsAsNothingAndAMissingOneAsADefaultProject()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "not a project");

            // Text that is not a project gives null from both load and import.
            Assert.Null(ProjectManager.LoadProject(path, new TreeView()));
            Assert.Null(ProjectManager.ImportXMLFile(path, new TreeView()));

            // A path that does not exist gives a default project instead, with one experiment and
            // no sequences.
            ProjectManager missing = ProjectManager.LoadProject(path + ".missing", new TreeView());
            Assert.Equal(1, missing.ExperimentsCount);
            Assert.Equal(0, missing.SequencesCount);
        }
    }
}
