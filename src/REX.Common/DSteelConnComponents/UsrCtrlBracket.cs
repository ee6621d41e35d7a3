/*
 * Loads one bracket's length, width, thickness, material and fix type into the form and writes
 * them back to the shared bracket object. The caller runs SetParameters first, then SetLayout once
 * to build units, lists and labels, then SetDialog to show the data and SetData to store edits.
 * Two handlers write to the bracket at once: a fix-type change triggers a preview redraw and a
 * layout refresh, and leaving the width box triggers SetE1. SetDialogFlag keeps those handlers
 * quiet while SetDialog fills the fields.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using REX;
using REX.Common;
using REX.Common.Engine.Controls;                 
using REX.Common.Robot.Tools;

using REX.Controls.Forms;
using REX.Controls.Common;

using REX.DSteelConnBeamData;

namespace REX.DSteelConnComponents
{
    /// <summary>
    /// Edits one bracket, upper or lower, of a connection. Field values go into m_Bracket and the
    /// preview is redrawn through the shared bitmap manager.
    /// </summary>
    public class UsrCtrlBracket : REXExtensionControl, RassExtensionDialInterface
    {
    #region Declarations
        /// <summary>
        /// Only read for the global material list shown in MaterialComboBox.
        /// </summary>
        private DSteelConnBeamData.Data m_Data;
		/// <summary>
		/// The bracket that SetData and both change handlers write into.
		/// </summary>
		private DSteelConnBeamData.Data.BracketParams m_Bracket;
		/// <summary>
		/// Taken from the extension in SetParameters. It registers the edit boxes as length fields
		/// and moves values between them and the bracket.
		/// </summary>
		private REXDFM dfm;
		private BitmapManagerBrackets m_BMgr;
		/// <summary>
		/// Resource names for the fix-type images; SetLayout reads entries 0 and 1.
		/// </summary>
		private string[] m_Combos;
		private ResourceManager m_ResourceManager;
        /// <summary>
        /// True only while SetDialog runs; both handlers return at once when it is set.
        /// </summary>
        private bool SetDialogFlag = false;
        /// <summary>
        /// Chooses the u or d subscript on the three index labels.
        /// </summary>
        private bool m_IsUpper;
        private System.ComponentModel.IContainer components;
		#endregion declarations

        private Label LengthLabel;
        private Label WidthLabel;
        private Label ThickLabel;
        private Label ConnectedLabel;
        private ComboBoxImage Conn2BeamComboBoxImage;
        private Label MaterialLabel;
        private REXEditBox lbEditBox;
        private REXEditBox bbEditBox;
        private REXEditBox tbEditBox;
        private REXIndexLabel lbIndexLabel;
        private REXIndexLabel bbIndexLabel;
        private REXIndexLabel tbIndexLabel;
        private ComboBox MaterialComboBox;
        private GroupBox TitleGroupBox;

        public UsrCtrlBracket()
			{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            //Is used to scale image according to screen resolution
            Conn2BeamComboBoxImage.AdjustToCurrentResolution();
        }

        #region IConnComponentDialogInterface Members

        /// <summary>
        /// Must be called before SetLayout, which uses dfm, m_Data, m_Combos and the resource
        /// manager. combos needs at least two resource names: image 0 for welded, image 1 for
        /// jointed.
        /// </summary>
        public void SetParameters(REXExtension Ext, BitmapManagerBrackets bMgr, string[] combos, DSteelConnBeamData.Data.BracketParams bracket, bool isUpper, DSteelConnBeamData.Data data, ResourceManager ResourceManager)
		{
			// Set before dfm, because dfm is read from this extension on the next lines.
			base.ThisExtension = Ext;
			m_BMgr = bMgr;
			m_Bracket = bracket;
			dfm = base.ThisExtension.DFM;
			m_Data = data;
			m_Combos = combos;
			m_ResourceManager = ResourceManager;
            m_IsUpper = isUpper;
		}

		public void SetLayout()
		{
			REXTools.UpdateUnitName(base.ThisExtension, this);

            // After this, the three boxes take part in the extension's length unit handling, so
            // SetDialog and SetData go through dfm instead of the boxes' text.
            dfm.AddUnitObject(lbEditBox, Autodesk.REX.Framework.EUnitType.eUT_LENGTH, 1);
            dfm.AddUnitObject(bbEditBox, Autodesk.REX.Framework.EUnitType.eUT_LENGTH, 1);
            dfm.AddUnitObject(tbEditBox, Autodesk.REX.Framework.EUnitType.eUT_LENGTH, 1);

            // add materials
            MaterialComboBox.Items.Clear();
            // Clear comes first, so a second SetLayout call does not list each material twice.
            MaterialComboBox.Items.AddRange(m_Data.Global.availableMaterials);

            //Init component type comboBoxImage
            Conn2BeamComboBoxImage.Items.Clear();
            // Set before any images are added so both entries share the 55x55 size.
            Conn2BeamComboBoxImage.ImageList.ImageSize = new Size(55, 55);

            // The cast assumes each named resource is a Bitmap; fewer than two names in m_Combos
            // makes these lines throw.
            Conn2BeamComboBoxImage.ImageList.Images.Add(((System.Drawing.Bitmap)(this.m_ResourceManager.GetObject(m_Combos[0]))));
            Conn2BeamComboBoxImage.ImageList.Images.Add(((System.Drawing.Bitmap)(this.m_ResourceManager.GetObject(m_Combos[1]))));

            // Item order must match image order: index 0 means weldType and index 1 means joint,
            // here and in SetDialog, SetData and the change handler.
            Conn2BeamComboBoxImage.Items.Add(new ImageComboItem(0));
            Conn2BeamComboBoxImage.Items.Add(new ImageComboItem(1));

            // The u/d subscript tells the upper bracket from the lower one.
            lbIndexLabel.Text = m_IsUpper ? "l{bu} = " : "l{bd} = ";
            bbIndexLabel.Text = m_IsUpper ? "b{bu} = " : "b{bd} = ";
            tbIndexLabel.Text = m_IsUpper ? "t{bu} = " : "t{bd} = ";
        }

		public void SetDialog()
		{
            // Blocks the change handlers while fields are loaded from data. Otherwise setting
            // SelectedIndex would write back to the model and redraw the preview mid-load.
            SetDialogFlag = true;

            // Length and width are written through their val member, while thickness is written
            // directly.
            dfm.SetDataBase(lbEditBox, m_Bracket.length.val);
            dfm.SetDataBase(bbEditBox, m_Bracket.width.val);
            dfm.SetDataBase(tbEditBox, m_Bracket.thick);

            // joint maps to 1; any other FixType shows as welded.
            Conn2BeamComboBoxImage.SelectedIndex = (m_Bracket.joint2beam == DSteelConnBeamData.Data.FixType.joint) ? 1 : 0;

            // Text is set rather than SelectedIndex, so a stored name that is not in the list
            // still appears.
            MaterialComboBox.Text = m_Bracket.materialName;

            SetDialogFlag = false;
		}

        public void SetData()
		{
            // There is no SetDialogFlag check here, so each call copies all five fields from the
            // controls into the bracket.
            m_Bracket.length.val = dfm.GetDataBase(lbEditBox);
            m_Bracket.width.val = dfm.GetDataBase(bbEditBox);
            m_Bracket.thick = dfm.GetDataBase(tbEditBox);
            // Text is read rather than SelectedItem. The combo keeps the default editable style,
            // so a typed name not in the list is stored as well.
            m_Bracket.materialName = MaterialComboBox.Text;

            // Any index other than 0, including -1 with no selection, is stored as joint.
            m_Bracket.joint2beam = (Conn2BeamComboBoxImage.SelectedIndex == 0) ? DSteelConnBeamData.Data.FixType.weldType : DSteelConnBeamData.Data.FixType.joint;
		}

        public void EnableControls(bool enable)
        {
            // Disabling the group box also disables every input inside it.
            TitleGroupBox.Enabled = enable;
        }

		#endregion
        /// <summary>
        /// This event handler is invoked when the Conn2BeamComboBoxImage selected index is changed.
        /// </summary>
        private void Conn2BeamComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Example: SetDialog loads a joint bracket, so index 1 is set while the flag is true,
            // and the handler returns without redrawing.
            if (SetDialogFlag) return;
            // This handler is wired only to Conn2BeamComboBoxImage, whose type is used here as a
            // ComboBox.
            var e2b = sender as ComboBox;
            // The model is updated before ManageBitmaps so the redraw sees the new fix type.
            m_Bracket.joint2beam = (e2b.SelectedIndex == 0)? DSteelConnBeamData.Data.FixType.weldType : DSteelConnBeamData.Data.FixType.joint;
            // The preview is redrawn first, then the extension updates which layouts are visible
            // for the new fix type.
            m_BMgr.ManageBitmaps();
            ((RassExtensionInterface)this.ThisExtension).SetVisibleLayouts();
        }

        /// <summary>
        /// Width is written back as soon as the box loses focus so SetE1 can recompute at once.
        /// Length and thickness are only stored in SetData.
        /// </summary>
        private void bbEditBox_Leave(object sender, EventArgs e)
        {
            if (SetDialogFlag) return;
            // The value comes from dfm as a stored value, the same way SetData reads it.
            m_Bracket.width.val = dfm.GetDataBase(bbEditBox);
            ((RassExtensionInterface)ThisExtension).SetE1();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBracket));
            this.LengthLabel = new System.Windows.Forms.Label();
            this.WidthLabel = new System.Windows.Forms.Label();
            this.ThickLabel = new System.Windows.Forms.Label();
            this.ConnectedLabel = new System.Windows.Forms.Label();
            this.Conn2BeamComboBoxImage = new REX.Common.Engine.Controls.ComboBoxImage();
            this.MaterialLabel = new System.Windows.Forms.Label();
            this.lbEditBox = new REX.Controls.Forms.REXEditBox();
            this.bbEditBox = new REX.Controls.Forms.REXEditBox();
            this.tbEditBox = new REX.Controls.Forms.REXEditBox();
            this.lbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.bbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.tbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.MaterialComboBox = new System.Windows.Forms.ComboBox();
            this.TitleGroupBox = new System.Windows.Forms.GroupBox();
            this.TitleGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // LengthLabel
            // 
            resources.ApplyResources(this.LengthLabel, "LengthLabel");
            this.LengthLabel.Name = "LengthLabel";
            // 
            // WidthLabel
            // 
            resources.ApplyResources(this.WidthLabel, "WidthLabel");
            this.WidthLabel.Name = "WidthLabel";
            // 
            // ThickLabel
            // 
            resources.ApplyResources(this.ThickLabel, "ThickLabel");
            this.ThickLabel.Name = "ThickLabel";
            // 
            // ConnectedLabel
            // 
            resources.ApplyResources(this.ConnectedLabel, "ConnectedLabel");
            this.ConnectedLabel.Name = "ConnectedLabel";
            // 
            // Conn2BeamComboBoxImage
            // 
            this.Conn2BeamComboBoxImage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.Conn2BeamComboBoxImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Conn2BeamComboBoxImage.FormattingEnabled = true;
            resources.ApplyResources(this.Conn2BeamComboBoxImage, "Conn2BeamComboBoxImage");
            this.Conn2BeamComboBoxImage.Name = "Conn2BeamComboBoxImage";
            this.Conn2BeamComboBoxImage.SelectedIndexChanged += new System.EventHandler(this.Conn2BeamComboBoxImage_SelectedIndexChanged);
            // 
            // MaterialLabel
            // 
            resources.ApplyResources(this.MaterialLabel, "MaterialLabel");
            this.MaterialLabel.Name = "MaterialLabel";
            // 
            // lbEditBox
            // 
            this.lbEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.lbEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.lbEditBox.Complex = false;
            this.lbEditBox.ComplexSpaceSeparator = false;
            this.lbEditBox.ComplexUnitOnEnd = false;
            this.lbEditBox.CorrectValue = "";
            this.lbEditBox.DataType = REX.Controls.Common.EControlType.DECIMAL;
            this.lbEditBox.Epsilon = 0D;
            this.lbEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lbEditBox, "lbEditBox");
            this.lbEditBox.MaxTokens = 0;
            this.lbEditBox.MinTokens = 0;
            this.lbEditBox.Name = "lbEditBox";
            this.lbEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eSTANDARD;
            this.lbEditBox.OriginalTextOnEnter = true;
            this.lbEditBox.RangeMax = 0D;
            this.lbEditBox.RangeMin = 0D;
            this.lbEditBox.RememberCorrect = true;
            this.lbEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUNDING_0;
            this.lbEditBox.RoundingIncrement = 0.00000001D;
            this.lbEditBox.Separator = ".";
            // 
            // bbEditBox
            // 
            this.bbEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.bbEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.bbEditBox.Complex = false;
            this.bbEditBox.ComplexSpaceSeparator = false;
            this.bbEditBox.ComplexUnitOnEnd = false;
            this.bbEditBox.CorrectValue = "";
            this.bbEditBox.DataType = REX.Controls.Common.EControlType.DECIMAL;
            this.bbEditBox.Epsilon = 0D;
            this.bbEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.bbEditBox, "bbEditBox");
            this.bbEditBox.MaxTokens = 0;
            this.bbEditBox.MinTokens = 0;
            this.bbEditBox.Name = "bbEditBox";
            this.bbEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eSTANDARD;
            this.bbEditBox.OriginalTextOnEnter = true;
            this.bbEditBox.RangeMax = 0D;
            this.bbEditBox.RangeMin = 0D;
            this.bbEditBox.RememberCorrect = true;
            this.bbEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUNDING_0;
            this.bbEditBox.RoundingIncrement = 0.00000001D;
            this.bbEditBox.Separator = ".";
            this.bbEditBox.Leave += new System.EventHandler(this.bbEditBox_Leave);
            // 
            // tbEditBox
            // 
            this.tbEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.tbEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.tbEditBox.Complex = false;
            this.tbEditBox.ComplexSpaceSeparator = false;
            this.tbEditBox.ComplexUnitOnEnd = false;
            this.tbEditBox.CorrectValue = "";
            this.tbEditBox.DataType = REX.Controls.Common.EControlType.DECIMAL;
            this.tbEditBox.Epsilon = 0D;
            this.tbEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.tbEditBox, "tbEditBox");
            this.tbEditBox.MaxTokens = 0;
            this.tbEditBox.MinTokens = 0;
            this.tbEditBox.Name = "tbEditBox";
            this.tbEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eSTANDARD;
            this.tbEditBox.OriginalTextOnEnter = true;
            this.tbEditBox.RangeMax = 0D;
            this.tbEditBox.RangeMin = 0D;
            this.tbEditBox.RememberCorrect = true;
            this.tbEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUNDING_0;
            this.tbEditBox.RoundingIncrement = 0.00000001D;
            this.tbEditBox.Separator = ".";
            // 
            // lbIndexLabel
            // 
            this.lbIndexLabel.IndexCoeff = 0.9D;
            this.lbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.lbIndexLabel, "lbIndexLabel");
            this.lbIndexLabel.Name = "lbIndexLabel";
            // 
            // bbIndexLabel
            // 
            this.bbIndexLabel.IndexCoeff = 0.9D;
            this.bbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.bbIndexLabel, "bbIndexLabel");
            this.bbIndexLabel.Name = "bbIndexLabel";
            // 
            // tbIndexLabel
            // 
            this.tbIndexLabel.IndexCoeff = 0.9D;
            this.tbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tbIndexLabel, "tbIndexLabel");
            this.tbIndexLabel.Name = "tbIndexLabel";
            // 
            // MaterialComboBox
            // 
            this.MaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.MaterialComboBox, "MaterialComboBox");
            this.MaterialComboBox.Name = "MaterialComboBox";
            // 
            // TitleGroupBox
            // 
            this.TitleGroupBox.Controls.Add(this.lbIndexLabel);
            this.TitleGroupBox.Controls.Add(this.MaterialComboBox);
            this.TitleGroupBox.Controls.Add(this.LengthLabel);
            this.TitleGroupBox.Controls.Add(this.tbIndexLabel);
            this.TitleGroupBox.Controls.Add(this.WidthLabel);
            this.TitleGroupBox.Controls.Add(this.bbIndexLabel);
            this.TitleGroupBox.Controls.Add(this.ThickLabel);
            this.TitleGroupBox.Controls.Add(this.ConnectedLabel);
            this.TitleGroupBox.Controls.Add(this.tbEditBox);
            this.TitleGroupBox.Controls.Add(this.Conn2BeamComboBoxImage);
            this.TitleGroupBox.Controls.Add(this.bbEditBox);
            this.TitleGroupBox.Controls.Add(this.MaterialLabel);
            this.TitleGroupBox.Controls.Add(this.lbEditBox);
            resources.ApplyResources(this.TitleGroupBox, "TitleGroupBox");
            this.TitleGroupBox.Name = "TitleGroupBox";
            this.TitleGroupBox.TabStop = false;
            // 
            // UsrCtrlBracket
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TitleGroupBox);
            this.Name = "UsrCtrlBracket";
            this.TitleGroupBox.ResumeLayout(false);
            this.TitleGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
