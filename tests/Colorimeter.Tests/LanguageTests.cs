/*
 * Checks that picking a language from the menu relabels the form, moves the check mark, stores the
 * culture and carries the choice to a new MainForm.
 */
using System.Windows.Forms;
using Colorimeter.Components;
using Xunit;

namespace Colorimeter.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void ChangeLanguageShowsTheMenusInThatLanguageAndKeepsTheChoice()
        {
            MainForm form = Ui.Start();
            try
            {
                Ui.Click(form, "frenchToolStripMenuItem_Click");

                Assert.Equal("Fichier", Ui.Get<ToolStripMenuItem>(form, "fileToolStripMenuItem").Text);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "frenchToolStripMenuItem").Checked);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "englishToolStripMenuItem").Checked);
                // The stored culture also changes reading text such as colour names.
                Assert.Equal("fr-FR", RegistryManager.GetCulture().Name);
                Assert.Equal("Rouge", new Reading("1", 50, "", ReadingType.NUMERIC, Colorimeter.Connector.ColorimeterColour.RED).ColourString);

                // A restart reads the choice back from the registry.
                MainForm restarted = new MainForm(new string[0]);
                restarted.Show();
                Application.DoEvents();
                Assert.True(Ui.Get<ToolStripMenuItem>(restarted, "frenchToolStripMenuItem").Checked);
                Assert.Equal("Fichier", Ui.Get<ToolStripMenuItem>(restarted, "fileToolStripMenuItem").Text);
                restarted.Dispose();

                // Welsh replaces French on the same open form.
                Ui.Click(form, "welshToolStripMenuItem_Click");
                Assert.Equal("Ffeil", Ui.Get<ToolStripMenuItem>(form, "fileToolStripMenuItem").Text);
            }
            finally
            {
                // Switching back to English keeps the stored culture from carrying into other
                // tests.
                Ui.Click(form, "englishToolStripMenuItem_Click");
                form.Dispose();
            }
        }
    }
}
