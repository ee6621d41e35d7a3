// Stand-in for the BIM host API (Autodesk.Revit.DB.Structure, Autodesk.Revit.DB): the rebar cover and hook types, the
// rebar style, and a material's structural asset element, read from the document file like other elements (their
// values are the element's parameters); a type's duplicate and the older element iterator of a collector.
namespace Autodesk.Revit.DB.Structure
{
    public enum RebarStyle
    {
        Standard = 0,
        StirrupTie = 1,
    }

    public class RebarCoverType : ElementType
    {
        internal RebarCoverType()
        {
        }

        /// <summary>The cover distance (feet): the type's CLEAR_COVER parameter.</summary>
        public double CoverDistance
        {
            get
            {
                Parameter Found = get_Parameter(BuiltInParameter.CLEAR_COVER);
                return Found == null ? 0.0 : Found.AsDouble();
            }
            set
            {
                Parameter Found = get_Parameter(BuiltInParameter.CLEAR_COVER);
                if (Found == null)
                {
                    Found = new Parameter(this, new InternalDefinition("Length", SpecTypeId.Length, BuiltInParameter.CLEAR_COVER), StorageType.Double);
                    Found.BuiltIn = BuiltInParameter.CLEAR_COVER;
                    OwnParameters.Add(Found);
                }
                Found.Set(value);
            }
        }
    }

    public class RebarHookType : ElementType
    {
        internal RebarHookType()
        {
        }

        /// <summary>The style of bars the hook is for: the type's REBAR_HOOK_STYLE (0 standard, 1 stirrup/tie).</summary>
        public RebarStyle Style
        {
            get
            {
                Parameter Found = get_Parameter(BuiltInParameter.REBAR_HOOK_STYLE);
                return Found == null ? RebarStyle.Standard : (RebarStyle)Found.AsInteger();
            }
        }
    }
}

namespace Autodesk.Revit.DB
{
    /// <summary>A material's structural asset element: the structural values as its parameters.</summary>
    public partial class PropertySetElement : Element
    {
        internal PropertySetElement()
        {
        }
    }
}

namespace Autodesk.Revit.DB
{
    /// <summary>The older iteration over a collector's elements (MoveNext, Current, Reset).</summary>
    public class FilteredElementIterator : System.Collections.Generic.IEnumerator<Element>
    {
        private readonly System.Collections.Generic.IEnumerator<Element> Items;

        internal FilteredElementIterator(System.Collections.Generic.IEnumerable<Element> items)
        {
            Items = new System.Collections.Generic.List<Element>(items).GetEnumerator();
        }

        public Element Current
        {
            get { return Items.Current; }
        }

        object System.Collections.IEnumerator.Current
        {
            get { return Items.Current; }
        }

        public bool MoveNext()
        {
            return Items.MoveNext();
        }

        public void Reset()
        {
            Items.Reset();
        }

        public void Dispose()
        {
            Items.Dispose();
        }
    }

    public static class ElementTypeCopies
    {
        public static FilteredElementIterator GetElementIterator(this FilteredElementCollector collector)
        {
            return new FilteredElementIterator(collector);
        }

        /// <summary>A new type of the same class in the type's document, named name, with copies of its parameters.</summary>
        public static ElementType Duplicate(this ElementType type, string name)
        {
            ElementType Copy = (ElementType)System.Activator.CreateInstance(type.GetType(), true);
            Copy.ClassName = type.ClassName;
            Copy.CategoryId = type.CategoryId;
            Copy.LevelIdValue = type.LevelIdValue;
            Copy.HostIdValue = type.HostIdValue;
            Copy.Name = name;
            foreach (Parameter Item in type.OwnParameters)
            {
                Parameter Copied = new Parameter(Copy, Item.Definition, Item.StorageType);
                Copied.BuiltIn = Item.BuiltIn;
                Copied.GUID = Item.GUID;
                Copied.IsShared = Item.IsShared;
                Copied.Value = Item.Value;
                Copy.OwnParameters.Add(Copied);
            }
            type.Document.Add(Copy);
            return Copy;
        }
    }
}
