// Stand-in for the BIM host API (Autodesk.Revit.ApplicationServices and Autodesk.Revit.Creation): the host
// application (its active document and shared-parameter file) and its factory of new objects.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        internal Application()
        {
            Create = new Autodesk.Revit.Creation.Application();
        }

        /// <summary>The document the user works in, and its selection (null when no document is open).</summary>
        internal Autodesk.Revit.UI.UIDocument ActiveUIDocument;

        public Autodesk.Revit.Creation.Application Create { get; private set; }

        /// <summary>Path of the shared-parameter file.</summary>
        public string SharedParametersFilename { get; set; }

        /// <summary>Reads the shared-parameter file; null when there is none.</summary>
        public DefinitionFile OpenSharedParameterFile()
        {
            if (string.IsNullOrEmpty(SharedParametersFilename) || !System.IO.File.Exists(SharedParametersFilename))
            {
                return null;
            }
            return DefinitionFile.Read(SharedParametersFilename);
        }
    }
}

namespace Autodesk.Revit.Creation
{
    public class Application
    {
        internal Application()
        {
        }

        public CategorySet NewCategorySet()
        {
            return new CategorySet();
        }

        public InstanceBinding NewInstanceBinding(CategorySet categorySet)
        {
            return new InstanceBinding(categorySet);
        }
    }
}
