/*
 * Checks Graph's axis bounds, point selection, best-fit line and line drawing. GraphOf lays out a
 * 440 by 340 graph from (x, transmittance) pairs as red numeric readings. The tests then inspect
 * the private _bounds, _points, _drawBestFitLine and _bestFitLine fields, or the drawn pixels.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using Colorimeter.Components;
using Colorimeter.Connector;
using Xunit;

namespace Colorimeter.Tests
{
    public class GraphTests
    {
        static Graph GraphOf(params float[] xt)
        {
            Graph g = new Graph();
            g.ChangeSize(440, 340);
            for (int i = 0; i < xt.Length; i += 2)
                g.AddPoint(new Reading(xt[i].ToString(), xt[i + 1], "", ReadingType.NUMERIC, ColorimeterColour.RED));
            return g;
        }

        static void Click(Graph g, int point)
        {
            ColourimeterGraphPoint p = Ui.Get<ColourimeterGraphPointCollection>(g, "_points")[point];
            g.SelectPoint(p.X + 30, p.Y + 10);
        }

        [Fact]
        public void BoundsStartAtZeroAndLeaveATenthAboveTheHighestPoint()
        {
            Graph g = GraphOf(6, 40, 2, 80);
            Bounds b = Ui.Get<Bounds>(g, "_bounds");
            // The highest x, 6, and the highest transmittance, 80, are each raised by a tenth to
            // 6.6 and 88; both minima stay at zero.
            Assert.Equal(new decimal[] { 0, 6.6m, 0, 88 }, new[] { b.XMin, b.XMax, b.YMin, b.YMax });
            Assert.Equal(2m, Ui.Get<ColourimeterGraphPointCollection>(g, "_points")[0].CX);

            // Absorbance rescales y: 40 % is the highest absorbance, log10(100/40) ≈ 0.398, so
            // YMax becomes 0.398 × 1.1.
            g.ChangeReadingType(ColorimeterReadingType.ABSORBANCE);
            b = Ui.Get<Bounds>(g, "_bounds");
            Assert.Equal(0.398m * 1.1m, b.YMax);
            Assert.Equal(0, b.YMin);

            // All below zero: the highest point, at -2, stays inside the bounds.
            b = Ui.Get<Bounds>(GraphOf(-6, 40, -2, 80), "_bounds");
            // The lowest x, -6, widens to -6.6, and the highest, -2, becomes -2 × 0.9 = -1.8.
            Assert.Equal(new decimal[] { -6.6m, -1.8m }, new[] { b.XMin, b.XMax });
        }

        [Fact]
        public void ClickingPointsSelectsThemAndTwoGiveABestFitLine()
        {
            Graph g = GraphOf(1, 30, 2, 40, 3, 60);
            ColourimeterGraphPointCollection points = Ui.Get<ColourimeterGraphPointCollection>(g, "_points");

            Click(g, 0);
            // With only one point selected, no best-fit line is set up.
            g.DrawBestFitLine();
            Assert.False(Ui.Get<bool>(g, "_drawBestFitLine"));

            Click(g, 2);
            Click(g, 1);
            // A second click on point 1 unselects it, which leaves points 0 and 2 selected.
            Click(g, 1);
            Assert.Equal(2, points.NumSelected);
            Assert.False(points[1].Selected);
            Assert.False(points.SelectClosest(1000, 1000));

            g.DrawBestFitLine();
            Assert.True(Ui.Get<bool>(g, "_drawBestFitLine"));
            // Through (1, 30) and (3, 60) the slope is 30 / 2 = 15 and the intercept is 30 - 15 =
            // 15.
            Assert.Equal("y = 15x + 15", Ui.Get<BestFitLine>(g, "_bestFitLine").Formula);
        }

        static ColourimeterGraphPoint Point(decimal x, decimal y)
        {
            return new ColourimeterGraphPoint(x, y, y, ColorimeterColour.RED);
        }

        [Fact]
        public void TheBestFitLineIsALeastSquaresFitWithASignedFormula()
        {
            BestFitLine three = new BestFitLine(new List<ColourimeterGraphPoint> { Point(0, 0), Point(1, 1), Point(2, 1) }, ColorimeterReadingType.TRANSMITTANCE);
            // For (0,0), (1,1) and (2,1) the means are 1 and 2/3, so the slope is 1 / 2 and the
            // intercept is 2/3 - 0.5 ≈ 0.167.
            Assert.Equal(0.5m, three.Slope);
            Assert.Equal("y = 0.500x + 0.167", three.Formula);

            BestFitLine negative = new BestFitLine(new List<ColourimeterGraphPoint> { Point(1, 1), Point(2, 3) }, ColorimeterReadingType.ABSORBANCE);
            // Slope 2 and intercept 1 - 2 = -1 give a formula written with a minus sign.
            Assert.Equal("y = 2x - 1", negative.Formula);
            Assert.Equal(0.00123m, BestFitLine.RoundToSignificant(0.001234m, 3));

            // Decimal division leaves an intercept of -1E-28 here.
            BestFitLine tiny = new BestFitLine(new List<ColourimeterGraphPoint> { Point(3, 5), Point(6, 10) }, ColorimeterReadingType.TRANSMITTANCE);
            string formula = null;
            // Formula is read on a task so that the test fails, rather than hangs, if formatting
            // this intercept takes over 5 s.
            Assert.True(Task.Run(() => formula = tiny.Formula).Wait(5000));
            Assert.Equal("y = 1.667x - 0.0000000000000000000000000001", formula);
            // One point cannot define a line, and the constructor throws.
            Assert.ThrowsAny<System.Exception>(() => new BestFitLine(new List<ColourimeterGraphPoint> { Point(1, 1) }, ColorimeterReadingType.ABSORBANCE));
        }

        [Fact]
        public void JoinedPointsAreDrawnWithLinesOrACurve()
        {
            foreach (Graph.DrawMode mode in new[] { Graph.DrawMode.NO_LINE, Graph.DrawMode.STRAIGHT_LINE, Graph.DrawMode.CURVED_LINE })
            {
                Graph g = GraphOf(1, 30, 2, 40, 3, 60);
                g.ChangeDrawMode(mode);
                Bitmap canvas = new Bitmap(440, 340);
                using (Graphics gr = Graphics.FromImage(canvas))
                    g.DrawGraph(gr);

                // The connecting line is pink, smoothed into the white background: the only pixels
                // with less green than blue.
                bool joined = false;
                for (int x = 0; x < canvas.Width && !joined; x++)
                    for (int y = 0; y < canvas.Height && !joined; y++)
                        joined = canvas.GetPixel(x, y).G + 3 < canvas.GetPixel(x, y).B;
                // Only NO_LINE leaves no such pixel.
                Assert.Equal(mode != Graph.DrawMode.NO_LINE, joined);
            }
        }
    }
}
