/*
 * A plotted reading: data X with both a transmittance and an absorbance Y, plus the pixel position
 * last computed from them. The pixel fields start at zero, so RecalculateX and RecalculateY must
 * run with current Bounds and panel size before X, Y, Within or Distance mean anything. Within
 * tests a square hit box, Distance picks among overlapping hits, and CompareTo orders points by
 * data X.
 */
using Colorimeter.Connector;
using System;
namespace Colorimeter.Components;

/// <summary>
/// Represent a point on the graph.
/// </summary>
internal class ColourimeterGraphPoint : IComparable
{
	/// <summary>
	/// Size of the "point" on the graph.
	/// </summary>
	private const int PT_SIZE = 5;
	private int _x;
	private int _y;
	private decimal _cX;
	private decimal _cYTrans;
	private decimal _cYAbs;
	private bool _selected;
	private ColorimeterColour _colour;
	public int X 
	{
		get => _x;
    }
	public int Y 
	{
		get => _y;
    }
	public decimal CX 
	{
		get { return _cX; }
	}
	public decimal CYTrans 
	{
		get { return _cYTrans; }
	}

	public decimal CYAbs 
	{
		get { return _cYAbs; }
	}
	public decimal CY(ColorimeterReadingType rt)
	{
		if (rt == ColorimeterReadingType.TRANSMITTANCE) { return CYTrans; }
		return CYAbs;
	}
	public bool Selected 
	{
		get { return _selected; }
		set { _selected = value; }
	}
	public ColorimeterColour Colour 
	{ 
		get { return _colour; } 
	}
	
	public void RecalculateX(Bounds bounds, int xPixels)
	{
		_x = GetScaledValue(bounds.XMin, bounds.XMax, _cX, xPixels);
	}
	public void RecalculateY(ColorimeterReadingType rt, Bounds bounds, int yPixels)
	{
		if (rt == ColorimeterReadingType.ABSORBANCE)
		{
			// Screen y grows downward, so the scaled value is subtracted from the height to make
			// larger readings plot higher.
			_y = yPixels - GetScaledValue(bounds.YMin, bounds.YMax, _cYAbs, yPixels);
		}
		else
		{
			_y = yPixels - GetScaledValue(bounds.YMin, bounds.YMax, _cYTrans, yPixels);
		}
	}
	/// <summary>
	/// Linear map: min 0, max 50, value 20 and 400 pixels give scale 8 and result 160. The int cast
	/// truncates toward zero. When max equals min, the decimal division throws
	/// DivideByZeroException.
	/// </summary>
	private int GetScaledValue(decimal min, decimal max, decimal value, decimal actualSize)
	{
		decimal origSize = max - min;
		decimal scale = actualSize / origSize;
		decimal withOffset = value - min;
		int result = (int)(scale * withOffset);
		return result;
	}
	public ColourimeterGraphPoint(decimal cX, decimal cYTrans, decimal cYAbs, ColorimeterColour colour)
	{
		_cX = cX;
		_cYTrans = cYTrans;
		_cYAbs = cYAbs;
		_colour = colour;
		_selected = false;
	}
	public bool Within(int x, int y)
	{
		// The box is inclusive, PT_SIZE pixels each side of the centre, so 11 by 11 pixels.
		if ((x >= _x - PT_SIZE) && (y >= _y - PT_SIZE) &&
			(x <= _x + PT_SIZE) && (y <= _y + PT_SIZE))
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Calculate distance from point (_x, _y) to (a,b)
	/// </summary>
	/// <param name="a">Point from which to calculate distance</param>
	/// <param name="b">Point from which to calculate distance</param>
	/// <returns>double distance between two points</returns>
	public double Distance(int a, int b)
	{
		return Math.Sqrt((a - _x) * (a - _x) + (b - _y) * (b - _y));
	}
	public int CompareTo(object obj)
	{
		if (obj is ColourimeterGraphPoint)
		{
			ColourimeterGraphPoint g = (ColourimeterGraphPoint)obj;
			// Orders by CX only, so points with equal X compare equal. Any other object type
			// throws ArgumentException.
			return this.CX.CompareTo(g.CX);
		}
		throw new ArgumentException("object is not a ColourimeterGraphPoint");
	}
}
