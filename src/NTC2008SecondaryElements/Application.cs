/*
 * Registers the extension with the framework. Application's OnCreateApplication installs a
 * FoundationApplication as ApplicationRef. FoundationApplication builds one Extension in its
 * constructor and hands that same instance back from GetExtension. Text requests are answered by
 * the extension's OnGetText, while version strings and the unique identifier are fixed values.
 */
using System;
using REX.Common;
using Autodesk.REX.Framework;
using RobotOM;

namespace REX.NTC2008SecondaryElements
{
    public class Application : REX.Common.REXFoundationApplication
    {
        protected override void OnCreateApplication()
        {
            base.OnCreateApplication();
            ApplicationRef = new FoundationApplication();
        }
    }

    /// <summary>
    /// Main entry point to the Application
    /// </summary>
    public class FoundationApplication : REX.Common.REXApplication
    {
        /// <summary>
        /// Created once per FoundationApplication and never replaced, so every GetExtension and
        /// GetText call reaches the same Extension.
        /// </summary>
        private Extension               AppExtension;

	    public FoundationApplication()
            : base()
        {
            AppExtension = new Extension( this );
        }

        public override Boolean
            OnCreate()
        {
            return true;
        }

        public override REX.Common.REXExtension
            GetExtension()
        {
            return AppExtension;
        }

        public override string
            GetVersion( REXVersionType Version )
        {
            // Framework, Forms and Controls share one version string, and Extension and DataModel
            // share another; any other version type gets an empty string.
            switch( Version )
            {
            case Autodesk.REX.Framework.REXVersionType.Framework:
            case Autodesk.REX.Framework.REXVersionType.Forms:
            case Autodesk.REX.Framework.REXVersionType.Controls:
                return "1.0";

            case Autodesk.REX.Framework.REXVersionType.Extension:
                return "2.3";

            case Autodesk.REX.Framework.REXVersionType.DataModel:
                return "2.3";
            }
            return "";
        }

        public override String
            GetText( String Name )
        {
            return AppExtension.OnGetText(Name);
        }

        public override System.Guid
            GetUniqueId()
        {
            return new Guid( 0x00000000, 0xDAC0, 0x48AD, 0x96, 0x0C, 0x7F, 0xC5, 0x4A, 0xDD, 0x35, 0x86 );
        }
    }
}
