using System.Drawing;
using System.Resources;

namespace REX.ProjectWizard.Properties
{
    /// <summary>
    /// The wizard's images: the product picture and the three main-window layouts.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("REX.ProjectWizard.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap REX => (Bitmap)ResourceManager.GetObject("REX");

        internal static Bitmap Layout1 => (Bitmap)ResourceManager.GetObject("Layout1");

        internal static Bitmap Layout2 => (Bitmap)ResourceManager.GetObject("Layout2");

        internal static Bitmap Layout3 => (Bitmap)ResourceManager.GetObject("Layout3");
    }
}
