namespace REX.AWoodWall.Properties
{
    /// <summary>The module's pictures (toolbar buttons, list images).</summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("REX.AWoodWall.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap List_BarAdd
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("List_BarAdd"); }
        }

        internal static global::System.Drawing.Bitmap List_Geom
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("List_Geom"); }
        }

        internal static global::System.Drawing.Bitmap List_Zone
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("List_Zone"); }
        }

        internal static global::System.Drawing.Bitmap TOOLBAR_calculate
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_calculate"); }
        }

        internal static global::System.Drawing.Bitmap TOOLBAR_close
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_close"); }
        }

        internal static global::System.Drawing.Bitmap TOOLBAR_help
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_help"); }
        }

        internal static global::System.Drawing.Bitmap TOOLBAR_info
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_info"); }
        }

        internal static global::System.Drawing.Bitmap TOOLBAR_open
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_open"); }
        }

        internal static global::System.Drawing.Bitmap TOOLBAR_print
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_print"); }
        }

        internal static global::System.Drawing.Bitmap TOOLBAR_save
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_save"); }
        }

        internal static global::System.Drawing.Bitmap TOOLBAR_save_as
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_save_as"); }
        }
    }
}
