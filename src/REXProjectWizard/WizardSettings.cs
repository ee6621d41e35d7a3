using System.Collections.Generic;

namespace REX.ProjectWizard
{
    /// <summary>
    /// The settings of the extension project being generated: what the template offers (contexts, options,
    /// categories, languages, texts) and what the wizard's dialog chose.
    /// </summary>
    public class WizardSettings
    {
        public List<ContextData> Contexts = new List<ContextData>();
        public List<ProjectOption> Options = new List<ProjectOption>();
        /// <summary>
        /// Category id to its description.
        /// </summary>
        public Dictionary<string, string> Categories = new Dictionary<string, string>();
        /// <summary>
        /// Culture name to its language's display name.
        /// </summary>
        public Dictionary<string, string> SupportedLanguages = new Dictionary<string, string>();
        /// <summary>
        /// The template's default texts by key.
        /// </summary>
        public Dictionary<string, string> Texts = new Dictionary<string, string>();

        public string BaseCultureInfoName = "";
        public string DefaultCultureInfoName = "";
        public string CurrentCultureInfoName = "";
        public string VersionName = "";

        public string ProjectName = "";
        public string ProjectBinFolder = "";
        public string UIType = "";
        public string RevitAddinPath = "";
        public string ApplicationPluginsPath = "";

        public string ModuleDescription = "";
        public string ModuleFullDescription = "";
        public string ModuleCategoryName = "";
        public string ModuleCategoryDescription = "";
        public string ModuleRevitVisibility = "";
        public string ModuleVendorId = "";
        public string ModuleVendorDescription = "";
        public string SourceExtensionLayoutOptions = "";

        public string CompillationConditionsDefines = "";
        public string GeneralContexts = "";

        public bool AddSetupProject;
        public bool AddStartProject;
        public bool AppStoreProject;
    }
}
