// Stand-in for the BIM host API (Autodesk.Revit.ApplicationServices): the host application: its version and
// language, the shared parameters file it points at, the creation of sets and bindings, and its documents, opened
// from their XML files (DB/DocumentFile.cs). The host program (stubs/Host) creates it.
using System.IO;
using System.Xml.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Autodesk.Revit.ApplicationServices
{
    public enum LanguageType
    {
        Unknown = -1,
        English_USA = 0,
        German = 1,
        Spanish = 2,
        French = 3,
        Italian = 4,
        Dutch = 5,
        Chinese_Simplified = 6,
        Chinese_Traditional = 7,
        Japanese = 8,
        Korean = 9,
        Russian = 10,
        Czech = 11,
        Polish = 12,
        Hungarian = 13,
        Brazilian_Portuguese = 14,
        English_GB = 15,
    }

    public partial class Application
    {
        /// <summary>The application of the version given (e.g. "2027"), named "Autodesk Revit &lt;version&gt;".</summary>
        public Application(string versionNumber, LanguageType language)
        {
            VersionNumber = versionNumber;
            VersionName = "Autodesk Revit " + versionNumber;
            Language = language;
            Create = new Autodesk.Revit.Creation.Application();
            SharedParametersFilename = "";
        }

        public string VersionName { get; private set; }

        public string VersionNumber { get; private set; }

        public LanguageType Language { get; private set; }

        public Autodesk.Revit.Creation.Application Create { get; private set; }

        public string SharedParametersFilename { get; set; }

        /// <summary>The UI document shown last (UIApplication.ActiveUIDocument).</summary>
        internal UIDocument ActiveUIDocument;

        /// <summary>The shared parameters file named by SharedParametersFilename; null when it does not exist.</summary>
        public DefinitionFile OpenSharedParameterFile()
        {
            if (string.IsNullOrEmpty(SharedParametersFilename) || !File.Exists(SharedParametersFilename))
            {
                return null;
            }
            return new DefinitionFile(SharedParametersFilename);
        }

        public Document OpenDocumentFile(string modelPath)
        {
            Document Opened = new Document();
            Opened.Application = this;
            Opened.PathName = Path.GetFullPath(modelPath);
            Opened.Title = Path.GetFileNameWithoutExtension(modelPath);
            DocumentFile.Read(Opened, XElement.Load(Opened.PathName));
            return Opened;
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
