/*
 * Shows how many steel members of each frame and bracing type were counted, lets the user pick
 * which types get a named group and which are marked inactive, and keeps every choice in the
 * shared Data object reached through the host Extension. SetDialog is the entry point. The first
 * time it runs for a Data whose BarGroupsCountUpdated flag is false, UpdateStatistics counts the
 * members and fills the labels, then UpdateCheckboxState enables only the rows whose count is
 * above zero. SetDialog then copies the stored flags and names into the controls, and those
 * assignments raise the same CheckedChanged and TextChanged handlers the user triggers, which
 * write the values back into Data. Enabled changes cascade through EnabledChanged handlers: each
 * group checkbox turns its name box on or off, and each inactive box clears its Data flag when its
 * type has no members. Name boxes never store empty text, and their Leave handlers refill an empty
 * box from Data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DM2008SteelMembersDefinition.Resources.Dialogs
{
	/// <summary>
	/// Panel that shows the member count of each frame and bracing type, lets the user pick which
	/// types get a named group, and writes every choice straight into the shared Data object.
	/// Controls for a type with zero members are disabled.
	/// </summary>
	public class SubControlRobotGroup : REXExtensionControl 
	{

		/// <summary>
		/// InitializeComponent must run before the registrations below, because the edit boxes are
		/// null until it creates them.
		/// </summary>
		public SubControlRobotGroup(REX.Common.REXExtension Ext) : base(Ext)
		{
			// Besides creating the controls, InitializeComponent wires every CheckedChanged,
			// EnabledChanged, TextChanged and Leave handler. Those handlers are therefore already
			// live when SetDialog first assigns values, so its assignments write straight back
			// into Data.
			InitializeComponent();

			#region Designer

			// Each group-name box is registered under its own key with UT_NONE, since these boxes
			// hold plain text (CT_STRING), not a quantity with a unit.
			this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxGroupPrimaryMRFBeam, "GroupMRFPrimaryBeam", EUnitType.UT_NONE, 1);
			// Every registration passes the same trailing argument and UT_NONE. Only the key
			// string and the edit box differ from line to line.
			this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxGroupSecondaryMRFBeam, "GroupMRFSecondaryBeam", EUnitType.UT_NONE, 1);
			this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxGroupMRFColumns, "GroupMRFColumns", EUnitType.UT_NONE, 1);
			this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxGroupXConcentricBracings, "GroupXConcentricBracings", EUnitType.UT_NONE, 1);
			this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxGroupDiagonalConcentricBracings, "GroupDiagonalConcentricBracings", EUnitType.UT_NONE, 1);
			this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxGroupVConcentricBracings, "GroupVConcentricBracings", EUnitType.UT_NONE, 1);
			this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxGroupConcentricBracingsBeams, "GroupConcentricBracingsBeams", EUnitType.UT_NONE, 1);
			this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxGroupVConcentricBracingsBeams, "GroupVConcentricBracingsBeams", EUnitType.UT_NONE, 1);
			// Unlike the other thirteen keys, this key has no Group prefix. Any lookup by key must
			// use the string exactly as written here.
			this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxConcentricBracingsColumns, "ConcentricBracingsColumns", EUnitType.UT_NONE, 1);
			this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxGroupHorizontalLinks, "GroupHorizontalLinks", EUnitType.UT_NONE, 1);
			this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxGroupVerticalLinks, "GroupVerticalLinks", EUnitType.UT_NONE, 1);
			this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxGroupEccentricBracingsBeams, "GroupEccentricBracingsBeams", EUnitType.UT_NONE, 1);
			this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxGroupEccentricBracingsColumns, "GroupEccentricBracingsColumns", EUnitType.UT_NONE, 1);
			// Only the fourteen name boxes are registered with DFM. The checkboxes, count labels
			// and inactive boxes are not.
			this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxGroupEccentricBracingsDiagonals, "GroupEccentricBracingsDiagonals", EUnitType.UT_NONE, 1);

			#endregion
		}

		#region Designer



		/// <summary>
		/// Exposes the base ThisExtension as Extension, the type that owns the Data object every
		/// method and handler in this class reads and writes.
		/// </summary>
		internal Extension ThisMainExtension
		{
			// The cast throws InvalidCastException if the host extension is not an Extension.
			get { return (Extension)base.ThisExtension; }
		}

		/// <summary>
		/// Loads the panel from Data. Counting and the enable-state logic run only while
		/// BarGroupsCountUpdated is false, so later calls keep the earlier counts and enable
		/// states.
		/// </summary>
		public void SetDialog()
		{
			// Data is fetched once here and reused below. Each handler fetches it again through
			// the same cast, so every handler works on whichever Data the extension holds at the
			// moment it runs.
			Data data = ((Extension)this.ThisExtension).Data;
            // If the extension later holds a Data whose flag is false, the next call counts again
            // and recomputes every Enabled state from the new counts.
            if (!data.BarGroupsCountUpdated)
            {
				// UpdateStatistics must come first, because UpdateCheckboxState reads
				// barStatistics and that method fills it.
				UpdateStatistics();
				// UpdateCheckboxState rebuilds AddGroup from Data's fourteen Add flags before any
				// checkbox below is assigned. At that point the controls still hold their designer
				// defaults, so AddGroup depends only on what Data already stored.
				UpdateCheckboxState();
            }
			// These run after the enable states are set. Setting Checked fires the CheckedChanged
			// handlers, which write the same value back into Data and may set AddGroup to true.
			checkBoxMRFPrimaryBeams.Checked = data.AddMRFPrimaryBeamGroup;
			// CheckedChanged is raised only when the assigned value differs from the box's current
			// state. On a fresh panel every box starts unchecked, so only the flags that are true
			// trigger a write-back here.
			checkBoxMRFSecondaryBeams.Checked = data.AddMRFSecondaryBeamGroup;
			checkBoxMRFColumns.Checked = data.AddMRFColumnGroup;
			checkBoxXConcentricBracings.Checked = data.AddXConcentricGroup;
			checkBoxDiagonalConcentricBracings.Checked = data.AddDiagonalConcentricBracingGroup;
			checkBoxVConcentricBracings.Checked = data.AddVConcentricGroup;
			checkBoxConcentricBracingsBeams.Checked = data.AddConcentricBracingBeamGroup;
			checkBoxVConcentricBracingsBeams.Checked = data.AddVConcentricBracingBeamGroup;
			// A disabled checkbox still accepts a Checked assignment. A type with zero members
			// therefore shows its stored Add flag as-is, only greyed out.
			checkBoxConcentricBracingsColumns.Checked = data.AddConcentricBracingColumnGroup;
			checkBoxHorizontalLinks.Checked = data.AddHorizontalLinksGroup;
			checkBoxVerticalLinks.Checked = data.AddVerticalLinksGroup;
			checkBoxEccentricBracingsBeams.Checked = data.AddEccentricBeamsGroup;
			checkBoxEccentricBracingsColumns.Checked = data.AddEccentricColumnsGroup;
			checkBoxEccentricBracingsDiagonals.Checked = data.AddEccentricDiagonalsGroup;
			// Setting Text fires TextChanged. The handlers copy the text back only when the box is
			// enabled and the text is not empty, so an empty stored name is never written back.
			rexEditBoxGroupPrimaryMRFBeam.Text = data.NameMRFPrimaryBeamGroup;
			// For a type with no members the name box is disabled. Its TextChanged handler then
			// writes nothing, but the box still displays the name read from Data.
			rexEditBoxGroupSecondaryMRFBeam.Text = data.NameMRFSecondaryBeamGroup;
			rexEditBoxGroupMRFColumns.Text = data.NameMRFColumnGroup;
			rexEditBoxGroupXConcentricBracings.Text = data.NameXConcentricGroup;
			rexEditBoxGroupDiagonalConcentricBracings.Text = data.NameDiagonalConcentricGroup;
			rexEditBoxGroupVConcentricBracings.Text = data.NameVConcentricGroup;
			rexEditBoxGroupConcentricBracingsBeams.Text = data.NameConcentricBracingBeamGroup;
			rexEditBoxGroupVConcentricBracingsBeams.Text = data.NameVConcentricBracingBeamGroup;
			// This box's field name lacks the Group prefix that the other name boxes have. It is
			// paired with NameConcentricBracingColumnGroup.
			rexEditBoxConcentricBracingsColumns.Text = data.NameConcentricBracingColumnGroup;
			rexEditBoxGroupHorizontalLinks.Text = data.NameHorizontalLinksGroup;
            rexEditBoxGroupVerticalLinks.Text = data.NameVerticalLinksGroup;
            rexEditBoxGroupEccentricBracingsBeams.Text = data.NameEccentricBracingsBeamsGroup;
            rexEditBoxGroupEccentricBracingsColumns.Text = data.NameEccentricBracingsColumnsGroup;
            rexEditBoxGroupEccentricBracingsDiagonals.Text = data.NameEccentricBracingsDiagonalsGroup;
			// On the first call, UpdateCheckboxState has already cleared OverwriteExistingGroup
			// when every count is zero, so this line cannot check a disabled box.
			checkBoxOverwriteGroups.Checked = data.OverwriteExistingGroup;
            // On the first call, the EnabledChanged handlers have already cleared the inactive
            // flags for types with no members, so those boxes stay unchecked here.
            checkBoxInactiveXBracings.Checked = data.InactiveXBracings;
            // The inactive boxes that UpdateCheckboxState enabled keep the value Data holds. For
            // example, with 6 diagonal bracings and InactiveDiagonalBracings true, this box shows
            // checked.
            checkBoxInactiveDiagonalBracings.Checked = data.InactiveDiagonalBracings;
            checkBoxIncativeVBracings.Checked = data.InactiveVBracings;
			checkBoxInactiveEBFDiagonals.Checked = data.InactiveEBFDiagonal;
			// Within this class, the Enabled state of these five inactive boxes is set by
			// UpdateCheckboxState from the member counts. Whether the matching group checkbox is
			// checked has no effect on it.
			checkBoxInactiveVerticalLinks.Checked = data.InactiveEBFLinks;
		}

        /// <summary>
        /// Counts the members of each type and shows the raw counts in the labels. It runs only
        /// once per Data because of the BarGroupsCountUpdated guard.
        /// </summary>
        private void UpdateStatistics()
        {
			Data Data = ((Extension)this.ThisExtension).Data;
			// This guard repeats the one in SetDialog. A direct call after counting has already
			// run does nothing.
			if (!Data.BarGroupsCountUpdated)
			{
				// The progress window is shown over the parent window for the duration of
				// CountElementType and is hidden after the labels are filled.
				IREXProgress progress = Data.ThisExtension.System.SystemBase.Tools.Progress;
				progress.Show(Data.ThisExtension.GetWindowForParent());
				
				// The returned statistics object replaces barStatistics as a whole.
				// UpdateCheckboxState and the inactive EnabledChanged handlers later read every
				// count from it. If CountElementType throws, the flag below stays false, so the
				// next SetDialog counts again.
				Data.barStatistics = Data.steelElementList.CountElementType(progress);

				// Each label shows the count's plain ToString with no unit or formatting. For
				// example, 12 primary beams shows as 12 and an empty model shows 0.
				labelMRFPrimaryBeamCount.Text = Data.barStatistics.CountMRFPrimaryBeams.ToString();
				labelMRFSecondaryBeamCount.Text = Data.barStatistics.CountMRFSecondaryBeams.ToString();
				labelMRFColumnCount.Text = Data.barStatistics.CountMRFColumns.ToString();
				labelXConcentricBracingCount.Text = Data.barStatistics.CountXConcentricBracings.ToString();
				labelDiagonalConcentricBracingCount.Text = Data.barStatistics.CountDiagonalConcentricBracing.ToString();
				labelVBracingCount.Text = Data.barStatistics.CountVConcentricBracings.ToString();
				labelConcentricBracingBeamCount.Text = Data.barStatistics.CountConcentricBracingBeams.ToString();
				labelVConcentricBracingBeamCount.Text = Data.barStatistics.CountVConcentricBracingBeams.ToString();
				labelConcentricBracingColumnCount.Text = Data.barStatistics.CountConcentricBracingColumns.ToString();
				labelHorizontalLinksCount.Text = Data.barStatistics.CountHorizontalLinks.ToString();
				labelVerticalLinksCount.Text = Data.barStatistics.CountVerticalLinks.ToString();
                labelEccentricBracingBeamsCount.Text = Data.barStatistics.CountEccentricBracingsBeams.ToString();
                labelEccentricBracingColumnsCount.Text = Data.barStatistics.CountEccentricBracingsColumns.ToString();
                labelEccentricBracingDiagonalsCount.Text = Data.barStatistics.CountEccentricBracingsDiagonals.ToString();
				// Set only after every label is filled. Once it is true, both SetDialog and this
				// method skip the count.
				Data.BarGroupsCountUpdated = true;

				progress.Hide();
			}

		}

        /// <summary>
        /// Enables each type's checkbox, and its inactive-members box where one exists, only when
        /// the type has at least one member. Enabled changes cascade through the EnabledChanged
        /// handlers: each edit box follows its checkbox, and a disabled inactive box is unchecked
        /// and its Data flag cleared. Disabling a type checkbox does not change its Checked value
        /// or its Add flag.
        /// </summary>
        private void UpdateCheckboxState()
		{
			// UpdateCheckboxState is also reached from checkBoxAddGroups_CheckedChanged, so it can
			// run after SetDialog's first pass, when controls already hold values from Data.
			Data Data = ((Extension)this.ThisExtension).Data;
			// Becomes true as soon as any one type has members. For example, if every count is 0
			// except 3 vertical links, the overwrite box is still enabled.
			bool enableOverwrite = false;

			// Recomputed from all fourteen Add flags because the CheckedChanged handlers only ever
			// set AddGroup to true and never reset it.
			Data.AddGroup = Data.AddMRFPrimaryBeamGroup || Data.AddMRFSecondaryBeamGroup || Data.AddMRFColumnGroup || Data.AddXConcentricGroup || 
				Data.AddDiagonalConcentricBracingGroup || Data.AddVConcentricGroup || Data.AddConcentricBracingBeamGroup || Data.AddVConcentricBracingBeamGroup ||
				Data.AddConcentricBracingColumnGroup || Data.AddHorizontalLinksGroup || Data.AddVerticalLinksGroup || Data.AddEccentricBeamsGroup ||
				Data.AddEccentricColumnsGroup || Data.AddEccentricDiagonalsGroup;


			// Every block below follows one pattern. A count above zero enables the type's
			// checkbox and marks enableOverwrite, while zero disables it. The checkbox's
			// EnabledChanged handler then enables or disables the matching name box.
			if (Data.barStatistics.CountMRFPrimaryBeams > 0)
			{
				checkBoxMRFPrimaryBeams.Enabled = true;
				enableOverwrite = true;
			}
			else
			{
				// EnabledChanged is raised only when the effective Enabled state actually flips.
				// On a repeat call, only rows whose state changes re-run their handlers.
				checkBoxMRFPrimaryBeams.Enabled = false;
			}


			if (Data.barStatistics.CountMRFSecondaryBeams > 0)
			{
				checkBoxMRFSecondaryBeams.Enabled = true;
				enableOverwrite = true;
			}
			else
			{
				checkBoxMRFSecondaryBeams.Enabled = false;
			}

			// For example, with CountMRFPrimaryBeams 0 and CountMRFColumns 5, the primary-beam row
			// and its name box turn grey, while the column row stays editable and enableOverwrite
			// becomes true.
			if (Data.barStatistics.CountMRFColumns > 0)
			{
				checkBoxMRFColumns.Enabled = true;
				enableOverwrite = true;
			}
			else
			{
				checkBoxMRFColumns.Enabled = false;
			}

			// X, diagonal and V concentric bracings, vertical links and eccentric diagonals each
			// also have an inactive-members box. The other types have none.
			if (Data.barStatistics.CountXConcentricBracings > 0)
			{
				checkBoxXConcentricBracings.Enabled = true;
				// When this box is enabled, its EnabledChanged handler sees a nonzero X count and
				// leaves InactiveXBracings as it was.
				checkBoxInactiveXBracings.Enabled = true;
				enableOverwrite = true;
			}
			else
			{
				checkBoxXConcentricBracings.Enabled = false;
				// Disabling fires checkBoxInactiveXBracings_EnabledChanged. With a count of zero,
				// that handler clears InactiveXBracings and unchecks the box before SetDialog
				// reads the flag.
				checkBoxInactiveXBracings.Enabled = false;
			}

			if (Data.barStatistics.CountDiagonalConcentricBracing > 0)
			{
				checkBoxDiagonalConcentricBracings.Enabled = true;
				enableOverwrite = true;
				// The order of the three statements does not matter. Each Enabled assignment
				// raises only its own control's handler, and none of those handlers reads another.
				checkBoxInactiveDiagonalBracings.Enabled = true;
			}
			else
			{
				checkBoxDiagonalConcentricBracings.Enabled = false;
				checkBoxInactiveDiagonalBracings.Enabled = false;
			}

			if (Data.barStatistics.CountVConcentricBracings > 0)
			{
				checkBoxVConcentricBracings.Enabled = true;
				enableOverwrite = true;
				// The field name is spelled checkBoxIncativeVBracings. Its handlers and the
				// SetDialog assignment use that same spelling.
				checkBoxIncativeVBracings.Enabled = true;
			}
			else
			{
				checkBoxVConcentricBracings.Enabled = false;
				checkBoxIncativeVBracings.Enabled = false;
			}

			if (Data.barStatistics.CountConcentricBracingBeams > 0)
			{
				checkBoxConcentricBracingsBeams.Enabled = true;
				enableOverwrite = true;
			}
			else
			{
				checkBoxConcentricBracingsBeams.Enabled = false;
			}

			// V concentric bracing beams have their own count, separate from
			// CountConcentricBracingBeams above. Either one can enable its row while the other
			// stays disabled.
			if (Data.barStatistics.CountVConcentricBracingBeams > 0)
			{
				checkBoxVConcentricBracingsBeams.Enabled = true;
				enableOverwrite = true;
			}
			else
			{
				checkBoxVConcentricBracingsBeams.Enabled = false;
			}

			if (Data.barStatistics.CountConcentricBracingColumns > 0)
			{
				checkBoxConcentricBracingsColumns.Enabled = true;
				enableOverwrite = true;
			}
			else
			{
				checkBoxConcentricBracingsColumns.Enabled = false;
			}

			if (Data.barStatistics.CountHorizontalLinks > 0)
			{
				checkBoxHorizontalLinks.Enabled = true;
				enableOverwrite = true;
			}
			else
			{
				checkBoxHorizontalLinks.Enabled = false;
			}

            if (Data.barStatistics.CountVerticalLinks > 0)
            {
                checkBoxVerticalLinks.Enabled = true;
                enableOverwrite = true;
				// The inactive box enabled with the vertical-links row stores its state in
				// InactiveEBFLinks, not in a flag named after vertical links.
				checkBoxInactiveVerticalLinks.Enabled = true;
            }
            else
            {
                checkBoxVerticalLinks.Enabled = false;
				checkBoxInactiveVerticalLinks.Enabled = false;
            }

            if (Data.barStatistics.CountEccentricBracingsBeams > 0)
            {
                checkBoxEccentricBracingsBeams.Enabled = true;
                enableOverwrite = true;
            }
            else
            {
                checkBoxEccentricBracingsBeams.Enabled = false;
            }

            if (Data.barStatistics.CountEccentricBracingsColumns > 0)
            {
                checkBoxEccentricBracingsColumns.Enabled = true;
                enableOverwrite = true;
            }
            else
            {
                checkBoxEccentricBracingsColumns.Enabled = false;
            }

            if (Data.barStatistics.CountEccentricBracingsDiagonals > 0)
            {
                checkBoxEccentricBracingsDiagonals.Enabled = true;
                checkBoxInactiveEBFDiagonals.Enabled = true;
                enableOverwrite = true;
            }
            else
            {
				// Here the inactive box is disabled before the type box. The two handlers are
				// independent, so the reversed order has no effect.
				checkBoxInactiveEBFDiagonals.Enabled = false;
                checkBoxEccentricBracingsDiagonals.Enabled = false;
            }

            if (enableOverwrite)
			{
				// Enabling the box does not check it. Its Checked value comes from
				// OverwriteExistingGroup, which SetDialog assigns later.
				checkBoxOverwriteGroups.Enabled = true;
			}
			else
			{
				// With every count at zero the box is disabled and also unchecked. Unchecking
				// fires its handler, which sets OverwriteExistingGroup to false.
				checkBoxOverwriteGroups.Enabled = false;
				checkBoxOverwriteGroups.Checked = false;
			}

		}
		#region Events

		/// <summary>
		/// The edit box follows the checkbox's Enabled state, not its Checked state. A name can
		/// therefore be edited for any type that has members, even when its group is not selected.
		/// </summary>
		private void checkBoxMRFPrimaryBeams_EnabledChanged(object sender, EventArgs e)
		{
			// Enabled reads the effective state, which is also false while any parent container is
			// disabled. Disabling an ancestor therefore turns the name box off as well, and
			// re-enabling it turns the box back on.
			if (checkBoxMRFPrimaryBeams.Enabled)
			{
				rexEditBoxGroupPrimaryMRFBeam.Enabled = true;
			}
			else
			{
				rexEditBoxGroupPrimaryMRFBeam.Enabled = false;
			}
		}

		private void checkBoxMRFColumns_EnabledChanged(object sender, EventArgs e)
		{
			// Same mirroring as for the primary beams, applied to the MRF column row and its name
			// box.
			if (checkBoxMRFColumns.Enabled)
			{
				rexEditBoxGroupMRFColumns.Enabled = true;
			}
			else
			{
				rexEditBoxGroupMRFColumns.Enabled = false;
			}
		}

		private void checkBoxXConcentricBracings_EnabledChanged(object sender, EventArgs e)
		{
			if (checkBoxXConcentricBracings.Enabled)
			{
				rexEditBoxGroupXConcentricBracings.Enabled = true;
			}
			else
			{
				rexEditBoxGroupXConcentricBracings.Enabled = false;
			}
		}

		private void checkBoxVConcentricBracings_EnabledChanged(object sender, EventArgs e)
		{
			if (checkBoxVConcentricBracings.Enabled)
			{
				rexEditBoxGroupVConcentricBracings.Enabled = true;
			}
			else
			{
				rexEditBoxGroupVConcentricBracings.Enabled = false;
			}
		}

		private void checkBoxConcentricBracingsBeams_EnabledChanged(object sender, EventArgs e)
		{
			if (checkBoxConcentricBracingsBeams.Enabled)
			{
				rexEditBoxGroupConcentricBracingsBeams.Enabled = true;
			}
			else
			{
				rexEditBoxGroupConcentricBracingsBeams.Enabled = false;
			}
		}

		private void checkBoxConcentricBracingsColumns_EnabledChanged(object sender, EventArgs e)
		{
			if (checkBoxConcentricBracingsColumns.Enabled)
			{
				rexEditBoxConcentricBracingsColumns.Enabled = true;
			}
			else
			{
				rexEditBoxConcentricBracingsColumns.Enabled = false;
			}
		}

		/// <summary>
		/// Handles the eccentric bracing beams checkbox only.
		/// </summary>
		private void checkBoxEccentricBracingsMembers_EnabledChanged(object sender, EventArgs e)
		{
			// The eccentric column and diagonal rows have their own handlers further down.
			if (checkBoxEccentricBracingsBeams.Enabled)
			{
				rexEditBoxGroupEccentricBracingsBeams.Enabled = true;
			}
			else
			{
				rexEditBoxGroupEccentricBracingsBeams.Enabled = false;
			}
		}

		/// <summary>
		/// Wired to the primary-beam box. Empty text is never stored, so clearing the box keeps the
		/// previous name in Data. This handler also runs while SetDialog fills the box.
		/// </summary>
		private void rexEditBoxGroupMRFBeam_TextChanged(object sender, EventArgs e)
		{
			// Each keystroke writes through at once, so Data holds the last non-empty text. For
			// example, typing "B", then "Be", then deleting both characters leaves "B" stored.
			if (rexEditBoxGroupPrimaryMRFBeam.Enabled && rexEditBoxGroupPrimaryMRFBeam.Text != "")
			{
				((Extension)this.ThisExtension).Data.NameMRFPrimaryBeamGroup = rexEditBoxGroupPrimaryMRFBeam.Text;
			}
		}

		private void rexEditBoxGroupMRFColumns_TextChanged(object sender, EventArgs e)
		{
			// While the box is disabled nothing is written. A Text assignment to a disabled box,
			// as SetDialog makes for a type with no members, leaves Data unchanged.
			if (rexEditBoxGroupMRFColumns.Enabled && rexEditBoxGroupMRFColumns.Text != "")
			{
				((Extension)this.ThisExtension).Data.NameMRFColumnGroup = rexEditBoxGroupMRFColumns.Text;
			}
		}

		private void rexEditBoxGroupXConcentricBracings_TextChanged(object sender, EventArgs e)
		{
			// The X bracing name is stored in NameXConcentricGroup. The same enabled and non-empty
			// test applies as for the MRF boxes.
			if (rexEditBoxGroupXConcentricBracings.Enabled && rexEditBoxGroupXConcentricBracings.Text != "")
			{
				((Extension)this.ThisExtension).Data.NameXConcentricGroup = rexEditBoxGroupXConcentricBracings.Text;
			}
		}

		private void rexEditBoxGroupVConcentricBracings_TextChanged(object sender, EventArgs e)
		{
			if (rexEditBoxGroupVConcentricBracings.Enabled && rexEditBoxGroupVConcentricBracings.Text != "")
			{
				((Extension)this.ThisExtension).Data.NameVConcentricGroup = rexEditBoxGroupVConcentricBracings.Text;
			}
		}

		private void rexEditBoxGroupConcentricBracingsBeams_TextChanged(object sender, EventArgs e)
		{
			if (rexEditBoxGroupConcentricBracingsBeams.Enabled && rexEditBoxGroupConcentricBracingsBeams.Text != "")
			{
				((Extension)this.ThisExtension).Data.NameConcentricBracingBeamGroup = rexEditBoxGroupConcentricBracingsBeams.Text;
			}
		}

		private void rexEditBoxConcentricBracingsColumns_TextChanged(object sender, EventArgs e)
		{
			if (rexEditBoxConcentricBracingsColumns.Enabled && rexEditBoxConcentricBracingsColumns.Text != "")
			{
				((Extension)this.ThisExtension).Data.NameConcentricBracingColumnGroup = rexEditBoxConcentricBracingsColumns.Text;
			}
		}

		/// <summary>
		/// Wired to the horizontal-links box.
		/// </summary>
		private void rexEditBoxGroupLinks_TextChanged(object sender, EventArgs e)
		{
			// The horizontal-links name is stored in NameHorizontalLinksGroup. The vertical-links
			// box has its own handler further down.
			if (rexEditBoxGroupHorizontalLinks.Enabled && rexEditBoxGroupHorizontalLinks.Text != "")
			{
				((Extension)this.ThisExtension).Data.NameHorizontalLinksGroup = rexEditBoxGroupHorizontalLinks.Text;
			}
		}

		/// <summary>
		/// Wired to the eccentric bracing beams box.
		/// </summary>
		private void rexEditBoxGroupEccentricBracingsMembers_TextChanged(object sender, EventArgs e)
		{
			if (rexEditBoxGroupEccentricBracingsBeams.Enabled && rexEditBoxGroupEccentricBracingsBeams.Text != "")
			{
				((Extension)this.ThisExtension).Data.NameEccentricBracingsBeamsGroup = rexEditBoxGroupEccentricBracingsBeams.Text;
			}
		}

		/// <summary>
		/// When focus leaves an empty or disabled box, the box is refilled from Data. For example,
		/// with a stored name "A", if the user clears the box and tabs away, Data keeps "A" and the
		/// box shows "A" again.
		/// </summary>
		private void rexEditBoxGroupPrimaryMRFBeam_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			// A disabled control cannot take focus. A box reaches the else branch either with
			// empty text or because it was disabled while it still had focus, and in both cases it
			// shows Data's name again.
			if (rexEditBoxGroupPrimaryMRFBeam.Enabled && rexEditBoxGroupPrimaryMRFBeam.Text != "")
			{
				data.NameMRFPrimaryBeamGroup = rexEditBoxGroupPrimaryMRFBeam.Text;
			}
			else
			{
				// Assigning Text raises TextChanged again. With the box enabled and a non-empty
				// stored name, that handler writes the same value back into Data.
				rexEditBoxGroupPrimaryMRFBeam.Text = data.NameMRFPrimaryBeamGroup;
			}

		}

		private void rexEditBoxGroupMRFColumns_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			// Same write-or-restore rule, for the MRF column name. An empty box takes back
			// NameMRFColumnGroup.
			if (rexEditBoxGroupMRFColumns.Enabled && rexEditBoxGroupMRFColumns.Text != "")
			{
				data.NameMRFColumnGroup = rexEditBoxGroupMRFColumns.Text;
			}
			else
			{
				rexEditBoxGroupMRFColumns.Text = data.NameMRFColumnGroup;
			}
		}

		private void rexEditBoxGroupXConcentricBracings_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			if (rexEditBoxGroupXConcentricBracings.Enabled && rexEditBoxGroupXConcentricBracings.Text != "")
			{
				data.NameXConcentricGroup = rexEditBoxGroupXConcentricBracings.Text;
			}
			else
			{
				rexEditBoxGroupXConcentricBracings.Text = data.NameXConcentricGroup;
			}
		}

		private void rexEditBoxGroupVConcentricBracings_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			if (rexEditBoxGroupVConcentricBracings.Enabled && rexEditBoxGroupVConcentricBracings.Text != "")
			{
				data.NameVConcentricGroup = rexEditBoxGroupVConcentricBracings.Text;
			}
			else
			{
				rexEditBoxGroupVConcentricBracings.Text = data.NameVConcentricGroup;
			}
		}

		private void rexEditBoxGroupConcentricBracingsBeams_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			if (rexEditBoxGroupConcentricBracingsBeams.Enabled && rexEditBoxGroupConcentricBracingsBeams.Text != "")
			{
				data.NameConcentricBracingBeamGroup = rexEditBoxGroupConcentricBracingsBeams.Text;
			}
			else
			{
				rexEditBoxGroupConcentricBracingsBeams.Text = data.NameConcentricBracingBeamGroup;
			}
		}

		private void rexEditBoxConcentricBracingsColumns_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			// Same rule for the concentric bracing column box, which is paired with
			// NameConcentricBracingColumnGroup.
			if (rexEditBoxConcentricBracingsColumns.Enabled && rexEditBoxConcentricBracingsColumns.Text != "")
			{
				data.NameConcentricBracingColumnGroup = rexEditBoxConcentricBracingsColumns.Text;
			}
			else
			{
				rexEditBoxConcentricBracingsColumns.Text = data.NameConcentricBracingColumnGroup;
			}
		}

		private void rexEditBoxGroupHorizontalLinks_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			if (rexEditBoxGroupHorizontalLinks.Enabled && rexEditBoxGroupHorizontalLinks.Text != "")
			{
				data.NameHorizontalLinksGroup = rexEditBoxGroupHorizontalLinks.Text;
			}
			else
			{
				rexEditBoxGroupHorizontalLinks.Text = data.NameHorizontalLinksGroup;
			}
		}

		private void rexEditBoxGroupEccentricBracingsMembers_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			if (rexEditBoxGroupEccentricBracingsBeams.Enabled && rexEditBoxGroupEccentricBracingsBeams.Text != "")
			{
				data.NameEccentricBracingsBeamsGroup = rexEditBoxGroupEccentricBracingsBeams.Text;
			}
			else
			{
				rexEditBoxGroupEccentricBracingsBeams.Text = data.NameEccentricBracingsBeamsGroup;
			}
		}

		/// <summary>
		/// Wired to the primary-beam checkbox. Checking sets AddGroup to true; unchecking leaves
		/// AddGroup as it is until UpdateCheckboxState recomputes it.
		/// </summary>
		private void checkBoxMRFBeams_CheckedChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			// The Add flag is written on both check and uncheck, so after any change Data matches
			// the box.
			data.AddMRFPrimaryBeamGroup = checkBoxMRFPrimaryBeams.Checked;
			// For example, checking and then unchecking primary beams leaves AddGroup true until
			// UpdateCheckboxState ORs the fourteen flags again.
			if (data.AddMRFPrimaryBeamGroup) { data.AddGroup = true; }
		}

		private void checkBoxMRFColumns_CheckedChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			data.AddMRFColumnGroup = checkBoxMRFColumns.Checked;
			if (data.AddMRFColumnGroup) { data.AddGroup = true; }
		}

		private void checkBoxXConcentricBracings_CheckedChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			data.AddXConcentricGroup = checkBoxXConcentricBracings.Checked;
			if (data.AddXConcentricGroup) { data.AddGroup = true; }
		}

		private void checkBoxVConcentricBracings_CheckedChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			data.AddVConcentricGroup = checkBoxVConcentricBracings.Checked;
			if (data.AddVConcentricGroup) { data.AddGroup = true; }
		}

		private void checkBoxConcentricBracingsBeams_CheckedChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			data.AddConcentricBracingBeamGroup = checkBoxConcentricBracingsBeams.Checked;
			if (data.AddConcentricBracingBeamGroup) { data.AddGroup = true; }
		}

		private void checkBoxConcentricBracingsColumns_CheckedChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			data.AddConcentricBracingColumnGroup = checkBoxConcentricBracingsColumns.Checked;
			if (data.AddConcentricBracingColumnGroup) { data.AddGroup = true; }
		}

		/// <summary>
		/// Wired to the horizontal-links checkbox.
		/// </summary>
		private void checkBoxLinks_CheckedChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			// Writes the horizontal-links choice into AddHorizontalLinksGroup. Vertical links use
			// checkBoxVerticalLinks_CheckedChanged.
			data.AddHorizontalLinksGroup = checkBoxHorizontalLinks.Checked;
			if (data.AddHorizontalLinksGroup) { data.AddGroup = true; }
		}

		private void checkBoxMRFSecondaryBeams_CheckedChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			data.AddMRFSecondaryBeamGroup= checkBoxMRFSecondaryBeams.Checked;
			if (data.AddMRFSecondaryBeamGroup) { data.AddGroup = true; }

		}

		private void checkBoxDiagonalConcentricBracings_CheckedChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			data.AddDiagonalConcentricBracingGroup= checkBoxDiagonalConcentricBracings.Checked;
			if (data.AddDiagonalConcentricBracingGroup) { data.AddGroup = true; }
		}

		private void checkBoxVConcentricBracingsBeams_CheckedChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			data.AddVConcentricBracingBeamGroup = checkBoxVConcentricBracingsBeams.Checked;
			if (data.AddVConcentricBracingBeamGroup) { data.AddGroup = true; }
		}

		private void checkBoxVerticalLinks_CheckedChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			// Like every type handler, this one can only raise AddGroup, never lower it.
			data.AddVerticalLinksGroup= checkBoxVerticalLinks.Checked;
			if (data.AddVerticalLinksGroup) { data.AddGroup = true; }
		}

		private void checkBoxEccentricBracingsColumns_CheckedChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			data.AddEccentricColumnsGroup= checkBoxEccentricBracingsColumns.Checked;
			if (data.AddEccentricColumnsGroup) { data.AddGroup = true; }
		}

		private void checkBoxEccentricBracingsDiagonals_CheckedChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			data.AddEccentricDiagonalsGroup= checkBoxEccentricBracingsDiagonals.Checked;
			if (data.AddEccentricDiagonalsGroup) { data.AddGroup = true; }
		}

		private void rexEditBoxGroupSecondaryMRFBeam_TextChanged(object sender, EventArgs e)
		{
			if (rexEditBoxGroupSecondaryMRFBeam.Enabled && rexEditBoxGroupSecondaryMRFBeam.Text != "")
			{
				((Extension)this.ThisExtension).Data.NameMRFSecondaryBeamGroup = rexEditBoxGroupSecondaryMRFBeam.Text;
			}
		}

		private void rexEditBoxGroupDiagonalConcentricBracings_TextChanged(object sender, EventArgs e)
		{
			if (rexEditBoxGroupDiagonalConcentricBracings.Enabled && rexEditBoxGroupDiagonalConcentricBracings.Text != "")
			{
				((Extension)this.ThisExtension).Data.NameDiagonalConcentricGroup = rexEditBoxGroupDiagonalConcentricBracings.Text;
			}
		}

		private void rexEditBoxGroupVConcentricBracingsBeams_TextChanged(object sender, EventArgs e)
		{
			if (rexEditBoxGroupVConcentricBracingsBeams.Enabled && rexEditBoxGroupVConcentricBracingsBeams.Text != "")
			{
				((Extension)this.ThisExtension).Data.NameVConcentricBracingBeamGroup = rexEditBoxGroupVConcentricBracingsBeams.Text;
			}
		}

		private void rexEditBoxGroupVerticalLinks_TextChanged(object sender, EventArgs e)
		{
			if (rexEditBoxGroupVerticalLinks.Enabled && rexEditBoxGroupVerticalLinks.Text != "")
			{
				((Extension)this.ThisExtension).Data.NameVerticalLinksGroup = rexEditBoxGroupVerticalLinks.Text;
			}
		}

		private void rexEditBoxGroupEccentricBracingsColumns_TextChanged(object sender, EventArgs e)
		{
			if (rexEditBoxGroupEccentricBracingsColumns.Enabled && rexEditBoxGroupEccentricBracingsColumns.Text != "")
			{
				((Extension)this.ThisExtension).Data.NameEccentricBracingsColumnsGroup = rexEditBoxGroupEccentricBracingsColumns.Text;
			}
		}

		private void rexEditBoxGroupEccentricBracingsDiagonals_TextChanged(object sender, EventArgs e)
		{
			if (rexEditBoxGroupEccentricBracingsDiagonals.Enabled && rexEditBoxGroupEccentricBracingsDiagonals.Text != "")
			{
				((Extension)this.ThisExtension).Data.NameEccentricBracingsDiagonalsGroup = rexEditBoxGroupEccentricBracingsDiagonals.Text;
			}
		}

		private void rexEditBoxGroupSecondaryMRFBeam_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			if (rexEditBoxGroupSecondaryMRFBeam.Enabled && rexEditBoxGroupSecondaryMRFBeam.Text != "")
			{
				data.NameMRFSecondaryBeamGroup = rexEditBoxGroupSecondaryMRFBeam.Text;
			}
			else
			{
				rexEditBoxGroupSecondaryMRFBeam.Text = data.NameMRFSecondaryBeamGroup;
			}

		}

		private void rexEditBoxGroupDiagonalConcentricBracings_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			if (rexEditBoxGroupDiagonalConcentricBracings.Enabled && rexEditBoxGroupDiagonalConcentricBracings.Text != "")
			{
				data.NameDiagonalConcentricGroup = rexEditBoxGroupDiagonalConcentricBracings.Text;
			}
			else
			{
				rexEditBoxGroupDiagonalConcentricBracings.Text = data.NameDiagonalConcentricGroup;
			}

		}

		private void rexEditBoxGroupVConcentricBracingsBeams_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			if (rexEditBoxGroupVConcentricBracingsBeams.Enabled && rexEditBoxGroupVConcentricBracingsBeams.Text != "")
			{
				data.NameVConcentricBracingBeamGroup = rexEditBoxGroupVConcentricBracingsBeams.Text;
			}
			else
			{
				rexEditBoxGroupVConcentricBracingsBeams.Text = data.NameVConcentricBracingBeamGroup;
			}
		}

		private void rexEditBoxGroupVerticalLinks_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			if (rexEditBoxGroupVerticalLinks.Enabled && rexEditBoxGroupVerticalLinks.Text != "")
			{
				data.NameVerticalLinksGroup = rexEditBoxGroupVerticalLinks.Text;
			}
			else
			{
				rexEditBoxGroupVerticalLinks.Text = data.NameVerticalLinksGroup;
			}
		}

		private void rexEditBoxGroupEccentricBracingsColumns_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			if (rexEditBoxGroupEccentricBracingsColumns.Enabled && rexEditBoxGroupEccentricBracingsColumns.Text != "")
			{
				data.NameEccentricBracingsColumnsGroup = rexEditBoxGroupEccentricBracingsColumns.Text;
			}
			else
			{
				rexEditBoxGroupEccentricBracingsColumns.Text = data.NameEccentricBracingsColumnsGroup;
			}
		}

		private void rexEditBoxGroupEccentricBracingsDiagonals_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			if (rexEditBoxGroupEccentricBracingsDiagonals.Enabled && rexEditBoxGroupEccentricBracingsDiagonals.Text != "")
			{
				data.NameEccentricBracingsDiagonalsGroup = rexEditBoxGroupEccentricBracingsDiagonals.Text;
			}
			else
			{
				rexEditBoxGroupEccentricBracingsDiagonals.Text = data.NameEccentricBracingsDiagonalsGroup;
			}
		}

		private void checkBoxMRFSecondaryBeams_EnabledChanged(object sender, EventArgs e)
		{
			if (checkBoxMRFSecondaryBeams.Enabled)
			{
				rexEditBoxGroupSecondaryMRFBeam.Enabled = true;
			}
			else
			{
				rexEditBoxGroupSecondaryMRFBeam.Enabled = false;
			}
		}

		private void checkBoxDiagonalConcentricBracings_EnabledChanged(object sender, EventArgs e)
		{
			if (checkBoxDiagonalConcentricBracings.Enabled)
			{
				rexEditBoxGroupDiagonalConcentricBracings.Enabled = true;
			}
			else
			{
				rexEditBoxGroupDiagonalConcentricBracings.Enabled = false;
			}
		}

		private void checkBoxVConcentricBracingsBeams_EnabledChanged(object sender, EventArgs e)
		{
			if (checkBoxVConcentricBracingsBeams.Enabled)
			{
				rexEditBoxGroupVConcentricBracingsBeams.Enabled = true;
			}
			else
			{
				rexEditBoxGroupVConcentricBracingsBeams.Enabled = false;
			}
		}

		private void checkBoxVerticalLinks_EnabledChanged(object sender, EventArgs e)
		{
			if (checkBoxVerticalLinks.Enabled)
			{
				rexEditBoxGroupVerticalLinks.Enabled = true;
			}
			else
			{
				rexEditBoxGroupVerticalLinks.Enabled = false;
			}
		}

		private void checkBoxEccentricBracingsColumns_EnabledChanged(object sender, EventArgs e)
		{
			if (checkBoxEccentricBracingsColumns.Enabled)
			{
				rexEditBoxGroupEccentricBracingsColumns.Enabled = true;
			}
			else
			{
				rexEditBoxGroupEccentricBracingsColumns.Enabled = false;
			}
		}

		private void checkBoxEccentricBracingsDiagonals_EnabledChanged(object sender, EventArgs e)
		{
			if (checkBoxEccentricBracingsDiagonals.Enabled)
			{
				rexEditBoxGroupEccentricBracingsDiagonals.Enabled = true;
			}
			else
			{
				rexEditBoxGroupEccentricBracingsDiagonals.Enabled = false;
			}
		}

		private void checkBoxHorizontalLinks_EnabledChanged(object sender, EventArgs e)
		{
			if (checkBoxHorizontalLinks.Enabled)
			{
				rexEditBoxGroupHorizontalLinks.Enabled = true;
			}
			else
			{
				rexEditBoxGroupHorizontalLinks.Enabled = false;
			}
		}

		/// <summary>
		/// When AddGroup is false, every type checkbox is unchecked before it is disabled.
		/// Unchecking first lets each CheckedChanged handler clear its Add flag in Data. The
		/// inactive-member boxes are not touched here.
		/// </summary>
		private void checkBoxAddGroups_CheckedChanged(object sender, EventArgs e)
		{
			// The branch depends on Data.AddGroup, not on the sender's Checked state. The outcome
			// therefore follows whatever the type handlers or UpdateCheckboxState last stored
			// there.
			if (!((Extension)this.ThisExtension).Data.AddGroup)
			{
				// Only boxes that are currently checked raise CheckedChanged here. Each of them
				// writes false into its Add flag. AddGroup stays false, because a handler sets it
				// only when its flag is true.
				checkBoxMRFPrimaryBeams.Checked = false;
				checkBoxMRFSecondaryBeams.Checked = false;
                checkBoxMRFColumns.Checked = false;
                checkBoxXConcentricBracings.Checked = false;
                checkBoxDiagonalConcentricBracings.Checked = false;
                checkBoxVConcentricBracings.Checked = false;
                checkBoxConcentricBracingsBeams.Checked = false;
                checkBoxVConcentricBracingsBeams.Checked = false;
                checkBoxConcentricBracingsColumns.Checked = false;
                checkBoxHorizontalLinks.Checked = false;
                checkBoxVerticalLinks.Checked = false;
                checkBoxEccentricBracingsBeams.Checked = false;
                checkBoxEccentricBracingsColumns.Checked = false;
                checkBoxEccentricBracingsDiagonals.Checked = false;

                // Disabling each type box fires its EnabledChanged handler, which disables the
                // matching name box. Their names in Data are left as they were.
                checkBoxMRFPrimaryBeams.Enabled = false;
                checkBoxMRFSecondaryBeams.Enabled = false;
                checkBoxMRFColumns.Enabled = false;
                checkBoxXConcentricBracings.Enabled = false;
                checkBoxDiagonalConcentricBracings.Enabled = false;
                checkBoxVConcentricBracings.Enabled = false;
                checkBoxConcentricBracingsBeams.Enabled = false;
                checkBoxVConcentricBracingsBeams.Enabled = false;
                checkBoxConcentricBracingsColumns.Enabled = false;
                checkBoxHorizontalLinks.Enabled = false;
                checkBoxVerticalLinks.Enabled = false;
                checkBoxEccentricBracingsBeams.Enabled = false;
                checkBoxEccentricBracingsColumns.Enabled = false;
                checkBoxEccentricBracingsDiagonals.Enabled = false;

                // Only Enabled is cleared here. The overwrite box keeps its Checked value, and
                // OverwriteExistingGroup is not changed.
                checkBoxOverwriteGroups.Enabled = false;
			}
			else
			{
                // Re-enables only the types that have members, then enables the overwrite box
                // regardless of the counts UpdateCheckboxState just checked.
                UpdateCheckboxState();
                checkBoxOverwriteGroups.Enabled = true;
            }
		}

		private void checkBoxOverwriteGroups_CheckedChanged(object sender, EventArgs e)
		{
			((Extension)this.ThisExtension).Data.OverwriteExistingGroup = checkBoxOverwriteGroups.Checked;
		}

		private void checkBoxEccentricBracingsBeams_CheckedChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			// The eccentric bracing beams checkbox follows the same pattern as the other type
			// handlers.
			data.AddEccentricBeamsGroup = checkBoxEccentricBracingsBeams.Checked;
			if (data.AddEccentricBeamsGroup) { data.AddGroup = true; }
		}

		private void checkBoxInactiveXBracings_CheckedChanged(object sender, EventArgs e)
		{
			((Extension)this.ThisExtension).Data.InactiveXBracings = checkBoxInactiveXBracings.Checked;
		}

        /// <summary>
        /// Wired to checkBoxInactiveDiagonalBracings.
        /// </summary>
        private void checkBoxIncativeDiagonalBracings_CheckedChanged(object sender, EventArgs e)
        {
            ((Extension)this.ThisExtension).Data.InactiveDiagonalBracings = checkBoxInactiveDiagonalBracings.Checked;
        }

        private void checkBoxIncativeVBracings_CheckedChanged(object sender, EventArgs e)
        {
            ((Extension)this.ThisExtension).Data.InactiveVBracings = checkBoxIncativeVBracings.Checked;
        }

        /// <summary>
        /// A type with no members cannot keep an inactive mark. When the box's enabled state
        /// changes and the type has no members, the Data flag is cleared and the box unchecked,
        /// which fires CheckedChanged and writes false a second time. A type with members keeps
        /// its mark while its box is disabled (a modal dialog disables the window's controls).
        /// </summary>
        private void checkBoxInactiveXBracings_EnabledChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)this.ThisExtension).Data;
			// The test reads the stored count, not the new Enabled value. Both disabling and
			// re-enabling a box whose type has zero members clear the flag.
			if (data.barStatistics.CountXConcentricBracings == 0)
			{
				// The direct write covers a box that is already unchecked. In that case the next
				// line changes nothing and raises no CheckedChanged.
				data.InactiveXBracings = false;
				checkBoxInactiveXBracings.Checked = false;
			}
		}

        /// <summary>
        /// Same rule as for the X bracings: with no members both the Data flag and the box are cleared.
        /// </summary>
        private void checkBoxInactiveDiagonalBracings_EnabledChanged(object sender, EventArgs e)
        {
            Data data = ((Extension)this.ThisExtension).Data;
            // The same zero-count test, against CountDiagonalConcentricBracing.
            if (data.barStatistics.CountDiagonalConcentricBracing == 0)
            {
                data.InactiveDiagonalBracings = false;
                checkBoxInactiveDiagonalBracings.Checked = false;
            }
        }

        private void checkBoxIncativeVBracings_EnabledChanged(object sender, EventArgs e)
        {
            Data data = ((Extension)this.ThisExtension).Data;
            // With CountVConcentricBracings at 0, both InactiveVBracings and the box are cleared.
            // With 2 or more members, they are left untouched.
            if (data.barStatistics.CountVConcentricBracings == 0)
            {
                data.InactiveVBracings = false;
                checkBoxIncativeVBracings.Checked = false;
            }
        }


        private void checkBoxInactiveVerticalLinks_CheckedChanged(object sender, EventArgs e)
        {
	        ((Extension)this.ThisExtension).Data.InactiveEBFLinks = checkBoxInactiveVerticalLinks.Checked;
        }

        private void checkBoxInactiveEBFDiagonals_CheckedChanged(object sender, EventArgs e)
        {
	        ((Extension)this.ThisExtension).Data.InactiveEBFDiagonal = checkBoxInactiveEBFDiagonals.Checked;
        }

        /// <summary>
        /// Same rule for vertical links: with no members InactiveEBFLinks and the box are cleared.
        /// </summary>
        private void checkBoxInactiveVerticalLinks_EnabledChanged(object sender, EventArgs e)
        {
	        Data data = ((Extension)this.ThisExtension).Data;
	        if (data.barStatistics.CountVerticalLinks == 0)
	        {
		        data.InactiveEBFLinks = false;
		        checkBoxInactiveVerticalLinks.Checked = false;
	        }
        }

        private void checkBoxInactiveEBFDiagonals_EnabledChanged(object sender, EventArgs e)
        {
	        Data data = ((Extension)this.ThisExtension).Data;
	        // Cleared only when CountEccentricBracingsDiagonals is zero. If the type has members,
	        // InactiveEBFDiagonal keeps its value while the box is disabled.
	        if (data.barStatistics.CountEccentricBracingsDiagonals == 0)
	        {
				data.InactiveEBFDiagonal = false;
				checkBoxInactiveEBFDiagonals.Checked = false;
	        }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// components is disposed only when it is not null.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// base.Dispose disposes the Controls collection, which releases every control that
			// InitializeComponent added.
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SubControlRobotGroup));
			this.checkBoxMRFPrimaryBeams = new System.Windows.Forms.CheckBox();
			this.checkBoxMRFColumns = new System.Windows.Forms.CheckBox();
			this.checkBoxXConcentricBracings = new System.Windows.Forms.CheckBox();
			this.checkBoxVConcentricBracings = new System.Windows.Forms.CheckBox();
			this.checkBoxConcentricBracingsBeams = new System.Windows.Forms.CheckBox();
			this.checkBoxConcentricBracingsColumns = new System.Windows.Forms.CheckBox();
			this.checkBoxHorizontalLinks = new System.Windows.Forms.CheckBox();
			this.rexEditBoxGroupPrimaryMRFBeam = new REX.Controls.Forms.REXEditBox();
			this.rexEditBoxGroupMRFColumns = new REX.Controls.Forms.REXEditBox();
			this.rexEditBoxGroupXConcentricBracings = new REX.Controls.Forms.REXEditBox();
			this.rexEditBoxGroupVConcentricBracings = new REX.Controls.Forms.REXEditBox();
			this.rexEditBoxGroupConcentricBracingsBeams = new REX.Controls.Forms.REXEditBox();
			this.rexEditBoxConcentricBracingsColumns = new REX.Controls.Forms.REXEditBox();
			this.rexEditBoxGroupHorizontalLinks = new REX.Controls.Forms.REXEditBox();
			this.checkBoxEccentricBracingsBeams = new System.Windows.Forms.CheckBox();
			this.rexEditBoxGroupEccentricBracingsBeams = new REX.Controls.Forms.REXEditBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.pictureBox11 = new System.Windows.Forms.PictureBox();
			this.pictureBox14 = new System.Windows.Forms.PictureBox();
			this.checkBoxMRFSecondaryBeams = new System.Windows.Forms.CheckBox();
			this.rexEditBoxGroupSecondaryMRFBeam = new REX.Controls.Forms.REXEditBox();
			this.checkBoxDiagonalConcentricBracings = new System.Windows.Forms.CheckBox();
			this.rexEditBoxGroupDiagonalConcentricBracings = new REX.Controls.Forms.REXEditBox();
			this.checkBoxVConcentricBracingsBeams = new System.Windows.Forms.CheckBox();
			this.rexEditBoxGroupVConcentricBracingsBeams = new REX.Controls.Forms.REXEditBox();
			this.checkBoxOverwriteGroups = new System.Windows.Forms.CheckBox();
			this.labelMRFPrimaryBeamCount = new System.Windows.Forms.Label();
			this.labelMRFColumnCount = new System.Windows.Forms.Label();
			this.labelXConcentricBracingCount = new System.Windows.Forms.Label();
			this.labelVBracingCount = new System.Windows.Forms.Label();
			this.labelConcentricBracingBeamCount = new System.Windows.Forms.Label();
			this.labelConcentricBracingColumnCount = new System.Windows.Forms.Label();
			this.labelHorizontalLinksCount = new System.Windows.Forms.Label();
			this.labelEccentricBracingBeamsCount = new System.Windows.Forms.Label();
			this.checkBoxVerticalLinks = new System.Windows.Forms.CheckBox();
			this.rexEditBoxGroupVerticalLinks = new REX.Controls.Forms.REXEditBox();
			this.rexEditBoxGroupEccentricBracingsDiagonals = new REX.Controls.Forms.REXEditBox();
			this.rexEditBoxGroupEccentricBracingsColumns = new REX.Controls.Forms.REXEditBox();
			this.checkBoxEccentricBracingsColumns = new System.Windows.Forms.CheckBox();
			this.checkBoxEccentricBracingsDiagonals = new System.Windows.Forms.CheckBox();
			this.labelMRFSecondaryBeamCount = new System.Windows.Forms.Label();
			this.labelDiagonalConcentricBracingCount = new System.Windows.Forms.Label();
			this.labelVConcentricBracingBeamCount = new System.Windows.Forms.Label();
			this.labelVerticalLinksCount = new System.Windows.Forms.Label();
			this.labelEccentricBracingColumnsCount = new System.Windows.Forms.Label();
			this.labelEccentricBracingDiagonalsCount = new System.Windows.Forms.Label();
			this.pictureBox15 = new System.Windows.Forms.PictureBox();
			this.pictureBox16 = new System.Windows.Forms.PictureBox();
			this.pictureBox17 = new System.Windows.Forms.PictureBox();
			this.pictureBox18 = new System.Windows.Forms.PictureBox();
			this.pictureBox22 = new System.Windows.Forms.PictureBox();
			this.pictureBox19 = new System.Windows.Forms.PictureBox();
			this.checkBoxIncativeVBracings = new System.Windows.Forms.CheckBox();
			this.checkBoxInactiveDiagonalBracings = new System.Windows.Forms.CheckBox();
			this.checkBoxInactiveXBracings = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.checkBoxInactiveEBFDiagonals = new System.Windows.Forms.CheckBox();
			this.checkBoxInactiveVerticalLinks = new System.Windows.Forms.CheckBox();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			((ISupportInitialize)(this.pictureBox2)).BeginInit();
			((ISupportInitialize)(this.pictureBox5)).BeginInit();
			((ISupportInitialize)(this.pictureBox6)).BeginInit();
			((ISupportInitialize)(this.pictureBox7)).BeginInit();
			((ISupportInitialize)(this.pictureBox8)).BeginInit();
			((ISupportInitialize)(this.pictureBox11)).BeginInit();
			((ISupportInitialize)(this.pictureBox14)).BeginInit();
			((ISupportInitialize)(this.pictureBox15)).BeginInit();
			((ISupportInitialize)(this.pictureBox16)).BeginInit();
			((ISupportInitialize)(this.pictureBox17)).BeginInit();
			((ISupportInitialize)(this.pictureBox18)).BeginInit();
			((ISupportInitialize)(this.pictureBox22)).BeginInit();
			((ISupportInitialize)(this.pictureBox19)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBoxMRFPrimaryBeams
			// 
			resources.ApplyResources(this.checkBoxMRFPrimaryBeams, "checkBoxMRFPrimaryBeams");
			this.checkBoxMRFPrimaryBeams.Name = "checkBoxMRFPrimaryBeams";
			this.checkBoxMRFPrimaryBeams.UseVisualStyleBackColor = true;
			this.checkBoxMRFPrimaryBeams.CheckedChanged += new System.EventHandler(this.checkBoxMRFBeams_CheckedChanged);
			this.checkBoxMRFPrimaryBeams.EnabledChanged += new System.EventHandler(this.checkBoxMRFPrimaryBeams_EnabledChanged);
			// 
			// checkBoxMRFColumns
			// 
			resources.ApplyResources(this.checkBoxMRFColumns, "checkBoxMRFColumns");
			this.checkBoxMRFColumns.Name = "checkBoxMRFColumns";
			this.checkBoxMRFColumns.UseVisualStyleBackColor = true;
			this.checkBoxMRFColumns.CheckedChanged += new System.EventHandler(this.checkBoxMRFColumns_CheckedChanged);
			this.checkBoxMRFColumns.EnabledChanged += new System.EventHandler(this.checkBoxMRFColumns_EnabledChanged);
			// 
			// checkBoxXConcentricBracings
			// 
			resources.ApplyResources(this.checkBoxXConcentricBracings, "checkBoxXConcentricBracings");
			this.checkBoxXConcentricBracings.Name = "checkBoxXConcentricBracings";
			this.checkBoxXConcentricBracings.UseVisualStyleBackColor = true;
			this.checkBoxXConcentricBracings.CheckedChanged += new System.EventHandler(this.checkBoxXConcentricBracings_CheckedChanged);
			this.checkBoxXConcentricBracings.EnabledChanged += new System.EventHandler(this.checkBoxXConcentricBracings_EnabledChanged);
			// 
			// checkBoxVConcentricBracings
			// 
			resources.ApplyResources(this.checkBoxVConcentricBracings, "checkBoxVConcentricBracings");
			this.checkBoxVConcentricBracings.Name = "checkBoxVConcentricBracings";
			this.checkBoxVConcentricBracings.UseVisualStyleBackColor = true;
			this.checkBoxVConcentricBracings.CheckedChanged += new System.EventHandler(this.checkBoxVConcentricBracings_CheckedChanged);
			this.checkBoxVConcentricBracings.EnabledChanged += new System.EventHandler(this.checkBoxVConcentricBracings_EnabledChanged);
			// 
			// checkBoxConcentricBracingsBeams
			// 
			resources.ApplyResources(this.checkBoxConcentricBracingsBeams, "checkBoxConcentricBracingsBeams");
			this.checkBoxConcentricBracingsBeams.Name = "checkBoxConcentricBracingsBeams";
			this.checkBoxConcentricBracingsBeams.UseVisualStyleBackColor = true;
			this.checkBoxConcentricBracingsBeams.CheckedChanged += new System.EventHandler(this.checkBoxConcentricBracingsBeams_CheckedChanged);
			this.checkBoxConcentricBracingsBeams.EnabledChanged += new System.EventHandler(this.checkBoxConcentricBracingsBeams_EnabledChanged);
			// 
			// checkBoxConcentricBracingsColumns
			// 
			resources.ApplyResources(this.checkBoxConcentricBracingsColumns, "checkBoxConcentricBracingsColumns");
			this.checkBoxConcentricBracingsColumns.Name = "checkBoxConcentricBracingsColumns";
			this.checkBoxConcentricBracingsColumns.UseVisualStyleBackColor = true;
			this.checkBoxConcentricBracingsColumns.CheckedChanged += new System.EventHandler(this.checkBoxConcentricBracingsColumns_CheckedChanged);
			this.checkBoxConcentricBracingsColumns.EnabledChanged += new System.EventHandler(this.checkBoxConcentricBracingsColumns_EnabledChanged);
			// 
			// checkBoxHorizontalLinks
			// 
			resources.ApplyResources(this.checkBoxHorizontalLinks, "checkBoxHorizontalLinks");
			this.checkBoxHorizontalLinks.Name = "checkBoxHorizontalLinks";
			this.checkBoxHorizontalLinks.UseVisualStyleBackColor = true;
			this.checkBoxHorizontalLinks.CheckedChanged += new System.EventHandler(this.checkBoxLinks_CheckedChanged);
			this.checkBoxHorizontalLinks.EnabledChanged += new System.EventHandler(this.checkBoxHorizontalLinks_EnabledChanged);
			// 
			// rexEditBoxGroupPrimaryMRFBeam
			// 
			this.rexEditBoxGroupPrimaryMRFBeam.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupPrimaryMRFBeam.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupPrimaryMRFBeam.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupPrimaryMRFBeam.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupPrimaryMRFBeam.Complex = false;
			this.rexEditBoxGroupPrimaryMRFBeam.ComplexSpaceSeparator = false;
			this.rexEditBoxGroupPrimaryMRFBeam.ComplexUnitOnEnd = false;
			this.rexEditBoxGroupPrimaryMRFBeam.CorrectValue = "";
			this.rexEditBoxGroupPrimaryMRFBeam.DataType = REX.Controls.Common.EControlType.CT_STRING;
			this.rexEditBoxGroupPrimaryMRFBeam.Epsilon = 0D;
			this.rexEditBoxGroupPrimaryMRFBeam.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxGroupPrimaryMRFBeam, "rexEditBoxGroupPrimaryMRFBeam");
			this.rexEditBoxGroupPrimaryMRFBeam.MaxTokens = 0;
			this.rexEditBoxGroupPrimaryMRFBeam.MinTokens = 0;
			this.rexEditBoxGroupPrimaryMRFBeam.Name = "rexEditBoxGroupPrimaryMRFBeam";
			this.rexEditBoxGroupPrimaryMRFBeam.OnDisableAction = REX.Controls.Common.EOnDisable.OD_ACTION_0;
			this.rexEditBoxGroupPrimaryMRFBeam.OriginalTextOnEnter = false;
			this.rexEditBoxGroupPrimaryMRFBeam.RangeMax = 0D;
			this.rexEditBoxGroupPrimaryMRFBeam.RangeMin = 0D;
			this.rexEditBoxGroupPrimaryMRFBeam.RememberCorrect = false;
			this.rexEditBoxGroupPrimaryMRFBeam.RoundingFractional = REX.Controls.Common.EFractialRound.FR_IGNORE;
			this.rexEditBoxGroupPrimaryMRFBeam.RoundingIncrement = 1E-08D;
			this.rexEditBoxGroupPrimaryMRFBeam.Separator = ".";
			this.rexEditBoxGroupPrimaryMRFBeam.TextChanged += new System.EventHandler(this.rexEditBoxGroupMRFBeam_TextChanged);
			this.rexEditBoxGroupPrimaryMRFBeam.Leave += new System.EventHandler(this.rexEditBoxGroupPrimaryMRFBeam_Leave);
			// 
			// rexEditBoxGroupMRFColumns
			// 
			this.rexEditBoxGroupMRFColumns.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupMRFColumns.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupMRFColumns.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupMRFColumns.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupMRFColumns.Complex = false;
			this.rexEditBoxGroupMRFColumns.ComplexSpaceSeparator = false;
			this.rexEditBoxGroupMRFColumns.ComplexUnitOnEnd = false;
			this.rexEditBoxGroupMRFColumns.CorrectValue = "";
			this.rexEditBoxGroupMRFColumns.DataType = REX.Controls.Common.EControlType.CT_STRING;
			this.rexEditBoxGroupMRFColumns.Epsilon = 0D;
			this.rexEditBoxGroupMRFColumns.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxGroupMRFColumns, "rexEditBoxGroupMRFColumns");
			this.rexEditBoxGroupMRFColumns.MaxTokens = 0;
			this.rexEditBoxGroupMRFColumns.MinTokens = 0;
			this.rexEditBoxGroupMRFColumns.Name = "rexEditBoxGroupMRFColumns";
			this.rexEditBoxGroupMRFColumns.OnDisableAction = REX.Controls.Common.EOnDisable.OD_ACTION_0;
			this.rexEditBoxGroupMRFColumns.OriginalTextOnEnter = false;
			this.rexEditBoxGroupMRFColumns.RangeMax = 0D;
			this.rexEditBoxGroupMRFColumns.RangeMin = 0D;
			this.rexEditBoxGroupMRFColumns.RememberCorrect = false;
			this.rexEditBoxGroupMRFColumns.RoundingFractional = REX.Controls.Common.EFractialRound.FR_IGNORE;
			this.rexEditBoxGroupMRFColumns.RoundingIncrement = 1E-08D;
			this.rexEditBoxGroupMRFColumns.Separator = ".";
			this.rexEditBoxGroupMRFColumns.TextChanged += new System.EventHandler(this.rexEditBoxGroupMRFColumns_TextChanged);
			this.rexEditBoxGroupMRFColumns.Leave += new System.EventHandler(this.rexEditBoxGroupMRFColumns_Leave);
			// 
			// rexEditBoxGroupXConcentricBracings
			// 
			this.rexEditBoxGroupXConcentricBracings.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupXConcentricBracings.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupXConcentricBracings.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupXConcentricBracings.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupXConcentricBracings.Complex = false;
			this.rexEditBoxGroupXConcentricBracings.ComplexSpaceSeparator = false;
			this.rexEditBoxGroupXConcentricBracings.ComplexUnitOnEnd = false;
			this.rexEditBoxGroupXConcentricBracings.CorrectValue = "";
			this.rexEditBoxGroupXConcentricBracings.DataType = REX.Controls.Common.EControlType.CT_STRING;
			this.rexEditBoxGroupXConcentricBracings.Epsilon = 0D;
			this.rexEditBoxGroupXConcentricBracings.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxGroupXConcentricBracings, "rexEditBoxGroupXConcentricBracings");
			this.rexEditBoxGroupXConcentricBracings.MaxTokens = 0;
			this.rexEditBoxGroupXConcentricBracings.MinTokens = 0;
			this.rexEditBoxGroupXConcentricBracings.Name = "rexEditBoxGroupXConcentricBracings";
			this.rexEditBoxGroupXConcentricBracings.OnDisableAction = REX.Controls.Common.EOnDisable.OD_ACTION_0;
			this.rexEditBoxGroupXConcentricBracings.OriginalTextOnEnter = false;
			this.rexEditBoxGroupXConcentricBracings.RangeMax = 0D;
			this.rexEditBoxGroupXConcentricBracings.RangeMin = 0D;
			this.rexEditBoxGroupXConcentricBracings.RememberCorrect = false;
			this.rexEditBoxGroupXConcentricBracings.RoundingFractional = REX.Controls.Common.EFractialRound.FR_IGNORE;
			this.rexEditBoxGroupXConcentricBracings.RoundingIncrement = 1E-08D;
			this.rexEditBoxGroupXConcentricBracings.Separator = ".";
			this.rexEditBoxGroupXConcentricBracings.TextChanged += new System.EventHandler(this.rexEditBoxGroupXConcentricBracings_TextChanged);
			this.rexEditBoxGroupXConcentricBracings.Leave += new System.EventHandler(this.rexEditBoxGroupXConcentricBracings_Leave);
			// 
			// rexEditBoxGroupVConcentricBracings
			// 
			this.rexEditBoxGroupVConcentricBracings.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupVConcentricBracings.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupVConcentricBracings.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupVConcentricBracings.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupVConcentricBracings.Complex = false;
			this.rexEditBoxGroupVConcentricBracings.ComplexSpaceSeparator = false;
			this.rexEditBoxGroupVConcentricBracings.ComplexUnitOnEnd = false;
			this.rexEditBoxGroupVConcentricBracings.CorrectValue = "";
			this.rexEditBoxGroupVConcentricBracings.DataType = REX.Controls.Common.EControlType.CT_STRING;
			this.rexEditBoxGroupVConcentricBracings.Epsilon = 0D;
			this.rexEditBoxGroupVConcentricBracings.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxGroupVConcentricBracings, "rexEditBoxGroupVConcentricBracings");
			this.rexEditBoxGroupVConcentricBracings.MaxTokens = 0;
			this.rexEditBoxGroupVConcentricBracings.MinTokens = 0;
			this.rexEditBoxGroupVConcentricBracings.Name = "rexEditBoxGroupVConcentricBracings";
			this.rexEditBoxGroupVConcentricBracings.OnDisableAction = REX.Controls.Common.EOnDisable.OD_ACTION_0;
			this.rexEditBoxGroupVConcentricBracings.OriginalTextOnEnter = false;
			this.rexEditBoxGroupVConcentricBracings.RangeMax = 0D;
			this.rexEditBoxGroupVConcentricBracings.RangeMin = 0D;
			this.rexEditBoxGroupVConcentricBracings.RememberCorrect = false;
			this.rexEditBoxGroupVConcentricBracings.RoundingFractional = REX.Controls.Common.EFractialRound.FR_IGNORE;
			this.rexEditBoxGroupVConcentricBracings.RoundingIncrement = 1E-08D;
			this.rexEditBoxGroupVConcentricBracings.Separator = ".";
			this.rexEditBoxGroupVConcentricBracings.TextChanged += new System.EventHandler(this.rexEditBoxGroupVConcentricBracings_TextChanged);
			this.rexEditBoxGroupVConcentricBracings.Leave += new System.EventHandler(this.rexEditBoxGroupVConcentricBracings_Leave);
			// 
			// rexEditBoxGroupConcentricBracingsBeams
			// 
			this.rexEditBoxGroupConcentricBracingsBeams.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupConcentricBracingsBeams.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupConcentricBracingsBeams.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupConcentricBracingsBeams.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupConcentricBracingsBeams.Complex = false;
			this.rexEditBoxGroupConcentricBracingsBeams.ComplexSpaceSeparator = false;
			this.rexEditBoxGroupConcentricBracingsBeams.ComplexUnitOnEnd = false;
			this.rexEditBoxGroupConcentricBracingsBeams.CorrectValue = "";
			this.rexEditBoxGroupConcentricBracingsBeams.DataType = REX.Controls.Common.EControlType.CT_STRING;
			this.rexEditBoxGroupConcentricBracingsBeams.Epsilon = 0D;
			this.rexEditBoxGroupConcentricBracingsBeams.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxGroupConcentricBracingsBeams, "rexEditBoxGroupConcentricBracingsBeams");
			this.rexEditBoxGroupConcentricBracingsBeams.MaxTokens = 0;
			this.rexEditBoxGroupConcentricBracingsBeams.MinTokens = 0;
			this.rexEditBoxGroupConcentricBracingsBeams.Name = "rexEditBoxGroupConcentricBracingsBeams";
			this.rexEditBoxGroupConcentricBracingsBeams.OnDisableAction = REX.Controls.Common.EOnDisable.OD_ACTION_0;
			this.rexEditBoxGroupConcentricBracingsBeams.OriginalTextOnEnter = false;
			this.rexEditBoxGroupConcentricBracingsBeams.RangeMax = 0D;
			this.rexEditBoxGroupConcentricBracingsBeams.RangeMin = 0D;
			this.rexEditBoxGroupConcentricBracingsBeams.RememberCorrect = false;
			this.rexEditBoxGroupConcentricBracingsBeams.RoundingFractional = REX.Controls.Common.EFractialRound.FR_IGNORE;
			this.rexEditBoxGroupConcentricBracingsBeams.RoundingIncrement = 1E-08D;
			this.rexEditBoxGroupConcentricBracingsBeams.Separator = ".";
			this.rexEditBoxGroupConcentricBracingsBeams.TextChanged += new System.EventHandler(this.rexEditBoxGroupConcentricBracingsBeams_TextChanged);
			this.rexEditBoxGroupConcentricBracingsBeams.Leave += new System.EventHandler(this.rexEditBoxGroupConcentricBracingsBeams_Leave);
			// 
			// rexEditBoxConcentricBracingsColumns
			// 
			this.rexEditBoxConcentricBracingsColumns.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxConcentricBracingsColumns.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxConcentricBracingsColumns.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxConcentricBracingsColumns.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxConcentricBracingsColumns.Complex = false;
			this.rexEditBoxConcentricBracingsColumns.ComplexSpaceSeparator = false;
			this.rexEditBoxConcentricBracingsColumns.ComplexUnitOnEnd = false;
			this.rexEditBoxConcentricBracingsColumns.CorrectValue = "";
			this.rexEditBoxConcentricBracingsColumns.DataType = REX.Controls.Common.EControlType.CT_STRING;
			this.rexEditBoxConcentricBracingsColumns.Epsilon = 0D;
			this.rexEditBoxConcentricBracingsColumns.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxConcentricBracingsColumns, "rexEditBoxConcentricBracingsColumns");
			this.rexEditBoxConcentricBracingsColumns.MaxTokens = 0;
			this.rexEditBoxConcentricBracingsColumns.MinTokens = 0;
			this.rexEditBoxConcentricBracingsColumns.Name = "rexEditBoxConcentricBracingsColumns";
			this.rexEditBoxConcentricBracingsColumns.OnDisableAction = REX.Controls.Common.EOnDisable.OD_ACTION_0;
			this.rexEditBoxConcentricBracingsColumns.OriginalTextOnEnter = false;
			this.rexEditBoxConcentricBracingsColumns.RangeMax = 0D;
			this.rexEditBoxConcentricBracingsColumns.RangeMin = 0D;
			this.rexEditBoxConcentricBracingsColumns.RememberCorrect = false;
			this.rexEditBoxConcentricBracingsColumns.RoundingFractional = REX.Controls.Common.EFractialRound.FR_IGNORE;
			this.rexEditBoxConcentricBracingsColumns.RoundingIncrement = 1E-08D;
			this.rexEditBoxConcentricBracingsColumns.Separator = ".";
			this.rexEditBoxConcentricBracingsColumns.TextChanged += new System.EventHandler(this.rexEditBoxConcentricBracingsColumns_TextChanged);
			this.rexEditBoxConcentricBracingsColumns.Leave += new System.EventHandler(this.rexEditBoxConcentricBracingsColumns_Leave);
			// 
			// rexEditBoxGroupHorizontalLinks
			// 
			this.rexEditBoxGroupHorizontalLinks.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupHorizontalLinks.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupHorizontalLinks.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupHorizontalLinks.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupHorizontalLinks.Complex = false;
			this.rexEditBoxGroupHorizontalLinks.ComplexSpaceSeparator = false;
			this.rexEditBoxGroupHorizontalLinks.ComplexUnitOnEnd = false;
			this.rexEditBoxGroupHorizontalLinks.CorrectValue = "";
			this.rexEditBoxGroupHorizontalLinks.DataType = REX.Controls.Common.EControlType.CT_STRING;
			this.rexEditBoxGroupHorizontalLinks.Epsilon = 0D;
			this.rexEditBoxGroupHorizontalLinks.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxGroupHorizontalLinks, "rexEditBoxGroupHorizontalLinks");
			this.rexEditBoxGroupHorizontalLinks.MaxTokens = 0;
			this.rexEditBoxGroupHorizontalLinks.MinTokens = 0;
			this.rexEditBoxGroupHorizontalLinks.Name = "rexEditBoxGroupHorizontalLinks";
			this.rexEditBoxGroupHorizontalLinks.OnDisableAction = REX.Controls.Common.EOnDisable.OD_ACTION_0;
			this.rexEditBoxGroupHorizontalLinks.OriginalTextOnEnter = false;
			this.rexEditBoxGroupHorizontalLinks.RangeMax = 0D;
			this.rexEditBoxGroupHorizontalLinks.RangeMin = 0D;
			this.rexEditBoxGroupHorizontalLinks.RememberCorrect = false;
			this.rexEditBoxGroupHorizontalLinks.RoundingFractional = REX.Controls.Common.EFractialRound.FR_IGNORE;
			this.rexEditBoxGroupHorizontalLinks.RoundingIncrement = 1E-08D;
			this.rexEditBoxGroupHorizontalLinks.Separator = ".";
			this.rexEditBoxGroupHorizontalLinks.TextChanged += new System.EventHandler(this.rexEditBoxGroupLinks_TextChanged);
			this.rexEditBoxGroupHorizontalLinks.Leave += new System.EventHandler(this.rexEditBoxGroupHorizontalLinks_Leave);
			// 
			// checkBoxEccentricBracingsBeams
			// 
			resources.ApplyResources(this.checkBoxEccentricBracingsBeams, "checkBoxEccentricBracingsBeams");
			this.checkBoxEccentricBracingsBeams.Name = "checkBoxEccentricBracingsBeams";
			this.checkBoxEccentricBracingsBeams.UseVisualStyleBackColor = true;
			this.checkBoxEccentricBracingsBeams.CheckedChanged += new System.EventHandler(this.checkBoxEccentricBracingsBeams_CheckedChanged);
			this.checkBoxEccentricBracingsBeams.EnabledChanged += new System.EventHandler(this.checkBoxEccentricBracingsMembers_EnabledChanged);
			// 
			// rexEditBoxGroupEccentricBracingsBeams
			// 
			this.rexEditBoxGroupEccentricBracingsBeams.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupEccentricBracingsBeams.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupEccentricBracingsBeams.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupEccentricBracingsBeams.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupEccentricBracingsBeams.Complex = false;
			this.rexEditBoxGroupEccentricBracingsBeams.ComplexSpaceSeparator = false;
			this.rexEditBoxGroupEccentricBracingsBeams.ComplexUnitOnEnd = false;
			this.rexEditBoxGroupEccentricBracingsBeams.CorrectValue = "";
			this.rexEditBoxGroupEccentricBracingsBeams.DataType = REX.Controls.Common.EControlType.CT_STRING;
			this.rexEditBoxGroupEccentricBracingsBeams.Epsilon = 0D;
			this.rexEditBoxGroupEccentricBracingsBeams.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxGroupEccentricBracingsBeams, "rexEditBoxGroupEccentricBracingsBeams");
			this.rexEditBoxGroupEccentricBracingsBeams.MaxTokens = 0;
			this.rexEditBoxGroupEccentricBracingsBeams.MinTokens = 0;
			this.rexEditBoxGroupEccentricBracingsBeams.Name = "rexEditBoxGroupEccentricBracingsBeams";
			this.rexEditBoxGroupEccentricBracingsBeams.OnDisableAction = REX.Controls.Common.EOnDisable.OD_ACTION_0;
			this.rexEditBoxGroupEccentricBracingsBeams.OriginalTextOnEnter = false;
			this.rexEditBoxGroupEccentricBracingsBeams.RangeMax = 0D;
			this.rexEditBoxGroupEccentricBracingsBeams.RangeMin = 0D;
			this.rexEditBoxGroupEccentricBracingsBeams.RememberCorrect = false;
			this.rexEditBoxGroupEccentricBracingsBeams.RoundingFractional = REX.Controls.Common.EFractialRound.FR_IGNORE;
			this.rexEditBoxGroupEccentricBracingsBeams.RoundingIncrement = 1E-08D;
			this.rexEditBoxGroupEccentricBracingsBeams.Separator = ".";
			this.rexEditBoxGroupEccentricBracingsBeams.TextChanged += new System.EventHandler(this.rexEditBoxGroupEccentricBracingsMembers_TextChanged);
			this.rexEditBoxGroupEccentricBracingsBeams.Leave += new System.EventHandler(this.rexEditBoxGroupEccentricBracingsMembers_Leave);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_01;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_02;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_05;
			resources.ApplyResources(this.pictureBox5, "pictureBox5");
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.TabStop = false;
			// 
			// pictureBox6
			// 
			this.pictureBox6.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_06;
			resources.ApplyResources(this.pictureBox6, "pictureBox6");
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.TabStop = false;
			// 
			// pictureBox7
			// 
			this.pictureBox7.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_07;
			resources.ApplyResources(this.pictureBox7, "pictureBox7");
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.TabStop = false;
			// 
			// pictureBox8
			// 
			this.pictureBox8.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_08;
			resources.ApplyResources(this.pictureBox8, "pictureBox8");
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.TabStop = false;
			// 
			// pictureBox11
			// 
			this.pictureBox11.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_11;
			resources.ApplyResources(this.pictureBox11, "pictureBox11");
			this.pictureBox11.Name = "pictureBox11";
			this.pictureBox11.TabStop = false;
			// 
			// pictureBox14
			// 
			this.pictureBox14.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_14;
			resources.ApplyResources(this.pictureBox14, "pictureBox14");
			this.pictureBox14.Name = "pictureBox14";
			this.pictureBox14.TabStop = false;
			// 
			// checkBoxMRFSecondaryBeams
			// 
			resources.ApplyResources(this.checkBoxMRFSecondaryBeams, "checkBoxMRFSecondaryBeams");
			this.checkBoxMRFSecondaryBeams.Name = "checkBoxMRFSecondaryBeams";
			this.checkBoxMRFSecondaryBeams.UseVisualStyleBackColor = true;
			this.checkBoxMRFSecondaryBeams.CheckedChanged += new System.EventHandler(this.checkBoxMRFSecondaryBeams_CheckedChanged);
			this.checkBoxMRFSecondaryBeams.EnabledChanged += new System.EventHandler(this.checkBoxMRFSecondaryBeams_EnabledChanged);
			// 
			// rexEditBoxGroupSecondaryMRFBeam
			// 
			this.rexEditBoxGroupSecondaryMRFBeam.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupSecondaryMRFBeam.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupSecondaryMRFBeam.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupSecondaryMRFBeam.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupSecondaryMRFBeam.Complex = false;
			this.rexEditBoxGroupSecondaryMRFBeam.ComplexSpaceSeparator = false;
			this.rexEditBoxGroupSecondaryMRFBeam.ComplexUnitOnEnd = false;
			this.rexEditBoxGroupSecondaryMRFBeam.CorrectValue = "";
			this.rexEditBoxGroupSecondaryMRFBeam.DataType = REX.Controls.Common.EControlType.CT_STRING;
			this.rexEditBoxGroupSecondaryMRFBeam.Epsilon = 0D;
			this.rexEditBoxGroupSecondaryMRFBeam.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxGroupSecondaryMRFBeam, "rexEditBoxGroupSecondaryMRFBeam");
			this.rexEditBoxGroupSecondaryMRFBeam.MaxTokens = 0;
			this.rexEditBoxGroupSecondaryMRFBeam.MinTokens = 0;
			this.rexEditBoxGroupSecondaryMRFBeam.Name = "rexEditBoxGroupSecondaryMRFBeam";
			this.rexEditBoxGroupSecondaryMRFBeam.OnDisableAction = REX.Controls.Common.EOnDisable.OD_ACTION_0;
			this.rexEditBoxGroupSecondaryMRFBeam.OriginalTextOnEnter = false;
			this.rexEditBoxGroupSecondaryMRFBeam.RangeMax = 0D;
			this.rexEditBoxGroupSecondaryMRFBeam.RangeMin = 0D;
			this.rexEditBoxGroupSecondaryMRFBeam.RememberCorrect = false;
			this.rexEditBoxGroupSecondaryMRFBeam.RoundingFractional = REX.Controls.Common.EFractialRound.FR_IGNORE;
			this.rexEditBoxGroupSecondaryMRFBeam.RoundingIncrement = 1E-08D;
			this.rexEditBoxGroupSecondaryMRFBeam.Separator = ".";
			this.rexEditBoxGroupSecondaryMRFBeam.TextChanged += new System.EventHandler(this.rexEditBoxGroupSecondaryMRFBeam_TextChanged);
			this.rexEditBoxGroupSecondaryMRFBeam.Leave += new System.EventHandler(this.rexEditBoxGroupSecondaryMRFBeam_Leave);
			// 
			// checkBoxDiagonalConcentricBracings
			// 
			resources.ApplyResources(this.checkBoxDiagonalConcentricBracings, "checkBoxDiagonalConcentricBracings");
			this.checkBoxDiagonalConcentricBracings.Name = "checkBoxDiagonalConcentricBracings";
			this.checkBoxDiagonalConcentricBracings.UseVisualStyleBackColor = true;
			this.checkBoxDiagonalConcentricBracings.CheckedChanged += new System.EventHandler(this.checkBoxDiagonalConcentricBracings_CheckedChanged);
			this.checkBoxDiagonalConcentricBracings.EnabledChanged += new System.EventHandler(this.checkBoxDiagonalConcentricBracings_EnabledChanged);
			// 
			// rexEditBoxGroupDiagonalConcentricBracings
			// 
			this.rexEditBoxGroupDiagonalConcentricBracings.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupDiagonalConcentricBracings.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupDiagonalConcentricBracings.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupDiagonalConcentricBracings.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupDiagonalConcentricBracings.Complex = false;
			this.rexEditBoxGroupDiagonalConcentricBracings.ComplexSpaceSeparator = false;
			this.rexEditBoxGroupDiagonalConcentricBracings.ComplexUnitOnEnd = false;
			this.rexEditBoxGroupDiagonalConcentricBracings.CorrectValue = "";
			this.rexEditBoxGroupDiagonalConcentricBracings.DataType = REX.Controls.Common.EControlType.CT_STRING;
			this.rexEditBoxGroupDiagonalConcentricBracings.Epsilon = 0D;
			this.rexEditBoxGroupDiagonalConcentricBracings.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxGroupDiagonalConcentricBracings, "rexEditBoxGroupDiagonalConcentricBracings");
			this.rexEditBoxGroupDiagonalConcentricBracings.MaxTokens = 0;
			this.rexEditBoxGroupDiagonalConcentricBracings.MinTokens = 0;
			this.rexEditBoxGroupDiagonalConcentricBracings.Name = "rexEditBoxGroupDiagonalConcentricBracings";
			this.rexEditBoxGroupDiagonalConcentricBracings.OnDisableAction = REX.Controls.Common.EOnDisable.OD_ACTION_0;
			this.rexEditBoxGroupDiagonalConcentricBracings.OriginalTextOnEnter = false;
			this.rexEditBoxGroupDiagonalConcentricBracings.RangeMax = 0D;
			this.rexEditBoxGroupDiagonalConcentricBracings.RangeMin = 0D;
			this.rexEditBoxGroupDiagonalConcentricBracings.RememberCorrect = false;
			this.rexEditBoxGroupDiagonalConcentricBracings.RoundingFractional = REX.Controls.Common.EFractialRound.FR_IGNORE;
			this.rexEditBoxGroupDiagonalConcentricBracings.RoundingIncrement = 1E-08D;
			this.rexEditBoxGroupDiagonalConcentricBracings.Separator = ".";
			this.rexEditBoxGroupDiagonalConcentricBracings.TextChanged += new System.EventHandler(this.rexEditBoxGroupDiagonalConcentricBracings_TextChanged);
			this.rexEditBoxGroupDiagonalConcentricBracings.Leave += new System.EventHandler(this.rexEditBoxGroupDiagonalConcentricBracings_Leave);
			// 
			// checkBoxVConcentricBracingsBeams
			// 
			resources.ApplyResources(this.checkBoxVConcentricBracingsBeams, "checkBoxVConcentricBracingsBeams");
			this.checkBoxVConcentricBracingsBeams.Name = "checkBoxVConcentricBracingsBeams";
			this.checkBoxVConcentricBracingsBeams.UseVisualStyleBackColor = true;
			this.checkBoxVConcentricBracingsBeams.CheckedChanged += new System.EventHandler(this.checkBoxVConcentricBracingsBeams_CheckedChanged);
			this.checkBoxVConcentricBracingsBeams.EnabledChanged += new System.EventHandler(this.checkBoxVConcentricBracingsBeams_EnabledChanged);
			// 
			// rexEditBoxGroupVConcentricBracingsBeams
			// 
			this.rexEditBoxGroupVConcentricBracingsBeams.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupVConcentricBracingsBeams.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupVConcentricBracingsBeams.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupVConcentricBracingsBeams.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupVConcentricBracingsBeams.Complex = false;
			this.rexEditBoxGroupVConcentricBracingsBeams.ComplexSpaceSeparator = false;
			this.rexEditBoxGroupVConcentricBracingsBeams.ComplexUnitOnEnd = false;
			this.rexEditBoxGroupVConcentricBracingsBeams.CorrectValue = "";
			this.rexEditBoxGroupVConcentricBracingsBeams.DataType = REX.Controls.Common.EControlType.CT_STRING;
			this.rexEditBoxGroupVConcentricBracingsBeams.Epsilon = 0D;
			this.rexEditBoxGroupVConcentricBracingsBeams.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxGroupVConcentricBracingsBeams, "rexEditBoxGroupVConcentricBracingsBeams");
			this.rexEditBoxGroupVConcentricBracingsBeams.MaxTokens = 0;
			this.rexEditBoxGroupVConcentricBracingsBeams.MinTokens = 0;
			this.rexEditBoxGroupVConcentricBracingsBeams.Name = "rexEditBoxGroupVConcentricBracingsBeams";
			this.rexEditBoxGroupVConcentricBracingsBeams.OnDisableAction = REX.Controls.Common.EOnDisable.OD_ACTION_0;
			this.rexEditBoxGroupVConcentricBracingsBeams.OriginalTextOnEnter = false;
			this.rexEditBoxGroupVConcentricBracingsBeams.RangeMax = 0D;
			this.rexEditBoxGroupVConcentricBracingsBeams.RangeMin = 0D;
			this.rexEditBoxGroupVConcentricBracingsBeams.RememberCorrect = false;
			this.rexEditBoxGroupVConcentricBracingsBeams.RoundingFractional = REX.Controls.Common.EFractialRound.FR_IGNORE;
			this.rexEditBoxGroupVConcentricBracingsBeams.RoundingIncrement = 1E-08D;
			this.rexEditBoxGroupVConcentricBracingsBeams.Separator = ".";
			this.rexEditBoxGroupVConcentricBracingsBeams.TextChanged += new System.EventHandler(this.rexEditBoxGroupVConcentricBracingsBeams_TextChanged);
			this.rexEditBoxGroupVConcentricBracingsBeams.Leave += new System.EventHandler(this.rexEditBoxGroupVConcentricBracingsBeams_Leave);
			// 
			// checkBoxOverwriteGroups
			// 
			resources.ApplyResources(this.checkBoxOverwriteGroups, "checkBoxOverwriteGroups");
			this.checkBoxOverwriteGroups.Name = "checkBoxOverwriteGroups";
			this.checkBoxOverwriteGroups.UseVisualStyleBackColor = true;
			this.checkBoxOverwriteGroups.CheckedChanged += new System.EventHandler(this.checkBoxOverwriteGroups_CheckedChanged);
			// 
			// labelMRFPrimaryBeamCount
			// 
			resources.ApplyResources(this.labelMRFPrimaryBeamCount, "labelMRFPrimaryBeamCount");
			this.labelMRFPrimaryBeamCount.Name = "labelMRFPrimaryBeamCount";
			// 
			// labelMRFColumnCount
			// 
			resources.ApplyResources(this.labelMRFColumnCount, "labelMRFColumnCount");
			this.labelMRFColumnCount.Name = "labelMRFColumnCount";
			// 
			// labelXConcentricBracingCount
			// 
			resources.ApplyResources(this.labelXConcentricBracingCount, "labelXConcentricBracingCount");
			this.labelXConcentricBracingCount.Name = "labelXConcentricBracingCount";
			// 
			// labelVBracingCount
			// 
			resources.ApplyResources(this.labelVBracingCount, "labelVBracingCount");
			this.labelVBracingCount.Name = "labelVBracingCount";
			// 
			// labelConcentricBracingBeamCount
			// 
			resources.ApplyResources(this.labelConcentricBracingBeamCount, "labelConcentricBracingBeamCount");
			this.labelConcentricBracingBeamCount.Name = "labelConcentricBracingBeamCount";
			// 
			// labelConcentricBracingColumnCount
			// 
			resources.ApplyResources(this.labelConcentricBracingColumnCount, "labelConcentricBracingColumnCount");
			this.labelConcentricBracingColumnCount.Name = "labelConcentricBracingColumnCount";
			// 
			// labelHorizontalLinksCount
			// 
			resources.ApplyResources(this.labelHorizontalLinksCount, "labelHorizontalLinksCount");
			this.labelHorizontalLinksCount.Name = "labelHorizontalLinksCount";
			// 
			// labelEccentricBracingBeamsCount
			// 
			resources.ApplyResources(this.labelEccentricBracingBeamsCount, "labelEccentricBracingBeamsCount");
			this.labelEccentricBracingBeamsCount.Name = "labelEccentricBracingBeamsCount";
			// 
			// checkBoxVerticalLinks
			// 
			resources.ApplyResources(this.checkBoxVerticalLinks, "checkBoxVerticalLinks");
			this.checkBoxVerticalLinks.Name = "checkBoxVerticalLinks";
			this.checkBoxVerticalLinks.UseVisualStyleBackColor = true;
			this.checkBoxVerticalLinks.CheckedChanged += new System.EventHandler(this.checkBoxVerticalLinks_CheckedChanged);
			this.checkBoxVerticalLinks.EnabledChanged += new System.EventHandler(this.checkBoxVerticalLinks_EnabledChanged);
			// 
			// rexEditBoxGroupVerticalLinks
			// 
			this.rexEditBoxGroupVerticalLinks.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupVerticalLinks.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupVerticalLinks.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupVerticalLinks.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupVerticalLinks.Complex = false;
			this.rexEditBoxGroupVerticalLinks.ComplexSpaceSeparator = false;
			this.rexEditBoxGroupVerticalLinks.ComplexUnitOnEnd = false;
			this.rexEditBoxGroupVerticalLinks.CorrectValue = "";
			this.rexEditBoxGroupVerticalLinks.DataType = REX.Controls.Common.EControlType.CT_STRING;
			this.rexEditBoxGroupVerticalLinks.Epsilon = 0D;
			this.rexEditBoxGroupVerticalLinks.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxGroupVerticalLinks, "rexEditBoxGroupVerticalLinks");
			this.rexEditBoxGroupVerticalLinks.MaxTokens = 0;
			this.rexEditBoxGroupVerticalLinks.MinTokens = 0;
			this.rexEditBoxGroupVerticalLinks.Name = "rexEditBoxGroupVerticalLinks";
			this.rexEditBoxGroupVerticalLinks.OnDisableAction = REX.Controls.Common.EOnDisable.OD_ACTION_0;
			this.rexEditBoxGroupVerticalLinks.OriginalTextOnEnter = false;
			this.rexEditBoxGroupVerticalLinks.RangeMax = 0D;
			this.rexEditBoxGroupVerticalLinks.RangeMin = 0D;
			this.rexEditBoxGroupVerticalLinks.RememberCorrect = false;
			this.rexEditBoxGroupVerticalLinks.RoundingFractional = REX.Controls.Common.EFractialRound.FR_IGNORE;
			this.rexEditBoxGroupVerticalLinks.RoundingIncrement = 1E-08D;
			this.rexEditBoxGroupVerticalLinks.Separator = ".";
			this.rexEditBoxGroupVerticalLinks.TextChanged += new System.EventHandler(this.rexEditBoxGroupVerticalLinks_TextChanged);
			this.rexEditBoxGroupVerticalLinks.Leave += new System.EventHandler(this.rexEditBoxGroupVerticalLinks_Leave);
			// 
			// rexEditBoxGroupEccentricBracingsDiagonals
			// 
			this.rexEditBoxGroupEccentricBracingsDiagonals.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupEccentricBracingsDiagonals.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupEccentricBracingsDiagonals.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupEccentricBracingsDiagonals.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupEccentricBracingsDiagonals.Complex = false;
			this.rexEditBoxGroupEccentricBracingsDiagonals.ComplexSpaceSeparator = false;
			this.rexEditBoxGroupEccentricBracingsDiagonals.ComplexUnitOnEnd = false;
			this.rexEditBoxGroupEccentricBracingsDiagonals.CorrectValue = "";
			this.rexEditBoxGroupEccentricBracingsDiagonals.DataType = REX.Controls.Common.EControlType.CT_STRING;
			this.rexEditBoxGroupEccentricBracingsDiagonals.Epsilon = 0D;
			this.rexEditBoxGroupEccentricBracingsDiagonals.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxGroupEccentricBracingsDiagonals, "rexEditBoxGroupEccentricBracingsDiagonals");
			this.rexEditBoxGroupEccentricBracingsDiagonals.MaxTokens = 0;
			this.rexEditBoxGroupEccentricBracingsDiagonals.MinTokens = 0;
			this.rexEditBoxGroupEccentricBracingsDiagonals.Name = "rexEditBoxGroupEccentricBracingsDiagonals";
			this.rexEditBoxGroupEccentricBracingsDiagonals.OnDisableAction = REX.Controls.Common.EOnDisable.OD_ACTION_0;
			this.rexEditBoxGroupEccentricBracingsDiagonals.OriginalTextOnEnter = false;
			this.rexEditBoxGroupEccentricBracingsDiagonals.RangeMax = 0D;
			this.rexEditBoxGroupEccentricBracingsDiagonals.RangeMin = 0D;
			this.rexEditBoxGroupEccentricBracingsDiagonals.RememberCorrect = false;
			this.rexEditBoxGroupEccentricBracingsDiagonals.RoundingFractional = REX.Controls.Common.EFractialRound.FR_IGNORE;
			this.rexEditBoxGroupEccentricBracingsDiagonals.RoundingIncrement = 1E-08D;
			this.rexEditBoxGroupEccentricBracingsDiagonals.Separator = ".";
			this.rexEditBoxGroupEccentricBracingsDiagonals.TextChanged += new System.EventHandler(this.rexEditBoxGroupEccentricBracingsDiagonals_TextChanged);
			this.rexEditBoxGroupEccentricBracingsDiagonals.Leave += new System.EventHandler(this.rexEditBoxGroupEccentricBracingsDiagonals_Leave);
			// 
			// rexEditBoxGroupEccentricBracingsColumns
			// 
			this.rexEditBoxGroupEccentricBracingsColumns.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupEccentricBracingsColumns.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupEccentricBracingsColumns.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxGroupEccentricBracingsColumns.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxGroupEccentricBracingsColumns.Complex = false;
			this.rexEditBoxGroupEccentricBracingsColumns.ComplexSpaceSeparator = false;
			this.rexEditBoxGroupEccentricBracingsColumns.ComplexUnitOnEnd = false;
			this.rexEditBoxGroupEccentricBracingsColumns.CorrectValue = "";
			this.rexEditBoxGroupEccentricBracingsColumns.DataType = REX.Controls.Common.EControlType.CT_STRING;
			this.rexEditBoxGroupEccentricBracingsColumns.Epsilon = 0D;
			this.rexEditBoxGroupEccentricBracingsColumns.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxGroupEccentricBracingsColumns, "rexEditBoxGroupEccentricBracingsColumns");
			this.rexEditBoxGroupEccentricBracingsColumns.MaxTokens = 0;
			this.rexEditBoxGroupEccentricBracingsColumns.MinTokens = 0;
			this.rexEditBoxGroupEccentricBracingsColumns.Name = "rexEditBoxGroupEccentricBracingsColumns";
			this.rexEditBoxGroupEccentricBracingsColumns.OnDisableAction = REX.Controls.Common.EOnDisable.OD_ACTION_0;
			this.rexEditBoxGroupEccentricBracingsColumns.OriginalTextOnEnter = false;
			this.rexEditBoxGroupEccentricBracingsColumns.RangeMax = 0D;
			this.rexEditBoxGroupEccentricBracingsColumns.RangeMin = 0D;
			this.rexEditBoxGroupEccentricBracingsColumns.RememberCorrect = false;
			this.rexEditBoxGroupEccentricBracingsColumns.RoundingFractional = REX.Controls.Common.EFractialRound.FR_IGNORE;
			this.rexEditBoxGroupEccentricBracingsColumns.RoundingIncrement = 1E-08D;
			this.rexEditBoxGroupEccentricBracingsColumns.Separator = ".";
			this.rexEditBoxGroupEccentricBracingsColumns.TextChanged += new System.EventHandler(this.rexEditBoxGroupEccentricBracingsColumns_TextChanged);
			this.rexEditBoxGroupEccentricBracingsColumns.Leave += new System.EventHandler(this.rexEditBoxGroupEccentricBracingsColumns_Leave);
			// 
			// checkBoxEccentricBracingsColumns
			// 
			resources.ApplyResources(this.checkBoxEccentricBracingsColumns, "checkBoxEccentricBracingsColumns");
			this.checkBoxEccentricBracingsColumns.Name = "checkBoxEccentricBracingsColumns";
			this.checkBoxEccentricBracingsColumns.UseVisualStyleBackColor = true;
			this.checkBoxEccentricBracingsColumns.CheckedChanged += new System.EventHandler(this.checkBoxEccentricBracingsColumns_CheckedChanged);
			this.checkBoxEccentricBracingsColumns.EnabledChanged += new System.EventHandler(this.checkBoxEccentricBracingsColumns_EnabledChanged);
			// 
			// checkBoxEccentricBracingsDiagonals
			// 
			resources.ApplyResources(this.checkBoxEccentricBracingsDiagonals, "checkBoxEccentricBracingsDiagonals");
			this.checkBoxEccentricBracingsDiagonals.Name = "checkBoxEccentricBracingsDiagonals";
			this.checkBoxEccentricBracingsDiagonals.UseVisualStyleBackColor = true;
			this.checkBoxEccentricBracingsDiagonals.CheckedChanged += new System.EventHandler(this.checkBoxEccentricBracingsDiagonals_CheckedChanged);
			this.checkBoxEccentricBracingsDiagonals.EnabledChanged += new System.EventHandler(this.checkBoxEccentricBracingsDiagonals_EnabledChanged);
			// 
			// labelMRFSecondaryBeamCount
			// 
			resources.ApplyResources(this.labelMRFSecondaryBeamCount, "labelMRFSecondaryBeamCount");
			this.labelMRFSecondaryBeamCount.Name = "labelMRFSecondaryBeamCount";
			// 
			// labelDiagonalConcentricBracingCount
			// 
			resources.ApplyResources(this.labelDiagonalConcentricBracingCount, "labelDiagonalConcentricBracingCount");
			this.labelDiagonalConcentricBracingCount.Name = "labelDiagonalConcentricBracingCount";
			// 
			// labelVConcentricBracingBeamCount
			// 
			resources.ApplyResources(this.labelVConcentricBracingBeamCount, "labelVConcentricBracingBeamCount");
			this.labelVConcentricBracingBeamCount.Name = "labelVConcentricBracingBeamCount";
			// 
			// labelVerticalLinksCount
			// 
			resources.ApplyResources(this.labelVerticalLinksCount, "labelVerticalLinksCount");
			this.labelVerticalLinksCount.Name = "labelVerticalLinksCount";
			// 
			// labelEccentricBracingColumnsCount
			// 
			resources.ApplyResources(this.labelEccentricBracingColumnsCount, "labelEccentricBracingColumnsCount");
			this.labelEccentricBracingColumnsCount.Name = "labelEccentricBracingColumnsCount";
			// 
			// labelEccentricBracingDiagonalsCount
			// 
			resources.ApplyResources(this.labelEccentricBracingDiagonalsCount, "labelEccentricBracingDiagonalsCount");
			this.labelEccentricBracingDiagonalsCount.Name = "labelEccentricBracingDiagonalsCount";
			// 
			// pictureBox15
			// 
			this.pictureBox15.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_15;
			resources.ApplyResources(this.pictureBox15, "pictureBox15");
			this.pictureBox15.Name = "pictureBox15";
			this.pictureBox15.TabStop = false;
			// 
			// pictureBox16
			// 
			this.pictureBox16.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_16;
			resources.ApplyResources(this.pictureBox16, "pictureBox16");
			this.pictureBox16.Name = "pictureBox16";
			this.pictureBox16.TabStop = false;
			// 
			// pictureBox17
			// 
			this.pictureBox17.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_17;
			resources.ApplyResources(this.pictureBox17, "pictureBox17");
			this.pictureBox17.Name = "pictureBox17";
			this.pictureBox17.TabStop = false;
			// 
			// pictureBox18
			// 
			this.pictureBox18.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_18;
			resources.ApplyResources(this.pictureBox18, "pictureBox18");
			this.pictureBox18.Name = "pictureBox18";
			this.pictureBox18.TabStop = false;
			// 
			// pictureBox22
			// 
			this.pictureBox22.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_22;
			resources.ApplyResources(this.pictureBox22, "pictureBox22");
			this.pictureBox22.Name = "pictureBox22";
			this.pictureBox22.TabStop = false;
			// 
			// pictureBox19
			// 
			this.pictureBox19.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_19;
			resources.ApplyResources(this.pictureBox19, "pictureBox19");
			this.pictureBox19.Name = "pictureBox19";
			this.pictureBox19.TabStop = false;
			// 
			// checkBoxIncativeVBracings
			// 
			resources.ApplyResources(this.checkBoxIncativeVBracings, "checkBoxIncativeVBracings");
			this.checkBoxIncativeVBracings.Name = "checkBoxIncativeVBracings";
			this.checkBoxIncativeVBracings.UseVisualStyleBackColor = true;
			this.checkBoxIncativeVBracings.CheckedChanged += new System.EventHandler(this.checkBoxIncativeVBracings_CheckedChanged);
			this.checkBoxIncativeVBracings.EnabledChanged += new System.EventHandler(this.checkBoxIncativeVBracings_EnabledChanged);
			// 
			// checkBoxInactiveDiagonalBracings
			// 
			resources.ApplyResources(this.checkBoxInactiveDiagonalBracings, "checkBoxInactiveDiagonalBracings");
			this.checkBoxInactiveDiagonalBracings.Name = "checkBoxInactiveDiagonalBracings";
			this.checkBoxInactiveDiagonalBracings.UseVisualStyleBackColor = true;
			this.checkBoxInactiveDiagonalBracings.CheckedChanged += new System.EventHandler(this.checkBoxIncativeDiagonalBracings_CheckedChanged);
			this.checkBoxInactiveDiagonalBracings.EnabledChanged += new System.EventHandler(this.checkBoxInactiveDiagonalBracings_EnabledChanged);
			// 
			// checkBoxInactiveXBracings
			// 
			resources.ApplyResources(this.checkBoxInactiveXBracings, "checkBoxInactiveXBracings");
			this.checkBoxInactiveXBracings.Name = "checkBoxInactiveXBracings";
			this.checkBoxInactiveXBracings.UseVisualStyleBackColor = true;
			this.checkBoxInactiveXBracings.CheckedChanged += new System.EventHandler(this.checkBoxInactiveXBracings_CheckedChanged);
			this.checkBoxInactiveXBracings.EnabledChanged += new System.EventHandler(this.checkBoxInactiveXBracings_EnabledChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rexEditBoxGroupPrimaryMRFBeam);
			this.groupBox1.Controls.Add(this.checkBoxMRFPrimaryBeams);
			this.groupBox1.Controls.Add(this.checkBoxMRFColumns);
			this.groupBox1.Controls.Add(this.rexEditBoxGroupMRFColumns);
			this.groupBox1.Controls.Add(this.pictureBox1);
			this.groupBox1.Controls.Add(this.pictureBox2);
			this.groupBox1.Controls.Add(this.pictureBox5);
			this.groupBox1.Controls.Add(this.checkBoxMRFSecondaryBeams);
			this.groupBox1.Controls.Add(this.rexEditBoxGroupSecondaryMRFBeam);
			this.groupBox1.Controls.Add(this.labelMRFPrimaryBeamCount);
			this.groupBox1.Controls.Add(this.labelMRFSecondaryBeamCount);
			this.groupBox1.Controls.Add(this.labelMRFColumnCount);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkBoxIncativeVBracings);
			this.groupBox2.Controls.Add(this.checkBoxXConcentricBracings);
			this.groupBox2.Controls.Add(this.checkBoxInactiveDiagonalBracings);
			this.groupBox2.Controls.Add(this.checkBoxVConcentricBracings);
			this.groupBox2.Controls.Add(this.checkBoxInactiveXBracings);
			this.groupBox2.Controls.Add(this.checkBoxConcentricBracingsBeams);
			this.groupBox2.Controls.Add(this.checkBoxConcentricBracingsColumns);
			this.groupBox2.Controls.Add(this.rexEditBoxGroupXConcentricBracings);
			this.groupBox2.Controls.Add(this.rexEditBoxGroupVConcentricBracings);
			this.groupBox2.Controls.Add(this.rexEditBoxGroupConcentricBracingsBeams);
			this.groupBox2.Controls.Add(this.rexEditBoxConcentricBracingsColumns);
			this.groupBox2.Controls.Add(this.pictureBox6);
			this.groupBox2.Controls.Add(this.pictureBox7);
			this.groupBox2.Controls.Add(this.pictureBox15);
			this.groupBox2.Controls.Add(this.pictureBox8);
			this.groupBox2.Controls.Add(this.pictureBox11);
			this.groupBox2.Controls.Add(this.pictureBox14);
			this.groupBox2.Controls.Add(this.checkBoxDiagonalConcentricBracings);
			this.groupBox2.Controls.Add(this.labelVConcentricBracingBeamCount);
			this.groupBox2.Controls.Add(this.rexEditBoxGroupDiagonalConcentricBracings);
			this.groupBox2.Controls.Add(this.labelDiagonalConcentricBracingCount);
			this.groupBox2.Controls.Add(this.checkBoxVConcentricBracingsBeams);
			this.groupBox2.Controls.Add(this.rexEditBoxGroupVConcentricBracingsBeams);
			this.groupBox2.Controls.Add(this.labelXConcentricBracingCount);
			this.groupBox2.Controls.Add(this.labelVBracingCount);
			this.groupBox2.Controls.Add(this.labelConcentricBracingBeamCount);
			this.groupBox2.Controls.Add(this.labelConcentricBracingColumnCount);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.checkBoxInactiveEBFDiagonals);
			this.groupBox3.Controls.Add(this.checkBoxInactiveVerticalLinks);
			this.groupBox3.Controls.Add(this.rexEditBoxGroupHorizontalLinks);
			this.groupBox3.Controls.Add(this.checkBoxHorizontalLinks);
			this.groupBox3.Controls.Add(this.checkBoxEccentricBracingsBeams);
			this.groupBox3.Controls.Add(this.rexEditBoxGroupEccentricBracingsBeams);
			this.groupBox3.Controls.Add(this.labelHorizontalLinksCount);
			this.groupBox3.Controls.Add(this.labelEccentricBracingBeamsCount);
			this.groupBox3.Controls.Add(this.pictureBox19);
			this.groupBox3.Controls.Add(this.checkBoxVerticalLinks);
			this.groupBox3.Controls.Add(this.pictureBox22);
			this.groupBox3.Controls.Add(this.rexEditBoxGroupVerticalLinks);
			this.groupBox3.Controls.Add(this.pictureBox18);
			this.groupBox3.Controls.Add(this.rexEditBoxGroupEccentricBracingsDiagonals);
			this.groupBox3.Controls.Add(this.pictureBox17);
			this.groupBox3.Controls.Add(this.rexEditBoxGroupEccentricBracingsColumns);
			this.groupBox3.Controls.Add(this.pictureBox16);
			this.groupBox3.Controls.Add(this.checkBoxEccentricBracingsColumns);
			this.groupBox3.Controls.Add(this.labelEccentricBracingDiagonalsCount);
			this.groupBox3.Controls.Add(this.checkBoxEccentricBracingsDiagonals);
			this.groupBox3.Controls.Add(this.labelEccentricBracingColumnsCount);
			this.groupBox3.Controls.Add(this.labelVerticalLinksCount);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// checkBoxInactiveEBFDiagonals
			// 
			resources.ApplyResources(this.checkBoxInactiveEBFDiagonals, "checkBoxInactiveEBFDiagonals");
			this.checkBoxInactiveEBFDiagonals.Name = "checkBoxInactiveEBFDiagonals";
			this.checkBoxInactiveEBFDiagonals.UseVisualStyleBackColor = true;
			this.checkBoxInactiveEBFDiagonals.CheckedChanged += new System.EventHandler(this.checkBoxInactiveEBFDiagonals_CheckedChanged);
			this.checkBoxInactiveEBFDiagonals.EnabledChanged += new System.EventHandler(this.checkBoxInactiveEBFDiagonals_EnabledChanged);
			// 
			// checkBoxInactiveVerticalLinks
			// 
			resources.ApplyResources(this.checkBoxInactiveVerticalLinks, "checkBoxInactiveVerticalLinks");
			this.checkBoxInactiveVerticalLinks.Name = "checkBoxInactiveVerticalLinks";
			this.checkBoxInactiveVerticalLinks.UseVisualStyleBackColor = true;
			this.checkBoxInactiveVerticalLinks.CheckedChanged += new System.EventHandler(this.checkBoxInactiveVerticalLinks_CheckedChanged);
			this.checkBoxInactiveVerticalLinks.EnabledChanged += new System.EventHandler(this.checkBoxInactiveVerticalLinks_EnabledChanged);
			// 
			// SubControlRobotGroup
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.checkBoxOverwriteGroups);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Name = "SubControlRobotGroup";
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			((ISupportInitialize)(this.pictureBox2)).EndInit();
			((ISupportInitialize)(this.pictureBox5)).EndInit();
			((ISupportInitialize)(this.pictureBox6)).EndInit();
			((ISupportInitialize)(this.pictureBox7)).EndInit();
			((ISupportInitialize)(this.pictureBox8)).EndInit();
			((ISupportInitialize)(this.pictureBox11)).EndInit();
			((ISupportInitialize)(this.pictureBox14)).EndInit();
			((ISupportInitialize)(this.pictureBox15)).EndInit();
			((ISupportInitialize)(this.pictureBox16)).EndInit();
			((ISupportInitialize)(this.pictureBox17)).EndInit();
			((ISupportInitialize)(this.pictureBox18)).EndInit();
			((ISupportInitialize)(this.pictureBox22)).EndInit();
			((ISupportInitialize)(this.pictureBox19)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Container for designer-managed non-control components. Dispose releases it only when it
		/// is set.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Each of the fourteen type checkboxes pairs with one name box and one count label. Its
		/// CheckedChanged handler keeps one Add flag in Data, and its EnabledChanged handler
		/// switches the name box.
		/// </summary>
		private CheckBox checkBoxMRFPrimaryBeams;

		private CheckBox checkBoxMRFColumns;

		private CheckBox checkBoxXConcentricBracings;

		private CheckBox checkBoxVConcentricBracings;

		private CheckBox checkBoxConcentricBracingsBeams;

		private CheckBox checkBoxConcentricBracingsColumns;

		private CheckBox checkBoxHorizontalLinks;

		/// <summary>
		/// The picture boxes display resource icons next to the rows. No handler reads them.
		/// </summary>
		private PictureBox pictureBox1;

		private PictureBox pictureBox2;

		private PictureBox pictureBox5;

		private PictureBox pictureBox6;

		private PictureBox pictureBox7;

		private PictureBox pictureBox8;

		private PictureBox pictureBox11;

		private PictureBox pictureBox14;

		/// <summary>
		/// The name boxes hold text of type CT_STRING and are registered with DFM in the
		/// constructor. Each one's Text is copied into a Name property of Data by its TextChanged
		/// and Leave handlers.
		/// </summary>
		private REX.Controls.Forms.REXEditBox rexEditBoxGroupPrimaryMRFBeam;

		private REX.Controls.Forms.REXEditBox rexEditBoxGroupMRFColumns;

		private REX.Controls.Forms.REXEditBox rexEditBoxGroupXConcentricBracings;

		private REX.Controls.Forms.REXEditBox rexEditBoxGroupVConcentricBracings;

		private REX.Controls.Forms.REXEditBox rexEditBoxGroupConcentricBracingsBeams;

		private REX.Controls.Forms.REXEditBox rexEditBoxConcentricBracingsColumns;

		private REX.Controls.Forms.REXEditBox rexEditBoxGroupHorizontalLinks;

		private CheckBox checkBoxEccentricBracingsBeams;

		private REX.Controls.Forms.REXEditBox rexEditBoxGroupEccentricBracingsBeams;
		/// <summary>
		/// Secondary MRF beams have a separate checkbox, name box and count label from the primary
		/// beams.
		/// </summary>
		private CheckBox checkBoxMRFSecondaryBeams;

		private REX.Controls.Forms.REXEditBox rexEditBoxGroupSecondaryMRFBeam;

		private CheckBox checkBoxDiagonalConcentricBracings;

		private REX.Controls.Forms.REXEditBox rexEditBoxGroupDiagonalConcentricBracings;

		private CheckBox checkBoxVConcentricBracingsBeams;

		private REX.Controls.Forms.REXEditBox rexEditBoxGroupVConcentricBracingsBeams;
		/// <summary>
		/// Enabled when any count is above zero, and mirrors OverwriteExistingGroup in Data.
		/// </summary>
		private CheckBox checkBoxOverwriteGroups;
		/// <summary>
		/// The count labels are written only by UpdateStatistics. Until it runs, they keep whatever
		/// text the resources gave them.
		/// </summary>
		private Label labelMRFPrimaryBeamCount;
		private Label labelMRFColumnCount;
		private Label labelXConcentricBracingCount;
		private Label labelVBracingCount;
		private Label labelConcentricBracingBeamCount;
		private Label labelConcentricBracingColumnCount;
		private Label labelHorizontalLinksCount;
		private Label labelEccentricBracingBeamsCount;
		private CheckBox checkBoxVerticalLinks;
		/// <summary>
		/// The eccentric and vertical-link controls sit in groupBox3 together with the
		/// horizontal-links row.
		/// </summary>
		private REX.Controls.Forms.REXEditBox rexEditBoxGroupVerticalLinks;
		private REX.Controls.Forms.REXEditBox rexEditBoxGroupEccentricBracingsDiagonals;
		private REX.Controls.Forms.REXEditBox rexEditBoxGroupEccentricBracingsColumns;
		private CheckBox checkBoxEccentricBracingsColumns;
		private CheckBox checkBoxEccentricBracingsDiagonals;
		private Label labelMRFSecondaryBeamCount;
		private Label labelDiagonalConcentricBracingCount;
		private Label labelVConcentricBracingBeamCount;
		private Label labelVerticalLinksCount;
		private Label labelEccentricBracingColumnsCount;
		private Label labelEccentricBracingDiagonalsCount;
		private PictureBox pictureBox15;
		private PictureBox pictureBox16;
		private PictureBox pictureBox17;
		private PictureBox pictureBox18;
		private PictureBox pictureBox22;
		private PictureBox pictureBox19;
		/// <summary>
		/// These three inactive boxes sit in groupBox2 beside the concentric bracing rows. Each is
		/// disabled and cleared when its type has no members.
		/// </summary>
		private CheckBox checkBoxIncativeVBracings;
		private CheckBox checkBoxInactiveDiagonalBracings;
		private CheckBox checkBoxInactiveXBracings;
        /// <summary>
        /// groupBox1 holds the three MRF rows, and groupBox2 holds the six concentric bracing rows
        /// with their three inactive boxes.
        /// </summary>
        private GroupBox groupBox1;
        private GroupBox groupBox2;
		private Label label3;
		private Label label1;
		private GroupBox groupBox3;
		/// <summary>
		/// These two inactive boxes sit in groupBox3 and write InactiveEBFDiagonal and
		/// InactiveEBFLinks.
		/// </summary>
		private CheckBox checkBoxInactiveEBFDiagonals;
		private CheckBox checkBoxInactiveVerticalLinks;
	}
	#endregion
}
