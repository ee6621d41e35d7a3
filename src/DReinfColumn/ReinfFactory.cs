using System.Collections.Generic;
using REX.API;

namespace REX.DReinfColumn
{
    /// <summary>
    /// The steps the extension hands to the factory of its environment (BIM host, analysis host, other):
    /// the dialogs created and shown, data loaded and collected back, the run, the clear and the close.
    /// </summary>
    internal interface ReinfFactory
    {
        void OnCreate();

        bool OnDataLoaded(bool Result);

        void OnSetDialogs();

        void OnRun();

        bool OnClear();

        void OnDataBack();

        void OnClose();
    }

    /// <summary>
    /// The factory's part of the automation API (IAutomation): elements owned, their data, runs from a template.
    /// </summary>
    internal interface ReinfFactoryAPI
    {
        bool Compare(REXElementData objElem1, REXElementData objElem2);

        REXElementData GetElementData(object objElem);

        bool IsOwner(object objElem);

        bool IsOwner(List<object> objElem);

        List<string> Execute(object objElem, string template);

        List<string> Execute(List<object> objElem, string template, bool Progress);

        bool IsValidTemplate(REXElementData objElem, string template);
    }

    /// <summary>
    /// The factory's part of the drawing and transfer API (IDraw): an element's reinforcement data and mapping,
    /// its drawing, the transfer to and from the analysis host.
    /// </summary>
    internal interface ReinfFactoryDrawingAPI
    {
        bool CompareReinforcement(REXElementData objElem1, REXElementData objElem2);

        REXElementData GetElementData(object objElem, ref object objMappingData);

        REXElementData GetExtendedElementData(object objElem, ref object objMappingData, out string Name, out string Mark, out double ReinforcementVolume,
            out bool ReinforcementExist, out bool REXDataExist, out List<object> Levels, out object Material);

        List<string> Draw(List<object> objElem, bool Progress, object objMappingData, ref string objectID);

        List<string> Revit2Robot(List<object> Elements, object MappingSettings, bool TransferGeometry, bool TransferReinforcement,
            bool FreezeReinforcement, bool Progress, object RobotRcElement);

        List<string> Robot2Revit(List<object> Elements, object MappingSettings, bool Progress, object RobotRcElement);

        bool SetBoxModel(object BoxModel);
    }

    /// <summary>
    /// The analysis host's API factory (ReinfFactoryRobotAPI).
    /// </summary>
    internal interface IReinfFactoryRobotAPI
    {
    }

    /// <summary>
    /// What the module does in the analysis host: define the column's geometry ("RCT:GEOM") or its reinforcement ("RCT:REINF").
    /// </summary>
    internal enum RobotContextMode
    {
        eREINFORCEMENT_PARAM,
        eGEOM_DEFINITION
    }
}
