/*
 * Checks the text that csvGenerator.GenerateCSV writes for a sequence. It has a header row, then
 * one row per reading joined by the separator passed in, with labels and colours quoted.
 */
using System;
using Colorimeter.Components;
using Colorimeter.Components.CSV;
using Colorimeter.Connector;
using Xunit;

namespace Colorimeter.Tests
{
    public class CsvTests
    {
        static readonly string NL = Environment.NewLine;

        public CsvTests()
        {
            // The culture is fixed so that colour names come out in English and decimals as 2.5.
            RegistryManager.SetCulture("en-GB");
        }

        [Fact]
        public void ATimedSequenceHasASecondsColumnAndQuotedLabels()
        {
            Sequence s = new Sequence("t", "", SequenceType.TIMED, ReadingType.DATETIME, null);
            s.Readings.Add(new Reading("5", 10, "say \"hi\"", ReadingType.DATETIME, ColorimeterColour.GREEN));

            // A timed sequence heads its first column Seconds, quotes inside a label are doubled,
            // and 10 % transmittance gives absorbance 1.
            Assert.Equal("Seconds,Transmittance,Absorbance,Label,Colour" + NL + "5,10,1,\"say \"\"hi\"\"\",\"Green\"" + NL,
                csvGenerator.GenerateCSV(s, ","));
        }

        [Fact]
        public void AnUntimedSequenceIsHeadedByItsAxisNameAndWritesEachKindOfX()
        {
            Sequence s = new Sequence("u", "", SequenceType.NONTIMED, ReadingType.NUMERIC, "ml");
            s.Readings.Add(new Reading("2.5", 100, "a", ReadingType.NUMERIC, ColorimeterColour.BLUE));
            // The axis name heads the first column, and 100 % transmittance gives absorbance 0.
            Assert.Equal("ml\tTransmittance\tAbsorbance\tLabel\tColour" + NL + "2.5\t100\t0\t\"a\"\t\"Blue\"" + NL,
                csvGenerator.GenerateCSV(s, "\t"));

            s.XAxisType = ReadingType.LABEL;
            s.Readings[0].Type = ReadingType.LABEL;
            s.Readings[0].X = "tube \"A\"";
            Assert.EndsWith(NL + "\"tube \"\"A\"\"\",100,0,\"a\",\"Blue\"" + NL, csvGenerator.GenerateCSV(s, ","));

            s.XAxisType = ReadingType.DATETIME;
            s.Readings[0].Type = ReadingType.DATETIME;
            s.Readings[0].X = "2026-03-02 14:05:09";
            // A date-time X is written as its digits run together, without quotes.
            Assert.EndsWith(NL + "20260302140509,100,0,\"a\",\"Blue\"" + NL, csvGenerator.GenerateCSV(s, ","));
        }
    }
}
