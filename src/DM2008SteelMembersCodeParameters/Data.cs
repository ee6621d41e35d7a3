using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

// REX
using Autodesk.REX.Framework;
using REX.Common;

//Robot
using RobotOM;
using DM2008Steel.DM2008ParametersManager;
using DM2008Steel.DM2008Schema;
using DM2008Steel.DM2008SteelElement;
using DM2008Steel.DM2008GlobalCostants;


namespace REX.DM2008SteelMembersCodeParameters
{
    /// <summary>
    /// Holds the Robot link, the member lists filtered from the model and the beta factors.
    /// OnSetDefaults fills all of them, so they are null or zero before that.
    /// </summary>
    class Data : REXData
    {
        // Robot
        public RobotApplication robotApp;

        // Flags
        public bool FormDeactivated;
        /// <summary>
        /// Set in Extension.OnCanClose. While it is true, OnDataSave does not copy the sub-control
        /// values back into this object.
        /// </summary>
        public bool OnFormClosing;

        public DM2008RobotParametersManager ParametersManager;
        public DM2008RobotSchema schema;
        public SteelElementList steelElementList;
        /// <summary>
        /// Each list is a subset of steelElementList, taken after ControlParameters has run on the
        /// whole list.
        /// </summary>
        public List<SteelElement> mrfColumns;
        public List<SteelElement> concentricBracingsTube;
        public List<SteelElement> concentricBracingBuckling;
        public List<SteelElement> concentricBracingElementBuckling;
        public List<SteelElement> eccentricBracingElementBuckling;
        public List<SteelElement> eccentricBracingsLinks;

        //All the betas
        public double MRFColumnBetaY;
        public double MRFColumnBetaZ;
        public double ConcentricBracingElementBetaY;
        public double ConcentricBracingElementBetaZ;
        public double EccentricBracingElementBetaY;
        public double EccentricBracingElementBetaZ;

        internal DataSerializable DataSerializableRef;

        #region Initialize

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Ext"></param>
        public Data(REXExtension Ext)
            : base(Ext)
        {
            VersionCurrent = 1;
            // Created here so OnSave has an object to serialize before any load. OnLoad replaces
            // it.
            DataSerializableRef = new DataSerializable();
        }

        /// <summary>
        /// The type (Extension) of This 
        /// </summary>
        public Extension ThisMainExtension
        {
            // The cast throws if the owning extension is not this module's Extension type.
            get { return (Extension)base.ThisExtension; }
        }

        /// <summary>
        /// Set Defaults.
        /// </summary>
        /// <param name="UnitsSystem"></param>
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            // Attach Robot.

            this.robotApp = base.ThisExtension.Robot.RobotApplication;

            IREXProgress progress = base.ThisExtension.System.SystemBase.Tools.Progress;

            // Shown before the element list is built, because the SteelElementList constructor and
            // ControlParameters both take this progress object.
            progress.Show(this.ThisExtension.GetWindowForParent());

            // Retrieving SteelElementList
            this.steelElementList = new SteelElementList(robotApp, progress);

            // Retrieving Schema
            this.schema = new DM2008RobotSchema(robotApp);

            // Create and Retrieving Buckling Parameters
            this.ParametersManager = new DM2008RobotParametersManager(robotApp, schema);

            // Compute Buckling parameters 
            // Those parameters define the Beta values and the radiants of the area to consider in the bars
            this.ParametersManager.ControlParameters(steelElementList, progress);

            // Retrieve from SetteelElementList only the specific desired ones 
            this.mrfColumns = this.ParametersManager.GetMRFColumns(steelElementList);

            // Retrieve from SetteelElementList only the specific desired ones 
            this.concentricBracingsTube = this.ParametersManager.GetConcentricBracingsTube(steelElementList);

            // Retrieve from SetteelElementList only the specific desired ones 
            this.concentricBracingBuckling = this.ParametersManager.GetConcentricBracings(steelElementList);

            // Retrieve from SetteelElementList only the specific desired ones 
            this.concentricBracingElementBuckling = this.ParametersManager.GetConcentricBracingsElements(steelElementList);

            // Retrieve from SetteelElementList only the specific desired ones 
            this.eccentricBracingsLinks = this.ParametersManager.GetCEccentricBracingsLinks(steelElementList);

            // Retrieve from SetteelElementList only the specific desired ones 
            this.eccentricBracingElementBuckling = this.ParametersManager.GetEccentricBracingsElements(steelElementList);

            // Every beta is reset to 1 on each defaults pass, whatever the parameter control
            // computed above.
            this.MRFColumnBetaY = MRFCostants.MRF_COLUMN_BETA_DEFAULT_VALUE;
            this.MRFColumnBetaZ = MRFCostants.MRF_COLUMN_BETA_DEFAULT_VALUE;
            this.ConcentricBracingElementBetaY = BucklingParametersCostants.BUCKLING_AXIAL_BENDING_BETA_DEFAULT_VALUE;
            this.ConcentricBracingElementBetaZ = BucklingParametersCostants.BUCKLING_AXIAL_BENDING_BETA_DEFAULT_VALUE;
            this.EccentricBracingElementBetaY = BucklingParametersCostants.BUCKLING_AXIAL_BENDING_BETA_DEFAULT_VALUE;
            this.EccentricBracingElementBetaZ = BucklingParametersCostants.BUCKLING_AXIAL_BENDING_BETA_DEFAULT_VALUE;

            // Close Form Flag
            this.OnFormClosing = false;

            // Flag alert
            FormDeactivated = false;
        }

        #endregion

        #region Utility functions

        /// <summary>
        /// Linear search on elementNumber. Returns the position of the first match, or -1 for an
        /// empty list or no match. A null list throws at the foreach.
        /// </summary>
        public int GetElementIndex(List<SteelElement> steelElementList, int barNumber)
        {
            int index = 0;
            foreach (SteelElement selement in steelElementList)
            {
                if (selement.elementNumber == barNumber)
                {
                    return index;
                }
                index += 1;
            }

            return -1;
        }

        #endregion

        #region Access

        /// <summary>
        /// Save Current data.
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        protected override bool OnSave(ref BinaryWriter Data)
        {
            // The BinaryWriter and BinaryReader overloads write and read nothing and report
            // success. Persistence uses the Stream/IFormatter overloads below.
            return true;
        }

        /// <summary>
        /// Load data.
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        protected override bool OnLoad(ref BinaryReader Data)
        {
            return true;
        }

        //
        // Specific class Data save and load functions.
        //
        #region Implementation

        /// <summary>
        /// This function saves all module settings including the whole model (if result analysis objects are present).
        /// </summary>
        /// <param name="DataStream"></param>
        /// <param name="DataFormater"></param>
        /// <returns></returns>        
        protected override bool OnSave(ref Stream DataStream, ref IFormatter DataFormater)
        {
            // When the reference is null, nothing is written, but the method still returns true.
            if (DataSerializableRef != null)
            {
                DataFormater.Serialize(DataStream, DataSerializableRef);
            }

            return true;
        }

        /// <summary>
        /// This function loads all module settings including the whole model (if result analysis objects are present).
        /// </summary>
        /// <param name="DataStream"></param>
        /// <param name="DataFormater"></param>
        /// <returns></returns>        
        protected override bool OnLoad(ref Stream DataStream, ref IFormatter DataFormater)
        {
            // Replaces the current wrapper with what the formatter reads. If the stream holds
            // another type, the cast throws.
            DataSerializableRef = (DataSerializable)DataFormater.Deserialize(DataStream);

            return true;
        }

        #endregion


        #endregion
    }
}
