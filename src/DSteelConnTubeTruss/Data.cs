/*
 * Holds the input model of a tube truss joint for the REX framework: chord, post, three diagonals,
 * brackets, plates, weld and stiffener thicknesses, and global settings such as tube type and
 * design code. OnSetDefaults must run before the nested parameter objects are used, because those
 * fields stay null until then. OnSave and OnLoad persist only GeomGroupsCount, as a single Int32,
 * so the two methods must keep the same order and content. The other fields are filled from the
 * dialogs and the Robot factory.
 */
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.DSteelConnTubeTruss.Resources.Strings;
using System.Drawing;
using System.IO;

namespace REX.DSteelConnTubeTruss
{
    /// <summary>
    /// Input parameters of extension
    /// </summary>
    public class Data : REXData
    {
        public string[] availableMaterials;
        public double e0 = 0;
        public int GeomGroupsCount;
        public GlobalParams global;
        public BarParams flange;
        public BarParams post;
        public DiagonalParams diagLeft;
        public DiagonalParams diagRight;
        public DiagonalParams diagLeftLower;
        public BracketsParams brackets;
        public double a;
        public Plate transversePlate;
        public Plate tranPlateDiagLeftPost;
        public double thWeldsTranPlate;
        public double thWeldsTranPlateLeft;
        public double thStiffs;
        public double thWeldsStiffs;
        public bool isStiffWebChordDiagLeft;
        public bool isStiffWebChordDiagRight;
        public bool isStiffWebChordPost;
        public bool isEccentricityTake = false;
        public Data(REXExtension Ext)
          : base(Ext)
        {
            // Version reported to the REXData base. Results compares VersionLoaded against its own
            // value, while OnLoad here reads the Int32 regardless of version.
            VersionCurrent = 1;
        }

        /// <summary>
        // Tato metoda je vyvolavana pri zakladni inicializaci dat.
        // Je nutne nastavit hodnoty vsech polozek
        /// </summary>
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            // Replaces every nested parameter object with a fresh one, so setting defaults resets
            // the whole model. GlobalParams starts with a one-entry material list and Location (1,
            // 1).
            global = new GlobalParams();
            flange = new BarParams();
            post = new BarParams();
            diagLeft = new DiagonalParams();
            diagRight = new DiagonalParams();
            diagLeftLower = new DiagonalParams();
            brackets = new BracketsParams();
            transversePlate = new Plate();
            tranPlateDiagLeftPost = new Plate();
        }
        /// <summary>
        /// Tato metoda zajistuje ulozeni dat. Parametrem je instance 
        /// BinaryWriteru, kam se zapisuji data.
        /// </summary>
        /// <param name="Data">BinaryWriter pro zapis dat</param>
        /// <returns>True, pokud se vse zdarilo</returns>
        protected override bool OnSave(ref System.IO.BinaryWriter Data)
        {
            Data.Write(GeomGroupsCount);
            return true;
        }

        /// <summary>
        /// Tato metoda zajistuje nacteni dat. Parametrem je instance 
        /// BinaryReaderu, odkud se nacitaji data.
        /// Metoda vraci TRUE, pokud se vse zdarilo
        /// </summary>
        /// <param name="Data">BinaryReader pro nacitani dat</param>
        /// <returns>True, pokud se vse zdarilo</returns>
        protected override bool OnLoad(ref System.IO.BinaryReader Data)
        {
            GeomGroupsCount = Data.ReadInt32();

            return true;
        }

        /// <summary>
        /// A fresh instance has tubeType tube_T and code 0, because both enums are left at their
        /// zero value, and 0 matches no named JointCodeNumber member.
        /// </summary>
        public class GlobalParams
        {
            public string[] availableMaterials;
            public bool isFromStructure;
            public JointCodeNumber code;
            public TubeType tubeType;
            /// <summary>
            /// Dialog position. Extension.LocateComponent updates it by reference when it reads the
            /// stored position from Robot, then applies it to the main form.
            /// </summary>
            public System.Drawing.Point Location = new System.Drawing.Point(1, 1);
            public GlobalParams()
            {
                availableMaterials = new string[] { "default" };
            }
        }

        public class BarParams
        {
            public SectionParams section;
            public bool exist;
            public double L;
            public BarParams()
            {
                section = new SectionParams();
            }
        }

        public class DiagonalParams
        {
            public BarParams bar;
            public double alpha;
            public double g; //eccentricity
            public double h;//offset
            public DiagonalParams()
            {
                bar = new BarParams();
            }
        }

        public enum TubeType
        {
            /// <summary>
            /// NONE is an alias with the same value as tube_NONE. tube_T is 0, so an unset field
            /// reads as tube_T, and Extension.OnCreateLayout then hides the diagonals page.
            /// </summary>
            tube_T, tube_Y, tube_X, tube_N, tube_K, tube_KT, tube_NONE, NONE = tube_NONE
        }

        public class Plate
        {
            public double length;
            public double height;
            public double thick;
            public bool exist;
            /// <summary>
            /// Starts empty, with exist false and all dimensions 0.
            /// </summary>
            public string materialName = "";
        }

        public class BracketsParams
        {
            public Plate bracketV;
            public Plate bracketH;
            public double ab;
            public BracketsParams()
            {
                bracketH = new Plate();
                bracketV = new Plate();
            }
        }

        public enum ChordProfType
        {
            chord_Prof_O, chord_Prof_R, chord_Prof_I, chord_Prof_NONE
        }



        public enum JointCodeNumber
        {
            /// <summary>
            /// Members carry explicit values from 501 to 527, with 516 unassigned, so the numbers
            /// are not positional and each new member needs its own value.
            /// </summary>
            NF_P22_250 = 501,
            NF_P22_255 = 502,
            NF_P22_258 = 503,
            NF_P22_430 = 504,
            NF_P22_460 = 505,
            GER = 506,
            USA = 507,
            PN03200 = 508,
            BEL = 509,
            ESP = 510,
            ITALY = 511,
            UK = 512,
            NORGE = 513,
            EURO = 514,
            CM66 = 515,
            ASD = 517,
            LRFD = 518,
            BS5950 = 519,
            PN03215 = 520,
            SNIP = 521,
            CAN = 522,
            EURO2004 = 523,
            EURO2004_POL = 524,
            EURO2004_ESP = 525,
            EURO2004_FRA = 526,
            EURO2004_SWE = 527
        }
    }
}
