/*
 * Application is the framework entry class: it owns one Extension and passes text lookups to it.
 * Data holds the main window's state, which is a Robot application link, classified steel element
 * lists, selection strings, and a create flag and name for each bar group. OnSetDefaults fills
 * that state from Robot and the resource texts. Afterwards AddGroups creates Robot bar groups
 * coloured by element type, and SetInactive deactivates the chosen bracing bars; both take a
 * BarRobotSelectionString from the caller. The stream-based OnSave and OnLoad write and read
 * DataSerializable, whose GetObjectData stores no fields.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Forms;

using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DM2008SteelMembersDefinition
{
    /// <summary>
    /// Framework application object. Its constructor creates the one Extension that GetExtension
    /// returns and that GetText delegates to.
    /// </summary>
    public class Application : REXApplication
    {
		private Extension AppExtension;

		public Application() : base()
		{
			// Passes this so the Extension is bound to the application that owns it.
			AppExtension = new Extension(this);
        }

		/// <summary>
		/// Does no setup of its own and always reports success.
		/// </summary>
		public override bool OnCreate()
		{
			return true;
		}

        public override REXExtension GetExtension()
		{
			return AppExtension;
		}

		/// <summary>
		/// Framework, Forms and Extension fall through to the same "1.0". Engine and DataModel each
		/// give "2.3". Any other kind skips the switch and gets an empty string.
		/// </summary>
		public override string GetVersion(REXVersionType Version)
		{
			switch (Version)
			{
				case REXVersionType.Framework:
				case REXVersionType.Forms:
				case REXVersionType.Extension:
					return "1.0";
				case REXVersionType.Engine:
					return "2.3";
				case REXVersionType.DataModel:
					return "2.3";
			}
			return "";
		}

		/// <summary>
		/// Resource names are resolved by the Extension, not here.
		/// </summary>
		public override string GetText(string Name)
		{
			return AppExtension.OnGetText(Name);
		}
    }

	// User data binded to the main window
	[Serializable]
	internal class DataSerializable : REXExtensionDataSerializable
	{
		/// <summary>
		/// Set only through SetDataReference. GetObjectData writes nothing, so this link does not
		/// survive serialization.
		/// </summary>
		private Data DataRef;

		public DataSerializable()
			: base()
		{
		}

		/// <summary>
		/// Deserialization constructor. It reads nothing from info, so an instance rebuilt from a
		/// stream has DataRef null.
		/// </summary>
		protected DataSerializable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctx)
			: base()
		{
		}

		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctx)
		{
		}

		/// <summary>
		/// Links this serializable object to its Data. Data's constructor does not call it.
		/// </summary>
		public void SetDataReference(Data data)
		{
			DataRef = data;
		}
	}

	// User data binded to the main window
	internal class Data : REXData
    {
		/// <summary>
		/// Stays null until OnSetDefaults takes it from the extension's Robot link. SetInactive,
		/// AddGroups and the element lists and schema built in OnSetDefaults all use it.
		/// </summary>
		public RobotOM.RobotApplication robotApp = null;
		public bool OnFormClosing;
		/// <summary>
		/// Built in OnSetDefaults from robotApp and the progress window, together with the
		/// secondary element list below.
		/// </summary>
		public DM2008Steel.DM2008SteelElement.SteelElementList steelElementList;
        public DM2008Steel.DM2008SecondaryElements.SecondaryElementsList secElementsList;
        /// <summary>
        /// Starts false in OnSetDefaults, beside the empty selection string object that follows it.
        /// </summary>
        public bool BarSelectionStringsUpdated;
        public DM2008Steel.DM2008SteelElement.BarRobotSelectionString barRobotSelectionString;
        /// <summary>
        /// Starts false in OnSetDefaults, beside the empty statistics object that follows it.
        /// </summary>
        public bool BarGroupsCountUpdated;
        public DM2008Steel.DM2008SteelElement.BarStatistics barStatistics;
		public DM2008Steel.DM2008Schema.DM2008RobotSchema dm2008RobotSchema;
		/// <summary>
		/// Not set in OnSetDefaults. AddGroups recomputes it on each call as the OR of all fourteen
		/// Add...Group flags.
		/// </summary>
		public bool AddGroup;
        /// <summary>
        /// When true, AddRobotGroup calls Create without looking for an existing group of the same
        /// name. When false, it creates only names that Find does not report.
        /// </summary>
        public bool OverwriteExistingGroup;
        public bool FormDeactivated;
        public bool AddMRFPrimaryBeamGroup;
        public bool AddMRFSecondaryBeamGroup;
        public bool AddMRFColumnGroup;
        public bool AddXConcentricGroup;
        public bool AddDiagonalConcentricBracingGroup;
        public bool AddVConcentricGroup;
        public bool AddConcentricBracingBeamGroup;
		public bool AddVConcentricBracingBeamGroup;
        public bool AddConcentricBracingColumnGroup;
        public bool AddHorizontalLinksGroup;
		public bool AddVerticalLinksGroup;
        public bool AddEccentricBeamsGroup;
        public bool AddEccentricColumnsGroup;
        public bool AddEccentricDiagonalsGroup;
        /// <summary>
        /// Each Name...Group field is the Robot group name that AddGroups passes with the matching
        /// Add flag and selection string. OnSetDefaults loads the defaults from resource texts.
        /// </summary>
        public string NameMRFPrimaryBeamGroup;
        public string NameMRFSecondaryBeamGroup;
        public string NameMRFColumnGroup;
        public string NameXConcentricGroup;
        public string NameDiagonalConcentricGroup;
        public string NameVConcentricGroup;
        public string NameConcentricBracingBeamGroup;
        public string NameVConcentricBracingBeamGroup;
		public string NameConcentricBracingColumnGroup;
        public string NameHorizontalLinksGroup;
		public string NameVerticalLinksGroup;
        public string NameEccentricBracingsBeamsGroup;
        public string NameEccentricBracingsColumnsGroup;
        public string NameEccentricBracingsDiagonalsGroup;
        /// <summary>
        /// Read only by SetInactive. Each true flag deactivates one selection string.
        /// InactiveEBFLinks covers the vertical link selection only.
        /// </summary>
        public bool InactiveXBracings;
        public bool InactiveDiagonalBracings;
        public bool InactiveVBracings;
        public bool InactiveEBFLinks;
        public bool InactiveEBFDiagonal;

		// This is the data reference to be serialized.
		internal DataSerializable DataSerializableRef;

		/// <summary>
		/// Only the version number and a fresh DataSerializable are set here. The Robot link,
		/// element lists, schema and group names stay unset until OnSetDefaults runs.
		/// </summary>
		public Data(REXExtension Ext) : base(Ext)
		{
			VersionCurrent = 1;
			DataSerializableRef = new DataSerializable();
        }

		/// <summary>
		/// Casts the base extension to the concrete Extension type, as ExtensionSettings does.
		/// </summary>
		public Extension ThisMainExtension
		{
			get { return (Extension)ThisExtension; }
		}

		/// <summary>
		/// The Robot link is read first because the lists and the schema built below all take
		/// robotApp. Group names come from the Texts resources. OnFormClosing, FormDeactivated,
		/// OverwriteExistingGroup, the Inactive flags and the Updated flags start false, along with
		/// each Add flag assigned below.
		/// </summary>
		protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
		{
			// Instantiate robotApp variable
			this.robotApp = this.ThisExtension.Robot.RobotApplication;

            this.OnFormClosing = false;

			this.FormDeactivated = false;

			// The progress window is shown over the extension's parent window before
			// SteelElementList is built, and the list receives the same progress object.
			var progress = this.ThisExtension.System.SystemBase.Tools.Progress;
			progress.Show(this.ThisExtension.GetWindowForParent());
            this.steelElementList = new DM2008Steel.DM2008SteelElement.SteelElementList(this.robotApp, progress);
            this.secElementsList = new DM2008Steel.DM2008SecondaryElements.SecondaryElementsList(this.robotApp);

            this.OverwriteExistingGroup = false;
            this.AddMRFPrimaryBeamGroup = false;
            this.AddMRFSecondaryBeamGroup = false;
            this.AddMRFColumnGroup = false;
            this.AddXConcentricGroup = false;
            this.AddDiagonalConcentricBracingGroup = false;
            this.AddVConcentricGroup = false;
            this.AddConcentricBracingBeamGroup = false;
            this.AddConcentricBracingColumnGroup = false;
            this.AddHorizontalLinksGroup = false;
            this.AddVerticalLinksGroup = false;
            this.AddEccentricBeamsGroup = false;
            this.AddEccentricColumnsGroup = false;
            this.AddEccentricDiagonalsGroup = false;
            this.NameMRFPrimaryBeamGroup = Resources.Strings.Texts.NameMRFPrimaryBeamGroup;
            this.NameMRFSecondaryBeamGroup = Resources.Strings.Texts.NameMRFSecondaryBeamGroup;
            this.NameMRFColumnGroup = Resources.Strings.Texts.NameMRFColumnGroup;
            this.NameXConcentricGroup = Resources.Strings.Texts.NameXConcentricGroup;
            this.NameDiagonalConcentricGroup = Resources.Strings.Texts.NameDiagonalConcentricGroup;
            this.NameVConcentricGroup = Resources.Strings.Texts.NameVConcentricGroup;
            this.NameConcentricBracingBeamGroup = Resources.Strings.Texts.NameConcentricBracingBeamGroup;
            this.NameVConcentricBracingBeamGroup = Resources.Strings.Texts.NameVConcentricBracingBeamGroup;
            this.NameConcentricBracingColumnGroup = Resources.Strings.Texts.NameConcentricBracingColumnGroup;
            this.NameHorizontalLinksGroup = Resources.Strings.Texts.NameHorizontalLinksGroup;
            this.NameVerticalLinksGroup = Resources.Strings.Texts.NameVerticalLinksGroup;
            this.NameEccentricBracingsBeamsGroup = Resources.Strings.Texts.NameEccentricBracingBeamGroup;
            this.NameEccentricBracingsColumnsGroup = Resources.Strings.Texts.NameEccentricBracingColumnGroup;
            this.NameEccentricBracingsDiagonalsGroup = Resources.Strings.Texts.NameEccentricBracingsDiagonalsGroup;
            this.InactiveXBracings = false;
            this.InactiveDiagonalBracings = false;
            this.InactiveVBracings = false;
            this.InactiveEBFDiagonal = false;
            this.InactiveEBFLinks = false;
            // The schema wraps the same Robot application as the element lists.
            this.dm2008RobotSchema = new DM2008Steel.DM2008Schema.DM2008RobotSchema(this.robotApp);

            this.BarSelectionStringsUpdated = false;
            // Fresh selection strings and statistics are created while their Updated flags are
            // false.
            this.barRobotSelectionString = new DM2008Steel.DM2008SteelElement.BarRobotSelectionString();
            this.BarGroupsCountUpdated = false;
            this.barStatistics = new DM2008Steel.DM2008SteelElement.BarStatistics();
        }

        /// <summary>
        /// Maps a steel element type to the colour index passed to Robot group creation. For
        /// example, MRF_COLUMN gives 5 and ECCENTRIC_BRACINGS_BEAMS gives 72. Any type without a
        /// case goes to default and returns the initial 0.
        /// </summary>
        private int ElementTypeToColorGroup(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType steelElementType)
        {
            int groupColor = 0;
            switch (steelElementType)
            {
                case DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.MRF_PRIMARY_BEAM: //--> Primary beam
                    groupColor = 1; //--> dybrown
                    break;
                case DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.MRF_SECONDARY_BEAM: //--> Secondary beam
                    groupColor = 2; //--> red
                    break;
                case DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN: //--> Column
                    groupColor = 5; //--> brick
                    break;
                case DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.X_CONCENTRIC_BRACINGS: //--> X-Concentric Brace
                    groupColor = 6; //--> brown
                    break;
                case DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS: //--> Single diagonal Concentric Brace
                    groupColor = 7; //--> dred
                    break;
                case DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.V_CONCENTRIC_BRACINGS: //--> V-Concentric Brace
                    groupColor = 10; //--> ocher
                    break;
                case DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS: //--> Beam associated with Concentric Bracing
                    groupColor = 11; //--> orange
                    break;
                case DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS: //--> Beam associated with Concentric Bracing
                    groupColor = 14; //--> lime
                    break;
                case DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS: //--> Column associated with Concentric Bracing
                    groupColor = 15; //--> dlime
                    break;
                case DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS: //--> Eccentric link of Eccentric Concentric
                    groupColor = 16; //--> olive
                    break;
                case DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS: //--> Eccentric link of Eccentric Concentric
                    groupColor = 17; //--> green
                    break;
                case DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS: //--> Beam associated with Eccentric Bracing
                    groupColor = 72; //--> dgreen
                    break;
                case DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS: //--> Column associated with Eccentric Bracing
                    groupColor = 22; //--> cyan
                    break;
                case DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS: //--> Beam associated with Eccentric Bracing
                    groupColor = 19; //--> azure
                    break;
                default:
                    break;
            }

            return groupColor;
        }

        /// <summary>
        /// Works on the selection strings passed in, not on the barRobotSelectionString field. The
        /// outer check shows the progress window only when at least one Inactive flag is set.
        /// Horizontal links have no flag and are never deactivated here.
        /// </summary>
        public void SetInactive(DM2008Steel.DM2008SteelElement.BarRobotSelectionString barRobotSelectionString)
        {
            var robotBarServer = this.robotApp.Project.Structure.Bars;

            if (this.InactiveDiagonalBracings || this.InactiveVBracings || this.InactiveXBracings || this.InactiveEBFDiagonal || this.InactiveEBFLinks)
            {

                // The progress window is shown once for all the SetInactive calls that follow.
                this.ThisExtension.System.SystemBase.Tools.Progress.Show(this.ThisExtension.GetWindowForParent());
                // Each branch runs only when its flag is true, so every SetInactive call passes
                // true. This method never reactivates bars.
                if (this.InactiveXBracings)
                {
                    // Set X-concentric Braces inactives
                    robotBarServer.SetInactive(barRobotSelectionString.XConcentricBracingsStr, this.InactiveXBracings);
                }

                if (this.InactiveVBracings)
                {
                    // Set V-concentric Braces inactives
                    robotBarServer.SetInactive(barRobotSelectionString.VConcentricBracingsStr, this.InactiveVBracings);
                }

                if (this.InactiveDiagonalBracings)
                {
                    // Set Diagonal-concentric Braces inactives
                    robotBarServer.SetInactive(barRobotSelectionString.DiagonalConcentricBracingStr, this.InactiveDiagonalBracings);
                }

                // Only VerticalLinksStr is deactivated for links. HorizontalLinksStr is not used
                // in this method.
                if (this.InactiveEBFLinks)
                {
                    // Set eccentric links inactives
                    robotBarServer.SetInactive(barRobotSelectionString.VerticalLinksStr, this.InactiveEBFLinks);
                }

                if (this.InactiveEBFDiagonal)
                {
                    // Set eccentric diagonal inactives
                    robotBarServer.SetInactive(barRobotSelectionString.EccentricBracingsDiagonalsStr, this.InactiveEBFDiagonal);
                }
            }
        }

        /// <summary>
        /// Stores the combined flag in AddGroup, then creates one group for each set flag in a
        /// fixed order. The order runs from MRF beams and columns, through concentric bracing
        /// members, to eccentric links, beams, columns and diagonals. Each call pairs a name field
        /// with its selection string and the element type that chooses the colour.
        /// </summary>
        public void AddGroups(DM2008Steel.DM2008SteelElement.BarRobotSelectionString barRobotSelectionString)
        {
            // For example, if only AddMRFColumnGroup is true, AddGroup becomes true and a single
            // group is created from NameMRFColumnGroup and MRFColumnsStr with colour 5.
            this.AddGroup = this.AddMRFPrimaryBeamGroup ||
                            this.AddMRFSecondaryBeamGroup ||
                            this.AddMRFColumnGroup ||
                            this.AddXConcentricGroup ||
                            this.AddDiagonalConcentricBracingGroup ||
                            this.AddVConcentricGroup ||
                            this.AddConcentricBracingBeamGroup ||
                            this.AddVConcentricBracingBeamGroup ||
                            this.AddConcentricBracingColumnGroup ||
                            this.AddHorizontalLinksGroup ||
                            this.AddVerticalLinksGroup ||
                            this.AddEccentricBeamsGroup ||
                            this.AddEccentricColumnsGroup ||
                            this.AddEccentricDiagonalsGroup;

            if (this.AddGroup)
            {
                if (this.AddMRFPrimaryBeamGroup)
                {
                    this.AddRobotGroup(this.robotApp, DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.MRF_PRIMARY_BEAM, this.NameMRFPrimaryBeamGroup, barRobotSelectionString.MRFPrimaryBeamsStr);
                }
                if (this.AddMRFSecondaryBeamGroup)
                {
                    this.AddRobotGroup(this.robotApp, DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.MRF_SECONDARY_BEAM, this.NameMRFSecondaryBeamGroup, barRobotSelectionString.MRFSecondaryBeamsStr);
                }
                if (this.AddMRFColumnGroup)
                {
                    this.AddRobotGroup(this.robotApp, DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN, this.NameMRFColumnGroup, barRobotSelectionString.MRFColumnsStr);
                }
                if (this.AddXConcentricGroup)
                {
                    this.AddRobotGroup(this.robotApp, DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.X_CONCENTRIC_BRACINGS, this.NameXConcentricGroup, barRobotSelectionString.XConcentricBracingsStr);
                }
                if (this.AddDiagonalConcentricBracingGroup)
                {
                    this.AddRobotGroup(this.robotApp, DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS, this.NameDiagonalConcentricGroup, barRobotSelectionString.DiagonalConcentricBracingStr);
                }
                if (this.AddVConcentricGroup)
                {
                    this.AddRobotGroup(this.robotApp, DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.V_CONCENTRIC_BRACINGS, this.NameVConcentricGroup, barRobotSelectionString.VConcentricBracingsStr);
                }
                if (this.AddConcentricBracingBeamGroup)
                {
                    this.AddRobotGroup(this.robotApp, DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS, this.NameConcentricBracingBeamGroup, barRobotSelectionString.ConcentricBracingBeamsStr);
                }
                if (this.AddVConcentricBracingBeamGroup)
                {
                    this.AddRobotGroup(this.robotApp, DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS, this.NameVConcentricBracingBeamGroup, barRobotSelectionString.VConcentricBracingBeamsStr);
                }
                if (this.AddConcentricBracingColumnGroup)
                {
                    this.AddRobotGroup(this.robotApp, DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS, this.NameConcentricBracingColumnGroup, barRobotSelectionString.ConcentricBracingColumnsStr);
                }
                if (this.AddHorizontalLinksGroup)
                {
                    this.AddRobotGroup(this.robotApp, DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS, this.NameHorizontalLinksGroup, barRobotSelectionString.HorizontalLinksStr);
                }
                if (this.AddVerticalLinksGroup)
                {
                    this.AddRobotGroup(this.robotApp, DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS, this.NameVerticalLinksGroup, barRobotSelectionString.VerticalLinksStr);
                }
                if (this.AddEccentricBeamsGroup)
                {
                    this.AddRobotGroup(this.robotApp, DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS, this.NameEccentricBracingsBeamsGroup, barRobotSelectionString.EccentricBracingsBeamsStr);
                }
                if (this.AddEccentricColumnsGroup)
                {
                    this.AddRobotGroup(this.robotApp, DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS, this.NameEccentricBracingsColumnsGroup, barRobotSelectionString.EccentricBracingsColumnsStr);
                }
                if (this.AddEccentricDiagonalsGroup)
                {
                    this.AddRobotGroup(this.robotApp, DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS, this.NameEccentricBracingsDiagonalsGroup, barRobotSelectionString.EccentricBracingsDiagonalsStr);
                }
            }
        }

        /// <summary>
        /// Creates one Robot bar group from a selection string, with a colour from
        /// ElementTypeToColorGroup. It uses the robotApp argument rather than the field, and
        /// AddGroups passes the field. The progress window is shown only on the paths that call
        /// Create.
        /// </summary>
        private void AddRobotGroup(RobotOM.RobotApplication robotApp, DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType elementType, string groupName, string barSelection)
        {
            var robotGroupServer = robotApp.Project.Structure.Groups;

            // With overwrite on, Create is called even if a group with this name already exists.
            if (this.OverwriteExistingGroup)
            {
                this.ThisExtension.System.SystemBase.Tools.Progress.Show(this.ThisExtension.GetWindowForParent());
                robotGroupServer.Create(RobotOM.IRobotObjectType.I_OT_BAR, groupName, barSelection, ElementTypeToColorGroup(elementType));
            }
            else
            {
                // Find returns a group number, and anything below 1 is treated as no match. For
                // example, 0 leads to Create, while 3 leaves the existing group untouched.
                int groupId = robotGroupServer.Find(RobotOM.IRobotObjectType.I_OT_BAR, groupName);
                if (groupId < 1)
                {
                    this.ThisExtension.System.SystemBase.Tools.Progress.Show(this.ThisExtension.GetWindowForParent());
                    robotGroupServer.Create(RobotOM.IRobotObjectType.I_OT_BAR, groupName, barSelection, ElementTypeToColorGroup(elementType));
                }
            }
        }

        /// <summary>
        /// The binary overloads read and write nothing. Only the stream-and-formatter pair below
        /// carries data.
        /// </summary>
        protected override bool OnSave(ref BinaryWriter Data)
		{
			return true;
		}

		protected override bool OnLoad(ref BinaryReader Data)
		{
			return true;
		}

		/// <summary>
		/// When the reference is null, nothing is written, yet OnLoad below always reads one object
		/// from the stream.
		/// </summary>
		protected override bool OnSave(ref Stream DataStream, ref System.Runtime.Serialization.IFormatter DataFormater)
		{
			if (DataSerializableRef != null)
			{
				DataFormater.Serialize(DataStream, this.DataSerializableRef);
			}

			return true;
		}

		protected override bool OnLoad(ref Stream DataStream, ref System.Runtime.Serialization.IFormatter DataFormater)
		{
			// Replaces the current reference with the deserialized object, which has DataRef null.
			// The cast throws if the stream holds a different type.
			this.DataSerializableRef = (DataSerializable)DataFormater.Deserialize(DataStream);
			return true;
		}
    }
}
