namespace REX.DReinfFootingSpread.Resources.Strings
{
    /// <summary>
    /// The module's texts (REX.DReinfFootingSpread.Resources.Strings.Texts.resources).
    /// </summary>
    internal class Texts
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("REX.DReinfFootingSpread.Resources.Strings.Texts", typeof(Texts).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string REX_ModuleDescription
        {
            get { return ResourceManager.GetString("REX_ModuleDescription", Culture); }
        }

        internal static string REX_VersionInfo
        {
            get { return ResourceManager.GetString("REX_VersionInfo", Culture); }
        }

        internal static string LayoutBottom
        {
            get { return ResourceManager.GetString("LayoutBottom", Culture); }
        }

        internal static string LayoutTop
        {
            get { return ResourceManager.GetString("LayoutTop", Culture); }
        }

        internal static string LayoutDowels
        {
            get { return ResourceManager.GetString("LayoutDowels", Culture); }
        }

        internal static string ComboNull
        {
            get { return ResourceManager.GetString("ComboNull", Culture); }
        }

        internal static string FormTypeMaterialNull
        {
            get { return ResourceManager.GetString("FormTypeMaterialNull", Culture); }
        }

        internal static string MSG_NoFooting
        {
            get { return ResourceManager.GetString("MSG_NoFooting", Culture); }
        }

        internal static string MSG_NoBars
        {
            get { return ResourceManager.GetString("MSG_NoBars", Culture); }
        }

        internal static string TransactionName
        {
            get { return ResourceManager.GetString("TransactionName", Culture); }
        }
    }
}
