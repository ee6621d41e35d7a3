/*
 * Loads the module's bitmaps from the assembly's embedded resources by name, through one
 * ResourceManager created on first use and kept in a static field.
 */
using System.Drawing;
using System.Resources;

namespace REX.NTC2008QCalculator.Properties
{
    /// <summary>
    /// The module's pictures (Resources.resx beside this file).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("REX.NTC2008QCalculator.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// The property name doubles as the resource key through nameof, so renaming the property
        /// changes the key looked up.
        /// </summary>
        internal static Bitmap ICON_Masonry => (Bitmap)ResourceManager.GetObject(nameof(ICON_Masonry));

        internal static Bitmap ICON_Steel => (Bitmap)ResourceManager.GetObject(nameof(ICON_Steel));
    }
}
