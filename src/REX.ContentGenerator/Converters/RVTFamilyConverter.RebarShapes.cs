using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using REX.ContentGenerator.Families;

namespace REX.ContentGenerator.Converters
{
    /// <summary>
    /// Rebar shapes: a shape of a shape database becomes a rebar shape of its segments (A, B, C, ... in their order,
    /// lengths from metres to feet), bar or stirrup style, with the hooks (angle and orientation) at its ends when the
    /// document's shapes define their hooks. One database shape gives several variants (bar or stirrup, hooks), so
    /// the document's shape is named after the variant.
    /// </summary>
    public partial class RVTFamilyConverter
    {
        /// <summary>The document's rebar shape of the variant, made when there is none of its name.</summary>
        private Element GetRebarShape(REXFamilyType_RebarShape family)
        {
            Document doc = Document;
            REXRebarShapeDescription shape = family.Parameters;
            bool hooks = ReinforcementSettings.GetReinforcementSettings(doc).RebarShapeDefinesHooks;
            EHookAngles hookStart = hooks ? shape.HookStart : EHookAngles.H0;
            EHookAngles hookEnd = hooks ? shape.HookEnd : EHookAngles.H0;
            string name = GetRebarShapeName(family.Name, shape.Stirrup, hookStart, shape.HookOrientStart, hookEnd, shape.HookOrientEnd);

            RebarShape found = new FilteredElementCollector(doc).OfClass(typeof(RebarShape)).Cast<RebarShape>().FirstOrDefault(s => s.Name == name);
            if (found != null)
                return found;

            List<string> segments = new List<string>(shape.Dimensions.Segments.Keys);
            segments.Sort(StringComparer.Ordinal);
            RebarShapeDefinitionBySegments definition = new RebarShapeDefinitionBySegments(doc, segments.Count);
            foreach (string segment in segments)
                definition.AddParameter(segment, shape.Dimensions.Segments[segment] / FeetToMetres);

            Begin();
            RebarShape made = RebarShape.Create(doc, definition, shape.Stirrup ? RebarStyle.StirrupTie : RebarStyle.Standard,
                (int)hookStart, GetHookOrientation(shape.HookOrientStart), (int)hookEnd, GetHookOrientation(shape.HookOrientEnd));
            made.Name = name;
            Certify(made, family, ECategoryType.REBAR_SHAPE);
            return made;
        }

        /// <summary>
        /// The shape's name, then "stirrup" for a stirrup, then the hooks when it has any: each end's angle followed
        /// by L or R (its orientation) when there is a hook, e.g. "21 stirrup 90L-0".
        /// </summary>
        private static string GetRebarShapeName(string name, bool stirrup, EHookAngles hookStart, EHookOrient orientStart, EHookAngles hookEnd, EHookOrient orientEnd)
        {
            if (stirrup)
                name += " stirrup";
            if (hookStart != EHookAngles.H0 || hookEnd != EHookAngles.H0)
                name += " " + GetHookName(hookStart, orientStart) + "-" + GetHookName(hookEnd, orientEnd);
            return name;
        }

        private static string GetHookName(EHookAngles angle, EHookOrient orient)
        {
            if (angle == EHookAngles.H0)
                return "0";
            return (int)angle + (orient == EHookOrient.LeftTop ? "L" : "R");
        }

        private static RebarHookOrientation GetHookOrientation(EHookOrient orient)
        {
            return orient == EHookOrient.LeftTop ? RebarHookOrientation.Left : RebarHookOrientation.Right;
        }
    }
}
