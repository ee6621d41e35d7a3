/*
 * Moves the parameters of one beam-to-column steel joint between the Robot application's
 * RJointBeamColumn object and the extension's Data model. Load fetches the current connection and
 * the active steel code, LoadBolts copies the bolt catalogue vectors into Data.Global, ReadData
 * fills Data from the joint, and WriteData pushes Data back and saves the joint to Robot. The
 * SetData overloads copy a Robot sub-object into a Data struct through BaseFromInterface, and the
 * GetData overloads copy the other way through Interface. Create, Run and Reload attach the
 * extension's error handler only while they work, and all of them depend on a prior successful
 * Load.
 */
using System;
using RobotOM;
using REX.Common;
using REX.DSteelConnBeamData;
using static REX.DSteelConnBeamData.Data;
using REX.Common.Robot.Tools;
using Autodesk.REX.Framework;


namespace REX.DSteelConnB2C
{
    /// <summary>
    /// Derives from REXExtensionObject, so ThisExtension is available to every method and is cast
    /// to Extension for Data, Units and the selection controls. The constructor performs the first
    /// Load, and later calls reuse the fields it set.
    /// </summary>
    class RobotB2CFactory : REXExtensionObject
    {
        #region Usings

        /// <summary>
        /// Robot application handle taken from the extension in the constructor. Load, the section
        /// readers and WriteData all go through it. Because it is obtained with an as cast, it is
        /// null if the extension's RobotApplication is not a RobotOM.RobotApplication.
        /// </summary>
        public RobotOM.RobotApplication m_RobotApp;

        #endregion

        #region Events

        /// <summary>
        /// Signature for reporting an error text with a severity level. Create, Run and Reload
        /// attach the extension's GenerateError through it.
        /// </summary>
        public delegate void FacotryEventHandler(string descError, REXErrorLevel level);
        public event FacotryEventHandler FactoryErrors;

        /// <summary>
        /// Raises FactoryErrors only when a handler is attached. A message raised while no handler
        /// is attached is dropped with no effect.
        /// </summary>
        public void AddError(string text, REXErrorLevel level)
        {
            if (FactoryErrors != null) FactoryErrors(text, level);
        }

        #endregion

        #region Fields

        /// <summary>
        /// Unit category passed to every Interface and BaseFromInterface call in this class and to
        /// the bolt dimension conversion in LoadBolts. All lengths exchanged with the joint
        /// therefore share one conversion category.
        /// </summary>
        public EUnitType enumUnits = EUnitType.Dimensions_ConnectionDim;


        /// <summary>
        /// Active steel design code as read in Load. ReadData and WriteData switch on it to pick
        /// code-specific handling, and ReadData also stores it in Data.Global.code.
        /// </summary>
        JointCodeNumber m_CodeNumber;
        /// <summary>
        /// Name of the active steel code, read in Load and exposed through CodeName.
        /// </summary>
        string m_CodeName;

        /// <summary>
        /// The joint being edited. It is set only when Load finds a connection that is an
        /// RJointBeamColumn; otherwise it keeps its previous value, which is null before the first
        /// successful Load.
        /// </summary>
        RobotOM.RJointBeamColumn m_JointBeam = null;
        /// <summary>
        /// Joint info for the current connection. Its DefType and Node are used when reading
        /// sections, and it is the target when WriteData calls SetToRobot. WriteData replaces it
        /// with a fresh GetInfo result after saving.
        /// </summary>
        RobotOM.RJointConnectionInfo m_JointInfo = null;
        #endregion

        #region Constructor & Properties & CommonConst

        /// <summary>
        /// Robot flag properties such as CenterElement and Exist are ints, so booleans are written
        /// as 1 or 0. The read paths treat any value above zero as true.
        /// </summary>
        private const int TRUE = 1;
        private const int FALSE = 0;

        /// <summary>
        /// Loads the joint immediately so that JointBeam, JointInfo and CodeNumber have values once
        /// the factory exists. The boolean result of Load is discarded here, so the factory is
        /// built even when no beam-to-column joint was found.
        /// </summary>
        public RobotB2CFactory(REX.Common.REXExtension Extension)
            : base(Extension)
        {
            m_RobotApp = Extension.Robot.RobotApplication as RobotOM.RobotApplication;
            Load();
        }

        public RobotOM.RJointBeamColumn JointBeam
        {
            get { return m_JointBeam; }
        }

        /// <summary>
        /// These profile accessors dereference m_JointBeam directly and throw a
        /// NullReferenceException if no joint has been loaded yet.
        /// </summary>
        public RobotOM.RJointProfile Column
        {
            get { return m_JointBeam.Column; }
        }
        public RobotOM.RJointProfile BeamLeft
        {
            get { return m_JointBeam.BeamLeft; }
        }
        public RobotOM.RJointProfile BeamRight
        {
            get { return m_JointBeam.BeamRight; }
        }
        public RobotOM.RJointConnectionInfo JointInfo
        {
            get { return m_JointInfo; }
        }

        public JointCodeNumber CodeNumber
        {
            get { return m_CodeNumber; }
        }

        public string CodeName
        {
            get
            {
                return m_CodeName;
            }
        }
        #endregion

        #region Create & Run


        /// <summary>
        /// First-time initialisation: it loads materials, then the bolt catalogue vectors, then the
        /// joint data. LoadBolts must run before ReadData, because the bolt SetData overloads look
        /// up diameters in the vectors it fills. LoadBolts dereferences m_JointBeam without a
        /// check, so it needs a successful constructor Load.
        /// </summary>
        public void Create()
        {
            Extension ext = this.ThisExtension as Extension;

            // The handler is attached only while the work runs. The matching -= below removes it
            // again, because delegates created from the same target and method compare equal.
            FactoryErrors += new FacotryEventHandler(ext.GenerateError);

            // Fills the global material list from Robot before the joint itself is read.
            RobotDataManagers.LoadSteelMaterials(ref ext.Data.Global.availableMaterials, m_RobotApp);
            LoadBolts();
            ReadData();

            FactoryErrors -= new FacotryEventHandler(ext.GenerateError);
        }

        public void CheckData()
        {
            REX.DSteelConnBeamData.Data data = (this.ThisExtension as Extension).Data;
        }


        /// <summary>
        /// Pushes the edited Data back into the joint and on to Robot. The boolean result of
        /// WriteData is not passed back to the caller.
        /// </summary>
        public void Run()
        {

            Extension ext = this.ThisExtension as Extension;

            FactoryErrors += new FacotryEventHandler(ext.GenerateError);

            WriteData();

            FactoryErrors -= new FacotryEventHandler(ext.GenerateError);

        }

        /// <summary>
        /// Re-fetches the current connection and rereads it into Data. ReadData runs only if Load
        /// succeeded, and the result reports the outcome of both steps. Bolt vectors are not
        /// reloaded here, so the ones filled during Create are kept.
        /// </summary>
        public bool Reload()
        {
            Extension ext = this.ThisExtension as Extension;

            FactoryErrors += new FacotryEventHandler(ext.GenerateError);

            bool rezult = Load();
            if (rezult)
                rezult = ReadData();

            // Layouts are refreshed even when loading or reading failed.
            ext.SetVisibleLayouts();

            FactoryErrors -= new FacotryEventHandler(ext.GenerateError);

            return rezult;
        }

        public bool ReadColumnSectionData()
        {
            return true;
        }

        public bool ReadBeamSectionData()
        {
            return false;
        }

        #endregion

        #region PlyTools#1 BEAM
        /// <summary>
        /// Copies the column-to-beam distances and the cut-end length, upper height and lower
        /// height from both beams' parameters into the joint. Each length is converted from base to
        /// interface units with enumUnits.
        /// </summary>
        private void GetData(BeamParams parLeft, BeamParams parRight, RobotOM.RJointBeamColumn jBeam)
        {
            var UnitConv = base.ThisExtension.Units;

            jBeam.DistColumnToBeamLeft = UnitConv.Interface(parLeft.dist, enumUnits);
            jBeam.DistColumnToBeamRight = UnitConv.Interface(parRight.dist, enumUnits);

            jBeam.BeamLeftCutEnd.Length = UnitConv.Interface(parLeft.cutLength, enumUnits);
            jBeam.BeamRightCutEnd.Length = UnitConv.Interface(parRight.cutLength, enumUnits);

            jBeam.BeamLeftCutEnd.HeightUpper = UnitConv.Interface(parLeft.cutUp, enumUnits);
            jBeam.BeamRightCutEnd.HeightUpper = UnitConv.Interface(parRight.cutUp, enumUnits);

            jBeam.BeamLeftCutEnd.HeightLower = UnitConv.Interface(parLeft.cutDown, enumUnits);
            jBeam.BeamRightCutEnd.HeightLower = UnitConv.Interface(parRight.cutDown, enumUnits);
        }
        /// <summary>
        /// Reverse of the beam writer above. It reads the same eight joint values back into the
        /// left and right BeamParams through BaseFromInterface.
        /// </summary>
        private void SetData(ref BeamParams parLeft, ref BeamParams parRight, RobotOM.RJointBeamColumn jBeam)
        {
            var UnitConv = base.ThisExtension.Units;


            parLeft.dist = UnitConv.BaseFromInterface(jBeam.DistColumnToBeamLeft, this.enumUnits);
            parRight.dist = UnitConv.BaseFromInterface(jBeam.DistColumnToBeamRight, this.enumUnits);

            parLeft.cutLength = UnitConv.BaseFromInterface(jBeam.BeamLeftCutEnd.Length, this.enumUnits);
            parRight.cutLength = UnitConv.BaseFromInterface(jBeam.BeamRightCutEnd.Length, this.enumUnits);

            parLeft.cutUp = UnitConv.BaseFromInterface(jBeam.BeamLeftCutEnd.HeightUpper, this.enumUnits);
            parRight.cutUp = UnitConv.BaseFromInterface(jBeam.BeamRightCutEnd.HeightUpper, this.enumUnits);

            parLeft.cutDown = UnitConv.BaseFromInterface(jBeam.BeamLeftCutEnd.HeightLower, this.enumUnits);
            parRight.cutDown = UnitConv.BaseFromInterface(jBeam.BeamRightCutEnd.HeightLower, this.enumUnits);
        }
        #endregion

        #region PlyTools#2 ANGLE
        /// <summary>
        /// Writes one angle's placement, length, connector types, profile position, material and
        /// centring flag into the joint. The three enum casts require FixType and Position to share
        /// numeric values with the Robot enums they are cast to.
        /// </summary>
        private void GetData(AngleParams par, RobotOM.RJointBeamAngle jAngle)
        {
            var UnitConv = base.ThisExtension.Units;

            jAngle.Element.DistFromUpperBeamEdge = UnitConv.Interface(par.distance, enumUnits);
            jAngle.Element.Length = UnitConv.Interface(par.length.val, enumUnits);

            jAngle.ConnectorsBeam = (IRJointConnectorsType)par.joint2beam;
            jAngle.ConnectorsMain = (IRJointConnectorsType)par.joint2main;
            jAngle.Element.ProfilePosition = (IRJointAngleProfilePosition)par.position;
            jAngle.Element.Profile.Material = par.section.materialName;
            // Robot expects an int flag here, so true becomes TRUE (1) and false becomes FALSE
            // (0).
            jAngle.CenterElement = par.center == true ? TRUE : FALSE;
        }
        /// <summary>
        /// Reads one angle back from the joint. The direct enum casts rely on the same matching
        /// numeric values as the writer above.
        /// </summary>
        private void SetData(ref AngleParams par, RobotOM.RJointBeamAngle jAngle)
        {
            var UnitConv = base.ThisExtension.Units;
            par.distance = UnitConv.BaseFromInterface(jAngle.Element.DistFromUpperBeamEdge, this.enumUnits);
            par.length.val = UnitConv.BaseFromInterface(jAngle.Element.Length, this.enumUnits);

            par.joint2beam = (FixType)jAngle.ConnectorsBeam;
            par.joint2main = (FixType)jAngle.ConnectorsMain;
            par.position = (Position)jAngle.Element.ProfilePosition;

            // This call reads m_JointInfo.DefType, so m_JointInfo must be set. The material name
            // is assigned after this call, so the profile's Material is what ends up in
            // par.section.materialName.
            RobotDataManagers.ReadSectionData(jAngle.Element.Profile, ref par.section, this.m_RobotApp, UnitConv, m_JointInfo.DefType);
            par.section.materialName = jAngle.Element.Profile.Material;
            par.center = jAngle.CenterElement > 0;
        }
        #endregion

        #region PlyTools#3 PLATE
        /// <summary>
        /// Writes one plate. The connector type is bolted only for FixType.bolted, and any other
        /// FixType value is written as welded.
        /// </summary>
        private void GetData(PlateParams par, RobotOM.RJointBeamPlate jPlate)
        {
            var UnitConv = base.ThisExtension.Units;

            jPlate.OneSided = par.oneSided;
            jPlate.Length = UnitConv.Interface(par.length, enumUnits);
            jPlate.Height = UnitConv.Interface(par.height.val, enumUnits);
            jPlate.Thick = UnitConv.Interface(par.thick, enumUnits);
            jPlate.DistFromUpperBeamEdge = UnitConv.Interface(par.dist, enumUnits);
            jPlate.Material = par.materialName;
            jPlate.ConnectorsType = par.joint2beam == FixType.bolted ? RobotOM.IRJointConnectorsType.I_CT_BOLTED : RobotOM.IRJointConnectorsType.I_CT_WELDED;
            jPlate.CenterElement = par.center == true ? TRUE : FALSE;
        }
        /// <summary>
        /// Reads one plate back. Any connector type other than bolted becomes FixType.welded,
        /// mirroring the write path.
        /// </summary>
        private void SetData(ref PlateParams par, RobotOM.RJointBeamPlate jPlate)
        {
            var UnitConv = base.ThisExtension.Units;

            par.oneSided = jPlate.OneSided;
            par.length = UnitConv.BaseFromInterface(jPlate.Length, enumUnits);
            par.height.val = UnitConv.BaseFromInterface(jPlate.Height, enumUnits);
            par.thick = UnitConv.BaseFromInterface(jPlate.Thick, enumUnits);
            par.dist = UnitConv.BaseFromInterface(jPlate.DistFromUpperBeamEdge, enumUnits);
            par.materialName = jPlate.Material;
            par.joint2beam = jPlate.ConnectorsType == RobotOM.IRJointConnectorsType.I_CT_BOLTED ? FixType.bolted : FixType.welded;
            par.center = jPlate.CenterElement > 0;
        }
        #endregion

        #region PlyTools#4 SELECTION
        /// <summary>
        /// Writes the element type, the symmetry flag and the left-beam flag. The element type
        /// comes from the selection control's GetElemType, not from par; par supplies only
        /// symmetrical and beamExistLeft.
        /// </summary>
        private void GetData(SelectionParams par, RobotOM.RJointBeamColumn jBeam)
        {
            ElemTypeC elem = ((Extension)this.ThisExtension).ControlSelection.bMgr.GetElemType();
            // This direct cast covers any ElemTypeC value the switch below does not match. Values
            // that the switch does match are then overwritten with an explicit Robot type.
            jBeam.ElementType = (RobotOM.IRJointBeamColumnElementType)elem;
            switch (elem)
            {
                case ElemTypeC.angles_web:
                case ElemTypeC.angles_web_left:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_ANGLE_WEB;
                    break;
                case ElemTypeC.angles_flange:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_ANGLE_FLANGE;
                    break;
                case ElemTypeC.plates_web:
                case ElemTypeC.plates_web_left:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_PLATE_WEB;
                    break;
                case ElemTypeC.plates_flange:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_PLATE_FLANGE;
                    break;

                case ElemTypeC.lseats_web:
                case ElemTypeC.lseats_web_left:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_L_SEAT_WEB;
                    break;
                case ElemTypeC.lseats_flange:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_L_SEAT_FLANGE;
                    break;

                case ElemTypeC.tseats_web:
                case ElemTypeC.tseats_web_left:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_T_SEAT_WEB;
                    break;
                case ElemTypeC.tseats_flange:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_T_SEAT_FLANGE;
                    break;

                case ElemTypeC.angles_lseats_web:
                case ElemTypeC.angles_lseats_web_left:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_ANGLE_LSEAT_WEB;
                    break;

                case ElemTypeC.angles_lseats_flange:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_ANGLE_LSEAT_FLANGE;
                    break;

                case ElemTypeC.angles_tseats_web:
                case ElemTypeC.angles_tseats_web_left:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_ANGLE_TSEAT_WEB;
                    break;
                case ElemTypeC.angles_tseats_flange:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_ANGLE_TSEAT_FLANGE;
                    break;

                case ElemTypeC.angles_brackets_web:
                case ElemTypeC.angles_brackets_web_left:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_ANGLE_BRACKET_WEB;
                    break;
                case ElemTypeC.angles_brackets_flange:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_ANGLE_BRACKET_FLANGE;
                    break;

                case ElemTypeC.plates_lseats_web:
                case ElemTypeC.plates_lseats_web_left:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_PLATE_LSEAT_WEB;
                    break;
                case ElemTypeC.plates_lseats_flange:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_PLATE_LSEAT_FLANGE;
                    break;

                case ElemTypeC.plates_tseats_web:
                case ElemTypeC.plates_tseats_web_left:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_PLATE_TSEAT_WEB;
                    break;
                case ElemTypeC.plates_tseats_flange:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_PLATE_TSEAT_FLANGE;
                    break;

                case ElemTypeC.plates_brackets_web:
                case ElemTypeC.plates_brackets_web_left:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_PLATE_BRACKET_WEB;
                    break;
                case ElemTypeC.plates_brackets_flange:
                    jBeam.ElementType = RobotOM.IRJointBeamColumnElementType.I_BCET_PLATE_BRACKET_FLANGE;
                    break;



            }
            // Symmetry and the left-beam flag are written after the element type, whichever branch
            // was taken.
            jBeam.IsSymetric = par.symmetrical;

            jBeam.BeamLeftExist = par.beamExistLeft;
        }
        /// <summary>
        /// Rebuilds the selection from the joint's element type. It first clears all plate, angle,
        /// seat and bracket existence flags in Data, then the switch sets beamType, the part flags
        /// on par and which Data parts exist. Web types add left-side parts only when beamExistLeft
        /// is true; flange types only ever mark right-side parts. ReadData relies on this method
        /// setting data.SeatRight.seatType before it chooses between L and T seats.
        /// </summary>
        private void SetData(ref SelectionParams par, RobotOM.RJointBeamColumn jBeam)
        {
            var UnitConv = base.ThisExtension.Units;

            var data = ((Extension)this.ThisExtension).Data;

            par.symmetrical = jBeam.IsSymetric;

            par.beamExistLeft = jBeam.BeamLeftExist;


            // All four part flags and every exist flag start false. An element type that no case
            // matches therefore leaves nothing marked as present and leaves beamType unchanged.
            par.plate = par.angle = par.stiff = par.seat = false;

            par.beamExistLeft = jBeam.BeamLeftExist;
            data.PlateLeft.exist = false;
            data.PlateRight.exist = false;
            data.AngleLeft.exist = false;
            data.AngleRight.exist = false;
            data.SeatLeft.exist = false;
            data.SeatRight.exist = false;
            data.BracketLeft.exist = false;
            data.BracketRight.exist = false;

            var seatL = data.SeatLeft;
            var seatR = data.SeatRight;

            seatR.seatType = seatL.seatType = SeatsParams.SeatType.seatL;


            // Example: I_BCET_ANGLE_TSEAT_WEB with beamExistLeft true marks AngleRight, SeatRight,
            // AngleLeft and SeatLeft as existing, sets both seat types to seatT, and sets
            // par.angle and par.seat. With beamExistLeft false, only the two right-side parts are
            // marked.
            switch (jBeam.ElementType)
            {
                case RobotOM.IRJointBeamColumnElementType.I_BCET_ANGLE_WEB:
                    par.beamType = SelectionParams.BeamType.web;
                    data.AngleRight.exist = true;
                    if (par.beamExistLeft) data.AngleLeft.exist = true;
                    par.angle = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_ANGLE_FLANGE:
                    par.beamType = SelectionParams.BeamType.flange;
                    data.AngleRight.exist = true;
                    par.angle = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_PLATE_WEB:
                    par.beamType = SelectionParams.BeamType.web;
                    data.PlateRight.exist = true;
                    if (par.beamExistLeft) data.PlateLeft.exist = true;
                    par.plate = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_PLATE_FLANGE:
                    par.beamType = SelectionParams.BeamType.flange;
                    data.PlateRight.exist = true;
                    par.plate = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_L_SEAT_WEB:
                    par.beamType = SelectionParams.BeamType.web;
                    data.SeatRight.seatType = SeatsParams.SeatType.seatL;
                    data.SeatRight.exist = true;

                    if (par.beamExistLeft)
                    {
                        data.SeatLeft.exist = true;
                        data.SeatLeft.seatType = SeatsParams.SeatType.seatL;
                    }
                    par.seat = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_L_SEAT_FLANGE:
                    par.beamType = SelectionParams.BeamType.flange;
                    data.SeatRight.seatType = SeatsParams.SeatType.seatL;
                    data.SeatRight.exist = true;
                    par.seat = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_T_SEAT_WEB:
                    par.beamType = SelectionParams.BeamType.web;
                    data.SeatRight.seatType = SeatsParams.SeatType.seatT;
                    data.SeatRight.exist = true;

                    if (par.beamExistLeft)
                    {
                        data.SeatLeft.seatType = SeatsParams.SeatType.seatT;
                        data.SeatLeft.exist = true;
                    }
                    par.seat = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_T_SEAT_FLANGE:
                    par.beamType = SelectionParams.BeamType.flange;
                    data.SeatRight.seatType = SeatsParams.SeatType.seatT;
                    data.SeatRight.exist = true;
                    par.seat = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_ANGLE_LSEAT_WEB:
                    par.beamType = SelectionParams.BeamType.web;
                    data.AngleRight.exist = true;
                    data.SeatRight.seatType = SeatsParams.SeatType.seatL;
                    data.SeatRight.exist = true;

                    if (par.beamExistLeft)
                    {
                        data.AngleLeft.exist = true;
                        data.SeatLeft.exist = true;
                        data.SeatLeft.seatType = SeatsParams.SeatType.seatL;
                    }

                    par.angle = true;
                    par.seat = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_ANGLE_LSEAT_FLANGE:
                    par.beamType = SelectionParams.BeamType.flange;
                    data.AngleRight.exist = true;
                    data.SeatRight.seatType = SeatsParams.SeatType.seatL;
                    data.SeatRight.exist = true;
                    par.angle = true;
                    par.seat = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_ANGLE_TSEAT_WEB:
                    par.beamType = SelectionParams.BeamType.web;
                    data.AngleRight.exist = true;
                    data.SeatRight.seatType = SeatsParams.SeatType.seatT;
                    data.SeatRight.exist = true;

                    if (par.beamExistLeft)
                    {
                        data.AngleLeft.exist = true;
                        data.SeatLeft.exist = true;
                        data.SeatLeft.seatType = SeatsParams.SeatType.seatT;
                    }

                    par.angle = true;
                    par.seat = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_ANGLE_TSEAT_FLANGE:
                    par.beamType = SelectionParams.BeamType.flange;
                    data.AngleRight.exist = true;
                    data.SeatRight.seatType = SeatsParams.SeatType.seatT;
                    data.SeatRight.exist = true;
                    par.angle = true;
                    par.seat = true;
                    break;
                // Bracket combinations set par.stiff rather than par.seat. They mark BracketRight,
                // plus BracketLeft on the web side when there is a left beam.
                case RobotOM.IRJointBeamColumnElementType.I_BCET_ANGLE_BRACKET_WEB:
                    par.beamType = SelectionParams.BeamType.web;
                    data.AngleRight.exist = true;
                    data.BracketRight.exist = true;

                    if (par.beamExistLeft)
                    {
                        data.AngleLeft.exist = true;
                        data.BracketLeft.exist = true;
                    }

                    par.angle = true;
                    par.stiff = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_ANGLE_BRACKET_FLANGE:
                    par.beamType = SelectionParams.BeamType.flange;
                    data.AngleRight.exist = true;
                    data.BracketRight.exist = true;
                    par.angle = true;
                    par.stiff = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_PLATE_LSEAT_WEB:
                    par.beamType = SelectionParams.BeamType.web;
                    data.SeatRight.exist = true;
                    data.PlateRight.exist = true;
                    data.SeatRight.seatType = SeatsParams.SeatType.seatL;

                    if (par.beamExistLeft)
                    {
                        data.SeatLeft.seatType = SeatsParams.SeatType.seatL;
                        data.SeatLeft.exist = true;
                        data.PlateLeft.exist = true;
                    }

                    par.plate = true;
                    par.seat = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_PLATE_LSEAT_FLANGE:
                    par.beamType = SelectionParams.BeamType.flange;
                    data.SeatRight.exist = true;
                    data.SeatRight.seatType = SeatsParams.SeatType.seatL;
                    data.PlateRight.exist = true;
                    par.plate = true;
                    par.seat = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_PLATE_TSEAT_WEB:
                    par.beamType = SelectionParams.BeamType.web;
                    data.SeatRight.exist = true;
                    data.SeatRight.seatType = SeatsParams.SeatType.seatT;
                    data.PlateRight.exist = true;
                    if (par.beamExistLeft)
                    {
                        data.SeatLeft.seatType = SeatsParams.SeatType.seatT;
                        data.PlateLeft.exist = true;
                        data.SeatLeft.exist = true;
                    }
                    par.plate = true;
                    par.seat = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_PLATE_TSEAT_FLANGE:
                    par.beamType = SelectionParams.BeamType.flange;
                    data.SeatRight.seatType = SeatsParams.SeatType.seatT;
                    data.SeatRight.exist = true;
                    data.PlateRight.exist = true;
                    par.plate = true;
                    par.seat = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_PLATE_BRACKET_WEB:
                    par.beamType = SelectionParams.BeamType.web;
                    data.BracketRight.exist = true;
                    data.PlateRight.exist = true;
                    if (par.beamExistLeft)
                    {
                        data.PlateLeft.exist = true;
                        data.BracketLeft.exist = true;
                    }
                    par.plate = true;
                    par.stiff = true;
                    break;
                case RobotOM.IRJointBeamColumnElementType.I_BCET_PLATE_BRACKET_FLANGE:
                    par.beamType = SelectionParams.BeamType.flange;
                    data.BracketRight.exist = true;
                    data.PlateRight.exist = true;
                    par.plate = true;
                    par.stiff = true;
                    break;
            }
        }
        #endregion

        #region PlyTools#5 SEAT
        /// <summary>
        /// Writes one L seat, upper or lower. The profile position is long only for
        /// Position.long_p, and any other value is written as short.
        /// </summary>
        private void GetData(SeatParams par, RobotOM.RJointBeamSeatL jSeat)
        {
            var UnitConv = base.ThisExtension.Units;

            jSeat.Exist = par.exist == true ? TRUE : FALSE;
            jSeat.ConnectorsToBeam = par.joint2beam == FixType.bolted ? RobotOM.IRJointConnectorsType.I_CT_BOLTED : RobotOM.IRJointConnectorsType.I_CT_WELDED;
            jSeat.ConnectorsToMain = par.joint2main == FixType.bolted ? RobotOM.IRJointConnectorsType.I_CT_BOLTED : RobotOM.IRJointConnectorsType.I_CT_WELDED;
            jSeat.ProfilePosition = par.position == Position.long_p ? RobotOM.IRJointAngleProfilePosition.I_APP_LONG : RobotOM.IRJointAngleProfilePosition.I_APP_SHORT;
            jSeat.Length = UnitConv.Interface(par.length.val, enumUnits);
            jSeat.Material = par.section.materialName;
        }
        /// <summary>
        /// Reads one L seat. Any Exist value above zero counts as present, and any connector type
        /// other than bolted reads as welded.
        /// </summary>
        private void SetData(ref SeatParams par, RobotOM.RJointBeamSeatL jSeat)
        {
            var UnitConv = base.ThisExtension.Units;

            par.exist = jSeat.Exist > 0;
            par.joint2beam = jSeat.ConnectorsToBeam == RobotOM.IRJointConnectorsType.I_CT_BOLTED ? FixType.bolted : FixType.welded;
            par.joint2main = jSeat.ConnectorsToMain == RobotOM.IRJointConnectorsType.I_CT_BOLTED ? FixType.bolted : FixType.welded;
            par.position = jSeat.ProfilePosition == RobotOM.IRJointAngleProfilePosition.I_APP_LONG ? Position.long_p : Position.short_p;
            par.length.val = UnitConv.BaseFromInterface(jSeat.Length, this.enumUnits);

            RobotDataManagers.ReadSectionData(jSeat.Profile, ref par.section, this.m_RobotApp, UnitConv, m_JointInfo.DefType);
        }

        /// <summary>
        /// T-seat writer. It matches the L-seat writer but sets no profile position.
        /// </summary>
        private void GetData(SeatParams par, RobotOM.RJointBeamSeatT jSeat)
        {
            var UnitConv = base.ThisExtension.Units;

            jSeat.Exist = par.exist == true ? TRUE : FALSE;
            jSeat.ConnectorsToBeam = par.joint2beam == FixType.bolted ? RobotOM.IRJointConnectorsType.I_CT_BOLTED : RobotOM.IRJointConnectorsType.I_CT_WELDED;
            jSeat.ConnectorsToMain = par.joint2main == FixType.bolted ? RobotOM.IRJointConnectorsType.I_CT_BOLTED : RobotOM.IRJointConnectorsType.I_CT_WELDED;
            jSeat.Length = UnitConv.Interface(par.length.val, enumUnits);
            jSeat.Material = par.section.materialName;
        }
        /// <summary>
        /// T seats carry no profile position in this exchange, so the position is always set to
        /// long_p on read.
        /// </summary>
        private void SetData(ref SeatParams par, RobotOM.RJointBeamSeatT jSeat)
        {
            var UnitConv = base.ThisExtension.Units;

            par.exist = jSeat.Exist > 0;
            par.joint2beam = jSeat.ConnectorsToBeam == RobotOM.IRJointConnectorsType.I_CT_BOLTED ? FixType.bolted : FixType.welded;
            par.joint2main = jSeat.ConnectorsToMain == RobotOM.IRJointConnectorsType.I_CT_BOLTED ? FixType.bolted : FixType.welded;
            par.position = Position.long_p;
            par.length.val = UnitConv.BaseFromInterface(jSeat.Length, this.enumUnits);

            RobotDataManagers.ReadSectionData(jSeat.Profile, ref par.section, this.m_RobotApp, UnitConv, m_JointInfo.DefType);
        }

        #endregion

        #region PlyTools#6 WELDS
        /// <summary>
        /// Writes weld thicknesses for one side's angle and plate. Only the plate's main weld gets
        /// a type: fillet maps to I_WT_FILLET, and any other WeldType maps to I_WT_BUTT.
        /// </summary>
        private void GetData(WeldsParams par, RobotOM.RJointBeamAngle jAngle, RobotOM.RJointBeamPlate jPlate)
        {
            var UnitConv = base.ThisExtension.Units;


            jPlate.WeldsMain.Type = par.mainPlateType == WeldType.fillet ? RobotOM.IRJointWeldType.I_WT_FILLET : RobotOM.IRJointWeldType.I_WT_BUTT;
            jPlate.WeldsMain.Thick = UnitConv.Interface(par.mainPlate, enumUnits);
            jPlate.WeldsBeam.Thick = UnitConv.Interface(par.plateBeam, enumUnits);

            jAngle.WeldsMain.Thick = UnitConv.Interface(par.mainAngle, enumUnits);
            jAngle.WeldsBeam.Thick = UnitConv.Interface(par.angleBeam, enumUnits);
        }
        /// <summary>
        /// Reads the same five weld values back. A main plate weld type other than fillet is read
        /// as fullpen.
        /// </summary>
        private void SetData(ref WeldsParams par, RobotOM.RJointBeamAngle jAngle, RobotOM.RJointBeamPlate jPlate)
        {
            var UnitConv = base.ThisExtension.Units;

            par.mainPlateType = jPlate.WeldsMain.Type == RobotOM.IRJointWeldType.I_WT_FILLET ? WeldType.fillet : WeldType.fullpen;
            par.mainPlate = UnitConv.BaseFromInterface(jPlate.WeldsMain.Thick, enumUnits);
            par.plateBeam = UnitConv.BaseFromInterface(jPlate.WeldsBeam.Thick, enumUnits);

            par.mainAngle = UnitConv.BaseFromInterface(jAngle.WeldsMain.Thick, enumUnits);
            par.angleBeam = UnitConv.BaseFromInterface(jAngle.WeldsBeam.Thick, enumUnits);
        }
        #endregion

        #region PlyTools#6.2 SEAT WELDS
        /// <summary>
        /// Writes seat weld thicknesses to the L-seat pair only; the T seats receive no weld values
        /// from this class.
        /// </summary>
        private void GetData(SBWeldsParams par, RobotOM.RJointBeamSeatL jSeatUp, RobotOM.RJointBeamSeatL jSeatDown)
        {
            var UnitConv = base.ThisExtension.Units;

            jSeatUp.WeldsMain.Thick = UnitConv.Interface(par.mainUpperSeat, enumUnits);
            jSeatDown.WeldsMain.Thick = UnitConv.Interface(par.mainLowerSeat, enumUnits);
            jSeatUp.WeldsBeam.Thick = UnitConv.Interface(par.upperSeatBeam, enumUnits);
            jSeatDown.WeldsBeam.Thick = UnitConv.Interface(par.lowerSeatBeam, enumUnits);
        }
        /// <summary>
        /// Fills only the seat fields of SBWeldsParams. The bracket overload below fills different
        /// fields of the same struct, so ReadData calls both on one variable and the results
        /// combine.
        /// </summary>
        private void SetData(ref SBWeldsParams par, RobotOM.RJointBeamSeatL jSeatUp, RobotOM.RJointBeamSeatL jSeatDown)
        {
            var UnitConv = base.ThisExtension.Units;

            par.mainUpperSeat = UnitConv.BaseFromInterface(jSeatUp.WeldsMain.Thick, enumUnits);
            par.mainLowerSeat = UnitConv.BaseFromInterface(jSeatDown.WeldsMain.Thick, enumUnits);
            par.upperSeatBeam = UnitConv.BaseFromInterface(jSeatUp.WeldsBeam.Thick, enumUnits);
            par.lowerSeatBeam = UnitConv.BaseFromInterface(jSeatDown.WeldsBeam.Thick, enumUnits);
        }
        #endregion

        #region PlyTools#6.2b
        /// <summary>
        /// Writes bracket weld types and thicknesses: main welds on the column side, and flange
        /// welds from the upper and lower bracket beam fields. Fillet maps to I_WT_FILLET and any
        /// other type to I_WT_BUTT.
        /// </summary>
        private void GetData(SBWeldsParams par, RobotOM.RJointBeamColumnFlangePlate jBracketUp, RobotOM.RJointBeamColumnFlangePlate jBracketDown)
        {
            var UnitConv = base.ThisExtension.Units;

            jBracketUp.WeldsMain.Type = par.columnBracketUpperType == WeldType.fillet ? RobotOM.IRJointWeldType.I_WT_FILLET : RobotOM.IRJointWeldType.I_WT_BUTT;
            jBracketDown.WeldsMain.Type = par.columnBracketLowerType == WeldType.fillet ? RobotOM.IRJointWeldType.I_WT_FILLET : RobotOM.IRJointWeldType.I_WT_BUTT;
            jBracketUp.WeldsMain.Thick = UnitConv.Interface(par.mainUpperBracket, enumUnits);
            jBracketDown.WeldsMain.Thick = UnitConv.Interface(par.mainLowerBracket, enumUnits);
            jBracketUp.WeldsFlange.Thick = UnitConv.Interface(par.upperBracketBeam, enumUnits);
            jBracketDown.WeldsFlange.Thick = UnitConv.Interface(par.lowerBracketBeam, enumUnits);
        }
        /// <summary>
        /// Fills only the bracket fields of SBWeldsParams, leaving the seat weld fields set by the
        /// L-seat overload untouched.
        /// </summary>
        private void SetData(ref SBWeldsParams par, RobotOM.RJointBeamColumnFlangePlate jBracketUp, RobotOM.RJointBeamColumnFlangePlate jBracketDown)
        {
            var UnitConv = base.ThisExtension.Units;

            par.columnBracketUpperType = jBracketUp.WeldsMain.Type == RobotOM.IRJointWeldType.I_WT_FILLET ? WeldType.fillet : WeldType.fullpen;
            par.columnBracketLowerType = jBracketDown.WeldsMain.Type == RobotOM.IRJointWeldType.I_WT_FILLET ? WeldType.fillet : WeldType.fullpen;
            par.mainUpperBracket = UnitConv.BaseFromInterface(jBracketUp.WeldsMain.Thick, enumUnits);
            par.mainLowerBracket = UnitConv.BaseFromInterface(jBracketDown.WeldsMain.Thick, enumUnits);
            par.upperBracketBeam = UnitConv.BaseFromInterface(jBracketUp.WeldsFlange.Thick, enumUnits);
            par.lowerBracketBeam = UnitConv.BaseFromInterface(jBracketDown.WeldsFlange.Thick, enumUnits);
        }
        #endregion

        #region PlyTools#7 BOLTS
        /// <summary>
        /// Writes one bolt group of a seat's main connection: class, grid size, edge distances and
        /// spacings, then diameter, centring and shear portion. The three bolt writers differ only
        /// in which edge-distance properties receive dist_e1 and dist_e2.
        /// </summary>
        private void GetData(BoltsParams par, RobotOM.RJointBeamSeatMainBolts jBolts)
        {
            var UnitConv = base.ThisExtension.Units;


            jBolts.ClassName = par.className;
            jBolts.Rows = par.rows;
            jBolts.Cols = par.cols;
            jBolts.DistFromFlangeEdge = UnitConv.Interface(par.dist_e1, enumUnits);
            jBolts.DistFromVertElementEdge = UnitConv.Interface(par.dist_e2, enumUnits);
            jBolts.SpacingV = UnitConv.Interface(par.dist_p, enumUnits);
            jBolts.SpacingH = UnitConv.Interface(par.dist_p2, enumUnits);

            Extension ext = base.ThisExtension as Extension;
            // The diameter is looked up by name. The position of diameterName in
            // BoltsDimensionNamesVector indexes the parallel BoltsDimensionsVector, and an unknown
            // name falls back to position 0; for example, a name found at position 3 writes the
            // converted fourth dimension. With an empty names vector, Diameter is left as it was,
            // and the dimensions vector must be at least as long as the index used.
            if (ext.Data.Global.BoltsDimensionNamesVector.Count > 0)
            {
                int index = ext.Data.Global.BoltsDimensionNamesVector.IndexOf(par.diameterName);
                if (index == -1)
                    index = 0;
                // The cast to int truncates the converted value toward zero, so 20.7 becomes 20.
                jBolts.Diameter = (int)UnitConv.Interface(ext.Data.Global.BoltsDimensionsVector[index], enumUnits);
            }

            jBolts.DiameterName = par.diameterName;
            jBolts.CenterElement = par.symmetry == true ? TRUE : FALSE;

            // Any ShearPortionType other than these two leaves the joint's shear portion
            // unchanged.
            switch (par.shearPortion)
            {
                case ShearPortionType.unthreaded:
                    jBolts.ShearPortion = RobotOM.IRJointBoltShearPortion.I_BSP_UNTHREADED;
                    break;
                case ShearPortionType.threaded:
                    jBolts.ShearPortion = RobotOM.IRJointBoltShearPortion.I_BSP_THREADED;
                    break;
            }
        }
        /// <summary>
        /// Writer for a main-connection bolt group. Here dist_e1 goes to DistFromUpperElementEdge
        /// instead of a flange edge, and the diameter lookup and fallback match the seat writer.
        /// </summary>
        private void GetData(BoltsParams par, RobotOM.RJointMainBolts jBolts)
        {
            var UnitConv = base.ThisExtension.Units;


            jBolts.ClassName = par.className;
            jBolts.Rows = par.rows;
            jBolts.Cols = par.cols;
            jBolts.DistFromUpperElementEdge = UnitConv.Interface(par.dist_e1, enumUnits);
            jBolts.DistFromVertElementEdge = UnitConv.Interface(par.dist_e2, enumUnits);
            jBolts.SpacingV = UnitConv.Interface(par.dist_p, enumUnits);
            jBolts.SpacingH = UnitConv.Interface(par.dist_p2, enumUnits);

            Extension ext = base.ThisExtension as Extension;
            if (ext.Data.Global.BoltsDimensionNamesVector.Count > 0)
            {
                int index = ext.Data.Global.BoltsDimensionNamesVector.IndexOf(par.diameterName);
                if (index == -1)
                    index = 0;
                jBolts.Diameter = (int)UnitConv.Interface(ext.Data.Global.BoltsDimensionsVector[index], enumUnits);
            }

            jBolts.DiameterName = par.diameterName;
            jBolts.CenterElement = par.symmetry == true ? TRUE : FALSE;

            switch (par.shearPortion)
            {
                case ShearPortionType.unthreaded:
                    jBolts.ShearPortion = RobotOM.IRJointBoltShearPortion.I_BSP_UNTHREADED;
                    break;
                case ShearPortionType.threaded:
                    jBolts.ShearPortion = RobotOM.IRJointBoltShearPortion.I_BSP_THREADED;
                    break;
            }
        }
        /// <summary>
        /// Writer for bolts through the beam. Here dist_e1 and dist_e2 go to the beam edge
        /// distances, with the same diameter lookup.
        /// </summary>
        private void GetData(BoltsParams par, RobotOM.RJointBeamBolts jBolts)
        {
            var UnitConv = base.ThisExtension.Units;


            jBolts.ClassName = par.className;
            jBolts.Rows = par.rows;
            jBolts.Cols = par.cols;
            jBolts.DistFromUpperBeamEdge = UnitConv.Interface(par.dist_e1, enumUnits);
            jBolts.DistFromVertBeamEdge = UnitConv.Interface(par.dist_e2, enumUnits);
            jBolts.SpacingV = UnitConv.Interface(par.dist_p, enumUnits);
            jBolts.SpacingH = UnitConv.Interface(par.dist_p2, enumUnits);

            Extension ext = base.ThisExtension as Extension;
            if (ext.Data.Global.BoltsDimensionNamesVector.Count > 0)
            {
                int index = ext.Data.Global.BoltsDimensionNamesVector.IndexOf(par.diameterName);
                if (index == -1)
                    index = 0;
                jBolts.Diameter = (int)UnitConv.Interface(ext.Data.Global.BoltsDimensionsVector[index], enumUnits);
            }

            jBolts.DiameterName = par.diameterName;
            jBolts.CenterElement = par.symmetry == true ? TRUE : FALSE;

            switch (par.shearPortion)
            {
                case ShearPortionType.unthreaded:
                    jBolts.ShearPortion = RobotOM.IRJointBoltShearPortion.I_BSP_UNTHREADED;
                    break;
                case ShearPortionType.threaded:
                    jBolts.ShearPortion = RobotOM.IRJointBoltShearPortion.I_BSP_THREADED;
                    break;
            }
        }

        /// <summary>
        /// Reads a seat main bolt group. The diameter in Data is taken from BoltsDimensionsVector
        /// by diameterName, with unknown names giving position 0, rather than from the joint's
        /// numeric Diameter. It therefore uses the vector as LoadBolts filled it.
        /// </summary>
        private void SetData(ref BoltsParams par, RobotOM.RJointBeamSeatMainBolts jBolts)
        {
            var UnitConv = base.ThisExtension.Units;

            par.className = jBolts.ClassName;
            par.diameterName = jBolts.DiameterName;
            Extension ext = base.ThisExtension as Extension;
            if (ext.Data.Global.BoltsDimensionNamesVector.Count > 0)
            {
                int index = ext.Data.Global.BoltsDimensionNamesVector.IndexOf(par.diameterName);
                // index < 0 ? 0 : index is the same position-0 fallback that the other readers
                // write with an if.
                par.diameter = ext.Data.Global.BoltsDimensionsVector[index < 0 ? 0 : index];
            }
            par.rows = jBolts.Rows;
            par.cols = jBolts.Cols;
            par.dist_e2 = UnitConv.BaseFromInterface(jBolts.DistFromVertElementEdge, enumUnits);
            par.dist_e1 = UnitConv.BaseFromInterface(jBolts.DistFromFlangeEdge, enumUnits);
            par.dist_p = UnitConv.BaseFromInterface(jBolts.SpacingV, enumUnits);
            par.dist_p2 = UnitConv.BaseFromInterface(jBolts.SpacingH, enumUnits);
            par.symmetry = jBolts.CenterElement > 0;
            // A shear portion other than threaded or unthreaded leaves par.shearPortion as it was.
            switch (jBolts.ShearPortion)
            {
                case RobotOM.IRJointBoltShearPortion.I_BSP_THREADED:
                    par.shearPortion = ShearPortionType.threaded;
                    break;
                case RobotOM.IRJointBoltShearPortion.I_BSP_UNTHREADED:
                    par.shearPortion = ShearPortionType.unthreaded;
                    break;
            }
        }

        /// <summary>
        /// Reader for main-connection bolts. It uses the same diameter lookup, with dist_e1 read
        /// from DistFromUpperElementEdge.
        /// </summary>
        private void SetData(ref BoltsParams par, RobotOM.RJointMainBolts jBolts)
        {
            var UnitConv = base.ThisExtension.Units;

            par.className = jBolts.ClassName;
            par.diameterName = jBolts.DiameterName;
            Extension ext = base.ThisExtension as Extension;
            if (ext.Data.Global.BoltsDimensionNamesVector.Count > 0)
            {
                int index = ext.Data.Global.BoltsDimensionNamesVector.IndexOf(par.diameterName);
                if (index == -1)
                    index = 0;
                par.diameter = ext.Data.Global.BoltsDimensionsVector[index];
            }
            par.rows = jBolts.Rows;
            par.cols = jBolts.Cols;
            par.dist_e1 = UnitConv.BaseFromInterface(jBolts.DistFromUpperElementEdge, enumUnits);
            par.dist_e2 = UnitConv.BaseFromInterface(jBolts.DistFromVertElementEdge, enumUnits);
            par.dist_p = UnitConv.BaseFromInterface(jBolts.SpacingV, enumUnits);
            par.dist_p2 = UnitConv.BaseFromInterface(jBolts.SpacingH, enumUnits);
            par.symmetry = jBolts.CenterElement > 0;
            switch (jBolts.ShearPortion)
            {
                case RobotOM.IRJointBoltShearPortion.I_BSP_THREADED:
                    par.shearPortion = ShearPortionType.threaded;
                    break;
                case RobotOM.IRJointBoltShearPortion.I_BSP_UNTHREADED:
                    par.shearPortion = ShearPortionType.unthreaded;
                    break;
            }
        }

        /// <summary>
        /// Reader for beam bolts. Here dist_e1 and dist_e2 come from the beam edge distances.
        /// </summary>
        private void SetData(ref BoltsParams par, RobotOM.RJointBeamBolts jBolts)
        {
            var UnitConv = base.ThisExtension.Units;

            par.className = jBolts.ClassName;
            par.diameterName = jBolts.DiameterName;
            Extension ext = base.ThisExtension as Extension;
            if (ext.Data.Global.BoltsDimensionNamesVector.Count > 0)
            {
                int index = ext.Data.Global.BoltsDimensionNamesVector.IndexOf(par.diameterName);
                if (index == -1)
                    index = 0;
                par.diameter = ext.Data.Global.BoltsDimensionsVector[index];
            }
            par.rows = jBolts.Rows;
            par.cols = jBolts.Cols;
            par.dist_e1 = UnitConv.BaseFromInterface(jBolts.DistFromUpperBeamEdge, enumUnits);
            par.dist_e2 = UnitConv.BaseFromInterface(jBolts.DistFromVertBeamEdge, enumUnits);
            par.dist_p = UnitConv.BaseFromInterface(jBolts.SpacingV, enumUnits);
            par.dist_p2 = UnitConv.BaseFromInterface(jBolts.SpacingH, enumUnits);
            par.symmetry = jBolts.CenterElement > 0;
            switch (jBolts.ShearPortion)
            {
                case RobotOM.IRJointBoltShearPortion.I_BSP_THREADED:
                    par.shearPortion = ShearPortionType.threaded;
                    break;
                case RobotOM.IRJointBoltShearPortion.I_BSP_UNTHREADED:
                    par.shearPortion = ShearPortionType.unthreaded;
                    break;
            }
        }

        #endregion

        #region PlyTools#8 BRACKET

        /// <summary>
        /// Writes one bracket plate, and Data's width becomes the joint's Height. A FixType
        /// matching neither case leaves ConnectorsType unchanged.
        /// </summary>
        private void GetData(BracketParams par, RobotOM.RJointBeamColumnFlangePlate jBracket)
        {
            var UnitConv = base.ThisExtension.Units;


            jBracket.Length = UnitConv.Interface(par.length.val, enumUnits);
            jBracket.Height = UnitConv.Interface(par.width.val, enumUnits);
            jBracket.Thick = UnitConv.Interface(par.thick, enumUnits);
            jBracket.Material = par.materialName;
            switch (par.joint2beam)
            {
                case FixType.bolted:
                    jBracket.ConnectorsType = RobotOM.IRJointConnectorsType.I_CT_BOLTED;
                    break;
                case FixType.welded:
                    jBracket.ConnectorsType = RobotOM.IRJointConnectorsType.I_CT_WELDED;
                    break;
            }
        }
        /// <summary>
        /// Reads one bracket. Height goes back into width.val, and an unmatched connector type
        /// keeps the previous joint2beam.
        /// </summary>
        private void SetData(ref BracketParams par, RobotOM.RJointBeamColumnFlangePlate jBracket)
        {
            var UnitConv = base.ThisExtension.Units;

            par.length.val = UnitConv.BaseFromInterface(jBracket.Length, enumUnits);
            par.width.val = UnitConv.BaseFromInterface(jBracket.Height, enumUnits);
            par.thick = UnitConv.BaseFromInterface(jBracket.Thick, enumUnits);
            par.materialName = jBracket.Material;
            switch (jBracket.ConnectorsType)
            {
                case IRJointConnectorsType.I_CT_BOLTED:
                    par.joint2beam = FixType.bolted;
                    break;
                case IRJointConnectorsType.I_CT_WELDED:
                    par.joint2beam = FixType.welded;
                    break;

            }
        }
        #endregion

        #region LoadSave
        /// <summary>
        /// Loads RJointBeamColumn from server
        /// </summary>
        /// <returns>success</returns>
        private bool Load()
        {
            // The active steel code number is cast to JointCodeNumber, so ReadData and WriteData
            // can switch on it.
            m_CodeNumber = (JointCodeNumber)m_RobotApp.Project.Preferences.GetActiveCodeNumber(RobotOM.IRobotCodeType.I_CT_STEEL);
            m_CodeName = m_RobotApp.Project.Preferences.GetActiveCode(RobotOM.IRobotCodeType.I_CT_STEEL);
            // The beam-to-column extension is selected before GetInfo and Get, which are both
            // called with -1.
            m_RobotApp.Project.Connections.SetExt(IRJointExtType.I_JET_BEAM_TO_COLUMN);
            m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
            RobotOM.IRJointConnection conn = m_RobotApp.Project.Connections.Get(-1);
            // Load fails when there is no connection or when the connection is not an
            // RJointBeamColumn. In both cases m_JointBeam keeps its old value, while m_JointInfo
            // and the code fields have already been updated.
            if (conn != null)
            {
                RobotOM.RJointBeamColumn beam = conn as RobotOM.RJointBeamColumn;
                if (beam == null)
                    return false;

                m_JointBeam = beam;
            }
            else return false;
            return true;

        }
        /// <summary>
        /// Loads Vectors of bolts from server
        /// </summary>
        /// <returns>success</returns>
        public bool LoadBolts()
        {
            // Copies the bolt class names, diameter names and dimensions from the joint into
            // Data.Global, converting the dimensions with enumUnits. The bolt readers and writers
            // later index the names and dimensions vectors in parallel. This method needs a loaded
            // m_JointBeam and always returns true.
            Extension ext = (base.ThisExtension as Extension);
            REX.DSteelConnBeamData.Data data = (base.ThisExtension as Extension).Data;
            REX.Common.Robot.Tools.Converter.Convert(m_JointBeam.BoltsClassVector, ref data.Global.BoltsClassVector);


            REX.Common.Robot.Tools.Converter.Convert(m_JointBeam.BoltsDimensionNamesVector, ref data.Global.BoltsDimensionNamesVector);


            REX.Common.Robot.Tools.Converter.Convert(m_JointBeam.BoltsDimensionsVector, ref data.Global.BoltsDimensionsVector, m_JointBeam.BoltsDimensionsVector.Count, enumUnits, ext);

            return true;
        }
        /// <summary>
        /// Transfer data from RJointBeamColumn to Data
        /// </summary>
        /// <returns>success</returns>
        private bool ReadData()
        {
            Extension ext = (base.ThisExtension as Extension);
            REX.DSteelConnBeamData.Data data = (base.ThisExtension as Extension).Data;

            // Without a joint, nothing is read and Data keeps its previous content.
            if (m_JointBeam == null)
                return false;


            // The column's section data goes into data.Girder, and the right and left beams go
            // into their own entries. Each is read at the joint's node with its DefType.
            RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointBeam.Column,
                ref data.Girder,
                this.m_RobotApp, ext.Units, m_JointInfo.DefType);

            RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointBeam.BeamRight,
                ref data.BeamRight,
                this.m_RobotApp, ext.Units, m_JointInfo.DefType);

            RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointBeam.BeamLeft,
                ref data.BeamLeft,
                this.m_RobotApp, ext.Units, m_JointInfo.DefType);

            data.Global.connectionType = REX.DSteelConnBeamData.Data.GlobalParams.ConnectionType.b2c;



            // isFromStructure is false only when DefType equals the value 1, and true for every
            // other value.
            data.Global.isFromStructure = !(m_JointInfo.DefType == (IRJointConnectionDefType)1);
            data.Global.code = m_CodeNumber;

            // The global bolt orientation is taken from the right angle's element type. Any other
            // angle type leaves boltsType as it was.
            switch (m_JointBeam.AngleRight.Element.Type)
            {
                case IRJointAngleType.I_AT_VERTICAL:
                    data.Global.boltsType = GlobalParams.BoltsType.vertical;
                    break;
                case IRJointAngleType.I_AT_HORIZONTAL:
                    data.Global.boltsType = GlobalParams.BoltsType.horizontal;
                    break;
            }

            data.Global.isAllShearPortion = m_JointBeam.IsShearPortionAllBolts;
            switch (m_JointBeam.ShearPortionAllBolts)
            {
                case RobotOM.IRJointBoltShearPortion.I_BSP_THREADED:
                    data.Global.allShearPortion = ShearPortionType.threaded;
                    break;
                case RobotOM.IRJointBoltShearPortion.I_BSP_UNTHREADED:
                    data.Global.allShearPortion = ShearPortionType.unthreaded;
                    break;
            }

            // Order matters below: the selection must be read before the seat block, because it
            // sets data.SeatRight.seatType, which chooses between the L and T seat objects.
            SetData(ref data.BeamParamsLeft, ref data.BeamParamsRight, m_JointBeam);

            SetData(ref data.AngleRight, m_JointBeam.AngleRight);
            SetData(ref data.AngleLeft, m_JointBeam.AngleLeft);

            SetData(ref data.PlateLeft, m_JointBeam.PlateLeft);
            SetData(ref data.PlateRight, m_JointBeam.PlateRight);

            SetData(ref data.Selection, m_JointBeam);

            // Welds are read next, then seat and bracket welds. Each SBWelds variable is filled by
            // two calls that write disjoint fields.
            SetData(ref data.WeldsLeft, m_JointBeam.AngleLeft, m_JointBeam.PlateLeft);
            SetData(ref data.WeldsRight, m_JointBeam.AngleRight, m_JointBeam.PlateRight);

            SetData(ref data.SBWeldsLeft, m_JointBeam.LSeatLeftUp, m_JointBeam.LSeatLeftDown);
            SetData(ref data.SBWeldsRight, m_JointBeam.LSeatRightUp, m_JointBeam.LSeatRightDown);

            SetData(ref data.SBWeldsLeft, m_JointBeam.BracketLeftUp, m_JointBeam.BracketLeftDown);
            SetData(ref data.SBWeldsRight, m_JointBeam.BracketRightUp, m_JointBeam.BracketRightDown);


            SetData(ref data.AngleBoltsLeft, m_JointBeam.AngleLeft.BoltsBeam);
            SetData(ref data.AngleBoltsRight, m_JointBeam.AngleRight.BoltsBeam);
            // Main angle bolts are read from the right angle only, since Data keeps one
            // AngleBoltsMain for both sides.
            SetData(ref data.AngleBoltsMain, m_JointBeam.AngleRight.BoltsMain);

            SetData(ref data.PlateBoltsLeft, m_JointBeam.PlateLeft.BoltsBeam);
            SetData(ref data.PlateBoltsRight, m_JointBeam.PlateRight.BoltsBeam);

            // Only the seat family named by the right seat's type is read, and the left seat
            // follows that same family. Main seat bolts come from the right seats only.
            if (data.SeatRight.seatType == SeatsParams.SeatType.seatL)
            {
                SetData(ref data.SeatRight.upper, m_JointBeam.LSeatRightUp);
                SetData(ref data.SeatRight.lower, m_JointBeam.LSeatRightDown);

                SetData(ref data.SeatLeft.upper, m_JointBeam.LSeatLeftUp);
                SetData(ref data.SeatLeft.lower, m_JointBeam.LSeatLeftDown);

                SetData(ref data.SeatBoltsLowerLeft, m_JointBeam.LSeatLeftDown.BoltsBeam);
                SetData(ref data.SeatBoltsUpperLeft, m_JointBeam.LSeatLeftUp.BoltsBeam);
                SetData(ref data.SeatBoltsLowerRight, m_JointBeam.LSeatRightDown.BoltsBeam);
                SetData(ref data.SeatBoltsUpperRight, m_JointBeam.LSeatRightUp.BoltsBeam);
                SetData(ref data.SeatBoltsLowerMain, m_JointBeam.LSeatRightDown.BoltsMain);
                SetData(ref data.SeatBoltsUpperMain, m_JointBeam.LSeatRightUp.BoltsMain);
            }
            else
            {
                SetData(ref data.SeatRight.upper, m_JointBeam.TSeatRightUp);
                SetData(ref data.SeatRight.lower, m_JointBeam.TSeatRightDown);

                SetData(ref data.SeatLeft.upper, m_JointBeam.TSeatLeftUp);
                SetData(ref data.SeatLeft.lower, m_JointBeam.TSeatLeftDown);

                SetData(ref data.SeatBoltsLowerLeft, m_JointBeam.TSeatLeftDown.BoltsBeam);
                SetData(ref data.SeatBoltsUpperLeft, m_JointBeam.TSeatLeftUp.BoltsBeam);
                SetData(ref data.SeatBoltsLowerRight, m_JointBeam.TSeatRightDown.BoltsBeam);
                SetData(ref data.SeatBoltsUpperRight, m_JointBeam.TSeatRightUp.BoltsBeam);
                SetData(ref data.SeatBoltsLowerMain, m_JointBeam.TSeatRightDown.BoltsMain);
                SetData(ref data.SeatBoltsUpperMain, m_JointBeam.TSeatRightUp.BoltsMain);
            }

            // Brackets and their bolts are read for all four positions, regardless of which parts
            // exist.
            SetData(ref data.BracketLeft.lower, m_JointBeam.BracketLeftDown);
            SetData(ref data.BracketLeft.upper, m_JointBeam.BracketLeftUp);
            SetData(ref data.BracketRight.lower, m_JointBeam.BracketRightDown);
            SetData(ref data.BracketRight.upper, m_JointBeam.BracketRightUp);
            SetData(ref data.BracketBoltsUpperLeft, m_JointBeam.BracketLeftUp.Bolts);
            SetData(ref data.BracketBoltsLowerLeft, m_JointBeam.BracketLeftDown.Bolts);
            SetData(ref data.BracketBoltsUpperRight, m_JointBeam.BracketRightUp.Bolts);
            SetData(ref data.BracketBoltsLowerRight, m_JointBeam.BracketRightDown.Bolts);

            // Code-specific extras: CM66 and the EURO2004 variants call their helpers, while
            // PN03200 and any other code add nothing.
            switch (m_CodeNumber)
            {
                case JointCodeNumber.CM66:
                    ReadData_CM66(ref m_JointBeam);
                    break;
                case JointCodeNumber.EURO2004:
                case JointCodeNumber.EURO2004_POL:
                case JointCodeNumber.EURO2004_FRA:
                case JointCodeNumber.EURO2004_SWE:
                    ReadData_EURO2004(ref m_JointBeam);
                    break;
                case JointCodeNumber.PN03200:
                    break;

            }

            return true;
        }
        /// <summary>
        /// Transfer data from Data to RJointBeamColumn 
        /// </summary>
        /// <returns>success</returns>
        private bool WriteData()
        {
            Extension ext = (base.ThisExtension as Extension);
            REX.DSteelConnBeamData.Data data = (base.ThisExtension as Extension).Data;
            // Without a joint, nothing is written and false is returned.
            if (m_JointBeam == null)
                return false;

            ((Extension)base.ThisExtension).CopyRightToLeft(data.Selection.symmetrical);
            m_JointBeam.IsShearPortionAllBolts = data.Global.isAllShearPortion;
            switch (data.Global.allShearPortion)
            {
                case ShearPortionType.unthreaded:
                    m_JointBeam.ShearPortionAllBolts = RobotOM.IRJointBoltShearPortion.I_BSP_UNTHREADED;
                    break;
                case ShearPortionType.threaded:
                    m_JointBeam.ShearPortionAllBolts = RobotOM.IRJointBoltShearPortion.I_BSP_THREADED;
                    break;
            }

            GetData(data.BeamParamsLeft, data.BeamParamsRight, m_JointBeam);


            GetData(data.AngleRight, m_JointBeam.AngleRight);
            // The right angle is written first, then its element type is set from the global bolt
            // orientation; an unmatched boltsType leaves the type unchanged. The left angle's type
            // is not set here.
            switch (data.Global.boltsType)
            {
                case REX.DSteelConnBeamData.Data.GlobalParams.BoltsType.vertical:
                    m_JointBeam.AngleRight.Element.Type = RobotOM.IRJointAngleType.I_AT_VERTICAL;
                    break;
                case REX.DSteelConnBeamData.Data.GlobalParams.BoltsType.horizontal:
                    m_JointBeam.AngleRight.Element.Type = RobotOM.IRJointAngleType.I_AT_HORIZONTAL;
                    break;
            }

            GetData(data.AngleLeft, m_JointBeam.AngleLeft);

            GetData(data.PlateLeft, m_JointBeam.PlateLeft);
            GetData(data.PlateRight, m_JointBeam.PlateRight);

            // The element type comes from the selection control, and the symmetry and left-beam
            // flags come from Data.
            GetData(data.Selection, m_JointBeam);

            // Seat data is written to both the L-seat and T-seat objects from the same Data
            // entries, whichever seat type is selected. ReadData reads back only one family.
            GetData(data.SeatRight.upper, m_JointBeam.LSeatRightUp);
            GetData(data.SeatRight.lower, m_JointBeam.LSeatRightDown);
            GetData(data.SeatLeft.upper, m_JointBeam.LSeatLeftUp);
            GetData(data.SeatLeft.lower, m_JointBeam.LSeatLeftDown);

            GetData(data.SeatRight.upper, m_JointBeam.TSeatRightUp);
            GetData(data.SeatRight.lower, m_JointBeam.TSeatRightDown);
            GetData(data.SeatLeft.upper, m_JointBeam.TSeatLeftUp);
            GetData(data.SeatLeft.lower, m_JointBeam.TSeatLeftDown);

            GetData(data.WeldsLeft, m_JointBeam.AngleLeft, m_JointBeam.PlateLeft);
            GetData(data.WeldsRight, m_JointBeam.AngleRight, m_JointBeam.PlateRight);

            // Seat welds go to the L seats only, while bracket welds use separate fields of the
            // same SBWelds structs.
            GetData(data.SBWeldsLeft, m_JointBeam.LSeatLeftUp, m_JointBeam.LSeatLeftDown);
            GetData(data.SBWeldsRight, m_JointBeam.LSeatRightUp, m_JointBeam.LSeatRightDown);

            GetData(data.SBWeldsLeft, m_JointBeam.BracketLeftUp, m_JointBeam.BracketLeftDown);
            GetData(data.SBWeldsRight, m_JointBeam.BracketRightUp, m_JointBeam.BracketRightDown);

            GetData(data.AngleBoltsLeft, m_JointBeam.AngleLeft.BoltsBeam);
            GetData(data.AngleBoltsRight, m_JointBeam.AngleRight.BoltsBeam);
            // AngleBoltsMain is written only to the right angle's main bolts, matching ReadData.
            GetData(data.AngleBoltsMain, m_JointBeam.AngleRight.BoltsMain);

            GetData(data.PlateBoltsLeft, m_JointBeam.PlateLeft.BoltsBeam);
            GetData(data.PlateBoltsRight, m_JointBeam.PlateRight.BoltsBeam);

            // Seat bolts, like the seats, are written to both the L and T families.
            GetData(data.SeatBoltsLowerLeft, m_JointBeam.LSeatLeftDown.BoltsBeam);
            GetData(data.SeatBoltsUpperLeft, m_JointBeam.LSeatLeftUp.BoltsBeam);
            GetData(data.SeatBoltsLowerRight, m_JointBeam.LSeatRightDown.BoltsBeam);
            GetData(data.SeatBoltsUpperRight, m_JointBeam.LSeatRightUp.BoltsBeam);
            GetData(data.SeatBoltsLowerMain, m_JointBeam.LSeatRightDown.BoltsMain);
            GetData(data.SeatBoltsUpperMain, m_JointBeam.LSeatRightUp.BoltsMain);

            GetData(data.SeatBoltsLowerLeft, m_JointBeam.TSeatLeftDown.BoltsBeam);
            GetData(data.SeatBoltsUpperLeft, m_JointBeam.TSeatLeftUp.BoltsBeam);
            GetData(data.SeatBoltsLowerRight, m_JointBeam.TSeatRightDown.BoltsBeam);
            GetData(data.SeatBoltsUpperRight, m_JointBeam.TSeatRightUp.BoltsBeam);
            GetData(data.SeatBoltsLowerMain, m_JointBeam.TSeatRightDown.BoltsMain);
            GetData(data.SeatBoltsUpperMain, m_JointBeam.TSeatRightUp.BoltsMain);

            GetData(data.BracketLeft.lower, m_JointBeam.BracketLeftDown);
            GetData(data.BracketLeft.upper, m_JointBeam.BracketLeftUp);
            GetData(data.BracketRight.lower, m_JointBeam.BracketRightDown);
            GetData(data.BracketRight.upper, m_JointBeam.BracketRightUp);
            GetData(data.BracketBoltsLowerLeft, m_JointBeam.BracketLeftDown.Bolts);
            GetData(data.BracketBoltsUpperLeft, m_JointBeam.BracketLeftUp.Bolts);
            GetData(data.BracketBoltsUpperRight, m_JointBeam.BracketRightUp.Bolts);
            GetData(data.BracketBoltsLowerRight, m_JointBeam.BracketRightDown.Bolts);

            // Profile materials are written back from the section data filled in ReadData.
            m_JointBeam.Column.Material = data.Girder.materialName;
            m_JointBeam.BeamLeft.Material = data.BeamLeft.materialName;
            m_JointBeam.BeamRight.Material = data.BeamRight.materialName;

            // Code-specific extras mirror ReadData: the EURO2004 variants and CM66 call their
            // helpers, and other codes add nothing.
            switch (m_CodeNumber)
            {
                case JointCodeNumber.EURO2004:
                case JointCodeNumber.EURO2004_POL:
                case JointCodeNumber.EURO2004_FRA:
                case JointCodeNumber.EURO2004_SWE:
                    WriteData_EURO2004(ref m_JointBeam);
                    break;
                case JointCodeNumber.CM66:
                    WriteData_CM66(ref m_JointBeam);
                    break;
                case JointCodeNumber.PN03200:
                    break;

            }

            // The joint is sent to Robot only when joint info exists. If the joint-number control
            // reports a change, its JointInfo first replaces the stored one, so SetToRobot targets
            // the newly chosen joint. The beam-to-column extension is selected again before
            // saving, and the info is refreshed afterwards so later reads use the saved joint's
            // info.
            if (m_JointInfo != null)
            {
                if (ext.m_CtrlSelElem.m_UsrCtrlRobotJointNoName.WasChanged)
                    m_JointInfo = ext.m_CtrlSelElem.m_UsrCtrlRobotJointNoName.JointInfo;
                m_RobotApp.Project.Connections.SetExt(RobotOM.IRJointExtType.I_JET_BEAM_TO_COLUMN);
                m_JointBeam.SetToRobot(m_JointInfo);
                m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
            }
            return true;
        }


        private bool ReadData_EURO2004(ref RobotOM.RJointBeamColumn jointBeam)
        {
            REX.DSteelConnBeamData.Data data = (base.ThisExtension as Extension).Data;
            return true;
        }

        private bool WriteData_EURO2004(ref RobotOM.RJointBeamColumn jointBeam)
        {
            REX.DSteelConnBeamData.Data data = (base.ThisExtension as Extension).Data;
            return true;
        }

        private bool ReadData_CM66(ref RobotOM.RJointBeamColumn jointBeam)
        {
            REX.DSteelConnBeamData.Data data = (base.ThisExtension as Extension).Data;
            return true;

        }

        private bool WriteData_CM66(ref RobotOM.RJointBeamColumn jointBeam)
        {
            REX.DSteelConnBeamData.Data data = (base.ThisExtension as Extension).Data;
            return true;
        }
        #endregion





    }
}
