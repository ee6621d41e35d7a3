// Stand-in for the BIM host API (Autodesk.Revit.DB.Structure): rebars made in the document from curves or a shape
// (count and spacing of a shape-driven layout, hooks and their orientation, cover), area reinforcement on a host
// face; each is an element of the document with its bar type, host, curves and layout parameters, saved to and read
// from the document file like other elements.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public enum RebarTerminationOrientation
    {
        Left = 0,
        Right = 1,
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum RebarLayoutRule
    {
        Single = 0,
        FixedNumber = 1,
        MaximumSpacing = 2,
        NumberWithSpacing = 3,
        MinimumClearSpacing = 4,
    }

    /// <summary>The hooks at a bar's ends: their types (InvalidElementId: none) and the side each turns to.</summary>
    public class BarTerminationsData
    {
        public BarTerminationsData(Document document)
        {
            HookTypeIdAtStart = ElementId.InvalidElementId;
            HookTypeIdAtEnd = ElementId.InvalidElementId;
        }

        public ElementId HookTypeIdAtStart { get; set; }

        public ElementId HookTypeIdAtEnd { get; set; }

        public RebarTerminationOrientation TerminationOrientationAtStart { get; set; }

        public RebarTerminationOrientation TerminationOrientationAtEnd { get; set; }
    }

    /// <summary>
    /// A rebar (set) of the document: its bar type (the element's type), host, style, shape, hooks, the centre line of
    /// its first bar (the element's geometry: lines and arcs, feet) and its layout along the normal: the rule, the
    /// number of bar positions, the spacing, and which end bars are kept.
    /// </summary>
    public partial class Rebar
    {
        /// <summary>
        /// A rebar of one bar along the curves (connected, in the plane normal to norm) in the host: with
        /// useExistingShapeIfPossible a shape of the document of as many segments, style and hooks is taken; else,
        /// with createNewShape, such a shape is made. Null when no shape fits and none may be made.
        /// </summary>
        public static Rebar CreateFromCurves(Document doc, RebarStyle style, RebarBarType barType, Element host, XYZ norm, IList<Curve> curves,
            BarTerminationsData terminationsData, bool useExistingShapeIfPossible, bool createNewShape)
        {
            if (barType == null || host == null || curves == null || curves.Count == 0)
            {
                throw new System.ArgumentException("A rebar needs a bar type, a host and its curves.");
            }
            for (int i = 1; i < curves.Count; i++)
            {
                if (curves[i - 1].GetEndPoint(1).DistanceTo(curves[i].GetEndPoint(0)) > 1.0e-6)
                {
                    throw new System.ArgumentException("The rebar's curves are not connected.");
                }
            }
            RebarShape Shape = FindShape(doc, style, curves.Count, terminationsData, useExistingShapeIfPossible, createNewShape);
            if (Shape == null)
            {
                return null;
            }

            Rebar Made = new Rebar { ClassName = "Rebar", Name = "Rebar", CategoryId = BuiltInCategory.OST_Rebar };
            Made.TypeIdValue = barType.Id.Value;
            Made.HostIdValue = host.Id.Value;
            doc.Add(Made);
            Made.SetValue(BuiltInParameter.REBAR_ELEM_HOOK_STYLE, StorageType.Integer, (int)style);
            Made.SetValue(BuiltInParameter.REBAR_SHAPE, StorageType.ElementId, Shape.Id);
            Made.SetValue(BuiltInParameter.REBAR_ELEM_HOOK_START_TYPE, StorageType.ElementId, terminationsData.HookTypeIdAtStart);
            Made.SetValue(BuiltInParameter.REBAR_ELEM_HOOK_END_TYPE, StorageType.ElementId, terminationsData.HookTypeIdAtEnd);
            Made.SetValue(BuiltInParameter.REBAR_ELEM_HOOK_START_ORIENT, StorageType.Integer, (int)terminationsData.TerminationOrientationAtStart);
            Made.SetValue(BuiltInParameter.REBAR_ELEM_HOOK_END_ORIENT, StorageType.Integer, (int)terminationsData.TerminationOrientationAtEnd);
            Made.SetValue(BuiltInParameter.REBAR_ELEM_LENGTH, StorageType.Double, curves.Sum(c => c.Length));
            Parameter Mark = host.get_Parameter(BuiltInParameter.ALL_MODEL_MARK);
            Made.SetValue(BuiltInParameter.REBAR_ELEM_HOST_MARK, StorageType.String, Mark == null ? "" : Mark.AsString() ?? "");
            Made.GeometryNode = new XElement("Geometry", new XElement("Normal", new XAttribute("value", norm)), curves.Select(c => c.Write()));
            Made.SetLayout(RebarLayoutRule.Single, 1, 0.0, true, true, true);
            doc.Changed();
            return Made;
        }

        private static RebarShape FindShape(Document doc, RebarStyle style, int segments, BarTerminationsData hooks, bool useExisting, bool createNew)
        {
            int StartAngle = HookAngle(doc, hooks.HookTypeIdAtStart);
            int EndAngle = HookAngle(doc, hooks.HookTypeIdAtEnd);
            if (useExisting)
            {
                foreach (RebarShape Existing in doc.AllElements().OfType<RebarShape>())
                {
                    if (Existing.RebarStyle == style && ShapeValue(Existing, "Segments") == segments
                        && ShapeValue(Existing, "Hook At Start") == StartAngle && ShapeValue(Existing, "Hook At End") == EndAngle)
                    {
                        return Existing;
                    }
                }
            }
            if (!createNew)
            {
                return null;
            }
            RebarShape Made = RebarShape.Create(doc, new RebarShapeDefinitionBySegments(doc, segments), style, StartAngle,
                Orientation(hooks.TerminationOrientationAtStart), EndAngle, Orientation(hooks.TerminationOrientationAtEnd));
            Made.Name = "Shape " + segments + (style == RebarStyle.StirrupTie ? " T" : "") + (StartAngle > 0 || EndAngle > 0 ? "_" + StartAngle + "_" + EndAngle : "");
            return Made;
        }

        private static RebarHookOrientation Orientation(RebarTerminationOrientation orientation)
        {
            return orientation == RebarTerminationOrientation.Left ? RebarHookOrientation.Left : RebarHookOrientation.Right;
        }

        /// <summary>The hook type's angle in whole degrees (its REBAR_HOOK_ANGLE, radians); 0 for no hook.</summary>
        private static int HookAngle(Document doc, ElementId hookId)
        {
            Element Hook = hookId == null || hookId.Value < 0 ? null : doc.GetElement(hookId);
            Parameter Angle = Hook == null ? null : Hook.get_Parameter(BuiltInParameter.REBAR_HOOK_ANGLE);
            return Angle == null ? 0 : (int)System.Math.Round(Angle.AsDouble() * 180.0 / System.Math.PI);
        }

        private static int ShapeValue(RebarShape shape, string name)
        {
            Parameter Found = shape.Parameters.Cast<Parameter>().FirstOrDefault(p => p.Definition.Name == name);
            return Found == null ? 0 : Found.AsInteger();
        }

        internal void SetValue(BuiltInParameter id, StorageType storage, object value)
        {
            Parameter Found = get_Parameter(id);
            if (Found == null)
            {
                Found = new Parameter(this, new InternalDefinition(id.ToString(), null, id), storage);
                Found.BuiltIn = id;
                OwnParameters.Add(Found);
            }
            Found.Value = value;
        }

        internal void SetLayout(RebarLayoutRule rule, int numberOfBarPositions, double spacing, bool barsOnNormalSide, bool includeFirstBar, bool includeLastBar)
        {
            SetValue(BuiltInParameter.REBAR_ELEM_LAYOUT_RULE, StorageType.Integer, (int)rule);
            SetValue(BuiltInParameter.REBAR_NUMBER_OF_BAR_POSITIONS, StorageType.Integer, numberOfBarPositions);
            SetValue(BuiltInParameter.REBAR_ELEM_BAR_SPACING, StorageType.Double, spacing);
            SetValue(BuiltInParameter.REBAR_ELEM_BARS_ON_NORMAL_SIDE, StorageType.Integer, barsOnNormalSide ? 1 : 0);
            // The end bars left out are positions without a bar (with one position, that bar is always kept).
            int Quantity = numberOfBarPositions;
            if (numberOfBarPositions > 1)
            {
                Quantity -= (includeFirstBar ? 0 : 1) + (includeLastBar ? 0 : 1);
            }
            SetValue(BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS, StorageType.Integer, System.Math.Max(Quantity, 0));
            if (Document != null)
            {
                Document.Changed();
            }
        }

        public RebarLayoutRule LayoutRule
        {
            get { return (RebarLayoutRule)IntegerValue(BuiltInParameter.REBAR_ELEM_LAYOUT_RULE); }
        }

        /// <summary>The number of bars of the set (its positions less the end bars left out).</summary>
        public int Quantity
        {
            get { return IntegerValue(BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS); }
        }

        public int NumberOfBarPositions
        {
            get { return IntegerValue(BuiltInParameter.REBAR_NUMBER_OF_BAR_POSITIONS); }
        }

        /// <summary>The distance between the bars (feet).</summary>
        public double MaxSpacing
        {
            get
            {
                Parameter Found = get_Parameter(BuiltInParameter.REBAR_ELEM_BAR_SPACING);
                return Found == null ? 0.0 : Found.AsDouble();
            }
        }

        /// <summary>The distance from the first to the last bar position (feet).</summary>
        public double ArrayLength
        {
            get { return NumberOfBarPositions > 1 ? (NumberOfBarPositions - 1) * MaxSpacing : 0.0; }
        }

        public ElementId GetShapeId()
        {
            Parameter Found = get_Parameter(BuiltInParameter.REBAR_SHAPE);
            return Found == null ? ElementId.InvalidElementId : Found.AsElementId();
        }

        public ElementId GetHookTypeId(int end)
        {
            Parameter Found = get_Parameter(end == 0 ? BuiltInParameter.REBAR_ELEM_HOOK_START_TYPE : BuiltInParameter.REBAR_ELEM_HOOK_END_TYPE);
            return Found == null ? ElementId.InvalidElementId : Found.AsElementId();
        }

        /// <summary>The rebar is shown unobscured in the view (kept per view as "Unobscured In View &lt;id&gt;").</summary>
        public bool IsUnobscuredInView(View view)
        {
            Parameter Found = OwnParameters.FirstOrDefault(p => p.Definition.Name == "Unobscured In View " + view.Id.Value);
            return Found != null && Found.AsInteger() != 0;
        }

        public void SetUnobscuredInView(View view, bool unobscured)
        {
            string Name = "Unobscured In View " + view.Id.Value;
            Parameter Found = OwnParameters.FirstOrDefault(p => p.Definition.Name == Name);
            if (Found == null)
            {
                Found = new Parameter(this, new InternalDefinition(Name, null, BuiltInParameter.INVALID), StorageType.Integer);
                OwnParameters.Add(Found);
            }
            Found.Value = unobscured ? 1 : 0;
        }

        public RebarShapeDrivenAccessor GetShapeDrivenAccessor()
        {
            return new RebarShapeDrivenAccessor(this);
        }

        /// <summary>The centre line of the set's first bar.</summary>
        public IList<Curve> GetCenterlineCurves(bool adjustForSelfIntersection, bool suppressHooks, bool suppressBendRadius)
        {
            return GeometryNode == null ? new List<Curve>()
                : GeometryNode.Elements().Where(n => n.Name.LocalName == "Line" || n.Name.LocalName == "Arc").Select(Curve.Read).ToList();
        }

        private int IntegerValue(BuiltInParameter id)
        {
            Parameter Found = get_Parameter(id);
            return Found == null ? 0 : Found.AsInteger();
        }
    }

    /// <summary>The layout of a rebar set along its normal.</summary>
    public class RebarShapeDrivenAccessor
    {
        private readonly Rebar Rebar;

        internal RebarShapeDrivenAccessor(Rebar rebar)
        {
            Rebar = rebar;
        }

        /// <summary>numberOfBarPositions bars spacing apart (feet); at least one position and a positive spacing.</summary>
        public void SetLayoutAsNumberWithSpacing(int numberOfBarPositions, double spacing, bool barsOnNormalSide, bool includeFirstBar, bool includeLastBar)
        {
            if (numberOfBarPositions < 1 || spacing <= 0)
            {
                throw new System.ArgumentException("The layout needs at least one bar and a positive spacing.");
            }
            Rebar.SetLayout(RebarLayoutRule.NumberWithSpacing, numberOfBarPositions, spacing, barsOnNormalSide, includeFirstBar, includeLastBar);
        }

        /// <summary>numberOfBarPositions bars spread evenly over arrayLength (feet).</summary>
        public void SetLayoutAsFixedNumber(int numberOfBarPositions, double arrayLength, bool barsOnNormalSide, bool includeFirstBar, bool includeLastBar)
        {
            if (numberOfBarPositions < 1 || arrayLength < 0)
            {
                throw new System.ArgumentException("The layout needs at least one bar and a length.");
            }
            Rebar.SetLayout(RebarLayoutRule.FixedNumber, numberOfBarPositions,
                numberOfBarPositions > 1 ? arrayLength / (numberOfBarPositions - 1) : 0.0, barsOnNormalSide, includeFirstBar, includeLastBar);
        }

        /// <summary>As many bars over arrayLength (feet) as fit at most spacing apart.</summary>
        public void SetLayoutAsMaximumSpacing(double spacing, double arrayLength, bool barsOnNormalSide, bool includeFirstBar, bool includeLastBar)
        {
            if (spacing <= 0 || arrayLength < 0)
            {
                throw new System.ArgumentException("The layout needs a positive spacing and a length.");
            }
            int Spaces = (int)System.Math.Ceiling(arrayLength / spacing - 1.0e-9);
            Rebar.SetLayout(RebarLayoutRule.MaximumSpacing, Spaces + 1, Spaces > 0 ? arrayLength / Spaces : 0.0, barsOnNormalSide, includeFirstBar, includeLastBar);
        }

        public void SetLayoutAsSingle()
        {
            Rebar.SetLayout(RebarLayoutRule.Single, 1, 0.0, true, true, true);
        }
    }

    public partial class RebarBarType
    {
        /// <summary>The hook length the bar type gives for the hook type (feet; 0 when it gives none).</summary>
        public double GetHookLength(ElementId hookId)
        {
            Parameter Found = OwnParameters.FirstOrDefault(p => p.Definition.Name == "Hook Length " + hookId.Value);
            return Found == null ? 0.0 : Found.AsDouble();
        }

        public void SetHookLength(ElementId hookId, double hookLength)
        {
            Own("Hook Length " + hookId.Value, StorageType.Double).Value = hookLength;
        }

        public bool GetHookPermission(ElementId hookId)
        {
            Parameter Found = OwnParameters.FirstOrDefault(p => p.Definition.Name == "Hook Permission " + hookId.Value);
            return Found != null && Found.AsInteger() != 0;
        }

        public void SetHookPermission(ElementId hookId, bool permission)
        {
            Own("Hook Permission " + hookId.Value, StorageType.Integer).Value = permission ? 1 : 0;
        }

        private Parameter Own(string name, StorageType storage)
        {
            Parameter Found = OwnParameters.FirstOrDefault(p => p.Definition.Name == name);
            if (Found == null)
            {
                Found = new Parameter(this, new InternalDefinition(name, storage == StorageType.Double ? SpecTypeId.Length : null, BuiltInParameter.INVALID), storage);
                OwnParameters.Add(Found);
            }
            if (Document != null)
            {
                Document.Changed();
            }
            return Found;
        }
    }

    public class AreaReinforcementType : ElementType
    {
        internal AreaReinforcementType()
        {
        }

        /// <summary>A new area reinforcement type in the document.</summary>
        public static ElementId CreateDefaultAreaReinforcementType(Document doc)
        {
            AreaReinforcementType Made = new AreaReinforcementType { ClassName = "AreaReinforcementType", Name = "Area Reinforcement" };
            doc.Add(Made);
            doc.Changed();
            return Made.Id;
        }
    }

    /// <summary>
    /// Bars over a host's face inside a boundary (its curves, the element's geometry), in two directions (the major
    /// one given) at the top and bottom; its values (spacings, bar and hook types, active layers) are its parameters.
    /// </summary>
    public class AreaReinforcement : Element
    {
        internal AreaReinforcement()
        {
        }

        public static AreaReinforcement Create(Document document, Element hostElement, IList<Curve> curveArray, XYZ majorDirection,
            ElementId areaReinforcementTypeId, ElementId rebarBarTypeId, ElementId rebarHookTypeId)
        {
            if (hostElement == null || curveArray == null || curveArray.Count < 3)
            {
                throw new System.ArgumentException("Area reinforcement needs a host and a closed boundary of at least three curves.");
            }
            AreaReinforcement Made = new AreaReinforcement { ClassName = "AreaReinforcement", Name = "Area Reinforcement", CategoryId = BuiltInCategory.OST_AreaRein };
            Made.TypeIdValue = areaReinforcementTypeId.Value;
            Made.HostIdValue = hostElement.Id.Value;
            document.Add(Made);
            foreach (BuiltInParameter Bar in new[] { BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_TOP_DIR_1, BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_TOP_DIR_2,
                BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_BOTTOM_DIR_1, BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_BOTTOM_DIR_2 })
            {
                Made.Own(Bar, StorageType.ElementId).Value = rebarBarTypeId;
            }
            foreach (BuiltInParameter Hook in new[] { BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_TOP_DIR_1, BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_TOP_DIR_2,
                BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_BOTTOM_DIR_1, BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_BOTTOM_DIR_2 })
            {
                Made.Own(Hook, StorageType.ElementId).Value = rebarHookTypeId;
            }
            foreach (BuiltInParameter Active in new[] { BuiltInParameter.REBAR_SYSTEM_ACTIVE_TOP_DIR_1, BuiltInParameter.REBAR_SYSTEM_ACTIVE_TOP_DIR_2,
                BuiltInParameter.REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_1, BuiltInParameter.REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_2 })
            {
                Made.Own(Active, StorageType.Integer).Value = 1;
            }
            Made.GeometryNode = new XElement("Geometry", new XElement("MajorDirection", new XAttribute("value", majorDirection)), curveArray.Select(c => c.Write()));
            document.Changed();
            return Made;
        }

        internal Parameter Own(BuiltInParameter id, StorageType storage)
        {
            Parameter Found = get_Parameter(id);
            if (Found == null)
            {
                Found = new Parameter(this, new InternalDefinition(id.ToString(), storage == StorageType.Double ? SpecTypeId.Length : null, id), storage);
                Found.BuiltIn = id;
                OwnParameters.Add(Found);
            }
            return Found;
        }
    }
}
