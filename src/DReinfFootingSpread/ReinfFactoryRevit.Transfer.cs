/*
 * Serves the footing to DReinfDesign without a window. Each entry point first runs Prepare, which
 * refills the module's data from the given element. Then Execute generates the bars,
 * GetElementData wraps the sizes in a comparable FootingElementData, and Revit2Robot and
 * Robot2Revit copy sizes and bar layers to the analysis host's RC element or rebuild rebars from
 * its layers through CreateRebar.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using REX.API;
using REX.Common;
using REX.Common.Structural.Concrete;
using REX.DReinfFootingSpread.Resources.Strings;

namespace REX.DReinfFootingSpread
{
    /// <summary>The footing's sizes (m) as DReinfDesign lists and compares them.</summary>
    internal class FootingElementData : REXElementData
    {
        /// <summary>
        /// ColumnL holds the column's h (y) size and ColumnB its b (x) size.
        /// </summary>
        public double L, B, H, ColumnL, ColumnB;

        public override string GetShortDescription()
        {
            // For example, B 2, L 3 and H 0.5 give "2 x 3 x 0.5", with a decimal point under any
            // locale.
            return string.Format(CultureInfo.InvariantCulture, "{0} x {1} x {2}", B, L, H);
        }

        public override bool Equals(object obj)
        {
            FootingElementData Other = obj as FootingElementData;
            // All five sizes must match exactly; Compare and CompareReinforcement return 0 only on
            // this match.
            return Other != null && Other.L == L && Other.B == B && Other.H == H && Other.ColumnL == ColumnL && Other.ColumnB == ColumnB;
        }

        public override int GetHashCode()
        {
            // Only three sizes are hashed, which still gives equal objects equal hashes because
            // Equals checks those three too.
            return L.GetHashCode() ^ B.GetHashCode() ^ H.GetHashCode();
        }
    }

    /// <summary>
    /// The footing handed over by DReinfDesign (no window): its data, its bars generated into the document, and the
    /// transfer of its sizes and bar layers to the analysis host's RC footing and back as rebars.
    /// </summary>
    internal partial class ReinfFactoryRevit
    {
        /// <summary>The element's footing, its column and the document's catalogs into the data, with the default bars; the module's message when it can't.</summary>
        private string Prepare(object Element)
        {
            Element Footing = Element as Element;
            // A missing document, an element that isn't a family instance, and one outside the
            // structural foundation category all get the same message.
            if (Document == null || !(Footing is FamilyInstance) || Footing.Category == null || Footing.Category.BuiltInCategory != BuiltInCategory.OST_StructuralFoundation)
                return Texts.MSG_NoFooting;
            ReadFooting(Footing);
            ReadCatalogs();
            // A document whose read catalog holds no bar ends here, before any default is set.
            if (Ext.Data.InfoData.Count_ReinfBar == 0)
                return Texts.MSG_NoBars;
            // Each call overwrites the module's data with this footing and its default bars, so
            // whatever runs afterwards works on this element alone.
            Ext.Data.SetDefaultBars();
            return null;
        }

        public List<string> Execute(object Element)
        {
            string Error = Prepare(Element);
            if (Error != null)
                return new List<string> { Error };
            // Generate builds from the data Prepare has just filled.
            Generate();
            return new List<string>();
        }

        public REXElementData GetElementData(object Element)
        {
            // Any message from Prepare becomes null, and its reason is not passed on.
            if (Prepare(Element) != null)
                return null;
            DataGeometry G = Ext.Data.GeomData;
            return new FootingElementData { L = G.L, B = G.B, H = G.H, ColumnL = G.ColumnH, ColumnB = G.ColumnB };
        }

        /// <summary>The footing's data, name, mark, level and whether rebars are hosted by it.</summary>
        public REXElementData GetExtendedElementData(object Element, out string Name, out string Mark, out double Volume, out bool ReinforcementExist,
            out bool REXDataExist, out List<object> Levels, out object Material)
        {
            REXElementData Data = GetElementData(Element);
            Element Footing = Element as Element;
            Name = Footing == null ? "" : Footing.Name;
            Parameter MarkParameter = Footing == null ? null : Footing.get_Parameter(BuiltInParameter.ALL_MODEL_MARK);
            // A missing mark parameter and one without a value both give "".
            Mark = MarkParameter == null ? "" : MarkParameter.AsString() ?? "";
            Volume = 0.0;
            REXDataExist = false;
            Material = null;
            Levels = new List<object>();
            ReinforcementExist = false;
            // Every out value is already assigned before this return, as C# requires.
            if (Data == null)
                return null;
            // Footing is non-null here, because Prepare succeeds only for an Element.
            Level Level = Document.GetElement(Footing.LevelId) as Level;
            if (Level != null)
                Levels.Add(Level.Name);
            // Scans every rebar in the document for one hosted by this footing.
            ReinforcementExist = new FilteredElementCollector(Document).OfClass(typeof(Rebar)).Cast<Rebar>().Any(R => R.GetHostId() == Footing.Id);
            return Data;
        }

        private static RobotOM.RConcrElement RobotFooting(object RsaRcObject)
        {
            RobotOM.RobotProjectComponent Component = RsaRcObject as RobotOM.RobotProjectComponent;
            // Accepts a project component, whose Data holds the RC element, or the element itself;
            // anything else yields null.
            return (Component != null ? Component.Data : RsaRcObject) as RobotOM.RConcrElement;
        }

        /// <summary>The footing's sizes (geometry) and its bar layers (reinforcement) to the analysis host's RC footing.</summary>
        public List<string> Revit2Robot(List<object> Elements, bool Geometry, bool Reinforcement, object RsaRcObject)
        {
            List<string> Errors = new List<string>();
            // Only the first element is used; an empty list reaches Prepare as null and yields
            // MSG_NoFooting.
            string Error = Prepare(Elements.Count > 0 ? Elements[0] : null);
            RobotOM.RConcrElement Footing = RobotFooting(RsaRcObject);
            if (Error == null && Footing == null)
                Error = Texts.MSG_NoFooting;
            if (Error != null)
            {
                Errors.Add(Error);
                return Errors;
            }
            DataGeometry G = Ext.Data.GeomData;
            if (Geometry)
            {
                // The footing's L (y) becomes the RC footing's length and its B (x) the width.
                Footing.FootingLength = G.L;
                Footing.FootingWidth = G.B;
                Footing.FootingHeight = G.H;
                // ColumnId stays -1 when no column was read, and the column sizes then go over as
                // zero.
                Footing.ColumnLength = G.ColumnId >= 0 ? G.ColumnH : 0.0;
                Footing.ColumnWidth = G.ColumnId >= 0 ? G.ColumnB : 0.0;
            }
            if (Reinforcement)
            {
                // Existing layers are replaced, not merged.
                Footing.FootingLayers.Clear();
                foreach (BarSet Set in BarSets())
                {
                    // Coordinates go over in meters, as the sets hold them, without the feet
                    // conversion CreateRebar applies.
                    Footing.FootingLayers.Add(new RobotOM.RConcrFootingBarLayer
                    {
                        Name = Set.Name, Diameter = Set.Bar.Diameter, Count = Set.Count, Spacing = Set.Spacing,
                        X1 = Set.Start[0], Y1 = Set.Start[1], Z1 = Set.Start[2], X2 = Set.End[0], Y2 = Set.End[1], Z2 = Set.End[2],
                        NX = Set.Normal[0], NY = Set.Normal[1], NZ = Set.Normal[2],
                    });
                }
            }
            return Errors;
        }

        /// <summary>The analysis host's bar layers of the RC footing as rebars hosted by the footing, of the document's bar type of their diameter.</summary>
        public List<string> Robot2Revit(List<object> Elements, object RsaRcObject)
        {
            List<string> Errors = new List<string>();
            string Error = Prepare(Elements.Count > 0 ? Elements[0] : null);
            RobotOM.RConcrElement Footing = RobotFooting(RsaRcObject);
            if (Error == null && Footing == null)
                Error = Texts.MSG_NoFooting;
            if (Error != null)
            {
                Errors.Add(Error);
                return Errors;
            }
            Document Doc = Document;
            Element Host = Doc.GetElement(new ElementId(Ext.Data.GeomData.FootingId));
            List<BarSet> Sets = new List<BarSet>();
            foreach (RobotOM.RConcrFootingBarLayer Layer in Footing.FootingLayers)
            {
                // A layer matches a catalog bar whose diameter lies within 1e-6 of its own; the
                // first match wins.
                REXBar Bar = Ext.Data.InfoData.CollectionReinfBar.FirstOrDefault(B => Math.Abs(B.Diameter - Layer.Diameter) < 1e-6);
                if (Bar == null)
                {
                    Errors.Add(Texts.MSG_NoBars);
                    // One unmatched layer stops everything before any rebar is made, because the
                    // sets are only gathered in this loop and generated afterwards.
                    return Errors;
                }
                Sets.Add(new BarSet
                {
                    Name = Layer.Name, Bar = Bar, Count = Layer.Count, Spacing = Layer.Spacing,
                    Start = new[] { Layer.X1, Layer.Y1, Layer.Z1 }, End = new[] { Layer.X2, Layer.Y2, Layer.Z2 }, Normal = new[] { Layer.NX, Layer.NY, Layer.NZ },
                });
            }
            // The same transaction rule as in Generate: a transaction is opened only when none is
            // open.
            Transaction Transaction = Doc.IsModifiable ? null : new Transaction(Doc, Texts.TransactionName);
            if (Transaction != null)
                Transaction.Start();
            foreach (BarSet Set in Sets)
            {
                CreateRebar(Doc, Host, Set);
            }
            if (Transaction != null)
                Transaction.Commit();
            // An empty list means that no layer was left without a bar type.
            return Errors;
        }
    }
}
