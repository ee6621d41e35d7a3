/*
 * Copies the parameters of a concrete-column base connection between Robot's active connection and
 * the extension's Data model. The constructor caches the Robot application and calls Load, which
 * records the active steel-joint code and keeps the active connection only if it is an
 * RJointConcreteColumn. Create fills the material lists and then ReadData copies Robot values into
 * Data; Run calls WriteData, which copies Data back and hands the joint to Robot through
 * SetToRobot; Reload repeats Load and then ReadData. Each GetData overload copies from a Data
 * parameter group into a Robot object, and each SetData overload copies the other way, converting
 * dimensions through REXUnits. Which parameter groups move depends on the code number, PN03200 or
 * CM66.
 */
using System.Windows.Forms;
using REX.Common;
using Autodesk.REX.Framework;
using REX.Common.Robot.Tools;

namespace REX.DSteelConnColumnC
{
    class RobotColumnCFactory : REXExtensionObject
    {
        public RobotOM.RobotApplication m_RobotApp;
        private bool m_FrameKnee;
        private Data.JointCodeNumber m_CodeNumber;
        private string m_CodeName;
        /// <summary>
        /// Stays null until Load finds a concrete-column connection; ReadData and WriteData return
        /// false while it is null.
        /// </summary>
        private RobotOM.RJointConcreteColumn m_JointColumn = null;
        private RobotOM.RJointConnectionInfo m_JointInfo;
        /// <summary>
        /// Robot stores Base.Exist as an integer, so these constants stand in for the flag; SetData
        /// treats only 1 as true and any other value as false.
        /// </summary>
        private const int TRUE = 1;
        private const int FALSE = 0;

        #region Konstruktory

        /// <summary>
        /// Load's result is discarded here, so a new factory can exist with no joint when the
        /// active connection is missing or is of another type.
        /// </summary>
        public RobotColumnCFactory(REXExtension Extension) : base(Extension)
        {
            m_RobotApp = Extension.Robot.RobotApplication as RobotOM.RobotApplication;
            Load();
        }

        #endregion Konstruktory

        #region Udalosti
        public delegate void FacotryEventHandler(string descError, REXErrorLevel level);
        public event FacotryEventHandler FactoryErrors;

        /// <summary>
        /// The event is raised only when it has subscribers. Create, Run and Reload attach
        /// ext.GenerateError only for the length of their own call, so errors raised at other times
        /// reach only outside subscribers.
        /// </summary>
        public void AddError(string text, REXErrorLevel level)
        {
            if (FactoryErrors != null)
                FactoryErrors(text, level);
        }

        #endregion udalosti

        #region Vlastnosti

        public RobotOM.RJointConcreteColumn JointColumn { get { return m_JointColumn; } }

        /// <summary>
        /// Dereferences m_JointColumn, so it may be read only after Load has succeeded.
        /// </summary>
        public RobotOM.RJointProfile Column { get { return m_JointColumn.Profile; } }

        public RobotOM.RJointConnectionInfo JointInfo { get { return m_JointInfo; } }

        public Data.JointCodeNumber CodeNumber { get { return m_CodeNumber; } }
        public string CodeName { get { return m_CodeName; } }

        /// <summary>
        /// The unit type used for every plate, depth and foundation dimension conversion below.
        /// </summary>
        public EUnitType enumUnits = EUnitType.UT_LENGTH_SECTION;

        #endregion

        #region Metody

        /// <summary>
        /// The material lists in ext.Data.Global are filled before ReadData runs. The handler is
        /// removed with a new delegate instance, which works because delegates with the same target
        /// and method compare equal.
        /// </summary>
        public void Create()
        {
            Extension ext = (Extension)this.ThisExtension;
            FactoryErrors += new FacotryEventHandler(ext.GenerateError);

            RobotDataManagers.LoadSteelMaterials(ref ext.Data.Global.availableMaterials, m_RobotApp);
            RobotDataManagers.LoadConcreteMaterials(ref ext.Data.Global.availableConcrets, m_RobotApp);

            ReadData();

            FactoryErrors -= new FacotryEventHandler(ext.GenerateError);
        }

        public void CheckData()
        {
            Data data = ((Extension)this.ThisExtension).Data;
        }

        /// <summary>
        /// WriteData's return value is ignored, so Run gives no sign when there was no joint to
        /// write.
        /// </summary>
        public void Run()
        {
            Extension ext = (Extension)this.ThisExtension;

            FactoryErrors += new FacotryEventHandler(ext.GenerateError);

            WriteData();

            FactoryErrors -= new FacotryEventHandler(ext.GenerateError);
        }

        /// <summary>
        /// ReadData runs only when Load succeeds, so the result is false when the active connection
        /// is missing or is not a concrete column.
        /// </summary>
        public bool Reload()
        {
            Extension ext = (Extension)this.ThisExtension;
            FactoryErrors += new FacotryEventHandler(ext.GenerateError);

            bool rvalue = Load();
            if (rvalue)
                rvalue = ReadData();

            FactoryErrors -= new FacotryEventHandler(ext.GenerateError);
            return rvalue;
        }

        #endregion Metody

        #region Nacteni a ulozeni dat

        /// <summary>
        /// Converts length, width and thickness from base units to interface units, then writes the
        /// material name and the existence flag as 1 or 0.
        /// </summary>
        private void GetData(Data.PlatesParams par, RobotOM.RJointConcreteColumn jointColumn)
        {
            REXUnits units = this.ThisExtension.Units;

            jointColumn.Base.Length = units.Interface(par.length, this.enumUnits);
            jointColumn.Base.Width = units.Interface(par.width, this.enumUnits);
            jointColumn.Base.Thick = units.Interface(par.thick, this.enumUnits);

            jointColumn.Material = par.materialName;
            jointColumn.Base.Exist = par.exist ? TRUE : FALSE;
        }

        /// <summary>
        /// The inverse of the GetData overload above: interface values are converted back to base
        /// units with BaseFromInterface.
        /// </summary>
        private void SetData(ref Data.PlatesParams par, RobotOM.RJointConcreteColumn jointColumn)
        {
            REXUnits units = this.ThisExtension.Units;

            par.length = units.BaseFromInterface(jointColumn.Base.Length, this.enumUnits);
            par.width = units.BaseFromInterface(jointColumn.Base.Width, this.enumUnits);
            par.thick = units.BaseFromInterface(jointColumn.Base.Thick, this.enumUnits);

            par.materialName = jointColumn.Material;
            par.exist = jointColumn.Base.Exist == TRUE ? true : false;
        }

        /// <summary>
        /// Only the plastic and elastic cases are mapped. Any other value leaves
        /// jointColumn.CalcModel as it was.
        /// </summary>
        private void GetData(Data.PlateAnalCalcModelParams par, RobotOM.RJointConcreteColumn jointColumn)
        {
            Data.PlateAnalCalcModelParams.CalculationsModel calcModel = par.calcModel;

            switch (calcModel)
            {
                case Data.PlateAnalCalcModelParams.CalculationsModel.plastic: jointColumn.CalcModel = RobotOM.IRJointColumnBasePlateCalcModel.I_CM_PLASTIC; break;
                case Data.PlateAnalCalcModelParams.CalculationsModel.elastic: jointColumn.CalcModel = RobotOM.IRJointColumnBasePlateCalcModel.I_CM_ELASTIC; break;
            }
        }

        /// <summary>
        /// A Robot value outside the two mapped cases leaves par.calcModel unchanged.
        /// </summary>
        private void SetData(ref Data.PlateAnalCalcModelParams par, RobotOM.RJointConcreteColumn jointColumn)
        {
            RobotOM.IRJointColumnBasePlateCalcModel calcModel = jointColumn.CalcModel;

            switch (calcModel)
            {
                case RobotOM.IRJointColumnBasePlateCalcModel.I_CM_PLASTIC: par.calcModel = Data.PlateAnalCalcModelParams.CalculationsModel.plastic; break;
                case RobotOM.IRJointColumnBasePlateCalcModel.I_CM_ELASTIC: par.calcModel = Data.PlateAnalCalcModelParams.CalculationsModel.elastic; break;
            }
        }

        /// <summary>
        /// All twelve foundation values, including o1, o2 and a1, are converted with the same
        /// length-section unit type.
        /// </summary>
        private void GetData(Data.ColumnFoundationsParams par, RobotOM.RJointConcreteColumnFoundation jointF)
        {
            REXUnits units = this.ThisExtension.Units;

            jointF.par_l = units.Interface(par.L, this.enumUnits);
            jointF.par_b = units.Interface(par.B, this.enumUnits);
            jointF.par_h = units.Interface(par.H, this.enumUnits);
            jointF.par_l1 = units.Interface(par.l1, this.enumUnits);
            jointF.par_b1 = units.Interface(par.b1, this.enumUnits);
            jointF.par_h1 = units.Interface(par.h1, this.enumUnits);
            jointF.par_l2 = units.Interface(par.l2, this.enumUnits);
            jointF.par_b2 = units.Interface(par.b2, this.enumUnits);
            jointF.par_h2 = units.Interface(par.h2, this.enumUnits);
            jointF.par_o1 = units.Interface(par.o1, this.enumUnits);
            jointF.par_o2 = units.Interface(par.o2, this.enumUnits);
            jointF.par_a1 = units.Interface(par.a1, this.enumUnits);
        }

        private void SetData(ref Data.ColumnFoundationsParams par, RobotOM.RJointConcreteColumnFoundation jointF)
        {
            REXUnits units = this.ThisExtension.Units;

            par.L = units.BaseFromInterface(jointF.par_l, this.enumUnits);
            par.B = units.BaseFromInterface(jointF.par_b, this.enumUnits);
            par.H = units.BaseFromInterface(jointF.par_h, this.enumUnits);
            par.l1 = units.BaseFromInterface(jointF.par_l1, this.enumUnits);
            par.b1 = units.BaseFromInterface(jointF.par_b1, this.enumUnits);
            par.h1 = units.BaseFromInterface(jointF.par_h1, this.enumUnits);
            par.l2 = units.BaseFromInterface(jointF.par_l2, this.enumUnits);
            par.b2 = units.BaseFromInterface(jointF.par_b2, this.enumUnits);
            par.h2 = units.BaseFromInterface(jointF.par_h2, this.enumUnits);
            par.o1 = units.BaseFromInterface(jointF.par_o1, this.enumUnits);
            par.o2 = units.BaseFromInterface(jointF.par_o2, this.enumUnits);
            par.a1 = units.BaseFromInterface(jointF.par_a1, this.enumUnits);
        }

        private void GetData(Data.ColumnDepthParams par, RobotOM.RJointConcreteColumn jointColumn)
        {
            REXUnits units = this.ThisExtension.Units;

            jointColumn.Depth = units.Interface(par.depth, this.enumUnits);
        }

        private void SetData(ref Data.ColumnDepthParams par, RobotOM.RJointConcreteColumn jointColumn)
        {
            REXUnits units = this.ThisExtension.Units;

            par.depth = units.BaseFromInterface(jointColumn.Depth, this.enumUnits);
        }

        /// <summary>
        /// Mapping: rect_cross_sect to I_SFT_NORMAL, abrupt_changes_height to I_SFT_SELECT, tapered
        /// to I_SFT_TAPERED. An unmatched value leaves the Robot setting untouched, and SetData
        /// below uses the same pairs in reverse.
        /// </summary>
        private void GetData(Data.FootingTypeParams par, RobotOM.RJointConcreteColumn jointFType)
        {
            switch (par.spreadType)
            {
                case Data.FootingTypeParams.SpreadFootingType.rect_cross_sect: jointFType.SpreadFootingType = RobotOM.IRJointSpreadFootingType.I_SFT_NORMAL; break;
                case Data.FootingTypeParams.SpreadFootingType.abrupt_changes_height: jointFType.SpreadFootingType = RobotOM.IRJointSpreadFootingType.I_SFT_SELECT; break;
                case Data.FootingTypeParams.SpreadFootingType.tapered: jointFType.SpreadFootingType = RobotOM.IRJointSpreadFootingType.I_SFT_TAPERED; break;
            }
        }

        private void SetData(ref Data.FootingTypeParams par, RobotOM.RJointConcreteColumn jointFType)
        {
            switch (jointFType.SpreadFootingType)
            {
                case RobotOM.IRJointSpreadFootingType.I_SFT_NORMAL: par.spreadType = Data.FootingTypeParams.SpreadFootingType.rect_cross_sect; break;
                case RobotOM.IRJointSpreadFootingType.I_SFT_SELECT: par.spreadType = Data.FootingTypeParams.SpreadFootingType.abrupt_changes_height; break;
                case RobotOM.IRJointSpreadFootingType.I_SFT_TAPERED: par.spreadType = Data.FootingTypeParams.SpreadFootingType.tapered; break;
            }
        }

        /// <summary>
        /// Sigma is converted as a stress modulus, while Dosage and CoeffBA are converted as
        /// moments, each with the U_INTERFACE flag. SetData converts back with the same unit types
        /// but without the flag.
        /// </summary>
        private void GetData(Data.ConcreteParams par, RobotOM.RJointConcreteMaterials jointConcrete)
        {
            REXUnits units = this.ThisExtension.Units;
            jointConcrete.ConcrName = par.concreteName;
            jointConcrete.Sigma = units.Interface(par.className, EUnitType.UT_STRESS_MODUL, UFlags.U_INTERFACE);
            jointConcrete.Dosage = units.Interface(par.cementAmount, EUnitType.UT_MOMENT, UFlags.U_INTERFACE);
            jointConcrete.CoeffBA = units.Interface(par.steelConcrCoeff, EUnitType.UT_MOMENT, UFlags.U_INTERFACE);
        }

        private void SetData(ref Data.ConcreteParams par, RobotOM.RJointConcreteMaterials jointConcrete)
        {
            REXUnits units = this.ThisExtension.Units;
            par.concreteName = jointConcrete.ConcrName;
            par.className = units.BaseFromInterface(jointConcrete.Sigma, EUnitType.UT_STRESS_MODUL);
            par.cementAmount = units.BaseFromInterface(jointConcrete.Dosage, EUnitType.UT_MOMENT);
            par.steelConcrCoeff = units.BaseFromInterface(jointConcrete.CoeffBA, EUnitType.UT_MOMENT);
        }

        /// <summary>
        /// Nacitani z Robota
        /// </summary>
        private bool Load()
        {
            // The Robot code number is cast straight to JointCodeNumber. ReadData and WriteData
            // switch on it, and any code other than PN03200 or CM66 moves only the section, depth
            // and profile material.
            m_CodeNumber = (Data.JointCodeNumber)m_RobotApp.Project.Preferences.GetActiveCodeNumber(RobotOM.IRobotCodeType.I_CT_STEEL_JOINT);
            m_CodeName = m_RobotApp.Project.Preferences.GetActiveCode(RobotOM.IRobotCodeType.I_CT_STEEL_JOINT);

            // The info and the connection are both requested with index -1, the same index
            // WriteData uses to refresh m_JointInfo after committing.
            m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
            RobotOM.IRJointConnection joint = m_RobotApp.Project.Connections.Get(-1);

            if (joint != null)
            {
                // A connection of another type makes Load return false without clearing
                // m_JointColumn, so any joint set by an earlier Load stays in place.
                if (!(joint is RobotOM.RJointConcreteColumn)) return false;

                m_JointColumn = joint as RobotOM.RJointConcreteColumn;
            }
            else
            {
                return false;
            }
            return true;
        }

        private bool ReadData()
        {
            Extension ext = (Extension)this.ThisExtension;
            Data data = ext.Data;

            if (m_JointColumn == null) return false;

            data.Global.code = this.CodeNumber;

            // Fills data.Column from the joint's profile at the connection node, and passes the
            // definition type along with the application and units.
            RobotDataManagers.ReadSectionData(m_JointInfo.Node, (m_JointColumn as RobotOM.RJointConcreteColumn).Profile, ref data.Column, m_RobotApp, ext.Units, m_JointInfo.DefType);

            // Column depth is read for every code, before the code-specific groups.
            SetData(ref data.cDepth, m_JointColumn);

            switch (m_CodeNumber)
            {
                case Data.JointCodeNumber.PN03200: ReadData_PN03200(ref m_JointColumn); break;
                case Data.JointCodeNumber.CM66: ReadData_CM66(ref m_JointColumn); break;
            }

            return true;
        }

        private bool WriteData()
        {
            Extension ext = (Extension)this.ThisExtension;
            Data data = ext.Data;

            if (m_JointColumn == null) return false;

            // The column profile material is overwritten only when the connection is defined on a
            // support.
            if (m_JointInfo != null && m_JointInfo.DefType == RobotOM.IRJointConnectionDefType.I_JCDT_ONSUPPORT)
                m_JointColumn.Profile.Material = data.Column.materialName;

            GetData(data.cDepth, m_JointColumn);

            switch (m_CodeNumber)
            {
                case Data.JointCodeNumber.PN03200: WriteData_PN03200(ref m_JointColumn); break;
                case Data.JointCodeNumber.CM66: WriteData_CM66(ref m_JointColumn); break;
            }

            // With no joint info, SetToRobot is not called, so the values written above stay on
            // m_JointColumn only.
            if (m_JointInfo != null)
            {
                // If the user changed the joint naming in the column control, the control's
                // JointInfo replaces the cached one before the commit.
                if (ext.CtrlColumn.m_UsrCtrlRobotJointNoName.WasChanged)
                    m_JointInfo = ext.CtrlColumn.m_UsrCtrlRobotJointNoName.JointInfo;

                // Comes after all the parameter writes above, so they are in the joint handed to
                // Robot. The info is then fetched again so m_JointInfo matches what Robot now
                // holds.
                m_JointColumn.SetToRobot(m_JointInfo);
                m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
            }

            return true;
        }

        /// <summary>
        /// For PN03200 the plate, calculation model, foundation and footing type are read, but only
        /// the concrete name is read from the materials, not strength, dosage or coefficient.
        /// </summary>
        private bool ReadData_PN03200(ref RobotOM.RJointConcreteColumn jointKnee)
        {
            Data data = ((Extension)this.ThisExtension).Data;
            SetData(ref data.PlateParams, m_JointColumn);
            SetData(ref data.PlateAnalysisCalcModel, m_JointColumn);
            SetData(ref data.ColumnFoundation, m_JointColumn.Foundation);
            SetData(ref data.fType, m_JointColumn);
            data.ConcrParams.concreteName = m_JointColumn.Materials.ConcrName;

            return true;
        }

        /// <summary>
        /// Mirrors ReadData_PN03200 group by group, writing only the concrete name from
        /// ConcrParams.
        /// </summary>
        private bool WriteData_PN03200(ref RobotOM.RJointConcreteColumn jointKnee)
        {
            Data data = ((Extension)this.ThisExtension).Data;
            GetData(data.PlateParams, m_JointColumn);
            GetData(data.PlateAnalysisCalcModel, m_JointColumn);
            GetData(data.ColumnFoundation, m_JointColumn.Foundation);
            GetData(data.fType, m_JointColumn);
            m_JointColumn.Materials.ConcrName = data.ConcrParams.concreteName;

            return true;
        }

        /// <summary>
        /// For CM66 only the concrete materials move, but all four values: name, Sigma, Dosage and
        /// CoeffBA.
        /// </summary>
        private bool ReadData_CM66(ref RobotOM.RJointConcreteColumn jointColumn)
        {
            Data data = ((Extension)this.ThisExtension).Data;

            SetData(ref data.ConcrParams, m_JointColumn.Materials);

            return true;
        }

        /// <summary>
        /// Writes the full concrete material group back, the counterpart of ReadData_CM66.
        /// </summary>
        private bool WriteData_CM66(ref RobotOM.RJointConcreteColumn jointKnee)
        {
            Data data = ((Extension)this.ThisExtension).Data;

            GetData(data.ConcrParams, m_JointColumn.Materials);

            return true;
        }
        #endregion

    }
}
