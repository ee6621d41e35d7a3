/*
 * Holds every setting of a column base joint in one object and moves it between the joint's binary
 * data and memory. The constructor fixes the format version used for saving. OnSetDefaults fills a
 * starting design. OnSave and OnLoad pass one shared stream through the stored parts in a fixed
 * order, and each part writes or reads its members from its own name list.
 */
using System.Drawing;
using System.IO;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnColumnB.Data
{
    /// <summary>
    /// The column base joint's data: the code and what the host offers (Global), the column, its base plates,
    /// anchorage, stiffeners, shear key, angles, bearing plate, welds, concrete foot and the code parameters (EC3/EC2, CM66, PN90). The parts are
    /// saved in this order; Global and the column are read from the joint each time.
    /// </summary>
    public class ColumnBData : REXConnectionData<ColumnBData>
    {
        /// <summary>
        /// Global, Column and SectionShapeType never reach OnSave or OnLoad, so after a load they
        /// hold only what is set in memory.
        /// </summary>
        public GlobalParams Global = new GlobalParams();
        public SectionParams Column = new SectionParams();
        public SectionShapeTypeParams SectionShapeType = new SectionShapeTypeParams();
        public BaseStiffTypesParams BaseStiffTypes = new BaseStiffTypesParams();
        public PlatesParams Plates = new PlatesParams();
        public AnchorParams Anchors = new AnchorParams();
        public StiffenersParams Stiffeners = new StiffenersParams();
        public WedgeParams Wedge = new WedgeParams();
        public AnglesParams Angles = new AnglesParams();
        public BearingParams Bearing = new BearingParams();
        public WeldsParams Welds = new WeldsParams();
        public FootParams Foot = new FootParams();
        public ParamsEC32 EC32Params = new ParamsEC32();
        public ParamsCM66 CM66Params = new ParamsCM66();
        public ParamsPN90 PN90Params = new ParamsPN90();

        public ColumnBData(REXExtension Ext)
            : base(Ext)
        {
            // Passed to each part's OnSave. Each part's GetMembersStringList receives a version,
            // so raising this number lets a part write a different member list. OnLoad reads with
            // the version stored in the data.
            VersionCurrent = 1;
            Location = new Point(1, 1);
        }

        /// <summary>
        /// Sets only the members listed below; all others keep their field initializers (0, false,
        /// the first enum member, empty strings). Example: 2 rows by 2 columns at 0.2 m spacings
        /// give a 0.2 m by 0.2 m anchor grid on a 0.4 m by 0.4 m plate.
        /// </summary>
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            BaseStiffTypes.stiffType = BaseStiffTypesParams.StiffTypes.none;
            Plates.Down.length = 0.4;
            Plates.Down.width = 0.4;
            Plates.Down.thick = 0.02;
            Anchors.Type = AnchorParams.AnchorType.simple;
            Anchors.Bolts.rows = 2;
            Anchors.Bolts.cols = 2;
            Anchors.Bolts.spacingH = 0.2;
            Anchors.Bolts.spacingV = 0.2;
            Anchors.Tigle.L1 = 0.05;
            Anchors.Tigle.L2 = 0.4;
            Foot.length = 1.0;
            Foot.width = 1.0;
            Foot.height = 0.8;
            Foot.tg = 0.03;
            EC32Params.frictionCoeff = 0.3;
            EC32Params.charactResist = 2.5e7;
            EC32Params.betaCoeff = 0.67;
        }

        protected override bool OnSave(ref BinaryWriter Data)
        {
            // The && chain stops at the first part that returns false, so the later parts are not
            // written and the result is false. The order must match OnLoad exactly, because the
            // stream holds no markers between parts.
            return BaseStiffTypes.OnSave(ref Data, VersionCurrent) && Plates.OnSave(ref Data, VersionCurrent)
                && Anchors.OnSave(ref Data, VersionCurrent) && Stiffeners.OnSave(ref Data, VersionCurrent)
                && Wedge.OnSave(ref Data, VersionCurrent) && Angles.OnSave(ref Data, VersionCurrent)
                && Bearing.OnSave(ref Data, VersionCurrent) && Welds.OnSave(ref Data, VersionCurrent) && Foot.OnSave(ref Data, VersionCurrent)
                && EC32Params.OnSave(ref Data, VersionCurrent) && CM66Params.OnSave(ref Data, VersionCurrent) && PN90Params.OnSave(ref Data, VersionCurrent);
        }

        protected override bool OnLoad(ref BinaryReader Data)
        {
            // Reads in the same order as OnSave. A false from any part stops the chain, and the
            // remaining parts keep the values they had before the load.
            return BaseStiffTypes.OnLoad(ref Data, VersionLoaded) && Plates.OnLoad(ref Data, VersionLoaded)
                && Anchors.OnLoad(ref Data, VersionLoaded) && Stiffeners.OnLoad(ref Data, VersionLoaded)
                && Wedge.OnLoad(ref Data, VersionLoaded) && Angles.OnLoad(ref Data, VersionLoaded)
                && Bearing.OnLoad(ref Data, VersionLoaded) && Welds.OnLoad(ref Data, VersionLoaded) && Foot.OnLoad(ref Data, VersionLoaded)
                && EC32Params.OnLoad(ref Data, VersionLoaded) && CM66Params.OnLoad(ref Data, VersionLoaded) && PN90Params.OnLoad(ref Data, VersionLoaded);
        }
    }
}
