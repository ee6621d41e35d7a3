/*
 * Holds the session state of the eccentric-bracing check inside Robot and builds it from the open
 * model. OnSetDefaults fills every list, schema and manager in a fixed order, each built from ones
 * created before it. CheckCurrentState later rebuilds the schema, SLV combinations and steel
 * elements, and uses one growing message to report whether results exist and whether combinations
 * or bars differ from the previous build. DataSerializable is what the stream overloads of OnSave
 * and OnLoad write and read, while the binary overloads only report success.
 */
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
using DM2008Steel.DM2008SLVCombinations.QPR;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008EccentricBracingsFrames;
using DM2008Steel.DM2008DuctilityClass;
using DM2008Steel.DM2008GlobalFunctions;
using RobotOM;
using DM2008Steel.DM2008SLVCombinations.MessageManager;

namespace REX.DM2008EccentricBracings
{
    /// <summary>
    /// Object handed to the framework formatter for stream save and load; SetDataReference links it
    /// back to its Data.
    /// </summary>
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

    class Data : REXData
    {
        public RobotApplication robotApp;

        public bool FormDeactivated;

        public bool FormMustBeClosed;

        public string MessageOnClose;

        public DuctilityClass ductilityClass;

        public bool ResultsUpdated;

        public bool ElementsResultsUpdated;

        public int NumOfDivisionPoint;

        public double NodeTolerance;

        public double Qx;
        public double Qy;
        public double Qz;

        public DM2008LinksVerifications dm2008LinksVerifications;

        public DM2008ECCElementsVerifications dm2008ElementsVerifications;

        public SLVCasesList slvLoadCasesList;

        public SLVCombinationsList slvCombinationsList;

        public QPRCombinationsList qprCombinationList;

        /// <summary>
        /// Count of SLV combinations whose selected flag is set, computed in OnSetDefaults; for
        /// five combinations with two selected it is 2.
        /// </summary>
        public int TotalSelectedSLVCombination;

        public BarMessageManager messageManager;

        public DM2008RobotParametersManager ParametersManager;

        public DM2008RobotSchema schema;

        /// <summary>
        /// Second schema, separate from schema, used here only to read the Qx, Qy and Qz values.
        /// </summary>
        public DM2008RobotSchema qCalculatorSchema;

        public SteelElementList steelElementList;

        public SLVMessageManager slvMessageManager;

        internal DataSerializable DataSerializableRef;



        public Data(REXExtension Ext) :
            base(Ext)
        {
            this.VersionCurrent = 1;
            this.DataSerializableRef = new DataSerializable();
        }

        /// <summary>
        /// Casts the base extension to this module's Extension type; the cast throws if the data
        /// belongs to another extension type.
        /// </summary>
        public new Extension ThisMainExtension
        {
            get
            {
                return (Extension)base.ThisExtension;
            }
        }

        /// <summary>
        /// The schema is rebuilt first because CheckCombination reads the combination index from
        /// it. All three checks run before their results are combined, so message collects every
        /// problem found; the result is true only when results exist and neither combinations nor
        /// bars changed.
        /// </summary>
        public bool CheckCurrentState(ref string message)
        {
            try
            {
                schema = new DM2008RobotSchema(this.robotApp);
                bool okForResults = CheckFEMResultsAvailable(ref message);
                

                bool okForSLVCombination = CheckCombination(ref message);

                bool okForStructure = CheckBars(ref message);

                return okForResults & okForSLVCombination && okForStructure;
            }
            catch
            {
                // Any exception during the rebuilds adds the general error text and reports
                // failure; fields already replaced before the throw keep their new values.
                message = message + Resources.Strings.Texts.General_error;
                return false;
            }
            
        }

        private bool CheckFEMResultsAvailable(ref string message)
        {
            // Available equal to 0 means Robot holds no calculated results; the no-results text is
            // appended with a line break.
            if (this.robotApp.Project.Structure.Results.Available == 0)
            {
                message = message + Resources.Strings.Texts.MessageBox_NoResults + "\r\n";
                return false;
            }
            else
                return true;
        }

        private bool CheckCombination(ref string message)
        {
            // The index is read once before and once after the combination list is rebuilt; if the
            // two strings differ, the combination-changed warning is appended and false returned.
            string oldCombinationIndex = schema.GetParameterDefinitionDefaultValue("SLVCombinationIndex","");
            this.slvLoadCasesList = new SLVCasesList(this.robotApp);

            IREXProgress prog = base.ThisExtension.System.SystemBase.Tools.Progress;
            prog.Show(base.ThisExtension.GetWindowForParent());
            this.slvCombinationsList = new SLVCombinationsList(this.robotApp, this.slvLoadCasesList, prog, slvMessageManager, base.ThisExtension.Units);
            string newCombinationIndex = schema.GetParameterDefinitionDefaultValue("SLVCombinationIndex","");
            prog.Hide();
            this.FormDeactivated = false;

            if (oldCombinationIndex != newCombinationIndex)
            {
                message = message + Resources.Strings.Texts.Title_warnings_Combination_Changed + "\r\n";
                return false;
            }
            else
                return true;
        }

        private bool CheckBars(ref string message)
        {
            // The previous list is kept only to compare with the rebuilt one. Parameters are
            // controlled against the new list whether or not the two match, and this warning is
            // appended without a line break.
            SteelElementList oldList = this.steelElementList;
            IREXProgress prog = base.ThisExtension.System.SystemBase.Tools.Progress;
            prog.Show(base.ThisExtension.GetWindowForParent());
            this.steelElementList = new SteelElementList(this.robotApp, prog);
            bool isOk = this.steelElementList.IsEqualTo(oldList);
            if (!isOk)
            {
                message = message + Resources.Strings.Texts.Title_warnings_Bars_Changed;
            }

            ParametersManager.ControlParameters(this.steelElementList, prog);
            prog.Hide();
            this.FormDeactivated = false;
            return isOk;
        }

        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            // robotApp must be set first, since every list, schema and manager below is built from
            // it; schema must exist before ParametersManager, and the load cases before the
            // combination list that takes them.
            this.robotApp = base.ThisExtension.Robot.RobotApplication;

            FormDeactivated = false;

            FormMustBeClosed = false;

            MessageOnClose = "";

            ResultsUpdated = false;

            ElementsResultsUpdated = false;

            NumOfDivisionPoint = GenericCostants.NUM_OF_DIVISION_POINT_DEFAULT;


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
            // QPR combinations are taken from the SLV combination list just built.
            this.qprCombinationList = this.slvCombinationsList.GetQPRCombinationList;



            // Set before the links verification object is built; it receives this double as a
            // copy, so later changes to the field do not reach that object.
            NodeTolerance = EccentricBracingCostants.NODE_TOL_DEFAULT;

            this.ductilityClass = new DuctilityClass(this.robotApp);

            this.dm2008LinksVerifications = new DM2008LinksVerifications(robotApp, slvCombinationsList, NodeTolerance, messageManager, steelElementList, schema, prog );

            this.TotalSelectedSLVCombination = 0;
            foreach (SLVCombination comb in this.slvCombinationsList)
            {
                if (comb.selected)
                    TotalSelectedSLVCombination++;
            }

            // The Q factors come from their own parameter schema, with each axis's default
            // constant passed as the second argument of the read.
            qCalculatorSchema = new DM2008RobotSchema(this.robotApp, "www.autodesk.com/robot/params/NTC2008QCalculator");
            Qx = qCalculatorSchema.GetParameterDefinitionDefaultValue("Qx", QFactorCostants.Q_FACTOR_DEFAULT_X);
            Qy = qCalculatorSchema.GetParameterDefinitionDefaultValue("Qy", QFactorCostants.Q_FACTOR_DEFAULT_Y);
            Qz = qCalculatorSchema.GetParameterDefinitionDefaultValue("Qz", QFactorCostants.Q_FACTOR_DEFAULT_Z);

            FormDeactivated = false;

        }

        protected override bool OnSave(ref BinaryWriter Data)
        {
            return true;
        }

        /// <summary>
        /// Any type other than beam or column is treated as the diagonal.
        /// </summary>
        public DM2008SteelElementType BracingTypeToSteelElementType(EccentricBracingElementType bracingElementType)
        {
            if (bracingElementType == EccentricBracingElementType.BEAM)
                return DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS;
            else if (bracingElementType == EccentricBracingElementType.COLUMN)
                return DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS;
            else
                return DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS;
        }

        protected override bool OnLoad(ref BinaryReader Data)
        {
            return true;
        }

        protected override bool OnSave(ref Stream DataStream, ref IFormatter DataFormater)
        {
            // Serializes the companion object only when one exists.
            if (DataSerializableRef != null)
            {
                DataFormater.Serialize(DataStream, DataSerializableRef);
            }
            return true;
        }

        protected override bool OnLoad(ref Stream DataStream, ref IFormatter DataFormater)
        {
            // Replaces the companion with whatever the formatter reads; a stream holding another
            // type makes the cast throw.
            DataSerializableRef = (DataSerializable)DataFormater.Deserialize(DataStream);
            return true;
        }
    }
}
