namespace REX.DM2008SteelMembersDefinition.Resources.Strings {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Texts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Texts() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DM2008SteelMembersDefinition.Resources.Strings.Texts", typeof(Texts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string COLUMN_bar_number {
            get {
                return ResourceManager.GetString("COLUMN_bar_number", resourceCulture);
            }
        }
        
        internal static string COLUMN_element_list {
            get {
                return ResourceManager.GetString("COLUMN_element_list", resourceCulture);
            }
        }
        
        internal static string COLUMN_element_type {
            get {
                return ResourceManager.GetString("COLUMN_element_type", resourceCulture);
            }
        }
        
        internal static string COLUMN_group_color {
            get {
                return ResourceManager.GetString("COLUMN_group_color", resourceCulture);
            }
        }
        
        internal static string COLUMN_material {
            get {
                return ResourceManager.GetString("COLUMN_material", resourceCulture);
            }
        }
        
        internal static string COLUMN_paragraph {
            get {
                return ResourceManager.GetString("COLUMN_paragraph", resourceCulture);
            }
        }
        
        internal static string COLUMN_section {
            get {
                return ResourceManager.GetString("COLUMN_section", resourceCulture);
            }
        }
        
        internal static string FORM_Title_Bar {
            get {
                return ResourceManager.GetString("FORM_Title_Bar", resourceCulture);
            }
        }
        
        internal static string Item_CONC {
            get {
                return ResourceManager.GetString("Item_CONC", resourceCulture);
            }
        }
        
        internal static string Item_ECC {
            get {
                return ResourceManager.GetString("Item_ECC", resourceCulture);
            }
        }
        
        internal static string Item_MRF {
            get {
                return ResourceManager.GetString("Item_MRF", resourceCulture);
            }
        }
        
        internal static string Layout_Group_Definition {
            get {
                return ResourceManager.GetString("Layout_Group_Definition", resourceCulture);
            }
        }
        
        internal static string Layout_Item_Groups {
            get {
                return ResourceManager.GetString("Layout_Item_Groups", resourceCulture);
            }
        }
        
        internal static string Layout_Item_Members {
            get {
                return ResourceManager.GetString("Layout_Item_Members", resourceCulture);
            }
        }
        
        internal static string Layoute_Item_RBS_beams {
            get {
                return ResourceManager.GetString("Layoute_Item_RBS_beams", resourceCulture);
            }
        }
        
        internal static string Layoute_Item_Report {
            get {
                return ResourceManager.GetString("Layoute_Item_Report", resourceCulture);
            }
        }
        
        internal static string LIST_Data {
            get {
                return ResourceManager.GetString("LIST_Data", resourceCulture);
            }
        }
        
        internal static string LIST_Results {
            get {
                return ResourceManager.GetString("LIST_Results", resourceCulture);
            }
        }
        
        internal static string MessageBox_Caption_Warnings {
            get {
                return ResourceManager.GetString("MessageBox_Caption_Warnings", resourceCulture);
            }
        }
        
        internal static string MessageBox_CaptionQuestion {
            get {
                return ResourceManager.GetString("MessageBox_CaptionQuestion", resourceCulture);
            }
        }
        
        internal static string MessageBox_Elements_Already_Present {
            get {
                return ResourceManager.GetString("MessageBox_Elements_Already_Present", resourceCulture);
            }
        }
        
        internal static string MessageBox_Elements_Not_Steel {
            get {
                return ResourceManager.GetString("MessageBox_Elements_Not_Steel", resourceCulture);
            }
        }
        
        internal static string MessageBox_Error_Save {
            get {
                return ResourceManager.GetString("MessageBox_Error_Save", resourceCulture);
            }
        }
        
        internal static string MessageBox_Error_Save_Caption {
            get {
                return ResourceManager.GetString("MessageBox_Error_Save_Caption", resourceCulture);
            }
        }
        
        internal static string MessageBox_ErrorQuestion {
            get {
                return ResourceManager.GetString("MessageBox_ErrorQuestion", resourceCulture);
            }
        }
        
        internal static string MessageBox_FileNotFound {
            get {
                return ResourceManager.GetString("MessageBox_FileNotFound", resourceCulture);
            }
        }
        
        internal static string MessageBox_NoResults {
            get {
                return ResourceManager.GetString("MessageBox_NoResults", resourceCulture);
            }
        }
        
        internal static string MessageBox_Secondary_Elements {
            get {
                return ResourceManager.GetString("MessageBox_Secondary_Elements", resourceCulture);
            }
        }
        
        internal static string MessageBox_Warning_Title {
            get {
                return ResourceManager.GetString("MessageBox_Warning_Title", resourceCulture);
            }
        }
        
        internal static string NameConcentricBracingBeamGroup {
            get {
                return ResourceManager.GetString("NameConcentricBracingBeamGroup", resourceCulture);
            }
        }
        
        internal static string NameConcentricBracingColumnGroup {
            get {
                return ResourceManager.GetString("NameConcentricBracingColumnGroup", resourceCulture);
            }
        }
        
        internal static string NameDiagonalConcentricGroup {
            get {
                return ResourceManager.GetString("NameDiagonalConcentricGroup", resourceCulture);
            }
        }
        
        internal static string NameEccentricBracingBeamGroup {
            get {
                return ResourceManager.GetString("NameEccentricBracingBeamGroup", resourceCulture);
            }
        }
        
        internal static string NameEccentricBracingColumnGroup {
            get {
                return ResourceManager.GetString("NameEccentricBracingColumnGroup", resourceCulture);
            }
        }
        
        internal static string NameEccentricBracingsDiagonalsGroup {
            get {
                return ResourceManager.GetString("NameEccentricBracingsDiagonalsGroup", resourceCulture);
            }
        }
        
        internal static string NameHorizontalLinksGroup {
            get {
                return ResourceManager.GetString("NameHorizontalLinksGroup", resourceCulture);
            }
        }
        
        internal static string NameMRFColumnGroup {
            get {
                return ResourceManager.GetString("NameMRFColumnGroup", resourceCulture);
            }
        }
        
        internal static string NameMRFPrimaryBeamGroup {
            get {
                return ResourceManager.GetString("NameMRFPrimaryBeamGroup", resourceCulture);
            }
        }
        
        internal static string NameMRFSecondaryBeamGroup {
            get {
                return ResourceManager.GetString("NameMRFSecondaryBeamGroup", resourceCulture);
            }
        }
        
        internal static string NameRBSBeamGroup {
            get {
                return ResourceManager.GetString("NameRBSBeamGroup", resourceCulture);
            }
        }
        
        internal static string NameVConcentricBracingBeamGroup {
            get {
                return ResourceManager.GetString("NameVConcentricBracingBeamGroup", resourceCulture);
            }
        }
        
        internal static string NameVConcentricGroup {
            get {
                return ResourceManager.GetString("NameVConcentricGroup", resourceCulture);
            }
        }
        
        internal static string NameVerticalLinksGroup {
            get {
                return ResourceManager.GetString("NameVerticalLinksGroup", resourceCulture);
            }
        }
        
        internal static string NameXConcentricGroup {
            get {
                return ResourceManager.GetString("NameXConcentricGroup", resourceCulture);
            }
        }
        
        internal static string Note_SubTitle_Beam {
            get {
                return ResourceManager.GetString("Note_SubTitle_Beam", resourceCulture);
            }
        }
        
        internal static string Note_SubTitle_Column {
            get {
                return ResourceManager.GetString("Note_SubTitle_Column", resourceCulture);
            }
        }
        
        internal static string Note_title_Steel_Members {
            get {
                return ResourceManager.GetString("Note_title_Steel_Members", resourceCulture);
            }
        }
        
        internal static string Progress_Update_Elements {
            get {
                return ResourceManager.GetString("Progress_Update_Elements", resourceCulture);
            }
        }
        
        internal static string REX_ModuleDescription {
            get {
                return ResourceManager.GetString("REX_ModuleDescription", resourceCulture);
            }
        }
        
        internal static string REX_VersionInfo {
            get {
                return ResourceManager.GetString("REX_VersionInfo", resourceCulture);
            }
        }
    }
}
