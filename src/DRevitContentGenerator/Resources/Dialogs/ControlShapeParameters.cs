/*
 * Receives the selected type level, shows the ShapeParameters held in its Tag in eight check
 * boxes, and writes each accepted edit straight into that same object through CurrentParameters.
 * Every check box change is first tried on a temporary object. A combination that fails
 * ValidateParameters is rolled back by refilling the controls from CurrentParameters. The
 * apply-to-all button sends CurrentParameters to observers, and ContentTreeView copies it into its
 * type levels.
 */
using REX.DRevitContentGenerator.Main;

using REX.ContentGenerator.Families;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace REX.DRevitContentGenerator.Resources.Dialogs
{
	public partial class ControlShapeParameters : UserControl, Subject, Observer, IPropertyGrid, IDataLinkLoadSave
	{
		#region Members

		private List<Observer> ObserverList;

		Extension ThisExtension;
		ECategoryType type;
		ShapeParameters CurrentParameters;

		/// <summary>
		/// True only inside FillControl, so check boxes set in code are not taken as user edits.
		/// </summary>
		bool freeze;
		/// <summary>
		/// Tells whether the hook angle and side boxes apply to the current shape. It starts true
		/// and is recomputed for each shape received.
		/// </summary>
		bool hookSupport;
		#endregion

		public ControlShapeParameters()
		{
			InitializeComponent();
			ObserverList = new List<Observer>();
			freeze = false;

			checkBox_0.CheckedChanged += new EventHandler(checkBoxCheckedChanged);
			checkBox_135.CheckedChanged += new EventHandler(checkBoxCheckedChanged);
			checkBox_180.CheckedChanged += new EventHandler(checkBoxCheckedChanged);
			checkBox_90.CheckedChanged += new EventHandler(checkBoxCheckedChanged);

			checkBox_left.CheckedChanged += new EventHandler(checkBoxCheckedChanged);
			checkBox_right.CheckedChanged += new EventHandler(checkBoxCheckedChanged);

			checkBox_standard.CheckedChanged += new EventHandler(checkBoxCheckedChanged);
			checkBox_stirrup.CheckedChanged += new EventHandler(checkBoxCheckedChanged);
			hookSupport = true;
		}
		#region Events
		/// <summary>
		/// Example: with hooks supported and only the left box checked, unchecking it leaves no
		/// side, validation fails and FillControl checks the box again.
		/// </summary>
		private void checkBoxCheckedChanged(object sender, EventArgs e)
		{
			if (!freeze && CurrentParameters != null)
			{
				ShapeParameters temp = new ShapeParameters();
				FillParameters(temp);
				if (this.ValidateParameters(temp))
				{
					this.FillParameters(CurrentParameters);
				}
				else
				{
					this.FillControl(CurrentParameters, hookSupport);
					
				}
			}
		}

		/// <summary>
		/// Requires standard or stirrup, and when hooks are supported also at least one angle and
		/// at least one side.
		/// </summary>
		private bool ValidateParameters(ShapeParameters newParams)
		{
			if(!((newParams.stirrup == true) || (newParams.standard == true)))
			{
				return false;
			}
			if(this.hookSupport)
			{
				if(!((newParams.angle0 == true) || (newParams.angle135 == true) || (newParams.angle180 == true) || (newParams.angle90 == true)))
				{
					return false;
				}
				if(!((newParams.left == true) || (newParams.right == true)))
				{
					return false;
				}
			}
			return true;

		}
				
		

		#endregion

		#region IElementControl Members

		public void Initialize(REX.Common.REXExtension ext, ECategoryType type)
		{
			ThisExtension = ext as Extension;

			this.type = type;
		}


		#endregion

		#region Subject Members


		public void registerInterest(Observer obs)
		{
			if (obs == null || ObserverList.Contains(obs))
				return;
			ObserverList.Add(obs);
		}

		#endregion

		#region Observer Members

		public void sendMessage(Object message, Subject subject)
		{
			ContentCompositeLevel current = message as ContentCompositeLevel;
			if (current != null && current.level == GeneralFunctions.levType && current.Tag != null)
			{
				ShapeParameters sp = current.Tag as ShapeParameters;
				if (sp != null)
				{
					#region Dels
						REXFamilyType_RebarShape rebar = current.family as REXFamilyType_RebarShape;
						// Hooks apply only when the extension says rebar shapes define hooks and
						// the shape's database is neither of the two named ones.
						if (ThisExtension.RebarShapeDefinesHooks)
						{
							hookSupport = !(rebar.Parameters.DBName == "barlib7_sabs" || rebar.Parameters.DBName == "barlib7_aci");
						}
						else
						{
							hookSupport = false;
						}
						CurrentParameters = sp;
						FillControl(sp, hookSupport);
					#endregion
					
				}
				// The level is forwarded to observers even when its Tag is not a ShapeParameters.
				foreach (Observer obs in ObserverList)
				{
					obs.sendMessage(current, this);
				}
			}
			else
			{
				// Anything other than a type level with a Tag disables all controls.
				FillControl(null, false);
			}
		}
		#endregion 

		#region Helper Functions
		/// <summary>
		/// vyplní controls
		/// </summary>
		/// <param name="sp"></param>
		/// <param name="hooksSupport"></param>
		private void FillControl(ShapeParameters sp, bool hooksSupport)
		{
			freeze = true;
			if (sp != null)
			{
				
				// Without hook support, the angle and side boxes are cleared and their groups
				// disabled, leaving only the type group editable.
				if (hooksSupport)
				{
					EnableControls(true);
					checkBox_0.Checked = sp.angle0;
					checkBox_135.Checked = sp.angle135;
					checkBox_180.Checked = sp.angle180;
					checkBox_90.Checked = sp.angle90;

					checkBox_left.Checked = sp.left;
					checkBox_right.Checked = sp.right;
				}
				else
				{
					checkBox_0.Checked= false;
					checkBox_135.Checked = false;
					checkBox_180.Checked = false;
					checkBox_90.Checked = false;

					checkBox_left.Checked = false;
					checkBox_right.Checked = false;
					this.groupBox1.Enabled = true;
					this.groupBox3.Enabled = false;
					this.groupBox4.Enabled = false;
				}

				checkBox_standard.Checked = sp.standard;
				checkBox_stirrup.Checked = sp.stirrup;
			}
			else
			{
					EnableControls(false);
			}
			freeze = false;
		}
		private void FillParameters(ShapeParameters sp)
		{
			sp.angle0 = checkBox_0.Checked;
						sp.angle135 = checkBox_135.Checked;
						sp.angle180 = checkBox_180.Checked;
						sp.angle90 = checkBox_90.Checked;

						sp.left = checkBox_left.Checked;
						sp.right = checkBox_right.Checked;

						sp.standard = checkBox_standard.Checked;
						sp.stirrup = checkBox_stirrup.Checked;
		}
		/// <summary>
		/// nastav enable true false
		/// </summary>
		/// <param name="enable"></param>
		public void EnableControls(bool enable)
		{
			// Covers only direct children, the groups and the button; disabling a group also
			// disables the check boxes inside it.
			foreach (Control item in Controls)
			{
				item.Enabled = enable;
			}
		}
		#endregion

		/// <summary>
		/// If no shape has been shown yet, null is sent, and ContentTreeView ignores it.
		/// </summary>
		private void button_4all_Click(object sender, EventArgs e)
		{
			//vypočítá parametry pro všechny familie
			foreach (Observer item in ObserverList)
			{
				item.sendMessage(this.CurrentParameters, this);
			}
		}

	}
}
