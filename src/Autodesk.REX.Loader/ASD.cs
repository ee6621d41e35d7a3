using System;
using Autodesk.REX.Framework;

using Microsoft.Win32;

namespace Autodesk.REX.Loader
{
    /// <summary>
    /// Loader for the host whose application name starts with "galrivo".
    /// </summary>
    class ASD : Loader
    {
        public override string Name
        {
            get
            {
                return AppNames.ASD;
            }
        }

        public override string VersionName
        {
            set
            {
                // The suffix is read as a number offset from 2009, e.g. "galrivo3" gives environment
                // version "2012"; a non-numeric suffix throws.
                int version = Convert.ToInt32(value) + 2009;
                Env = new REXEnvironment(
                    version.ToString());
            }
        }

        /// <summary>
        /// The host root is published under "GalriVoRoot", replacing any earlier value.
        /// </summary>
        public override int OnSetRootObject(object root)
        {
            if (ExtensionContext.Product.Objects.ContainsKey("GalriVoRoot"))
                ExtensionContext.Product.Objects["GalriVoRoot"] = root;
            else
                ExtensionContext.Product.Objects.Add("GalriVoRoot", root);
            return 0;
        }

        public override void OnPreSetContext(ref REXContext ExtensionContext)
        {
            ExtensionContext.Product.Type = REXInterfaceType.GALRIVO;
            ExtensionContext.Product.VersionName = Env.GetVersionName();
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
