namespace REX.DM2008SteelMembersCodeParameters.Properties
{
    // Strongly typed access to the Resources resources of the module (the designer class it lacks).
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("REX.DM2008SteelMembersCodeParameters.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap ICON_Columns
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ICON_Columns", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ICON_Controventi
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ICON_Controventi", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ICON_Eccentric_bracings
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ICON_Eccentric_bracings", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Lambda
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Lambda", resourceCulture); }
        }
    }
}
