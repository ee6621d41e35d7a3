using Autodesk.REX.Framework;
using REX.Common;
using System;
using System.IO;
using System.Runtime.Serialization;
using DM2008Steel.DM2008Schema;
using DM2008Steel.DM2008SteelElement;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008ParametersManager;
using DM2008Steel.DM2008SLVCombinations;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008SLVCombinations.MessageManager;
using DM2008Steel.DM2008MomentResistingFrames;
using DM2008Steel.DM2008DuctilityClass;
using RobotOM;
using DM2008Steel.DM2008GlobalCostants;

namespace REX.DM2008MRFVerifications
{
    [Serializable()]
    class DataSerializable : REXExtensionDataSerializable
    {
        Data DataRef;

        public DataSerializable()
        {
        }

        protected DataSerializable(SerializationInfo info, StreamingContext ctx)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext ctx)
        {
        }

        public void SetDataReference(Data data)
        {
            this.DataRef = data;
        }
    }

    /// <summary>
    /// Working state of the MRF verifications, built from the open model: the bars with their DM2008
    /// roles and parameters, the SLV combinations, the ductility class, the tolerances and the beam,
    /// column and node verifications the pages fill and check.
    /// </summary>
    class Data : REXData
    {
        public RobotApplication robotApp;

        public bool FormDeactivated;

        public bool FormMustBeClosed;

        public bool BeamResultsUpdated;

        public bool ColumnsResultsUpdated;

        public bool NodesResultsUpdated;

        public int NumOfDivisionPoint;

        /// <summary>
        /// Tolerance of the direction checks (beams along the local axes, node directions), in base
        /// length units; the beam list page edits it as DirectionTolerance.
        /// </summary>
        public double directionTolerance;

        public double DirectionTolerance
        {
            get { return directionTolerance; }
            set { directionTolerance = value; }
        }

        public DuctilityClass ductilicyClass;

        public SLVCasesList slvLoadCasesList;

        public SLVCombinationsList slvCombinationsList;

        public int totalSeismicCombinations;

        public MRFBeamVerification mrfBeamsVerification;

        public MRFColumnVerification mrfColumnsVerification;

        public MRFNodeVerification mrfNodeVerification;

        public BarMessageManager messageManager;

        public SLVMessageManager slvMessageManager;

        public DM2008RobotParametersManager ParametersManager;

        public DM2008RobotSchema schema;

        public SteelElementList steelElementList;

        internal DataSerializable DataSerializableRef;

        public Data(REXExtension Ext) :
            base(Ext)
        {
            this.VersionCurrent = 1;
            this.DataSerializableRef = new DataSerializable();
        }

        public new Extension ThisMainExtension
        {
            get
            {
                return (Extension)base.ThisExtension;
            }
        }

        /// <summary>
        /// Builds the working state from the open model: bars and their parameters, the SLV
        /// combinations, the ductility class and the beam verification the beam list page shows.
        /// The column and node verifications are made by their pages on first use.
        /// </summary>
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            this.robotApp = base.ThisExtension.Robot.RobotApplication;

            FormDeactivated = false;
            FormMustBeClosed = false;
            BeamResultsUpdated = false;
            ColumnsResultsUpdated = false;
            NodesResultsUpdated = false;
            NumOfDivisionPoint = GenericCostants.NUM_OF_DIVISION_POINT_DEFAULT;
            directionTolerance = 0.01;

            IREXProgress prog = base.ThisExtension.System.SystemBase.Tools.Progress;
            prog.Show(base.ThisExtension.GetWindowForParent());

            this.messageManager = new BarMessageManager();
            this.slvMessageManager = new SLVMessageManager();
            this.steelElementList = new SteelElementList(this.robotApp, prog);
            this.schema = new DM2008RobotSchema(this.robotApp);
            ParametersManager = new DM2008RobotParametersManager(robotApp, this.schema);
            ParametersManager.ControlParameters(this.steelElementList, prog);
            this.slvLoadCasesList = new SLVCasesList(this.robotApp);
            this.slvCombinationsList = new SLVCombinationsList(this.robotApp, this.slvLoadCasesList, prog, slvMessageManager, base.ThisExtension.Units);

            this.ductilicyClass = new DuctilityClass(this.robotApp);

            this.mrfBeamsVerification = new MRFBeamVerification(this.robotApp, this.slvCombinationsList, prog);

            this.totalSeismicCombinations = 0;
            foreach (SLVCombination comb in this.slvCombinationsList)
            {
                if (comb.selected)
                    totalSeismicCombinations++;
            }

            prog.Hide();
            FormDeactivated = false;
        }

        protected override bool OnSave(ref BinaryWriter Data)
        {
            return true;
        }

        protected override bool OnLoad(ref BinaryReader Data)
        {
            return true;
        }

        protected override bool OnSave(ref Stream DataStream, ref IFormatter DataFormater)
        {
            if (DataSerializableRef != null)
            {
                DataFormater.Serialize(DataStream, DataSerializableRef);
            }
            return true;
        }

        protected override bool OnLoad(ref Stream DataStream, ref IFormatter DataFormater)
        {
            DataSerializableRef = (DataSerializable)DataFormater.Deserialize(DataStream);
            return true;
        }
    }
}
