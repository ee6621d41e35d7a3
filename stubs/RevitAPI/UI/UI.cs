// Stand-in for the BIM host API (Autodesk.Revit.UI and Autodesk.Revit.UI.Selection): the user-interface side
// of the host: the application, the active document with its selection, and the data a command gets.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public class UIApplication
    {
        public UIApplication(Autodesk.Revit.ApplicationServices.Application application)
        {
            Application = application;
        }

        public Autodesk.Revit.ApplicationServices.Application Application { get; private set; }

        public UIDocument ActiveUIDocument
        {
            get { return Application.ActiveUIDocument; }
        }
    }

    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
            Selection = new Autodesk.Revit.UI.Selection.Selection();
        }

        public Document Document { get; private set; }

        public Autodesk.Revit.UI.Selection.Selection Selection { get; private set; }
    }

    /// <summary>What the host hands to a command it runs.</summary>
    public class ExternalCommandData
    {
        internal ExternalCommandData(UIApplication application)
        {
            Application = application;
        }

        public UIApplication Application { get; private set; }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    /// <summary>The elements the user selected.</summary>
    public class Selection
    {
        internal readonly List<ElementId> ElementIds = new List<ElementId>();

        public ICollection<ElementId> GetElementIds()
        {
            return new List<ElementId>(ElementIds);
        }
    }
}
