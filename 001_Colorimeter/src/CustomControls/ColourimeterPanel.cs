/*
 * Shows one colorimeter reading in a small bordered panel: a large value label plus R, G, B, A and
 * T indicator letters that turn coloured or black to mark the active colour and reading type.
 * Callers push a reading in through SetColourimeterReading, which stores it and repaints the
 * labels, and read the stored one back through GetColourimeterReading. ResetColours is the shared
 * first step that greys every indicator before the chosen ones are lit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Colorimeter.Connector;

namespace Colorimeter.CustomControls
{
    public partial class ColourimeterPanel : UserControl
    {
        public ColourimeterPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Colour for unlit indicators; active is used for the lit reading type and for the value
        /// text.
        /// </summary>
        private Color inactive = Color.LightGray;
        private Color active = Color.Black;
        private Color red = Color.Red;
        private Color green = Color.Green;
        private Color blue = Color.Blue;

        private ColorimeterReading _reading;

        /// <summary>
        /// Never returns null: with no stored reading it builds a new one from an empty string on
        /// each call.
        /// </summary>
        public ColorimeterReading GetColourimeterReading()
        {
            if (_reading == null)
                return new ColorimeterReading("");
            else
                return _reading;
        }

        /// <summary>
        /// Greys all five indicator letters; with showReading false it also greys the value and
        /// puts back the "0.000" placeholder.
        /// </summary>
        private void ResetColours(bool showReading)
        {
            
            labT.ForeColor = inactive;
            labA.ForeColor = inactive;
            labR.ForeColor = inactive;
            labG.ForeColor = inactive;
            labB.ForeColor = inactive;

            if (showReading)
            {
                labReading.ForeColor = active;
            }
            else
            {
                labReading.ForeColor = inactive;
                labReading.Text = "0.000";  
            }
        }

        public void SetColourimeterReading(ColorimeterReading r)
        {
            // A null reading clears the stored one, so GetColourimeterReading falls back to its
            // empty-string reading.
            if (r == null)
            {
                _reading = null;
                ResetColours(false);
                return;
            }

            _reading = r;

            // The reading is stored before this check, so a calibrating reading is still returned
            // by GetColourimeterReading while the panel shows "CAL".
            if (r.Calibrating)
            {
                ResetColours(false);
                labReading.ForeColor = active;
                labReading.Text = "CAL";
                return;
            }
            // Any exception thrown while reading properties or formatting is swallowed, leaving
            // the labels as far as they had been updated.
            try
            {

                labA.ForeColor = Color.Gray;
                if (_reading.On)
                {
                    // Every indicator is greyed first so only the letters matching this reading
                    // stay lit; a colour or type outside the listed cases leaves its letters grey.
                    ResetColours(true);

                    switch (_reading.Colour)
                    {


                        case ColorimeterColour.RED:
                            labR.ForeColor = red;
                            break;
                        case ColorimeterColour.GREEN:
                            labG.ForeColor = green;
                            break;
                        case ColorimeterColour.BLUE:
                            labB.ForeColor = blue;
                            break;
                    }

                    switch (_reading.Type)
                    {



                        case ColorimeterReadingType.TRANSMITTANCE:
                            labT.ForeColor = active;
                            break;
                        case ColorimeterReadingType.ABSORBANCE:
                            labA.ForeColor = active;
                            break;
                    }

                    // Absorbance always shows three decimals (0.5 gives "0.500"); transmission
                    // shows one decimal with no forced leading zero (0.5 gives ".5", 100 gives
                    // "100.0").
                    if (_reading.Type == ColorimeterReadingType.ABSORBANCE)
                        labReading.Text = _reading.Absorbtion.ToString("0.000");
                    else
                        labReading.Text = _reading.Transmission.ToString("###.0");


                }
                else
                {
                    ResetColours(false);
                }

            }
            catch
            {

            }
        }

        private void ColourimeterPanel_Load(object sender, EventArgs e)
        {

        }
    }
}
