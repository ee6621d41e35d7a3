/*
 * Declares the anchorage page's controls and builds the page. The constructor lets
 * InitializeComponent create the controls, then registers the fourteen length boxes and the two
 * count boxes with the page's unit manager (DFM), so that each box converts between interface and
 * base units and enforces a lower bound. The caption of the material label is saved before any
 * data is shown. Dispose releases the designer's component container, then the page itself.
 */
using System.ComponentModel;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    /// <summary>
    /// The anchorage page: its controls (made by InitializeComponent), its constructor and Dispose. The page's
    /// counts (rows, columns) are plain numbers; every other field is a length that must be positive, except the
    /// hook lengths L3, L4, which may be zero.
    /// </summary>
    internal partial class UsrCtrlAnchorage
    {
        /// <summary>
        /// Holds the designer-made components that are not child controls; Dispose checks it for
        /// null because it is null when none were created.
        /// </summary>
        private IContainer components;

        /// <summary>The query that shows the controls the anchorage, the base and the code call for.</summary>
        private const string QUERY_PROPER_CONTROLS = "ProperControls";

        private REX.Common.Engine.Controls.ComboBoxImage TypeComboBoxImage;
        private REX.Common.Engine.Controls.ComboBoxImage arrangeComboBoxImage;
        private REX.Common.Engine.Controls.REXIndexLabel L1IndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel L2IndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel L3IndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel L4IndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel d0IndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel eHIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel eHIndexLabelHelp;
        private REX.Common.Engine.Controls.REXIndexLabel eVIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel lpIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel mIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel nHIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel nVIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel4;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel5;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel7;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel8;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel9;
        private REX.Controls.Forms.REXEditBox L1EditBox;
        private REX.Controls.Forms.REXEditBox L2EditBox;
        private REX.Controls.Forms.REXEditBox L3EditBox;
        private REX.Controls.Forms.REXEditBox L4EditBox;
        private REX.Controls.Forms.REXEditBox bpEditBox;
        private REX.Controls.Forms.REXEditBox bppEditBox;
        private REX.Controls.Forms.REXEditBox d0EditBox;
        private REX.Controls.Forms.REXEditBox eHEditBox;
        private REX.Controls.Forms.REXEditBox eVEditBox;
        private REX.Controls.Forms.REXEditBox lpEditBox;
        private REX.Controls.Forms.REXEditBox lppEditBox;
        private REX.Controls.Forms.REXEditBox mEditBox;
        private REX.Controls.Forms.REXEditBox nHEditBox;
        private REX.Controls.Forms.REXEditBox nVEditBox;
        private REX.Controls.Forms.REXEditBox tpEditBox;
        private REX.Controls.Forms.REXEditBox tppEditBox;
        private REX.Controls.Forms.REXPictureBox arrangePictureBox;
        private REX.Controls.Forms.REXPictureBox pictureBox;
        private System.Windows.Forms.CheckBox horEqualSpacCheckBox;
        private System.Windows.Forms.CheckBox vertEqualSpacCheckBox;
        private System.Windows.Forms.ComboBox ClassMaterComboBox;
        private System.Windows.Forms.ComboBox DiameterComboBox;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.GroupBox AnchorGroupBox;
        private System.Windows.Forms.GroupBox ShearPlaneGroupBox;
        private System.Windows.Forms.GroupBox SpacesGroupBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ImageList AnchorTypeImageList;
        private System.Windows.Forms.ImageList AnchorageImageList;
        private System.Windows.Forms.Label ClassMaterLabel;
        private System.Windows.Forms.Label DimaeterLabel;
        private System.Windows.Forms.Label TypeLabel;
        private System.Windows.Forms.Label arrangeLabel;
        private System.Windows.Forms.Label eHLabel;
        private System.Windows.Forms.Label eVLabel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label mLabel;
        private System.Windows.Forms.Label nHLabel;
        private System.Windows.Forms.Label nVlabel;
        private System.Windows.Forms.Panel anchoragePanel;
        private System.Windows.Forms.PictureBox LineEditPosFixed;
        private System.Windows.Forms.PictureBox LineEditPosPinned;
        private System.Windows.Forms.PictureBox LineSpacePosFixed;
        private System.Windows.Forms.PictureBox LineTittlePosFixed;
        private System.Windows.Forms.PictureBox LineTittlePosPinned;
        private System.Windows.Forms.PictureBox LineValPosFixed;
        private System.Windows.Forms.PictureBox LineValPosPinned;
        private System.Windows.Forms.PictureBox rectSpaceEditSizeFixed;
        private System.Windows.Forms.RadioButton ThreadedRadioButton;
        private System.Windows.Forms.RadioButton UnthreadedRadioButton;

        /// <summary>The material caption of the bolts' class/material label (the 508 detail chooses bolts by material).</summary>
        private string m_MaterText;

        /// <summary>
        /// The base constructor runs first, so DFM and EPS are ready when the boxes are registered
        /// below.
        /// </summary>
        public UsrCtrlAnchorage(REXExtension Ext)
            : base(Ext)
        {
            // Must come first: every control field is null until this call, and each line after it
            // dereferences them.
            InitializeComponent();
            // Taken while the label still holds its designer text; SetDialog_Robot switches between it and the class text.
            m_MaterText = ClassMaterLabel.Text;

            // Every box is registered as a length, so a value shown in the user's unit is stored
            // in base units. Each box also gets EPS as its minimum, so zero and negative entries
            // are refused.
            foreach (REX.Controls.Forms.REXEditBox box in new[] { eVEditBox, eHEditBox, mEditBox, L1EditBox, L2EditBox, L3EditBox, L4EditBox, d0EditBox, lpEditBox, bpEditBox, tpEditBox, lppEditBox, bppEditBox, tppEditBox })
            {
                DFM.AddUnitObject(box, EUnitType.Dimensions_Length);
                DFM.SetBaseMinValue(box, true, EPS);
            }

            // Set after the loop so that L3's bound replaces the EPS bound the loop gave it. A
            // minimum just below zero lets 0 through: 0 > -1e-11 passes, while -0.001 fails.
            DFM.SetBaseMinValue(L3EditBox, true, -1e-11);
            // Same bound as L3, for the same reason: the hook length L4 may be zero.
            DFM.SetBaseMinValue(L4EditBox, true, -1e-11);
            // The counts are registered as unitless numbers, so no length conversion touches them.
            DFM.AddUnitObject(nVEditBox, EUnitType.Other_Number);
            DFM.AddUnitObject(nHEditBox, EUnitType.Other_Number);
            // A minimum of 1 means each count needs at least one bolt line, and 0 is refused.
            DFM.SetBaseMinValue(nVEditBox, true, 1);
            DFM.SetBaseMinValue(nHEditBox, true, 1);
        }

        /// <summary>
        /// Follows the standard dispose pattern: managed parts are released only when called
        /// through Dispose() and not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Skips release when the designer created no container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base releases the child controls and the window handle.
            base.Dispose(disposing);
        }
    }
}
