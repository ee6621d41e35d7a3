using Autodesk.REX.Framework;

namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// Entry object of a joint module: the module's Application class (the class the loader creates)
    /// derives from it and sets the extension it owns in its constructor.
    /// </summary>
    public abstract class ConnectionApplication : REXApplication
    {
        protected REXExtension AppExtension;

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
    }
}
