/*
 * Loader for hosts whose name starts with "robot". It publishes the host root under
 * "RobotApplication" and marks the product as RBT with the environment's version name; otherwise
 * it behaves as the base Loader.
 */
using System;

using Autodesk.REX.Framework;

using Microsoft.Win32;

namespace Autodesk.REX.Loader
{
    class Robot : Loader
    {
        public override string Name
        {
            get
            {
                return AppNames.Robot;
            }
        }

        public override string VersionName
        {
            set
            {
                // The version suffix is passed to REXEnvironment unchanged, with no offset, e.g.
                // "robot24" gives "24".
                Env = new REXEnvironment(value);
            }
        }

        /// <summary>
        /// Replaces any earlier root stored under that key.
        /// </summary>
        public override int OnSetRootObject(object root)
        {
            if (ExtensionContext.Product.Objects.ContainsKey("RobotApplication"))
                ExtensionContext.Product.Objects["RobotApplication"] = root;
            else
                ExtensionContext.Product.Objects.Add("RobotApplication", root);
            return 0;
        }

        public override void OnPreSetContext(ref REXContext ExtensionContext)
        {
            ExtensionContext.Product.Type = REXInterfaceType.RBT;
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
