using Autodesk.REX.Framework;
using REX.Common;
using SynchRevitAddin;

namespace REX.DSynchRevit
{
    /// <summary>
    /// Entry object of the module the framework loads (REX.DSynchRevit.Application); the work is the extension's
    /// (RevitSynchExtension), built in the constructor.
    /// </summary>
    public class Application : REXApplication
    {
        private RevitSynchExtension AppExtension;

        public Application()
        {
            AppExtension = new RevitSynchExtension(this);
        }

        public override REXExtension GetExtension()
        {
            return AppExtension;
        }

        public override string GetVersion(REXVersionType Version)
        {
            return "1.0";
        }
    }
}
