using System;
using System.Collections.Generic;

namespace REX.ModelSynch
{
    /// <summary>
    /// The programs a synchronization link joins: the detailing program (ASD), the analysis host (Robot), the
    /// reinforcement program (Reinforcing), the bridges program (Bridges) and the BIM host (Revit).
    /// </summary>
    public enum EnumSynchAppType
    {
        ASD,
        Robot,
        Reinforcing,
        Bridges,
        Revit,
    }

    /// <summary>A program's application object as the synchronization sees it.</summary>
    public interface IAppProxy
    {
        object GetApplicationObject();

        /// <summary>The program's REX context (its engine object), null when it exposes none.</summary>
        object GetRexContext();

        /// <summary>The paths of the program's open documents.</summary>
        List<string> GetDocumentsPaths();

        bool Open(string path);
    }

    /// <summary>Keeps the synchronization link in the model of the program that runs the synchronization.</summary>
    public interface ISynchLinkSerializer
    {
        void LoadSynchLink(ref SynLink link);

        void SaveSynchLink(SynLink link);
    }

    /// <summary>
    /// The stored link between a model of the base program and a model of the linked program: which object of one
    /// stands for which object of the other, and when they were last synchronized.
    /// </summary>
    [Serializable]
    public class SynLink
    {
        public EnumSynchAppType BaseApplication;
        public EnumSynchAppType LinkedApplication;
        public string BaseDocument;
        public string LinkedDocument;
        public DateTime LastSynchronization;
        public List<SynLinkObject> Objects = new List<SynLinkObject>();
    }

    /// <summary>An object of the base model and the object of the linked model it was synchronized to.</summary>
    [Serializable]
    public class SynLinkObject
    {
        public int BaseId;
        public int LinkedId;
    }
}
