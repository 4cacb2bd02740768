/*
 * Fits a straight line y = slope·x + intersection to graph points and formats it as text. Each
 * point's Y is its transmittance or absorbance value, chosen by the reading type. The constructor
 * does all the work: exactly two points give the line through them, and three or more use least
 * squares on deviations from the means. Formula rounds both coefficients through
 * RoundToSignificant.
 */
using Colorimeter.Connector;
using System;
using System.Collections.Generic;

namespace Colorimeter.Components
{
	class BestFitLine
	{
		private decimal _intersection;
		private decimal _slope;
		public decimal Slope
		{
			get { return _slope; }
		}
		public decimal Intersection
		{
			get { return _intersection; }
		}
		public static decimal RoundToSignificant(decimal num, int significant)
		{
			if (num == 0) return 0; // no matter how many digits you want to round to zero is zero

			// calculate how many leading zero digits there are right from the decimal point
			int addsig = 0;
			// Counts zeros after the decimal point so small values keep their digits. For 0.00456,
			// 0.0456 and 0.456 are below 1 and 4.56 is not, so addsig is 2 and Round(0.00456, 5)
			// keeps 0.00456. For values of 1 or more, addsig stays 0, so 123.4567 with 3 becomes
			// 123.457.
			for (decimal i = 10; Math.Abs(num) * i < 1; i *= 10) addsig++;

			// Decimal.Round takes at most 28 places, the most a decimal holds.
			return Decimal.Round(num, Math.Min(significant + addsig, 28));
		}
		private decimal Sum(decimal[] values)
		{
			decimal sum = new decimal();
			for (int i = 0; i < values.Length; i++)
			{
				sum += values[i];
			}
			return sum;
		}
		public string Formula
		{
			get
			{
				string text = "";
				// The sign of the intersection picks the joining operator, and a negative one is
				// negated, so the text reads "y = 2x - 3" rather than "+ -3".
				if (Intersection == 0)
				{
					text += "y = " + RoundToSignificant(Slope, 3).ToString() + "x";
				}
				if (Intersection > 0)
				{
					text += "y = " + RoundToSignificant(Slope, 3).ToString() + "x + " + RoundToSignificant(Intersection, 3).ToString();
				}
				if (Intersection < 0)
				{
					text += "y = " + RoundToSignificant(Slope, 3).ToString() + "x - " + RoundToSignificant(0 - Intersection, 3).ToString();
				}
				return text;
			}
		}

		public BestFitLine(List<ColourimeterGraphPoint> points, ColorimeterReadingType rt)
		{
			if (points.Count < 2)
			{
				throw new Exception("You must select at least 2 points in order to calculate a best fit line.");
			}
			if (points.Count == 2)
			{
				// Two points give the exact line: (1,3) and (3,7) give slope (3-7)/(1-3) = 2 and
				// intersection 3 - 1·2 = 1. Equal CX values make the decimal division throw
				// DivideByZeroException.
				_slope = (points[0].CY(rt) - points[1].CY(rt)) / (points[0].CX - points[1].CX);
				_intersection = points[0].CY(rt) - (points[0].CX * _slope);
				return;
			}
			decimal xAvg = new decimal();
			decimal yAvg = new decimal();
			foreach (ColourimeterGraphPoint p in points)
			{
				xAvg += p.CX;
				yAvg += p.CY(rt);
			}
			xAvg /= points.Count;
			yAvg /= points.Count;
			decimal[] diffX = new decimal[points.Count];
			decimal[] diffY = new decimal[points.Count];
			decimal[] product = new decimal[points.Count];
			decimal[] squared = new decimal[points.Count];
			for (int i = 0; i < points.Count; i++)
			{
				diffX[i] = points[i].CX - xAvg;
				diffY[i] = points[i].CY(rt) - yAvg;
				product[i] = diffX[i] * diffY[i];
				squared[i] = diffX[i] * diffX[i];
			}
			// Slope is Σ(dx·dy)/Σ(dx²). For (0,1),(1,3),(2,5) the means are 1 and 3, the products
			// sum to 4 and the squares to 2, so the slope is 2. The intersection then puts the
			// mean point on the line: 3 - 2·1 = 1.
			_slope = Sum(product) / Sum(squared);
			_intersection = yAvg - (_slope * xAvg);
		}
	}
}
