using REX.Common;

namespace REX.DRevitContentGenerator
{
    /// <summary>
    /// Settings of the extension (settings.xml); the module reads none of its own.
    /// </summary>
    class ExtensionSettings : REXExtensionSettings
    {
        public ExtensionSettings(REXExtension Ext) : base(Ext) { }

        public override bool OnParse(System.Xml.XmlNode Node) { return true; }
    }
}
