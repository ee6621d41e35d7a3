using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// Base of the objects that belong to one extension (data, results, units, host parts): it keeps
    /// the extension and reaches its application and context through it.
    /// </summary>
    public class REXExtensionObject : IREXThisExtension
    {
        private REXExtension ExtensionRef;

        public REXExtensionObject(REXExtension Ext)
        {
            ExtensionRef = Ext;
        }

        public REXExtension ThisExtension
        {
            get { return ExtensionRef; }
            set { ExtensionRef = value; }
        }

        public REXApplication ThisApplication
        {
            get { return ExtensionRef != null ? ExtensionRef.ThisApplication : null; }
        }

        public REXContext ThisContext
        {
            get { return ExtensionRef != null ? ExtensionRef.ThisContext : null; }
        }
    }
}
