// Stand-in for the BIM host API (Autodesk.Revit.DB): export of a 3D view to a .sat file. The file is a plain
// ACIS-like text, not a full ACIS model: a version line, a header line, then per visible element of the view (model
// elements with geometry that the view does not hide) one "body" record with the element's id and name, and per box
// of its given geometry a "lump" record with its 8 corner "point" records (x y z in feet, invariant numbers), and
// the "End-of-ACIS-data" line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Autodesk.Revit.DB
{
    public class SATExportOptions
    {
    }

    public partial class Document
    {
        /// <summary>Writes the elements visible in the 3D view (the first of views) to folder/name.</summary>
        public bool Export(string folder, string name, ICollection<ElementId> views, SATExportOptions options)
        {
            View3D View = views.Select(GetElement).OfType<View3D>().FirstOrDefault();
            if (View == null)
            {
                throw new ArgumentException("The views hold no 3D view of the document.");
            }

            StringBuilder Text = new StringBuilder();
            Text.AppendLine("700 0 1 0");
            string Product = "BIM host stand-in";
            string Date = DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", CultureInfo.InvariantCulture);
            Text.AppendLine("@" + Product.Length + " " + Product + " @8 ACIS 7.0 @" + Date.Length + " " + Date);
            Text.AppendLine("304.8 9.9999999999999995e-007 1e-010");
            int Record = 0;
            foreach (Element Item in AllElements())
            {
                if (Item is ElementType || Item is View || View.HiddenIds.Contains(Item.Id.Value))
                {
                    continue;
                }
                List<BoundingBoxXYZ> Boxes = Item.GetBoxes();
                if (Boxes.Count == 0)
                {
                    continue;
                }
                Text.AppendLine("-" + Record++ + " body $-1 " + Item.Id.Value.ToString(CultureInfo.InvariantCulture) + " @"
                    + (Item.Name ?? "").Length + " " + Item.Name + " #");
                foreach (BoundingBoxXYZ Box in Boxes)
                {
                    Text.AppendLine("-" + Record++ + " lump $-1 #");
                    foreach (double X in new[] { Box.Min.X, Box.Max.X })
                    {
                        foreach (double Y in new[] { Box.Min.Y, Box.Max.Y })
                        {
                            foreach (double Z in new[] { Box.Min.Z, Box.Max.Z })
                            {
                                Text.AppendLine("-" + Record++ + " point $-1 " + new XYZ(X, Y, Z) + " #");
                            }
                        }
                    }
                }
            }
            Text.AppendLine("End-of-ACIS-data");
            File.WriteAllText(Path.Combine(folder, name), Text.ToString());
            return true;
        }
    }
}
