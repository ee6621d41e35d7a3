using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace REX.API
{
    /// <summary>
    /// A structural element of the host taken into a design: its type, its identifiers in the host
    /// (one element may stand for several host objects), its mark and name.
    /// </summary>
    public interface IElement
    {
        ElementType ElementType { get; }

        ReadOnlyCollection<object> ElementID { get; }

        string Mark { get; set; }

        string Name { get; set; }
        ReadOnlyCollection<object> Elements { get; }
        ReadOnlyCollection<object> Levels { get; }
        object Material { get; set; }
        object REXData { get; set; }
        bool REXDataExist { get; set; }
        object ReinfMappingData { get; set; }
        bool ReinforcementExist { get; set; }
        double ReinforcementVolume { get; set; }
        object GeometricalData { get; set; }
    }

    public delegate bool ElementCompareDelegate(IElement el1, IElement el2);

    public interface IDraw
    {
        void SetBoxModel(object boxes);
        REXElementData GetElementData(object element, ref object mappingData);
        REXElementData GetExtendedElementData(object element, ref object mappingData, out string name, out string mark, out double volume, out bool reinforcementExist, out bool rexDataExist, out List<object> levels, out object material);
        List<string> Revit2Robot(List<object> elements, object mappingData, bool geometry, bool reinforcement, bool freeze, bool progress, object rsaRcObject);
        List<string> Robot2Revit(List<object> elements, object mappingData, bool progress, object rsaRcObject);
        int CompareReinforcement(REXElementData d1, REXElementData d2);
    }

    public interface IExtensionAPI2
    {
        IAutomation Automation { get; }
        IDraw Draw { get; }
    }

    /// <summary>
    /// Elements designed together under one name.
    /// </summary>
    public interface IElementGroup
    {
        string Name { get; set; }

        ReadOnlyCollection<IElement> Elements { get; }
    }

    /// <summary>
    /// The elements of a design put into groups: Compare tells whether two elements are alike and
    /// may share a group; without it elements of one type and one mark are alike.
    /// </summary>
    public interface IElementCollection
    {
        void SetElements(IEnumerable<IElement> Elements, Func<IElement, IElement, bool> Compare);

        IEnumerable<IElementGroup> Groups { get; }
    }
}
