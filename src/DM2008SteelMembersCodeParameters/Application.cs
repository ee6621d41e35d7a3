using System;
using REX.Common;
using Autodesk.REX.Framework;

namespace REX.DM2008SteelMembersCodeParameters
{
    ///
    /// REX class Application
    /// The Application is the object responsable for initialize an extension's module.
    /// Contains a class Extension that encapsule all for a module.
    ///
    public class Application : REXApplication
    {
        /// <summary>
        /// Created once in the constructor. GetExtension and GetText always use this same instance.
        /// </summary>
        private Extension AppExtension;

        ///
        /// Constructor.
        ///
        public Application()
            : base()
        {
            // Initialize extension's module.
            AppExtension = new Extension(this);
        }


        /// <summary>
        /// This function is the main entry point for the module and will be called after the module has been
        /// loaded into memory to complete the initialization
        /// <para>This function builds up the object hierarchy and returns TRUE in case of success.</para>
        /// </summary>
        /// <returns>True if success.</returns>
        public override bool OnCreate()
        {
            // And the function returns TRUE in case of success
            return true;
        }

        /// <summary>
        /// This function is the main entry point for the module and must create its main extension object.
        /// </summary>
        /// <returns>True if success.</returns>
        public override REXExtension GetExtension()
        {
            return AppExtension;
        }

        /// <summary>
        /// Function that returns version info.
        /// </summary>
        /// <param name="Version"></param>
        /// <returns></returns>
        public override string GetVersion(REXVersionType Version)
        {
            // User, file and product versions share one value, and engine and model share another.
            // Any other type returns an empty string instead of throwing.
            switch (Version)
            {
                case REXVersionType.Framework:
                case REXVersionType.Forms:
                case REXVersionType.Controls:
                    return "1.0";
                case REXVersionType.Extension:
                    return "2.3";
                case REXVersionType.DataModel:
                    return "2.3";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Function that returns rexText info.
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public override string GetText(string Name)
        {
            // Text lookups go to the extension. It answers its own fixed keys, then the
            // interface-specific extension, then the string resources.
            return AppExtension.OnGetText(Name);
        }
    }
}
