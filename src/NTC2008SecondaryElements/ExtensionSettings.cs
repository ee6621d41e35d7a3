using System;
using REX.Common;
using System.Xml;
using Autodesk.REX.Framework;

namespace REX.NTC2008SecondaryElements
{
    /// <summary>
    /// Settings object created lazily by Extension.GetSettings and reused afterwards.
    /// </summary>
    class ExtensionSettings : REXExtensionSettings
    {
        public ExtensionSettings(REXExtension Ext)
            : base(Ext)
        {
        }

        //...Get the "true" extension associated to this settings
        internal Extension ThisMainExtension
        {
            get
            {
                return (Extension)ThisExtension;
            }
        }

        //Parsing dei dati salvati nel file XML
        public override Boolean
            OnParse(XmlNode Node)
        {
            // Reads nothing from the node and always reports success.
            return true;
        }
    }
}
