using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnB2G.Resources.Dialogs
{
    /// <summary>
    /// The number of beams at the girder (one, or one on each side) and whether the two sides are
    /// symmetrical.
    /// </summary>
    internal class UsrCtrlBeamsNumber : REXExtensionControl, RassExtensionDialInterface
    {
        /// <summary>
        /// Set only in SetDialog, so SetDialog must run before SetData or either change handler.
        /// </summary>
        private Data m_Data;
        private Extension ext;
        private BitmapManagerSelection bMgr;

        /// <summary>
        /// Set while SetDialog loads the controls, so the change handlers do not write back
        /// half-loaded values.
        /// </summary>
        private bool SetDialogFlag = false;

        private GroupBox SidesNumberGroupBox;
        private CheckBox SymetricCheckBox;
        private RadioButton DoubleRadioButton;
        private RadioButton OneRadioButton;

        public UsrCtrlBeamsNumber()
        {
            InitializeComponent();
        }

        /// <summary>
        /// bMgr is set only here; the radio handler calls it, so the parameterless constructor
        /// leaves a control whose radio handler cannot run.
        /// </summary>
        public UsrCtrlBeamsNumber(REXExtension Ext, BitmapManagerSelection bMgr)
            : base(Ext)
        {
            InitializeComponent();
            this.bMgr = bMgr;
        }

        public void SetLayout()
        {
        }

        public void SetDialog()
        {
            // Raised before any Checked assignment, because each one fires CheckedChanged; it is
            // cleared only at the end.
            SetDialogFlag = true;
            ext = (Extension)ThisExtension;
            m_Data = ext.Data;
            // Only these design codes let the user choose one or two beams and symmetry.
            bool tmp = (m_Data.Global.code == Data.JointCodeNumber.PN03200
                        || m_Data.Global.code == Data.JointCodeNumber.EURO2004_POL
                        || m_Data.Global.code == Data.JointCodeNumber.EURO2004_FRA
                        || m_Data.Global.code == Data.JointCodeNumber.EURO2004_SWE
                        || m_Data.Global.code == Data.JointCodeNumber.EURO2004);
            SymetricCheckBox.Checked = m_Data.Selection.symmetrical;
            DoubleRadioButton.Checked = m_Data.Selection.beamExistLeft;
            // Set as a pair from the same flag, so exactly one button is checked whatever
            // beamExistLeft holds.
            OneRadioButton.Checked = !m_Data.Selection.beamExistLeft;
            // A joint taken from the structure keeps its beam count.
            DoubleRadioButton.Enabled = !m_Data.Global.isFromStructure && tmp;
            OneRadioButton.Enabled = !m_Data.Global.isFromStructure && tmp;
            // Symmetry is offered only when two beams exist, and only for the same codes as the
            // beam count.
            SymetricCheckBox.Enabled = tmp && m_Data.Selection.beamExistLeft;
            SetDialogFlag = false;
        }

        /// <summary>
        /// Writes the control states back with no check that they are enabled.
        /// </summary>
        public void SetData()
        {
            m_Data.Selection.symmetrical = SymetricCheckBox.Checked;
            m_Data.Selection.beamExistLeft = DoubleRadioButton.Checked;
        }

        public bool IsVisible()
        {
            return true;
        }

        /// <summary>
        /// Fires for both radio buttons' changes (they exclude each other), so it covers both
        /// choices.
        /// </summary>
        private void OneRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag) return;

            RadioButton radioBtn = sender as RadioButton;
            // Only OneRadioButton is wired to this handler, so sender is always it: checked means
            // one beam and no left beam.
            m_Data.Selection.beamExistLeft = !radioBtn.Checked;
            SymetricCheckBox.Enabled = !radioBtn.Checked;
            // Going to two beams with angles selected turns on the left angle as well.
            if (m_Data.Selection.beamExistLeft && m_Data.Selection.angle)
            {
                m_Data.AngleLeft.exist = true;
            }

            // Called after the data is updated, so bMgr sees the new beam count.
            bMgr.ElementsComboChanged();
        }

        private void SymetricCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag) return;

            m_Data.Selection.symmetrical = ((CheckBox)sender).Checked;
            ((RassExtensionInterface)ThisExtension).CopyRightToLeft(m_Data.Selection.symmetrical);
        }

        private void InitializeComponent()
        {
            SidesNumberGroupBox = new GroupBox();
            SymetricCheckBox = new CheckBox();
            DoubleRadioButton = new RadioButton();
            OneRadioButton = new RadioButton();
            SidesNumberGroupBox.SuspendLayout();
            SuspendLayout();

            OneRadioButton.Name = "OneRadioButton";
            OneRadioButton.Text = "One beam";
            OneRadioButton.Location = new Point(10, 20);
            OneRadioButton.Size = new Size(120, 20);
            OneRadioButton.CheckedChanged += OneRadioButton_CheckedChanged;

            DoubleRadioButton.Name = "DoubleRadioButton";
            DoubleRadioButton.Text = "Two beams";
            DoubleRadioButton.Location = new Point(140, 20);
            DoubleRadioButton.Size = new Size(120, 20);

            SymetricCheckBox.Name = "SymetricCheckBox";
            SymetricCheckBox.Text = "Symmetrical";
            SymetricCheckBox.Location = new Point(270, 20);
            SymetricCheckBox.Size = new Size(120, 20);
            SymetricCheckBox.CheckedChanged += SymetricCheckBox_CheckedChanged;

            SidesNumberGroupBox.Name = "SidesNumberGroupBox";
            SidesNumberGroupBox.Text = "Beams";
            SidesNumberGroupBox.Location = new Point(3, 3);
            SidesNumberGroupBox.Size = new Size(400, 50);
            SidesNumberGroupBox.Controls.AddRange(new Control[] { OneRadioButton, DoubleRadioButton, SymetricCheckBox });

            Controls.Add(SidesNumberGroupBox);
            Name = "UsrCtrlBeamsNumber";
            Size = new Size(410, 58);
            SidesNumberGroupBox.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
