/*
 * Holds the data range of X and Y. ColourimeterGraphPoint scales values to pixels against it, and
 * the point collection fills and caches one per reading type.
 */
namespace Colorimeter.Components;

public class Bounds
{
	private decimal _xMax;
	private decimal _xMin;
	private decimal _yMax;
	private decimal _yMin;
	public decimal XMax
	{
		get => _xMax;
        set => _xMax = value;
    }
	public decimal XMin
	{
		get => _xMin;
        set => _xMin = value;
    }
	public decimal YMax
	{
		get => _yMax;
        set => _yMax = value;
    }
	public decimal YMin
	{
		get => _yMin;
        set => _yMin = value;
    }
}
