/*
 * Checks the connector end to end against the scripted Device, then the line parser on its own.
 * The first test streams a line, pauses the device, and streams a different line while polling
 * ColorimeterConnectorSingleton.Instance. That instance is static, so every test in the process
 * shares it. The parser tests build ColorimeterReading straight from strings.
 */
using Colorimeter.Connector;
using Xunit;

namespace Colorimeter.Tests
{
    public class ConnectorTests
    {
        [Fact]
        public void TheSingletonReadsAStreamingPortClearsTheReadingWhenItGoesQuietAndReadsItAgainWhenItStreamsAgain()
        {
            ColorimeterReading reading, again;
            using (Device device = new Device("AB0523"))
            {
                // "AB0523" reads as absorbance and blue, and its four digits 0523 give 52.3.
                reading = Device.WaitForReading();
                // A null line pauses the device with its pipe still open, so the reading is
                // cleared by the quiet and not by a closed port.
                device.Line = null;
                Assert.True(Device.WaitForNoReading());
                device.Line = "TG09000";
                again = Device.WaitForReading();
            }

            Assert.NotNull(reading);
            Assert.True(reading.On);
            Assert.Equal(ColorimeterReadingType.ABSORBANCE, reading.Type);
            Assert.Equal(ColorimeterColour.BLUE, reading.Colour);
            Assert.Equal(52.3f, reading.Transmission);
            Assert.NotNull(again);
            Assert.Equal(ColorimeterReadingType.TRANSMITTANCE, again.Type);
            Assert.Equal(ColorimeterColour.GREEN, again.Colour);
            Assert.Equal(90f, again.Transmission);
            // Device.Dispose waits for the reading to clear, so none is left over.
            Assert.Null(ColorimeterConnectorSingleton.Instance.Reading);
        }

        [Fact]
        public void TheParserReadsFourAndFiveDigitReadingsAndCalibration()
        {
            // Five digits carry two decimals (08765 is 87.65) and four carry one (0100 is 10.0,
            // whose absorbance is 1).
            ColorimeterReading five = new ColorimeterReading("TR08765");
            Assert.True(five.On);
            Assert.Equal(87.65f, five.Transmission);
            Assert.Equal(ColorimeterReadingType.TRANSMITTANCE, five.Type);
            Assert.Equal(ColorimeterColour.RED, five.Colour);

            ColorimeterReading four = new ColorimeterReading("AG0100");
            Assert.Equal(10f, four.Transmission);
            Assert.Equal(1f, four.Absorbtion, 3);
            Assert.Equal(ColorimeterReadingType.ABSORBANCE, four.Type);
            Assert.Equal(ColorimeterColour.GREEN, four.Colour);

            ColorimeterReading cal = new ColorimeterReading("CAL");
            Assert.True(cal.Calibrating);
            Assert.False(cal.On);
        }

        /// <summary>
        /// An unknown colour letter, six digits or a null line each give a reading that is neither
        /// on nor calibrating.
        /// </summary>
        [Theory]
        [InlineData("TX08765")]
        [InlineData("TR123456")]
        [InlineData(null)]
        public void TheParserRefusesOtherLines(string line)
        {
            ColorimeterReading r = new ColorimeterReading(line);
            Assert.False(r.On);
            Assert.False(r.Calibrating);
        }
    }
}
