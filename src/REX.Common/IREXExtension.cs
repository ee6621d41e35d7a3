/*
 * Declares the contracts between a host and an extension. IREXExtension holds the lifecycle
 * callbacks: initialize, create dialogs and layout, load and save data, run and close. The
 * numbered interfaces extend the extension and access contracts with more members.
 * IREXThisExtension exposes the extension, application and context to other code. The two enums
 * describe why closing is being asked about and which name the host requests.
 */
namespace REX.Common
{
	public interface IREXExtension
	{
		bool OnInitialize();
		void OnCreate();
		void OnCreateDialogs();
		void OnCreateLayout();
		void OnSetDialogs();
		void OnSetData();
		void OnShowResults();
		void OnActivateLayout( REXLayoutItem LItem, bool Activate );
		void OnErrorSelected( Autodesk.REX.Framework.REXErrorsEventArgs e );
		bool OnCanRun();
		void OnRun();
		bool OnCanClose();
		bool OnCanClose( REXCanCloseType Type );
		void OnClose();
		void OnPreferencesChanged();
		string OnGetText( string Name );
		void OnUpdateDialogs();
		bool OnDataLoad();
		void OnDataLoaded( bool Result );
		bool OnDataSave();
		void OnDataSaved( bool Result );
		/// <summary>
		/// Implemented is a second output, separate from the returned bool.
		/// </summary>
		bool OnClear( out bool Implemented );
		bool OnLoadTemplate();
		bool OnSaveTemplate();
		object OnCommand( ref Autodesk.REX.Framework.REXCommand CommandStruct );
		object OnEvent( ref Autodesk.REX.Framework.REXEvent EventStruct );
	}

	public interface IREXExtension2 : IREXExtension
	{
		void OnRegionalSettingsChanged();
		bool OnCanActivateLayout( REXLayoutItem LItem );
		string OnGetExtensionName( REXExtensionNameContext nameContext );
	}

	/// <summary>
	/// IREXExtension is listed again even though IREXExtension2 already inherits it, so
	/// implementers supply the members of all three interfaces.
	/// </summary>
	public interface IREXExtension3 : IREXExtension, IREXExtension2
	{
		void OnSetContext( Autodesk.REX.Framework.REXContext context );
	}

	public interface IREXExtensionAccess
	{
		void Initialize();
		bool Create();
		void Update();
		bool Destroy();
	}

	public interface IREXExtensionAccess2 : IREXExtensionAccess
	{
		bool Event( REXAccess.REXAccessEvent Ev );
	}

	public interface IREXExtensionAccess3 : IREXExtensionAccess, IREXExtensionAccess2
	{
		void Detach();
	}

	public interface IREXExtensionAccessUnitsControl
	{
		bool Setup();
		void Update();
	}

	public interface IREXThisExtension
	{
		REXExtension ThisExtension { get; set; }
		REXApplication ThisApplication { get; }
		Autodesk.REX.Framework.REXContext ThisContext { get; }
	}

	/// <summary>
	/// Close, OK and Check distinguish why the host asks whether the extension may close; Nothing
	/// asks without any reason to refuse.
	/// </summary>
	public enum REXCanCloseType
	{
		Close,
		OK,
		Check,
		Nothing,
		/// <summary>
		/// The aliases reuse the four base values, so Cancel, keCancel and CloseExtension all equal
		/// Close (0). Aliases of one value cannot appear as separate cases in a single switch.
		/// </summary>
		REX_USER_CLOSES_DIALOG = Close, REX_SYSTEM_CLOSES_DIALOGS = Nothing,
		Normal = OK, Cancel = Close,
		CCT_NEW = Close, CCT_ACCEPT = Check,
		// The tube truss joint's names: the host closes, the user closes the extension.
		CloseApplication = Nothing, CloseExtension = Close,
		// The tie joint's names.
		keOk = OK, keCancel = Close,
	}

	/// <summary>
	/// Passed to OnGetExtensionName to say which kind of name or text the host wants.
	/// </summary>
	public enum REXExtensionNameContext
	{
		Name,
		DataSerialization,
		Icon,
		Level,
		About,
		Help,
		FileName,
		Description,
		UniqueId,
		RemoteJobStep,
	}
}
