/*
 * Checks how ColourimeterPanel shows a reading, and the Conversion formulas between transmittance
 * and absorbance.
 */
using System.Drawing;
using System.Windows.Forms;
using Colorimeter.Components;
using Colorimeter.Connector;
using Colorimeter.CustomControls;
using Xunit;

namespace Colorimeter.Tests
{
    public class ReadingDisplayTests
    {
        [Fact]
        public void ThePanelShowsTheValueAndLightsTheFilterAndModeLetters()
        {
            ColourimeterPanel panel = new ColourimeterPanel();
            Label value = Ui.Get<Label>(panel, "labReading");

            // A transmittance line shows percent to one decimal. It lights the filter letter in
            // its own colour and the active mode letter black, and greys the other mode letter.
            panel.SetColourimeterReading(new ColorimeterReading("TR05000"));
            Assert.Equal("50.0", value.Text);
            Assert.Equal(Color.Red, Ui.Get<Label>(panel, "labR").ForeColor);
            Assert.Equal(Color.Black, Ui.Get<Label>(panel, "labT").ForeColor);
            Assert.Equal(Color.LightGray, Ui.Get<Label>(panel, "labA").ForeColor);

            panel.SetColourimeterReading(new ColorimeterReading("AG0523"));
            // The absorbance of 52.3 % is log10(100/52.3) ≈ 0.281, shown to three decimals.
            Assert.Equal("0.281", value.Text);
            Assert.Equal(Color.Black, Ui.Get<Label>(panel, "labA").ForeColor);
            Assert.Equal(Color.Green, Ui.Get<Label>(panel, "labG").ForeColor);
            Assert.Equal(Color.LightGray, Ui.Get<Label>(panel, "labR").ForeColor);
            Assert.True(panel.GetColourimeterReading().On);

            // The calibration line is matched in lower case too.
            panel.SetColourimeterReading(new ColorimeterReading("cal"));
            Assert.Equal("CAL", value.Text);

            // With no reading, the value shows zero in grey and the panel's reading is off.
            panel.SetColourimeterReading(null);
            Assert.Equal("0.000", value.Text);
            Assert.Equal(Color.LightGray, value.ForeColor);
            Assert.False(panel.GetColourimeterReading().On);
        }

        [Fact]
        public void ConversionsFollowTheBeerLambertScaleAndAbsorbanceIsCappedAtZeroLight()
        {
            Assert.Equal(10f, Conversion.Transmittance(1));
            Assert.Equal(100f, Conversion.Transmittance(0));
            Assert.Equal(1f, Conversion.Absorbance(10));
            Assert.Equal(0f, Conversion.Absorbance(100));
            // Zero transmittance has no finite absorbance, and a Reading gives 3 instead.
            Assert.Equal(3f, new Reading("1", 0, "", ReadingType.NUMERIC, ColorimeterColour.RED).Absorbance);
        }
    }
}
