using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DReinfFootingSpread
{
    /// <summary>
    /// Entry object of the module the framework loads (REX.DReinfFootingSpread.Application); the work is the
    /// Extension's, built in the constructor.
    /// </summary>
    public class Application : REXApplication
    {
        private readonly Extension AppExtension;

        public Application()
        {
            AppExtension = new Extension(this);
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
