using System.Xml;
using REX.Common;

namespace REX.DM2008SteelMembersCodeParameters
{
    class ExtensionSettings : REXExtensionSettings
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Ext"></param>
        public ExtensionSettings(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// The cast throws if the owning extension is not this module's Extension type.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get { return ((Extension)base.ThisExtension); }
        }

        /// <summary>
        /// Class ExtensionSettings callback, function after parse XML settings.
        /// </summary>
        /// <param name="Node"></param>
        /// <returns></returns>
        public override bool OnParse(XmlNode Node)
        {
            // No settings are read from the XML node. Returning true lets parsing succeed whatever
            // the node holds.
            return true;
        }
    }
}
