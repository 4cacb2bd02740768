/*
 * Converts between absorbance and percent transmittance using A = 2 - log10(T) and T = 10^(2 - A).
 * Results are rounded to three decimals through a formatted string, so absorbance 1 gives 10.
 */
using System;
namespace Colorimeter.Components;

public class Conversion
{
	public static float Transmittance(float absorbance)
	{
		float result = (float)Math.Pow(10, 2 - absorbance);
		result = (float)Convert.ToDecimal(result.ToString("#.000"));
		return result;
	}
	public static float Absorbance(float transmittance)
	{
		float result = (float)(2 - Math.Log10(transmittance));
		result = (float)Convert.ToDecimal(result.ToString("#.000"));
		return result;
	}
}
