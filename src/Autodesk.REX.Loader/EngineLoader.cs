/*
 * Loader for hosts whose name matches none of the fixed prefixes. The part of the name before the
 * first digit becomes the loader name, and the product type is looked up from that name. The host
 * root is published under "RootObject", replacing any earlier value.
 */
using System;
using Microsoft.Win32;
using Autodesk.REX.Framework;

namespace Autodesk.REX.Loader
{
    class EngineLoader : Loader
    {
        private string productName = AppNames.Common;

        /// <summary>
        /// Integrator passes the lower-cased prefix, e.g. "abc" for a host named "Abc12".
        /// </summary>
        public EngineLoader(string name)
        {
            productName = name;
        }

        public override string Name
        {
            get
            {
                return productName;
            }
        }

        public override string VersionName
        {
            set
            {
                Env = new REXEnvironment(value);
            }
        }

        public override int OnSetRootObject(object root)
        {
            if (ExtensionContext.Product.Objects.ContainsKey("RootObject"))
                ExtensionContext.Product.Objects["RootObject"] = root;
            else
                ExtensionContext.Product.Objects.Add("RootObject", root);

            return 0;
        }

        public override void OnPreSetContext(ref REXContext ExtensionContext)
        {
            ExtensionContext.Product.Type = REXInterfaceType.Common;
            try
            {
                // The name is parsed case-insensitively as a REXInterfaceType member. When it
                // names no member, the exception is swallowed, the type stays Common and the
                // product version name is left unset.
                REXInterfaceType Type = (REXInterfaceType)Enum.Parse(typeof(REXInterfaceType), Name, true);
                if (Enum.IsDefined(typeof(REXInterfaceType), Type))
                {
                    ExtensionContext.Product.Type = Type;
                    ExtensionContext.Product.VersionName = Env.GetVersionName();
                }
            }
            catch
            {
            }
        }

        public override int OnSetContext(string name, string context)
        {
            int ret = base.OnSetContext(name, context);
            if (ret < 0)
                return ret;

            return 0;
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
