/*
 * Extension settings type whose XML parse override reports success for every node without reading
 * it.
 */
using System.Xml;
using REX.Common;

namespace SteelConnSettings
{
	internal sealed class XmlSettings : REXExtensionSettings
	{
		public XmlSettings(REXExtension Ext)
			: base(Ext)
		{
		}

		static XmlSettings()
		{
		}

		public override bool OnParse(XmlNode Node)
		{
			return true;
		}
	}
}
