/*
 * Fills an image list with every embedded resource whose name ends in ".ico", keyed by the full
 * manifest resource name.
 */
using System;
using System.IO;

namespace Colorimeter.Includes
{
    class Utilities
    {
        public static void LoadIcons(System.Windows.Forms.ImageList oIL)
        {
            Stream myStream = null;
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            String[] resources = myAssembly.GetManifestResourceNames();

            foreach (String resourceName in resources)
            {
                // EndsWith here is case-sensitive, so a resource ending in ".ICO" is skipped.
                if (resourceName.EndsWith(".ico"))
                {
                    myStream = myAssembly.GetManifestResourceStream(resourceName);
                    oIL.Images.Add(resourceName, new System.Drawing.Icon(myStream));

                    // The stream is closed once the Icon has been constructed from it.
                    myStream.Close();
                    myStream = null;
                }
            }
        }
    }
}
