using System.Collections.Generic;
using REX.API;

namespace REX.DReinfBeam
{
    /// <summary>
    /// What the extension asks of the factory of the host it runs in (BIM host, analysis host, other):
    /// the steps of the module's life.
    /// </summary>
    internal interface ReinfFactory
    {
        /// <summary>
        /// The extension was created: read the host's element.
        /// </summary>
        void OnCreate();

        /// <summary>
        /// The data was loaded (Result tells whether it was); returns whether the run goes on.
        /// </summary>
        bool OnDataLoaded(bool Result);

        /// <summary>
        /// The dialogs were created: fill them from the host's element.
        /// </summary>
        void OnSetDialogs();

        /// <summary>
        /// Calculate: generate the reinforcement in the host.
        /// </summary>
        void OnRun();

        /// <summary>
        /// Removes the module's reinforcement information; true when the element is to be calculated again.
        /// </summary>
        bool OnClear();

        /// <summary>
        /// The dialogs' data goes back to the host's element.
        /// </summary>
        void OnDataBack();

        /// <summary>
        /// The extension closes: release the host's objects.
        /// </summary>
        void OnClose();
    }

    /// <summary>
    /// The automation side of a factory (the module started on host elements without dialogs).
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
    /// The drawing side of a factory: draws the reinforcement of the given elements without
    /// dialogs and gives the drawing's id.
    /// </summary>
    internal interface ReinfFactoryDrawingAPI
    {
        List<string> Draw(List<object> objElem, bool Progress, object objMappingData, ref string ObjectID);
    }

    /// <summary>
    /// The transfer side of a factory (the RC design's calls): an element's data for the
    /// transfer, the transfer to and from the analysis host.
    /// </summary>
    internal interface IReinfFactoryRobotAPI
    {
        bool CompareReinforcement(REXElementData objElem1, REXElementData objElem2);
        REXElementData GetElementData(object objElem, ref object objMappingData);
        REXElementData GetExtendedElementData(object objElem, ref object objMappingData, out string Name, out string Mark, out double ReinforcementVolume, out bool ReinforcementExist, out bool REXDataExist, out List<object> Levels, out object Material);
        List<string> Revit2Robot(List<object> Elements, object MappingSettings, bool TransferGeometry, bool TransferReinforcement, bool FreezeReinforcement, bool Progress, object RobotRcElement);
        List<string> Robot2Revit(List<object> Elements, object MappingSettings, bool Progress, object RobotRcElement);
        bool SetBoxModel(object BoxModel);
    }
}
