using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;
using REX.Common.Revit.Storage;

namespace REX.Common.Revit.Parameters
{
    /// <summary>
    /// Holds the parameters object through which the BIM host's selection reads the elements and keeps data on
    /// them.
    /// </summary>
    public class REXParametersProxy
    {
        public REXParametersProxy()
        {
            Parameters = new REXElementDataParameters();
        }

        public REXElementDataParameters Parameters { get; private set; }
    }

    /// <summary>
    /// The framework's parameters of the BIM host, with named data kept on an element (in its extensible storage,
    /// each value serialized), the element's mark, and the elements a selection of all takes.
    /// </summary>
    public class REXElementDataParameters : REXBaseParameters
    {
        /// <summary>
        /// Keeps the serializable data under the name on the element; false when it cannot be serialized.
        /// </summary>
        public bool SaveToHost(Element element, string name, object data)
        {
            string text = REXHostDataText.Serialize(data);
            if (text == null)
            {
                return false;
            }
            using (REXStorageElementData storage = new REXStorageElementData(element, false))
            {
                storage.SetData(name, text);
            }
            return true;
        }

        /// <summary>
        /// The data kept under the name on the element; null when there is none.
        /// </summary>
        public object LoadFromHost(Element element, string name)
        {
            string text;
            using (REXStorageElementData storage = new REXStorageElementData(element, true))
            {
                text = storage.GetData(name);
            }
            return REXHostDataText.Deserialize(text);
        }

        /// <summary>
        /// The mark is the element's own (ALL_MODEL_MARK); the other parameters are the framework's.
        /// </summary>
        public override string GetValue(Element Element, REXParameter.ParameterType Type)
        {
            if (Type == REXParameter.ParameterType.Mark)
            {
                Parameter mark = Element.get_Parameter(BuiltInParameter.ALL_MODEL_MARK);
                return mark != null && mark.AsString() != null ? mark.AsString() : "";
            }
            return base.GetValue(Element, Type);
        }

        /// <summary>
        /// Every element of the active document that is not an element type (the base gives the elements of its
        /// categories, and has none).
        /// </summary>
        public new IList<Element> GetElements()
        {
            return new FilteredElementCollector(ActiveDocument).WhereElementIsNotElementType().ToElements();
        }
    }

    /// <summary>
    /// Named data of the framework kept on an element.
    /// </summary>
    public class REXStorageElementData : REXStorage
    {
        public REXStorageElementData(Element Element, bool ReadOnly)
            : base(Element, ReadOnly, new Guid("{6C0E2A8B-3A1D-4E55-9D2B-7F0B1D6C2E10}"), "REXStorageElementData")
        {
        }

        public string GetData(string Name)
        {
            return Get(Name);
        }

        public void SetData(string Name, string Value)
        {
            Set(Name, Value);
        }
    }
}
