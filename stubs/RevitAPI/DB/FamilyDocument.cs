// Stand-in for the BIM host API (Autodesk.Revit.DB): whether a document is a family document (the document file's
// family attribute, see DocumentFile.cs).
namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        public bool IsFamilyDocument { get; internal set; }
    }
}
