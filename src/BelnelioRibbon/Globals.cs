/*
 * Holds process-wide ribbon state as static members. The first use of Module runs its static
 * constructor, which installs GlobalCommandHandler and ComponentHostService into ComponentManager
 * and sets both help paths to empty. The host fills Help with RMenuItem entries and then calls
 * InitializeHelp to build the help button menu. InitializeICQuery hooks the InfoCenter search so
 * that a query opens the online help path. BelnelioManager keeps one shared static
 * CommCtrConnector.
 */
namespace BelnelioRibbon
{
    using System;
    using System.Collections;
    using System.Windows.Interop;
    using Autodesk.Windows;
    using Ab = Autodesk;

    public class BelnelioManager
    {

        private static CommCtrConnector mConnector;

        public static CommCtrConnector CommCtrConnector
        {
            get { return mConnector; }
            set { mConnector = value; }
        }
    }

    /// <summary>
    /// One help menu entry. An empty parent id marks a top-level menu, and the text SEPARATOR (any case) adds
    /// a separator. m_parent later holds the menu item created for it.
    /// </summary>
    public class RMenuItem
    {
        public string m_parentid;
        public string m_id;
        public string m_text;
        public object m_parent;

        public RMenuItem( string parentid, string id, string text )
        {
            m_parentid = parentid;
            m_id = id;
            m_text = text;
            m_parent = null;
        }
    }

    public static class Module
    {
        public static ArrayList Help = new ArrayList();
        private static string msHostApplicationName;
        private static IManagedRobotAppAccessor mHostApplicationServices;
        /// <summary>
        /// Starts false, so the static constructor always calls InitializeModule; the flag then
        /// stops InitializeModule from calling Initialize a second time.
        /// </summary>
        private static bool mbModuleInitialized = false;

        static Module()
        {
            try
            {
                if ( mbModuleInitialized == false )
                {
                    InitializeModule();
                }

                HelpPathOffLine = "";
                HelpPathOnLine = "";

            }
            catch (Exception ex)
            {
            }
        }

        private static void InitializeModule()
        {
            try
            {
                if ( mbModuleInitialized == true )
                {
                    return;
                }

                Initialize();
                mbModuleInitialized = true;
            }
            catch
            {
            }
        }

        public static string HelpPathOffLine
        {
            get;
            set;
        }

        public static string HelpPathOnLine
        {
            get;
            set;
        }

        /// <summary>
        /// Entries are handled in list order, so a parent must come before its children: a child
        /// finds its parent by id but is attached only when that parent's m_parent already holds a
        /// created menu item. m_parentid must not be null, since its Length is read.
        /// </summary>
        public static void InitializeHelp()
        {
            var Items = Autodesk.Windows.ComponentManager.HelpButton.Items;
            for ( int i = 0; i < Help.Count; i++ )
            {
                RMenuItem item = (RMenuItem)Help[i];

                // The separator test comes first, so a separator always goes to the top level even
                // when it has a parent id.
                if ( string.Equals( item.m_text, "SEPARATOR", StringComparison.OrdinalIgnoreCase ) )
                {
                    Items.Add( new Autodesk.Windows.RibbonSeparator() );
                }
                else if ( item.m_parentid.Length > 0 ) //! item under menu
                {
                    // Every entry whose id matches and whose menu item exists gets its own copy of
                    // the child, so duplicate parent ids add the child several times and m_parent
                    // ends as the last copy. Example: ("", H, Help) then (H, A, About) puts About
                    // under Help.
                    for ( int j = 0; j < Help.Count; j++ )
                    {
                        RMenuItem olditem = (RMenuItem)Help[j];
                        if ( olditem.m_id == item.m_parentid )
                        {
                            var parent = (Autodesk.Windows.RibbonMenuItem)olditem.m_parent;
                            if ( parent != null )
                            {
                                var it = new Autodesk.Windows.RibbonMenuItem();
                                it.Id = item.m_id;
                                it.Text = item.m_text;
                                item.m_parent = it;
                                parent.Items.Add( it );
                            }
                        }
                    }
                }
                else if ( item.m_parentid.Length == 0 ) //! A menu
                {
                    var it = new Autodesk.Windows.RibbonMenuItem();
                    it.Id = item.m_id;
                    it.Text = item.m_text;
                    item.m_parent = it;
                    Items.Add( it );
                }
            }
        }

        public static string HostApplicationName
        {
            get
            {
                return msHostApplicationName;
            }
            set
            {
                msHostApplicationName = value;
            }
        }

        public static IManagedRobotAppAccessor HostApplicationServices
        {
            get
            {
                return mHostApplicationServices;
            }
            set
            {
                mHostApplicationServices = value;
            }
        }

        /// <summary>
        /// Has no storage of its own; it reads and writes ComponentManager.ApplicationWindow
        /// directly.
        /// </summary>
        public static IntPtr HostApplicationMainWindow
        {
            get
            {
                return ComponentManager.ApplicationWindow;
            }
            set
            {
                ComponentManager.ApplicationWindow = value;
            }
        }

        public static void InitializeICQuery()
        {
            try
            {
                // The handler is attached only if the palette manager exists at call time. Each
                // call adds it again, and any exception while attaching is dropped.
                if ( ComponentManager.InfoCenterPaletteManager != null )
                    ComponentManager.InfoCenterPaletteManager.ICQuery += InfoCenterPaletteManager_ICQuery;
            }
            catch ( Exception ex )
            {
            }
        }

        internal static void Initialize()
        {
            try
            {
                // Runs from the static constructor, so these handlers are in place before any
                // Module member is used.
                ComponentManager.CommandHandler = new GlobalCommandHandler();
                ComponentManager.HostService = new ComponentHostService();
            }
            catch
            {
            }
        }

        static void InfoCenterPaletteManager_ICQuery( object sender, Autodesk.Internal.InfoCenter.InfoToolbarItemClickedEventArgs e )
        {
            // Search online 
            switch ( e.PaletteIndex )
            {
                case 0:
                    string helppath = Module.HelpPathOnLine;
                    // if query text is not empty, send an ic query
                    if ( !String.IsNullOrEmpty( e.QueryText ) )
                    {
                        // Example: HelpPathOnLine X and query "a b" give X?query=a%20b.
                        helppath += string.Format( "?query={0}", Uri.EscapeDataString( e.QueryText ) );
                    }

                    try
                    {
                        // UseShellExecute lets the system open the path with its default handler,
                        // such as a browser for a URL; a failure is shown in an error box and does
                        // not propagate.
                        System.Diagnostics.Process.Start( new System.Diagnostics.ProcessStartInfo() { FileName = helppath, UseShellExecute = true } );
                    }
                    catch ( Exception ex )
                    {
                        System.Windows.Forms.MessageBox.Show( ex.ToString(), "Internal error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error );
                    }

                    break;
                case 1:
                    //context help not supported
                    break;
            }
        }
    }
}
