/*
 * Lays out the web bolts tab: a left and a right UserControlBolts panel, tied to
 * BoltsSetType.BoltsWebLeft and BoltsWebRight, and an ImageDrawing over the picture box.
 * SetDialog_Common loads both panels and enables each by its web joint type. The
 * VisibleChanged/Enter handler does the same from the picture's WebJoint array and then redraws.
 * When ControlGeom.Symmetrical() is true, the right panel leads: its values are written as the
 * left bolt set when saving and whenever it raises ParamsChanged, and the left panel then reloads
 * them. The SetTheSame methods, SetCodeNumber and SetDistances pass one value or call to both
 * panels.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using REX.API;
using REX.Common;
using REX.Controls;
using REX.Controls.Forms;
using static REX.DSteelConnSplice.Data;
using static REX.DSteelConnSplice.Data.BoltsParams;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
	/// <summary>
	/// Dialog okna zakladky Šrouby stojiny
	/// </summary>
	internal class UserControlWebBolts : UserControlBaseClass
	{
		/// <summary>
		/// Assigned in InitializeControl_Common. The handlers and SetCodeNumber read its Params or
		/// redraw it, so they depend on that call having run.
		/// </summary>
		private ImageDrawing connImage;

		private IContainer components;

		private REXPictureBox pictureBox;

		private UserControlBolts rightBoltsParametersControl;

		private UserControlBolts leftBoltsParametersControl;

		private Label diameterLabel;

		private Label classLabel;

		private Label shearPortionLabel;

		private Label connectionCategoryLabel;

		private Label miLabel;

		private Label ksFactorLabel;

		private Label rowsLabel;

		private Label colsLabel;

		private Label e1Label;

		private Label p1Label;

		private Label e2Label;

		private Label p2Label;

		public UserControlWebBolts(REXExtension Ext)
			: base(Ext)
		{
			// InitializeComponent runs first so that the panels and picture box exist before
			// InitializeControl.
			InitializeComponent();
			InitializeControl();
		}

		/// <summary>
		/// Hooked to both VisibleChanged and Enter. WebJoint[1] drives the left panel and
		/// WebJoint[0] the right, matching the secondary and primary joint types in
		/// SetDialog_Common.
		/// </summary>
		private void UserControlWebPlates_VisibleChanged(object sender, EventArgs e)
		{
			// A panel is enabled only when its joint type is Bolted. SameBolts is passed unchanged
			// to both panels.
			leftBoltsParametersControl.EnableControls(connImage.Params.WebJoint[1] == ImageDrawing.Parameters.JointType.Bolted, connImage.Params.SameBolts);
			rightBoltsParametersControl.EnableControls(connImage.Params.WebJoint[0] == ImageDrawing.Parameters.JointType.Bolted, connImage.Params.SameBolts);
			connImage.ReDraw();
		}

		/// <summary>
		/// Only the right panel raises ParamsChanged. With a symmetrical joint, edits on the right
		/// are copied to the left, but edits on the left are not mirrored back.
		/// </summary>
		private void ControlParamsChanged()
		{
			if(base.ThisExtension.ControlGeom.Symmetrical())
			{
				// The right panel's values are stored as the left bolt set, then the left panel
				// reloads them. Enabling is re-applied afterwards with the same rule as the
				// visibility handler.
				rightBoltsParametersControl.SetData_Common(BoltsSetType.BoltsWebLeft);
				leftBoltsParametersControl.SetDialog_Common();
				leftBoltsParametersControl.EnableControls(connImage.Params.WebJoint[1] == ImageDrawing.Parameters.JointType.Bolted, connImage.Params.SameBolts);
			}
		}

		protected override void InitializeControl_Common()
		{
			// InitializeComponent leaves ThisExtension null, so it is set on both panels before
			// each is told its bolt set.
			leftBoltsParametersControl.ThisExtension = base.ThisExtension;
			rightBoltsParametersControl.ThisExtension = base.ThisExtension;
			leftBoltsParametersControl.InitializeControl_Common(BoltsSetType.BoltsWebLeft);
			rightBoltsParametersControl.InitializeControl_Common(BoltsSetType.BoltsWebRight);
			// The handler is attached once, here. A second subscription would make
			// ControlParamsChanged run twice for each change.
			rightBoltsParametersControl.ParamsChanged += ControlParamsChanged;
			connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.WebBolts);
		}

		protected override void SetData_Common()
		{
			// With a symmetrical joint the left panel's own entries are not saved, and the right
			// panel's values are written as the left set instead. The right set is stored last in
			// both cases.
			if(!base.ThisExtension.ControlGeom.Symmetrical())
			{
				// For a non-symmetrical joint the left panel stores its own entries.
				leftBoltsParametersControl.SetData_Common();
			}
			else
			{
				rightBoltsParametersControl.SetData_Common(BoltsSetType.BoltsWebLeft);
				// Reloading the left panel makes it show the copied right values, so the dialog
				// matches what was stored.
				leftBoltsParametersControl.SetDialog_Common();
			}
			rightBoltsParametersControl.SetData_Common();
		}

		protected override void SetDialog_Common()
		{
			leftBoltsParametersControl.SetDialog_Common();
			rightBoltsParametersControl.SetDialog_Common();
			// Left follows the secondary web joint type and right the primary. A panel is enabled
			// only for a bolted joint.
			leftBoltsParametersControl.EnableControls(base.ThisData.General.secondaryWebJointType == GeneralParams.JointType.Bolted, connImage.Params.SameBolts);
			rightBoltsParametersControl.EnableControls(base.ThisData.General.primaryWebJointType == GeneralParams.JointType.Bolted, connImage.Params.SameBolts);
			connImage.Draw(base.ThisData.General.subType);
		}

		protected override void SetLayout_Common()
		{
			leftBoltsParametersControl.SetLayout_Common();
			rightBoltsParametersControl.SetLayout_Common();
		}

		public void Symmetrical()
		{
			// Right values are stored under their own set before being copied to the left set, so
			// both sides hold the same data before centering.
			rightBoltsParametersControl.SetData_Common();
			rightBoltsParametersControl.SetData_Common(BoltsSetType.BoltsWebLeft);
			leftBoltsParametersControl.SetDialog_Common();
			// Centering happens after the left panel reloads, so both panels center the same
			// values.
			rightBoltsParametersControl.Center();
			leftBoltsParametersControl.Center();
		}

		public void SetTheSameBoltsDiameter(string boltsDiameter)
		{
			leftBoltsParametersControl.SetTheSameBoltsDiameter(boltsDiameter);
			rightBoltsParametersControl.SetTheSameBoltsDiameter(boltsDiameter);
		}

		public void SetTheSameBoltsClass(string boltsClass)
		{
			leftBoltsParametersControl.SetTheSameBoltsClass(boltsClass);
			rightBoltsParametersControl.SetTheSameBoltsClass(boltsClass);
		}

		public void SetTheSameBoltsShearPlane(ShearPortionType boltsShearPlane)
		{
			leftBoltsParametersControl.SetTheSameBoltsShearPlane(boltsShearPlane);
			rightBoltsParametersControl.SetTheSameBoltsShearPlane(boltsShearPlane);
		}

		public void SetTheSameBoltsConnectionCategory(char boltsConnectionCategory)
		{
			leftBoltsParametersControl.SetTheSameBoltsConnectionCategory(boltsConnectionCategory);
			rightBoltsParametersControl.SetTheSameBoltsConnectionCategory(boltsConnectionCategory);

		}

		public void SetTheSameBoltsMiFactor(double boltsMi)
		{
			leftBoltsParametersControl.SetTheSameBoltsMiFactor(boltsMi);
			rightBoltsParametersControl.SetTheSameBoltsMiFactor(boltsMi);
		}

		public void SetTheSameBoltsKsFactor(double boltsKs)
		{
			leftBoltsParametersControl.SetTheSameBoltsKsFactor(boltsKs);
			rightBoltsParametersControl.SetTheSameBoltsKsFactor(boltsKs);
		}

		public void SetCodeNumber(REX.Common.Steel.Connections.JointCodeNumber codeNumber)
		{
			leftBoltsParametersControl.SetCodeNumber(codeNumber);
			rightBoltsParametersControl.SetCodeNumber(codeNumber);
			// The picture is redrawn only after both panels have taken the new code number.
			connImage.ReDraw();
		}

		public void SetDistances()
		{
			rightBoltsParametersControl.SetDistances();
			leftBoltsParametersControl.SetDistances();
		}
		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlWebBolts));
            pictureBox = new REXPictureBox();
            rightBoltsParametersControl = new UserControlBolts();
            leftBoltsParametersControl = new UserControlBolts();
            diameterLabel = new Label();
            classLabel = new Label();
            shearPortionLabel = new Label();
            connectionCategoryLabel = new Label();
            miLabel = new Label();
            ksFactorLabel = new Label();
            rowsLabel = new Label();
            colsLabel = new Label();
            e1Label = new Label();
            p1Label = new Label();
            e2Label = new Label();
            p2Label = new Label();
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
            // rightBoltsParametersControl
            // 
            resources.ApplyResources(rightBoltsParametersControl, "rightBoltsParametersControl");
            rightBoltsParametersControl.Name = "rightBoltsParametersControl";
            rightBoltsParametersControl.ThisExtension = null;
            // 
            // leftBoltsParametersControl
            // 
            resources.ApplyResources(leftBoltsParametersControl, "leftBoltsParametersControl");
            leftBoltsParametersControl.Name = "leftBoltsParametersControl";
            leftBoltsParametersControl.ThisExtension = null;
            // 
            // diameterLabel
            // 
            resources.ApplyResources(diameterLabel, "diameterLabel");
            diameterLabel.Name = "diameterLabel";
            // 
            // classLabel
            // 
            resources.ApplyResources(classLabel, "classLabel");
            classLabel.Name = "classLabel";
            // 
            // shearPortionLabel
            // 
            resources.ApplyResources(shearPortionLabel, "shearPortionLabel");
            shearPortionLabel.Name = "shearPortionLabel";
            // 
            // connectionCategoryLabel
            // 
            resources.ApplyResources(connectionCategoryLabel, "connectionCategoryLabel");
            connectionCategoryLabel.Name = "connectionCategoryLabel";
            // 
            // miLabel
            // 
            resources.ApplyResources(miLabel, "miLabel");
            miLabel.Name = "miLabel";
            // 
            // ksFactorLabel
            // 
            resources.ApplyResources(ksFactorLabel, "ksFactorLabel");
            ksFactorLabel.Name = "ksFactorLabel";
            // 
            // rowsLabel
            // 
            resources.ApplyResources(rowsLabel, "rowsLabel");
            rowsLabel.Name = "rowsLabel";
            // 
            // colsLabel
            // 
            resources.ApplyResources(colsLabel, "colsLabel");
            colsLabel.Name = "colsLabel";
            // 
            // e1Label
            // 
            resources.ApplyResources(e1Label, "e1Label");
            e1Label.Name = "e1Label";
            // 
            // p1Label
            // 
            resources.ApplyResources(p1Label, "p1Label");
            p1Label.Name = "p1Label";
            // 
            // e2Label
            // 
            resources.ApplyResources(e2Label, "e2Label");
            e2Label.Name = "e2Label";
            // 
            // p2Label
            // 
            resources.ApplyResources(p2Label, "p2Label");
            p2Label.Name = "p2Label";
            // 
            // UserControlWebBolts
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(p2Label);
            Controls.Add(e2Label);
            Controls.Add(p1Label);
            Controls.Add(e1Label);
            Controls.Add(colsLabel);
            Controls.Add(rowsLabel);
            Controls.Add(ksFactorLabel);
            Controls.Add(miLabel);
            Controls.Add(connectionCategoryLabel);
            Controls.Add(shearPortionLabel);
            Controls.Add(classLabel);
            Controls.Add(diameterLabel);
            Controls.Add(leftBoltsParametersControl);
            Controls.Add(rightBoltsParametersControl);
            Controls.Add(pictureBox);
            Name = "UserControlWebBolts";
            VisibleChanged += UserControlWebPlates_VisibleChanged;
            Enter += UserControlWebPlates_VisibleChanged;
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

		#endregion
	}
}
