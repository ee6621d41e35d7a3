/*
 * Presents one extension's catalogue entry to COM clients and lets them launch it. The constructor
 * copies each descriptive value from an IREXExtensionModule once, so later reads return that
 * snapshot. It also keeps the Integrator that Manager.Extensions initialized for the host. Run
 * either starts an executable directly or asks that Integrator to load the named extension.
 */
using System;
using Autodesk.REX.Framework;

using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;



namespace Autodesk.REX.Loader
{
    /// <summary>
    /// All members are read-only except Run, which is the only one that acts on the host.
    /// </summary>
    [ComVisible(true)]
    [Guid("714FE0E5-AA80-45E3-9909-64E8B1B77338")]
    public interface IRexExtensionModule
    {
        string Name { get; }

        string Description { get; }
        string FullDescription { get; }

        string CategoryName { get; }
        string CategoryDescription { get; }

        string ImageLargePath { get; }
        string ImagePath { get; }

        long ImageLarge { get; }
        long Image { get; }

        string VersionName { get; }
        string ProductContextName { get; }

        string Version { get; }

        string FullPath { get; }
        bool IsExternal { get; }

        bool Run(string context);
    }

    [Guid("4ED3E2F0-BABD-42BE-8DA1-CDF0AB85159F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IRexExtensionModule))]
    [ComVisible(true)] 

    public class ExtensionModule : IRexExtensionModule
    {
        private string name;

        private string description;
        private string fullDescription;

        private string categoryName;
        private string categoryDescription;

        private string imageLargePath;
        private string imagePath;

        private long imageLarge;
        private long image;

        private string productContextName;
        private string versionName;

        private string version;

        private string fullPath;
        private bool isExternal;

        /// <summary>
        /// Used only by Run. It must already have been initialized for the host, or its Run returns
        /// an error code.
        /// </summary>
        private Integrator integratorRef;

        #region Initalized Class
        /// <summary>
        /// Only internal code builds these, pairing each module with the Integrator that will run
        /// it; Manager.Extensions shares one Integrator across all the modules it returns.
        /// </summary>
        internal ExtensionModule(IREXExtensionModule extensionModule, Integrator integrator)
        {
            this.name = extensionModule.Name;

            this.description = extensionModule.Description;
            this.fullDescription = extensionModule.FullDescription;

            this.categoryName = extensionModule.CategoryName;
            this.categoryDescription = extensionModule.CategoryDescription;

            this.imageLargePath = extensionModule.ImageLargePath;
            this.imagePath = extensionModule.ImagePath;

            this.imageLarge = extensionModule.ImageLarge;
            this.image = extensionModule.Image;

            this.productContextName = extensionModule.ProductContextName;
            this.versionName = extensionModule.VersionName;
            // A null Version is stored as an empty string; any other value is stored as its
            // ToString text.
            if (extensionModule.Version != null)
                this.version = extensionModule.Version.ToString();
            else
                this.version = "";

            this.fullPath = extensionModule.FullPath;
            this.isExternal = extensionModule.IsExternal;

            this.integratorRef = integrator;

        }
        #endregion

        #region Get Properties

        public string Name
        {
            get
            {
                return name;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
        }

        public string FullDescription
        {
            get
            {
                return fullDescription;
            }
        }

        public string CategoryName
        {
            get
            {
                return categoryName;
            }
        }

        public string CategoryDescription
        {
            get
            {
                return categoryDescription;
            }
        }

        public string ImageLargePath
        {
            get
            {
                return imageLargePath;
            }
        }

        public string ImagePath
        {
            get
            {
                return imagePath;
            }
        }

        public long ImageLarge
        {
            get
            {
                return imageLarge;
            }
        }

        public long Image
        {
            get
            {
                return image;
            }
        }

        public string VersionName
        {
            get
            {
                return versionName;
            }
        }

        public string ProductContextName
        {
            get
            {
                return productContextName;
            }
        }

        public string Version
        {
            get
            {
                return version;
            }
        }

        public string FullPath
        {
            get
            {
                return fullPath;
            }
        }

        public bool IsExternal
        {
            get
            {
                return isExternal;
            }
        }
        #endregion

        /// <summary>
        /// Returns true when an executable was started; otherwise returns whether the integrator
        /// reported 0 for this module's name.
        /// </summary>
        public bool Run(string context)
        {
            if (!String.IsNullOrEmpty(fullPath))
            {
                // The extension check is a case-insensitive substring test, so ".exe" and ".EXE"
                // both match. Such a path is started as a process with no arguments, the context
                // is not passed, and true is returned without waiting.
                if (System.IO.Path.GetExtension(fullPath).ToLower().IndexOf("exe") >= 0)
                {
                    Process.Start(fullPath);
                    return true;
                }
            }
            // Any other path, including a null or empty one, goes through Integrator.Run, which
            // hands Name and context to the loader chosen at Init. A non-zero code, such as the
            // one for a missing module file, gives false.
            return (integratorRef.Run(Name, context) == 0);
        }
    }
}
