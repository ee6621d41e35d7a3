namespace REX.DM2008SteelMembersCodeParameters.Resources.Other
{
    // Strongly typed access to the Images resources of the module (the designer class it lacks).
    internal class Images
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Images()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("REX.DM2008SteelMembersCodeParameters.Resources.Other.Images", typeof(Images).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap Lambda
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Lambda", resourceCulture); }
        }
    }
}
