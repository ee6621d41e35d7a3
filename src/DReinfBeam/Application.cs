/*
 * Builds one Extension at construction, handing it this application, and returns that same
 * instance on every GetExtension call; GetVersion reports "1.0" for the five listed version kinds.
 */
using REX.Common;
using Autodesk.REX.Framework;

namespace REX.DReinfBeam
{
    /// <summary>
    /// The module's entry the framework loads from DReinfBeam.dll: it creates the Extension.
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
            // Any other version kind, including a value outside the enum, falls through to an
            // empty string.
            return "";
        }
    }
}
