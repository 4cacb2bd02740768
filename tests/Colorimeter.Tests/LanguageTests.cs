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
                Assert.Equal("fr-FR", RegistryManager.GetCulture().Name);
                Assert.Equal("Rouge", new Reading("1", 50, "", ReadingType.NUMERIC, Colorimeter.Connector.ColorimeterColour.RED).ColourString);

                Ui.Click(form, "welshToolStripMenuItem_Click");
                Assert.Equal("Ffeil", Ui.Get<ToolStripMenuItem>(form, "fileToolStripMenuItem").Text);
            }
            finally
            {
                Ui.Click(form, "englishToolStripMenuItem_Click");
                form.Dispose();
            }
        }
    }
}
