/*
 * Builds a ColorimeterReading from a typed value and two radio groups, with transmittance and red
 * checked by default in the designer. Each get re-reads the controls and returns a new object.
 */
using System.Windows.Forms;

using Colorimeter.Connector;

namespace Colorimeter.CustomControls
{
    public partial class ManualColorimeter : UserControl
    {
        public ManualColorimeter()
        {
            InitializeComponent();
        }

        public ColorimeterReading Reading
        {
            get {
                decimal reading;

                // Text that isn't a decimal in the current culture, including empty text, yields
                // null instead of a reading.
                if (!decimal.TryParse(txtReading.Text, out reading))
                    return null;

                float value = (float)reading;

                ColorimeterReadingType readingType = ColorimeterReadingType.TRANSMITTANCE;
                if (radAbsorbance.Checked)
                {
                    readingType = ColorimeterReadingType.ABSORBANCE;
                    // For absorbance, the value passed on is the result of
                    // Conversion.Transmittance, not the typed number, while the type stays
                    // ABSORBANCE.
                    value = Colorimeter.Components.Conversion.Transmittance(value);
                }

                // Red is the fallback whenever neither green nor blue is checked.
                ColorimeterColour colour = ColorimeterColour.RED;
                if (radGreen.Checked)
                    colour = ColorimeterColour.GREEN;
                else if (radBlue.Checked)
                    colour = ColorimeterColour.BLUE;

                return new ColorimeterReading(value, readingType, colour);
            }
        }
    }
}
