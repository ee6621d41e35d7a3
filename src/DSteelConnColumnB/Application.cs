using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DSteelConnColumnB
{
    /// <summary>
    /// Entry object of the module, the class the loader creates (REX.DSteelConnColumnB.Application).
    /// It owns one Extension, created in the constructor.
    /// </summary>
    public class Application : REXApplication
    {
        private readonly Extension AppExtension;

        public Application()
        {
            AppExtension = new Extension(this);
        }

        public override bool OnCreate()
        {
            return true;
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
                default:
                    return "";
            }
        }

        public override string GetText(string Name)
        {
            return AppExtension.OnGetText(Name);
        }
    }
}
