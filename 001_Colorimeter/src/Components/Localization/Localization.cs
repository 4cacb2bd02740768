/*
 * Turns a resource key into display text in the language of the stored culture setting, and
 * declares an interface with a single Localize method. The stored culture is narrowed to its
 * language and mapped to one of seven fixed regional cultures, with British English for anything
 * else.
 */
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System;
using Colorimeter.Components;

namespace Colorimeter.Components.Localization {
    public interface ILocalizedForm {
        #region Methods
        void Localize();
        #endregion
    }
    
    public class Localization {
	public static string GetString(string value)
	{
          // Side effect: every call sets the calling thread's CurrentCulture to the stored
          // culture.
          Thread.CurrentThread.CurrentCulture = RegistryManager.GetCulture();
          ResourceManager rm = new ResourceManager("Colorimeter.Resource.ColorimeterResources", Assembly.GetCallingAssembly());
          
          CultureInfo CI;
          // Only the language part counts: a stored fr-CA gives fr and so fr-FR, while pt-BR falls
          // to en-GB.
          String tln = RegistryManager.GetCulture().TwoLetterISOLanguageName.ToLower();
          switch (tln)
          {
              case "nl":
                  CI = new CultureInfo("nl-NL");
                  break;
              case "fr":
                  CI = new CultureInfo("fr-FR");
                  break;
              case "de":
                  CI = new CultureInfo("de-DE");
                  break;
              case "it":
                  CI = new CultureInfo("it-IT");
                  break;
              case "es":
                  CI = new CultureInfo("es-ES");
                  break;
              case "ga":
                  CI = new CultureInfo("ga-IE");
                  break;
              case "cy":
                  CI = new CultureInfo("cy-GB");
                  break;
              default:
                  CI = new CultureInfo("en-GB");
                  break;
          }
          try
          {
            tln = rm.GetString(value, CI);
          }
          catch
          {
            // If the lookup throws, the key itself is returned as the text.
            tln = value;
          }
          return (tln);
	}
    }
}
