/*
 * Settings object for the extension. OnParse accepts every XML node without reading it, and
 * ThisMainExtension casts the base extension to Extension.
 */
using System.Xml;

using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DM2008SteelMembersDefinition
{
	class ExtensionSettings : REXExtensionSettings
    {
		public ExtensionSettings(REXExtension Ext) : base(Ext) { }

		internal Extension ThisMainExtension
		{
			get { return (Extension)ThisExtension; }
		}

        public override bool OnParse(XmlNode Node)
        {
            return true;
        }
	}
}
