using Autodesk.Revit.DB;

namespace REX.Common.Revit.Concrete
{
    /// <summary>The side a bar's hook turns to (017's rebars: Orient1 and Orient3 turn left in the BIM host).</summary>
    public enum REXTypeHookOrient
    {
        Orient1 = 0,
        Orient2 = 1,
        Orient3 = 2,
    }

    /// <summary>The way bars of a zone along an arc are turned about its centre.</summary>
    public enum REXTurnAngleOrient
    {
        Clockwise = 0,
        Antirectangular = 1,
        // The names REXRebar and REXRebarCG use.
        orienClock = Clockwise,
        anglClock = Clockwise,
    }

    /// <summary>The shape of a bar's geometry: a polyline, an arc, a spiral.</summary>
    public enum REXTypeRebar
    {
        isLine = 0,
        isCirc = 1,
        isSpiral = 2,
    }

    /// <summary>The face of a host element a mounting part lies against.</summary>
    public enum REXFaceType
    {
        NONE = 0,
        BOTTOM,
        TOP,
        LEFT_1,
        LEFT_2,
        RIGHT_1,
        RIGHT_2,
        FRONT_1,
        FRONT_2,
        FRONT_3,
        BACK_1,
        BACK_2,
    }

    /// <summary>The storage of a mounting part's parameter value (as the BIM host's StorageType).</summary>
    public enum eStorageType
    {
        None = 0,
        Integer = 1,
        Double = 2,
        String = 3,
        ElementId = 4,
    }

    /// <summary>The group a mounting part's parameter is shown in.</summary>
    public enum eParameterGroup
    {
        Invalid = 0,
        Construction,
        Geometry,
    }

    /// <summary>
    /// A zone of bars laid out from one bar definition: its start along the distribution, spacing and count; along an
    /// arc also its centre, radius, angles and turning sense.
    /// </summary>
    public class GroupRebar
    {
        public double StartZone;
        public double Space;
        public int Count;
        public double Radius;
        public double StartAng;
        public double EndAng;
        public XYZ CenetrPt = new XYZ(0, 0, 0);
        public REXTurnAngleOrient OrientAng = REXTurnAngleOrient.Clockwise;
    }
}
