/*
 * Provides a settings object whose OnParse accepts any XML node without reading it and always
 * reports success.
 */
using REX.Common;
using System.Xml;

namespace REX.DInventor2Robot
{
    class ExtensionSettings : REXExtensionSettings
    {
        public ExtensionSettings(REXExtension Ext)
            : base(Ext) { }

        internal Extension ThisMainExtension
        {
            get
            {
                return (Extension)ThisExtension;
            }
        }

        public override bool OnParse(XmlNode Node)
        {
            return true;
        }
    }
}
