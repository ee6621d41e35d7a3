/*
 * Gives typed access to the module's embedded resources, creating a single ResourceManager on
 * first use and reading the logo bitmap through it.
 */
namespace REX.DInventor2Robot.Properties
{
    /// <summary>The module's images (Properties/Resources.resx).</summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("REX.DInventor2Robot.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap REX_logo
        {
            // GetObject returns null when no resource is named REX_logo, and the cast then also
            // yields null.
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("REX_logo"); }
        }
    }
}
