/*
 * Settings object bound to the extension. OnParse accepts any XML node without reading it, and
 * ThisMainExtension casts the base extension to this project's Extension type.
 */
using System.Xml;
using REX.Common;

namespace REX.SLVCombinations
{
    class ExtensionSettings : REXExtensionSettings
    {
        #region Constructors
        public ExtensionSettings(REXExtension Ext) : base(Ext) {}
        #endregion

        #region Properties
        /// <summary>
        /// Parent extension strong type
        /// </summary>
        internal Extension ThisMainExtension { get { return (Extension)ThisExtension; } }
        #endregion

        #region Methods
        public override bool OnParse(System.Xml.XmlNode Node) { return true; }
        #endregion
    }
}
