/*
 * Holds the extension's working state: the Robot application handle, SLV load case and combination
 * lists built from the Robot project, simple cases, a message manager, and steel elements with
 * their bracing selections. OnSetDefaults builds the case and combination lists, and the steel
 * element list is built later, on demand, by InitializeSteelElementList. The binary save and load
 * do nothing. The formatter path writes and reads a DataSerializable whose GetObjectData adds
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Autodesk.REX.Framework;
using REX.Common;
using DM2008Steel.DM2008SLVCombinations.Cases;
using DM2008Steel.DM2008SLVCombinations.MessageManager;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008SteelElement;

namespace REX.SLVCombinations
{
    [global::System.Serializable]
    class DataSerializable : REXExtensionDataSerializable
    {
        /// <summary>
        /// Set through SetDataReference but not written by GetObjectData, so it does not survive
        /// serialization.
        /// </summary>
        private Data DataRef;

        public DataSerializable() { }
        /// <summary>
        /// Reads nothing from info, so a deserialized instance has DataRef null.
        /// </summary>
        protected DataSerializable(SerializationInfo info, StreamingContext ctx) { }

        public override void GetObjectData(SerializationInfo info, StreamingContext ctx) { }

        public void SetDataReference(Data data) { DataRef = data; }
    }

    class Data : REXData
    {
        #region Members
        public RobotOM.RobotApplication robotApp;
        public bool FormDeactivated;
        public bool OnFormClosing;
        public bool UpdateXBracings;

        #region SeismicAnalysis
        public SLVCasesList slvLoadCasesList;
        public SLVCombinationsList slvCombinationsList;

        public bool SLVCasesSelectionChanged;
        #endregion

        #region GeneralAnalysis
        public SimpleCasesList simpleCasesList;
        #endregion

        public bool FirstRun;
        public SLVMessageManager slvMessageManager;

        public SteelElementList steelElementList;

        /// <summary>
        /// Filled in InitializeSteelElementList from steelElementList, one list per concentric
        /// bracing type.
        /// </summary>
        public List<int> XBracings;
        public List<int> DiagonalBracings;
        #endregion

        // Serialization object and references
        internal DataSerializable DataSerializableRef = null;

        public Data(REXExtension Ext) : base (Ext) 
        {
            VersionCurrent = 1;

            #region Serialization
            DataSerializableRef = new DataSerializable();
            #endregion
        }

        public Extension ThisMainExtension { get { return (Extension)ThisExtension; } }

        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            // Must be set first, because every list constructor below takes robotApp.
            robotApp = ThisExtension.Robot.RobotApplication;

            OnFormClosing = false;
            FormDeactivated = false;

            slvMessageManager = new SLVMessageManager();
            slvLoadCasesList = new SLVCasesList(robotApp);
            IREXProgress iProgress;
            iProgress = ThisExtension.System.SystemBase.Tools.Progress;
            // The progress window is shown here and handed to the combinations builder; it is not
            // hidden in this method.
            iProgress.Show(ThisExtension.GetWindowForParent());
            // The load cases list must exist before this call, because combinations are built from
            // it.
            slvCombinationsList = new SLVCombinationsList(robotApp, slvLoadCasesList, iProgress, slvMessageManager, ThisExtension.Units);
            SLVCasesSelectionChanged = false;
            simpleCasesList = new SimpleCasesList(robotApp);
            FirstRun = true;

            UpdateXBracings = true;
        }

        public void InitializeSteelElementList()
        {
            // The body runs only while the list is null, so setting steelElementList to null
            // forces a rebuild on the next call.
            if (steelElementList == null)
            {
                IREXProgress iProgress;
                iProgress = ThisExtension.System.SystemBase.Tools.Progress;
                iProgress.Show(ThisExtension.GetWindowForParent());

                steelElementList = new SteelElementList(robotApp, iProgress);
                // Both bracing lists come from the same steelElementList, filtered by element
                // type.
                XBracings = steelElementList.ToRobotSelection(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.X_CONCENTRIC_BRACINGS, iProgress);
                DiagonalBracings = steelElementList.ToRobotSelection(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS, iProgress);
            }
        }

        #region Serialization
        protected override bool OnSave(ref System.IO.BinaryWriter Data)
        {
            return true;
        }

        protected override bool OnLoad(ref System.IO.BinaryReader Data)
        {
            return true;
        }

        protected override bool OnSave(ref Stream DataStream, ref IFormatter DataFormater)
        {
            if (DataSerializableRef != null)
            {
                // When the reference is null nothing is written, but true is still returned.
                DataFormater.Serialize(DataStream, DataSerializableRef);
            }

            return true;
        }

        protected override bool OnLoad(ref Stream DataStream, ref IFormatter DataFormater)
        {
            // Replaces the current reference with the deserialized object; the cast throws if the
            // stream holds another type.
            DataSerializableRef = (DataSerializable)DataFormater.Deserialize(DataStream);

            return true;
        }
        #endregion
    }
}
