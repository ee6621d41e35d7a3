// Stand-in for the BIM host API (Autodesk.Revit.DB): the id of an element of a document.
namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(long id)
        {
            Value = id;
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
