using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DReinfColumn
{
    /// <summary>
    /// Entry object of the module the framework loads (REX.DReinfColumn.Application); the work is the Extension's,
    /// built in the constructor.
    /// </summary>
    public class Application : REXApplication
    {
        private Extension AppExtension;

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
            switch (Version)
            {
                case REXVersionType.Framework:
                case REXVersionType.Forms:
                case REXVersionType.Controls:
                case REXVersionType.Extension:
                case REXVersionType.DataModel:
                    return "1.0";
            }
            return "";
        }
    }
}
