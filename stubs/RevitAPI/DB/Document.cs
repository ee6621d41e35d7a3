// Stand-in for the BIM host API (Autodesk.Revit.DB): a document, holding its display units.
namespace Autodesk.Revit.DB
{
    public class Document
    {
        internal Document()
        {
            Units = new Units();
        }

        internal Units Units;

        public Units GetUnits()
        {
            return Units;
        }
    }
}
