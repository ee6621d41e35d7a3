/*
 * Turns the footing's bar sets into Revit rebars. Generate finds the host footing by the id in the
 * geometry data and opens its own transaction only when the document isn't already modifiable. It
 * then hands each set to CreateRebar, which finds the bar and hook types by name, builds one
 * straight bar from meter coordinates and spreads copies along the set's normal.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using REX.DReinfFootingSpread.Resources.Strings;

namespace REX.DReinfFootingSpread
{
    internal partial class ReinfFactoryRevit
    {
        /// <summary>
        /// The bar sets as rebars hosted by the footing, in the transaction the host holds open (the manager's)
        /// or else in one of the module's own.
        /// </summary>
        public void Generate()
        {
            Document Doc = Document;
            if (Doc == null)
                return;
            Element Host = Doc.GetElement(new ElementId(Ext.Data.GeomData.FootingId));
            // IsModifiable is true while a transaction is already open, and starting a second one
            // there would fail; the module's own transaction is committed after all sets.
            Transaction Transaction = Doc.IsModifiable ? null : new Transaction(Doc, Texts.TransactionName);
            if (Transaction != null)
                Transaction.Start();
            foreach (BarSet Set in BarSets())
            {
                CreateRebar(Doc, Host, Set);
            }
            if (Transaction != null)
                Transaction.Commit();
        }

        private static XYZ Point(double[] Meters)
        {
            // The sets' points are in meters, and dividing by FeetToMeters gives Revit's internal
            // feet; the normal is a direction, so CreateRebar passes it unconverted.
            return new XYZ(Meters[0] / FeetToMeters, Meters[1] / FeetToMeters, Meters[2] / FeetToMeters);
        }

        private static T TypeNamed<T>(Document Doc, string Name) where T : Element
        {
            // Returns the first element of type T with exactly that name, or null for a null name
            // or no match.
            return Name == null ? null : new FilteredElementCollector(Doc).OfClass(typeof(T)).Cast<T>().FirstOrDefault(T_ => T_.Name == Name);
        }

        private void CreateRebar(Document Doc, Element Host, BarSet Set)
        {
            RebarBarType BarType = TypeNamed<RebarBarType>(Doc, Set.Bar.Name);
            RebarHookType StartHook = Set.HookStart == null ? null : TypeNamed<RebarHookType>(Doc, Set.HookStart.Name);
            RebarHookType EndHook = Set.HookEnd == null ? null : TypeNamed<RebarHookType>(Doc, Set.HookEnd.Name);
            IList<Curve> Curves = new List<Curve> { Line.CreateBound(Point(Set.Start), Point(Set.End)) };
            XYZ Normal = new XYZ(Set.Normal[0], Set.Normal[1], Set.Normal[2]);
            BarTerminationsData Hooks = new BarTerminationsData(Doc);
            Hooks.HookTypeIdAtStart = StartHook == null ? ElementId.InvalidElementId : StartHook.Id;
            Hooks.HookTypeIdAtEnd = EndHook == null ? ElementId.InvalidElementId : EndHook.Id;
            // The two true flags let Revit reuse a matching rebar shape or else create a new one.
            Rebar Made = Rebar.CreateFromCurves(Doc, RebarStyle.Standard, BarType, Host, Normal, Curves, Hooks, true, true);
            if (Set.Count > 1)
                Made.GetShapeDrivenAccessor().SetLayoutAsNumberWithSpacing(Set.Count, Set.Spacing / FeetToMeters, true, true, true);
        }
    }
}
