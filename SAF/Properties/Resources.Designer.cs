using System.Drawing;
using System.Globalization;
using System.Resources;

namespace SAF.Properties
{
    /// <summary>
    /// The program's resources (Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("SAF.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap SplashSAF
        {
            get { return (Bitmap)ResourceManager.GetObject("SplashSAF", Culture); }
        }
    }
}
