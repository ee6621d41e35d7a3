namespace REX.DInventor2Robot.Resources.Strings {
    /// <summary>
    ///   Třída prostředku pro vyhledávání s určením jazyka atd.
    /// </summary>
    // Tato třída byla vygenerována nástrojem StronglyTypedResourceBuilder
    // class pomocí nástroje, jako je ResGen nebo Visual Studio.
    // Chcete-li přidat nebo odebrat člena, upravte soubor .ResX a pak znovu spusťte nástroj ResGen
    // s přepínačem /str nebo znovu vytvořte projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Texts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Texts() {
        }
        
        /// <summary>
        ///   Vrací ukládanou instanci ResourceManager použitou touto třídou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DInventor2Robot.Resources.Strings.Texts", typeof(Texts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Přepíše vlastnost CurrentUICulture aktuálního vlákna pro všechna
        ///   žádání ke správě prostředků pomocí této třídy silného typu.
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
        
        internal static string ERR_Err {
            get {
                return ResourceManager.GetString("ERR_Err", resourceCulture);
            }
        }
        
        internal static string ERR_ErrInv {
            get {
                return ResourceManager.GetString("ERR_ErrInv", resourceCulture);
            }
        }
        
        internal static string ERR_Export_Canceled {
            get {
                return ResourceManager.GetString("ERR_Export_Canceled", resourceCulture);
            }
        }
        
        internal static string ERR_Export_CanceledInv {
            get {
                return ResourceManager.GetString("ERR_Export_CanceledInv", resourceCulture);
            }
        }
        
        internal static string ERR_IFASave {
            get {
                return ResourceManager.GetString("ERR_IFASave", resourceCulture);
            }
        }
        
        internal static string ERR_IFASaveInv {
            get {
                return ResourceManager.GetString("ERR_IFASaveInv", resourceCulture);
            }
        }
        
        internal static string ERR_NotIFAFile {
            get {
                return ResourceManager.GetString("ERR_NotIFAFile", resourceCulture);
            }
        }
        
        internal static string ERR_RSANotRun {
            get {
                return ResourceManager.GetString("ERR_RSANotRun", resourceCulture);
            }
        }
        
        internal static string INFO_InventorNotInstalled {
            get {
                return ResourceManager.GetString("INFO_InventorNotInstalled", resourceCulture);
            }
        }
        
        internal static string INFO_InventorNotRun {
            get {
                return ResourceManager.GetString("INFO_InventorNotRun", resourceCulture);
            }
        }
        
        internal static string INFO_ModelCorrected {
            get {
                return ResourceManager.GetString("INFO_ModelCorrected", resourceCulture);
            }
        }
        
        internal static string INFO_NoIFA {
            get {
                return ResourceManager.GetString("INFO_NoIFA", resourceCulture);
            }
        }
        
        internal static string INFO_NoSimulation {
            get {
                return ResourceManager.GetString("INFO_NoSimulation", resourceCulture);
            }
        }
        
        internal static string INFO_OK {
            get {
                return ResourceManager.GetString("INFO_OK", resourceCulture);
            }
        }
        
        internal static string INFO_OKInv {
            get {
                return ResourceManager.GetString("INFO_OKInv", resourceCulture);
            }
        }
        
        internal static string INFO_RSANotInstalled {
            get {
                return ResourceManager.GetString("INFO_RSANotInstalled", resourceCulture);
            }
        }
        
        internal static string INFO_RSAVersion {
            get {
                return ResourceManager.GetString("INFO_RSAVersion", resourceCulture);
            }
        }
        
        internal static string INFO_RTD_extension {
            get {
                return ResourceManager.GetString("INFO_RTD_extension", resourceCulture);
            }
        }
        
        internal static string INFO_StatBar {
            get {
                return ResourceManager.GetString("INFO_StatBar", resourceCulture);
            }
        }
        
        internal static string INFO_StatBarInv {
            get {
                return ResourceManager.GetString("INFO_StatBarInv", resourceCulture);
            }
        }
        
        internal static string INFO_StatSect {
            get {
                return ResourceManager.GetString("INFO_StatSect", resourceCulture);
            }
        }
        
        internal static string INFO_StatSectInv {
            get {
                return ResourceManager.GetString("INFO_StatSectInv", resourceCulture);
            }
        }
        
        internal static string INFO_ZAxeRotaded {
            get {
                return ResourceManager.GetString("INFO_ZAxeRotaded", resourceCulture);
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
        
        internal static string MessageBox_CaptionQuestion {
            get {
                return ResourceManager.GetString("MessageBox_CaptionQuestion", resourceCulture);
            }
        }
        
        internal static string MessageBox_ErrorQuestion {
            get {
                return ResourceManager.GetString("MessageBox_ErrorQuestion", resourceCulture);
            }
        }
        
        internal static string PROGRES_IFASave {
            get {
                return ResourceManager.GetString("PROGRES_IFASave", resourceCulture);
            }
        }
        
        internal static string PROGRES_IFASaveInv {
            get {
                return ResourceManager.GetString("PROGRES_IFASaveInv", resourceCulture);
            }
        }
        
        internal static string PROGRES_Merge {
            get {
                return ResourceManager.GetString("PROGRES_Merge", resourceCulture);
            }
        }
        
        internal static string PROGRES_RSADraw {
            get {
                return ResourceManager.GetString("PROGRES_RSADraw", resourceCulture);
            }
        }
        
        internal static string PROGRES_RSALoad {
            get {
                return ResourceManager.GetString("PROGRES_RSALoad", resourceCulture);
            }
        }
        
        internal static string PROGRES_RSAOpen {
            get {
                return ResourceManager.GetString("PROGRES_RSAOpen", resourceCulture);
            }
        }
        
        internal static string PROGRES_Save {
            get {
                return ResourceManager.GetString("PROGRES_Save", resourceCulture);
            }
        }
        
        internal static string PROGRES_SectionsConv {
            get {
                return ResourceManager.GetString("PROGRES_SectionsConv", resourceCulture);
            }
        }
        
        internal static string R2IFAOpt_1 {
            get {
                return ResourceManager.GetString("R2IFAOpt_1", resourceCulture);
            }
        }
        
        internal static string R2IFAOpt_2 {
            get {
                return ResourceManager.GetString("R2IFAOpt_2", resourceCulture);
            }
        }
        
        internal static string REX_ModuleDescription {
            get {
                return ResourceManager.GetString("REX_ModuleDescription", resourceCulture);
            }
        }
        
        internal static string REX_ModuleDescriptionInv {
            get {
                return ResourceManager.GetString("REX_ModuleDescriptionInv", resourceCulture);
            }
        }
        
        internal static string REX_VersionInfo {
            get {
                return ResourceManager.GetString("REX_VersionInfo", resourceCulture);
            }
        }
        
        internal static string WARN_InventorIFANotActivated {
            get {
                return ResourceManager.GetString("WARN_InventorIFANotActivated", resourceCulture);
            }
        }
        
        internal static string WARN_SectNotFound {
            get {
                return ResourceManager.GetString("WARN_SectNotFound", resourceCulture);
            }
        }
        
        internal static string WARN_VER_DIFF {
            get {
                return ResourceManager.GetString("WARN_VER_DIFF", resourceCulture);
            }
        }
        
        internal static string WARN_VER_DIFF1 {
            get {
                return ResourceManager.GetString("WARN_VER_DIFF1", resourceCulture);
            }
        }
    }
}
