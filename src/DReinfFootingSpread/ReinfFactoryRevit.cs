using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using REX.Common;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;
using REX.DReinfFootingSpread.Resources.Strings;

namespace REX.DReinfFootingSpread
{
    /// <summary>
    /// One set of equal straight bars: the first bar from Start to End, repeated Count times at Spacing along
    /// Normal (Count 1: a single bar), with its bar type and end hooks. Lengths in base units (meters).
    /// </summary>
    internal class BarSet
    {
        public string Name;
        public REXBar Bar;
        public REXHook HookStart;
        public REXHook HookEnd;
        public double[] Start;
        public double[] End;
        public double[] Normal;
        public int Count;
        public double Spacing;
    }

    /// <summary>
    /// The BIM-host side of the module: reads the footing (and the column standing on it) the selection holds
    /// and the document's bar, hook and cover types; generates the pages' bars as rebars hosted by the footing.
    /// </summary>
    internal partial class ReinfFactoryRevit : REXExtensionObject
    {
        private const double FeetToMeters = 0.3048;

        public ReinfFactoryRevit(REXExtension Ext)
            : base(Ext)
        {
        }

        private Extension Ext
        {
            get { return (Extension)ThisExtension; }
        }

        private Document Document
        {
            get { return ThisExtension.Revit.ActiveDocument; }
        }

        /// <summary>
        /// The footing of the selection with its column and the document's catalogs into the data; the
        /// module's message when the selection holds no footing or the document no bar type, else null.
        /// </summary>
        public string ReadSelection()
        {
            Autodesk.Revit.UI.ExternalCommandData CommandData = ThisExtension.Revit.CommandData();
            if (Document == null || CommandData == null)
                return Texts.MSG_NoFooting;
            Element Footing = CommandData.Application.ActiveUIDocument.Selection.GetElementIds()
                .Select(Id => Document.GetElement(Id))
                .FirstOrDefault(Item => Item is FamilyInstance && Item.Category != null && Item.Category.BuiltInCategory == BuiltInCategory.OST_StructuralFoundation);
            if (Footing == null)
                return Texts.MSG_NoFooting;
            ReadFooting(Footing);
            ReadCatalogs();
            if (Ext.Data.InfoData.Count_ReinfBar == 0)
                return Texts.MSG_NoBars;
            Ext.Data.SetDefaultBars();
            return null;
        }

        /// <summary>The footing's box (B along x, L along y) and the column whose foot stands on its top face.</summary>
        public void ReadFooting(Element Footing)
        {
            DataGeometry Geom = Ext.Data.GeomData;
            Geom.Clear();
            BoundingBoxXYZ Box = Footing.get_BoundingBox(null);
            Geom.FootingId = Footing.Id.Value;
            Geom.typeFooting = TypeFooting.RECTANGLE;
            Geom.X0 = Box.Min.X * FeetToMeters;
            Geom.Y0 = Box.Min.Y * FeetToMeters;
            Geom.Z0 = Box.Min.Z * FeetToMeters;
            Geom.B = (Box.Max.X - Box.Min.X) * FeetToMeters;
            Geom.L = (Box.Max.Y - Box.Min.Y) * FeetToMeters;
            Geom.H = (Box.Max.Z - Box.Min.Z) * FeetToMeters;

            foreach (Element Item in new FilteredElementCollector(Document).WherePasses(new ElementCategoryFilter(BuiltInCategory.OST_StructuralColumns)).WhereElementIsNotElementType())
            {
                BoundingBoxXYZ Column = Item.get_BoundingBox(null);
                if (Column == null)
                    continue;
                double X = (Column.Min.X + Column.Max.X) / 2.0, Y = (Column.Min.Y + Column.Max.Y) / 2.0;
                if (X > Box.Min.X && X < Box.Max.X && Y > Box.Min.Y && Y < Box.Max.Y && Math.Abs(Column.Min.Z - Box.Max.Z) < 0.01)
                {
                    Geom.ColumnId = Item.Id.Value;
                    Geom.typeColumn = TypeColumn.RECTANGLE;
                    Geom.ColumnB = (Column.Max.X - Column.Min.X) * FeetToMeters;
                    Geom.ColumnH = (Column.Max.Y - Column.Min.Y) * FeetToMeters;
                    Geom.ColumnX = X * FeetToMeters;
                    Geom.ColumnY = Y * FeetToMeters;
                    break;
                }
            }
        }

        /// <summary>The document's bar types (by diameter), hook types (after "none") and cover types.</summary>
        public void ReadCatalogs()
        {
            Data.InfoContx Info = Ext.Data.InfoData;
            Info.Clear();
            foreach (RebarBarType Type in new FilteredElementCollector(Document).OfClass(typeof(RebarBarType)).Cast<RebarBarType>().OrderBy(T => T.BarDiameter))
            {
                REXMaterial Material = new REXMaterial();
                Material.Name = Texts.FormTypeMaterialNull;
                REXBarParam Param = new REXBarParam(Type.StandardBendDiameter * FeetToMeters, Type.StandardBendDiameter * FeetToMeters, Type.StirrupTieBendDiameter * FeetToMeters, Material);
                Info.Add_ReinfBar(new REXBar(Type.Name, Type.BarDiameter * FeetToMeters, Param));
            }
            Info.Add_ReinfHook(new REXHook(Texts.ComboNull, 0.0, 0.0));
            foreach (RebarHookType Type in new FilteredElementCollector(Document).OfClass(typeof(RebarHookType)).Cast<RebarHookType>())
            {
                Parameter Angle = Type.get_Parameter(BuiltInParameter.REBAR_HOOK_ANGLE);
                Info.Add_ReinfHook(new REXHook(Type.Name, Angle == null ? 0.0 : Angle.AsDouble(), 0.0));
            }
            foreach (RebarCoverType Type in new FilteredElementCollector(Document).OfClass(typeof(RebarCoverType)).Cast<RebarCoverType>())
            {
                Info.Add_ReinfCover(new REXCover(Type.Name, Type.CoverDistance * FeetToMeters));
            }
        }

        /// <summary>
        /// The bar sets of the pages' settings: bottom bars along L and along B, top bars when chosen, dowels
        /// round the column when chosen and there is a column.
        /// </summary>
        public List<BarSet> BarSets()
        {
            Data Data = Ext.Data;
            DataGeometry G = Data.GeomData;
            List<BarSet> Sets = new List<BarSet>();

            Data.UserCntrlRnf Bot = Data.FormsRnfB;
            double ZBot = G.Z0 + Bot.Cover;
            Sets.Add(Layer("Bottom L", Bot.RebarLong, Bot.HookLong, Bot.Spacel, Bot.Coverl, Bot.Coverb, ZBot + Bot.RebarLong.Diameter / 2.0, true));
            Sets.Add(Layer("Bottom B", Bot.RebarWidth, Bot.HookWidth, Bot.Spaceb, Bot.Coverl, Bot.Coverb, ZBot + Bot.RebarLong.Diameter + Bot.RebarWidth.Diameter / 2.0, false));

            Data.UserCntrlRnfTop Top = Data.FormsRnfT;
            if (Top.CheckInit)
            {
                double ZTop = G.Z0 + G.H - Top.Cover;
                Sets.Add(Layer("Top L", Top.RebarLong, Top.HookLong, Top.Spacel, Top.Coverl, Top.Coverb, ZTop - Top.RebarLong.Diameter / 2.0, true));
                Sets.Add(Layer("Top B", Top.RebarWidth, Top.HookWidth, Top.Spaceb, Top.Coverl, Top.Coverb, ZTop - Top.RebarLong.Diameter - Top.RebarWidth.Diameter / 2.0, false));
            }

            Data.UserCntrlRnfDowel Dowel = Data.FormsRnfD;
            if (Dowel.CheckInit && G.ColumnId >= 0)
            {
                double D = Dowel.RebarMain.Diameter;
                double ZFoot = Math.Max(G.Z0 + G.H - Dowel.LengthFoot, ZBot + Bot.RebarLong.Diameter + Bot.RebarWidth.Diameter + D / 2.0);
                double ZCol = G.Z0 + G.H + Dowel.LengthCol;
                REXHook HookBot = Dowel.TypeReinf == 2 ? null : Dowel.HookBot;
                foreach (double[] Point in DowelPoints())
                {
                    Sets.Add(new BarSet
                    {
                        Name = "Dowel", Bar = Dowel.RebarMain, HookStart = HookBot, HookEnd = Dowel.HookTop,
                        Start = new[] { Point[0], Point[1], ZFoot }, End = new[] { Point[0], Point[1], ZCol },
                        Normal = new[] { 1.0, 0.0, 0.0 }, Count = 1, Spacing = 0.0,
                    });
                }
            }
            return Sets;
        }

        /// <summary>
        /// One layer of bars: along L (ParallelToL, spread across B at Spacing) or along B (spread across L);
        /// end covers Coverl at the ends of L, Coverb at the sides of B; the count is what the spacing fits.
        /// </summary>
        private BarSet Layer(string Name, REXBar Bar, REXHook Hook, double Spacing, double Coverl, double Coverb, double Z, bool ParallelToL)
        {
            DataGeometry G = Ext.Data.GeomData;
            double D = Bar.Diameter;
            double Across = (ParallelToL ? G.B - 2.0 * Coverb : G.L - 2.0 * Coverl) - D;
            int Count = (int)Math.Floor(Across / Spacing + 1e-9) + 1;
            BarSet Set = new BarSet { Name = Name, Bar = Bar, HookStart = Hook, HookEnd = Hook, Count = Count, Spacing = Spacing };
            if (ParallelToL)
            {
                double X = G.X0 + Coverb + D / 2.0 + (Across - (Count - 1) * Spacing) / 2.0;
                Set.Start = new[] { X, G.Y0 + Coverl, Z };
                Set.End = new[] { X, G.Y0 + G.L - Coverl, Z };
                Set.Normal = new[] { 1.0, 0.0, 0.0 };
            }
            else
            {
                double Y = G.Y0 + Coverl + D / 2.0 + (Across - (Count - 1) * Spacing) / 2.0;
                Set.Start = new[] { G.X0 + Coverb, Y, Z };
                Set.End = new[] { G.X0 + G.B - Coverb, Y, Z };
                Set.Normal = new[] { 0.0, 1.0, 0.0 };
            }
            return Set;
        }

        /// <summary>
        /// The dowels' places in plan: round a circular column CountC bars on a circle; in a rectangular one
        /// NumberB bars on each side along b (corners included) and NumberL more on each side along h; the bars'
        /// axes at the dowels' cover plus half a diameter inside the column's faces.
        /// </summary>
        public List<double[]> DowelPoints()
        {
            DataGeometry G = Ext.Data.GeomData;
            Data.UserCntrlRnfDowel Dowel = Ext.Data.FormsRnfD;
            double Inset = Dowel.Cover + Dowel.RebarMain.Diameter / 2.0;
            List<double[]> Points = new List<double[]>();
            if (G.typeColumn == TypeColumn.CIRCLE)
            {
                double R = G.ColumnB / 2.0 - Inset;
                for (int i = 0; i < Dowel.CountC; i++)
                {
                    double A = 2.0 * Math.PI * i / Dowel.CountC;
                    Points.Add(new[] { G.ColumnX + R * Math.Cos(A), G.ColumnY + R * Math.Sin(A) });
                }
                return Points;
            }
            double Xmin = G.ColumnX - G.ColumnB / 2.0 + Inset, Xmax = G.ColumnX + G.ColumnB / 2.0 - Inset;
            double Ymin = G.ColumnY - G.ColumnH / 2.0 + Inset, Ymax = G.ColumnY + G.ColumnH / 2.0 - Inset;
            for (int i = 0; i < Dowel.NumberB; i++)
            {
                double X = Dowel.NumberB == 1 ? (Xmin + Xmax) / 2.0 : Xmin + (Xmax - Xmin) * i / (Dowel.NumberB - 1);
                Points.Add(new[] { X, Ymin });
                Points.Add(new[] { X, Ymax });
            }
            for (int i = 1; i <= Dowel.NumberL; i++)
            {
                double Y = Ymin + (Ymax - Ymin) * i / (Dowel.NumberL + 1);
                Points.Add(new[] { Xmin, Y });
                Points.Add(new[] { Xmax, Y });
            }
            return Points;
        }
    }
}
