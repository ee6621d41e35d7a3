/*
 * Edits the upper, lower and column-base plate data of a connection through three child plate
 * editors, two checkboxes and an illustration. Each override forwards to the matching method of
 * all three editors (Initialize, SetLayout, SetDialog or SetData) and then deals with the
 * base-plate and centre-anchor flags in ThisData.Plates itself. The picture is chosen from the
 * stiffener type and the upper-plate and base-plate flags. OnProperLayoutChange and the base-plate
 * checkbox handler both refresh it. Both checkbox handlers write their flag into ThisData at once,
 * so the stored values follow the boxes even before SetData_Common runs.
 */
using REX.Common.Steel.Connections;
using REX.Controls.Forms;
using REX.DSteelConnColumnB.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using REX.DSteelConnColumnB.Data;
using static REX.DSteelConnColumnB.Data.BaseStiffTypesParams;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    internal class UsrCtrlPlates : UserControlBaseClass
    {
        /// <summary>
        /// InitializeComponent creates the child editors and checkboxes, and it runs first so that
        /// they exist before InitializeControl.
        /// </summary>
        public UsrCtrlPlates(REX.Common.REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
            InitializeControl();
        }
        #region Common
        /// <summary>
        /// The three editors share the UsrCtrlPlate type. The Types value passed here decides
        /// whether each one edits the upper, lower or base plate.
        /// </summary>
        protected override void InitializeControl_Common()
        {
            UsrCtrlUpPlate.Initialize(UsrCtrlPlate.Types.UpPlate, ThisMainExtension);
            UsrCtrlDownPlate.Initialize(UsrCtrlPlate.Types.DownPlate, ThisMainExtension);
            UsrCtrlBasePlate.Initialize(UsrCtrlPlate.Types.BasePlate, ThisMainExtension);
        }

        protected override void SetLayout_CodeIndependent()
        {
            UsrCtrlUpPlate.SetLayout();
            UsrCtrlDownPlate.SetLayout();
            // Without a design code, the base plate and its checkbox are always editable.
            UsrCtrlBasePlate.Enabled = true;
            columnBasePlateCheckBox.Enabled = true;
            UsrCtrlBasePlate.SetLayout();
        }

        /// <summary>
        /// The upper and lower editors are laid out as in SetLayout_CodeIndependent. Only the base
        /// editor and the two checkboxes depend on the selected joint code and column base type.
        /// </summary>
        protected override void SetLayout_Robot()
        {
            UsrCtrlUpPlate.SetLayout();
            UsrCtrlDownPlate.SetLayout();

            JointCodeNumber code = ThisData.Global.code;

            // The base plate is editable only for these two base-column-end codes. The centre
            // anchor option appears only for a pinned base.
            if (code == JointCodeNumber.RS_AISC_BASE_COLUMN_END_3D || code == JointCodeNumber.RS_AISC_BASE_COLUMN_END_STANDARD)
            {
                UsrCtrlBasePlate.Enabled = true;
                columnBasePlateCheckBox.Enabled = true;
                CenterAnchorCheckBox.Visible = ThisData.Global.columnBaseType == ColumnBaseType.PINNED;
            }
            else
            {
                UsrCtrlBasePlate.Enabled = false;
                columnBasePlateCheckBox.Enabled = false;
                // A hidden centre anchor box keeps its Checked value, and SetData_Common still
                // stores it.
                CenterAnchorCheckBox.Visible = false;
            }

            // The base editor is laid out last, after its Enabled state has been decided for this
            // code.
            UsrCtrlBasePlate.SetLayout();
        }
        protected override void SetDialog_Common()
        {  // Setting a controls before the dialog is shown to the user
            
            UsrCtrlUpPlate.SetDialog();
            UsrCtrlDownPlate.SetDialog();
            UsrCtrlBasePlate.SetDialog();

            // Changing Checked here raises CheckedChanged, so the weld controls, base-plate layout
            // and picture are refreshed as well.
            columnBasePlateCheckBox.Checked = ThisData.Plates.isBasePlate;
            // This raises CenterAnchorCheckBox_CheckedChanged when the value changes, and that
            // handler only writes the same value back, so nothing else is refreshed.
            CenterAnchorCheckBox.Checked = ThisData.Plates.isCenterAnchor;
        }
        protected override void SetData_Common()
        {  // Getting a data from controls

            UsrCtrlUpPlate.SetData();
            UsrCtrlDownPlate.SetData();
            UsrCtrlBasePlate.SetData();

            // The checkbox handlers already store these flags. Copying them here also keeps
            // ThisData in step when no CheckedChanged was raised.
            ThisData.Plates.isBasePlate = columnBasePlateCheckBox.Checked;
            ThisData.Plates.isCenterAnchor = CenterAnchorCheckBox.Checked;
        }
        public void SetProperPicture() 
        {
            // Picture choice depends on stiffener type, upper-plate flag and base-plate flag. Only
            // the simple type with an upper plate shows a base-plate variant. Trapezoid ignores
            // the base-plate flag, and complex ignores both flags.
            switch (ThisData.BaseStiffTypes.stiffType)
            {
                case StiffTypes.simple:
                    if (ThisData.BaseStiffTypes.isUpperPlate)
                    {
                        if (ThisData.Plates.isBasePlate)
                        {
                            pictureBox.Image = Properties.Resources.BMP_Plates_with_simple_stiffs_base;
                        }
                        else
                        {
                            pictureBox.Image = Properties.Resources.BMP_Plates_with_simple_stiffs;
                        }
                        return;
                    }
                    // Simple or trapezoid without an upper plate falls through to the down-only
                    // pictures below.
                    break;
                case StiffTypes.trapezoid:
                    if (ThisData.BaseStiffTypes.isUpperPlate)
                    {

                        pictureBox.Image = Properties.Resources.BMP_Plates_with_trapezoid_stiffs;
                        return;
                    }
                    break;
                case StiffTypes.complex:
                    pictureBox.Image = Properties.Resources.BMP_Plates_complex;
                    return;
                default:
                    break;
            }

            // Reached for simple or trapezoid without an upper plate and for any unlisted type.
            // For example, trapezoid with isUpperPlate false and isBasePlate true shows
            // BMP_Plates_down_only_base.
            if (ThisData.Plates.isBasePlate)
            {
                pictureBox.Image = Properties.Resources.BMP_Plates_down_only_base;
            }
            else
            {
                pictureBox.Image = Properties.Resources.BMP_Plates_down_only;
            }
        }
        /// <summary>
        /// Applies the current stiffener data to the upper-plate editor and the illustration.
        /// </summary>
        public void OnProperLayoutChange()
        {

            switch (ThisData.BaseStiffTypes.stiffType)
            {
                case StiffTypes.simple:
                case StiffTypes.trapezoid:
                    // The upper plate is editable only for simple or trapezoid stiffeners with an
                    // upper plate. ChangeLayout runs after Enabled is set so it sees the new
                    // state.
                    UsrCtrlUpPlate.Enabled = ThisData.BaseStiffTypes.isUpperPlate;
                    UsrCtrlUpPlate.ChangeLayout();
                    break;
                // Complex or any other stiffener type disables the upper editor whatever
                // isUpperPlate holds.
                default:
                    UsrCtrlUpPlate.Enabled = false;
                    UsrCtrlUpPlate.ChangeLayout();
                    break;
            }
            // The illustration depends on the same stiffener data, so it is refreshed with the
            // layout.
            SetProperPicture();
        }

        private void columnBasePlateCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox? chbox = sender as CheckBox;
            // Events from anything other than a CheckBox are ignored.
            if (chbox == null)
                return;

            // Stored here at once, before SetData_Common, because the weld controls and
            // SetProperPicture below read this flag.
            ThisData.Plates.isBasePlate = chbox.Checked;

            // The weld controls on the welds page are re-enabled from the flag just stored, so
            // they are in step with the base-plate choice.
            ThisMainExtension.CtrlWelds.SetEnabledWeldsCtrls();

            // The base editor's layout and the picture follow in this order, both reading the
            // updated flag.
            UsrCtrlBasePlate.ChangeLayout();
            SetProperPicture();
        }
        /// <summary>
        /// Unlike the base-plate box, this one only records its flag and triggers no layout, weld
        /// or picture update.
        /// </summary>
        private void CenterAnchorCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox? chbox = sender as CheckBox;
            if (chbox == null)
                return;

            ThisData.Plates.isCenterAnchor = chbox.Checked;
        }

        #endregion

        /// <summary>
        /// Components created by the designer are released only when disposing explicitly. The base
        /// class then disposes the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the child controls and applies their sizes, positions and texts from the resource
        /// file. It nests the upper editor in PlateGroupBox, the lower editor and centre-anchor box
        /// in DownGroupBox, and the base editor and its checkbox in columnBasePlateGroupBox. It
        /// also hooks up both CheckedChanged handlers. Layout is suspended during setup so that it
        /// is computed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlPlates));
            pictureBox = new REXPictureBox();
            PlateGroupBox = new GroupBox();
            UsrCtrlUpPlate = new UsrCtrlPlate();
            DownGroupBox = new GroupBox();
            CenterAnchorCheckBox = new CheckBox();
            UsrCtrlDownPlate = new UsrCtrlPlate();
            columnBasePlateGroupBox = new GroupBox();
            columnBasePlateCheckBox = new CheckBox();
            UsrCtrlBasePlate = new UsrCtrlPlate();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            PlateGroupBox.SuspendLayout();
            DownGroupBox.SuspendLayout();
            columnBasePlateGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // pictureBox
            // 
            pictureBox.BackColor = Color.White;
            pictureBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(pictureBox, "pictureBox");
            pictureBox.Name = "pictureBox";
            pictureBox.TabStop = false;
            // 
            // PlateGroupBox
            // 
            PlateGroupBox.Controls.Add(UsrCtrlUpPlate);
            resources.ApplyResources(PlateGroupBox, "PlateGroupBox");
            PlateGroupBox.Name = "PlateGroupBox";
            PlateGroupBox.TabStop = false;
            // 
            // UsrCtrlUpPlate
            // 
            resources.ApplyResources(UsrCtrlUpPlate, "UsrCtrlUpPlate");
            UsrCtrlUpPlate.Name = "UsrCtrlUpPlate";
            ((REX.Common.REXExtensionControl)UsrCtrlUpPlate).ThisExtension = null;
            // 
            // DownGroupBox
            // 
            DownGroupBox.Controls.Add(CenterAnchorCheckBox);
            DownGroupBox.Controls.Add(UsrCtrlDownPlate);
            resources.ApplyResources(DownGroupBox, "DownGroupBox");
            DownGroupBox.Name = "DownGroupBox";
            DownGroupBox.TabStop = false;
            // 
            // CenterAnchorCheckBox
            // 
            resources.ApplyResources(CenterAnchorCheckBox, "CenterAnchorCheckBox");
            CenterAnchorCheckBox.Name = "CenterAnchorCheckBox";
            CenterAnchorCheckBox.UseVisualStyleBackColor = true;
            CenterAnchorCheckBox.CheckedChanged += CenterAnchorCheckBox_CheckedChanged;
            // 
            // UsrCtrlDownPlate
            // 
            resources.ApplyResources(UsrCtrlDownPlate, "UsrCtrlDownPlate");
            UsrCtrlDownPlate.Name = "UsrCtrlDownPlate";
            ((REX.Common.REXExtensionControl)UsrCtrlDownPlate).ThisExtension = null;
            // 
            // columnBasePlateGroupBox
            // 
            columnBasePlateGroupBox.Controls.Add(columnBasePlateCheckBox);
            columnBasePlateGroupBox.Controls.Add(UsrCtrlBasePlate);
            resources.ApplyResources(columnBasePlateGroupBox, "columnBasePlateGroupBox");
            columnBasePlateGroupBox.Name = "columnBasePlateGroupBox";
            columnBasePlateGroupBox.TabStop = false;
            // 
            // columnBasePlateCheckBox
            // 
            resources.ApplyResources(columnBasePlateCheckBox, "columnBasePlateCheckBox");
            columnBasePlateCheckBox.Name = "columnBasePlateCheckBox";
            columnBasePlateCheckBox.UseVisualStyleBackColor = true;
            columnBasePlateCheckBox.CheckedChanged += columnBasePlateCheckBox_CheckedChanged;
            // 
            // UsrCtrlBasePlate
            // 
            resources.ApplyResources(UsrCtrlBasePlate, "UsrCtrlBasePlate");
            UsrCtrlBasePlate.Name = "UsrCtrlBasePlate";
            ((REX.Common.REXExtensionControl)UsrCtrlBasePlate).ThisExtension = null;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(columnBasePlateGroupBox);
            Controls.Add(DownGroupBox);
            Controls.Add(PlateGroupBox);
            Controls.Add(pictureBox);
            Name = "UsrCtrlPlates";
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            PlateGroupBox.ResumeLayout(false);
            DownGroupBox.ResumeLayout(false);
            DownGroupBox.PerformLayout();
            columnBasePlateGroupBox.ResumeLayout(false);
            columnBasePlateGroupBox.PerformLayout();
            ResumeLayout(false);
        }

        private REXPictureBox pictureBox;
        private GroupBox PlateGroupBox;
        private GroupBox DownGroupBox;
        /// <summary>
        /// Each editor is given its plate role in InitializeControl_Common. Until then the designer
        /// leaves its ThisExtension null.
        /// </summary>
        private UsrCtrlPlate UsrCtrlUpPlate;
        private UsrCtrlPlate UsrCtrlDownPlate;
        private GroupBox columnBasePlateGroupBox;
        private UsrCtrlPlate UsrCtrlBasePlate;
        private CheckBox columnBasePlateCheckBox;
        private CheckBox CenterAnchorCheckBox;
    }
}
