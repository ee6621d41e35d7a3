/*
 * Builds an extension's settings by reading a settings.xml from up to four folders in a fixed
 * order: the assembly's Configuration folder, then the base, local and machine module paths for a
 * context, all into the same object. Each file is walked from ROXML to settings to control;
 * elements found under control fill the language, user interface, visibility and updater values
 * and add context records, while other elements at the ROXML and settings levels go to the virtual
 * OnParse hook for derived classes. Later files overwrite single values and append further context
 * records. A context's Supported flag is then narrowed by process architecture and an
 * operating-system disable list. Loading stops at the first folder that reports failure.
 */
using Autodesk.REX.Framework;
using System;
using System.IO;
using System.Xml;

namespace REX.Common
{
    // ==============================================================================================
    //
    // Extension base settings class
    //
    // ==============================================================================================

    public class REXExtensionBaseSettings
    {
        /// <summary>
        /// ParseSettingsControl sets Supported and marks Valid on these objects when a matching
        /// element under control is read; a later file overwrites what an earlier one set.
        /// </summary>
        public REXExtensionSettingsLanguages Languages = new REXExtensionSettingsLanguages();                // language settings object
        public REXExtensionSettingsUserInterface UserInterface = new REXExtensionSettingsUserInterface();    // user interface settings object

        /// <summary>
        /// Records are appended from every loaded file and nothing removes duplicates, so
        /// FindContext returns the first match, which comes from the earliest file read.
        /// </summary>
        private System.Collections.Generic.List<REXExtensionSettingsContext> Contexts = new System.Collections.Generic.List<REXExtensionSettingsContext>(); // context settings list

        private REXEnvironment EnvRef;      // reference to environment class
        private REXContext CtxRef;          // reference to context class

        // constructor
        public REXExtensionBaseSettings(REXContext Ctx)
        {
            CtxRef = Ctx;
            // The environment is bound to the product's version name and supplies the module
            // folders that LoadContextSettings reads.
            EnvRef = new REXEnvironment(Ctx.Product.VersionName);            
        }

        // load extension settings
        public virtual bool LoadSettings()
        {
            // Uses the extension's own name as the context name, so the module folders searched
            // are those of the extension itself.
            return (LoadContextSettings(CtxRef.Extension.Name));
        }

        // load context settings
        public virtual bool LoadContextSettings(string CtxName)
        {
            // load and combine extension module path settings

            if (!LoadSettings(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Configuration"))) return false;
            // Order is Configuration, Base, Local, Machine, so a value set in a later folder
            // replaces one from an earlier folder; a false from any step returns at once and the
            // remaining folders are not read.
            if (!LoadSettings(EnvRef.GetModulePath(REXEnvironment.PathType.Base, CtxName))) return false;
            if (!LoadSettings(EnvRef.GetModulePath(REXEnvironment.PathType.Local, CtxName))) return false;
            if (!LoadSettings(EnvRef.GetModulePath(REXEnvironment.PathType.Machine, CtxName))) return false;

            return true;
        }

        // load extension module settings
        public bool LoadSettings(string Folder)
        {
            try
            {
                string Path = Folder;
                // An empty folder path counts as failure and stops LoadContextSettings, while a
                // folder without settings.xml is not an error and returns true.
                if (Path == "") return false;
                Path += @"\settings.xml";
                if (!System.IO.File.Exists(Path)) return true;

                return this.LoadSettingsXML(Path);
            }
            catch (Exception Ex)
            {
                // LoadSettingsXML catches only XmlException, so I/O errors from reading the file,
                // and format errors from version strings in os.disable, arrive here and are logged
                // as a failure.
                REXLogger.Log("Load settings xml data exception!", Ex);
                return false;
            }
        }

        // find context settings
        public REXExtensionSettingsContext FindContext(string Name)
        {
            // Names are compared case-insensitively by lowercasing both sides; a null Name
            // argument throws.
            foreach (REXExtensionSettingsContext Context in Contexts)
            {
                if (Context.Name.ToLower() == Name.ToLower()) return Context;
            }
            return null;
        }

        // find context settings
        public REXExtensionSettingsContext FindContext(string Name, string SubName)
        {
            // Both the name and the subname must match, case-insensitively; the first record in
            // load order wins.
            foreach (REXExtensionSettingsContext Context in Contexts)
            {
                if (Context.Name.ToLower() == Name.ToLower() && Context.SubName.ToLower() == SubName.ToLower()) return Context;
            }
            return null;
        }

        /// <summary>
        /// Gives callers the same environment object used to resolve module folders during loading.
        /// </summary>
        public REXEnvironment GetREXEnvironment { get { return this.EnvRef; } }

        // callback for derived settings classes to parse extention specific settings
        public virtual bool OnParse(System.Xml.XmlNode Node) { return true; }

        // updater

        public bool Updater { get; set; }

        // visibility
        public string Visibility { get; set; }

        // load settings from xml file
        protected bool LoadSettingsXML(string FullPath)
        {
            // ret gathers OnParse results with &=, so one false from the hook makes the file
            // report false while parsing continues; a false from the ROXML branch returns at once
            // instead.
            bool ret = true;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(FullPath);
                if (doc.HasChildNodes)
                {
                    // A document's top-level children also include nodes such as the XML
                    // declaration and comments, and those nodes reach OnParse too.
                    for (int i = 0; i < doc.ChildNodes.Count; i++)
                    {
                        if (doc.ChildNodes[i].Name == "ROXML")
                        {
                            if (!ParseSettingsXMLROXML(doc.ChildNodes[i])) return false;
                            continue;
                        }

                        // call extension parsing
                        ret &= OnParse(doc.ChildNodes[i]);
                    }
                }
            }
            catch (XmlException Ex)
            {
                // Only malformed XML is handled here; other exceptions leave this method and are
                // handled by LoadSettings(string).
                REXLogger.Set("Engine");
                REXLogger.Log("Parse settings xml data exception!", Ex);
                return false;
            }

            return ret;
        }

        /// <summary>
        /// Element names are matched case-sensitively; settings children go to
        /// ParseSettingsXMLSettings and everything else to OnParse.
        /// </summary>
        private bool ParseSettingsXMLROXML(XmlNode Node)
        {
            bool ret = true;
            if (Node.HasChildNodes)
            {
                for (int i = 0; i < Node.ChildNodes.Count; i++)
                {
                    if (Node.ChildNodes[i].Name == "settings")
                    {
                        if (!ParseSettingsXMLSettings(Node.ChildNodes[i])) return false;
                        continue;
                    }

                    // call extension parsing
                    ret &= OnParse(Node.ChildNodes[i]);
                }
            }
            return ret;
        }

        /// <summary>
        /// Same pattern one level down: control elements go to ParseSettingsControl, other children
        /// to OnParse, whose false results are combined into ret.
        /// </summary>
        private bool ParseSettingsXMLSettings(XmlNode Node)
        {
            bool ret = true;
            if (Node.HasChildNodes)
            {
                for (int i = 0; i < Node.ChildNodes.Count; i++)
                {
                    if (Node.ChildNodes[i].Name == "control")
                    {
                        if (!ParseSettingsControl(Node.ChildNodes[i])) return false;
                        continue;
                    }

                    // call extension parsing
                    ret &= OnParse(Node.ChildNodes[i]);
                }
            }
            return ret;
        }


        /// <summary>
        /// Returns false when the running OS matches any entry of a semicolon-separated list of
        /// entries written as "operator version [architecture]" with single spaces; a null or empty
        /// list returns true. Example: "&lt; 6.2;= 10.0" on OS 6.1 matches the first entry, since
        /// 6.1 &lt; 6.2, and returns false.
        /// </summary>
        public bool CheckOperatingSystem(string osDisable)
        {
            if (!string.IsNullOrEmpty(osDisable))
            {
                foreach (string os in osDisable.Split(';'))
                {
                    if (!string.IsNullOrEmpty(os))
                    {
                        string[] args = os.Split(' ');
                        Version version = Environment.OSVersion.Version;
                        string architecture = string.Empty;
                        string tag = "=";

                        // Split always yields at least one part, so the first token is the
                        // operator; an entry with no version token ends the loop, and entries
                        // after it are not checked.
                        if (args.Length > 0) tag = args[0];
                        if (args.Length <= 1) break;

                        // A version text that Version cannot parse throws here; the exception
                        // passes through the XML parsing and is logged by LoadSettings(string),
                        // which returns false.
                        version = new Version(args[1]);
                        if (args.Length > 2) architecture = args[2];

                        bool disable = false;

                        // "= 6.2" compares only the components that the entry gives.
                        if(tag == "=" && Environment.OSVersion.Version.Major == version.Major && Environment.OSVersion.Version.Minor == version.Minor && (version.Build < 0 || Environment.OSVersion.Version.Build == version.Build) && (version.Revision < 0 || Environment.OSVersion.Version.Revision == version.Revision)) disable = true;
                        // These operators compare whole Version values, where a component not
                        // given counts as -1: "6.2" is less than OS 6.2.9200, so "<= 6.2" does not
                        // match that OS while "= 6.2" does.
                        if (tag == "<" && Environment.OSVersion.Version < version) disable = true;
                        if (tag == ">" && Environment.OSVersion.Version > version) disable = true;
                        if (tag == "<=" && Environment.OSVersion.Version <= version) disable = true;
                        if (tag == ">=" && Environment.OSVersion.Version >= version) disable = true;

                        if (disable)
                        {
                            // With an architecture token the entry disables only in a process of
                            // that architecture; without one it disables regardless of
                            // architecture.
                            if (!string.IsNullOrEmpty(architecture))
                            {
                                if (REXLibrary.GetProcessArchitecture() == architecture) return false;
                            }
                            else return false;
                        }

                    }
                }
            }

            return true;
        }

        /// <summary>
        /// languages, userinterface and context are matched case-sensitively, visibility and
        /// updater case-insensitively; other children are neither parsed nor passed to OnParse, and
        /// the method returns true in every case.
        /// </summary>
        private bool ParseSettingsControl(XmlNode Node)
        {
            if (Node.HasChildNodes)
            {
                for (int i = 0; i < Node.ChildNodes.Count; i++)
                {
                    // control language settings
                    if (Node.ChildNodes[i].Name == "languages")
                    {
                        Languages.Supported = REXXMLHelper.GetAttributeAsBool(Node.ChildNodes[i] as XmlElement, "supported");
                        Languages.Valid = true;
                    }

                    // control user interface settings
                    if (Node.ChildNodes[i].Name == "userinterface")
                    {
                        UserInterface.Supported = REXXMLHelper.GetAttributeAsBool(Node.ChildNodes[i] as XmlElement, "supported");
                        UserInterface.Valid = true;
                    }

                    if (Node.ChildNodes[i].Name.ToLower() == "visibility")
                    {
                        // Each visibility element replaces the previous value, so the last one
                        // read across all files is kept.
                        Visibility = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i] as XmlElement, "contexts");
                    }

                    if (Node.ChildNodes[i].Name.ToLower() == "updater")
                    {
                        Updater = REXXMLHelper.GetAttributeAsBool(Node.ChildNodes[i] as XmlElement, "supported");
                    }

                    // control context settings
                    if (Node.ChildNodes[i].Name == "context")
                    {
                        // One record per context element; it is appended even when it ends up
                        // unsupported.
                        REXExtensionSettingsContext Context = new REXExtensionSettingsContext();
                        Context.Name = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i] as XmlElement, "name");
                        Context.SubName = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i] as XmlElement, "subname");
                        Context.MinVersion = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i] as XmlElement, "version");
                        Context.Options = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i] as XmlElement, "optionlist");
                        Context.Supported = REXXMLHelper.GetAttributeAsBool(Node.ChildNodes[i] as XmlElement, "supported");
                        Context.Languages = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i] as XmlElement, "languages");
                        Context.Architecture = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i] as XmlElement, "architecture");
                        Context.OperatingSystem = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i] as XmlElement, "os.disable");

                        if (REXXMLHelper.IsAttribute(Node.ChildNodes[i] as XmlElement, "style"))
                        {
                            string style = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i] as XmlElement, "style");
                            if (!string.IsNullOrEmpty(style)) Context.Style = style;
                        }

                        if (REXXMLHelper.IsAttribute(Node.ChildNodes[i] as XmlElement, "xaml"))
                        {
                            string style = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i] as XmlElement, "xaml");
                            if (!string.IsNullOrEmpty(style)) Context.StyleName = style;
                        }

                        // Without a parameters attribute Parameters is true; ReadStatus.Parameters
                        // records that the value was read from the file.
                        if (!REXXMLHelper.IsAttribute(Node.ChildNodes[i] as XmlElement, "parameters"))
                        {
                            Context.Parameters = true;
                        }
                        else
                        {
                            Context.ReadStatus.Parameters = true;
                            Context.Parameters = REXXMLHelper.GetAttributeAsBool(Node.ChildNodes[i] as XmlElement, "parameters");
                        }

                        // A non-empty architecture that differs from the current process's
                        // architecture marks the context unsupported.
                        if (Context.Architecture != "" && REXLibrary.GetProcessArchitecture() != Context.Architecture) Context.Supported = false;

                        // The OS list is checked only for contexts still supported, so it can turn
                        // Supported off but never on.
                        if (Context.Supported)
                        {
                            Context.Supported = CheckOperatingSystem(Context.OperatingSystem);
                        }

                        if (REXXMLHelper.IsAttribute(Node.ChildNodes[i] as XmlElement, "form"))
                        {
                            Context.ReadStatus.ControlMode = true;
                            string mode = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i] as XmlElement, "form");
                            // Any form value other than "non-modal" or "control", empty included,
                            // gives WPF_Modal; without the attribute ControlMode is not assigned
                            // here and ReadStatus.ControlMode is not marked.
                            Context.ControlMode = REXControlMode.WPF_Modal;
                            if (mode == "non-modal") Context.ControlMode = REXControlMode.WPF_NonModal;
                            if (mode == "control") Context.ControlMode = REXControlMode.WPF_Control;
                        }

                        Contexts.Add(Context);
                    }
                }
            }
            return true;            
        }
    }
}
