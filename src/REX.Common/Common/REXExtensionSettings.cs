namespace REX.Common
{
    /// <summary>
    /// The settings.xml files of one extension (REXExtensionBaseSettings), read for its context.
    /// </summary>
    public class REXExtensionSettings : REXExtensionBaseSettings
    {
        private REXExtension ExtensionRef;

        public REXExtensionSettings(REXExtension Ext)
            : base(Ext.ThisContext)
        {
            ExtensionRef = Ext;
        }

        public REXExtension ThisExtension
        {
            get { return ExtensionRef; }
        }
    }
}
