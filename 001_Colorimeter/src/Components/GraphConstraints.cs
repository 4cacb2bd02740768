namespace Colorimeter.Components;

/// <summary>
/// This class is used to store graph constraints.
/// </summary>
public class GraphConstraints
{
	private bool _xUpperBounded;
	private bool _xLowerBounded;
	private bool _yUpperBounded;
	private bool _yLowerBounded;
	private int _xMax;
	private int _xMin;
	private int _yMax;
	private int _yMin;
	/// <summary>
	/// Indicates if X should use an upper bound.
	/// </summary>
	public bool XUpperBounded
	{
		get => _xUpperBounded;
        set => _xUpperBounded = value;
    }
	/// <summary>
	/// Indicates if X should use a lower bound.
	/// </summary>
	public bool XLowerBounded
	{
		get => _xLowerBounded;
        set => _xLowerBounded = value;
    }
	/// <summary>
	/// Indicates if Y should use an upper bound.
	/// </summary>
	public bool YUpperBounded
	{
		get => _yUpperBounded;
        set => _yUpperBounded = value;
    }
	/// <summary>
	/// Indicates if Y should use a lower bound.
	/// </summary>
	public bool YLowerBounded
	{
		get => _yLowerBounded;
        set => _yLowerBounded = value;
    }
	/// <summary>
	/// Get/Set X maximum value.
	/// </summary>
	public int XMax
	{
		get => _xMax;
        set => _xMax = value;
    }
	/// <summary>
	/// Get/Set X minimum value.
	/// </summary>
	public int XMin
	{
		get => _xMin;
        set => _xMin = value;
    }
	/// <summary>
	/// Get/Set Y maximum value
	/// </summary>
	public int YMax
	{
		get => _yMax;
        set => _yMax = value;
    }
	/// <summary>
	/// Get/Set Y minimum value.
	/// </summary>
	public int YMin
	{
		get => _yMin;
        set => _yMin = value;
    }
	
	/// <summary>
	/// Constructor - defaults to no bounding.
	/// </summary>
	public GraphConstraints()
	{
		_xUpperBounded = false;
		_xLowerBounded = false;
		_yUpperBounded = false;
		_yLowerBounded = false;
		_xMax = 0;
		_xMin = 0;
		_yMax = 0;
		_yMin = 0;
	}
	/// <summary>
	/// Constructor - specify bounds.
	/// </summary>
	/// <param name="xUpperBounded">Indicates if X should use an upper bound.</param>
	/// <param name="xLowerBounded">Indicates if X should use a lower bound.</param>
	/// <param name="yUpperBounded">Indicates if Y should use an upper bound.</param>
	/// <param name="yLowerBounded">Indicates if Y should use a lower bound.</param>
	/// <param name="xMax">X maximum value.</param>
	/// <param name="xMin">X minimum value.</param>
	/// <param name="yMax">Y maximum value.</param>
	/// <param name="yMin">Y minimum value.</param>
	public GraphConstraints(bool xUpperBounded, bool xLowerBounded, bool yUpperBounded, 
        bool yLowerBounded, int xMax, int xMin, int yMax, int yMin)
	{
		_xUpperBounded = xUpperBounded;
		_xLowerBounded = xLowerBounded;
		_yUpperBounded = yUpperBounded;
		_yLowerBounded = yLowerBounded;
		_xMax = xMax;
		_xMin = xMin;
		_yMax = yMax;
		_yMin = yMin;
	}
}
