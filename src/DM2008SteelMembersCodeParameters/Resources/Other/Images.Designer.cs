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

        internal static global::System.Drawing.Bitmap TOOLBAR_calculate
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_calculate", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap TOOLBAR_close
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_close", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap TOOLBAR_help
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_help", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap TOOLBAR_info
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_info", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap TOOLBAR_open
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_open", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap TOOLBAR_print
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_print", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap TOOLBAR_save
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_save", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap TOOLBAR_save_as
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_save_as", resourceCulture); }
        }
    }
}
