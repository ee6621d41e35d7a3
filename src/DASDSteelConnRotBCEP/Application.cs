/*
 * Hooks a steel-connection extension into the REX framework. The constructor builds one
 * SteelConnectionAddIn bound to this application. The overrides hand out that same instance,
 * switch on language support when created, answer version queries from a fixed table and route
 * text lookups to the extension.
 */
using System;

using Autodesk.REX.Framework;
using REX.Common;


namespace REX.DASDSteelConnRotBCEP
{
    public class Application : REXApplication
    {
        private SteelConnectionExtension.SteelConnectionAddIn extension;

        public Application()
        {
            this.extension = new SteelConnectionExtension.SteelConnectionAddIn(this);
        }

        public override bool OnCreate()
        {
            this.extension.ExtensionContext.Control.LanguagesSupport = true;
            return true;
        }

        public override REXExtension GetExtension()
        {
            return this.extension;
        }

        public override string GetVersion(REXVersionType Version)
        {
            // Three interface kinds give "1.0" and the alternative native interface gives "1.5".
            // NativeApplicationDuplication breaks out to the "1.1" after the switch, and any other
            // kind gets an empty string.
            switch (Version)
            {
                case REXVersionType.ExtensionInterface:
                case REXVersionType.NativeApplication:
                case REXVersionType.NativeExtensionInterface:
                    {
                        return "1.0";
                    }
                case REXVersionType.NativeApplicationDuplication:
                    {
                        break;
                    }
                case REXVersionType.NativeExtensionInterfaceAlternative:
                    {
                        return "1.5";
                    }
                default:
                    {
                        return "";
                    }
            }
            return "1.1";
        }

        public override string GetText(string Name)
        {
            return this.extension.OnGetText(Name);
        }
    }
}
