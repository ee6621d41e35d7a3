/*
 * Turns a bar or stirrup polyline into a matched rebar shape and writes the result back onto the
 * caller's AREXRnfShapeBar or AREXRnfShapeStirrup. Each Get...Shape method takes the point list
 * and builds the start and end hooks from the signed hook values, or takes hooks from the caller.
 * It then settles a plane normal and passes the vertices to the shared REXFamilyConverter. From
 * the converter's result it sets the shape code, dimensions, signed hooks, insertion point,
 * location transform and direction vector. All methods share one converter and shape database
 * name, so Close must come after the last analysis call.
 */
using REX.Common.Geometry;
using REX.ContentGenerator;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;
using REX.ContentGenerator.Geometry;
using System;
using System.Collections.Generic;

namespace REX.Common.Reinforcement
{
    internal class AREXShapeAnalyse
    {
        /// <summary>
        /// Stored and returned only through RebarDbName; no method in this class reads it.
        /// </summary>
        protected String m_RebarDbName;
        /// <summary>
        /// Passed as the shape database name to every GetRebar call. The constructor sets it, and
        /// ShapeDbName can replace it between calls.
        /// </summary>
        protected String m_ShapeDbName;
        protected String m_DbPath;
        /// <summary>
        /// Created by the constructor and shared by every analysis call. Close releases it and sets
        /// the field to null, so any Get...Shape call after Close would dereference null.
        /// </summary>
        protected REXFamilyConverter m_RexFamConv;
        /// <summary>
        /// Replaced each time SetRebarBarTypeDb runs, which includes every Diameter/Steel overload,
        /// and each time RebarDbDesc is set.
        /// </summary>
        protected REXRebarBarTypeDescription m_RebarDbDesc;

        /// <summary>
        /// Passes false for UseAllShapeCodes, so shape analysis stays filtered by code.
        /// </summary>
        public AREXShapeAnalyse(String ShapeDbName, String DbPath)
            : this(ShapeDbName, DbPath, false)
        {
        }

        public AREXShapeAnalyse(String ShapeDbName, String DbPath, Boolean UseAllShapeCodes)
        {
            m_RexFamConv = new REXFamilyConverter();
            m_RexFamConv.Settings.DatabaseAccess = EDBAccess.REX_SHAPE_WSAS;
            // Mirrored shape analysis is always switched off for this converter, whatever the
            // caller passes.
            m_RexFamConv.Settings.MirroredShapeAnalysis = false;
            // Inverse of UseAllShapeCodes: the default false turns code filtering on, while true
            // lets analysis consider every shape code.
            m_RexFamConv.Settings.CodeFilteredShapeAnalysis = !UseAllShapeCodes;
            m_DbPath = DbPath;
            m_ShapeDbName = ShapeDbName;
        }

        /// <summary>
        /// Drops the stored description, then closes the converter before clearing the field, so
        /// the converter is closed exactly once per Close.
        /// </summary>
        public void Close()
        {
            m_RebarDbDesc = null;
            m_RexFamConv.Close();
            m_RexFamConv = null;
        }

        public String DbPath
        {
            get { return m_DbPath; }
        }

        public String RebarDbName
        {
            get { return m_RebarDbName; }
            set { m_RebarDbName = value; }
        }

        public String ShapeDbName
        {
            get { return m_ShapeDbName; }
            set { m_ShapeDbName = value; }
        }

        public REXRebarBarTypeDescription RebarDbDesc
        {
            get { return m_RebarDbDesc; }
            // The setter stores a new description built from the value, not the reference the
            // caller passed in.
            set { m_RebarDbDesc = new REXRebarBarTypeDescription(value); }
        }

        /// <summary>
        /// Returns false without touching Stir when TypeDesc is null or the stirrup has fewer than
        /// two coordinates. It also returns false when the family lookup or the converter yields
        /// nothing. Even then, the normal write-back and the Vector reset may already have changed
        /// Stir.
        /// </summary>
        public Boolean GetStirShape(AREXRnfShapeStirrup Stir, REXRebarBarTypeDescription TypeDesc, Boolean Seismic)
        {
            if (TypeDesc == null)
                return false;

            RnfStirrup dataStir = Stir.GetStirrup();

            // A lookup that finds nothing, or that returns another family type, makes the as-cast
            // null. rebar then stays null and the method returns false further down.
            REXFamilyType_RebarBarType rebartype = m_RexFamConv.GetFamily(TypeDesc,
                EElementType.N_A,
                EMaterial.N_A,
                ECategoryType.RebarBarType) as REXFamilyType_RebarBarType;

            // The point array holds x,y,z triples, so a single coordinate or an empty array skips
            // all processing.
            if (dataStir.dblPoints.Length > 1)
            {
                REXFamilyType_RebarHook HookStart = new REXFamilyType_RebarHook();
                HookStart.Parameters.Stirrup = true;
                HookStart.Parameters.Seismic = Seismic;
                // For the start hook, a negative value means HE_STANDARD, as for the end hook
                // below.
                if (dataStir.intHookStart < 0)
                    HookStart.Parameters.HookOrient = EHookOrient.HE_STANDARD;
                else
                    HookStart.Parameters.HookOrient = EHookOrient.HE_REVERSED;
                // The switch reads the absolute value, so 90, 135 and 180 of either sign give a
                // hooked angle. Any other value gives HA_NO here.
                switch (Math.Abs(dataStir.intHookStart))
                {
                    case 90:
                        HookStart.Parameters.Angle = EHookAngles.HA_90;
                        break;
                    case 135:
                        HookStart.Parameters.Angle = EHookAngles.HA_135;
                        break;
                    case 180:
                        HookStart.Parameters.Angle = EHookAngles.HA_180;
                        break;
                    default:
                        HookStart.Parameters.Angle = EHookAngles.HA_NO;
                        break;
                }

                REXFamilyType_RebarHook HookEnd = new REXFamilyType_RebarHook();
                HookEnd.Parameters.Stirrup = true;
                HookEnd.Parameters.Seismic = Seismic;
                if (dataStir.intHookEnd < 0)
                    HookEnd.Parameters.HookOrient = EHookOrient.HE_STANDARD;
                else
                    HookEnd.Parameters.HookOrient = EHookOrient.HE_REVERSED;
                switch (Math.Abs(dataStir.intHookEnd))
                {
                    case 90:
                        HookEnd.Parameters.Angle = EHookAngles.HA_90;
                        break;
                    case 135:
                        HookEnd.Parameters.Angle = EHookAngles.HA_135;
                        break;
                    case 180:
                        HookEnd.Parameters.Angle = EHookAngles.HA_180;
                        break;
                    default:
                        HookEnd.Parameters.Angle = EHookAngles.HA_NO;
                        break;
                }
                REXxyz normal;
                // A normal counts as present when any component's magnitude exceeds EpsilonLength.
                // Otherwise it is derived and written back.
                if (dataStir.dblNormal != null && dataStir.dblNormal.Length > 0)
                {
                    if (Math.Abs(dataStir.dblNormal[0]) > REXGeometry.EpsilonLength ||
                        Math.Abs(dataStir.dblNormal[1]) > REXGeometry.EpsilonLength ||
                        Math.Abs(dataStir.dblNormal[2]) > REXGeometry.EpsilonLength)
                    {
                        normal = new REXxyz(dataStir.dblNormal[0], dataStir.dblNormal[1], dataStir.dblNormal[2]);
                    }
                    else
                    {
                        // More than six coordinates means at least three points. The normal is
                        // then the unit cross product of the second segment (p1 to p2) and the
                        // first (p0 to p1). For a polyline lying in the XY plane it lies along Z.
                        // With one or two points it falls back to (0,0,1).
                        if (dataStir.dblPoints.Length > 6)
                        {
                            double[] pVecX = REXGeometry.Subtract(REXGeometry.GetXYZ(dataStir.dblPoints, 1), REXGeometry.GetXYZ(dataStir.dblPoints, 0));
                            normal = new REXxyz(REXGeometry.GetUnitVector(REXGeometry.CrossProduct(REXGeometry.Subtract(REXGeometry.GetXYZ(dataStir.dblPoints, 2), REXGeometry.GetXYZ(dataStir.dblPoints, 1)), pVecX)));
                        }
                        else
                            normal = new REXxyz(0, 0, 1);
                        // The derived normal is written back through SetStirrup before the
                        // converter runs, so Stir keeps it even if the method later returns false.
                        dataStir.dblNormal = normal.getDblArray();

                        Stir.SetStirrup(dataStir);
                    }
                }
                else
                {
                    // With no normal array at all, the same three-point derivation or the (0,0,1)
                    // fallback is used and written back.
                    if (dataStir.dblPoints.Length > 6)
                    {
                        double[] pVecX = REXGeometry.Subtract(REXGeometry.GetXYZ(dataStir.dblPoints, 1), REXGeometry.GetXYZ(dataStir.dblPoints, 0));
                        normal = new REXxyz(REXGeometry.GetUnitVector(REXGeometry.CrossProduct(REXGeometry.Subtract(REXGeometry.GetXYZ(dataStir.dblPoints, 2), REXGeometry.GetXYZ(dataStir.dblPoints, 1)), pVecX)));
                    }
                    else
                        normal = new REXxyz(0, 0, 1);
                    dataStir.dblNormal = normal.getDblArray();

                    Stir.SetStirrup(dataStir);
                }

                REXFamilyType_Rebar rebar = null;
                List<REXxyz> vertices = new List<REXxyz>();
                if (rebartype != null)
                {
                    // One vertex per x,y,z triple: 12 coordinates give (12+1)/3 = 4 vertices.
                    for (int i = 0; i < (dataStir.dblPoints.Length + 1) / 3; i++)
                    {
                        vertices.Add(new REXxyz(dataStir.dblPoints[i * 3], dataStir.dblPoints[i * 3 + 1], dataStir.dblPoints[i * 3 + 2]));
                    }
                    // A closed stirrup repeats its first point at the end, so the polyline sent to
                    // the converter returns to its start.
                    if (dataStir.blnIsClosed)
                        vertices.Add(new REXxyz(dataStir.dblPoints[0], dataStir.dblPoints[1], dataStir.dblPoints[2]));
                    // The fourth argument is true here, where both bar methods pass false.
                    rebar = m_RexFamConv.GetRebar(vertices, normal, rebartype, true, HookStart, HookEnd, m_ShapeDbName);
                }
                // Vector is reset before the null check, so even a failed conversion leaves it
                // set. It takes the BasisX of the rebar's location transform when the rebar has a
                // Vector, and otherwise the BasisX of the stirrup's existing TranRexLoc.
                Stir.Vector = new double[3];
                if (rebar != null && rebar.Vector != null)
                    rebar.Trans3D_Loc.BasisX.CopyTo(Stir.Vector, 0);
                else
                    Stir.TranRexLoc.BasisX.CopyTo(Stir.Vector, 0);
                if (rebar == null)
                {
                    return false;
                }

                // The converter may change a hook's orientation, so its sign is rebuilt from the
                // result. For example, input 135 with HE_STANDARD returned gives -135, keeping
                // negative as standard.
                if (rebar.HookStart.Parameters.HookOrient == EHookOrient.HE_STANDARD)
                    Stir.HookStart = -Math.Abs(dataStir.intHookStart);
                else
                    Stir.HookStart = Math.Abs(dataStir.intHookStart);

                if (rebar.HookEnd.Parameters.HookOrient == EHookOrient.HE_STANDARD)
                    Stir.HookEnd = -Math.Abs(dataStir.intHookEnd);
                else
                    Stir.HookEnd = Math.Abs(dataStir.intHookEnd);

                // Code and dimensions come from the shape the converter matched. An empty code
                // sends placement to the 2D fallback below.
                Stir.ShapeCode = rebar.Shape.Parameters.Code;
                Stir.ShapeDims = new REXRebarShapeDimensions(rebar.Shape.Parameters.Dimensions);

                // TranRexLoc is taken from the location transform before the branch; the else
                // branch replaces it with the 2D transform.
                Stir.TranRexLoc = new TransformDbl(rebar.Trans3D_Loc);
                Stir.InsPoint = new double[3];
                // With a matched code and an origin, the insertion point is the shape origin
                // mapped through the location transform into global coordinates. The normal is the
                // transform's Z basis.
                if (Stir.ShapeCode != "" && rebar.Origin != null)
                {
                    Stir.TranRexLoc = new TransformDbl(rebar.Trans3D_Loc);
                    Stir.InsPoint = rebar.Origin.getDblArray();
                    Stir.InsPoint = REXGeometry.TransformSinglePt2Global(Stir.InsPoint, Stir.TranRexLoc);
                    Stir.Normal = new double[3];
                    rebar.Trans3D_Loc.BasisZ.CopyTo(Stir.Normal, 0);
                    // For an open stirrup with a positive (reversed) start hook, both the
                    // transform origin and the insertion point move half a bar diameter. With a
                    // diameter of 12 and a first segment from (0,0,0) to (100,0,0), the offset is
                    // (6,0,0), and it is negated for the origin when the rebar is inversed.
                    if(!dataStir.blnIsClosed && dataStir.intHookStart > 0)
                    {
                        REXxyz offset;
                        if (rebar.Inversed)
                            offset = REXGeometry.GetUnitVector(REXGeometry.Subtract(vertices[0], vertices[1]));
                        else
                            offset = REXGeometry.GetUnitVector(REXGeometry.Subtract(vertices[1], vertices[0]));
                        offset = REXGeometry.Multiply(offset, 0.5 * dataStir.dblDiam);
                        Stir.TranRexLoc.Origin = REXGeometry.Add(Stir.TranRexLoc.Origin, offset.getDblArray());
                        // The insertion point always moves along p0 to p1, whatever rebar.Inversed
                        // is; only the origin shift above follows it.
                        offset = REXGeometry.GetUnitVector(REXGeometry.Subtract(vertices[1], vertices[0]));
                        offset = REXGeometry.Multiply(offset, 0.5 * dataStir.dblDiam);
                        Stir.InsPoint = REXGeometry.Add(Stir.InsPoint, offset.getDblArray());
                    }
                }
                else
                {
                    // Without a code or origin, placement uses the 2D transform, the first input
                    // point as insertion point, and that transform's X basis as Vector.
                    Stir.TranRexLoc = new TransformDbl(rebar.Trans3D_2D);
                    Stir.InsPoint = REXGeometry.GetXYZ(dataStir.dblPoints, 0);

                    rebar.Trans3D_2D.BasisX.CopyTo(Stir.Vector, 0);
                }

                // Vector is negated only for a contour of at most two points whose second point
                // has negative x. For example, a contour (0,0), (-500,0) flips it. With three or
                // more points the x < 0 test still runs, but the count test fails.
                if (rebar.ContourLoc != null)
                {
                    List<REXxyz> pts = rebar.ContourLoc.GetPointList(true);
                    REXxyz pt = pts.Count > 2 ? pts[2] : pts[1];
                    if (pt.x < 0 && pts.Count < 3)
                    {
                        Stir.Vector = REXGeometry.Multiply(Stir.Vector, -1);
                    }
                }
                rebartype = null;
                return true;
            }
            rebartype = null;
            return false;
        }

        /// <summary>
        /// Uses no forced shape code and an open shape.
        /// </summary>
        public Boolean GetStirShape(AREXRnfShapeStirrup Stir, REXFamilyType_RebarBarType RebarType, REXFamilyType_RebarHook HookStart, REXFamilyType_RebarHook HookEnd)
        {
            return GetStirShape(Stir, RebarType, HookStart, HookEnd, "");
        }

        /// <summary>
        /// Leaves ClosedShape false, so the start-hook offset can apply.
        /// </summary>
        public Boolean GetStirShape(AREXRnfShapeStirrup Stir, REXFamilyType_RebarBarType RebarType, REXFamilyType_RebarHook HookStart, REXFamilyType_RebarHook HookEnd, String ShapeCode)
        {
            return GetStirShape(Stir, RebarType, HookStart, HookEnd, ShapeCode, false);
        }

        /// <summary>
        /// Uses the caller's bar type and hook objects as given; SetHooks can fill the hooks from
        /// the stirrup data. ClosedShape goes to the converter and also turns off the start-hook
        /// offset. Returns false for a null RebarType or fewer than two coordinates.
        /// </summary>
        public Boolean GetStirShape(AREXRnfShapeStirrup Stir, REXFamilyType_RebarBarType RebarType, REXFamilyType_RebarHook HookStart, REXFamilyType_RebarHook HookEnd, String ShapeCode, Boolean ClosedShape)
        {
            if (RebarType == null)
                return false;

            RnfStirrup dataStir = Stir.GetStirrup();
            if (dataStir.dblPoints.Length > 1)
            {
                REXxyz normal;
                // Here the normal is kept when its overall length exceeds EpsilonRadian, not when
                // any single component exceeds a threshold.
                if (dataStir.dblNormal != null && dataStir.dblNormal.Length > 0 && REXGeometry.GetLength(dataStir.dblNormal) > REXGeometry.EpsilonRadian)
                {
                    normal = new REXxyz(dataStir.dblNormal[0], dataStir.dblNormal[1], dataStir.dblNormal[2]);
                }
                else
                {
                    if (dataStir.dblPoints.Length > 6)
                    {
                        double[] pVecX = REXGeometry.Subtract(REXGeometry.GetXYZ(dataStir.dblPoints, 1),
                            REXGeometry.GetXYZ(dataStir.dblPoints, 0));
                        normal = new REXxyz(REXGeometry.GetUnitVector(REXGeometry.CrossProduct(REXGeometry.Subtract(REXGeometry.GetXYZ(dataStir.dblPoints, 2), REXGeometry.GetXYZ(dataStir.dblPoints, 1)), pVecX)));
                    }
                    else
                        normal = new REXxyz(0, 0, 1);
                    dataStir.dblNormal = normal.getDblArray();
                    Stir.SetStirrup(dataStir);
                }

                REXFamilyType_Rebar rebar = null;
                List<REXxyz> vertices = new List<REXxyz>();
                // No closing point is appended here even when ClosedShape is true; the converter
                // gets closure only through the ClosedShape argument.
                for (int i = 0; i < (dataStir.dblPoints.Length + 1) / 3; i++)
                {
                    vertices.Add(new REXxyz(dataStir.dblPoints[i * 3], dataStir.dblPoints[i * 3 + 1], dataStir.dblPoints[i * 3 + 2]));
                }
                // An empty ShapeCode lets the converter choose the shape; a non-empty one is
                // passed through as the required code.
                if (ShapeCode != "")
                    rebar = m_RexFamConv.GetRebar(vertices, normal, RebarType, true, HookStart, HookEnd, m_ShapeDbName, ShapeCode, ClosedShape);
                else
                    rebar = m_RexFamConv.GetRebar(vertices, normal, RebarType, true, HookStart, HookEnd, m_ShapeDbName, ClosedShape);

                // Same Vector rule as the description-based overload: it is set before the null
                // check, so a failed call still leaves it set.
                Stir.Vector = new double[3];
                if (rebar != null && rebar.Vector != null)
                    rebar.Trans3D_Loc.BasisX.CopyTo(Stir.Vector, 0);
                else
                    Stir.TranRexLoc.BasisX.CopyTo(Stir.Vector, 0);
                if (rebar == null)
                {
                    return false;
                }

                if (rebar.HookStart.Parameters.HookOrient == EHookOrient.HE_STANDARD)
                    Stir.HookStart = -Math.Abs(dataStir.intHookStart);
                else
                    Stir.HookStart = Math.Abs(dataStir.intHookStart);
                if (rebar.HookEnd.Parameters.HookOrient == EHookOrient.HE_STANDARD)
                    Stir.HookEnd = -Math.Abs(dataStir.intHookEnd);
                else
                    Stir.HookEnd = Math.Abs(dataStir.intHookEnd);
                Stir.ShapeCode = rebar.Shape.Parameters.Code;
                Stir.ShapeDims = new REXRebarShapeDimensions(rebar.Shape.Parameters.Dimensions);

                // Unlike the description-based overload, TranRexLoc is left alone until one of the
                // two placement branches sets it.
                Stir.InsPoint = new double[3];
                if (Stir.ShapeCode != "" && rebar.Origin != null)
                {
                    Stir.TranRexLoc = new TransformDbl(rebar.Trans3D_Loc);
                    Stir.InsPoint = rebar.Origin.getDblArray();
                    Stir.InsPoint = REXGeometry.TransformSinglePt2Global(Stir.InsPoint, Stir.TranRexLoc);
                    Stir.Normal = new double[3];
                    rebar.Trans3D_Loc.BasisZ.CopyTo(Stir.Normal, 0);
                    if (!ClosedShape && dataStir.intHookStart > 0)
                    {
                        REXxyz offset;
                        if (rebar.Inversed)
                            offset = REXGeometry.GetUnitVector(REXGeometry.Subtract(vertices[0], vertices[1]));
                        else
                            offset = REXGeometry.GetUnitVector(REXGeometry.Subtract(vertices[1], vertices[0]));
                        offset = REXGeometry.Multiply(offset, 0.5 * dataStir.dblDiam);
                        Stir.TranRexLoc.Origin = REXGeometry.Add(Stir.TranRexLoc.Origin, offset.getDblArray());
                        offset = REXGeometry.GetUnitVector(REXGeometry.Subtract(vertices[1], vertices[0]));
                        offset = REXGeometry.Multiply(offset, 0.5 * dataStir.dblDiam);
                        Stir.InsPoint = REXGeometry.Add(Stir.InsPoint, offset.getDblArray());
                    }
                    // For codes "T9" and "T5", start and end hook values are swapped after their
                    // signs are rebuilt. For example, HookStart -135 and HookEnd 90 become
                    // HookStart 90 and HookEnd -135.
                    if (Stir.ShapeCode == "T9" || Stir.ShapeCode == "T5")
                    {
                        int HookStr = Stir.HookStart;
                        Stir.HookStart = Stir.HookEnd;
                        Stir.HookEnd = HookStr;
                    }
                }
                else
                {
                    Stir.TranRexLoc = new TransformDbl(rebar.Trans3D_2D);
                    Stir.InsPoint = REXGeometry.GetXYZ(dataStir.dblPoints, 0);
                    rebar.Trans3D_2D.BasisX.CopyTo(Stir.Vector, 0);
                }
                if (rebar.ContourLoc != null)
                {
                    List<REXxyz> pts = rebar.ContourLoc.GetPointList(true);
                    REXxyz pt = pts.Count > 2 ? pts[2] : pts[1];
                    if (pt.x < 0 && pts.Count < 3)
                    {
                        Stir.Vector = REXGeometry.Multiply(Stir.Vector, -1);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the description through SetRebarBarTypeDb, so m_RebarDbDesc is replaced as a side
        /// effect.
        /// </summary>
        public Boolean GetStirShape(AREXRnfShapeStirrup Stir, String Diameter, String Steel, Boolean Seismic)
        {
            return GetStirShape(Stir, SetRebarBarTypeDb(Diameter, Steel), Seismic);
        }

        /// <summary>
        /// Non-seismic form; it also replaces m_RebarDbDesc.
        /// </summary>
        public Boolean GetStirShape(AREXRnfShapeStirrup Stir, String Diameter, String Steel)
        {
            return GetStirShape(Stir, SetRebarBarTypeDb(Diameter,Steel), false);
        }                      
               
        /// <summary>
        /// Follows the description-based stirrup method with these changes: hooks are flagged as
        /// non-stirrup, false goes to the converter, and no closing point is added. The normal
        /// check uses overall length, and the start-hook offset needs only a positive start hook.
        /// After the bar itself is placed, each entry in Bar.Segments is analysed the same way.
        /// </summary>
        public Boolean GetBarShape(AREXRnfShapeBar Bar, REXRebarBarTypeDescription TypeDesc, Boolean Seismic)
        {
            if (TypeDesc == null)
                return false;

            RnfBar dataBar = Bar.GetBar();

            REXFamilyType_RebarBarType rebartype = m_RexFamConv.GetFamily(TypeDesc,
                EElementType.N_A,
                EMaterial.N_A,
                ECategoryType.RebarBarType) as REXFamilyType_RebarBarType;

            if (dataBar.dblPoints.Length > 1)
            {
                REXFamilyType_RebarHook HookStart = new REXFamilyType_RebarHook();
                // The start hook and the end hook below are both flagged as non-stirrup hooks.
                HookStart.Parameters.Stirrup = false;
                HookStart.Parameters.Seismic = Seismic;
                if (dataBar.intHookStart < 0)
                    HookStart.Parameters.HookOrient = EHookOrient.HE_STANDARD;
                else
                    HookStart.Parameters.HookOrient = EHookOrient.HE_REVERSED;
                switch (Math.Abs(dataBar.intHookStart))
                {
                    case 90:
                        HookStart.Parameters.Angle = EHookAngles.HA_90;
                        break;
                    case 135:
                        HookStart.Parameters.Angle = EHookAngles.HA_135;
                        break;
                    case 180:
                        HookStart.Parameters.Angle = EHookAngles.HA_180;
                        break;
                    default:
                        HookStart.Parameters.Angle = EHookAngles.HA_NO;
                        break;
                }

                REXFamilyType_RebarHook HookEnd = new REXFamilyType_RebarHook();
                HookEnd.Parameters.Stirrup = false;
                HookEnd.Parameters.Seismic = Seismic;
                if (dataBar.intHookEnd < 0)
                    HookEnd.Parameters.HookOrient = EHookOrient.HE_STANDARD;
                else
                    HookEnd.Parameters.HookOrient = EHookOrient.HE_REVERSED;
                switch (Math.Abs(dataBar.intHookEnd))
                {
                    case 90:
                        HookEnd.Parameters.Angle = EHookAngles.HA_90;
                        break;
                    case 135:
                        HookEnd.Parameters.Angle = EHookAngles.HA_135;
                        break;
                    case 180:
                        HookEnd.Parameters.Angle = EHookAngles.HA_180;
                        break;
                    default:
                        HookEnd.Parameters.Angle = EHookAngles.HA_NO;
                        break;
                }

                REXxyz normal;
                // A normal is kept when its length exceeds EpsilonRadian; otherwise it is derived
                // from the first three points or falls back to (0,0,1).
                if (dataBar.dblNormal != null && dataBar.dblNormal.Length > 0 && REXGeometry.GetLength(dataBar.dblNormal) > REXGeometry.EpsilonRadian)
                {
                    normal = new REXxyz(dataBar.dblNormal[0], dataBar.dblNormal[1], dataBar.dblNormal[2]);
                }
                else
                {
                    if (dataBar.dblPoints.Length > 6)
                    {
                        double[] pVecX = REXGeometry.Subtract(REXGeometry.GetXYZ(dataBar.dblPoints, 1), REXGeometry.GetXYZ(dataBar.dblPoints, 0));
                        double[] pVecProd = REXGeometry.Subtract(REXGeometry.GetXYZ(dataBar.dblPoints, 2), REXGeometry.GetXYZ(dataBar.dblPoints, 1));
                        normal = new REXxyz(REXGeometry.GetUnitVector(REXGeometry.CrossProduct(pVecProd, pVecX)));
                    }
                    else
                        normal = new REXxyz(0, 0, 1);
                    // Written back before the converter runs, so the bar keeps the derived normal
                    // even on failure.
                    dataBar.dblNormal = normal.getDblArray();

                    Bar.SetBar(dataBar);
                }

                REXFamilyType_Rebar rebar = null;
                List<REXxyz> vertices = new List<REXxyz>();
                if (rebartype != null)
                {
                    // For example, 9 coordinates give (9+1)/3 = 3 vertices.
                    for (int i = 0; i < (dataBar.dblPoints.Length + 1) / 3; i++)
                    {
                        vertices.Add(new REXxyz(dataBar.dblPoints[i * 3], dataBar.dblPoints[i * 3 + 1], dataBar.dblPoints[i * 3 + 2]));
                    }
                    rebar = m_RexFamConv.GetRebar(vertices, normal, rebartype, false, HookStart, HookEnd, m_ShapeDbName);
                }
                // Set before the null check, from the rebar's location X basis or the bar's
                // existing TranRexLoc X basis.
                Bar.Vector = new double[3];
                if (rebar != null && rebar.Vector != null)
                    rebar.Trans3D_Loc.BasisX.CopyTo(Bar.Vector, 0);
                else
                    Bar.TranRexLoc.BasisX.CopyTo(Bar.Vector, 0);
                if (rebar == null)
                {
                    return false;
                }

                // A negative value marks a standard hook: 90 returned as HE_STANDARD becomes -90.
                if (rebar.HookStart.Parameters.HookOrient == EHookOrient.HE_STANDARD)
                    Bar.HookStart = -Math.Abs(dataBar.intHookStart);
                else
                    Bar.HookStart = Math.Abs(dataBar.intHookStart);

                if (rebar.HookEnd.Parameters.HookOrient == EHookOrient.HE_STANDARD)
                    Bar.HookEnd = -Math.Abs(dataBar.intHookEnd);
                else
                    Bar.HookEnd = Math.Abs(dataBar.intHookEnd);

                Bar.ShapeCode = rebar.Shape.Parameters.Code;
                Bar.ShapeDims = new REXRebarShapeDimensions(rebar.Shape.Parameters.Dimensions);

                Bar.InsPoint = new double[3];
                // Placement uses the matched origin in global coordinates, or the 2D transform and
                // first point when the code is empty or the origin is missing.
                if (Bar.ShapeCode != "" && rebar.Origin != null)
                {
                    Bar.TranRexLoc = new TransformDbl(rebar.Trans3D_Loc);
                    Bar.InsPoint = rebar.Origin.getDblArray();
                    Bar.InsPoint = REXGeometry.TransformSinglePt2Global(Bar.InsPoint, Bar.TranRexLoc);
                    Bar.Normal = new double[3];
                    rebar.Trans3D_Loc.BasisZ.CopyTo(Bar.Normal, 0);
                    // There is no closed-shape test here: any positive start hook shifts the
                    // origin and the insertion point by half the bar diameter.
                    if(dataBar.intHookStart > 0)
                    {
                        REXxyz offset;
                        if (rebar.Inversed)
                            offset = REXGeometry.GetUnitVector(REXGeometry.Subtract(vertices[0], vertices[1]));
                        else
                            offset = REXGeometry.GetUnitVector(REXGeometry.Subtract(vertices[1], vertices[0]));
                        offset = REXGeometry.Multiply(offset, 0.5 * dataBar.dblDiam);
                        Bar.TranRexLoc.Origin = REXGeometry.Add(Bar.TranRexLoc.Origin, offset.getDblArray());
                        offset = REXGeometry.GetUnitVector(REXGeometry.Subtract(vertices[1], vertices[0]));
                        offset = REXGeometry.Multiply(offset, 0.5 * dataBar.dblDiam);
                        Bar.InsPoint = REXGeometry.Add(Bar.InsPoint, offset.getDblArray());
                    }
                }
                else
                {
                    Bar.TranRexLoc = new TransformDbl(rebar.Trans3D_2D);
                    Bar.InsPoint = REXGeometry.GetXYZ(dataBar.dblPoints, 0);
                    rebar.Trans3D_2D.BasisX.CopyTo(Bar.Vector, 0);
                }

                // As in the stirrup methods, only a two-point contour whose second point has
                // negative x flips Vector.
                if (rebar.ContourLoc != null)
                {
                    List<REXxyz> pts = rebar.ContourLoc.GetPointList(true);
                    REXxyz pt = pts.Count > 2 ? pts[2] : pts[1];
                    if (pt.x < 0 && pts.Count < 3)
                    {
                        Bar.Vector = REXGeometry.Multiply(Bar.Vector, -1);
                    }
                }
                rebartype = null;
                // Each segment is analysed with the same description and seismic flag, and each
                // nested call does its own family lookup. Segment results are ignored, so true
                // reflects only this bar.
                foreach (AREXRnfShapeBar s in Bar.Segments)
                {
                    GetBarShape(s, TypeDesc, Seismic);
                }
                return true;
            }
            rebartype = null;
            return false;
        }

        public Boolean GetBarShape(AREXRnfShapeBar Bar, REXFamilyType_RebarBarType RebarType, REXFamilyType_RebarHook HookStart, REXFamilyType_RebarHook HookEnd)
        {
            return GetBarShape(Bar, RebarType, HookStart, HookEnd, "");
        }

        public Boolean GetBarShape(AREXRnfShapeBar Bar, REXFamilyType_RebarBarType RebarType, REXFamilyType_RebarHook HookStart, REXFamilyType_RebarHook HookEnd, String ShapeCode)
        {
            return GetBarShape(Bar, RebarType, HookStart, HookEnd, ShapeCode, false);
        }

        /// <summary>
        /// Uses the caller's bar type and hooks. ClosedShape is passed to the converter and turns
        /// off the start-hook offset. A null RebarType or fewer than two coordinates returns false.
        /// </summary>
        public Boolean GetBarShape(AREXRnfShapeBar Bar, REXFamilyType_RebarBarType RebarType, REXFamilyType_RebarHook HookStart, REXFamilyType_RebarHook HookEnd, String ShapeCode, Boolean ClosedShape)
        {
            if (RebarType == null)
                return false;

            RnfBar dataBar = Bar.GetBar();
            if (dataBar.dblPoints.Length > 1)
            {
                REXxyz normal;
                if (dataBar.dblNormal != null && dataBar.dblNormal.Length > 0 && REXGeometry.GetLength(dataBar.dblNormal) > REXGeometry.EpsilonRadian)
                {
                    normal = new REXxyz(dataBar.dblNormal[0], dataBar.dblNormal[1], dataBar.dblNormal[2]);
                }
                else
                {
                    if (dataBar.dblPoints.Length > 6)
                    {
                        double[] pVecX = REXGeometry.Subtract(REXGeometry.GetXYZ(dataBar.dblPoints, 1),
                            REXGeometry.GetXYZ(dataBar.dblPoints, 0));
                        normal = new REXxyz(REXGeometry.GetUnitVector(REXGeometry.CrossProduct(REXGeometry.Subtract(REXGeometry.GetXYZ(dataBar.dblPoints, 2), REXGeometry.GetXYZ(dataBar.dblPoints, 1)), pVecX)));
                    }
                    else
                        normal = new REXxyz(0, 1, 0);
                    dataBar.dblNormal = normal.getDblArray();
                    Bar.SetBar(dataBar);
                }

                REXFamilyType_Rebar rebar = null;
                List<REXxyz> vertices = new List<REXxyz>();
                // No closing point is ever appended; closure reaches the converter only through
                // ClosedShape.
                for (int i = 0; i < (dataBar.dblPoints.Length + 1) / 3; i++)
                {
                    vertices.Add(new REXxyz(dataBar.dblPoints[i * 3], dataBar.dblPoints[i * 3 + 1], dataBar.dblPoints[i * 3 + 2]));
                }
                // A non-empty ShapeCode is required of the converter; an empty one leaves the
                // choice open.
                if (ShapeCode != "")
                    rebar = m_RexFamConv.GetRebar(vertices, normal, RebarType, false, HookStart, HookEnd, m_ShapeDbName, ShapeCode, ClosedShape);
                else
                    rebar = m_RexFamConv.GetRebar(vertices, normal, RebarType, false, HookStart, HookEnd, m_ShapeDbName, ClosedShape);

                // Reset before the null check, so a failed conversion still leaves Vector set.
                Bar.Vector = new double[3];
                if (rebar != null && rebar.Vector != null)
                    rebar.Trans3D_Loc.BasisX.CopyTo(Bar.Vector, 0);
                else
                    Bar.TranRexLoc.BasisX.CopyTo(Bar.Vector, 0);
                if (rebar == null)
                {
                    return false;
                }
                // Signs are rebuilt from the converter's hook orientations, so negative stays
                // standard and positive stays reversed.
                if (rebar.HookStart.Parameters.HookOrient == EHookOrient.HE_STANDARD)
                    Bar.HookStart = -Math.Abs(dataBar.intHookStart);
                else
                    Bar.HookStart = Math.Abs(dataBar.intHookStart);
                if (rebar.HookEnd.Parameters.HookOrient == EHookOrient.HE_STANDARD)
                    Bar.HookEnd = -Math.Abs(dataBar.intHookEnd);
                else
                    Bar.HookEnd = Math.Abs(dataBar.intHookEnd);
                Bar.ShapeCode = rebar.Shape.Parameters.Code;
                Bar.ShapeDims = new REXRebarShapeDimensions(rebar.Shape.Parameters.Dimensions);

                Bar.InsPoint = new double[3];
                // The matched origin is mapped to global coordinates; otherwise the 2D transform
                // and first input point are used.
                if (Bar.ShapeCode != "" && rebar.Origin != null)
                {
                    Bar.TranRexLoc = new TransformDbl(rebar.Trans3D_Loc);
                    Bar.InsPoint = rebar.Origin.getDblArray();
                    Bar.InsPoint = REXGeometry.TransformSinglePt2Global(Bar.InsPoint, Bar.TranRexLoc);
                    Bar.Normal = new double[3];
                    rebar.Trans3D_Loc.BasisZ.CopyTo(Bar.Normal, 0);
                    // The offset applies only to open shapes with a positive start hook. The
                    // origin shift follows rebar.Inversed, while the insertion point always moves
                    // along p0 to p1.
                    if (!ClosedShape && dataBar.intHookStart > 0)
                    {
                        REXxyz offset;
                        if (rebar.Inversed)
                            offset = REXGeometry.GetUnitVector(REXGeometry.Subtract(vertices[0], vertices[1]));
                        else
                            offset = REXGeometry.GetUnitVector(REXGeometry.Subtract(vertices[1], vertices[0]));
                        offset = REXGeometry.Multiply(offset, 0.5 * dataBar.dblDiam);
                        Bar.TranRexLoc.Origin = REXGeometry.Add(Bar.TranRexLoc.Origin, offset.getDblArray());
                        offset = REXGeometry.GetUnitVector(REXGeometry.Subtract(vertices[1], vertices[0]));
                        offset = REXGeometry.Multiply(offset, 0.5 * dataBar.dblDiam);
                        Bar.InsPoint = REXGeometry.Add(Bar.InsPoint, offset.getDblArray());
                    }
                }
                else
                {
                    Bar.TranRexLoc = new TransformDbl(rebar.Trans3D_2D);
                    Bar.InsPoint = REXGeometry.GetXYZ(dataBar.dblPoints, 0);
                    rebar.Trans3D_2D.BasisX.CopyTo(Bar.Vector, 0);
                }
                // Only a two-point contour whose second point has negative x negates Vector.
                if (rebar.ContourLoc != null)
                {
                    List<REXxyz> pts = rebar.ContourLoc.GetPointList(true);
                    REXxyz pt = pts.Count > 2 ? pts[2] : pts[1];
                    if (pt.x < 0 && pts.Count < 3)
                    {
                        Bar.Vector = REXGeometry.Multiply(Bar.Vector, -1);
                    }
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Routes through SetRebarBarTypeDb, replacing m_RebarDbDesc before the analysis runs.
        /// </summary>
        public Boolean GetBarShape(AREXRnfShapeBar Bar, String Diameter, String Steel, Boolean Seismic)
        {
            return GetBarShape(Bar, SetRebarBarTypeDb(Diameter, Steel), Seismic);
        }

        /// <summary>
        /// Non-seismic form; it also replaces the stored description.
        /// </summary>
        public Boolean GetBarShape(AREXRnfShapeBar Bar, String Diameter, String Steel)
        {
            return GetBarShape(Bar, SetRebarBarTypeDb(Diameter, Steel), false);
        }

        /// <summary>
        /// Builds a fresh description on every call, stores it as m_RebarDbDesc and returns that
        /// same object. Later edits through the RebarDbDesc getter therefore change the returned
        /// description too.
        /// </summary>
        public REXRebarBarTypeDescription SetRebarBarTypeDb(String Diameter, String Steel)
        {
            m_RebarDbDesc = new REXRebarBarTypeDescription();
            m_RebarDbDesc.BarSize = Diameter;
            m_RebarDbDesc.Steel = Steel;
            return m_RebarDbDesc;
        }

        /// <summary>
        /// Fills the caller's hook objects from the bar's signed hook values, using the same
        /// mapping as GetBarShape: negative gives HE_STANDARD, and 90, 135 or 180 of either sign
        /// give that angle. Seismic is always false and Stirrup false. A null hook is skipped, and
        /// false is returned only for a null Bar.
        /// </summary>
        public Boolean SetHooks(AREXRnfShapeBar Bar, REXFamilyType_RebarHook StartHook, REXFamilyType_RebarHook EndHook)
        {
            if (Bar != null)
            {
                if (StartHook != null)
                {
                    if (Bar.GetBar().intHookStart < 0)
                        StartHook.Parameters.HookOrient = EHookOrient.HE_STANDARD;
                    else
                        StartHook.Parameters.HookOrient = EHookOrient.HE_REVERSED;
                    switch (Math.Abs(Bar.GetBar().intHookStart))
                    {
                        case 90:
                            StartHook.Parameters.Angle = EHookAngles.HA_90;
                            break;
                        case 135:
                            StartHook.Parameters.Angle = EHookAngles.HA_135;
                            break;
                        case 180:
                            StartHook.Parameters.Angle = EHookAngles.HA_180;
                            break;
                        default:
                            StartHook.Parameters.Angle = EHookAngles.HA_NO;
                            break;
                    }
                    // Seismic is forced off here, whereas the description-based GetBarShape takes
                    // it from its argument.
                    StartHook.Parameters.Seismic = false;
                    StartHook.Parameters.Stirrup = false;
                }
                if (EndHook != null)
                {
                    if (Bar.GetBar().intHookEnd < 0)
                        EndHook.Parameters.HookOrient = EHookOrient.HE_STANDARD;
                    else
                        EndHook.Parameters.HookOrient = EHookOrient.HE_REVERSED;
                    switch (Math.Abs(Bar.GetBar().intHookEnd))
                    {
                        case 90:
                            EndHook.Parameters.Angle = EHookAngles.HA_90;
                            break;
                        case 135:
                            EndHook.Parameters.Angle = EHookAngles.HA_135;
                            break;
                        case 180:
                            EndHook.Parameters.Angle = EHookAngles.HA_180;
                            break;
                        default:
                            EndHook.Parameters.Angle = EHookAngles.HA_NO;
                            break;
                    }
                    EndHook.Parameters.Seismic = false;
                    EndHook.Parameters.Stirrup = false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same mapping as the bar version, but both hooks are flagged as stirrup hooks. Seismic is
        /// still forced off, and false is returned only for a null Stir.
        /// </summary>
        public Boolean SetHooks(AREXRnfShapeStirrup Stir, REXFamilyType_RebarHook StartHook, REXFamilyType_RebarHook EndHook)
        {
            if (Stir != null)
            {
                if (StartHook != null)
                {
                    if (Stir.GetStirrup().intHookStart < 0)
                        StartHook.Parameters.HookOrient = EHookOrient.HE_STANDARD;
                    else
                        StartHook.Parameters.HookOrient = EHookOrient.HE_REVERSED;
                    switch (Math.Abs(Stir.GetStirrup().intHookStart))
                    {
                        case 90:
                            StartHook.Parameters.Angle = EHookAngles.HA_90;
                            break;
                        case 135:
                            StartHook.Parameters.Angle = EHookAngles.HA_135;
                            break;
                        case 180:
                            StartHook.Parameters.Angle = EHookAngles.HA_180;
                            break;
                        default:
                            StartHook.Parameters.Angle = EHookAngles.HA_NO;
                            break;
                    }
                    StartHook.Parameters.Seismic = false;
                    // Marks the hook as a stirrup hook, matching the flag the description-based
                    // GetStirShape sets.
                    StartHook.Parameters.Stirrup = true;
                }
                if (EndHook != null)
                {
                    if (Stir.GetStirrup().intHookEnd < 0)
                        EndHook.Parameters.HookOrient = EHookOrient.HE_STANDARD;
                    else
                        EndHook.Parameters.HookOrient = EHookOrient.HE_REVERSED;
                    switch (Math.Abs(Stir.GetStirrup().intHookEnd))
                    {
                        case 90:
                            EndHook.Parameters.Angle = EHookAngles.HA_90;
                            break;
                        case 135:
                            EndHook.Parameters.Angle = EHookAngles.HA_135;
                            break;
                        case 180:
                            EndHook.Parameters.Angle = EHookAngles.HA_180;
                            break;
                        default:
                            EndHook.Parameters.Angle = EHookAngles.HA_NO;
                            break;
                    }
                    EndHook.Parameters.Seismic = false;
                    EndHook.Parameters.Stirrup = true;
                }
                return true;
            }
            return false;
        }
    }
}
