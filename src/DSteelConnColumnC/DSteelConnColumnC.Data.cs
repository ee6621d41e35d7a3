using Autodesk.REX.Framework;
using REX.Common;
using System.IO;
using REX.Common.Robot.Tools;
using REX.Common.Geometry;
using System.Drawing;

namespace REX.DSteelConnColumnC
{
    // dane aplikacji
    internal class Data : REXData
    {
        // parametry przekroju
        public SectionParams Column;


        // global parameters
        public GlobalParams Global;
        // plate params
        public PlatesParams PlateParams;

        // calculations model for endPlate joint
        public PlateAnalCalcModelParams PlateAnalysisCalcModel;

        // parameters of column bracing
        public ColumnFoundationsParams ColumnFoundation;

        // type of column foundation
        public FootingTypeParams fType;

        // depth of embedding
        public ColumnDepthParams cDepth;

        // concr params for pn-03200
        public ConcreteParams ConcrParams;

        /// <summary>
        /// VersionCurrent is the format version stamped on saved data; raise it whenever OnSave
        /// writes a different layout, so OnLoad can tell old streams apart.
        /// </summary>
        public Data(REXExtension Ext)
                    : base(Ext)
        {
            VersionCurrent = 1;
        }

        // ustawienie wartosci domyslnych
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            // Column.Dimens is built here because SectionParams does not create it; section code
            // that reads Dimens depends on this default.
            Column = new SectionParams();
            Column.Dimens = new REXSectionDimens();
            PlateParams = new PlatesParams();
            PlateAnalysisCalcModel = new PlateAnalCalcModelParams();
            ColumnFoundation = new ColumnFoundationsParams();
            // Global is a struct, so it always exists with null material arrays and a zero
            // location until the materials are loaded from the host.
            fType = new FootingTypeParams();
            cDepth = new ColumnDepthParams();
            ConcrParams = new ConcreteParams();
        }

        // zapisanie parametrow w ramie
        protected override bool OnSave(ref BinaryWriter Data)
        {
            // przekroj
            Data.Write(Column.type);
            

            // Only the column section type is persisted; plate, footing and concrete settings fall
            // back to their defaults after a load.
            return true;
        }

        // odczytanie parametrow z ramy
        protected override bool OnLoad(ref BinaryReader Data)
        {
            // przekroj
            Column.type = Data.ReadInt32();

            // Must read exactly what OnSave wrote, in the same order, or the rest of the stream is
            // read out of step.
            return true;
        }

        //struct with parameters of plates in contact with foundation
        public class PlatesParams
        {
            //material of both plates
            public string materialName;
            //check if both plates exist
            public bool exist;
            // length and wisth of both plates
            public double length;
            public double width;
            //thicnesses of both plates
            public double thick;
        }

        //calculations model of the plate analysis
        public class PlateAnalCalcModelParams
        {
            /// <summary>
            /// Calculation model for the plate check; a new instance starts at plastic, the first
            /// member, because it has the value zero.
            /// </summary>
            public enum CalculationsModel
            {
                 plastic,
                 elastic,
            }

            //calculations model
            public CalculationsModel calcModel;
        }

        //columns bracing struct
        public class ColumnFoundationsParams
        {
            //geometrical dimension for column bracing
            //overal width and length of a footings
            public double L, B;
            //overall footing depth
            public double H;
            //Shorter and longer footing projections measured from the on column plate edge to edge
            public double l1, b1;
            /// <summary>
            /// l2, b2 and h2 are kept together with the other footing dimensions for the stepped
            /// and tapered footing types.
            /// </summary>
            public double l2, b2, h2;
            //overall plate thickness
            public double h1;
            //lenght and with of a column plate
            public double a1, o2;
            public double o1;
        }

        // struct with footing types
        public class FootingTypeParams
        {
            /// <summary>
            /// Shape of the spread footing; a new instance starts at rect_cross_sect, the member
            /// with value zero.
            /// </summary>
            public enum SpreadFootingType
            {
                rect_cross_sect,
                abrupt_changes_height,
                tapered
            }

            //calculations model
            public SpreadFootingType spreadType;
        }


        //agregate column bracing params struct
        public class ColumnDepthParams
        {
            // depth if embedding
            public double depth;
        }


        //agregate concr params for pn-03200 struct
        public class ConcreteParams
        {
            // name of the concrete
            public string concreteName;

            //concerete class -> choosing this class makes the Rcz, Rcuz, Rcczad be assigned automatically
            public double className;

            // amount of cement in the concerete
            public double cementAmount;

            // coefficient of reinforcing steel contrelation in pn-b-3200 concerete
            public double steelConcrCoeff;

            /// <summary>
            /// Placeholder values of one keep the concrete settings nonzero until the user or host
            /// supplies real ones.
            /// </summary>
            public ConcreteParams()
            {
                concreteName = "default";
                className = 1;
                cementAmount = 1;
                steelConcrCoeff = 1;
            }
        }

        // agregate named selection materials
        public struct GlobalParams
        {
            //materials available in actual document

            //steel materials available
            public string[] availableMaterials;

            //concrete materials available
            public string[] availableConcrets;

            //numer of joint code
            public JointCodeNumber code;


            //Form location
            public Point Location;

        }



        /// <summary>
        /// Numeric values are fixed and are compared with the code number reported by the host; 516
        /// is not used, so never renumber existing members.
        /// </summary>
        public enum JointCodeNumber
        {
            NF_P22_250 = 501,

            NF_P22_255 = 502,

            NF_P22_258 = 503,

            NF_P22_430 = 504,

            NF_P22_460 = 505,

            GER = 506,

            USA = 507,

            PN03200 = 508,

            /// <summary>
            ///  BEL CODE
            /// </summary>
            BEL = 509,

            /// <summary>
            ///  ESP CODE
            /// </summary>
            ESP = 510,

            ITALY = 511,

            /// <summary>
            ///  UK CODE
            /// </summary>
            UK = 512,

            NORGE = 513,

            /// <summary>
            ///  EURO CODE
            /// </summary>
            EURO = 514,

            CM66 = 515,

            ASD = 517,

            /// <summary>
            ///  LRFD CODE
            /// </summary>
            LRFD = 518,

            /// <summary>
            ///  BRITISH CODE
            /// </summary>
            BS5950 = 519,

            PN03215 = 520,

            /// <summary>
            ///  SNIP RUSSIAN CODE
            /// </summary>
            SNIP = 521,

            CAN = 522,

            EURO2004 = 523,
        }
    }
}
