/*
 * Exports one Revit element, with its surroundings removed, to an ACIS SAT file. The first two
 * GenerateFile overloads work out the element's id and its potential neighbor ids, the first by
 * building bounding boxes for every non-type element. Both then pass to the third overload. That
 * overload runs inside a sub-transaction: it creates an isometric 3D view, hides other geometric
 * elements and link instances, and deletes the neighbors. It then exports just that view and rolls
 * the sub-transaction back, so the view, hides and deletions are discarded.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using REX.Common.Geometry;
using System;
using System.Collections.Generic;

namespace REX.Common.Revit.Geometry
{
    public class REXRevitACIS
    {
        public static void GenerateFile(Element el, Document doc, string folder, string fileName, double minBox,ViewDetailLevel detLevel)
        {
            Dictionary<long, REXBoundBoxRevitElement> dictionaryElements = null;
            // The same minBox is used for all three axes, and the resulting dictionary is keyed by
            // element id value.
            REXBoundBoxExtended.BuildElementsBoundingBox(new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements(), minBox, minBox, minBox, REXGeometry.EpsilonLength, detLevel, out dictionaryElements);
            
            // The dictionary indexer throws if el was not included when the boxes were built.
            GenerateFile(dictionaryElements[el.Id.Value], doc, folder, fileName, detLevel);
        }

        public static void GenerateFile(REXBoundBoxRevitElement el, Document doc, string folder, string fileName,ViewDetailLevel detLevel)
        {
            GenerateFile(el.Id, el.GetPotentialNeighborsIds(), doc, folder, fileName,detLevel);
        }

        public static void GenerateFile(ElementId elId, IEnumerable<ElementId> neighborsId, Document doc, string folder, string fileName, ViewDetailLevel detLevel)
        {
            Element el = doc.GetElement(elId);
            List<Element> elementsNeigbors = new List<Element>();
            // Neighbor ids that resolve to no element are skipped.
            foreach (ElementId neighborId in neighborsId)
            {
                Element elBounds = doc.GetElement(neighborId);
                if (elBounds != null)
                {
                    elementsNeigbors.Add(elBounds);
                }
            }
            SubTransaction subTrans = new SubTransaction(doc);
            subTrans.Start();

            IList<Element> types = REXGeometryRvt.FilterElements(doc, typeof(ViewFamilyType));
            ElementId  viewFamilyId = null;
            // The first view family type with a three-dimensional family is taken, since an
            // isometric view needs one.
            foreach (Element element in types)
            {
                ViewFamilyType viewFamilyType = element as ViewFamilyType;
                if (viewFamilyType != null && viewFamilyType.ViewFamily == ViewFamily.ThreeDimensional)
                {
                    viewFamilyId = viewFamilyType.Id;
                    break;
                }
            }
            if (viewFamilyId == null)
            {
                return;
            }

            View3D view = View3D.CreateIsometric(doc, viewFamilyId);

            // Regenerating makes the new view usable before hide states and geometry are queried
            // against it.
            doc.Regenerate();

            ElementSet hidden = new ElementSet();

            ElementSet elToHide = new ElementSet();

            // The target is unhidden later, so it stays visible even if the new view started with
            // it hidden.
            hidden.Insert(el);

            REXGeometryRvt.SetParameter(view, BuiltInParameter.VIEW_DETAIL_LEVEL, (int)detLevel);

            FilteredElementCollector coll = new FilteredElementCollector(doc);
            foreach (Element element in coll.WhereElementIsNotElementType().ToElements())
            {
                // Neighbors are left out here because they are deleted below rather than hidden.
                if (!ContainsElement(elementsNeigbors, element) && elId.Value != element.Id.Value)
                {
                    // Because && binds tighter than ||, a BoundaryConditions element is hidden
                    // even when the other checks fail.
                    if (element.CanBeHidden(view) && !element.IsHidden(view) && element.get_Geometry(new Options()) != null || element is BoundaryConditions)
                    {
                        elToHide.Insert(element);
                    }
                }
            }

            //Hide RevitLinkInstances       
            foreach (Element element in coll.OfClass(typeof(RevitLinkInstance)).ToElements())
            {
                if (element.CanBeHidden(view) && !element.IsHidden(view))
                {
                    elToHide.Insert(element);
                }
            }

            // HideElements is only called with a non-empty list.
            if (elToHide.Size > 0)
            {
                List<ElementId> idsToHide = new List<ElementId>();
                foreach (Element element in elToHide)
                {
                    idsToHide.Add(element.Id);
                }
                view.HideElements(idsToHide);
            }

            List<ElementId> ids = new List<ElementId>();
            foreach (Element element in hidden)
            {
                ids.Add(element.Id);
            }
            view.UnhideElements(ids);

            //delete bounds elements
            foreach (Element elementBound in elementsNeigbors)
            {
                // A neighbor that cannot be deleted is ignored, and the export goes ahead with
                // whatever remains.
                try
                {
                    if (elementBound.get_Geometry(new Options()) != null)
                    {
                        doc.Delete(elementBound.Id);

                    }
                }
                catch
                {
                }
            }
            try
            {
                doc.Regenerate();
            }
            catch
            {
            }
            //generate acis file

            ICollection<ElementId> elIds = new List<ElementId> { view.Id };
            SATExportOptions options = new SATExportOptions();
            string filenameFinal = fileName;
            // EndsWith here is case-sensitive, so "part" becomes "part.sat", while "part.SAT"
            // becomes "part.SAT.sat".
            if (!filenameFinal.EndsWith(".sat"))
            { filenameFinal = filenameFinal + ".sat"; }

            // Passing only the view id limits the export to what that view shows.
            doc.Export(folder, filenameFinal, elIds, options);

            subTrans.RollBack();
        }

        /// <summary>
        /// Matches by id value with a linear scan over the list.
        /// </summary>
        static bool ContainsElement(IEnumerable<Element> elements, Element elem)
        {
            foreach (Element e in elements)
            {
                if (e.Id.Value == elem.Id.Value)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
