// Stands in for the steel-detailing SDK's common engine state (ASD.RbcsCommon.RbcsCommon), the host's picking
// commands (ASDCommand) and the engine services reached through it (Galrivo: geometry service, steel tools, units).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ASD.RbcsCommon.Model;
using ASD.RbcsCommon.RBCSGeometry;
using ASD.RbcsCommon.RBCSParts;
using Autodesk.ASD.Steel;

namespace ASD.RbcsCommon
{
    public class RbcsCollection<T> : CollectionBase
    {
        public T this[int Index]
        {
            get { return (T)List[Index]; }
            set { List[Index] = value; }
        }

        public int Add(T Item) { return List.Add(Item); }
    }

    public static class RbcsCommon
    {
        /// <summary>Rounding digits of the engine's lengths.</summary>
        public static int UniPrec = 3;
        /// <summary>0 imperial, 1 metric (the model's Units attribute, "mm" by default).</summary>
        public static int RbcsUnits = 1;
        public static string DfFamPl = "Plates";
        public static string DfFamPr = "Profiles";
        /// <summary>The connections the modify command picked.</summary>
        public static RbcsCollection<int> ModifyCollection = new RbcsCollection<int>();
        public static Galrivo Galrivo = new Galrivo();
        public static object AutoCAD;
        public static object GalriVo;

        public static void Init(object AutoCADApplication, object Engine)
        {
            AutoCAD = AutoCADApplication;
            GalriVo = Engine;
            RbcsUnits = AsdModel.Current != null && (string)AsdModel.Current.Root.Attribute("Units") == "in" ? 0 : 1;
        }

        /// <summary>A length in mm given in inches when ToInch (25.4 mm an inch), or back.</summary>
        public static double ConvertToInch(double Value, bool ToInch)
        {
            return ToInch ? Value / 25.4 : Value * 25.4;
        }

        public static Icon AsdIcon()
        {
            return SystemIcons.Application;
        }
    }

    /// <summary>
    /// The host's picking: the host queues the ids the user picks (parts for a new connection, connections to modify)
    /// before it runs the command.
    /// </summary>
    public static class ASDCommand
    {
        public static Queue<int> Picks = new Queue<int>();

        /// <summary>The next picked part, read from the model; null when the user picked nothing (Esc).</summary>
        public static RbcsPart GetPart(string Prompt)
        {
            Console.WriteLine(Prompt);
            if (Picks.Count == 0) return null;
            XElementPart Found = XElementPart.Read(AsdModel.Current.Find(Picks.Dequeue()));
            return Found == null ? null : Found.Part;
        }

        /// <summary>The picked connections of that name.</summary>
        public static RbcsCollection<int> GetModify(string Name)
        {
            RbcsCollection<int> Result = new RbcsCollection<int>();
            while (Picks.Count > 0)
            {
                int Id = Picks.Dequeue();
                var Conn = AsdModel.Current.Connection(Id);
                if (Conn != null && (string)Conn.Attribute("Name") == Name) Result.Add(Id);
            }
            return Result;
        }
    }

    public class Galrivo
    {
        public IRbctDotAcGeService GetAcGeService() { return new AcGeService(); }
        public IRbcsDotTools GetSteelTools() { return new SteelTools(); }
        public IRbctDotUnitUtil GetUnitUtil(eRBCT_APPLICATION Application) { return new UnitUtil(); }

        private class AcGeService : IRbctDotAcGeService
        {
            public IAcGeDotPoint3d CreatePoint3d() { return new AcGePoint(); }
        }

        private class AcGePoint : IAcGeDotPoint3d
        {
            public double x, y, z;
            public void set(double X, double Y, double Z) { x = X; y = Y; z = Z; }
            public Point3d Point { get { return new Point3d(x, y, z); } }
        }

        /// <summary>
        /// fittingAnalyser: cuts the profile's end nearer the plane (through pt, normal pDir) onto that plane;
        /// 0 when done, -1 when the part is unknown or runs parallel to the plane.
        /// </summary>
        private class SteelTools : IRbcsDotTools
        {
            public int fittingAnalyser(IAcGeDotPoint3d pt, IAcGeDotPoint3d pDir, int IDPart, int Option)
            {
                var Element = AsdModel.Current.Find(IDPart);
                XElementPart Found = XElementPart.Read(Element);
                RbcsProfile Profile = Found == null ? null : Found.Part as RbcsProfile;
                if (Profile == null) return -1;
                Point3d P = ((AcGePoint)pt).Point;
                Point3d D = ((AcGePoint)pDir).Point;
                Plane Cut = new Plane(P, new Vector3d(D.x, D.y, D.z));
                Vector3d Axis = new Vector3d(Profile.SPathPoint, Profile.EPathPoint);
                Axis.unitVector();
                Point3d Hit = Profile.SPathPoint.Project(Cut, Axis);
                if (double.IsNaN(Hit.x) || Math.Abs(Cut.x * Axis.x + Cut.y * Axis.y + Cut.z * Axis.z) < 1e-9) return -1;
                if (Profile.SPathPoint.DistTo(Cut) < Profile.EPathPoint.DistTo(Cut))
                    Element.SetAttributeValue("Start", Hit.ToString());
                else
                    Element.SetAttributeValue("End", Hit.ToString());
                return 0;
            }
        }

        private class UnitUtil : IRbctDotUnitUtil
        {
            public bool IsImperialUnitModeOn() { return RbcsCommon.RbcsUnits == 0; }
        }
    }
}

namespace Autodesk.ASD.Steel
{
    public enum eRBCT_APPLICATION
    {
        eRBCT_APPLICATION_REVIT_ADSK = 1,
    }

    public interface IAcGeDotPoint3d
    {
        void set(double x, double y, double z);
    }

    public interface IRbctDotAcGeService
    {
        IAcGeDotPoint3d CreatePoint3d();
    }

    public interface IRbcsDotTools
    {
        int fittingAnalyser(IAcGeDotPoint3d pt, IAcGeDotPoint3d pDir, int IDPart, int Option);
    }

    public interface IRbctDotUnitUtil
    {
        bool IsImperialUnitModeOn();
    }
}
