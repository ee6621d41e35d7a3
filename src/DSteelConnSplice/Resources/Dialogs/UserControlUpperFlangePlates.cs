/*
 * Lays out the upper flange plate tab: two UserControlFlangePlates panels, tied to
 * PlateType.UpperFlangeExternal and PlateType.UpperFlangeInternal, and an ImageDrawing over the
 * picture box. Calls for centering, material and plate length are passed to both panels.
 * SetDialog_Common loads the panels and enables each from ThisData.Plates. SetData_Common stores
 * the panels back and, when the joint is symmetrical, refills the lower flange tab from the upper
 * plate types. Showing or hiding the tab enables the panels again from the picture's flags and
 * redraws it.
 */
using System;
using System.ComponentModel;
using REX.API;
using REX.Common;
using REX.Controls;
using REX.Controls.Forms;
using static REX.DSteelConnSplice.Data.PlateParams;


namespace REX.DSteelConnSplice.Resources.Dialogs
{
	/// <summary>
	/// Upper flange tab: one panel for the external splice plate, one for the internal plate, and a
	/// picture of the joint.
	/// </summary>
	internal class UserControlUpperFlangePlates : UserControlBaseClass
	{
		/// <summary>
		/// Assigned in InitializeControl_Common, not in InitializeComponent. The visibility handler
		/// and SetDialog_Common both read its Params, so they depend on that call having run.
		/// </summary>
		private ImageDrawing connImage;

		private IContainer components;

		private REXPictureBox pictureBox;

		private UserControlFlangePlates externalPlateParametersControl;

		private UserControlFlangePlates internalPlateParametersControl;

		public UserControlUpperFlangePlates(REXExtension Ext)
			: base(Ext)
		{
			// InitializeComponent runs before InitializeControl so that the panel and picture box
			// fields already exist.
			InitializeComponent();
			InitializeControl();
		}

		/// <summary>
		/// This and the next two methods pass the call to both panels, internal first, without
		/// checking whether either plate exists.
		/// </summary>
		public void Center()
		{
			internalPlateParametersControl.Center();
			externalPlateParametersControl.Center();
		}

		public void SetTheSameMaterialForAllComponents(string materialName)
		{
			internalPlateParametersControl.SetTheSameMaterialForAllComponents(materialName);
			externalPlateParametersControl.SetTheSameMaterialForAllComponents(materialName);
		}

		public void SetLengthPlates()
		{
			internalPlateParametersControl.SetLengthPlate();
			externalPlateParametersControl.SetLengthPlate();
		}

		private void UserControlUpperFlangePlates_VisibleChanged(object sender, EventArgs e)
		{
			// Each flag is tested with a bitwise AND against PlatesExist, so a plate counts as
			// present when its mask bit is set. SameMaterials goes unchanged to both panels.
			bool externalPlateExists = false;
			// Enabling here follows the picture's PlatesExist bits rather than ThisData, so the
			// panels match what the image is drawing.
			if((connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST) > 0)
			{
				externalPlateExists = true;
			}
			bool internalPlateExists = false;
			if((connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST) > 0)
			{
				internalPlateExists = true;
			}
			internalPlateParametersControl.EnableControls(internalPlateExists, connImage.Params.SameMaterials);
			externalPlateParametersControl.EnableControls(externalPlateExists, connImage.Params.SameMaterials);
			// ReDraw repaints from the picture's current parameters, while SetDialog_Common calls
			// Draw with a subtype.
			connImage.ReDraw();
		}

		protected override void InitializeControl_Common()
		{
			// InitializeComponent leaves ThisExtension null on both panels, so it is set here
			// before each panel's own initialization.
			externalPlateParametersControl.ThisExtension = base.ThisExtension;
			internalPlateParametersControl.ThisExtension = base.ThisExtension;
			externalPlateParametersControl.InitializeControl_Common(PlateType.UpperFlangeExternal);
			internalPlateParametersControl.InitializeControl_Common(PlateType.UpperFlangeInternal);
			connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.UpperFlangePlates);
		}

		protected override void SetData_Common()
		{
			internalPlateParametersControl.SetData_Common();
			externalPlateParametersControl.SetData_Common();
			// Both plate panels store their values first. Only then is the lower flange tab
			// refilled from the upper plate types, so it mirrors this tab.
			if(base.ThisExtension.ControlGeom.Symmetrical())
			{
				base.ThisExtension.ControlLowerFlangePlates.SetDialog_Common(PlateType.UpperFlangeInternal);
				base.ThisExtension.ControlLowerFlangePlates.SetDialog_Common(PlateType.UpperFlangeExternal);
			}
		}

		protected override void SetDialog_Common()
		{
			externalPlateParametersControl.SetDialog_Common();
			internalPlateParametersControl.SetDialog_Common();
			bool externalPlateExists = false;
			// Index 1 drives the external panel and index 2 the internal one. Swapping them would
			// enable the wrong panel.
			if(base.ThisData.Plates[1].exist)
			{
				externalPlateExists = true;
			}
			bool internalPlateExists = false;
			if(base.ThisData.Plates[2].exist)
			{
				internalPlateExists = true;
			}
			internalPlateParametersControl.EnableControls(internalPlateExists, connImage.Params.SameMaterials);
			externalPlateParametersControl.EnableControls(externalPlateExists, connImage.Params.SameMaterials);
			// A full draw from the stored subtype. The visibility handler only redraws.
			connImage.Draw(base.ThisData.General.subType);
		}

		protected override void SetLayout_Common()
		{
			externalPlateParametersControl.SetLayout_Common();
			internalPlateParametersControl.SetLayout_Common();
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose and only when it is non-null.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlUpperFlangePlates));
            pictureBox = new REXPictureBox();
            externalPlateParametersControl = new UserControlFlangePlates();
            internalPlateParametersControl = new UserControlFlangePlates();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            SuspendLayout();
            // 
            // pictureBox
            // 
            pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(pictureBox, "pictureBox");
            pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox.Name = "pictureBox";
            pictureBox.TabStop = false;
            // 
            // externalPlateParametersControl
            // 
            resources.ApplyResources(externalPlateParametersControl, "externalPlateParametersControl");
            externalPlateParametersControl.Name = "externalPlateParametersControl";
            externalPlateParametersControl.ThisExtension = null;
            // 
            // internalPlateParametersControl
            // 
            resources.ApplyResources(internalPlateParametersControl, "internalPlateParametersControl");
            internalPlateParametersControl.Name = "internalPlateParametersControl";
            internalPlateParametersControl.ThisExtension = null;
            // 
            // UserControlUpperFlangePlates
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(internalPlateParametersControl);
            Controls.Add(externalPlateParametersControl);
            Controls.Add(pictureBox);
            Name = "UserControlUpperFlangePlates";
            VisibleChanged += UserControlUpperFlangePlates_VisibleChanged;
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            ResumeLayout(false);
        }
	}
}
