using System;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.SLVCombinations
{
    /// <summary>
    /// Entry object of the module. It owns one Extension created in the constructor, and
    /// GetExtension and GetText both go to that same instance.
    /// </summary>
    public class Application : REXApplication
    {
        Extension AppExtension;

        public Application()
        {
            AppExtension = new Extension(this);
        }

        /// <summary>
        /// Create occurs just after the application launch.
        /// At this step inside your code you can read the current context of the application using the REX context object (with Context read property)
        /// You can retrieve global environment paths using the REX Environment object (with Environment read property) for example SystemPath, UserPath, LocalPath,...
        /// You can manage extensions registries at this step
        /// At this step you can connect to other application
        /// At this step you can obtain error informations using the REX Errors object (with Errors read property)
        /// By default after Create occurs Launch is invoked
        /// The Context is fully loaded after the Create!
        /// </summary>
        public override bool OnCreate() 
        {
            // Always returns true, so the launch goes on with no checks at this step.
            return true;
        }

        public override REXExtension GetExtension()
        {
            return AppExtension;
        }

        /// <summary>
        /// Get the version number of the object. This function can be overriden
        /// </summary>
        public override string GetVersion(REXVersionType Version)
        {
            // Framework, Forms and Controls share one version. Extension and DataModel are listed
            // separately even though their values are equal. Any other type gets an empty string.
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
        /// Get a localized text indexed by a name. This function can be overriden
        /// </summary>
        public override string GetText(string Name)
        {
            return AppExtension.OnGetText(Name);
        }
    }
}
