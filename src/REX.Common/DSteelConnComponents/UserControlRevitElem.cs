/*
 * Hosts a material drop-down list and two read-only edit boxes for one section. SetLayout
 * refreshes unit names and stores the section, then SetDialog reads its material name into the
 * list.
 */
using System.Windows.Forms;

using REX;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using EditBox = REX.Controls.Forms.REXEditBox;

namespace REX.DSteelConnComponents
{
    /// <summary>
    /// Shows a linked element's material; the type and family boxes are read-only.
    /// </summary>
    public class UserControlRevitElem : REXExtensionControl
    {
        /// <summary>
        /// Null until SetLayout runs; SetDialog also needs materialName to be non-null, or reading
        /// Length throws.
        /// </summary>
        SectionParams m_Section;

        System.ComponentModel.IContainer components;
        private EditBox typeEdit;
        private EditBox familyEdit;
        private Label typeLabel;
        private Label familyLabel;
        private Label materialLabel;
        private ComboBox materialCombo;

        public UserControlRevitElem(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the same child controls as the extension constructor, just without an extension.
        /// </summary>
        public UserControlRevitElem()
            : base()
        {
            InitializeComponent();
        }

        #region IConnComponentDialogInterface Members

        /// <summary>
        /// Must run before SetDialog, which reads m_Section.
        /// </summary>
        public void SetLayout(SectionParams section)
        {
            REXTools.UpdateUnitName(base.ThisExtension, this);
            m_Section = section;
        }

        /// <summary>
        /// Each call appends another item, while index 0 still selects the first one added, so
        /// repeated calls keep stale names.
        /// </summary>
        public void SetDialog()
        {
            // An empty material name is shown as "default". The list is drop-down only, so this
            // single entry is the only choice and index 0 selects it.
            materialCombo.Items.Add(m_Section.materialName.Length > 0 ? m_Section.materialName : "default");
            materialCombo.SelectedIndex = 0;
        }

        public void SetData()
        {
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, positions and texts come from ApplyResources, and layout stays suspended until
        /// every control is added.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlRevitElem));
            typeEdit = new EditBox();
            familyEdit = new EditBox();
            typeLabel = new System.Windows.Forms.Label();
            familyLabel = new System.Windows.Forms.Label();
            materialLabel = new System.Windows.Forms.Label();
            materialCombo = new ComboBox();
            SuspendLayout();
            // 
            // typeEdit
            // 
            typeEdit.BackColor = System.Drawing.SystemColors.Window;
	        typeEdit.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
	        typeEdit.CorrectValue = "";
	        typeEdit.DataType = EControlType.DECIMAL;
	        typeEdit.Epsilon = 0D;
	        typeEdit.InvalidCharacters = "";
            resources.ApplyResources(typeEdit, "typeEdit");
            typeEdit.Name = "typeEdit";
	        typeEdit.OnDisableAction = EOnDisable.eSTANDARD;
	        typeEdit.RangeMax = 0D;
	        typeEdit.RangeMin = 0D;
	        typeEdit.ReadOnly = true;
	        typeEdit.RememberCorrect = false;
	        typeEdit.RoundingFractional = EFractialRound.ROUNDING_1;
	        typeEdit.RoundingIncrement = 0.01D;
	        typeEdit.Separator = ",";
            // 
            // familyEdit
            // 
            familyEdit.BackColor = System.Drawing.SystemColors.Window;
	        familyEdit.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
	        familyEdit.CorrectValue = "";
	        familyEdit.Cursor = System.Windows.Forms.Cursors.Arrow;
	        familyEdit.DataType = EControlType.DECIMAL;
	        familyEdit.Epsilon = 0D;
	        familyEdit.InvalidCharacters = "";
            resources.ApplyResources(familyEdit, "familyEdit");
            familyEdit.Name = "familyEdit";
	        familyEdit.OnDisableAction = EOnDisable.eSTANDARD;
	        familyEdit.RangeMax = 0D;
	        familyEdit.RangeMin = 0D;
	        familyEdit.ReadOnly = true;
	        familyEdit.RememberCorrect = false;
	        familyEdit.RoundingFractional = EFractialRound.ROUNDING_1;
	        familyEdit.RoundingIncrement = 0.01D;
	        familyEdit.Separator = ",";
	        // 
	        // typeLabel
	        // 
	        resources.ApplyResources(typeLabel, "typeLabel");
	        typeLabel.Name = "typeLabel";
	        // 
	        // familyLabel
	        // 
	        resources.ApplyResources(familyLabel, "familyLabel");
	        familyLabel.Name = "familyLabel";
	        familyLabel.UseWaitCursor = true;
	        // 
	        // materialLabel
	        // 
	        resources.ApplyResources(materialLabel, "materialLabel");
	        materialLabel.Name = "materialLabel";
	        // 
	        // materialCombo
	        // 
            materialCombo.DropDownStyle = ComboBoxStyle.DropDownList;
	        materialCombo.FormattingEnabled = true;
            resources.ApplyResources(materialCombo, "materialCombo");
	        materialCombo.Name = "materialCombo";
	        // 
	        // $this
	        // 
	        resources.ApplyResources(this, "$this");
	        base.AutoScaleMode = AutoScaleMode.Font;
	        Controls.Add(typeEdit);
	        Controls.Add(familyEdit);
	        Controls.Add(typeLabel);
	        Controls.Add(familyLabel);
	        Controls.Add(materialLabel);
	        Controls.Add(materialCombo);
	        Name = "UserControlRevitElem";
	        ResumeLayout(false);
	        PerformLayout();

        }

        #endregion
    }
}
