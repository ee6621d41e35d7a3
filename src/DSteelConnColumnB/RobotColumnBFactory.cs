/*
 * Copies a column base joint between the analysis host and the editor's ColumnBData. The
 * constructor calls Load, which reads the active steel-joints code and sets m_Joint to the current
 * connection when that connection is a column base. Create fills Global's choice lists (materials,
 * bolt classes and sizes), then ReadData copies every part of the joint into the data and converts
 * lengths to base units. OnRun calls WriteData, which converts back to interface units and stores
 * the joint with SetToRobot. OnCommand reacts to the host's "RASS:" strings. m_SetToRobotFlag
 * links the write with the refresh it causes. When m_Joint is null, reads, writes and bolt loads
 * return without changing anything.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;
using REX.DSteelConnColumnB.Data;
using RobotOM;

namespace REX.DSteelConnColumnB
{
    /// <summary>
    /// Moves the column base between the analysis host's joint (RJointColumnBase) and the editor's data: Create reads
    /// the current joint, Run writes the data back and stores the joint, the host's "RASS:" notices reload it. The
    /// joint's lengths are in the host's interface units, the data's in base units.
    /// </summary>
    internal class RobotColumnBFactory : REXConnectionBaseFactory<ColumnBData, Extension>
    {
        /// <summary>
        /// Values 0 and 1. JointType reports Pinned only for a joint whose base type is pinned; any
        /// other base type, or no joint at all, reports Fixed.
        /// </summary>
        public enum ColumnBTypes
        {
            Fixed = 0,
            Pinned = 1,
        }

        /// <summary>
        /// The only unit type the factory converts; ToBase and ToHost both use it.
        /// </summary>
        private const EUnitType Length = EUnitType.UT_LENGTH;

        /// <summary>
        /// Taken once in the constructor; every host query in Load, LoadDB and ReadData goes
        /// through it.
        /// </summary>
        private readonly RobotApplication m_RobotApp;
        /// <summary>
        /// The current column base joint, or null when the current connection is of another kind or
        /// there is none.
        /// </summary>
        private RJointColumnBase m_Joint;
        /// <summary>
        /// Identity of the current connection. SetToRobot stores under it, and it is read again
        /// from the host after each write.
        /// </summary>
        private RJointConnectionInfo m_JointInfo;
        /// <summary>
        /// Set by Load and copied into the data by ReadData.
        /// </summary>
        private JointCodeNumber m_CodeNumber;
        private string m_CodeName = "";
        /// <summary>
        /// Raised only around SetToRobot in WriteData; OnCommand checks it to ignore the refresh
        /// that the write itself causes.
        /// </summary>
        private bool m_SetToRobotFlag;

        public RobotColumnBFactory(REXExtension Ext)
            : base(Ext)
        {
            m_RobotApp = Ext.Robot.RobotApplication as RobotApplication;
            // Loads here so that GetCodeNumber, JointType and the profile accessors have values
            // before Create is called.
            Load();
        }

        public RobotApplication RobotApp => m_RobotApp;

        public RJointConnectionInfo JointInfo => m_JointInfo;

        /// <summary>
        /// Example: if the host reports I_JCBT_PINNED, the result is Pinned; if m_Joint is null,
        /// the result is Fixed.
        /// </summary>
        public ColumnBTypes JointType => m_Joint != null && m_Joint.BaseType == IRJointColumnBaseType.I_JCBT_PINNED ? ColumnBTypes.Pinned : ColumnBTypes.Fixed;

        /// <summary>
        /// The null-conditional operator gives null when no column base is loaded, instead of
        /// throwing.
        /// </summary>
        public RJointProfile Column => m_Joint?.Column;

        public RJointProfile WedgeProfile => m_Joint?.Wedge;

        public IRJointPinnedColumnBase JointPinnedColumn => m_Joint?.Pinned;

        public override JointCodeNumber GetCodeNumber()
        {
            return m_CodeNumber;
        }

        /// <summary>The shape of the column's section the pages draw: round tubes O, rectangular tubes R, crosses X, else I.</summary>
        public SectionShapeTypeParams.SectionShapeType SectionShapeType(int shapeType)
        {
            // Casts the host's int shape code to its enum. For example, I_BSST_TRON gives O and
            // I_BSST_WELD_2CC gives X; any code not listed falls to I.
            switch ((IRobotBarSectionShapeType)shapeType)
            {
                case IRobotBarSectionShapeType.I_BSST_TRON:
                case IRobotBarSectionShapeType.I_BSST_USER_TUBE:
                    return SectionShapeTypeParams.SectionShapeType.O;
                case IRobotBarSectionShapeType.I_BSST_TREC:
                case IRobotBarSectionShapeType.I_BSST_TCAR:
                case IRobotBarSectionShapeType.I_BSST_USER_RECT:
                    return SectionShapeTypeParams.SectionShapeType.R;
                case IRobotBarSectionShapeType.I_BSST_GEN_2L:
                case IRobotBarSectionShapeType.I_BSST_WELD_2CC:
                    return SectionShapeTypeParams.SectionShapeType.X;
                default:
                    return SectionShapeTypeParams.SectionShapeType.I;
            }
        }

        /// <summary>
        /// The anchor bolt classes and diameters the host offers for a kind of anchor (0: the joint's anchor bolts),
        /// into Global; the database gives the sizes in mm, Global holds them in base units (m).
        /// </summary>
        public void LoadAnchorBolts(int kind)
        {
            // With no joint loaded, Global's bolt lists keep whatever they held before.
            if (m_Joint == null)
            {
                return;
            }

            GlobalParams global = ThisData.Global;
            // Fills Global's class list and diameter-name list from the host's vectors for this
            // kind.
            Converter.Convert(m_Joint.AnchorBoltsClassVector, ref global.availableAnchorBoltsClasses);
            Converter.Convert(m_Joint.GetAnchorBoltsDimensionNames(kind), ref global.availableAnchorBoltDiameters);
            RobotDoubleArray sizes = m_Joint.GetAnchorBoltsDimensions(kind);
            // Walks indices 1 to Count, matching the host array's own numbering, and divides each
            // size by 1000: a 24 mm size becomes 0.024.
            global.availableDimensionsBolts = Enumerable.Range(1, sizes.Count).Select(i => sizes.Get(i) / 1000.0).ToArray();
        }

        /// <summary>The bolt classes and diameter names the host offers for the angles' bolts, into Global.</summary>
        public void LoadBolts()
        {
            if (m_Joint == null)
            {
                return;
            }

            GlobalParams global = ThisData.Global;
            Converter.Convert(m_Joint.BoltsClassVector, ref global.availableBoltsClasses);
            Converter.Convert(m_Joint.BoltsDimensionNamesVector, ref global.availableBoltDiameters);
        }

        /// <summary>
        /// Fills the lists first, then the joint's values. ReadData changes nothing when Load found
        /// no column base.
        /// </summary>
        public void Create()
        {
            LoadDB();
            ReadData();
        }

        public override void LoadDB()
        {
            // Both material lists are filled from the host project; the data's own list is then
            // set to Global's steel list.
            RobotDataManagers.LoadSteelMaterials(ref ThisData.Global.availableMaterials, m_RobotApp);
            RobotDataManagers.LoadConcreteMaterials(ref ThisData.Global.availableConcrets, m_RobotApp);
            ThisData.availableMaterials = ThisData.Global.availableMaterials;
            // Kind 0 selects the joint's anchor bolts.
            LoadAnchorBolts(0);
            LoadBolts();
        }

        /// <summary>
        /// The data is written back only when the editor runs; closing without running leaves the
        /// host's joint as it was.
        /// </summary>
        public override void OnRun()
        {
            WriteData();
        }

        /// <summary>The host's notices: a refresh, new parameters or another code reload the joint and the pages; the extension asks about the window.</summary>
        public override object OnCommand(ref REXCommand CommandStruct)
        {
            // Only OvOther commands with a string payload are handled; every other command falls
            // through to null.
            if (CommandStruct.Command == REXCommandType.OvOther && CommandStruct.CommandObject is string command)
            {
                switch (command)
                {
                    case "RASS:Refresh":
                        // This refresh answers WriteData's own SetToRobot, so the joint is not
                        // reread and the values just written are not overwritten.
                        if (m_SetToRobotFlag)
                        {
                            return true;
                        }
                        // Any other refresh is handled like a parameter update.
                        goto case "RASS:UpdateParams";
                    case "RASS:UpdateParams":
                    case "RASS:CodeChanged":
                        // If the current connection is no longer a column base, the data keeps its
                        // last values, but the pages are still redisplayed.
                        if (Load())
                        {
                            ReadData();
                        }
                        ThisMainExtension.SetDialogs();
                        return true;
                    case "RASS:MaterialsChanged":
                        // Reloads the choice lists only; the joint's values stay as last read.
                        LoadDB();
                        ThisMainExtension.SetDialogs();
                        return true;
                    case "RASS:UnitsChanged":
                        ThisMainExtension.OnPreferencesChanged();
                        return true;
                    case "RASS:UpdateJointsNoName":
                        ThisMainExtension.CtrlColumn.UsrCtrlRobotJointNoName.UpdateJointsNoName();
                        return true;
                }
            }

            // Null tells the caller that the command was not handled here.
            return null;
        }

        /// <summary>The active steel joints code and the current joint; false when the current joint is no column base.</summary>
        private bool Load()
        {
            // Both the code number and the code name come from the steel-joints code category.
            m_CodeNumber = (JointCodeNumber)m_RobotApp.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_STEEL_JOINTS);
            m_CodeName = m_RobotApp.Project.Preferences.GetActiveCode(IRobotCodeType.I_CT_STEEL_JOINTS);
            m_JointInfo = m_RobotApp.Project.Connections.GetInfo();
            // The 'as' cast gives null when the current connection is another joint type, so
            // m_Joint is null both then and when there is no connection info.
            m_Joint = m_JointInfo == null ? null : m_RobotApp.Project.Connections.Get() as RJointColumnBase;
            return m_Joint != null;
        }

        private REXUnits Units => ThisExtension.Units;

        /// <summary>
        /// Converts host interface units to base units. Example: with interface millimetres and
        /// base metres, 300 becomes 0.3.
        /// </summary>
        private double ToBase(double value)
        {
            return Units.Base(value, Length, 1, REXInterfaceType.CODES);
        }

        /// <summary>
        /// The reverse of ToBase; the two are used in pairs so a read-then-write round trip keeps
        /// every length.
        /// </summary>
        private double ToHost(double value)
        {
            return Units.Interface(value, Length, 1, REXInterfaceType.CODES);
        }

        /// <summary>
        /// Copies every part whatever the base type, so the data holds both the fixed-base and the
        /// pinned-base parts (angles, complement); returns false only when no joint is loaded.
        /// </summary>
        private bool ReadData()
        {
            if (m_Joint == null)
            {
                return false;
            }

            ColumnBData data = ThisData;
            data.code = m_CodeNumber;
            data.CodeName = m_CodeName;
            data.Global.code = m_CodeNumber;
            data.Global.columnBaseType = JointType == ColumnBTypes.Pinned ? ColumnBaseType.PINNED : ColumnBaseType.FIXED;
            // True when the joint is not defined by position.
            data.Global.isFromStructure = m_JointInfo.DefType != IRJointConnectionDefType.JCDT_DEF_POSITION;
            // The section's values are read with the joint's node and definition type; the shape
            // the pages draw is then derived from the shape code that was read.
            RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_Joint.Column, ref data.Column, m_RobotApp, Units, m_JointInfo.DefType);
            data.SectionShapeType.sectionShapeType = SectionShapeType(data.Column.shapeType);

            Read(data.Plates.Down, m_Joint.Plate);
            Read(data.Plates.Up, m_Joint.UpperPlate);
            Read(data.Plates.Base, m_Joint.BasePlate);

            RJointColumnBaseStiffeners stiffeners = m_Joint.Stiffeners;
            data.BaseStiffTypes.stiffType = (BaseStiffTypesParams.StiffTypes)stiffeners.Type;
            // The host stores the flag as an int; any value above 0 counts as true.
            data.BaseStiffTypes.isUpperPlate = stiffeners.UpperPlate > 0;
            data.Stiffeners.simpleStiff.length = ToBase(stiffeners.Length);
            data.Stiffeners.simpleStiff.height = ToBase(stiffeners.Height);
            data.Stiffeners.simpleStiff.thick = ToBase(stiffeners.Thick);

            RJointColumnBaseAnchors anchors = m_Joint.Anchors;
            AnchorParams anchor = data.Anchors;
            anchor.Type = (AnchorParams.AnchorType)anchors.Type;
            anchor.Bolts.rows = anchors.Rows;
            anchor.Bolts.cols = anchors.Cols;
            anchor.Bolts.spacingH = ToBase(anchors.SpacingH);
            anchor.Bolts.spacingV = ToBase(anchors.SpacingV);
            // A fixed base's page edits the spacings as lists (one value per gap); the joint holds one spacing each way.
            anchor.Bolts.vecSpacingH = new List<double> { anchor.Bolts.spacingH };
            anchor.Bolts.vecSpacingV = new List<double> { anchor.Bolts.spacingV };
            anchor.Bolts.className = anchors.Class;
            anchor.Bolts.diameterName = anchors.DiameterName;
            anchor.Bolts.diameter = ToBase(anchors.Diameter);
            // Any value other than unthreaded is read as threaded.
            anchor.Bolts.shearPortion = anchors.ShearPortion == IRJointBoltShearPortion.I_BSP_UNTHREADED ? ShearPortionType.unthreaded : ShearPortionType.threaded;
            anchor.Tigle.L1 = ToBase(anchors.L1);
            anchor.Tigle.L2 = ToBase(anchors.L2);
            // Zero hook lengths stay zero through the conversion, which the page's bounds allow.
            anchor.Tigle.L3 = ToBase(anchors.L3);
            anchor.Tigle.L4 = ToBase(anchors.L4);
            Read(anchor.AnchorPlate, anchors.Plate);
            anchor.AnchorPlate.type = (AnchorPlateParams.AnchorPlateType)anchors.PlateType;
            Read(anchor.Washer, anchors.Washer);

            RJointColumnBaseWedge wedge = m_Joint.WedgeParams;
            data.Wedge.type = (WedgeParams.Types)wedge.Type;
            data.Wedge.length = ToBase(wedge.Length);
            data.Wedge.width = ToBase(wedge.Width);
            data.Wedge.height = ToBase(wedge.Height);
            data.Wedge.thick = ToBase(wedge.Thick);

            IRJointPinnedColumnBase pinned = m_Joint.Pinned;
            data.BaseStiffTypes.pinnCompl = (BaseStiffTypesParams.PinnCompls)pinned.Complement;
            // The Square part is cast to the concrete type to reach its profile and bolt members.
            RJointColumnSquare angles = (RJointColumnSquare)pinned.Square;
            RobotDataManagers.ReadSectionData(m_JointInfo.Node, angles.Profile, ref data.Angles.section, m_RobotApp, Units, m_JointInfo.DefType);
            data.Angles.l = ToBase(angles.Length);
            // Counts and bolt names are copied without conversion; only the lengths go through
            // ToBase.
            data.Angles.n = angles.BoltsNumber;
            data.Angles.className = angles.BoltsClassName;
            data.Angles.diam = angles.BoltsDiameterName;
            data.Angles.a = ToBase(angles.BoltsEdgeDistance);
            data.Angles.e = ToBase(angles.BoltsSpacing);

            RJointColumnBaseBearing bearing = m_Joint.Bearing;
            // The host stores this as an int; any value above 0 means a bearing plate exists.
            data.Bearing.Exists = bearing.Exist > 0;
            data.Bearing.length = ToBase(bearing.Length);
            data.Bearing.width = ToBase(bearing.Width);
            data.Bearing.thick = ToBase(bearing.Thick);
            data.Bearing.materialName = bearing.Material;

            RJointColumnBaseWelds welds = m_Joint.Welds;
            data.Welds.column = ToBase(welds.Column);
            data.Welds.stiffeners = ToBase(welds.Stiffeners);
            data.Welds.basePlate = ToBase(welds.BasePlate);
            data.Welds.wedge = ToBase(welds.Wedge);

            RJointColumnBaseFoot foot = m_Joint.Foot;
            data.Foot.length = ToBase(foot.Length);
            data.Foot.width = ToBase(foot.Width);
            data.Foot.height = ToBase(foot.Height);
            data.Foot.tg = ToBase(foot.GroutThick);
            data.Foot.materialName = foot.Concrete;

            // Both coefficients are unitless and copied as they are; only the column length is
            // converted.
            data.EC32Params.frictionCoeff = m_Joint.FrictionCoeff;
            data.EC32Params.charactResist = m_Joint.CharactResist;
            data.EC32Params.columnLength = ToBase(m_Joint.ColumnLength);

            RJointColumnBaseCM66 cm66 = m_Joint.CM66;
            // Host ints are cast straight to the data's enums, so the numeric values of both sides
            // must match.
            data.CM66Params.steelConcrCoeffType = (ParamsCM66.SteelConcrCoeffType)cm66.SteelConcreteCoeffType;
            data.CM66Params.manualSteelConcrCoeff = cm66.SteelConcreteCoeff;
            data.CM66Params.coeffPunchMethod = (ParamsCM66.CoeffPunchMethods)cm66.PunchingMethod;
            data.CM66Params.calcTypeCoeffK = (ParamsCM66.CalcTypesCoeffK)cm66.CoeffKType;
            data.CM66Params.coeffK = cm66.CoeffK;

            RJointColumnBasePN90 pn90 = m_Joint.PN90;
            data.PN90Params.columnEndType = (ParamsPN90.ColumnEndTypes)pn90.ColumnEndMilled;
            data.PN90Params.calcModel = (ParamsPN90.CalcModels)pn90.CalcModel;
            return true;
        }

        /// <summary>
        /// Shared by the three column plates, the anchor plate and the washer, since each has
        /// length, width, thickness and material.
        /// </summary>
        private void Read(PlateParams plate, RJointColumnBasePlate part)
        {
            plate.length = ToBase(part.Length);
            plate.width = ToBase(part.Width);
            plate.thick = ToBase(part.Thick);
            plate.materialName = part.Material;
        }

        /// <summary>
        /// Mirror of Read; it must convert the same three lengths for the round trip to hold.
        /// </summary>
        private void Write(PlateParams plate, RJointColumnBasePlate part)
        {
            part.Length = ToHost(plate.length);
            part.Width = ToHost(plate.width);
            part.Thick = ToHost(plate.thick);
            part.Material = plate.materialName;
        }

        /// <summary>Writes the data into the joint and stores it in the host under the joint's identity (the joint-name page may have renamed it).</summary>
        private bool WriteData()
        {
            if (m_Joint == null)
            {
                return false;
            }

            ColumnBData data = ThisData;
            // The column's material is written only for position-defined joints; for other
            // definition types the host keeps its own.
            if (m_JointInfo.DefType == IRJointConnectionDefType.JCDT_DEF_POSITION)
            {
                m_Joint.Column.Material = data.Column.materialName;
            }

            Write(data.Plates.Down, m_Joint.Plate);
            Write(data.Plates.Up, m_Joint.UpperPlate);
            Write(data.Plates.Base, m_Joint.BasePlate);

            RJointColumnBaseStiffeners stiffeners = m_Joint.Stiffeners;
            stiffeners.Type = (int)data.BaseStiffTypes.stiffType;
            stiffeners.UpperPlate = data.BaseStiffTypes.isUpperPlate ? 1 : 0;
            stiffeners.Length = ToHost(data.Stiffeners.simpleStiff.length);
            stiffeners.Height = ToHost(data.Stiffeners.simpleStiff.height);
            stiffeners.Thick = ToHost(data.Stiffeners.simpleStiff.thick);

            RJointColumnBaseAnchors anchors = m_Joint.Anchors;
            AnchorParams anchor = data.Anchors;
            anchors.Type = (int)anchor.Type;
            anchors.Rows = anchor.Bolts.rows;
            anchors.Cols = anchor.Bolts.cols;
            // A fixed base writes the first entry of the spacing list, and FirstOrDefault gives 0
            // for an empty list. A pinned base writes the scalar. Example: the list {0.15, 0.20}
            // writes 0.15.
            anchors.SpacingH = ToHost(JointType == ColumnBTypes.Fixed ? anchor.Bolts.vecSpacingH.FirstOrDefault() : anchor.Bolts.spacingH);
            anchors.SpacingV = ToHost(JointType == ColumnBTypes.Fixed ? anchor.Bolts.vecSpacingV.FirstOrDefault() : anchor.Bolts.spacingV);
            anchors.Class = anchor.Bolts.className;
            anchors.DiameterName = anchor.Bolts.diameterName;
            anchors.Diameter = ToHost(anchor.Bolts.diameter);
            // Mirror of the read: unthreaded maps to unthreaded, and anything else maps to
            // threaded.
            anchors.ShearPortion = anchor.Bolts.shearPortion == ShearPortionType.unthreaded ? IRJointBoltShearPortion.I_BSP_UNTHREADED : IRJointBoltShearPortion.I_BSP_THREADED;
            anchors.L1 = ToHost(anchor.Tigle.L1);
            anchors.L2 = ToHost(anchor.Tigle.L2);
            anchors.L3 = ToHost(anchor.Tigle.L3);
            anchors.L4 = ToHost(anchor.Tigle.L4);
            Write(anchor.AnchorPlate, anchors.Plate);
            anchors.PlateType = (int)anchor.AnchorPlate.type;
            Write(anchor.Washer, anchors.Washer);

            RJointColumnBaseWedge wedge = m_Joint.WedgeParams;
            wedge.Type = (int)data.Wedge.type;
            wedge.Length = ToHost(data.Wedge.length);
            wedge.Width = ToHost(data.Wedge.width);
            wedge.Height = ToHost(data.Wedge.height);
            wedge.Thick = ToHost(data.Wedge.thick);

            IRJointPinnedColumnBase pinned = m_Joint.Pinned;
            pinned.Complement = (int)data.BaseStiffTypes.pinnCompl;
            RJointColumnSquare angles = (RJointColumnSquare)pinned.Square;
            // Only the angle's section name and material go back; the other section values read
            // earlier are not written.
            angles.Profile.Section = data.Angles.section.name;
            angles.Profile.Material = data.Angles.section.materialName;
            angles.Length = ToHost(data.Angles.l);
            angles.BoltsNumber = data.Angles.n;
            angles.BoltsClassName = data.Angles.className;
            angles.BoltsDiameterName = data.Angles.diam;
            angles.BoltsEdgeDistance = ToHost(data.Angles.a);
            angles.BoltsSpacing = ToHost(data.Angles.e);

            RJointColumnBaseBearing bearing = m_Joint.Bearing;
            // Stored as an int (1 or 0), matching the read's test of Exist > 0.
            bearing.Exist = data.Bearing.Exists ? 1 : 0;
            bearing.Length = ToHost(data.Bearing.length);
            bearing.Width = ToHost(data.Bearing.width);
            bearing.Thick = ToHost(data.Bearing.thick);
            bearing.Material = data.Bearing.materialName;

            RJointColumnBaseWelds welds = m_Joint.Welds;
            welds.Column = ToHost(data.Welds.column);
            welds.Stiffeners = ToHost(data.Welds.stiffeners);
            welds.BasePlate = ToHost(data.Welds.basePlate);
            welds.Wedge = ToHost(data.Welds.wedge);

            RJointColumnBaseFoot foot = m_Joint.Foot;
            foot.Length = ToHost(data.Foot.length);
            foot.Width = ToHost(data.Foot.width);
            foot.Height = ToHost(data.Foot.height);
            foot.GroutThick = ToHost(data.Foot.tg);
            foot.Concrete = data.Foot.materialName;

            m_Joint.FrictionCoeff = data.EC32Params.frictionCoeff;
            m_Joint.CharactResist = data.EC32Params.charactResist;
            m_Joint.ColumnLength = ToHost(data.EC32Params.columnLength);

            RJointColumnBaseCM66 cm66 = m_Joint.CM66;
            cm66.SteelConcreteCoeffType = (int)data.CM66Params.steelConcrCoeffType;
            cm66.SteelConcreteCoeff = data.CM66Params.manualSteelConcrCoeff;
            cm66.PunchingMethod = (int)data.CM66Params.coeffPunchMethod;
            cm66.CoeffKType = (int)data.CM66Params.calcTypeCoeffK;
            cm66.CoeffK = data.CM66Params.coeffK;

            RJointColumnBasePN90 pn90 = m_Joint.PN90;
            pn90.ColumnEndMilled = (int)data.PN90Params.columnEndType;
            pn90.CalcModel = (int)data.PN90Params.calcModel;

            // If the joint-name page has changed the identity, its info replaces m_JointInfo, so
            // SetToRobot stores under the new identity.
            if (ThisMainExtension.CtrlColumn != null && ThisMainExtension.CtrlColumn.UsrCtrlRobotJointNoName != null && ThisMainExtension.CtrlColumn.UsrCtrlRobotJointNoName.WasChanged)
            {
                m_JointInfo = ThisMainExtension.CtrlColumn.UsrCtrlRobotJointNoName.JointInfo;
            }

            // The host answers the write with "RASS:Refresh"; while the flag is up that refresh does not reload the joint.
            m_SetToRobotFlag = true;
            // Stores every value set above in a single call.
            m_Joint.SetToRobot(m_JointInfo);
            // Lowered right after the call, so later refreshes reload the joint again.
            m_SetToRobotFlag = false;
            // Reads the identity back so that the next write and OnCommand use what the host now
            // holds.
            m_JointInfo = m_RobotApp.Project.Connections.GetInfo();
            return true;
        }
    }
}
