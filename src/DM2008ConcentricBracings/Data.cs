/*
 * Holds the shared state of the concentric bracing check: the Robot application handle, bar and
 * storey lists, schema, parameter and message managers, SLV/QPR combination lists, and the
 * verification objects. OnSetDefaults builds all of this from the open Robot model. The build
 * order matters, because later objects take earlier ones as constructor inputs. CheckCurrentState
 * later rebuilds the schema, the combinations and the bar list. It then reports whether FEM
 * results exist and whether combinations or bars changed, appending text to the caller's message.
 * Persistence writes nothing of this state; only an empty serializable wrapper goes through the
 * formatter.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;

using Autodesk.REX.Framework;
using REX.Common;

using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008SLVCombinations.QPR;
using DM2008Steel.DM2008ConcentricBracingFrames;

using DM2008Steel;
using DM2008Steel.DM2008GlobalCostants;


namespace REX.DM2008ConcentricBracings
{
	[Serializable]
	internal class DataSerializable : REXExtensionDataSerializable
	{
		private Data DataRef = null;

		public DataSerializable() : base() { }

		protected DataSerializable(SerializationInfo info, StreamingContext ctx) : base() { }

		/// <summary>
		/// Writes no fields, and the deserializing constructor reads none, so a serialized wrapper
		/// carries no state from Data.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext ctx)
		{
		}

		public void SetDataReference(Data data)
		{
			DataRef = data;
		}
	}


	
	internal class Data : REXData
	{
		/// <summary>
		/// Assigned in OnSetDefaults; every list, schema and manager below is built against this
		/// handle.
		/// </summary>
		public RobotOM.RobotApplication robotApp = null;

		public Boolean FormDeactivated = false;
		public Boolean FormMustBeClosed = false;
		public String MessageOnClose = "";

        public DM2008Steel.DM2008SteelElement.SteelElementList steelElementList; 
		public DM2008Steel.DM2008ConcentricBracingFrames.StoreyList storeyList;
		public DM2008Steel.DM2008DuctilityClass.DuctilityClass ductilicyClass;
		public DM2008Steel.DM2008Schema.DM2008RobotSchema schema;
		public DM2008Steel.DM2008ParametersManager.DM2008RobotParametersManager ParametersManager;
		public DM2008Steel.DM2008BarMessageManager.BarMessageManager messageManager;
		public DM2008Steel.DM2008SLVCombinations.MessageManager.SLVMessageManager slvMessageManager;

		public Int32 NumOfDivisionPoint;
		public Boolean ResultsUpdated;
		public Boolean beamResultsUpdated;
		public Boolean columnResultsUpdated;

		public Boolean BracingFirstCalculationDone;
		public Boolean CheckOnlyStoreys;
		public Boolean CheckStoreys;

		public DM2008ConcentricBracingVerifications concentricBracingVerifications;
		public DM2008ConcentricElementVerifications beamVerifications;
		public DM2008ConcentricElementVerifications columnVerifications;
		public Boolean ConsiderSignForTensionBracings;

		public SLVCasesList slvLoadCasesList;
		public SLVCombinationsList slvCombinationsList;
		public QPRCombinationsList qprCombinationList;
		public Int32 TotalSelectedSLVCombination;

		public Double DirectionTolerance;

		internal DataSerializable DataSerializableRef = null;

		public Data (REXExtension Ext) : base(Ext)
		{
			VersionCurrent = 1;
			DataSerializableRef = new DataSerializable();
		}

		public Extension ThisMainExtension
		{get{return (Extension)ThisExtension;}}

		/// <summary>
		/// Non-metric units take no special path, so setup runs the same way for every units
		/// system.
		/// </summary>
		protected override void OnSetDefaults (REXUnitsSystemType UnitsSystem)
		{
			if (UnitsSystem != REXUnitsSystemType.Metric)
			{
				// Not supported.
			}

			this.robotApp = ThisExtension.Robot.RobotApplication;

			Autodesk.REX.Framework.IREXProgress progressMonitor = ThisExtension.System.SystemBase.Tools.Progress;
			progressMonitor.Show(ThisExtension.GetWindowForParent());

			ResultsUpdated = false;

			this.storeyList = new DM2008Steel.DM2008ConcentricBracingFrames.StoreyList(this.robotApp);

			// Must be set before the verifications object is built below, since its constructor
			// receives this tolerance.
			DirectionTolerance = ConcentricBracingCostants.DIRECTION_TOL_DEFAULT;

			

			NumOfDivisionPoint = GenericCostants.NUM_OF_DIVISION_POINT_DEFAULT;

			this.messageManager = new DM2008Steel.DM2008BarMessageManager.BarMessageManager();
			this.slvMessageManager = new DM2008Steel.DM2008SLVCombinations.MessageManager.SLVMessageManager();
			// The bar list must exist before ControlParameters runs on it. ParametersManager in
			// turn needs the schema built first.
			this.steelElementList = new DM2008Steel.DM2008SteelElement.SteelElementList(this.robotApp, progressMonitor);
			this.schema = new DM2008Steel.DM2008Schema.DM2008RobotSchema(this.robotApp);
			this.ParametersManager = new DM2008Steel.DM2008ParametersManager.DM2008RobotParametersManager(this.robotApp, this.schema);
			ParametersManager.ControlParameters(this.steelElementList, progressMonitor);
			this.ductilicyClass = new DM2008Steel.DM2008DuctilityClass.DuctilityClass(this.robotApp);
			this.slvLoadCasesList = new SLVCasesList(this.robotApp);
			// Needs the SLV load case list from the previous line. Warnings gathered into
			// slvMessageManager during this build are reported right after.
			this.slvCombinationsList = new SLVCombinationsList(this.robotApp, this.slvLoadCasesList, progressMonitor, this.slvMessageManager, this.ThisExtension.Units);
			this.slvMessageManager.ReportWarnings();
			// The QPR list is taken from the SLV combination list, so it reflects the build just
			// done.
			this.qprCombinationList = this.slvCombinationsList.GetQPRCombinationList;
			this.concentricBracingVerifications = new DM2008ConcentricBracingVerifications(this.robotApp, this.slvCombinationsList, DirectionTolerance, progressMonitor);
			// Counts selected combinations; for example, three combinations with two marked
			// selected give 2.
			TotalSelectedSLVCombination = 0;
			foreach (SLVCombination c in slvCombinationsList)
				if (c.selected) TotalSelectedSLVCombination++;

			beamResultsUpdated = false;
			columnResultsUpdated = false;
			BracingFirstCalculationDone = false;
			ConsiderSignForTensionBracings = false;

			FormDeactivated = false;

			FormMustBeClosed = false;
			MessageOnClose = "";
		}


		/// <summary>
		/// Each check is evaluated into its own variable before they are combined, so all three run
		/// and all their messages accumulate even when one fails. The schema is rebuilt first so
		/// CheckCombination reads current parameter values. Any exception appends the general error
		/// text and returns false. Fields already replaced before the exception stay replaced.
		/// </summary>
		public Boolean CheckCurrentState(ref String message)
		{
			try
			{
				schema = new DM2008Steel.DM2008Schema.DM2008RobotSchema(robotApp);
				Boolean resultsState = CheckFEMResultsAvailable(ref message);
				Boolean combinationState = CheckCombination(ref message);
				Boolean barsState = CheckBars(ref message);


				return (resultsState == true) & (combinationState == true) & (barsState == true);
			}
			catch
			{
				message += Resources.Strings.Texts.General_error;
				return false;
			}
		}


		private Boolean CheckFEMResultsAvailable(ref String message)
		{
			// Robot reports zero here when no analysis results exist.
			if (robotApp.Project.Structure.Results.Available == 0)
			{
				message += Resources.Strings.Texts.MessageBox_NoResults + "\r\n";
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads the schema's "SLVCombinationIndex" default before and after rebuilding the SLV
		/// case and combination lists; a different value means the combinations changed. Both lists
		/// are replaced whatever the outcome.
		/// </summary>
		private Boolean CheckCombination(ref String message)
		{
			// The empty string passed here is the second argument to the schema lookup.
			string initialCombinationIndex = this.schema.GetParameterDefinitionDefaultValue("SLVCombinationIndex", "");

			slvLoadCasesList = new SLVCasesList(robotApp);
			Autodesk.REX.Framework.IREXProgress progressMonitor = ThisMainExtension.System.SystemBase.Tools.Progress;
			progressMonitor.Show(ThisMainExtension.GetWindowForParent());
			slvCombinationsList = new SLVCombinationsList(robotApp, slvLoadCasesList, progressMonitor, this.slvMessageManager, ThisMainExtension.Units);

			string currentCombinationIndex = this.schema.GetParameterDefinitionDefaultValue("SLVCombinationIndex", "");
			progressMonitor.Hide();

			// Resets the deactivation flag after the progress dialog has been shown and hidden.
			FormDeactivated = false;
			if (initialCombinationIndex != currentCombinationIndex)
			{
				message += Resources.Strings.Texts.Title_warnings_Combination_Changed + "\r\n";
				return false;
			}

			return true;
		}


		/// <summary>
		/// Keeps the previous bar list, builds a fresh one from Robot and compares the two with
		/// IsEqualTo. The fresh list replaces the old one even when they differ, and parameters are
		/// re-checked on it. The warning is appended without a trailing line break.
		/// </summary>
		private Boolean CheckBars(ref String message)
		{
			DM2008Steel.DM2008SteelElement.SteelElementList initialSteelElementList = this.steelElementList;
			Autodesk.REX.Framework.IREXProgress progressMonitor = ThisMainExtension.System.SystemBase.Tools.Progress;
			progressMonitor.Show(ThisMainExtension.GetWindowForParent());
			this.steelElementList = new DM2008Steel.DM2008SteelElement.SteelElementList(this.robotApp, progressMonitor);
			Boolean equalStatus = this.steelElementList.IsEqualTo(initialSteelElementList);
			if (equalStatus != true) message += Resources.Strings.Texts.Title_warnings_Bars_Changed;
			ParametersManager.ControlParameters(this.steelElementList, progressMonitor);
			progressMonitor.Hide();

			FormDeactivated = false;

			return equalStatus;
		}

		/// <summary>
		/// Every mode returns true without writing anything to the binary stream.
		/// </summary>
		protected override Boolean OnSave(ref BinaryWriter Data)
		{
			switch(ThisExtension.ThisApplication.Context2.Control.Mode)
			{
				case REXMode.Application:
				case REXMode.Dialog:
				case REXMode.Batch:
											return true;
				default: return true;
			}
		}

		protected override Boolean OnLoad(ref BinaryReader Data)
		{
			switch(ThisExtension.ThisApplication.Context2.Control.Mode)
			{
				case REXMode.Application:
				case REXMode.Dialog:
				case REXMode.Batch:
											return true;
				default: return true;
			}
		}

		protected override Boolean OnSave(ref Stream DataStream, ref IFormatter DataFormater)
		{
			// Only the wrapper is serialized, and only when one exists.
			if (this.DataSerializableRef != null)
			{
				DataFormater.Serialize(DataStream, this.DataSerializableRef);
			}
			return true;
		}

		protected override Boolean OnLoad(ref Stream DataStream, ref IFormatter DataFormater)
		{
			// Replaces the wrapper with the deserialized one, which carries no data reference
			// since deserialization restores no fields.
			this.DataSerializableRef = (DataSerializable)DataFormater.Deserialize(DataStream);
			return true;
		}
	}
}
