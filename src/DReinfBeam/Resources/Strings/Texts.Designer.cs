namespace REX.DReinfBeam.Resources.Strings {
    /// <summary>
    ///   Klasa pomocniczna służąca do wyszukiwania ciągów tekstowych z tabel wielojęzycznych.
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
        ///   Zwraca buforowane wystąpienie klasy ResourceManager użyte przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DReinfBeam.Resources.Strings.Texts", typeof(Texts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Wymusza wykorzystanie bieżącej właściwości CurrentUICulture bieżącego wątku do wykonania wyszukiwania przy użyciu tej
        ///   klasy biurowej ciągów tekstowych.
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
        
        internal static string Area_Param_Bottom {
            get {
                return ResourceManager.GetString("Area_Param_Bottom", resourceCulture);
            }
        }
        
        internal static string Area_Param_Top {
            get {
                return ResourceManager.GetString("Area_Param_Top", resourceCulture);
            }
        }
        
        internal static string Area_Position {
            get {
                return ResourceManager.GetString("Area_Position", resourceCulture);
            }
        }
        
        internal static string Area_Theor_Bottom {
            get {
                return ResourceManager.GetString("Area_Theor_Bottom", resourceCulture);
            }
        }
        
        internal static string Area_Theor_Top {
            get {
                return ResourceManager.GetString("Area_Theor_Top", resourceCulture);
            }
        }
        
        internal static string ComboNull {
            get {
                return ResourceManager.GetString("ComboNull", resourceCulture);
            }
        }
        
        internal static string DemoVersionInfo {
            get {
                return ResourceManager.GetString("DemoVersionInfo", resourceCulture);
            }
        }
        
        internal static string EmptyMaterial {
            get {
                return ResourceManager.GetString("EmptyMaterial", resourceCulture);
            }
        }
        
        internal static string ErrNo2Supports {
            get {
                return ResourceManager.GetString("ErrNo2Supports", resourceCulture);
            }
        }
        
        internal static string Error_CsvPaste {
            get {
                return ResourceManager.GetString("Error_CsvPaste", resourceCulture);
            }
        }
        
        internal static string ErrorAddConstrGener {
            get {
                return ResourceManager.GetString("ErrorAddConstrGener", resourceCulture);
            }
        }
        
        internal static string ErrorBarMngrBarMoved {
            get {
                return ResourceManager.GetString("ErrorBarMngrBarMoved", resourceCulture);
            }
        }
        
        internal static string ErrorBarMngrBottomTooMany {
            get {
                return ResourceManager.GetString("ErrorBarMngrBottomTooMany", resourceCulture);
            }
        }
        
        internal static string ErrorBarMngrDisposition {
            get {
                return ResourceManager.GetString("ErrorBarMngrDisposition", resourceCulture);
            }
        }
        
        internal static string ErrorBarMngrTopTooMany {
            get {
                return ResourceManager.GetString("ErrorBarMngrTopTooMany", resourceCulture);
            }
        }
        
        internal static string ErrorBarNormMismatched {
            get {
                return ResourceManager.GetString("ErrorBarNormMismatched", resourceCulture);
            }
        }
        
        internal static string ErrorBarsAddBotGener {
            get {
                return ResourceManager.GetString("ErrorBarsAddBotGener", resourceCulture);
            }
        }
        
        internal static string ErrorBarsAddTopGener {
            get {
                return ResourceManager.GetString("ErrorBarsAddTopGener", resourceCulture);
            }
        }
        
        internal static string ErrorBarsBotGener {
            get {
                return ResourceManager.GetString("ErrorBarsBotGener", resourceCulture);
            }
        }
        
        internal static string ErrorBarsTopGener {
            get {
                return ResourceManager.GetString("ErrorBarsTopGener", resourceCulture);
            }
        }
        
        internal static string ErrorBottomBarDivision {
            get {
                return ResourceManager.GetString("ErrorBottomBarDivision", resourceCulture);
            }
        }
        
        internal static string ErrorBottomBarSegment {
            get {
                return ResourceManager.GetString("ErrorBottomBarSegment", resourceCulture);
            }
        }
        
        internal static string ErrorCheckGeom {
            get {
                return ResourceManager.GetString("ErrorCheckGeom", resourceCulture);
            }
        }
        
        internal static string ErrorCheckReinf {
            get {
                return ResourceManager.GetString("ErrorCheckReinf", resourceCulture);
            }
        }
        
        internal static string ErrorCopyPaste {
            get {
                return ResourceManager.GetString("ErrorCopyPaste", resourceCulture);
            }
        }
        
        internal static string ErrorCrossSectionRotation {
            get {
                return ResourceManager.GetString("ErrorCrossSectionRotation", resourceCulture);
            }
        }
        
        internal static string ErrorDraw {
            get {
                return ResourceManager.GetString("ErrorDraw", resourceCulture);
            }
        }
        
        internal static string ErrorElement {
            get {
                return ResourceManager.GetString("ErrorElement", resourceCulture);
            }
        }
        
        internal static string ErrorElementGeom {
            get {
                return ResourceManager.GetString("ErrorElementGeom", resourceCulture);
            }
        }
        
        internal static string ErrorElementSpan {
            get {
                return ResourceManager.GetString("ErrorElementSpan", resourceCulture);
            }
        }
        
        internal static string ErrorGeomInRobot {
            get {
                return ResourceManager.GetString("ErrorGeomInRobot", resourceCulture);
            }
        }
        
        internal static string ErrorLoadFilesData {
            get {
                return ResourceManager.GetString("ErrorLoadFilesData", resourceCulture);
            }
        }
        
        internal static string ErrorReinforcementBeam {
            get {
                return ResourceManager.GetString("ErrorReinforcementBeam", resourceCulture);
            }
        }
        
        internal static string ErrorReinforcementColumn {
            get {
                return ResourceManager.GetString("ErrorReinforcementColumn", resourceCulture);
            }
        }
        
        internal static string ErrorReinforcementInfo {
            get {
                return ResourceManager.GetString("ErrorReinforcementInfo", resourceCulture);
            }
        }
        
        internal static string ErrorSectionInComplete {
            get {
                return ResourceManager.GetString("ErrorSectionInComplete", resourceCulture);
            }
        }
        
        internal static string ErrorSelect {
            get {
                return ResourceManager.GetString("ErrorSelect", resourceCulture);
            }
        }
        
        internal static string ErrorSelectType {
            get {
                return ResourceManager.GetString("ErrorSelectType", resourceCulture);
            }
        }
        
        internal static string ErrorSendRevit2Robot {
            get {
                return ResourceManager.GetString("ErrorSendRevit2Robot", resourceCulture);
            }
        }
        
        internal static string ErrorSendRobot2Revit {
            get {
                return ResourceManager.GetString("ErrorSendRobot2Revit", resourceCulture);
            }
        }
        
        internal static string ErrorShrikeGener {
            get {
                return ResourceManager.GetString("ErrorShrikeGener", resourceCulture);
            }
        }
        
        internal static string ErrorStirrupGener {
            get {
                return ResourceManager.GetString("ErrorStirrupGener", resourceCulture);
            }
        }
        
        internal static string ErrorSupportLack {
            get {
                return ResourceManager.GetString("ErrorSupportLack", resourceCulture);
            }
        }
        
        internal static string ErrorTopBarDivision {
            get {
                return ResourceManager.GetString("ErrorTopBarDivision", resourceCulture);
            }
        }
        
        internal static string ErrorTopBarSegment {
            get {
                return ResourceManager.GetString("ErrorTopBarSegment", resourceCulture);
            }
        }
        
        internal static string ErrorTypeReinfHook {
            get {
                return ResourceManager.GetString("ErrorTypeReinfHook", resourceCulture);
            }
        }
        
        internal static string ErrorTypeReinfShape {
            get {
                return ResourceManager.GetString("ErrorTypeReinfShape", resourceCulture);
            }
        }
        
        internal static string ErrorVariableInertia {
            get {
                return ResourceManager.GetString("ErrorVariableInertia", resourceCulture);
            }
        }
        
        internal static string FormBeamLength {
            get {
                return ResourceManager.GetString("FormBeamLength", resourceCulture);
            }
        }
        
        internal static string FormTypeBarAddC {
            get {
                return ResourceManager.GetString("FormTypeBarAddC", resourceCulture);
            }
        }
        
        internal static string FormTypeBarAddEL {
            get {
                return ResourceManager.GetString("FormTypeBarAddEL", resourceCulture);
            }
        }
        
        internal static string FormTypeBarAddER {
            get {
                return ResourceManager.GetString("FormTypeBarAddER", resourceCulture);
            }
        }
        
        internal static string FormTypeBarAddL {
            get {
                return ResourceManager.GetString("FormTypeBarAddL", resourceCulture);
            }
        }
        
        internal static string FormTypeBarAddR {
            get {
                return ResourceManager.GetString("FormTypeBarAddR", resourceCulture);
            }
        }
        
        internal static string FormTypeMaterialNull {
            get {
                return ResourceManager.GetString("FormTypeMaterialNull", resourceCulture);
            }
        }
        
        internal static string List_BarDivision {
            get {
                return ResourceManager.GetString("List_BarDivision", resourceCulture);
            }
        }
        
        internal static string ListType1 {
            get {
                return ResourceManager.GetString("ListType1", resourceCulture);
            }
        }
        
        internal static string ListType10 {
            get {
                return ResourceManager.GetString("ListType10", resourceCulture);
            }
        }
        
        internal static string ListType11 {
            get {
                return ResourceManager.GetString("ListType11", resourceCulture);
            }
        }
        
        internal static string ListType12 {
            get {
                return ResourceManager.GetString("ListType12", resourceCulture);
            }
        }
        
        internal static string ListType2 {
            get {
                return ResourceManager.GetString("ListType2", resourceCulture);
            }
        }
        
        internal static string ListType3 {
            get {
                return ResourceManager.GetString("ListType3", resourceCulture);
            }
        }
        
        internal static string ListType4 {
            get {
                return ResourceManager.GetString("ListType4", resourceCulture);
            }
        }
        
        internal static string ListType5 {
            get {
                return ResourceManager.GetString("ListType5", resourceCulture);
            }
        }
        
        internal static string ListType6 {
            get {
                return ResourceManager.GetString("ListType6", resourceCulture);
            }
        }
        
        internal static string ListType7 {
            get {
                return ResourceManager.GetString("ListType7", resourceCulture);
            }
        }
        
        internal static string ListType8 {
            get {
                return ResourceManager.GetString("ListType8", resourceCulture);
            }
        }
        
        internal static string ListType9 {
            get {
                return ResourceManager.GetString("ListType9", resourceCulture);
            }
        }
        
        internal static string Mount_Alphabetic {
            get {
                return ResourceManager.GetString("Mount_Alphabetic", resourceCulture);
            }
        }
        
        internal static string Mount_Angle {
            get {
                return ResourceManager.GetString("Mount_Angle", resourceCulture);
            }
        }
        
        internal static string Mount_Categorized {
            get {
                return ResourceManager.GetString("Mount_Categorized", resourceCulture);
            }
        }
        
        internal static string Mount_Construction {
            get {
                return ResourceManager.GetString("Mount_Construction", resourceCulture);
            }
        }
        
        internal static string Mount_Dimensions {
            get {
                return ResourceManager.GetString("Mount_Dimensions", resourceCulture);
            }
        }
        
        internal static string Mount_Face {
            get {
                return ResourceManager.GetString("Mount_Face", resourceCulture);
            }
        }
        
        internal static string Mount_Family {
            get {
                return ResourceManager.GetString("Mount_Family", resourceCulture);
            }
        }
        
        internal static string Mount_InstanceDlg {
            get {
                return ResourceManager.GetString("Mount_InstanceDlg", resourceCulture);
            }
        }
        
        internal static string Mount_Type {
            get {
                return ResourceManager.GetString("Mount_Type", resourceCulture);
            }
        }
        
        internal static string Mount_TypeDlg {
            get {
                return ResourceManager.GetString("Mount_TypeDlg", resourceCulture);
            }
        }
        
        internal static string Mount_X {
            get {
                return ResourceManager.GetString("Mount_X", resourceCulture);
            }
        }
        
        internal static string Mount_Y {
            get {
                return ResourceManager.GetString("Mount_Y", resourceCulture);
            }
        }
        
        internal static string MSG_AddTopBarsAdded {
            get {
                return ResourceManager.GetString("MSG_AddTopBarsAdded", resourceCulture);
            }
        }
        
        internal static string MSG_DiffrentDataGeometry {
            get {
                return ResourceManager.GetString("MSG_DiffrentDataGeometry", resourceCulture);
            }
        }
        
        internal static string MSG_GometryChanged {
            get {
                return ResourceManager.GetString("MSG_GometryChanged", resourceCulture);
            }
        }
        
        internal static string MSG_GridData_Remove {
            get {
                return ResourceManager.GetString("MSG_GridData_Remove", resourceCulture);
            }
        }
        
        internal static string MSG_RegionalSettingsChanged {
            get {
                return ResourceManager.GetString("MSG_RegionalSettingsChanged", resourceCulture);
            }
        }
        
        internal static string MSG_RegionalSettingsChanged2 {
            get {
                return ResourceManager.GetString("MSG_RegionalSettingsChanged2", resourceCulture);
            }
        }
        
        internal static string MSG_Robot_CouldNotReadREXFile {
            get {
                return ResourceManager.GetString("MSG_Robot_CouldNotReadREXFile", resourceCulture);
            }
        }
        
        internal static string MSG_Robot_CouldNotRetrieveParams {
            get {
                return ResourceManager.GetString("MSG_Robot_CouldNotRetrieveParams", resourceCulture);
            }
        }
        
        internal static string MSG_Robot_ElemName {
            get {
                return ResourceManager.GetString("MSG_Robot_ElemName", resourceCulture);
            }
        }
        
        internal static string NameBeam {
            get {
                return ResourceManager.GetString("NameBeam", resourceCulture);
            }
        }
        
        internal static string NameHook {
            get {
                return ResourceManager.GetString("NameHook", resourceCulture);
            }
        }
        
        internal static string ProgerssGruping {
            get {
                return ResourceManager.GetString("ProgerssGruping", resourceCulture);
            }
        }
        
        internal static string ProgressAnalysis {
            get {
                return ResourceManager.GetString("ProgressAnalysis", resourceCulture);
            }
        }
        
        internal static string ProgressCheckingGeometry {
            get {
                return ResourceManager.GetString("ProgressCheckingGeometry", resourceCulture);
            }
        }
        
        internal static string ProgressDelete {
            get {
                return ResourceManager.GetString("ProgressDelete", resourceCulture);
            }
        }
        
        internal static string ProgressDmuCanBeDisabled {
            get {
                return ResourceManager.GetString("ProgressDmuCanBeDisabled", resourceCulture);
            }
        }
        
        internal static string ProgressExportToRobot {
            get {
                return ResourceManager.GetString("ProgressExportToRobot", resourceCulture);
            }
        }
        
        internal static string ProgressGenerated {
            get {
                return ResourceManager.GetString("ProgressGenerated", resourceCulture);
            }
        }
        
        internal static string ProgressHeader {
            get {
                return ResourceManager.GetString("ProgressHeader", resourceCulture);
            }
        }
        
        internal static string ProgressImportFromRobot {
            get {
                return ResourceManager.GetString("ProgressImportFromRobot", resourceCulture);
            }
        }
        
        internal static string ProgressReinforcementUpdate {
            get {
                return ResourceManager.GetString("ProgressReinforcementUpdate", resourceCulture);
            }
        }
        
        internal static string ProgressUpdate {
            get {
                return ResourceManager.GetString("ProgressUpdate", resourceCulture);
            }
        }
        
        internal static string RebarDescAddBottomBars {
            get {
                return ResourceManager.GetString("RebarDescAddBottomBars", resourceCulture);
            }
        }
        
        internal static string RebarDescAddTopBars {
            get {
                return ResourceManager.GetString("RebarDescAddTopBars", resourceCulture);
            }
        }
        
        internal static string RebarDescAntiShrinkBars {
            get {
                return ResourceManager.GetString("RebarDescAntiShrinkBars", resourceCulture);
            }
        }
        
        internal static string RebarDescAntiShrinkStirrups {
            get {
                return ResourceManager.GetString("RebarDescAntiShrinkStirrups", resourceCulture);
            }
        }
        
        internal static string RebarDescArbitBar {
            get {
                return ResourceManager.GetString("RebarDescArbitBar", resourceCulture);
            }
        }
        
        internal static string RebarDescArbitStir {
            get {
                return ResourceManager.GetString("RebarDescArbitStir", resourceCulture);
            }
        }
        
        internal static string RebarDescMainBottomBars {
            get {
                return ResourceManager.GetString("RebarDescMainBottomBars", resourceCulture);
            }
        }
        
        internal static string RebarDescMainStirrups {
            get {
                return ResourceManager.GetString("RebarDescMainStirrups", resourceCulture);
            }
        }
        
        internal static string RebarDescMainTopBars {
            get {
                return ResourceManager.GetString("RebarDescMainTopBars", resourceCulture);
            }
        }
        
        internal static string REX_CsvFilter {
            get {
                return ResourceManager.GetString("REX_CsvFilter", resourceCulture);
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
        
        internal static string ROBOT_VersionInfo {
            get {
                return ResourceManager.GetString("ROBOT_VersionInfo", resourceCulture);
            }
        }
        
        internal static string StandardBar {
            get {
                return ResourceManager.GetString("StandardBar", resourceCulture);
            }
        }
        
        internal static string StirrupTie {
            get {
                return ResourceManager.GetString("StirrupTie", resourceCulture);
            }
        }
    }
}
