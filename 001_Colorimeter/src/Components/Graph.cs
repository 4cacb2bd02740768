/*
 * Plots colorimeter readings as coloured markers on scaled axes, can join them with straight
 * segments or a cubic spline, and can overlay a line of best fit through selected points. Readings
 * are kept in a sorted point collection that stores both their data values and their pixel
 * positions. Each change to the data, the reading type or the constraints first recomputes the
 * padded data bounds and then remaps the points to pixels, because the mapping depends on the
 * bounds. DrawGraph renders onto an off-screen bitmap, resizing the canvas to the target first,
 * and copies the result onto the caller's Graphics. The best fit line is hidden by several changes
 * that make it stale and is rebuilt only by DrawBestFitLine.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using Colorimeter.Connector;
using Colorimeter.Components.Localization;

namespace Colorimeter.Components
{
    /// <summary>
    /// Handles the plotting and drawing of colourimeter readings.
    /// </summary>
    public class Graph
    {
        /// <summary>
        /// NO_LINE draws only the point markers; STRAIGHT_LINE and CURVED_LINE make DrawGraph join
        /// the points in collection order with DrawLines or DrawCurves. As the first member,
        /// NO_LINE is also the mode of a new graph.
        /// </summary>
        public enum DrawMode { NO_LINE, STRAIGHT_LINE, CURVED_LINE };

        #region Constants
        private static Color RED = System.Drawing.Color.Red;
        private static Color GREEN = System.Drawing.Color.Green;
        private static Color BLUE = System.Drawing.Color.Blue;
        private static Color AXIS = System.Drawing.Color.Black;
        private static Color LINE_OF_BEST_FIT = System.Drawing.Color.DarkBlue;
        private static Color CONNECTING_LINE = System.Drawing.Color.Pink;
        private static Color TEXT = System.Drawing.Color.Black;
        private static Color SELECTED_BOX = System.Drawing.Color.Gray;
        private static Color BACKGROUND = System.Drawing.Color.White;
        #endregion

        #region Instance
        /// <summary>
        /// The four paddings leave room around the plot area; the wider left and bottom paddings
        /// hold the tick labels of the y and x axes.
        /// </summary>
        private int _topPadding = 10;

        private int _bottomPadding = 30;

        private int _leftPadding = 30;

        private int _rightPadding = 10;

        /// <summary>
        /// Each colour pen is used both for outlines and, through its Brush, for fills such as the
        /// point markers, the text and the background.
        /// </summary>
        private Pen _penRed = new Pen(RED, 1);

        private Pen _penGreen = new Pen(GREEN, 1);

        private Pen _penBlue = new Pen(BLUE, 1);

        private Pen _penAxis = new Pen(AXIS, 1);

        private Pen _penBestFit = new Pen(LINE_OF_BEST_FIT, 1);

        private Pen _penConnectingLine = new Pen(CONNECTING_LINE, 1);

        private Pen _penText = new Pen(TEXT, 1);

        private Pen _penSelected = new Pen(SELECTED_BOX, 1);

        private Pen _penBackground = new Pen(BACKGROUND, 1);

        /// <summary>
        /// Points keep their data values and their pixel positions relative to the canvas origin,
        /// the top-left corner inside the padding; the pixel values are current only after
        /// RecalculatePoints.
        /// </summary>
        private ColourimeterGraphPointCollection _points;

        private string _xAxisLabel = Localization.Localization.GetString("Seconds");

        /// <summary>
        /// Plot area size in pixels without the padding; it stays zero until ChangeSize runs, which
        /// DrawGraph does on its first call or when the target size changes.
        /// </summary>
        private int _canvasWidth;

        private int _canvasHeight;

        /// <summary>
        /// Set only by DrawBestFitLine when at least two points are selected; AddPoint,
        /// ClearPoints, ChangeReadingType and a selection change clear it so a stale line is not
        /// drawn.
        /// </summary>
        private bool _drawBestFitLine;

        private DrawMode _drawMode;
        #endregion

        /// <summary>
        /// Axis limits that GetXMax, GetXMin, GetYMax and GetYMin use only while the data stays
        /// within them.
        /// </summary>
        private GraphConstraints _constraints;

        private ColorimeterReadingType _readingType;

        /// <summary>
        /// Data-space axis ranges used to map values to pixels; RecalculateBounds widens an empty
        /// range so GetScaledValue does not divide by zero.
        /// </summary>
        private Bounds _bounds;

        /// <summary>
        /// Built from the selected points by DrawBestFitLine and read only while _drawBestFitLine
        /// is set.
        /// </summary>
        private BestFitLine _bestFitLine;

        /// <summary>
        /// Creates a new graph.
        /// </summary>
        public Graph()
        {
            // Starts in transmittance mode with an empty collection; bounds are computed at once,
            // while the canvas size waits for ChangeSize or the first DrawGraph.
            _points = new ColourimeterGraphPointCollection();
            _readingType = ColorimeterReadingType.TRANSMITTANCE;
            _constraints = new GraphConstraints(false, true, false, true, 0, 0, 0, 0);
            _bounds = new Bounds();
            RecalculateBounds();
        }

        /// <summary>
        /// The x axis title, ie. "SECONDS".
        /// </summary>
        public string XAxisLabel
        {
            // Write-only; the label is drawn at the bottom-right corner of the plot area on the
            // next DrawGraph.
            set
            {
                _xAxisLabel = value;
            }
        }

        /// <summary>
        /// Clear all points.
        /// </summary>
        public void ClearPoints()
        {
            // Bounds are recomputed from the now empty collection; no pixel positions need
            // updating because no points remain.
            _points.Clear();
            RecalculateBounds();
            _drawBestFitLine = false;
        }

        /// <summary>
        /// Add a point.
        /// </summary>
        /// <param name="r">ColourimeterReading</param>
        public void AddPoint(Reading r)
        {
            // X, transmittance and absorbance are all stored, so ChangeReadingType can switch the
            // y values without re-adding readings.
            _points.Add(new ColourimeterGraphPoint(Convert.ToDecimal(r.X), Convert.ToDecimal(r.Transmittance), Convert.ToDecimal(r.Absorbance), r.Colour));
            // DrawLines and DrawCurves join points in collection order, so the sort decides the
            // drawn path, and the spline treats each neighbouring pair as one interval.
            _points.Sort();
            // Bounds must be recomputed before the points, because RecalculatePoints maps data
            // values through _bounds; a new point can widen them and move every other point.
            RecalculateBounds();
            RecalculatePoints();
            _drawBestFitLine = false;
        }

        /// <summary>
        /// Change the size of the graph.
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void ChangeSize(int width, int height)
        {
            // Example: a 400 x 300 control gives a 360 x 260 plot area after removing 30 + 10
            // horizontally and 10 + 30 vertically.
            _canvasWidth = width - (_leftPadding + _rightPadding);
            _canvasHeight = height - (_topPadding + _bottomPadding);
            // Only pixel positions depend on the canvas size, so the bounds stay as they are.
            RecalculatePoints();
        }

        /// <summary>
        /// Change reading type: ie. Absorbance or Transmittance.
        /// </summary>
        /// <param name="readingType"></param>
        public void ChangeReadingType(ColorimeterReadingType readingType)
        {
            // The y bounds come from the values of the chosen reading type, so both bounds and
            // pixel positions change and an earlier best fit line no longer applies.
            _readingType = readingType;
            RecalculateBounds();
            RecalculatePoints();
            _drawBestFitLine = false;
        }

        /// <summary>
        /// Selects/deselects a point
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void SelectPoint(int x, int y)
        {
            // Mouse coordinates are relative to the control while point pixels are relative to the
            // canvas inside the padding, so the padding is subtracted first. A true result hides
            // the best fit line until DrawBestFitLine is called again.
            if (this._points.SelectClosest(x - this._leftPadding, y - this._topPadding))
            {
                this._drawBestFitLine = false;
            }
        }

        /// <summary>
        /// Calculates a line of best fit and draws it according to the selected points.
        /// </summary>
        public void DrawBestFitLine()
        {
            // A line needs at least two points; with fewer selected, any line shown before is
            // hidden.
            if (_points.NumSelected >= 2)
            {
                List<ColourimeterGraphPoint> points = new List<ColourimeterGraphPoint>();
                foreach (ColourimeterGraphPoint p in _points)
                {
                    if (p.Selected)
                    {
                        points.Add(p);
                    }
                }
                // The reading type is passed along with the selected points, since each point
                // holds both transmittance and absorbance values.
                _bestFitLine = new BestFitLine(points, _readingType);
                _drawBestFitLine = true;
            }
            else
            {
                _drawBestFitLine = false;
            }
        }
       
        /// <summary>
        /// Changes the constraints of the graph bounds.
        /// </summary>
        /// <param name="constraints"></param>
        public void ChangeConstraints(GraphConstraints constraints)
        {
            // Constraints change only the bounds, but every pixel position follows from them, so
            // both are recomputed; the best fit line stays on and is redrawn over the new bounds.
            _constraints = constraints;
            RecalculateBounds();
            RecalculatePoints();
        }

        public void ChangeDrawMode(DrawMode drawMode)
        {
            _drawMode = drawMode;
        }

        public void DrawGraph(Graphics g)
        {
            // Drawing goes to an off-screen bitmap the size of the visible clip area and is copied
            // in one call at the end, so the target receives only the finished image.
            Bitmap draw = new Bitmap((int)g.VisibleClipBounds.Width, (int)g.VisibleClipBounds.Height);
            
            Graphics gDraw = Graphics.FromImage(draw);
            gDraw.FillRectangle(this._penBackground.Brush, 0, 0, draw.Width, draw.Height);
            // If the bitmap no longer matches the canvas plus padding, the canvas is resized and
            // every point remapped before anything is drawn; this also sets the size on the first
            // call.
            if ((int)gDraw.VisibleClipBounds.Width != _leftPadding + _rightPadding + _canvasWidth || (int)gDraw.VisibleClipBounds.Height != _topPadding + _bottomPadding + _canvasHeight)
            {
                this.ChangeSize((int)gDraw.VisibleClipBounds.Width, (int)gDraw.VisibleClipBounds.Height);
            }

            Font f = new Font(FontFamily.GenericSansSerif, 8);

            // After this translation (0,0) is the top-left corner of the plot area, matching the
            // canvas-relative point pixels.
            gDraw.TranslateTransform(_leftPadding, _topPadding);
            gDraw.SmoothingMode = SmoothingMode.AntiAlias;

            // yAxis is the horizontal pixel where x = 0 falls, so the vertical axis is drawn
            // there. Example: X bounds -10 to 30 on a 360 pixel canvas give 360 / 40 * 10 = 90.
            decimal yAxis = GetScaledValue(_bounds.XMin, _bounds.XMax, 0, _canvasWidth);

            decimal xAxis;
            // Pixel y grows downward, so data heights are subtracted from _canvasHeight. When YMin
            // is 0 the x axis would land on _canvasHeight, one pixel outside the plot area, so it
            // goes on the last row instead.
            if (_bounds.YMin == 0)
            {
                xAxis = _canvasHeight - 1;
            }
            else
            {
                xAxis = _canvasHeight - GetScaledValue(_bounds.YMin, _bounds.YMax, 0, _canvasHeight);
            }

            gDraw.DrawLine(_penAxis, (float)yAxis, 0, (float)yAxis, _canvasHeight - 1);
            gDraw.DrawLine(_penAxis, 0, (float)xAxis, _canvasWidth - 1, (float)xAxis);

            SizeF size;
            string heading;
            if (_readingType == ColorimeterReadingType.ABSORBANCE)
            {
                heading = Localization.Localization.GetString("Absorbance");
            }
            else
            {
                heading = Localization.Localization.GetString("Transmittance");
            }
            gDraw.DrawString(heading, f, _penText.Brush, 0, 0);
            size = gDraw.MeasureString(this._xAxisLabel, f);
            gDraw.DrawString(this._xAxisLabel, f, this._penText.Brush, _canvasWidth - size.Width, _canvasHeight - size.Height);

            decimal scaleMultiplier = GetAxisScaleMultiplier(_bounds.XMin, _bounds.XMax);

            // Ticks start at XMin truncated toward zero to a multiple of the step and stop before
            // XMax. Example: bounds 4.5 to 55 with step 10 give ticks 0, 10, 20, 30, 40 and 50.
            for (decimal i = RoundToScaleMultiplier(_bounds.XMin, scaleMultiplier, true); i < _bounds.XMax; i += scaleMultiplier)
            {
                decimal x = GetScaledValue(_bounds.XMin, _bounds.XMax, i, _canvasWidth);
                // Each tick is a 2 pixel mark below the x axis with its value centred under it.
                gDraw.DrawLine(_penAxis, (float)x, (float)xAxis, (float)x, (float)xAxis + 2);
                size = gDraw.MeasureString(i.ToString(), f);
                gDraw.DrawString(i.ToString(), f, _penText.Brush, (float)x - size.Width / 2, (float)xAxis + 3);
            }

            scaleMultiplier = GetAxisScaleMultiplier(_bounds.YMin, _bounds.YMax);

            for (decimal i = RoundToScaleMultiplier(_bounds.YMin, scaleMultiplier, true); i < _bounds.YMax; i += scaleMultiplier)
            {
                decimal y = GetScaledValue(_bounds.YMin, _bounds.YMax, i, _canvasHeight);
                // Y ticks are measured up from the bottom, hence _canvasHeight minus the scaled
                // value; each label ends 3 pixels left of the vertical axis and is centred on its
                // tick.
                gDraw.DrawLine(_penAxis, (float)yAxis - 2, _canvasHeight - (float)y, (float)yAxis, _canvasHeight - (float)y);
                size = gDraw.MeasureString(i.ToString(), f);
                gDraw.DrawString(i.ToString(), f, _penText.Brush, (float)yAxis - size.Width - 3, _canvasHeight - (float)y - size.Height / 2);
            }

            if (_drawMode == DrawMode.STRAIGHT_LINE)
            {
                DrawLines(gDraw);
            }
            else if (_drawMode == DrawMode.CURVED_LINE)
            {
                DrawCurves(gDraw);
            }
      
            // Markers are drawn after the connecting lines so they sit on top; a colour other than
            // red, green or blue keeps the red pen.
            for (int i=0; i < _points.Count; i++)
            {
                Pen penColour = _penRed;
                switch (_points[i].Colour)
                {
                    case ColorimeterColour.RED:
                        penColour = _penRed;
                        break;
                    case ColorimeterColour.GREEN:
                        penColour = _penGreen;
                        break;
                    case ColorimeterColour.BLUE:
                        penColour = _penBlue;
                        break;
                }
                // Each marker is a 4 pixel circle centred on the point, and a selected point also
                // gets a 10 pixel box around it.
                gDraw.FillEllipse(penColour.Brush, _points[i].X - 2, _points[i].Y - 2, 4, 4);
                if (_points[i].Selected)
                {
                    gDraw.DrawRectangle(_penSelected, _points[i].X - 5, _points[i].Y - 5, 10, 10);
                }
            }
 
            if (this._drawBestFitLine)
            {
                // The clip keeps the best fit line, drawn across the full X range, inside the plot
                // area when its ends fall beyond the Y bounds.
                gDraw.IntersectClip(new Rectangle(0, 0, _canvasWidth, _canvasHeight));
                // The line is evaluated at both X bounds in data space and then mapped to pixels.
                // Example: slope 2, intersection 1 and X bounds 0 to 10 give y1 = 1 and y2 = 21.
                decimal y1 = _bounds.XMin * _bestFitLine.Slope + _bestFitLine.Intersection;
                decimal y2 = _bounds.XMax * _bestFitLine.Slope + _bestFitLine.Intersection;
                gDraw.DrawLine(_penBestFit, GetScaledValue(_bounds.XMin, _bounds.XMax, _bounds.XMin, _canvasWidth), _canvasHeight - GetScaledValue(_bounds.YMin, _bounds.YMax, y1, (decimal)_canvasHeight), GetScaledValue(_bounds.XMin, _bounds.XMax, _bounds.XMax, _canvasWidth), _canvasHeight - GetScaledValue(_bounds.YMin, _bounds.YMax, y2, (decimal)_canvasHeight));

                // The formula sits 2 pixels in from the top-right corner over a
                // background-coloured box, so lines and markers beneath do not show through the
                // text.
                string formula = Localization.Localization.GetString("BestFitLine") + ": " + _bestFitLine.Formula;
                size = gDraw.MeasureString(formula, f);
                gDraw.FillRectangle(this._penBackground.Brush, _canvasWidth - size.Width - 2, 2, size.Width, size.Height);
                gDraw.DrawString(formula, f, _penText.Brush, _canvasWidth - size.Width - 2, 2);

                gDraw.ResetClip();
            }

            // The font, the bitmap's Graphics and the bitmap each hold GDI+ resources, so all
            // three are disposed once the image is copied.
            g.DrawImage(draw, 0, 0);
            f.Dispose();
            gDraw.Dispose();
            draw.Dispose();
        }

        /// <summary>
        /// Joins the points in collection order with straight segments; with fewer than two points
        /// nothing is drawn.
        /// </summary>
        private void DrawLines(Graphics gGraph)
        {
            //Draw Lines
            if (_points.Count > 1)
            {
                Point[] p = new Point[_points.Count];
                byte[] types = new byte[_points.Count];
                for (int i = 0; i < _points.Count; i++)
                {
                    p[i] = new Point(_points[i].X, _points[i].Y);
                    // A type byte of 1 is PathPointType.Line, so each point is joined to the one
                    // before it.
                    types[i] = 1;
                }
                GraphicsPath path = new GraphicsPath(p, types);
                gGraph.DrawPath(_penConnectingLine, path);
                path.Dispose();
            }
        }

        /// <summary>
        /// Draws a natural cubic spline through the point pixels: second derivatives at the two end
        /// points stay zero, those at inner points come from a tridiagonal system, and each
        /// interval is drawn as numSegments straight pieces. With exactly two points all second
        /// derivatives stay zero and the curve is a straight line.
        /// </summary>
        private void DrawCurves(Graphics gGraph)
        {
            int numSegments = 5; // number of line segments between two points
            float x1 = 0, y1 = 0, x2, y2, xm, ym;

            int numPoints = _points.Count;
            if (numPoints > 1)
            {

                // msub ends up holding the second derivative at each point; index 0 and the last
                // index are never written, so they stay 0 as a natural spline requires.
                float[] msub = new float[numPoints];
                float[] dx = new float[numPoints];

                for (int i = 1; i <= numPoints - 1; ++i)
                {
                    // dx holds the x gap between neighbours; two points with equal X give a
                    // zero gap and divide by zero below.
                    dx[i] = (_points[i].X - _points[i - 1].X);
                }

                // Determine right hand side (the 'd' vector):
                if (numPoints > 2)
                {
                    // First and last equations are special
                    float[] ag = new float[numPoints - 1];
                    float[] bg = new float[numPoints - 1];
                    float[] cg = new float[numPoints - 1];
                    // For inner point i the condition is ag[i]*M[i-1] + bg[i]*M[i] + cg[i]*M[i+1]
                    // = msub[i], the change of slope across the point. Example: gaps of 30 and 30
                    // pixels give bg = 20 and ag = cg = 5.
                    for (int i = 1; i <= numPoints - 2; ++i)
                    {
                        bg[i] = (dx[i] + dx[i + 1]) / 3;
                        cg[i] = (dx[i + 1]) / 6;
                        ag[i] = (dx[i]) / 6;
                        msub[i] = (_points[i + 1].Y - _points[i].Y) / dx[i + 1] -
                              (_points[i].Y - _points[i - 1].Y) / dx[i];
                    }

                    // Solve the tridiagonal system.
                    solveTridiag(ag, bg, cg, ref msub, numPoints - 2);
                }

                // Define variables used in preparation for drawing curves
                x2 = _points[0].X;
                y2 = _points[0].Y;

                try
                {
                    // Drawing failures here and in the loop below are written to the console and
                    // drawing carries on with the next piece.
                    gGraph.DrawLine(_penConnectingLine, (int)x2, (int)y2, (int)x2, (int)y2);
                }
                catch (Exception error)
                {
                    System.Console.WriteLine(error.Message + " x1={0} y1={1} x2={0} y2={1}", x2, y2);
                }

                // Now we go ahead and compute the spline
                for (int i = 1; i <= numPoints - 1; ++i)
                {
                    for (int j = 1; j <= numSegments; ++j)
                    {
                        // xm is the distance from the left point and ym the distance to the right
                        // one. Example: dx = 50 gives xm = 10, 20, ... 50; at xm = 50, ym is 0 and
                        // y1 reduces to the right point's Y, so each interval ends exactly on its
                        // point.
                        xm = dx[i] * j / numSegments;
                        ym = dx[i] - xm;
                        y1 = (
                                  (
                                      (
                                          (-msub[i - 1] / 6 * (ym + dx[i]) * xm + _points[i - 1].Y) * ym
                                      )
                                      + (-msub[i] / 6 * (xm + dx[i]) * ym + _points[i].Y) * xm)
                                      / dx[i]
                                  );
                        x1 = _points[i - 1].X + xm;

                        try
                        {
                            gGraph.DrawLine(_penConnectingLine, (int)x2, (int)y2, (int)x1, (int)y1);
                        }
                        catch (Exception error)
                        {
                            System.Console.WriteLine(error.Message + " x1={0} y1={1} x2={2} y2={3}", x2, y2, x1, y1);
                        }

                        // The end of this piece becomes the start of the next, so the pieces form
                        // one connected polyline.
                        x2 = x1;
                        y2 = y1;
                    }
                }
            }
        }

        /// <summary>
        /// Solves rows 1 to n by forward elimination and back substitution (the Thomas algorithm);
        /// index 0 is unused. It overwrites sub and diag and leaves the solution in b. With n = 1
        /// both loops are skipped and b[1] becomes b[1] / diag[1].
        /// </summary>
        private void solveTridiag(float[] sub, float[] diag, float[] sup, ref float[] b, int n)
        {
            int i;
            for (i = 2; i <= n; ++i)
            {
                sub[i] = sub[i] / diag[i - 1];
                diag[i] = diag[i] - sub[i] * sup[i - 1];
                b[i] = b[i] - sub[i] * b[i - 1];
            }
            b[n] = b[n] / diag[n];
            for (i = n - 1; i >= 1; --i)
                b[i] = (b[i] - sup[i] * b[i + 1]) / diag[i];
        }

        /// <summary>
        /// A constraint replaces the padded maximum only while the data stays at or below it.
        /// Example at 10 percent: data max 80 with an upper limit of 100 gives 100, data max 120
        /// gives 132, and 80 with no limit gives 88.
        /// </summary>
        private decimal GetXMax(int percentage)
        {
            decimal max = _points.GetBounds(_readingType).XMax;
            if (!_constraints.XUpperBounded || max > _constraints.XMax)
                return max + Math.Abs(max) * percentage / 100;
            else
                return _constraints.XMax;
        }

        /// <summary>
        /// The minimum is moved down by the percentage of its size, e.g. 20 with 10 gives 18 and
        /// -20 gives -22.
        /// </summary>
        private decimal GetXMin(int percentage)
        {
            decimal min = _points.GetBounds(_readingType).XMin;
            // The lower limit is used only while the data stays at or above it.
            if (!_constraints.XLowerBounded || min < _constraints.XMin)
                return min - Math.Abs(min) * percentage / 100;
            else
                return _constraints.XMin;
        }

        private decimal GetYMax(int percentage)
        {
            decimal max = _points.GetBounds(_readingType).YMax;
            if (!_constraints.YUpperBounded || max > _constraints.YMax)
                return max + Math.Abs(max) * percentage / 100;
            else
                return _constraints.YMax;
        }

        private decimal GetYMin(int percentage)
        {
            // Same rule as GetXMin, applied to the y values of the current reading type.
            decimal min = _points.GetBounds(_readingType).YMin;
            if (!_constraints.YLowerBounded || min < _constraints.YMin)
                return min - Math.Abs(min) * percentage / 100;
            else
                return _constraints.YMin;
        }

        /// <summary>
        /// Maps value linearly from min..max onto 0..actualSize and truncates toward zero. Example:
        /// range 0 to 2 on a 260 pixel height maps 0.5 to 65. Equal min and max would divide by
        /// zero.
        /// </summary>
        private int GetScaledValue(decimal min, decimal max, decimal value, decimal actualSize)
        {
            return (int)(actualSize / (max - min) * (value - min));
        }


        /// <summary>
        /// Rounds the value to the nearest scale multiplier.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="scaleMultipler"></param>
        /// <param name="down"></param>
        /// <returns>The nearest number from the value after it gets rounded upto to the nearest scale multiplier.</returns>
        private decimal RoundToScaleMultiplier(decimal value, decimal scaleMultipler, bool down)
        {
                // The int cast truncates toward zero, so positive values round down and negative
                // ones up: 23 with step 5 gives 20, and -7.5 gives -5. With down false one step is
                // added, so 23 gives 25.
                int result=(int)(value / scaleMultipler);
                if(!down)
                    result++;
                return Convert.ToDecimal(result) * scaleMultipler;
        }

        /// <summary>
        /// Finds the number to break up the axis with
        /// </summary>
        /// <returns></returns>
        private decimal GetAxisScaleMultiplier(decimal min, decimal max)
        {
            // The range is brought into 1 to 20 by powers of ten, which leaves 5 to 20 ticks; when
            // fewer than 5 remain the step is halved. Examples: range 55 gives 10, range 3 gives
            // 0.5, range 0.3 gives 0.05.
            decimal value = max - min;
            decimal multiplier = 1;
            while (value >= 20)
            {
                value /= 10;
                multiplier *= 10;
            }
            while (value < 1)
            {
                value *= 10;
                multiplier /= 10;
            }
            if ((max - min) / multiplier < 5)
            {
                multiplier /= 2;
            }
            return multiplier;
        }

        private void RecalculateBounds()
        {
            // Each range is padded by 10 percent of the size of its ends unless a constraint
            // applies.
            decimal xMax = GetXMax(10), xMin = GetXMin(10), yMax = GetYMax(10), yMin = GetYMin(10);
            // An empty range is widened to reach zero: both ends at -3 give -3 to 0, both at 4
            // give 0 to 4, and both at 0 give 0 to 1.
            if (xMax == xMin)
            {
                if (xMax < 0)
                    xMax = 0;
                else if (xMax > 0)
                    xMin = 0;
                else
                    xMax = 1;
            }
            if (yMax == yMin)
            {
                if (yMax < 0)
                    yMax = 0;
                else if (yMax > 0)
                    yMin = 0;
                else
                    yMax = 1;
            }
            _bounds.XMax = xMax;
            _bounds.XMin = xMin;
            _bounds.YMax = yMax;
            _bounds.YMin = yMin;
        }

        /// <summary>
        /// Maps each point's data values to canvas pixels using the current bounds and canvas size;
        /// the y mapping also depends on the reading type.
        /// </summary>
        private void RecalculatePoints()
        {
            for (int i = 0; i < _points.Count; i++)
            {
                _points[i].RecalculateX(_bounds, _canvasWidth);
                _points[i].RecalculateY(_readingType, _bounds, _canvasHeight);
            }
        }
    }
}
