// Stands in for the detailing SDK's parts (ASD.RbcsCommon.RBCSParts), welds and machinings
// (ASD.RbcsCommon.RBCSMachinings) and the connection that owns them: each part keeps its frame and sizes and,
// on Update(true), writes itself into the model file's database (AsdModel).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using ASD.RbcsCommon.Model;
using ASD.RbcsCommon.RBCSGeometry;
using ASD.RbcsCommon.RBCSMachinings;

namespace ASD.RbcsCommon.RBCSParts
{
    public abstract class RbcsPart
    {
        public int IDPart;
        public int IDConn;
        public bool IsBasePart;
        public string Family = "";
        public string Material = "";
        public int isSubPart;
        public bool Hidden;
        public Matrix Matrix = new Matrix();
        public RbcsCollection<RbcsMachining> Machinings = new RbcsCollection<RbcsMachining>();

        public Point3d Origin
        {
            get { return Matrix.mPoint; }
            set { Matrix.mPoint = new Point3d(value); }
        }

        /// <summary>A plate's Z axis (a profile's X, across its depth); Y follows as Z x X.</summary>
        public virtual Vector3d Normal
        {
            get { return Matrix.ZVector; }
            set { Matrix.ZVector = new Vector3d(value); Matrix.ZVector.unitVector(); Matrix.YVector = Matrix.ZVector.ProdVector(Matrix.XVector); }
        }

        /// <summary>A plate's X axis (a profile's Z, its axis); Y follows as Z x X.</summary>
        public virtual Vector3d Direction
        {
            get { return Matrix.XVector; }
            set { Matrix.XVector = new Vector3d(value); Matrix.XVector.unitVector(); Matrix.YVector = Matrix.ZVector.ProdVector(Matrix.XVector); }
        }

        /// <summary>Corners of the part's box in its own frame.</summary>
        public abstract Point3d MinBPoint { get; }
        public abstract Point3d MaxBPoint { get; }

        /// <summary>
        /// True: the part is added to (or, when it has an id, written again into) the model. False: the part's data
        /// is refreshed from the model when it has an id there, its connection kept.
        /// </summary>
        public virtual void Update(bool New)
        {
            AsdModel Model = AsdModel.Current;
            if (New)
            {
                if (IDPart == 0) IDPart = Model.NewId();
                XElement Element = Model.Find(IDPart);
                if (Element == null)
                {
                    Element = new XElement(ElementName);
                    Model.Root.Add(Element);
                }
                Element.RemoveAttributes();
                Element.SetAttributeValue("Id", IDPart);
                if (IDConn != 0) Element.SetAttributeValue("Connection", IDConn);
                if (IsBasePart) Element.SetAttributeValue("Base", 1);
                if (isSubPart != 0) Element.SetAttributeValue("SubPart", isSubPart);
                if (Material != "") Element.SetAttributeValue("Material", Material);
                if (Hidden) Element.SetAttributeValue("Hidden", 1);
                Write(Element);
                // the part's cuts of its connection are written again, not added
                Model.Root.Elements("Machining").Where(E => (int?)E.Attribute("Part") == IDPart && (int?)E.Attribute("Connection") == IDConn).Remove();
                foreach (RbcsMachining M in Machinings)
                {
                    M.Write(Model, IDPart, IDConn);
                }
            }
            else if (IDPart != 0 && Model.Find(IDPart) != null)
            {
                // the connection the part was given stays (it is written with the part)
                int Conn = IDConn;
                bool Base = IsBasePart;
                Read(Model.Find(IDPart));
                IDConn = Conn;
                IsBasePart = Base;
            }
        }

        protected abstract string ElementName { get; }
        protected abstract void Write(XElement Element);
        public abstract void Read(XElement Element);

        protected void ReadCommon(XElement Element)
        {
            IDPart = (int)Element.Attribute("Id");
            IDConn = (int?)Element.Attribute("Connection") ?? 0;
            IsBasePart = (string)Element.Attribute("Base") == "1";
            isSubPart = (int?)Element.Attribute("SubPart") ?? 0;
            Material = (string)Element.Attribute("Material") ?? "";
            Hidden = (string)Element.Attribute("Hidden") == "1";
        }

        protected static double D(XElement Element, string Name) { return double.Parse((string)Element.Attribute(Name) ?? "0", CultureInfo.InvariantCulture); }
    }

    public class RbcsProfile : RbcsPart
    {
        public string SecType = "";
        public int SecID;
        public long PartType;
        public double d;
        public double bf;
        public double tw;
        public double tf;
        /// <summary>Root radius between web and flange.</summary>
        public double ra;
        public double Length;
        private double NominalD, NominalTf;
        /// <summary>The built-up part's members (PartType 4).</summary>
        public List<RbcsPart> SubParts = new List<RbcsPart>();

        public RbcsPart Get(int Index) { return SubParts[Index]; }

        /// <summary>
        /// The depth and flange thickness as a cut across Direction shows them (the nominal ones along the axis).
        /// </summary>
        public void GetDimensionByPoint(Point3d Point, Vector3d Direction)
        {
            if (NominalD == 0.0) { NominalD = d; NominalTf = tf; }
            double Cos = Math.Abs(Math.Cos(Direction.AngleBy(Matrix.ZVector)));
            double Factor = Cos < 1e-9 ? 1.0 : 1.0 / Cos;
            d = NominalD * Factor;
            tf = NominalTf * Factor;
        }

        /// <summary>Start point of the axis (the frame's origin).</summary>
        public Point3d SPoint
        {
            get { return Origin; }
            set { Origin = value; }
        }

        public Point3d SPathPoint { get { return new Point3d(Origin); } }

        public Point3d EPathPoint
        {
            get { Point3d P = new Point3d(Origin); P.Move(Matrix.ZVector * Length); return P; }
        }

        /// <summary>Across the depth (the frame's X).</summary>
        public override Vector3d Normal
        {
            get { return Matrix.XVector; }
            set { Matrix.XVector = new Vector3d(value); Matrix.XVector.unitVector(); Matrix.YVector = Matrix.ZVector.ProdVector(Matrix.XVector); }
        }

        /// <summary>The axis (the frame's Z).</summary>
        public override Vector3d Direction
        {
            get { return Matrix.ZVector; }
            set { Matrix.ZVector = new Vector3d(value); Matrix.ZVector.unitVector(); Matrix.YVector = Matrix.ZVector.ProdVector(Matrix.XVector); }
        }

        /// <summary>Half the flange width beside the web.</summary>
        public double Vy { get { return bf / 2.0; } }

        /// <summary>Planes across the depth (normal X): outer and inner face of the +X flange, inner and outer of the -X one.</summary>
        public RbcsCollection<Plane> HPlanes
        {
            get { return Planes(Matrix.XVector, new[] { d / 2.0, d / 2.0 - tf, -(d / 2.0 - tf), -d / 2.0 }); }
        }

        /// <summary>Planes across the width (normal Y): the flange edge at -Y, the web faces, the flange edge at +Y.</summary>
        public RbcsCollection<Plane> VPlanes
        {
            get { return Planes(Matrix.YVector, new[] { -bf / 2.0, -tw / 2.0, tw / 2.0, bf / 2.0 }); }
        }

        private RbcsCollection<Plane> Planes(Vector3d Axis, double[] Offsets)
        {
            RbcsCollection<Plane> Result = new RbcsCollection<Plane>();
            foreach (double Offset in Offsets)
            {
                Point3d P = new Point3d(Origin);
                P.Move(Axis * Offset);
                Result.Add(new Plane(P, Axis));
            }
            return Result;
        }

        public override Point3d MinBPoint { get { return new Point3d(-d / 2.0, -bf / 2.0, 0.0); } }
        public override Point3d MaxBPoint { get { return new Point3d(d / 2.0, bf / 2.0, Length); } }

        protected override string ElementName { get { return "Profile"; } }

        protected override void Write(XElement Element)
        {
            if (SecType != "") Section.Fill(this, SecType);
            Element.SetAttributeValue("SecType", SecType);
            Element.SetAttributeValue("SecID", SecID);
            Element.SetAttributeValue("PartType", PartType);
            Element.SetAttributeValue("d", d);
            Element.SetAttributeValue("bf", bf);
            Element.SetAttributeValue("tw", tw);
            Element.SetAttributeValue("tf", tf);
            Element.SetAttributeValue("ra", ra);
            Element.SetAttributeValue("Start", SPathPoint.ToString());
            Element.SetAttributeValue("End", EPathPoint.ToString());
            Element.SetAttributeValue("XVector", Matrix.XVector.ToString());
        }

        public override void Read(XElement Element)
        {
            ReadCommon(Element);
            SecType = (string)Element.Attribute("SecType") ?? "";
            SecID = (int?)Element.Attribute("SecID") ?? 0;
            PartType = (long?)Element.Attribute("PartType") ?? 0;
            d = D(Element, "d"); bf = D(Element, "bf"); tw = D(Element, "tw"); tf = D(Element, "tf"); ra = D(Element, "ra");
            Point3d Start = AsdModel.ParsePoint((string)Element.Attribute("Start"));
            Point3d End = AsdModel.ParsePoint((string)Element.Attribute("End"));
            Vector3d Z = new Vector3d(Start, End);
            Length = Z.Length;
            Z.unitVector();
            // an orthonormal frame: the file's rounded X is turned square to the axis
            Vector3d Y = Z.ProdVector(AsdModel.ParseVector((string)Element.Attribute("XVector")));
            Y.unitVector();
            Matrix = new Matrix(Start, Z, Y, Y.ProdVector(Z));
        }
    }

    /// <summary>The section table the stand-in knows: name, class id, d, bf, tw, tf, ra (mm).</summary>
    public static class Section
    {
        public static readonly Dictionary<string, double[]> Table = new Dictionary<string, double[]>
        {
            { "HEA100", new[] { 11, 96, 100, 5, 8.0, 12 } },
            { "HEA200", new[] { 11, 190, 200, 6.5, 10.0, 18 } },
            { "HEA300", new[] { 11, 290, 300, 8.5, 14.0, 27 } },
            { "IPE200", new[] { 21, 200, 100, 5.6, 8.5, 12 } },
            { "IPE300", new[] { 21, 300, 150, 7.1, 10.7, 15 } },
            { "IPE400", new[] { 21, 400, 180, 8.6, 13.5, 21 } },
        };

        public static void Fill(RbcsProfile Profile, string Name)
        {
            double[] S;
            if (!Table.TryGetValue(Name, out S)) return;
            Profile.SecID = (int)S[0]; Profile.d = S[1]; Profile.bf = S[2]; Profile.tw = S[3]; Profile.tf = S[4]; Profile.ra = S[5];
        }
    }

    public class RbcsPlate : RbcsPart
    {
        public double Thick;
        public double With;
        public double Length;
        /// <summary>1: the plate's body lies on the -Z side of its origin, 2: centred on it, 0: on +Z.</summary>
        public int InsertSurf;

        public override Point3d MinBPoint { get { return new Point3d(-Length / 2.0, -With / 2.0, InsertSurf == 1 ? -Thick : InsertSurf == 2 ? -Thick / 2.0 : 0.0); } }
        public override Point3d MaxBPoint { get { return new Point3d(Length / 2.0, With / 2.0, InsertSurf == 1 ? 0.0 : InsertSurf == 2 ? Thick / 2.0 : Thick); } }

        protected override string ElementName { get { return "Plate"; } }

        protected override void Write(XElement Element)
        {
            Element.SetAttributeValue("Thick", Thick);
            Element.SetAttributeValue("Width", With);
            Element.SetAttributeValue("Length", Length);
            Element.SetAttributeValue("Origin", Origin.ToString());
            Element.SetAttributeValue("Normal", Normal.ToString());
            Element.SetAttributeValue("Direction", Direction.ToString());
        }

        public override void Read(XElement Element)
        {
            ReadCommon(Element);
            Thick = D(Element, "Thick"); With = D(Element, "Width"); Length = D(Element, "Length");
            Vector3d X = AsdModel.ParseVector((string)Element.Attribute("Direction"));
            Vector3d Z = AsdModel.ParseVector((string)Element.Attribute("Normal"));
            Matrix = new Matrix(AsdModel.ParsePoint((string)Element.Attribute("Origin")), Z, Z.ProdVector(X), X);
        }
    }

    public class RbcsBolt
    {
        public int IDPart;
        public int IDConn;
        public Point3d Origin = new Point3d();
        public Vector3d Normal = new Vector3d(0, 0, 1);
        public Vector3d Direction = new Vector3d(1, 0, 0);
        public List<double> MapIrregDistCol = new List<double>();
        public List<double> MapIrregDistRow = new List<double>();
        public int MapCols;
        public int MapRows;
        public int MapNum;
        public int MapType;
        public int IsSlotted;
        public double DrillDiam;
        public double Diameter;
        public string Grade = "";
        public List<int> BoltedParts = new List<int>();

        public void Update(bool Write)
        {
            if (!Write) return;
            AsdModel Model = AsdModel.Current;
            if (IDPart == 0) IDPart = Model.NewId();
            Model.Root.Add(new XElement("Bolt",
                new XAttribute("Id", IDPart), new XAttribute("Connection", IDConn),
                new XAttribute("Diameter", Diameter), new XAttribute("DrillDiam", DrillDiam), new XAttribute("Grade", Grade),
                new XAttribute("Cols", MapCols), new XAttribute("Rows", MapRows),
                new XAttribute("ColDistances", string.Join(";", MapIrregDistCol.Select(V => V.ToString(CultureInfo.InvariantCulture)))),
                new XAttribute("RowDistances", string.Join(";", MapIrregDistRow.Select(V => V.ToString(CultureInfo.InvariantCulture)))),
                new XAttribute("Origin", Origin.ToString()), new XAttribute("Normal", Normal.ToString()), new XAttribute("Direction", Direction.ToString()),
                new XAttribute("Parts", string.Join(" ", BoltedParts))));
        }
    }

    /// <summary>A stretch of the contact outline between two parts: fragments (point index ranges) are where it is welded.</summary>
    public class WeldSegment
    {
        protected List<Point3d> PointList = new List<Point3d>();
        public List<WeldFrag> Frags = new List<WeldFrag>();

        public int Count { get { return PointList.Count; } }
        public Point3d GetPoint(int Index) { return PointList[Index]; }
        public void AddPoint(Point3d P) { PointList.Add(P); }
        public void ClearFrags() { Frags.Clear(); }
        public void SetFrag(WeldFrag Frag) { Frags.Add(Frag); }
    }

    public class WeldFrag
    {
        public double Start;
        public double End;
        public WeldFrag(double S, double E) { Start = S; End = E; }
    }

    public class WeldAutoWay : List<WeldSegment>
    {
    }

    public class WeldUserSegment
    {
        public RbcsCollection<Point3d> Points = new RbcsCollection<Point3d>();
    }

    public class WeldUserWay : List<WeldUserSegment>
    {
    }

    public abstract class RbcsWeld
    {
        public int IDPart;
        public int IDConn;
        public int MasterPart;
        public int SlavePart;
        public double WeldThick;
        public int WeldMarking;
        public int WeldType;

        protected abstract string Kind { get; }
        protected abstract IEnumerable<IEnumerable<Point3d>> Lines();

        public void Update(bool Write)
        {
            if (!Write) return;
            AsdModel Model = AsdModel.Current;
            if (IDPart == 0) IDPart = Model.NewId();
            Model.Root.Add(new XElement("Weld",
                new XAttribute("Id", IDPart), new XAttribute("Connection", IDConn), new XAttribute("Kind", Kind),
                new XAttribute("Master", MasterPart), new XAttribute("Slave", SlavePart),
                new XAttribute("Thick", WeldThick), new XAttribute("Type", WeldType), new XAttribute("Marking", WeldMarking),
                new XAttribute("Points", string.Join(" | ", Lines().Select(L => string.Join(";", L.Select(P => P.ToString())))))));
        }
    }

    /// <summary>
    /// A weld the engine lays along the contact outline of the slave part: the outline of the slave part's box face
    /// nearest the master part; the connection keeps only the fragments it marks.
    /// </summary>
    public class RbcsAutoWeld : RbcsWeld
    {
        private WeldAutoWay Way;

        public WeldAutoWay GetWay()
        {
            Way = new WeldAutoWay();
            XElementPart Slave = XElementPart.Read(AsdModel.Current.Find(SlavePart));
            XElementPart Master = XElementPart.Read(AsdModel.Current.Find(MasterPart));
            if (Slave == null) return Way;
            RbcsPart S = Slave.Part;
            Point3d Min = S.MinBPoint, Max = S.MaxBPoint;
            double Z = Min.z;
            if (Master != null)
            {
                Point3d M = new Point3d(Master.Part.Origin);
                M.TransformBy(S.Matrix.Transpose());
                if (Math.Abs(M.z - Max.z) < Math.Abs(M.z - Min.z)) Z = Max.z;
            }
            WeldSegment Segment = new WeldSegment();
            foreach (Point3d Corner in new[] { new Point3d(Min.x, Min.y, Z), new Point3d(Max.x, Min.y, Z), new Point3d(Max.x, Max.y, Z), new Point3d(Min.x, Max.y, Z), new Point3d(Min.x, Min.y, Z) })
            {
                Corner.TransformBy(S.Matrix);
                Segment.AddPoint(Corner);
            }
            Way.Add(Segment);
            return Way;
        }

        protected override string Kind { get { return "Auto"; } }

        protected override IEnumerable<IEnumerable<Point3d>> Lines()
        {
            if (Way == null) GetWay();
            foreach (WeldSegment Segment in Way)
                foreach (WeldFrag Frag in Segment.Frags)
                    yield return new[] { Segment.GetPoint((int)Frag.Start), Segment.GetPoint((int)Frag.End) };
        }
    }

    public class RbcsUserWeld : RbcsWeld
    {
        private WeldUserWay Way = new WeldUserWay();

        public void SetWay(WeldUserWay W) { Way = W; }

        protected override string Kind { get { return "User"; } }

        protected override IEnumerable<IEnumerable<Point3d>> Lines()
        {
            return Way.Select(S => S.Points.Cast<Point3d>());
        }
    }

    /// <summary>Reads a part element of the model into the part of its kind.</summary>
    public class XElementPart
    {
        public RbcsPart Part;

        public static XElementPart Read(XElement Element)
        {
            if (Element == null) return null;
            RbcsPart P;
            if (Element.Name == "Profile") P = new RbcsProfile();
            else if (Element.Name == "Plate") P = new RbcsPlate();
            else return null;
            P.Read(Element);
            return new XElementPart { Part = P };
        }
    }

    /// <summary>
    /// The two members a connection joins: whether their webs are parallel and the angle between their axes.
    /// </summary>
    public class RbcsVBox
    {
        public bool BParallelWebs;
        public double dAngleObjectsAxes;

        public RbcsVBox(RbcsProfile First, RbcsProfile Second)
        {
            double WebAngle = First.Matrix.YVector.AngleBy(Second.Matrix.YVector);
            BParallelWebs = WebAngle < 1e-3 || Math.PI - WebAngle < 1e-3;
            dAngleObjectsAxes = First.Matrix.ZVector.AngleBy(Second.Matrix.ZVector);
        }
    }

    public class RbcsConnection
    {
        public int ObjectID;
        public string Name = "";
        public Point3d Origin = new Point3d();
        public RbcsCollection<RbcsProfile> BaseCollection = new RbcsCollection<RbcsProfile>();
        public List<object> Created = new List<object>();

        public void ClearConnection() { BaseCollection.Clear(); Created.Clear(); }

        /// <summary>Drops the machinings this connection put on its base parts.</summary>
        public void ClearConnectionMachinings()
        {
            foreach (RbcsProfile P in BaseCollection) P.Machinings.Clear();
            AsdModel.Current.Root.Elements("Machining").Where(E => (int?)E.Attribute("Connection") == ObjectID).Remove();
        }

        private T New<T>(T Part) { Created.Add(Part); return Part; }

        public RbcsPlate GetPlate() { return New(new RbcsPlate { IDConn = ObjectID }); }
        public RbcsProfile GetProfile() { return New(new RbcsProfile { IDConn = ObjectID }); }
        public RbcsBolt GetBolt() { return New(new RbcsBolt { IDConn = ObjectID }); }
        public RbcsAutoWeld GetAutoWeld() { return New(new RbcsAutoWeld { IDConn = ObjectID }); }
        public RbcsUserWeld GetUserWeld() { return New(new RbcsUserWeld { IDConn = ObjectID }); }

        /// <summary>
        /// Before a (re)generation: a modified connection's parts are removed from the model, the base parts written
        /// back (their cuts and machinings follow).
        /// </summary>
        public void Update(bool IsNew)
        {
            if (!IsNew) AsdModel.Current.RemoveCreated(ObjectID);
            Created.Clear();
        }

        public void SaveParameters(RbcsParameterCollection Parameters) { SaveParameters(ObjectID, Parameters); }

        /// <summary>Writes the connection (name, origin, base parts, parameters) into the model.</summary>
        public void SaveParameters(int Id, RbcsParameterCollection Parameters)
        {
            AsdModel Model = AsdModel.Current;
            XElement Element = Model.Connection(Id);
            if (Element == null)
            {
                Element = new XElement("Connection");
                Model.Root.Add(Element);
            }
            Element.RemoveAll();
            Element.SetAttributeValue("Id", Id);
            Element.SetAttributeValue("Name", Name);
            Element.SetAttributeValue("Origin", Origin.ToString());
            Element.SetAttributeValue("BaseParts", string.Join(" ", BaseCollection.Cast<RbcsProfile>().Select(P => P.IDPart)));
            foreach (XElement P in Parameters.Write()) Element.Add(P);
            foreach (RbcsProfile P in BaseCollection) P.Update(true);
        }

        public void LoadParameters(ref RbcsParameterCollection Parameters) { LoadParameters(ObjectID, ref Parameters); }

        /// <summary>Reads the connection's base parts and parameters from the model.</summary>
        public void LoadParameters(int Id, ref RbcsParameterCollection Parameters)
        {
            XElement Element = AsdModel.Current.Connection(Id);
            if (Element == null) return;
            ObjectID = Id;
            BaseCollection.Clear();
            foreach (double PartId in AsdModel.ParseList((string)Element.Attribute("BaseParts"), ' '))
            {
                BaseCollection.Add((RbcsProfile)XElementPart.Read(AsdModel.Current.Find((int)PartId)).Part);
            }
            Parameters.Read(Element);
        }

        public void SetCloneId(int NewId) { ObjectID = NewId; }
    }
}

namespace ASD.RbcsCommon.RBCSMachinings
{
    public abstract class RbcsMachining
    {
        public Point3d Origin = new Point3d();
        public Vector3d Normal = new Vector3d(0, 0, 1);

        public abstract void Write(AsdModel Model, int Part, int Connection);
    }

    /// <summary>A cut of the part by a plane (origin and normal in the part's frame).</summary>
    public class RbcsFitLineMachining : RbcsMachining
    {
        public override void Write(AsdModel Model, int Part, int Connection)
        {
            Model.Root.Add(new XElement("Machining", new XAttribute("Part", Part), new XAttribute("Connection", Connection), new XAttribute("Kind", "FitLine"),
                new XAttribute("Origin", Origin.ToString()), new XAttribute("Normal", Normal.ToString())));
        }
    }

    /// <summary>A cut of the part along a polyline (points and bulges in the machining's frame) swept along CourseVector.</summary>
    public class RbcsFitPLineMachining : RbcsMachining
    {
        public Vector3d Direction = new Vector3d(1, 0, 0);
        public Vector3d CourseVector = new Vector3d(0, 0, 1);
        public RbcsCollection<Point3d> StartPoint = new RbcsCollection<Point3d>();
        public RbcsCollection<double> Bulge = new RbcsCollection<double>();

        public override void Write(AsdModel Model, int Part, int Connection)
        {
            Model.Root.Add(new XElement("Machining", new XAttribute("Part", Part), new XAttribute("Connection", Connection), new XAttribute("Kind", "FitPLine"),
                new XAttribute("Origin", Origin.ToString()), new XAttribute("Normal", Normal.ToString()), new XAttribute("Course", CourseVector.ToString()),
                new XAttribute("Points", string.Join(";", StartPoint.Cast<Point3d>().Select(P => P.ToString())))));
        }
    }
}
