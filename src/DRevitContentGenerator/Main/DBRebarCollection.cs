/*
 * Sorts rebar bar types into a two-level tree under the collection's Composite: one family-level
 * node per Steel value and, under it, one type-level node per BarSize that carries the bar type.
 * AddFamilyType finds or creates the steel node first, then the size node. It returns the new size
 * node, or null when the input is not a rebar bar type or that steel/size pair already exists.
 * GetName only defers to the base class.
 */
using REX.Common;
using REX.ContentGenerator.Families;

namespace REX.DRevitContentGenerator.Main
{
    class DBRebarCollection : DBElementCollection
    {
        public DBRebarCollection(DBManager mng) : base(mng)
        {
        }

        public override ContentCompositeLevel AddFamilyType(REXFamilyType famType)
        {
            // Only rebar bar types are placed; any other family type falls through to the null
            // return.
            if (famType is REXFamilyType_RebarBarType famR)
            {
                ContentCompositeLevel cl = (ContentCompositeLevel)Composite.GetChildOfName(famR.Parameters.Steel);
                if (cl == null)
                {
                    cl = new ContentCompositeLevel();
                    cl.parent = Composite;
                    cl.level = GeneralFunctions.levFamily;
                    cl.name = famR.Parameters.Steel;

                    Composite.AddChild(cl);
                    // Parent families are set only when the steel node is created, so the first
                    // bar type added for a steel represents it.
                    SetFamily2Parents(famType, cl);
                }

                string name = famR.Parameters.BarSize;
                // Sizes are looked up by name within one steel node, so the same BarSize under two
                // different steels gives two separate nodes.
                ContentCompositeLevel cl2 = (ContentCompositeLevel)cl.GetChildOfName(name);
                if (cl2 == null)
                {

                    cl2 = new ContentCompositeLevel();
                    cl2.parent = cl;
                    cl2.level = GeneralFunctions.levType;
                    cl2.name = name;
                    cl2.family = famR;

                    cl.AddChild(cl2);
                    return cl2;
                }
            }
            // Reached for non-rebar input and for a steel/size pair that is already in the tree,
            // so callers must treat null as "nothing added".
            return null;
        }

        public override string GetName(REXFamilyType famType)
        {
            return base.GetName(famType);
        }
    }
}
