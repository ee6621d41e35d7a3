// Stand-in for the BIM host API (Autodesk.Revit.DB): views, as far as the parts use them: a 3D view made in a
// document, which hides elements and sets its detail level; its visible elements are what an export writes.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum ViewFamily
    {
        Invalid,
        ThreeDimensional,
        FloorPlan,
        Section,
    }

    public enum ViewDetailLevel
    {
        Undefined = 0,
        Coarse = 1,
        Medium = 2,
        Fine = 3,
    }

    public class ViewFamilyType : ElementType
    {
        internal ViewFamilyType()
        {
        }

        public ViewFamily ViewFamily { get; internal set; }
    }

    public class View : Element
    {
        internal readonly HashSet<long> HiddenIds = new HashSet<long>();

        internal View()
        {
        }

        public void HideElements(ICollection<ElementId> elementIdSet)
        {
            foreach (ElementId Id in elementIdSet)
            {
                HiddenIds.Add(Id.Value);
            }
            Document.Changed();
        }

        public void UnhideElements(ICollection<ElementId> elementIdSet)
        {
            foreach (ElementId Id in elementIdSet)
            {
                HiddenIds.Remove(Id.Value);
            }
            Document.Changed();
        }
    }

    public class View3D : View
    {
        internal View3D()
        {
        }

        /// <summary>A new 3D view of the type, named "{3D}", with its detail level parameter (Coarse).</summary>
        public static View3D CreateIsometric(Document document, ElementId viewFamilyTypeId)
        {
            ViewFamilyType Type = document.GetElement(viewFamilyTypeId) as ViewFamilyType;
            if (Type == null || Type.ViewFamily != ViewFamily.ThreeDimensional)
            {
                throw new System.ArgumentException("The view family type is not a 3D one.");
            }
            View3D View = new View3D();
            View.Name = "{3D}";
            View.ClassName = "View3D";
            View.CategoryId = BuiltInCategory.OST_Views;
            View.TypeIdValue = viewFamilyTypeId.Value;
            Parameter Level = new Parameter(View, new InternalDefinition("Detail Level", null, BuiltInParameter.VIEW_DETAIL_LEVEL), StorageType.Integer);
            Level.BuiltIn = BuiltInParameter.VIEW_DETAIL_LEVEL;
            Level.Value = (int)ViewDetailLevel.Coarse;
            View.OwnParameters.Add(Level);
            document.Add(View);
            return View;
        }
    }
}
