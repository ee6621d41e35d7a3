namespace REX.DM2008SteelMembersCodeParameters.Resources.Strings
{
    // Strongly typed access to the Texts resources of the module (the designer class it lacks).
    internal class Texts
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Texts()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts", typeof(Texts).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string COLUMN_Buckling_active
        {
            get { return ResourceManager.GetString("COLUMN_Buckling_active", resourceCulture); }
        }

        internal static string COLUMN_Diagram_Type_Y
        {
            get { return ResourceManager.GetString("COLUMN_Diagram_Type_Y", resourceCulture); }
        }

        internal static string COLUMN_Diagram_Type_Z
        {
            get { return ResourceManager.GetString("COLUMN_Diagram_Type_Z", resourceCulture); }
        }

        internal static string COLUMN_element_check_tube
        {
            get { return ResourceManager.GetString("COLUMN_element_check_tube", resourceCulture); }
        }

        internal static string COLUMN_element_num
        {
            get { return ResourceManager.GetString("COLUMN_element_num", resourceCulture); }
        }

        internal static string COLUMN_omega_active
        {
            get { return ResourceManager.GetString("COLUMN_omega_active", resourceCulture); }
        }

        internal static string LayoutIGroupConcentricBracing
        {
            get { return ResourceManager.GetString("LayoutIGroupConcentricBracing", resourceCulture); }
        }

        internal static string LayoutIGroupEccentricBracing
        {
            get { return ResourceManager.GetString("LayoutIGroupEccentricBracing", resourceCulture); }
        }

        internal static string LayoutIGroupMRF
        {
            get { return ResourceManager.GetString("LayoutIGroupMRF", resourceCulture); }
        }

        internal static string LayoutItemBracing
        {
            get { return ResourceManager.GetString("LayoutItemBracing", resourceCulture); }
        }

        internal static string LayoutItemLateralBuckling
        {
            get { return ResourceManager.GetString("LayoutItemLateralBuckling", resourceCulture); }
        }

        internal static string LayoutItemLinks
        {
            get { return ResourceManager.GetString("LayoutItemLinks", resourceCulture); }
        }

        internal static string LayoutItemMRFColumns
        {
            get { return ResourceManager.GetString("LayoutItemMRFColumns", resourceCulture); }
        }

        internal static string MessageBox_Error_Save
        {
            get { return ResourceManager.GetString("MessageBox_Error_Save", resourceCulture); }
        }

        internal static string MessageBox_Error_Save_Caption
        {
            get { return ResourceManager.GetString("MessageBox_Error_Save_Caption", resourceCulture); }
        }

        internal static string No
        {
            get { return ResourceManager.GetString("No", resourceCulture); }
        }

        internal static string Note_title_Steel_Code_Parameters
        {
            get { return ResourceManager.GetString("Note_title_Steel_Code_Parameters", resourceCulture); }
        }

        internal static string REX_ModuleDescription
        {
            get { return ResourceManager.GetString("REX_ModuleDescription", resourceCulture); }
        }

        internal static string REX_VersionInfo
        {
            get { return ResourceManager.GetString("REX_VersionInfo", resourceCulture); }
        }

        internal static string Title_CONC_Bracing
        {
            get { return ResourceManager.GetString("Title_CONC_Bracing", resourceCulture); }
        }

        internal static string Title_CONC_Bracing_Elements
        {
            get { return ResourceManager.GetString("Title_CONC_Bracing_Elements", resourceCulture); }
        }

        internal static string Title_ECC_Elements
        {
            get { return ResourceManager.GetString("Title_ECC_Elements", resourceCulture); }
        }

        internal static string Title_ECC_Links
        {
            get { return ResourceManager.GetString("Title_ECC_Links", resourceCulture); }
        }

        internal static string Title_MRF_Columns
        {
            get { return ResourceManager.GetString("Title_MRF_Columns", resourceCulture); }
        }

        internal static string Verification
        {
            get { return ResourceManager.GetString("Verification", resourceCulture); }
        }

        internal static string Warnings
        {
            get { return ResourceManager.GetString("Warnings", resourceCulture); }
        }

        internal static string Yes
        {
            get { return ResourceManager.GetString("Yes", resourceCulture); }
        }
    }
}
