using System;

using Autodesk.Revit.DB;
using REX.Common.Revit.Parameters;

namespace REX.Common
{
    /// <summary>
    /// The extension's data kept on the BIM host's elements as the extension's parameters: SaveToHost writes the
    /// extension's data (REXData.Save) on the element under the extension's name, LoadFromHost reads it back into the
    /// data, RemoveFromHost takes it off.
    /// </summary>
    public partial class REXRevitParameters
    {
        private readonly REXRevitAccess AccessRef;

        public REXRevitParameters(REXRevitAccess Access)
        {
            AccessRef = Access;
        }

        private REXExtension Extension
        {
            get { return AccessRef.ThisApplication == null ? null : AccessRef.ThisApplication.GetExtension(); }
        }

        public bool SaveToHost(Element Elem)
        {
            using (REXStorageParametersData Storage = new REXStorageParametersData(Elem, false))
            {
                return Extension != null && Storage.Save(Extension);
            }
        }

        /// <summary>False when the element keeps no data of the extension.</summary>
        public bool LoadFromHost(Element Elem)
        {
            using (REXStorageParametersData Storage = new REXStorageParametersData(Elem, true))
            {
                return Extension != null && Storage.Load(Extension);
            }
        }

        public bool RemoveFromHost(Element Elem)
        {
            using (REXStorageParametersData Storage = new REXStorageParametersData(Elem, false))
            {
                return Extension != null && Storage.RemoveData(Extension);
            }
        }
    }

    /// <summary>The extensions' parameters data on an element.</summary>
    public partial class REXStorageParametersData : REXStorageExtensionData
    {
        public REXStorageParametersData(Element Element, bool ReadOnly)
            : base(Element, ReadOnly, new Guid("{8E2D6A17-0C5B-4F39-A4D8-1B7E3C9F6250}"), "REXParameters")
        {
        }
    }
}
