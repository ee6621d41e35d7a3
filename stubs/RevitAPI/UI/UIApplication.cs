// Stand-in for the BIM host API (Autodesk.Revit.UI): the UI side of the host: the active UI document and its
// selection, the data a command is run with, the command and application interfaces, and their results.
// The ribbon (tabs, panels, buttons) is in UI/Ribbon.cs.
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Failed = -1,
        Succeeded = 0,
        Cancelled = 1,
    }

    public class UIApplication
    {
        public UIApplication(Application revitApp)
        {
            Application = revitApp;
        }

        public Application Application { get; private set; }

        /// <summary>The document shown last; null when none is open.</summary>
        public UIDocument ActiveUIDocument
        {
            get { return Application.ActiveUIDocument; }
        }

        /// <summary>Opens the document file and makes it the active one.</summary>
        public UIDocument OpenAndActivateDocument(string fileName)
        {
            Application.ActiveUIDocument = new UIDocument(Application.OpenDocumentFile(fileName));
            return Application.ActiveUIDocument;
        }
    }

    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
            Selection = new Autodesk.Revit.UI.Selection.Selection(document);
        }

        public Document Document { get; private set; }

        public Autodesk.Revit.UI.Selection.Selection Selection { get; private set; }
    }

    /// <summary>What a command's Execute is given.</summary>
    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application)
        {
            Application = application;
        }

        public UIApplication Application { get; private set; }
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalCommandAvailability
    {
        bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories);
    }
}

namespace Autodesk.Revit.UI.Selection
{
    /// <summary>The ids of the selected elements; ids no longer in the document are left out.</summary>
    public class Selection
    {
        private readonly Document Document;
        private List<ElementId> Ids = new List<ElementId>();

        internal Selection(Document document)
        {
            Document = document;
        }

        public ICollection<ElementId> GetElementIds()
        {
            return Ids.Where(i => Document.GetElement(i) != null).ToList();
        }

        public void SetElementIds(ICollection<ElementId> elementIds)
        {
            Ids = elementIds.ToList();
        }
    }
}
