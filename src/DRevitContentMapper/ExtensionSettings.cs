using REX.Common;

namespace REX.DRevitContentMapper
{
    /// <summary>
    /// Settings of the extension (settings.xml); the mapper's settings come with the converter (DialogSettings).
    /// </summary>
    class ExtensionSettings : REXExtensionSettings
    {
        public ExtensionSettings(REXExtension Ext) : base(Ext) { }

        public override bool OnParse(System.Xml.XmlNode Node) { return true; }
    }
}
