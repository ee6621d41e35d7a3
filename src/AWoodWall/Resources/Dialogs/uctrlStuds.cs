/*
 * A WinForms panel that shows and edits the stud chosen by the extension's current stud group. The
 * CurrentStuds setter copies that stud's section, rotation and material into the combos and check
 * box. The change handlers write the choices back into the same stud, which FindStud returns, and
 * store the section or material on the extension. They also refresh the three unit edit boxes
 * through the shared DFM. The section and rotation handlers then regenerate the wall assembly and
 * redraw the view, but the material handler does not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using REX.Common;
using REX.Common.Engine;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.AWoodWall.Resources.Dialogs
{
	/// <summary>
	/// Summary description for uctrlStuds.
	/// </summary>
	internal class uctrlStuds : REXExtensionControl
	{
        /// <summary>
        /// The constructor argument, cast once; every handler reads the current group, wall
        /// assembly and view through it.
        /// </summary>
        private Extension   _Extension;
        /// <summary>
        /// DFM shared with the extension; it holds the values and unit types of txtSectionX,
        /// txtSectionY and txtRo.
        /// </summary>
        private REXDFM      _Dfm = null;

        #region Constructor

		/// <summary>
		/// Binds the unit-aware edit boxes to the DFM, wires its change event and fills both combo
		/// lists. The base cast assumes the extension is always an Extension.
		/// </summary>
		public uctrlStuds(REXExtension Ext) : base(Ext)
		{
            // A cast on a reference type throws InvalidCastException if Ext is not an Extension,
            // so construction fails instead of leaving a null field.
            _Extension  = (Extension)Ext;

            // Must run before the DFM calls below, because it creates the three edit boxes they
            // register.
            InitializeComponent();

            // ADD EDIT CONTROL INFORMATIONS
            _Dfm        = ThisExtension.DFM;

            // Registers the edit boxes with their unit types before UpdateUnitName, so their
            // labels get unit names.
            _Dfm.AddUnitObject(this.txtSectionX, Autodesk.REX.Framework.EUnitType.Large, 1);
            _Dfm.AddUnitObject(this.txtSectionY, Autodesk.REX.Framework.EUnitType.Large, 1);
            _Dfm.AddUnitObject(this.txtRo, Autodesk.REX.Framework.EUnitType.MassDens, 1);

            // Starting values only; choosing a section or material overwrites them with the stud's
            // figures.
            _Dfm.SetDataBase(this.txtSectionX, 1);
            _Dfm.SetDataBase(this.txtSectionY, 2);
            _Dfm.SetDataBase(this.txtRo, 3);


            // The handler has no body, so a value confirmed in an edit box is not copied to any
            // stud here.
            _Dfm.ControlUnitObjectOk += new Common.REXDFM.EventHandlerChange(_EditCntr_ControlEditBoxOk);
			REXTools.UpdateUnitName(ThisExtension, Controls);

            // AddRange does not change the selection, so neither SelectedIndexChanged handler runs
            // here.
            cmbSection.Items.AddRange(EC5Utils.GetSections());
            cmbMaterial.Items.AddRange(EC5Utils.GetMaterials());				
		}

		#endregion

        #region Event(s)
        /// <summary>
        /// Raised by the DFM when an edit box value is accepted; it leaves all stud and wall data
        /// unchanged.
        /// </summary>
        private void _EditCntr_ControlEditBoxOk(IUnitObject sender)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Only non-empty lists are acted on; an empty list leaves the combos as they are. The list
        /// items are not read: the stud shown is the StudSet entry for the current group. FindStud
        /// must find a stud for that group.
        /// </summary>
        public List<Stud> CurrentStuds
        {
            set
            {
                if (value != null && value.Count > 0)
                {
                    Stud stud = FindStud(_Extension.CurrentStudsGroup);


                    
                    // On a DropDownList combo, setting Text selects the matching item. That can
                    // fire SelectedIndexChanged, which writes the value back to the stud and may
                    // regenerate the wall.
                    cmbSection.Text = stud.Section.FullName;

                    // CheckedChanged fires only if the state actually changes, and its handler
                    // regenerates and redraws the wall.
                    checkBox1.Checked = stud.Section.IsRotated;

                    // If this changes the selected index, cmbMaterial_SelectedIndexChanged runs
                    // and rewrites the stud's material and txtRo.
                    cmbMaterial.Text = stud.Material.Name;
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Maps tbStudType1..7 to StudSet[0..6]. This must match the order of the uctrlStudSelect
        /// combo. Returns null for any other group. It reads CurrentStudsGroup, not studType.
        /// </summary>
        private Stud FindStud(string studType)
        {
            // Stays null when the group matches none of the seven texts.
            Stud stud = null;

            // C# string == is ordinal and case-sensitive, so the group name must equal the
            // resource text exactly.
            if (_Extension.CurrentStudsGroup == Strings.Texts.tbStudType1)
            {
                // Indexing throws ArgumentOutOfRangeException or IndexOutOfRangeException if
                // StudSet holds fewer entries than the group number needs.
                stud = _Extension.CurrentWallAssembly.Settings.StudSet[0];
            }
            else if (_Extension.CurrentStudsGroup == Strings.Texts.tbStudType2)
            {
                stud = _Extension.CurrentWallAssembly.Settings.StudSet[1];
            }
            else if (_Extension.CurrentStudsGroup == Strings.Texts.tbStudType3)
            {
                stud = _Extension.CurrentWallAssembly.Settings.StudSet[2];
            }
            else if (_Extension.CurrentStudsGroup == Strings.Texts.tbStudType4)
            {
                stud = _Extension.CurrentWallAssembly.Settings.StudSet[3];
            }
            else if (_Extension.CurrentStudsGroup == Strings.Texts.tbStudType5)
            {
                stud = _Extension.CurrentWallAssembly.Settings.StudSet[4];
            }
            else if (_Extension.CurrentStudsGroup == Strings.Texts.tbStudType6)
            {
                stud = _Extension.CurrentWallAssembly.Settings.StudSet[5];
            }
            else if (_Extension.CurrentStudsGroup == Strings.Texts.tbStudType7)
            {
                stud = _Extension.CurrentWallAssembly.Settings.StudSet[6];
            }
            return stud;
        }
        #endregion

        #region Button(s) Event(s)
        /// <summary>
        /// Runs only once the stud list is set and an item is chosen.
        /// </summary>
        private void cmbSection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard reads the extension's CurrentStuds, not the setter's value, so it is null
            // until the extension has a stud list.
            if (_Extension.CurrentStuds != null && cmbSection.Text.Length > 0)
            {
                Stud stud = FindStud(_Extension.CurrentStudsGroup);

                // The section is changed first, so Width and Height below come from the new
                // section.
                stud.Section.Change(cmbSection.Text);

                // The extension gets the same Section object that was just changed, not a copy
                // made here.
                _Extension.CurrentStudsSection = stud.Section;

                // Width goes to txtSectionX and Height to txtSectionY.
                double x = stud.Section.Width;
                double y = stud.Section.Height;

                _Dfm.SetDataBase(this.txtSectionX, x);
                _Dfm.SetDataBase(this.txtSectionY, y);

                // Generate runs before Draw, so the view shows the rebuilt assembly.
                _Extension.CurrentWallAssembly.Generate();
                _Extension.View.Draw();
            }
        }

        /// <summary>
        /// Unlike the section handler, this one neither regenerates nor redraws, so the view keeps
        /// its old drawing until another change.
        /// </summary>
        private void cmbMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Extension.CurrentStuds != null && cmbMaterial.Text.Length > 0)
            {
                Stud stud = FindStud(_Extension.CurrentStudsGroup);

                stud.Material.Change(cmbMaterial.Text);
                stud.Material.Change(cmbMaterial.Text);

                // Runs after Change, so both the stored material and txtRo hold the divided value,
                // e.g. 4000 gives about 407.7.
                stud.Material.Ro = stud.Material.Ro / 9.81;

                // Stored after the division, so the extension sees the divided density.
                _Extension.CurrentStudsMaterial = stud.Material;

                // txtRo was registered as MassDens, so the DFM formats this value in that unit.
                _Dfm.SetDataBase(this.txtRo, stud.Material.Ro);
            }
        }

        /// <summary>
        /// Unlike the combo handlers, this has no stud-list check and relies only on the null test
        /// below.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // With no matching group the stud is null, the check state is left unapplied, and
            // nothing is redrawn.
            Stud stud = FindStud(_Extension.CurrentStudsGroup);

            if (stud != null)
            {
                // Set before Generate so the rebuilt assembly uses the new orientation.
                stud.Section.IsRotated = checkBox1.Checked;

                _Extension.CurrentWallAssembly.Generate();
                _Extension.View.Draw();
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container when it exists and disposing is true, then lets the base
        /// release the control.
        /// </summary>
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
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctrlStuds));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtRo = new REX.Controls.Forms.REXEditBox();
            this.cmbMaterial = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbSection = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSectionY = new REX.Controls.Forms.REXEditBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSectionX = new REX.Controls.Forms.REXEditBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtRo);
            this.groupBox1.Controls.Add(this.cmbMaterial);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cmbSection);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtSectionY);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtSectionX);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "Studs definition ";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Tag = "Rotated";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.label12.Tag = "Volumic Mass :";
            // 
            // txtRo
            // 
            this.txtRo.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtRo.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.txtRo.CorrectValue = "";
            this.txtRo.DataType = REX.Controls.Common.EControlType.EditBox;
            resources.ApplyResources(this.txtRo, "txtRo");
            this.txtRo.Epsilon = 0;
            this.txtRo.InvalidCharacters = "";
            this.txtRo.Name = "txtRo";
            this.txtRo.OnDisableAction = REX.Controls.Common.EOnDisable.ReturnEmptyString;
            this.txtRo.RangeMax = 0;
            this.txtRo.RangeMin = 0;
            this.txtRo.RememberCorrect = false;
            this.txtRo.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
            this.txtRo.RoundingIncrement = 0.01;
            this.txtRo.Separator = ",";
            this.txtRo.Tag = "UC_MassDens";
            // 
            // cmbMaterial
            // 
            this.cmbMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaterial.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMaterial, "cmbMaterial");
            this.cmbMaterial.Name = "cmbMaterial";
            this.cmbMaterial.SelectedIndexChanged += new System.EventHandler(this.cmbMaterial_SelectedIndexChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.label11.Tag = "Material :";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.label8.Tag = "Section :";
            // 
            // cmbSection
            // 
            this.cmbSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSection.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSection, "cmbSection");
            this.cmbSection.Name = "cmbSection";
            this.cmbSection.SelectedIndexChanged += new System.EventHandler(this.cmbSection_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.label6.Tag = "Section dimension (h)";
            // 
            // txtSectionY
            // 
            this.txtSectionY.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtSectionY.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.txtSectionY.CorrectValue = "";
            this.txtSectionY.DataType = REX.Controls.Common.EControlType.EditBox;
            resources.ApplyResources(this.txtSectionY, "txtSectionY");
            this.txtSectionY.Epsilon = 0;
            this.txtSectionY.InvalidCharacters = "";
            this.txtSectionY.Name = "txtSectionY";
            this.txtSectionY.OnDisableAction = REX.Controls.Common.EOnDisable.ReturnEmptyString;
            this.txtSectionY.RangeMax = 0;
            this.txtSectionY.RangeMin = 0;
            this.txtSectionY.RememberCorrect = false;
            this.txtSectionY.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
            this.txtSectionY.RoundingIncrement = 0.01;
            this.txtSectionY.Separator = ",";
            this.txtSectionY.Tag = "UC_SectionDim";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.Tag = "Section dimension (b)";
            // 
            // txtSectionX
            // 
            this.txtSectionX.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtSectionX.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.txtSectionX.CorrectValue = "";
            this.txtSectionX.DataType = REX.Controls.Common.EControlType.EditBox;
            resources.ApplyResources(this.txtSectionX, "txtSectionX");
            this.txtSectionX.Epsilon = 0;
            this.txtSectionX.InvalidCharacters = "";
            this.txtSectionX.Name = "txtSectionX";
            this.txtSectionX.OnDisableAction = REX.Controls.Common.EOnDisable.ReturnEmptyString;
            this.txtSectionX.RangeMax = 0;
            this.txtSectionX.RangeMin = 0;
            this.txtSectionX.RememberCorrect = false;
            this.txtSectionX.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
            this.txtSectionX.RoundingIncrement = 0.01;
            this.txtSectionX.Separator = ",";
            this.txtSectionX.Tag = "UC_SectionDim";
            // 
            // uctrlStuds
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "uctrlStuds";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Fields(s)
        /// <summary>
        /// Designer container; InitializeComponent here never assigns it, so Dispose sees null
        /// unless it is set elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer    components;
        private System.Windows.Forms.GroupBox       groupBox1;
        /// <summary>
        /// Rotation flag for the current stud's section.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Shows the density of the current stud's material.
        /// </summary>
        private REX.Controls.Forms.REXEditBox txtRo;
        /// <summary>
        /// Drop-down list of material names from EC5Utils.GetMaterials.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbMaterial;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private REX.Controls.Forms.REXEditBox txtSectionX;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Drop-down list of section names from EC5Utils.GetSections.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSection;
        private REX.Controls.Forms.REXEditBox txtSectionY;
        #endregion
    }
}
