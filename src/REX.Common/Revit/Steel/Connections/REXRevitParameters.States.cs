using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using REX.Common.Revit.Parameters;
using REX.Common.Revit.Storage;

namespace REX.Common
{
    /// <summary>
    /// What the modules ask of the data kept on an element (the RC beam's calls).
    /// </summary>
    public interface IREXStorage<T>
    {
        REXParameter.ParameterState State(T Elem);
    }

    public partial class REXRevitParameters : IREXStorage<Element>
    {
        /// <summary>
        /// None when the element keeps no module's data; DataHave when it keeps this module's data alone,
        /// CreatedOtherExtensionsPresent when other modules' data is there too; DataNotHave when only other modules' is.
        /// </summary>
        public REXParameter.ParameterState State(Element Elem)
        {
            List<Element> elements = new List<Element>();
            List<string> names = GetExtensionsIdFromElement(Elem, ref elements);
            if (names.Count == 0)
                return REXParameter.ParameterState.None;
            string own = Extension != null ? Extension.Context.Extension.Name ?? "" : "";
            if (!names.Contains(own))
                return REXParameter.ParameterState.DataNotHave;
            return names.Count == 1 ? REXParameter.ParameterState.DataHave : REXParameter.ParameterState.CreatedOtherExtensionsPresent;
        }

        /// <summary>
        /// The names of the modules whose data the element keeps; the element goes into Elements.
        /// </summary>
        public List<string> GetExtensionsIdFromElement(Element Elem, ref List<Element> Elements)
        {
            if (Elements == null)
                Elements = new List<Element>();
            Elements.Add(Elem);
            using (REXStorageParametersData Storage = new REXStorageParametersData(Elem, true))
            {
                return Storage.Names();
            }
        }

        /// <summary>
        /// Writes the extension's data on the element (the RC beam's call for each rebar and mounting part it generates;
        /// the data is written whole whatever the operation), with the module's id among its modules, tied to its host.
        /// </summary>
        public bool SaveToHost(Element Elem, REXSystem.DataOperationType Operation, bool Notify)
        {
            using (REXStorageExtensions Modules = new REXStorageExtensions(Elem, false))
                Modules.SetExtension(Extension.Context.Extension.Name, "");
            using (REXStorageCommon Common = new REXStorageCommon(Elem, false))
                Common.ElementId = Elem is Rebar ? ((Rebar)Elem).GetHostId().Value : ((FamilyInstance)Elem).Host.Id.Value;
            return SaveToHost(Elem);
        }

        /// <summary>
        /// The id of the element the element's data was written for (-1 when none).
        /// </summary>
        public long GetHostId(Element Elem)
        {
            using (REXStorageCommon Storage = new REXStorageCommon(Elem, true))
            {
                return Storage.ElementId;
            }
        }
    }

    public partial class REXStorageParametersData
    {
        /// <summary>
        /// The names the data is kept under (the modules').
        /// </summary>
        public List<string> Names()
        {
            return new List<string>(Values.Keys);
        }
    }
}
