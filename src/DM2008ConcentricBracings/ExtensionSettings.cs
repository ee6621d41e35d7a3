/*
 * Settings holder for the extension; OnParse accepts any XML node without reading it, so parsing
 * never fails and stores nothing.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using REX.Common;

namespace REX.DM2008ConcentricBracings
{
	internal class ExtensionSettings : REXExtensionSettings
	{
		public ExtensionSettings (REXExtension Ext) : base(Ext) { }

		internal Extension ThisMainExtension
		{get{return (Extension)ThisExtension;}}

		public override bool OnParse(XmlNode Node)
		{
			return true;
		}
	}
}
