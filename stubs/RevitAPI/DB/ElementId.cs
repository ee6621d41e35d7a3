// Stand-in for the BIM host API (Autodesk.Revit.DB): the id of an element of a document. Built-in categories
// and parameters have negative ids (their enum values); elements of a document file have the ids the file gives.
namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1L);

        public ElementId(long id)
        {
            Value = id;
        }

        public ElementId(BuiltInCategory id)
        {
            Value = (long)id;
        }

        public ElementId(BuiltInParameter id)
        {
            Value = (long)id;
        }

        public long Value { get; private set; }

        public override bool Equals(object obj)
        {
            ElementId other = obj as ElementId;
            return other != null && other.Value == Value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static bool operator ==(ElementId left, ElementId right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(ElementId left, ElementId right)
        {
            return !(left == right);
        }
    }
}
