/*
 * A list of graph points that counts selected points and caches bounds per reading type.
 * SelectClosest toggles the point under a click, taking the nearest when hit boxes overlap.
 * GetBounds finds the min and max of X and the chosen Y. It reuses that result until Count
 * changes.
 */
using Colorimeter.Connector;
using System.Collections.Generic;
namespace Colorimeter.Components;

internal class ColourimeterGraphPointCollection : List<ColourimeterGraphPoint>
{
	private Bounds _aBounds;
	private Bounds _tBounds;
	private int _numReadings;
	/// <summary>
	/// Changed only by SelectClosest toggles; methods inherited from List leave it as it is.
	/// </summary>
	private int _numSelected;
	public int NumSelected 
	{
		get { return _numSelected; }
	}
	public bool SelectClosest(int x, int y)
	{
		List<int> inRange = new List<int>();
		for (int i = 0; i < Count; i++)
		{
			if (this[i].Within(x, y))
			{
				inRange.Add(i);
			}
		}
		if (inRange.Count == 0)
		{
			return false;
		}
		if (inRange.Count == 1)
		{
			if (this[inRange[0]].Selected)
			{
				this[inRange[0]].Selected = false;
				_numSelected--;
			}
			else
			{
				this[inRange[0]].Selected = true;
				_numSelected++;
			}
			return true;
		}
		// Starts from the first hit, and the strict comparison keeps the earliest index when
		// distances tie.
		double shortestDist = this[inRange[0]].Distance(x, y);
		int shortest = inRange[0];
		for (int i = 0; i < inRange.Count; i++)
		{
			if (this[inRange[i]].Distance(x, y) < shortestDist)
			{
				shortestDist = this[inRange[i]].Distance(x, y);
				shortest = inRange[i];
			}
		}
		if (this[shortest].Selected)
		{
			this[shortest].Selected = false;
			_numSelected--;
		}
		else
		{
			this[shortest].Selected = true;
			_numSelected++;
		}
		return true;
	}
	public Bounds GetBounds(ColorimeterReadingType rt)
	{
		// The cache is dropped only when Count changes, so altered values at the same count reuse
		// the old bounds.
		if (_numReadings != Count)
		{
			_numReadings = Count;
			_tBounds = null;
			_aBounds = null;
		}
		Bounds aBounds = null;
		bool boundsDone = false;
		if (rt == ColorimeterReadingType.TRANSMITTANCE && _tBounds != null)
		{
			boundsDone = true;
			aBounds = _tBounds;
		}
		if (rt == ColorimeterReadingType.ABSORBANCE && _aBounds != null)
		{
			boundsDone = true;
			aBounds = _aBounds;
		}
		if (!boundsDone)
		{
			aBounds = new Bounds();
			// The SortedLists act as sorted sets: Add throws on a duplicate key, the empty catch
			// skips it, and the first and last keys give min and max.
			SortedList<decimal, byte> xVals = new SortedList<decimal, byte>();
			SortedList<decimal, byte> yVals = new SortedList<decimal, byte>();
			// An empty collection caches a Bounds left at all zeros.
			if (Count > 0)
			{
				for (int i = 0; i < Count; i++)
				{
					try
					{
						xVals.Add(this[i].CX, 0);
					}
					catch { }
					if (rt == ColorimeterReadingType.ABSORBANCE)
					{
						try
						{
							yVals.Add(this[i].CYAbs, 0);
						}
						catch { }
					}
					else
					{
						try
						{
							yVals.Add(this[i].CYTrans, 0);
						}
						catch { }
					}
				}
				aBounds.XMax = xVals.Keys[xVals.Count - 1];
				aBounds.XMin = xVals.Keys[0];
				aBounds.YMax = yVals.Keys[yVals.Count - 1];
				aBounds.YMin = yVals.Keys[0];
			}
			if (rt == ColorimeterReadingType.TRANSMITTANCE)
			{
				_tBounds = aBounds;
			}
			else
			{
				_aBounds = aBounds;
			}
		}
		return aBounds;
	}
}
