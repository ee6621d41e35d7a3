/*
 * Settings holder for the extension: it exposes the typed Extension and accepts any settings XML
 * node without reading anything from it.
 */
using Autodesk.REX.Framework;
using REX.Common;
using System.Xml;

namespace REX.DM2008EccentricBracings
{
    class ExtensionSettings: REXExtensionSettings
    {
        internal new Extension ThisMainExtension
        {
            get
            {
                return (Extension)this.ThisExtension;
            }
        }

        public ExtensionSettings(REXExtension Ext)
            : base(Ext)
        {
        }

        public override bool OnParse(XmlNode Node)
        {
            return true;
        }
    }
}
