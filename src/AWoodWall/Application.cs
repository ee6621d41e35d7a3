/*
 * Connects the module to the REX framework. When the framework creates the application,
 * Application builds a FoundationApplication. That object owns one Extension, passes text lookups
 * to it, and answers version and identity queries with fixed values.
 */
using System;

namespace REX.AWoodWall
{
    /// <summary>
    /// Application
    /// </summary>
    public class Application : REX.Common.REXFoundationApplication
    {
        protected override void OnCreateApplication()
        {
            base.OnCreateApplication();

            // This runs after the base creation step. The new FoundationApplication builds its
            // Extension in its constructor, so that Extension exists once this line completes.
            ApplicationRef = new FoundationApplication();
        }
    }

    public class FoundationApplication : REX.Common.REXApplication
    {
        private Extension AppExtension;

        public FoundationApplication()
        {
            // One Extension is created per FoundationApplication and handed this instance.
            // GetExtension and GetText both go through it.
            AppExtension = new Extension(this);
        }

        public override REX.Common.REXExtension GetExtension()
        {
            return AppExtension;
        }

        public override string GetText(string Name)
        {
            return GetExtension().OnGetText(Name);        
        }

        public override string GetVersion(Autodesk.REX.Framework.REXVersionType Version)
        {
            switch (Version)
            {
                case Autodesk.REX.Framework.REXVersionType.Kernel:
                case Autodesk.REX.Framework.REXVersionType.Interface:
                case Autodesk.REX.Framework.REXVersionType.Font:
                    return "1.0";
                case Autodesk.REX.Framework.REXVersionType.Script:
                    return "1.1";
                case Autodesk.REX.Framework.REXVersionType.Help:
                    return "1.5";
                // Any version type not listed above yields an empty string, not an exception.
                default:
                    return "";
            }
        }

        public override System.Guid GetUniqueId()
        {
            return new Guid("00000000-79dc-43b4-83a5-84c91a88a823");
        }
    }
}
