// Stand-in for the BIM host API (Autodesk.Revit.DB.Structure): rebar shapes made from a definition by segments.
// A shape is a type in the rebar shapes category whose values are its parameters, so the document file writes and
// reads it as any element: its style, the hook angle (degrees) and orientation at each end, its number of
// segments and the segments' lengths (feet) under the parameters' names the definition gives.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    /// <summary>The side a hook turns to, seen along the bar from its end.</summary>
    public enum RebarHookOrientation
    {
        Right = -1,
        Left = 1,
    }

    public abstract class RebarShapeDefinition
    {
        /// <summary>The shape's parameters in the order added: name and default value (feet).</summary>
        internal readonly List<KeyValuePair<string, double>> ShapeParameters = new List<KeyValuePair<string, double>>();

        internal RebarShapeDefinition(Document document)
        {
            Document = document;
        }

        public Document Document { get; private set; }

        /// <summary>Adds a length parameter of the shape with its default value (feet).</summary>
        public void AddParameter(string name, double defaultValue)
        {
            ShapeParameters.Add(new KeyValuePair<string, double>(name, defaultValue));
        }
    }

    /// <summary>A shape of straight segments, one after the other.</summary>
    public class RebarShapeDefinitionBySegments : RebarShapeDefinition
    {
        public RebarShapeDefinitionBySegments(Document document, int numberOfSegments) : base(document)
        {
            NumberOfSegments = numberOfSegments;
        }

        public int NumberOfSegments { get; private set; }
    }

    public class RebarShape : ElementType
    {
        private static readonly ForgeTypeId Integer = new ForgeTypeId("autodesk.spec:spec.int64-2.0.0");

        internal RebarShape()
        {
        }

        /// <summary>
        /// Makes a shape of the definition in the document: bar or stirrup style, the hooks' angles (degrees, 0: no
        /// hook) and orientations at start and end. It is named "Rebar Shape" until named.
        /// </summary>
        public static RebarShape Create(Document document, RebarShapeDefinition definition, RebarStyle style,
            int startHookAngle, RebarHookOrientation startHookOrientation, int endHookAngle, RebarHookOrientation endHookOrientation)
        {
            RebarShape Made = new RebarShape { ClassName = "RebarShape", Name = "Rebar Shape", CategoryId = BuiltInCategory.OST_RebarShape };
            document.Add(Made);
            Made.Add("Style", SpecTypeId.String, StorageType.String, style.ToString());
            Made.Add("Hook At Start", Integer, StorageType.Integer, startHookAngle);
            Made.Add("Hook Orientation At Start", SpecTypeId.String, StorageType.String, startHookOrientation.ToString());
            Made.Add("Hook At End", Integer, StorageType.Integer, endHookAngle);
            Made.Add("Hook Orientation At End", SpecTypeId.String, StorageType.String, endHookOrientation.ToString());
            RebarShapeDefinitionBySegments Segments = definition as RebarShapeDefinitionBySegments;
            if (Segments != null)
            {
                Made.Add("Segments", Integer, StorageType.Integer, Segments.NumberOfSegments);
            }
            foreach (KeyValuePair<string, double> Item in definition.ShapeParameters)
            {
                Made.Add(Item.Key, SpecTypeId.Length, StorageType.Double, Item.Value);
            }
            document.Changed();
            return Made;
        }

        /// <summary>The shape's style (its "Style" value; standard when it has none).</summary>
        public RebarStyle RebarStyle
        {
            get
            {
                Parameter Found = OwnParameters.FirstOrDefault(p => p.Definition.Name == "Style");
                RebarStyle Style;
                return Found != null && System.Enum.TryParse(Found.AsString(), out Style) ? Style : RebarStyle.Standard;
            }
        }

        private void Add(string name, ForgeTypeId spec, StorageType storage, object value)
        {
            Parameter Made = new Parameter(this, new InternalDefinition(name, spec, BuiltInParameter.INVALID), storage);
            Made.Value = value;
            OwnParameters.Add(Made);
        }
    }
}
