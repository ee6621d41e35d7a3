/*
 * Gives the framework the module's single extension, built together with the application, and
 * answers each version query with a fixed string per version type.
 */
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.NTC2008QCalculator
{
    /// <summary>
    /// Entry object of the module: it owns the one Extension, created with it.
    /// </summary>
    public class Application : REXApplication
    {
        Extension AppExtension;

        public Application()
        {
            // Built once in the constructor, so GetExtension returns the same instance on every
            // call.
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
                // Framework, forms and controls share one version, extension and data model share
                // another, and any other version type takes the default branch.
                case REXVersionType.Framework:
                case REXVersionType.Forms:
                case REXVersionType.Controls:
                    return "1.0";
                case REXVersionType.Extension:
                case REXVersionType.DataModel:
                    return "2.3";
                default:
                    return "";
            }
        }
    }
}
