/*
 * Supplies product profile data to the InfoCenter client through ICommunicationCenterConnector and
 * starts AdSubAware.exe from the assembly's folder. The host sets the static fields first. The
 * constructor then copies RootKey and applies Lang as the current thread's culture, and
 * GetProductProfile builds a fresh ProductProfile from those fields and the assembly folder.
 * LaunchSubAwareModule reads the static fields at call time, so a later RootKey change reaches its
 * command line but not ProductRootKey.
 */
namespace BelnelioRibbon
{
    using System;
    using Autodesk.Internal.InfoCenter;

    public class CommCtrConnector : ICommunicationCenterConnector 
    {
        /// <summary>
        /// Culture name applied to the current thread by the constructor and by GetProductProfile;
        /// it must be set before either runs, because a null name makes the CultureInfo constructor
        /// throw.
        /// </summary>
        public static string Lang;

        /// <summary>
        /// Read once by the constructor into mProductRootKey, and read again on every
        /// LaunchSubAwareModule call.
        /// </summary>
        public static string RootKey;

        public static string UserDirectory;

        public static string SerialNumber;

        public static string Language;

        public static string ProductName;

        public static string NameVersion;

        public static string MsiGuid;

        public static string SubAwareString;

        public static string SubAwareClientInfoString;

        public event EventHandler<EventArgs> CurrentProfileChanged;

        /// <summary>
        /// Copy of RootKey taken at construction; it feeds ProductRootKey and both registry paths
        /// of the profile.
        /// </summary>
        private string mProductRootKey;

        private string mSubAwareServiceUrl = "";

        private string mSearchServiceUrl = "";

        public CommCtrConnector() 
        {
            mProductRootKey = CommCtrConnector.RootKey;

            // set current culture
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CommCtrConnector.Lang);
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CommCtrConnector.Lang);
        }

        /// <summary>
        /// Builds a new profile on each call, so changes to the static fields after construction
        /// show up here, except the root key, which comes from mProductRootKey.
        /// </summary>
        private ProductProfile getProdProfile()
        {
            ProductProfile ret = new ProductProfile();
            string assemblyPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Cuts the path at the last separator to keep only the folder, e.g. X\Y\a.dll becomes
            // X\Y. If no file exists there, the path is kept as it is.
            if (System.IO.File.Exists(assemblyPath))
                assemblyPath = assemblyPath.Substring(0, assemblyPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));

            // The same root key serves as both the per-user and the per-machine registry path.
            ret.ProductHKCUPath = mProductRootKey;
            ret.ProductHKLMPath = mProductRootKey;
            ret.UserDataFilePath = CommCtrConnector.UserDirectory;
            ret.ProductNameVersion = CommCtrConnector.NameVersion;
            ret.Locale = CommCtrConnector.Language;
            ret.SerialNumber = CommCtrConnector.SerialNumber;
            ret.ProductMsiGuid = CommCtrConnector.MsiGuid;
            ret.ProductPath = assemblyPath;
            ret.SubscriptionID = "";
            ret.SubscriptionMacID = "";
            ret.ProductName = ProductName;

            // set current culture
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CommCtrConnector.Lang);
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CommCtrConnector.Lang);
            return ret;
        }

        public void OnCurrentProfileChanged()
        {
            if (CurrentProfileChanged != null)
                CurrentProfileChanged(this, new EventArgs());
        }

        #region ICommunicationCenterConnector Members

        public ProductProfile GetProductProfile()
        {
            return getProdProfile();
        }

		/// <summary>
        /// Is used to notify CommCtr client what is the registry key or XML root tag to establish new products 
        /// profile.
        /// </summary>
        public string ProductRootKey
        {
            get { return mProductRootKey; }
        }

        public string SubAwareClientInfo
        {
            get 
            {
               return ""; 
            }
             
        }

        public void LaunchSubAwareModule(short resReqId, string CourseId, string ModuleId)
        {

            // Get Product Path
            string resource = "";
            // Ids 1 to 4 pick a resource name; 0 and any other value leave it empty, so the
            // command starts with /resreq followed by no name.
            switch (resReqId)
            {
                case 0:
                    break;
                case 1:
                    resource = "elearn";
                    break;
                case 2:
                    resource = "createsupport";
                    break;
                case 3:
                    resource = "viewsupport";
                    break;
                case 4:
                    resource = "editprofile";
                    break;
            }

            string assemblyPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            if (System.IO.File.Exists(assemblyPath))
                assemblyPath = assemblyPath.Substring(0, assemblyPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));

            string argument = CommCtrConnector.SubAwareString;
            
            // Add Resource and Callback
            string cmd = "";
            cmd = cmd + @"/resreq " + resource;
            cmd = cmd + " \"" + argument + "\"";
            cmd = cmd + " \"" + CommCtrConnector.RootKey + "\\CadManagerControl\"";
            cmd = cmd + " \"" + assemblyPath + "\\upi\"";
            // If Learning resource pass the additional parameters as below
            if (resource == "elearn")
            {
                // Course and module ids are added only for elearn and only when non-empty. Double
                // quotes are removed so an id cannot end its quoted argument early, and a null id
                // throws here.
                if (CourseId.Length > 0)
                        cmd = cmd + " \"" + CourseId.Replace("\"", "") + "\"";
                if (ModuleId.Length > 0)
                        cmd = cmd + " \"" + ModuleId.Replace("\"", "") + "\"";
            }

            // Any failure to start the process, such as a missing executable, is discarded without
            // notice.
            try
            {
                System.Diagnostics.Process.Start(assemblyPath + "\\AdSubAware.exe", cmd);
            }
            catch{}
        }

		/// <summary>
        /// Returns the UI culture of the current thread.
        /// </summary>
        public System.Globalization.CultureInfo CurrentUICulture()
        {
            return System.Threading.Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// Currently not used
        /// </summary>
        public string CurrentProfileKey
        {
            get { return string.Empty; }
        }

        public string SubAwareServiceUrl
        {
            get { return this.mSubAwareServiceUrl; }
        }

        public string SearchServiceUrl
        {
            get { return this.mSearchServiceUrl; }
        }	

        #endregion
    }
}
