using System.Linq;

using REX.Common;
using REX.Common.Revit.Steel.Connections;

namespace REX.DSteelConnB2CEP.Main
{
    /// <summary>
    /// The databases of the end-plate connection in the BIM host: the document's steel materials become the
    /// materials the joint's components are offered.
    /// </summary>
    internal class REXRevitData_B2CEP : REXRevitData
    {
        public REXRevitData_B2CEP(REXExtension Ext)
            : base(Ext)
        {
        }

        public override void SetDatabasesToData(bool regionalSettingsChanged = false)
        {
            Data data = ((Extension)ThisExtension).ThisData;
            data.availableMaterials = MaterialSteelNames.ToArray();
            data.Global.availableMaterials = data.availableMaterials;
        }
    }
}
