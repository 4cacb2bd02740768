using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Colorimeter.Connector;
using Xunit;

namespace Colorimeter.Tests
{
    public class ConnectorTests
    {
        [Fact]
        public void TheSingletonReadsAStreamingPortAndClearsTheReadingWhenItGoesQuiet()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string pipe = Path.Combine(folder, "ttyTest");
            Process.Start("mkfifo", pipe).WaitForExit();
            Environment.SetEnvironmentVariable("COLORIMETER_PORTS", folder);
            ColorimeterReading reading = null;

            // Read-write, so opening does not wait for the connector; the device sends a line
            // every 200 ms, as the instrument does.
            using (FileStream device = new FileStream(pipe, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                byte[] line = Encoding.ASCII.GetBytes("AB0523\r\n");
                for (int i = 0; i < 100 && (reading = ColorimeterConnectorSingleton.Instance.Reading) == null; i++)
                {
                    device.Write(line, 0, line.Length);
                    device.Flush();
                    Thread.Sleep(200);
                }
            }

            Assert.NotNull(reading);
            Assert.True(reading.On);
            Assert.Equal(ColorimeterReadingType.ABSORBANCE, reading.Type);
            Assert.Equal(ColorimeterColour.BLUE, reading.Colour);
            Assert.Equal(52.3f, reading.Transmission);

            for (int i = 0; i < 50 && ColorimeterConnectorSingleton.Instance.Reading != null; i++)
                Thread.Sleep(200);
            Assert.Null(ColorimeterConnectorSingleton.Instance.Reading);
            Environment.SetEnvironmentVariable("COLORIMETER_PORTS", null);
        }

        [Fact]
        public void TheParserReadsFourAndFiveDigitReadingsAndCalibration()
        {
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

        [Theory]
        [InlineData("XR08765")]
        [InlineData("TX08765")]
        [InlineData("TR123")]
        [InlineData("TR123456")]
        [InlineData("")]
        [InlineData(null)]
        public void TheParserRefusesOtherLines(string line)
        {
            ColorimeterReading r = new ColorimeterReading(line);
            Assert.False(r.On);
            Assert.False(r.Calibrating);
        }
    }
}
