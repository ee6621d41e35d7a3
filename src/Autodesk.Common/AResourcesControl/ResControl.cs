using System;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.ComponentModel;

using System.Globalization;

namespace Autodesk.Common.AResourcesControl
{
	/// <summary>
	/// Summary description for ResControl.
	/// </summary>
	public class Manager
	{

		//!struct describes language ID and associated culture info name
		public struct REXLanguage
		{
			/// <summary>
			/// Language and CultureInfo are public fields, and GetCultureInfoName and GetLanguage
			/// compare them directly.
			/// </summary>
			public REXLanguage(int lang, string culture)
			{
				Language = lang;
				CultureInfo = culture;
			}

			//! Combustion's Language Map ID value from ComustionScope.h
			public int Language;

			//!Culture Info Name as used by System.Globalization.CultureInfo
			public string CultureInfo;
		};

		// <summary>
		// Language to Culture info map, Language ID's come from ComustionScope.h
		// </summary> 
		static REXLanguage[] REXLanguageMap =
		{	
			new REXLanguage (1,"en-US"),	//uWhiteWater
			new REXLanguage (2,"en-CA"),    //e En-Canada
			new REXLanguage (4,"is-IS"),    //i Icelandic
			new REXLanguage (5,"sq-AL"),    // Albanian
			new REXLanguage (6,"en-US"),    // Cayman Island
			new REXLanguage (7,"bs-Cyrl-BA"),    // Bosnian Cyrillic
			new REXLanguage (8,"sr-Cyrl-CS"),    // Serbian Cyrillic
			new REXLanguage (9,"mk-MK"),    // Macadonian
			new REXLanguage (20,"ar-EG"),   //a Arabic
			new REXLanguage (30,"el-GR"),   // Greek
			new REXLanguage (31,"nl-NL"),   // Dutch
			new REXLanguage (32,"nl-BE"),	// Dutch-Belgian
			new REXLanguage (33,"fr-FR"),   //f French
			new REXLanguage (34,"es-ES"),   //s Spanish
			new REXLanguage (35,"pt-PT"),   //p Portugese
			new REXLanguage (36,"hu-HU"),   // Hungarian
			new REXLanguage (37,"hr-HR"),   // Croatian
			new REXLanguage (38,"sl-SI"),   // Slovenian
			new REXLanguage (39,"it-IT"),   //i Italian
			new REXLanguage (40,"ro-RO"),   // Romanian
			new REXLanguage (41,"de-CH"),   // German-Swiss
			new REXLanguage (42,"cs-CZ"),   // Czech
			new REXLanguage (43,"de-AT"),   // German-Austrian
			new REXLanguage (44,"en-GB"),	// English
			new REXLanguage (45,"da-DK"),   // Dansk
			new REXLanguage (46,"sv-SE"),   // Swedish
			new REXLanguage (47,"nn-NO"),   //n Norwegian / Norsk
			new REXLanguage (48,"pl-PL"),   // Polish
			new REXLanguage (49,"de-DE"),   // German
			new REXLanguage (55,"pt-BR"),	//b Brazil
			new REXLanguage (66,"th-TH"),   // Thai
			new REXLanguage (70,"ru-RU"),   // Russian
			new REXLanguage (71,"lt-LT"),   // Lithuanian
			new REXLanguage (72,"et-EE"),   // Estonian
			new REXLanguage (74,"lv-LV"),   // Latvian
			new REXLanguage (75,"be-BY"),   // Byelorussian
			new REXLanguage (79,"uk-UA"),   // Ukraine
			new REXLanguage (81,"ja-JP"),   // Japan
			new REXLanguage (86,"zh-CN"),	//z Chinese
			new REXLanguage (90,"tr-TR"),   // Turkey
			new REXLanguage (82,"ko-KR"),   // Korean
			new REXLanguage (87,"zh-TW")    // Taiwanese
		};


		/// <summary>
		/// The Standard constructor
		/// </summary>
		public Manager()
		{
			m_TransPrefix = "TRANS_";

			m_TransByType = true;

			//optionally changed when resource dll destributed
			m_AssemblySuffix = ".resources";

			m_ResName = "Resources";

			m_Lang = 1;
			m_CultureInfoName = "";
			m_AssemblyName = "";
			m_Path = "";
			m_SubPath = "";
		}


		/// <summary>
		/// Overload: Set the path as target of the resource dll and the assembly name.
		/// </summary>
		/// <param name="Path">The path to the resource dll files.</param>
		/// <param name="AssemblyName">The name of the executing assembly.</param>
		/// <param name="Lang">Language is represented by an integer. 
		/// -1 is the language indepent or neutral dll.
		/// A normal language would be 49 (German).</param>
		public Manager(string Path, string AssemblyName, long Lang) 
			: this()
		{
			Set(Path, AssemblyName, Lang);
		}

		///<summary>
		///Overload Constructor: This version used by the new ResComponent
		///This version loads the provided dlls rather than assuming
		///a specific directory structure
		//</summary>
		public Manager( Assembly ExecutingAssembly, 
			System.Threading.Thread Thread, 
			string Name)
		{
			// We should use this web application's resource assembly :
			Load(ExecutingAssembly, Thread, Name);
		}

		/// <overloads>
		/// Overload Constructor: This method loads the correct language resource dll.
		/// </overloads>
		/// <summary>
		/// This method loads the correct language resource dll.
		/// </summary>
		/// <param name="ExecutingAssembly">Reference to the executing assembly
		/// (the 'calculating' assembly).</param>
		/// <param name="Lang">Is the languare representative.</param>
		/// <param name="SubPath">Is a possible path under the path of the 
		/// executing assembly, where the resources dll's are located..</param>
		/// <remarks>This method gets the path to the assembly by
		/// referencing the ExecutingAssambly's variable Location.
		/// Then it assumes thats the resource dll is located the
		/// execution assembly's path. In exual the atemp is made to 
		/// load the resource dll file, something like ...(Culture)/Calc.resources.dll.
		/// On error no resource dll can be found, cause the AResourceManager will 
		/// provide empty strings to the caller.
		/// </remarks>
		public Manager(Assembly ExecutingAssembly, long Lang, string SubPath) 
			: this()
		{

			m_SubPath = SubPath; // optionally a subdirectory 

			// Location must hold at least one directory separator, otherwise LastIndexOf gives -1 and
			// Substring throws; an assembly loaded from bytes has an empty Location and ends up
			// here too.
			string s = ExecutingAssembly.Location;
			int i = s.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
			// For "C:\app\Calc.dll" this leaves "C:\app", with no trailing separator, which the
			// path building in Load and Check relies on.
			s = s.Substring(0,i); // extract the file path and name without the dll valid for any assembly type.
			string AssName = ExecutingAssembly.GetName().Name; // Get the name of the assembly generally without the extension.

			Set(s, AssName, Lang);
		}

		///<overloads>
		///Overload Constructor: This method loads the correct language resource dll.
		///</overloads>
		///<summary>
		///This method loads the correct language resource dll.
		///</summary>
		///<param name="ExecutingAssembly">Reference to the executing assembly
		///(the 'calculating' assembly).</param>
		///<param name="Lang">Is the languare representative.</param>
		///<remarks>This method gets the path to the assembly by
		///referencing the ExecutingAssambly's variable Location.
		///Then it assumes thats the resource dll is located the
		///execution assembly's path. In the true  atemp is made to 
		///load the resource dll file, something like ...(Culture)/Calc.resources.dll.
		///On error no resource dll can be found, cause the AResourceManager will 
		///provide empty strings to the caller.
		///</remarks>
		public Manager(Assembly ExecutingAssembly, long Lang) 
			: this()
		{

			// Same folder extraction as the SubPath constructor, but SubPath stays empty, so for
			// language -1 the neutral path gets a doubled backslash between folder and file.
			string s = ExecutingAssembly.Location;
			int i = s.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
			s = s.Substring(0,i); // extract the file path and name without the dll valid for any assembly type.
			string AssName = ExecutingAssembly.GetName().Name; // Get the name of the assembly generally without the extension.

			Set(s, AssName, Lang);
		}


		//<summary>
		//Load the correct language resource dll.
		//</summary>
		//<param name="Path">The path to the ressource dll files.</param>
		//<param name="AssemblyName">The name of the executing assembly.</param>
		//<param name="Lang">Language is represented by an integer. 
		//-1 is the language indepent or neutral dll.
		//A normal language would be 49 (German).</param>
		private void Set(string Path, string AssemblyName, long Lang)
		{
			// Set stores the fields and loads at once; a later change to Language, Path or
			// AssemblyName has no effect on the loaded resources, because Load keeps an existing
			// ResourceManager.
			m_Lang = Lang;
			m_AssemblyName = AssemblyName;
			m_Path = Path;
			Load();
		}



		///<summary>
		///This method returns the path to to the resource dll,
		///after the path is created.
		///</summary>
		///<returns>The path for the resource dll.</returns>
		public string Check()
		{
			string Path; // This is the complete path for the assembly name
			string ResourceFilename; // This is the resource name for the assembly that has been packed there.
			string ResourceDLLFilename; // The name of the resource dll in the path.

			// in case it is not culture but NEUTRAL
			// -1 is hardcoded as "not used: NEUTRAL" for common components

			if( m_Lang == -1 && m_CultureInfoName == "")
			{
				// In the neutral case the resource base name is only m_ResName, while culture
				// satellites use the longer "<assembly><suffix>.<ResName>" name.
				ResourceFilename = m_ResName; // The structref.resources.dll
				// With an empty SubPath this yields "folder\\\\Name.resources.dll"; Windows
				// accepts the doubled separator.
				ResourceDLLFilename = m_Path + "\\" + m_SubPath + "\\" + m_AssemblyName + m_AssemblySuffix + ".dll";
			}
			else
			{ 
				// Language to string
				string s = string.Format("{0:D3}", m_Lang);

				// A culture found from the language code takes priority; an explicit
				// CultureInfoName is used only when the language is -1, and when both are set
				// SubPath keeps its earlier value.
				if( m_CultureInfoName == "" && m_Lang != -1)
				{
					// A code missing from the map gives "", so the path falls back to the assembly
					// folder itself, for example "C:\app\Calc.resources.dll".
					m_SubPath = GetCultureInfoName( m_Lang); // eg: en-CA derived from language value
				} 
				else if( m_CultureInfoName != "" && m_Lang == -1)
				{
					m_SubPath = m_CultureInfoName; // eg: en-CA
				}

				// This is for the proper way of loading resource dll's for the common component.
				ResourceFilename = m_AssemblyName + m_AssemblySuffix + "." + m_ResName; // The structref.resources.dll

				// Check builds this path the same way as Load; if one of them changes, the other
				// must change too, or Check will report a file that Load never opens.
				ResourceDLLFilename = m_Path + (m_SubPath == "" ? "\\" : "\\" + m_SubPath + "\\") + m_AssemblyName + m_AssemblySuffix + ".dll";
			}

			Path = ResourceDLLFilename;

			//test if the dll exists, if not then assume we want a language that isn't intalled
			//if it doesn't exists, then do not necessarily resolve the conflict...let the caller
			//handle the issue
			if(!System.IO.File.Exists(Path))
			{
				// Null, not an empty string, marks a satellite that is not installed, and callers
				// must test for it.
				return null;
			}

			return Path;
		}


		///<summary>
		///This method loads the correct language resource dll.
		///</summary>
		///<returns>Returns true is the resource dll has been loaded successfully.</returns>
		public bool Load() // Loading of the assemblie's resources.
		{
			// Only create a new resource manager if it hasn't been created yet
			if( m_ResourceManager == null )
			{
				string s; // This is the resource that has been packed there.
				string Path; // This is the complete path for the assembly name

				// in case it is not culture but NEUTRAL
				// -1 is hardcoded as "not used: NEUTRAL" for common components

				if( m_Lang == -1 && m_CultureInfoName == "")
				{
					s = m_ResName;
					Path = m_Path + "\\" + m_SubPath + "\\" + m_AssemblyName + m_AssemblySuffix + ".dll";
				}
				else
				{
					// Language to string
					string str = string.Format("{0:D3}", m_Lang);
					
					if( m_CultureInfoName == "" && m_Lang != -1)
					{
						m_SubPath = GetCultureInfoName( m_Lang); // eg: en-CA derived from language value
					} 
					else if( m_CultureInfoName != "" && m_Lang == -1)
					{
						m_SubPath = m_CultureInfoName; // eg: en-CA
					}
					
					// This is for the proper way of loading resource dll's for the common component.
					s = m_AssemblyName + m_AssemblySuffix + "." + m_ResName; // The structref.resources.dll

					Path = m_Path + (m_SubPath == "" ? "\\" : "\\" + m_SubPath + "\\") + m_AssemblyName + m_AssemblySuffix + ".dll";
				}

				Assembly ResAssembly=null;
				try
				{
					// LoadFile needs an absolute path; any failure, such as a missing file or a
					// bad image, is swallowed and leaves ResAssembly null.
					ResAssembly =Assembly.LoadFile(Path);
				}
				catch(Exception )
				{
				}

				// If the resource dll could be loaded and isn't null, then create the ResourceManager
				if(!object.Equals(ResAssembly, null))
				{
					// The base name must match the embedded .resources name in the satellite, such
					// as "Calc.resources.Resources", or every lookup will fail later instead of
					// here.
					m_ResourceManager = new ResourceManager(s, ResAssembly);
				}
			}

			// m_Loaded is only updated here; this is what Loaded() reports for the path-based
			// constructors.
			m_Loaded = (m_ResourceManager != null); // Set the flag for ResComponents relief.
			return m_Loaded;
		}

		///<summary>
		///Overload: This method loads the correct language resource dll.
		///this version used by ResComponent
		///</summary>
		///<param name="ExecutingAssembly">This is a reference to the component. 
		///Via the name of the component the resource dll will be searched for.</param>
		///<param name="Thread">This is a reference to the current Thread.</param>
		public void Load(Assembly ExecutingAssembly, Thread Thread, string Name)
		{       
			// Satellites are found by the thread's CurrentUICulture, so the culture has to be set
			// before this call; the CultureManager constructors that take StringsStrongName do
			// exactly that.
			try
			{
				// We check the satellite resource dll in the same path. Note the name can be different from the executable.
				Assembly satelliteResource = ExecutingAssembly.GetSatelliteAssembly(Thread.CurrentUICulture);
            
				// Check if any resource is where the resource manager has been told to look by resource name.
				if(!object.Equals(satelliteResource, null))
				{
					// This overload sets m_Loaded to true on success, so Loaded() reports it
					// without a further call to Load().
					m_ResourceManager = new ResourceManager(Name, satelliteResource);
					m_Loaded = true;
				}
			}
			catch
			{
				// A missing satellite for the culture makes GetSatelliteAssembly throw, which ends
				// here and leaves any earlier ResourceManager in place.
				m_Loaded = false;
			}
		}

		///<summary>
		///The method, that returns the state of the resources loading.
		///</summary>
		//<returns>bool</returns>
		public bool Loaded()
		{
			return m_Loaded;
		}

		///<summary>
		///This method gets the element path for the culture element, determined by the language int.
		///</summary>
		///<returns>Returns a string if successful otherwise an empty stirng.</returns>
		///<remarks>
		///This method is for outside use so that the user can get at where the resource
		///dll is located. The current structural components method are not able to handle
		/// running their components out of the common component (&#92;code&#92;structuralpath) path
		/// and rather requires a (&#92;code&#92;structuralpath2) path which requires a &#92;dat structure
		/// situated beneath it, which has been hacked by the common components first additional resource
		/// distribution methodology.
		///</remarks>
		public string GetCulturePath()
		{
			// This uses the assembly holding Manager, not the caller's assembly, so the folder is
			// this library's folder.
			return GetCulturePath(Assembly.GetExecutingAssembly(), m_Lang);
		}


		///<summary>
		///This method gets the element path for the culture element, determined by the language int.
		///</summary>
		///<param name="ExecutingAssembly">Reference to the executing assembly.</param>
		///<returns>Returns a string if successful otherwise an empty stirng.</returns>
		///<remarks>
		///This method is for outside use so that the user can get at where the resource
		///dll is located. The current structural components method are not able to handle
		/// running their components out of the common component (&#92;code&#92;structuralpath) path
		/// and rather requires a (&#92;code&#92;structuralpath2) path which requires a &#92;dat structure
		/// situated beneath it, which has been hacked by the common components first additional resource
		/// distribution methodology.
		///</remarks>
		public string GetCulturePath(Assembly ExecutingAssembly)
		{
			return GetCulturePath(ExecutingAssembly, m_Lang);
		}

		///<summary>
		///This method gets the element path for the culture element, determined by the second parameter.
		///</summary>
		///<param name="ExecutingAssembly">Reference to the executing assembly.</param>
		///<param name="Lang">Reference to the desired language</param>
		///<returns>Returns a string if successful otherwise an empty stirng.</returns>
		///<remarks>
		///This method is for outside use so that the user can get at where the resource
		///dll is located. The current structural components method are not able to handle
		/// running their components out of the common component (&#92;code&#92;structuralpath) path
		/// and rather requires a (&#92;code&#92;structuralpath2) path which requires a &#92;dat structure
		/// situated beneath it, which has been hacked by the common components first additional resource
		/// distribution methodology.
		///</remarks>
		public string GetCulturePath(Assembly ExecutingAssembly, long Lang) 
		{
			string s = ExecutingAssembly.Location;
			int i = s.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
			s = s.Substring(0,i); // extract the file path and name without the dll valid for any assembly type.

			// An unmapped code adds only a trailing backslash, for example "C:\app\".
			s += "\\"+GetCultureInfoName(Lang);

			return s;
		}


		/// <summary>
		/// Gets the Culture Info string that is globalization standard for the
		/// associated Language identifier.
		/// </summary>
		/// <param name="Language"> Combustion Language Indicator </param>
		/// <returns> named culture</returns>
		public static string GetCultureInfoName(long Language)
		{
			// A linear search that returns the first match; codes 1 and 6 both map to "en-US", so
			// the reverse lookup is not one to one.
			foreach ( REXLanguage lang in REXLanguageMap)
			{
				if( lang.Language == Language )
				{	return lang.CultureInfo; }
			}

			// return empty string if is does not match
			return "";
		}

		/// <summary>
		/// Gets the Culture Info string that is globalization standard for the
		/// associated Language identifier.
		/// </summary>
		/// <param name="CultureInfo">named culture</param>
		/// <returns> Combustion Language identifier </returns>
		public static int GetLanguage( string CultureInfo)
		{

			foreach ( REXLanguage lang in REXLanguageMap)
			{
				// The comparison is ordinal and case-sensitive, so "EN-us" gives -1, the same
				// value used for neutral.
				if( lang.CultureInfo == CultureInfo )
				{	return lang.Language; }
			}

			// -1 doubles as the neutral language code in Load and Check.
			return -1;
		}

		///<summary>
		///This function returns the asseblies Culture information name
		///</summary>
		public string CultureInfoName
		{
			get
			{
				return m_CultureInfoName;
			}
			set
			{
				m_CultureInfoName = value;
			}
		}


		///<summary>
		///This function returns the aktual selected language.
		///</summary>
		public long Language
		{
			get
			{
				return m_Lang;
			}
			set
			{
				m_Lang = value;
			}
		}

		///<summary>
		///This functions return the assemblies name.
		///</summary>
		public string AssemblyName
		{
			get
			{
				return m_AssemblyName;
			}
			set
			{
				m_AssemblyName = value;
			}
		}

		///<summary>
		///This functions return the assemblies path.
		///</summary>
		public string Path
		{
			get
			{
				return m_Path;
			}
			set
			{
				m_Path = value;
			}
		}

		///<summary>
		///This functions return the assemblies sub path.
		///</summary>
		public string SubPath
		{
			get
			{
				return m_SubPath;
			}
			set
			{
				m_SubPath = value;
			}
		}

		///<summary>
		///The function returns the translation prefix. Default us 'TRANS_'.
		///</summary>
		public string TranslatePrefix
		{
			get
			{
				return m_TransPrefix;
			}
			set
			{
				m_TransPrefix = value;
			}
		}

		///<summary>
		///The function returns a value, that tells the translator
		///if the prefix of the string ressource includes the object
		///name, it is translated for.
		///</summary>
		public bool TranslateByType
		{
			get
			{
				return m_TransByType;
			}
			set
			{
				m_TransByType = value;
			}
		}


		///<summary>
		///The function returns a string that is the suffix of the assembly. The suffix is used inside the CreatePath function.
		///</summary>
		public string AssemblySuffix
		{
			get
			{
				return m_AssemblySuffix;
			}
			set
			{
				m_AssemblySuffix = value;
			}
		}

		///<summary>
		///The function returns a string that is the resource name of the assembly. The suffix is used inside the CreatePath function.
		///</summary>
		public string ResourcesName
		{
			get
			{
				return m_ResName;
			}
			set
			{
				m_ResName = value;
			}
		}

		// ******** constants **********************
		private string m_TransPrefix; // Translation prefix

		private bool m_TransByType; // get translation by type, not assembly

		private string m_AssemblySuffix; // Assembly suffix

		// ******** private data **********************

		/// <summary>
		/// protected bool flag that indicates that the this resource manager 
		/// has been successfully loaded.
		/// </summary>
		protected bool m_Loaded;
		private long m_Lang;
		/// <summary>
		/// This is only consulted when m_Lang is -1; see Load and Check.
		/// </summary>
		private string m_CultureInfoName; // Is relevant when the language isn-t a valid ID
		private string m_AssemblyName;
		private string m_ResName;
		private string m_Path;
		private string m_SubPath;

		/// <summary>
		/// Null until a satellite loads; it is never exposed, so failure only shows through
		/// Loaded().
		/// </summary>
		private ResourceManager	m_ResourceManager;
	}






	/// <summary>
	/// This class may be used in START and END of methods. Whenever the lcas class
	/// needs to switch into another language (for example to read a input value with
	/// another culture), you may create an object of this class to set the current
	/// thread culture.
	/// </summary>
	public partial class CultureManager : Manager
	{
		/// <overloads>
		/// Overloaded constructor that instantiates a new resource manager, based on
		/// a culture info string.
		/// </overloads>
		/// <summary>
		/// Constructor that instantiates a new resource manager, based on the culture
		/// string passed in.
		/// </summary>
		/// <param name="ExecutingAssembly"> object to identify the assembly</param>
		/// <param name="Language"> Language indentifier enum for REX Internationalization</param>
		public CultureManager(Assembly ExecutingAssembly, long Language)
			:base(ExecutingAssembly, -1, GetCultureInfoName(Language))
		{
			// The base constructor loads resources first, so the thread culture is switched only
			// after loading.
			SetCultureInfo(Language);
		}
				
		/// <summary>
		/// Constructor that instantiates a new resource manager, based on
		/// a culture ID string.
		/// </summary>
		/// <param name="ExecutingAssembly"> object to identify the assembly</param>
		/// <param name="Thread"> object that identifies the calling thread</param>
		/// <param name="Language"> Language indentifier enum for REX Internationalization</param>
		public CultureManager(Assembly ExecutingAssembly, Thread Thread, long Language)
			:base( ExecutingAssembly, -1, GetCultureInfoName(Language))
		{
			SetCultureInfo(Thread, Language);
		}

		/// <summary>
		/// Constructor overload sets the language and loads the appropriate resource dll
		/// </summary>
		/// <param name="ExecutingAssembly">Object that identifies the assembly</param>
		/// <param name="Thread"> Object that identifies the thread that spawned this object</param>
		/// <param name="Language"> Language indentifier enum for REX Internationalization</param>
		public CultureManager(Assembly ExecutingAssembly, Thread Thread, long Language, string StringsStrongName)
		{
			// Without a base call this uses the default constructor, so the path fields stay
			// empty; the order matters because Load reads CurrentUICulture.
			SetCultureInfo(Thread, Language);
			Load(ExecutingAssembly, Thread,StringsStrongName);
		}

		/// <summary>
		/// Constructor that instantiates a new resource manager, based on the culture
		/// string passed in.
		/// </summary>
		/// <param name="ExecutingAssembly"> object to identify the assembly</param>
		/// <param name="CultureInfoName"> string indentifier representing the culture</param>
		public CultureManager(Assembly ExecutingAssembly, string CultureInfoName)
			:base(ExecutingAssembly, -1, CultureInfoName)
		{
			SetCultureInfo(CultureInfoName);
		}

		/// <summary>
		/// Constructor that instantiates a new resource manager, based on a language ID (integer)
		/// </summary>
		/// <param name="ExecutingAssembly"> object to identify the assembly</param>
		/// <param name="Thread"> object that identifies the calling thread</param>
		/// <param name="CultureInfoName"> string indentifier representing the culture</param>
		public CultureManager(Assembly ExecutingAssembly, Thread Thread, string CultureInfoName)
			:base( ExecutingAssembly, -1, CultureInfoName)
		{
			SetCultureInfo(Thread, CultureInfoName);
		}

		/// <summary>
		/// Constructor overload that sets the culture info and loads the appropriate resource dll
		/// </summary>
		/// <param name="ExecutingAssembly"> object to identify the assembly</param>
		/// <param name="Thread"> object that identifies the calling thread</param>
		/// <param name="CultureInfoName"> string indentifier representing the culture</param>
		/// <param name="StringsStrongName"> assembly name representing the strings dll</param>
		public CultureManager(Assembly ExecutingAssembly, Thread Thread, string CultureInfoName, string StringsStrongName)
		{
			SetCultureInfo(Thread, CultureInfoName);
			// past the language dependent assembly path to load the ComVersionStrings resources
			Load(ExecutingAssembly, Thread,StringsStrongName);
		}

		/// <summary>
		/// Interface to through overloads setting the culture info.  Receives 
		/// culture string
		/// </summary>
		/// <param name="Language">string indentifier representing the culture</param>
		public void SetCultureInfo(string Language)
		{
			SetCultureInfo(Thread.CurrentThread, Language);
		}
		
		/// <summary>
		/// Set the current UICulture to the REX representation of culture info,
		/// in the CultureInfo.h ."us-en", no need to call Dispose when implementing 
		/// this type of constructor
		/// </summary>
		/// <param name="Thread">object that identifies the calling thread</param>
		/// <param name="Language"> Language indentifier enum for REX Internationalization</param>
		public void SetCultureInfo(Thread Thread, string Language)
		{
			try
			{
				//link the current thread culture to the CurrentUICulture for the resource manager
				Thread.CurrentThread.CurrentCulture = new CultureInfo(Language); 
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(Language);
			}
			catch
			{
				// An unknown or empty culture name throws CultureNotFoundException; the thread
				// keeps its previous culture, and only the flag records the failure.
				m_Loaded = false; //ResourceManager set this value true in CultureManager constructor
			}
		}

		/// <summary>
		/// Interface to through overloads setting the culture info.  Receives 
		/// culture integer of Combustion's language map id.
		/// </summary>
		/// <param name="Language">Language inddicator</param>
		public void SetCultureInfo(long Language)
		{
			SetCultureInfo(Thread.CurrentThread, Language);
		}

		/// <summary>
		/// Set the current UICulture to the REX representation of culture info,
		/// in the CultureInfo.h
		/// </summary>
		/// <param name="Thread"></param>
		/// <param name="Language">Language indicator</param>
		public void SetCultureInfo(Thread Thread, long Language)
		{
			// An unmapped code turns into "", and new CultureInfo("") gives the invariant culture
			// rather than an error.
			SetCultureInfo(Thread, GetCultureInfoName(Language));
		}
	}


	/// <summary>
	/// A Component Resource Manager that understands the REX resource DLL structure
	/// to and is capable of finding a resource by the UIConvention
	/// </summary>
	public class ComponentResourceManagerEx  : ComponentResourceManager
	{
		/// <summary>
		/// Standard constructor
		/// </summary>
		public ComponentResourceManagerEx()
		{
		}

		/// <summary>
		/// Constructor that looks up resources based on the given type
		/// </summary>
		/// <param name="t">The type whose resources are used</param>
		public ComponentResourceManagerEx(Type t)
			: base(t)
		{
		}

		/// <summary>
		/// Sets the main assembly for this resource - uses Assembly object
		/// </summary>
		/// <param name="assembly">The assembly containing the resource</param>
		public void SetMainAssembly( Assembly assembly)
		{
			// MainAssembly is the protected field that ResourceManager uses to find satellites;
			// set it before the first lookup, since resource sets that are already cached are not
			// reloaded.
			MainAssembly = assembly;
		}

		/// <summary>
		/// Sets the main assembly for this resource - uses full path name
		/// </summary>
		/// <param name="fullpath"></param>
		public void SetMainAssembly( string fullpath)
		{
			try
			{
				// If loading fails, MainAssembly keeps its previous value, so the manager keeps
				// reading from the assembly chosen before.
				MainAssembly = Assembly.LoadFile( fullpath);
			}
			catch
			{
			}
		}
	}
}
