// Stand-in for the BIM host API's dynamic model update: updaters registered with the host are told, when a
// transaction that changed elements is committed, which elements changed (UpdaterData); they run inside that
// transaction, so what they change is committed with it.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.Revit.DB
{
    public interface IUpdater
    {
        void Execute(UpdaterData data);
    }

    public static class UpdaterRegistry
    {
        private static readonly List<IUpdater> Updaters = new List<IUpdater>();

        public static void RegisterUpdater(IUpdater updater)
        {
            if (!Updaters.Contains(updater))
            {
                Updaters.Add(updater);
            }
        }

        public static void UnregisterUpdater(IUpdater updater)
        {
            Updaters.Remove(updater);
        }

        /// <summary>
        /// The elements that are in the document before and after the transaction and whose state (as the file holds
        /// it) differs go to every registered updater.
        /// </summary>
        internal static void Run(Document document, XElement before)
        {
            if (Updaters.Count == 0)
            {
                return;
            }
            Dictionary<string, string> Old = before.Descendants("Element").ToDictionary(e => (string)e.Attribute("id"), e => e.ToString());
            List<ElementId> Modified = new List<ElementId>();
            foreach (XElement Now in DocumentFile.Write(document).Descendants("Element"))
            {
                string Was;
                if (Old.TryGetValue((string)Now.Attribute("id"), out Was) && Was != Now.ToString())
                {
                    Modified.Add(new ElementId(long.Parse((string)Now.Attribute("id"))));
                }
            }
            if (Modified.Count == 0)
            {
                return;
            }
            UpdaterData Data = new UpdaterData(document, Modified);
            foreach (IUpdater Updater in Updaters.ToList())
            {
                Updater.Execute(Data);
            }
        }
    }

    public class UpdaterData
    {
        private readonly Document DocumentRef;
        private readonly List<ElementId> Modified;

        internal UpdaterData(Document document, List<ElementId> modified)
        {
            DocumentRef = document;
            Modified = modified;
        }

        public Document GetDocument()
        {
            return DocumentRef;
        }

        public ICollection<ElementId> GetModifiedElementIds()
        {
            return new List<ElementId>(Modified);
        }
    }
}
