using System.Collections.Generic;
using System.Drawing;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnGuss
{
    /// <summary>The two diagonals of the cross: bars 1 and 3 (upper left, lower right) and bars 2 and 4 (upper right, lower left).</summary>
    public enum DiagSections
    {
        diag13,
        diag24,
    }

    /// <summary>
    /// The gusset-plate cross bracing joint as the pages edit it: the four diagonals (each its bar and connector), the
    /// pair that runs through the plate, the gusset plate and the joint's global settings. Lengths are in base units.
    /// </summary>
    public class Data : REXData
    {
        /// <summary>Which diagonals are cut at the plate: the pair not named runs through.</summary>
        public enum GussCrossProfCutParams
        {
            UperLeft_LowerRight,
            LowerLeft_UperRight,
            allCutted,
        }

        /// <summary>How a diagonal is fixed to the plate; the host names the same two choices by the capacity checked.</summary>
        public enum FixTypeParams
        {
            bolted,
            welded,
            barCapacity = bolted,
            gussetCapacity = welded,
        }

        public enum ShearPortionType
        {
            threaded,
            unthreaded,
        }

        /// <summary>How the bar's section lies against the plate.</summary>
        public enum DiagPosition
        {
            long_arm,
            long_arm_rot,
            short_arm,
            short_arm_rot,
            isosceles,
            isosceles_rot,
            web,
            flange,
            flange_rot,
        }

        public class GlobalParams
        {
            public enum ConnectionType
            {
                cross,
            }

            public ConnectionType connectionType = ConnectionType.cross;
            public bool isAllShearPortion;
            public ShearPortionType allShearPortion = ShearPortionType.threaded;
            public bool isFromStructure;
            public JointCodeNumber code;
            public string[] availableMaterials = new string[0];
            public List<string> boltsClassVector = new List<string>();
            public List<string> boltsDimensionNamesVector = new List<string>();
            public List<double> boltsDimensionsVector = new List<double>();
            public Point Location;
        }

        /// <summary>The bar of a diagonal: its section, distance of its end to the plate's centre, position and angle (rad).</summary>
        public class DiagParams
        {
            public SectionParams section = new SectionParams();
            public double ec = 0.1;
            public DiagPosition diagPosition = DiagPosition.short_arm;
            public double alfa;
        }

        /// <summary>The connector of a diagonal: bolts (rows, spacings, distances, size, class, shear plane) and welds.</summary>
        public class ConnectorParams
        {
            public int nb = 2;
            public List<double> spacing = new List<double>();
            public double e1 = 0.03;
            public double e2 = 0.0;
            public string cls = "";
            public double diameter = 0.016;
            public int diam_idx;
            public ShearPortionType shearPortion = ShearPortionType.threaded;
            public double a = 0.004;
            public double b = 0.003;
            public bool b_weld_exist = true;
            public double l1 = 0.1;
            public double l2 = 0.1;
        }

        public class BarParams
        {
            public bool exist = true;
            public FixTypeParams fixType = FixTypeParams.bolted;
            public DiagParams bar = new DiagParams();
            public ConnectorParams connector = new ConnectorParams();
        }

        public class GussetCrossParams
        {
            public GussCrossProfCutParams profileCut = GussCrossProfCutParams.UperLeft_LowerRight;
        }

        /// <summary>The gusset plate: material, length, height, thickness, the corner cuts and the offsets.</summary>
        public class PlateParams
        {
            public string materialName = "";
            public double lp = 0.5;
            public double hp = 0.4;
            public double tp = 0.01;
            public double h1, h2, h3, h4;
            public double v1, v2, v3, v4;
            public double ev, eh;
        }

        public GlobalParams globalParams = new GlobalParams();
        public BarParams diagonalUpperLeft = new BarParams();
        public BarParams diagonalUpperRight = new BarParams();
        public BarParams diagonalLowerRight = new BarParams();
        public BarParams diagonalLowerLeft = new BarParams();
        public GussetCrossParams gussetCross = new GussetCrossParams();
        public PlateParams gussetPlate = new PlateParams();

        public Data(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>The two diagonals of a section: first bar 1 or 2 (upper), then bar 3 or 4 (lower).</summary>
        public BarParams[] Diagonals(DiagSections Section)
        {
            return Section == DiagSections.diag13
                ? new[] { diagonalUpperLeft, diagonalLowerRight }
                : new[] { diagonalUpperRight, diagonalLowerLeft };
        }
    }
}
