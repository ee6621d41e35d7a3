/*
 * Reads extension settings from settings.xml files and answers queries about the contexts they
 * declare. LoadSettings walks up to four folders in a fixed order, and each existing file goes
 * through LoadSettingsXML, which descends ROXML, settings and control elements and hands other
 * nodes at those levels to the virtual OnParse hook. Each context element becomes a
 * REXExtensionSettingsContext whose Supported flag is cleared when its architecture or
 * operating-system rules exclude the running process. All files feed one shared Contexts list and
 * one set of flags, so the loading order decides which values win.
 */
using System;
using System.Collections.Generic;
using Autodesk.REX.Framework;
using REX.Common;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using static Autodesk.REX.Framework.REXXMLHelper;

namespace REX.Common
{
    /// <summary>
    /// One context element from a settings file; Style and StyleName keep their defaults unless the
    /// element gives non-empty style or xaml attributes.
    /// </summary>
    public class REXExtensionSettingsContext
    {
        /// <summary>
        /// CheckOption matches these member names as text against Options, so a settings file must
        /// spell them out.
        /// </summary>
        public enum OptionList
        {
            None = 1,
            Subscription,
        }

        public string Name;
        public string SubName;
        public string MinVersion;
        public string Options = "";
        public string Languages = "";
        public string Architecture = "";
        public string OperatingSystem = "";
        public string Style = "REX.Default.dll";
        public string StyleName = "REXStyles.xaml";

        public bool Supported;
        public REXControlMode ControlMode;
        public bool Parameters;

        /// <summary>
        /// Records which optional attributes were present on the element, so a caller can tell an
        /// explicit value from the default held in ControlMode or Parameters.
        /// </summary>
        public class REXReadStatus
        {
            public bool ControlMode;
            public bool Parameters;
        }

        public REXReadStatus ReadStatus = new REXReadStatus();

        public bool CheckOption( OptionList Option )
        {
            // Matching is a case-insensitive substring search, not a token comparison: Options
            // "None;Subscription" and also "nosubscription" both contain "subscription" and return
            // true.
            if ( Options == null || Options == "" ) return false;

            if ( Options.ToLower().IndexOf( Option.ToString().ToLower() ) >= 0 )
            {
                return true;
            }

            return false;
        }

        public bool CheckLanguage( string Language )
        {
            // Same substring rule as CheckOption: with Languages "en-US;de-DE", both "de" and
            // "de-DE" match, while an empty or null list answers false.
            if ( Languages == null || Languages == "" ) return false;

            if ( Languages.ToLower().IndexOf( Language.ToString().ToLower() ) >= 0 )
            {
                return true;
            }

            return false;
        }
    }

    public class REXExtensionSettingsLanguages
    {
        public bool Valid;
        public bool Supported = true;
    }

    public class REXExtensionSettingsUserInterface
    {
        public bool Valid;
        public bool Supported = true;
    }

    /// <summary>
    /// Collects settings for one extension; Languages, UserInterface, Visibility and Updater hold
    /// whatever the last loaded control element set, while Contexts keeps every context element
    /// from every file.
    /// </summary>
    public class REXExtensionBaseSettings
    {
        public REXExtensionSettingsLanguages Languages = new REXExtensionSettingsLanguages();
        public REXExtensionSettingsUserInterface UserInterface = new REXExtensionSettingsUserInterface();

        private REXEnvironment EnvRef;
        private REXContext CtxRef;

        private List<REXExtensionSettingsContext> Contexts = new List<REXExtensionSettingsContext>();

        public REXExtensionBaseSettings( REXContext Ctx )
        {
            CtxRef = Ctx;
            // The environment is built once from the product version name and later supplies the
            // module folders that LoadContextSettings searches.
            EnvRef = new REXEnvironment( Ctx.Product.VersionName );
        }

        public virtual bool LoadSettings()
        {
            if ( !LoadContextSettings( CtxRef.Extension.Name ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads from the assembly's Configuration folder, then the user, network and application
        /// module folders; a failure stops the chain with false but leaves contexts from earlier
        /// folders in place. Because FindContext returns the first match, a context from an earlier
        /// folder wins over a same-named one loaded later.
        /// </summary>
        public virtual bool LoadContextSettings( string CtxName )
        {
            // First the local settings
            if ( !LoadSettings( Path.Combine( Path.GetDirectoryName( this.GetType().Assembly.Location ), "Configuration" ) ) )
            {
                return false;
            }

            // Then the local context settings
            if ( !LoadSettings( EnvRef.GetModulePath( REXEnvironment.PathType.UserModules, CtxName ) ) )
            {
                return false;
            }

            // Then the network context settings
            if ( !LoadSettings( EnvRef.GetModulePath( REXEnvironment.PathType.NetworkModules, CtxName ) ) )
            {
                return false;
            }

            // Then the application context settings
            if ( !LoadSettings( EnvRef.GetModulePath( REXEnvironment.PathType.AppModules, CtxName ) ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// An empty folder path counts as failure, while a folder without settings.xml counts as
        /// success, so optional folders may be missing; any exception escaping the parse is logged
        /// here and becomes false.
        /// </summary>
        public bool LoadSettings( string Folder )
        {
            try
            {
                string LocalFolder = Folder;
                if ( LocalFolder == "" ) return false;

                string FullPath = LocalFolder + "\\settings.xml";
                if ( !File.Exists( FullPath ) ) return true;

                return LoadSettingsXML( FullPath );
            }
            catch ( Exception ex )
            {
                REXLogger.Log( "Load settings xml data exception!", ex );
                return false;
            }
        }

        /// <summary>
        /// Compares lower-cased names and returns the first match in load order, or null when none
        /// matches.
        /// </summary>
        public REXExtensionSettingsContext FindContext( string Name )
        {
            foreach ( REXExtensionSettingsContext Context in Contexts )
            {
                if ( Context.Name.ToLower() == Name.ToLower() )
                {
                    return Context;
                }
            }
            return null;
        }

        /// <summary>
        /// Same first-match rule as the single-name overload, with both Name and SubName required
        /// to match case-insensitively.
        /// </summary>
        public REXExtensionSettingsContext FindContext( string Name, string SubName )
        {
            foreach ( REXExtensionSettingsContext Context in Contexts )
            {
                if ( Context.Name.ToLower() == Name.ToLower() && Context.SubName.ToLower() == SubName.ToLower() )
                {
                    return Context;
                }
            }
            return null;
        }

        public REXEnvironment GetREXEnvironment { get { return EnvRef; } }

        /// <summary>
        /// Extension point for nodes not recognised at the document, ROXML and settings levels; the
        /// base accepts everything, and a subclass returning false makes the load report false
        /// without stopping the remaining nodes.
        /// </summary>
        public virtual bool OnParse( XmlNode Node )
        {
            return true;
        }

        public bool Updater { get; set; }

        public string Visibility { get; set; }

        protected bool LoadSettingsXML( string FullPath )
        {
            bool Result = true;

            try
            {
                XmlDocument Doc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched while loading.
                Doc.XmlResolver = null;
                Doc.Load( FullPath );
                // Top-level children include the XML declaration and any comments, so those reach
                // OnParse too.
                if ( Doc.HasChildNodes )
                {
                    for ( int i = 0; i < Doc.ChildNodes.Count; i++ )
                    {
                        if ( Doc.ChildNodes[ i ].Name == "ROXML" )
                        {
                            // A failing ROXML branch returns at once, whereas OnParse results are
                            // combined with &= so later nodes are still parsed.
                            if ( !ParseSettingsXMLROXML( Doc.ChildNodes[ i ] ) ) return false;
                        }
                        else
                        {
                            Result &= OnParse( Doc.ChildNodes[ i ] );
                        }
                    }
                }
            }
            catch ( XmlException ex )
            {
                REXLogger.Set( "Engine" );
                REXLogger.Log( "Parse settings xml data exception!", ex );
                return false;
            }
            return Result;
        }

        /// <summary>
        /// Element names at this level and the next are compared exactly, including case.
        /// </summary>
        private bool ParseSettingsXMLROXML( XmlNode Node )
        {
            bool Result = true;
            if ( Node.HasChildNodes )
            {
                for ( int i = 0; i < Node.ChildNodes.Count; i++ )
                {
                    if ( Node.ChildNodes[ i ].Name == "settings" )
                    {
                        if ( !ParseSettingsXMLSettings( Node.ChildNodes[ i ] ) ) return false;
                    }
                    else
                    {
                        Result &= OnParse( Node.ChildNodes[ i ] );
                    }
                }
            }
            return Result;
        }

        private bool ParseSettingsXMLSettings( XmlNode Node )
        {
            bool Result = true;
            if ( Node.HasChildNodes )
            {
                for ( int i = 0; i < Node.ChildNodes.Count; i++ )
                {
                    if ( Node.ChildNodes[ i ].Name == "control" )
                    {
                        if ( !ParseSettingsControl( Node.ChildNodes[ i ] ) ) return false;
                    }
                    else
                    {
                        Result &= OnParse( Node.ChildNodes[ i ] );
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Takes the os.disable text, a semicolon-separated list of rules such as "&lt;= 6.1" or
        /// "&gt;= 10.0 x64", and returns false when the running OS version satisfies a rule whose
        /// architecture, if given, equals the process architecture; otherwise true.
        /// </summary>
        public bool CheckOperatingSystem( string osDisable )
        {

            if ( String.IsNullOrEmpty( osDisable ) == false ) 
            {
                string[] OSs = osDisable.Split( ';' );

                foreach ( var OS in OSs )
                {
                    if ( String.IsNullOrEmpty( OS ) ) continue;

                    string[] Sign = OS.Split( ' ' );
                    Version ver = Environment.OSVersion.Version;
                    string architecture = "";
                    string sign = "=";

                    if ( Sign.Length >= 1 ) sign = Sign[ 0 ];
                    if ( Sign.Length >= 2 )
                    {
                        // new Version throws on text it cannot parse, and that exception ends the
                        // whole file load through LoadSettings(string).
                        ver = new Version( Sign[ 1 ] );
                        if ( Sign.Length >= 3 ) architecture = Sign[ 2 ];
                    }
                    else
                    {
                        break;
                    }

                    bool apply = false;

                    // For "=", Major and Minor must match while Build and Revision count only when
                    // the rule gives them, because an unspecified Version part is -1: "= 6.1"
                    // matches 6.1.7601 but "= 6.1.7600" does not.
                    if ( sign == "=" && Environment.OSVersion.Version.Major == ver.Major && Environment.OSVersion.Version.Minor == ver.Minor && ( ver.Build < 0 || Environment.OSVersion.Version.Build == ver.Build ) && ( ver.Revision < 0 || Environment.OSVersion.Version.Revision == ver.Revision ) ) apply = true;
                    // The other operators compare whole Versions, where a missing part is -1 and
                    // sorts below any real value, so "> 6.1" already applies on 6.1.7601; an
                    // unrecognised sign never applies.
                    if ( sign == "<" && Environment.OSVersion.Version < ver ) apply = true;
                    if ( sign == ">" && Environment.OSVersion.Version > ver ) apply = true;
                    if ( sign == "<=" && Environment.OSVersion.Version <= ver ) apply = true;
                    if ( sign == ">=" && Environment.OSVersion.Version >= ver ) apply = true;

                    if ( apply == true )
                    {
                        if ( String.IsNullOrEmpty( architecture ) == false )
                        {
                            if ( REXLibrary.GetProcessArchitecture() == architecture )
                            {
                                // exclude from context
                                return false;
                            }
                        }
                        else
                        {
                            // exclude from context
                            return false;
                        }
                    }
                }
            }
             
            return true;
        }

        /// <summary>
        /// Reads the children of a control element: languages, userinterface, visibility and
        /// updater set extension-wide values, last occurrence winning, and each context child
        /// appends a new entry to Contexts without a duplicate check. Visibility and updater names
        /// are compared case-insensitively, the others exactly; other children are ignored here and
        /// not passed to OnParse.
        /// </summary>
        private bool ParseSettingsControl( XmlNode Node )
        {
            if ( Node.HasChildNodes )
            {
                for ( int i = 0; i < Node.ChildNodes.Count; i++ )
                {
                    if ( Node.ChildNodes[ i ].Name == "languages" )
                    {
                        Languages.Supported = GetAttributeAsBool( Node.ChildNodes[ i ], "supported" );
                        Languages.Valid = true;
                    }
                    if ( Node.ChildNodes[ i ].Name == "userinterface" )
                    {
                        UserInterface.Supported = GetAttributeAsBool( Node.ChildNodes[ i ], "supported" );
                        UserInterface.Valid = true;
                    }
                    if ( Node.ChildNodes[ i ].Name.ToLower() == "visibility" )
                    {
                        Visibility = GetAttributeAsString( Node.ChildNodes[ i ], "contexts" );
                    }
                    if ( Node.ChildNodes[ i ].Name.ToLower() == "updater" )
                    {
                        Updater = GetAttributeAsBool( Node.ChildNodes[ i ], "supported" );
                    }
                    if ( Node.ChildNodes[ i ].Name == "context" )
                    {
                        REXExtensionSettingsContext Ctx = new REXExtensionSettingsContext();

                        Ctx.Name = GetAttributeAsString( Node.ChildNodes[ i ], "name" );
                        Ctx.SubName = GetAttributeAsString( Node.ChildNodes[ i ], "subname" );
                        Ctx.MinVersion = GetAttributeAsString( Node.ChildNodes[ i ], "version" );

                        Ctx.Options = GetAttributeAsString( Node.ChildNodes[ i ], "optionlist" );
                        Ctx.Supported = GetAttributeAsBool( Node.ChildNodes[ i ], "supported" );
                        Ctx.Languages = GetAttributeAsString( Node.ChildNodes[ i ], "languages" );
                        Ctx.Architecture = GetAttributeAsString( Node.ChildNodes[ i ], "architecture" );
                        Ctx.OperatingSystem = GetAttributeAsString( Node.ChildNodes[ i ], "os.disable" );

                        if ( IsAttribute( Node.ChildNodes[ i ], "style" ) )
                        {
                            string StyleClassName = GetAttributeAsString( Node.ChildNodes[ i ], "style" );
                            if ( !string.IsNullOrEmpty( StyleClassName ) )
                            {
                                Ctx.Style = StyleClassName;
                            }
                        }
                        if ( IsAttribute( Node.ChildNodes[ i ], "xaml" ) )
                        {
                            string StyleClassName = GetAttributeAsString( Node.ChildNodes[ i ], "xaml" );
                            if ( !string.IsNullOrEmpty( StyleClassName ) )
                            {
                                Ctx.StyleName = StyleClassName;
                            }
                        }
                        // ReadStatus.Parameters marks that the value came from the file rather
                        // than the default.
                        if ( !IsAttribute( Node.ChildNodes[ i ], "parameters" ) )
                        {
                            Ctx.Parameters = true; // default on
                        }
                        else
                        {
                            Ctx.ReadStatus.Parameters = true;
                            Ctx.Parameters = GetAttributeAsBool( Node.ChildNodes[ i ], "parameters" );
                        }

                        // A non-empty architecture differing from the process architecture clears
                        // Supported; the OS rules are then checked only for contexts still
                        // supported, so either test alone can exclude a context.
                        if ( Ctx.Architecture != "" )
                        {
                            if ( REXLibrary.GetProcessArchitecture() != Ctx.Architecture )
                            {
                                Ctx.Supported = false;
                            }
                        }

                        if ( Ctx.Supported ) Ctx.Supported = CheckOperatingSystem( Ctx.OperatingSystem );

                        // With a form attribute, any value other than non-modal or control,
                        // including an empty one, yields a modal dialog; without it ControlMode
                        // keeps its default and ReadStatus.ControlMode stays false.
                        if ( IsAttribute( Node.ChildNodes[ i ], "form" ) )
                        {
                            Ctx.ReadStatus.ControlMode = true;
                            string Mode = GetAttributeAsString( Node.ChildNodes[ i ], "form" );
                            Ctx.ControlMode = REXControlMode.ModalDialog;

                            if ( Mode == "non-modal" ) Ctx.ControlMode = REXControlMode.ModelessDialog;
                            if ( Mode == "control" ) Ctx.ControlMode = REXControlMode.Control;
                        }

                        Contexts.Add( Ctx );
                    }
                }
            }

            return true;
        }
    }
}
