/*
 * Keeps two per-user settings, the last project path and the culture name, as values under the
 * application's key in HKEY_CURRENT_USER. Getters return an empty path or the thread's current
 * culture when the key, the value or the culture name is missing or invalid. Setters create the
 * key if it is absent and ignore any failure.
 */
using System;
using Microsoft.Win32;
using System.Globalization;
using System.Threading;

namespace Colorimeter.Components
{
  class RegistryManager
  {
	
  public static String GetLastSavedFilename()
  {
	try
	{
		using (RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Jalnerel Ltd\\Jalnerel Colourimeter"))
		{
			return rk.GetValue("LastProject").ToString();
		}
	}
	catch
	{
		return "";
	}
  }
  
  public static void SetLastSavedFilename(String path)
  {
	try
	{
		RegistryKey rk;
		if((rk = Registry.CurrentUser.OpenSubKey("Software\\Jalnerel Ltd\\Jalnerel Colourimeter", true)) != null )
		{
			rk.SetValue("LastProject", path);
		}
		else
		{
			rk = Registry.CurrentUser.CreateSubKey("Software\\Jalnerel Ltd\\Jalnerel Colourimeter");
			rk.SetValue("LastProject", path);
		}
		rk.Close();
	}
	catch
	{
	}
  }
  
  public static CultureInfo GetCulture()
  {
    try
    {
      using (RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Jalnerel Ltd\\Jalnerel Colourimeter"))
      {
        return new CultureInfo(rk.GetValue("Culture").ToString());
      }
    }
    catch (Exception)
    {
      // Localization.GetString assigns this result to the thread culture, so with no stored
      // setting the thread keeps its culture.
      return Thread.CurrentThread.CurrentCulture;
    }
  }
  
  public static void SetCulture(String culture)
  {
	try
	{
		RegistryKey rk;
		if((rk = Registry.CurrentUser.OpenSubKey("Software\\Jalnerel Ltd\\Jalnerel Colourimeter", true)) != null )
		{
			rk.SetValue("Culture", culture);
		}
		else
		{
			rk = Registry.CurrentUser.CreateSubKey("Software\\Jalnerel Ltd\\Jalnerel Colourimeter");
			rk.SetValue("Culture", culture);
		}
		rk.Close();
	}
	catch
	{
	}
  }
	}
}
