/*
 * A WinForms control that edits the panel (sheathing) settings of the extension's current wall
 * assembly. The constructor registers six edit boxes with the extension's DFM unit manager, seeds
 * their default values and fills both material lists. A confirmed edit reaches
 * _EditCntr_ControlEditBoxOk, which writes the value to CurrentWallAssembly, then regenerates the
 * assembly and redraws the view. A material pick looks up that material's density and thickness,
 * shows them and applies the name and thickness to the assembly. SetCurrentWallAssembly pushes an
 * assembly's state back into the controls and, through the change events it raises, into the
 * enable states.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.Controls.Common;
using REX.Common.Engine.Controls;
using Autodesk.REX.Framework;

namespace REX.AWoodWall.Resources.Dialogs
{
    /// <summary>
    /// Panel (sheathing) definition of the current wall assembly.
    /// </summary>
    internal class uctrlPanel : REXExtensionControl
    {
        /// <summary>
        /// Typed handle on the owning extension, used to reach CurrentWallAssembly and View.
        /// </summary>
        private REX.AWoodWall.Extension _Extension;
        /// <summary>
        /// Unit manager that converts between the edit boxes' displayed text and the values read
        /// with GetDataBase and written with SetDataBase.
        /// </summary>
        private REXDFM _Dfm;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpPanel;
        private System.Windows.Forms.Label lblInteriorPanelRo;
        private System.Windows.Forms.Label lblInteriorPanelThickness;
        private System.Windows.Forms.Label lblExteriorPanelRo;
        private REX.Controls.Forms.REXEditBox txtInteriorPanelThickness;
        private REX.Controls.Forms.REXEditBox txtInteriorPanelRo;
        private System.Windows.Forms.ComboBox cboPanelInterior;
        private REX.Controls.Forms.REXEditBox txtExteriorPanelRo;
        private System.Windows.Forms.ComboBox cboPanelExterior;
        private System.Windows.Forms.Label lblExteriorPanelThickness;
        private REX.Controls.Forms.REXEditBox txtExteriorPanelThickness;
        private System.Windows.Forms.Label lblPanelHeight;
        private System.Windows.Forms.Label lblPanelLength;
        private REX.Controls.Forms.REXEditBox txtPanelHeight;
        private REX.Controls.Forms.REXEditBox txtPanelLength;
        /// <summary>
        /// Toggles interior panels, according to its handler and its Tag.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox2;
        /// <summary>
        /// Toggles exterior panels, according to its handler and its Tag.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;



        #region Constructeurs & Destructeur
        public uctrlPanel(REXExtension Ext)
            : base(Ext)
        {
            // Throws InvalidCastException if Ext is not an AWoodWall Extension.
            _Extension = (REX.AWoodWall.Extension)Ext;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            _Dfm = ThisExtension.DFM;
            // Must run after InitializeComponent, because the edit boxes are null until the
            // designer code creates them.
            _Dfm.AddUnitObject(this.txtPanelLength, EUnitType.ECUT_Length, 1);
            _Dfm.AddUnitObject(this.txtPanelHeight, EUnitType.ECUT_Length, 1);
            _Dfm.AddUnitObject(this.txtInteriorPanelThickness, EUnitType.ECUT_Thickness, 1);
            _Dfm.AddUnitObject(this.txtExteriorPanelThickness, EUnitType.ECUT_Thickness, 1);
            _Dfm.AddUnitObject(this.txtInteriorPanelRo, EUnitType.ECUT_MassVolume, 1);
            _Dfm.AddUnitObject(this.txtExteriorPanelRo, EUnitType.ECUT_MassVolume, 1);

            // Defaults are given in the same scale that GetDataBase later returns to the edit
            // handler.
            _Dfm.SetDataBase(this.txtPanelLength, 1.196);
            _Dfm.SetDataBase(this.txtPanelHeight, 2.0);
            _Dfm.SetDataBase(this.txtInteriorPanelThickness, 0.006);
            _Dfm.SetDataBase(this.txtExteriorPanelThickness, 0.006);
            _Dfm.SetDataBase(this.txtInteriorPanelRo, 550);
            _Dfm.SetDataBase(this.txtExteriorPanelRo, 550);
            // Subscribed after every box is registered, so the handler only receives confirmations
            // for these six controls.
            _Dfm.ControlUnitObjectOk += new REXDFM.EventHandlerChange(_EditCntr_ControlEditBoxOk);

            // Apply unit name change
            REXTools.UpdateUnitName(ThisExtension, this.Controls);
            cboPanelExterior.Items.AddRange(EC5Utils.GetPanelMaterials());
            cboPanelInterior.Items.AddRange(EC5Utils.GetPanelMaterials());
        }

        /// <summary>
        /// Each branch checks one value and writes it only if it passes. The assembly is then
        /// rebuilt and redrawn even when no branch matched or a value was rejected.
        /// </summary>
        private void _EditCntr_ControlEditBoxOk(IUnitObject sender)
        {
            if (sender.Equals(txtPanelLength))
            {
                double l = _Dfm.GetDataBase(txtPanelLength);
                // Lengths of 0.1 or less are ignored, and the assembly keeps its previous
                // PanelLength.
                if (l > 0.1)
                {
                    _Extension.CurrentWallAssembly.PanelLength = l;
                }
            }
            else if(sender.Equals(txtPanelHeight))
            {
                double l = _Dfm.GetDataBase(txtPanelHeight);
                // Panel height cannot fall below half the wall height. With Height 2.5 the floor
                // is 1.25: an entry of 1.0 stores 1.25, while 2.0 is stored as entered.
                if (l > _Extension.CurrentWallAssembly.Height * 0.5)
                {
                    _Extension.CurrentWallAssembly.PanelHeight = l;
                }
                else
                {
                    double l1 = _Extension.CurrentWallAssembly.Height * 0.5;
                    _Extension.CurrentWallAssembly.PanelHeight = l1;
                }
            }
            else if (sender.Equals(txtInteriorPanelThickness))
            {
                // Zero or negative thickness is ignored.
                double l = _Dfm.GetDataBase(txtInteriorPanelThickness);
                if (l > 0)
                {
                    _Extension.CurrentWallAssembly.IntPanelThickness = l;
                }
            }
            _Extension.CurrentWallAssembly.Generate();
            _Extension.View.Draw();
        }

        private void chkPanelExteriorExist_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void chkPanelInteriorExist_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void cboPanelExterior_SelectedIndexChanged(object sender, EventArgs e)
        {
            var name = cboPanelExterior.Text;
            double ro, thickness;
            // Reads the density and thickness of the selected material name through the out
            // parameters.
            PanelMaterial.GetPanelMaterialParams(name, out ro, out thickness);
            // The boxes are updated before the null check, so they show the material values even
            // when no assembly is loaded.
            _Dfm.SetDataBase(this.txtExteriorPanelRo, ro);
            _Dfm.SetDataBase(this.txtExteriorPanelThickness, thickness);
            WallAssembly wa = _Extension.CurrentWallAssembly;
            if (wa != null)
            {
                // Applies the material and its thickness first, then regenerates and redraws so
                // the view matches the new thickness.
                wa.ExternalPanelMaterial.Change(name);
                wa.ExtPanelThickness = thickness;
                wa.Generate();
                _Extension.View.Draw();
            }
        }

        private void cboPanelInterior_SelectedIndexChanged(object sender, EventArgs e)
        {
            var name = cboPanelInterior.Text;
            double ro, thickness;
            // Mirrors the exterior handler. The density is only displayed, while the name and
            // thickness go to the assembly.
            PanelMaterial.GetPanelMaterialParams(name, out ro, out thickness);
            _Dfm.SetDataBase(this.txtInteriorPanelRo, ro);
            _Dfm.SetDataBase(this.txtInteriorPanelThickness, thickness);
            WallAssembly wa = _Extension.CurrentWallAssembly;
            if (wa != null)
            {
                wa.InternalPanelMaterial.Change(name);
                wa.IntPanelThickness = thickness;
                wa.Generate();
                _Extension.View.Draw();
            }

        }

        /// <summary>
        /// A null assembly leaves every control unchanged.
        /// </summary>
        public void SetCurrentWallAssembly(WallAssembly wallAssembly)
        {
            if (wallAssembly != null)
            {
                // Setting Checked raises CheckedChanged only when the value changes. That handler
                // writes the same flag back, redraws and updates the matching enable state.
                checkBox2.Checked = wallAssembly.InternalPanels;
                checkBox1.Checked = wallAssembly.ExternalPanels;
                // On a DropDownList, setting Text selects the matching item. If the selection
                // changes, SelectedIndexChanged reloads that material's thickness into the
                // assembly and regenerates it.
                cboPanelInterior.Text = wallAssembly.InternalPanelMaterial.Name;
                cboPanelExterior.Text = wallAssembly.ExternalPanelMaterial.Name;
                // Only length and height are pushed here; thickness and density reach the boxes
                // through the combo handlers.
                _Dfm.SetDataBase(this.txtPanelLength, wallAssembly.PanelLength);
                _Dfm.SetDataBase(this.txtPanelHeight, wallAssembly.PanelHeight);
            }
        }

        /// <summary>
        /// Enables or disables the exterior material list and its two labels; the edit boxes keep
        /// their state.
        /// </summary>
        private void EnableExteriorSettings(bool state)
        {
            this.cboPanelExterior.Enabled = state;
            this.lblExteriorPanelRo.Enabled = state;
            this.lblExteriorPanelThickness.Enabled = state;
        }

        private void EnableInteriorSettings(bool state)
        {
            this.cboPanelInterior.Enabled = state;
            this.lblInteriorPanelRo.Enabled = state;
            this.lblInteriorPanelThickness.Enabled = state;
        }

        /// <summary>
        /// Writes the exterior flag straight to the assembly, redraws, and greys out the exterior
        /// material settings when the box is unchecked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            _Extension.CurrentWallAssembly.ExternalPanels = checkBox1.Checked;
            _Extension.View.Draw();
            EnableExteriorSettings(checkBox1.Checked);
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            _Extension.CurrentWallAssembly.InternalPanels = checkBox2.Checked;
            _Extension.View.Draw();
            EnableInteriorSettings(checkBox2.Checked);
        }
        #endregion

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

        #region Component Designer generated code
        /// <summary>
        /// Both checkboxes start checked, so their handlers first run when a value turns false.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctrlPanel));
            this.grpPanel = new System.Windows.Forms.GroupBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lblInteriorPanelRo = new System.Windows.Forms.Label();
            this.lblInteriorPanelThickness = new System.Windows.Forms.Label();
            this.lblExteriorPanelRo = new System.Windows.Forms.Label();
            this.txtInteriorPanelThickness = new REX.Controls.Forms.REXEditBox();
            this.txtInteriorPanelRo = new REX.Controls.Forms.REXEditBox();
            this.cboPanelInterior = new System.Windows.Forms.ComboBox();
            this.txtExteriorPanelRo = new REX.Controls.Forms.REXEditBox();
            this.cboPanelExterior = new System.Windows.Forms.ComboBox();
            this.lblExteriorPanelThickness = new System.Windows.Forms.Label();
            this.txtExteriorPanelThickness = new REX.Controls.Forms.REXEditBox();
            this.lblPanelHeight = new System.Windows.Forms.Label();
            this.lblPanelLength = new System.Windows.Forms.Label();
            this.txtPanelHeight = new REX.Controls.Forms.REXEditBox();
            this.txtPanelLength = new REX.Controls.Forms.REXEditBox();
            this.grpPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPanel
            // 
            this.grpPanel.Controls.Add(this.checkBox2);
            this.grpPanel.Controls.Add(this.checkBox1);
            this.grpPanel.Controls.Add(this.lblInteriorPanelRo);
            this.grpPanel.Controls.Add(this.lblInteriorPanelThickness);
            this.grpPanel.Controls.Add(this.lblExteriorPanelRo);
            this.grpPanel.Controls.Add(this.txtInteriorPanelThickness);
            this.grpPanel.Controls.Add(this.txtInteriorPanelRo);
            this.grpPanel.Controls.Add(this.cboPanelInterior);
            this.grpPanel.Controls.Add(this.txtExteriorPanelRo);
            this.grpPanel.Controls.Add(this.cboPanelExterior);
            this.grpPanel.Controls.Add(this.lblExteriorPanelThickness);
            this.grpPanel.Controls.Add(this.txtExteriorPanelThickness);
            this.grpPanel.Controls.Add(this.lblPanelHeight);
            this.grpPanel.Controls.Add(this.lblPanelLength);
            this.grpPanel.Controls.Add(this.txtPanelHeight);
            this.grpPanel.Controls.Add(this.txtPanelLength);
            resources.ApplyResources(this.grpPanel, "grpPanel");
            this.grpPanel.Name = "grpPanel";
            this.grpPanel.TabStop = false;
            this.grpPanel.Tag = "Panel definition";
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Tag = "Panel interior";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Tag = "Panel exterior";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // lblInteriorPanelRo
            // 
            resources.ApplyResources(this.lblInteriorPanelRo, "lblInteriorPanelRo");
            this.lblInteriorPanelRo.Name = "lblInteriorPanelRo";
            this.lblInteriorPanelRo.Tag = "Volumic Mass";
            // 
            // lblInteriorPanelThickness
            // 
            resources.ApplyResources(this.lblInteriorPanelThickness, "lblInteriorPanelThickness");
            this.lblInteriorPanelThickness.Name = "lblInteriorPanelThickness";
            this.lblInteriorPanelThickness.Tag = "Thickness";
            // 
            // lblExteriorPanelRo
            // 
            resources.ApplyResources(this.lblExteriorPanelRo, "lblExteriorPanelRo");
            this.lblExteriorPanelRo.Name = "lblExteriorPanelRo";
            this.lblExteriorPanelRo.Tag = "Volumic Mass";
            // 
            // txtInteriorPanelThickness
            // 
            this.txtInteriorPanelThickness.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtInteriorPanelThickness.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.txtInteriorPanelThickness.CorrectValue = "";
            this.txtInteriorPanelThickness.DataType = default(EControlType);
            resources.ApplyResources(this.txtInteriorPanelThickness, "txtInteriorPanelThickness");
            this.txtInteriorPanelThickness.Epsilon = 0D;
            this.txtInteriorPanelThickness.InvalidCharacters = "";
            this.txtInteriorPanelThickness.Name = "txtInteriorPanelThickness";
            this.txtInteriorPanelThickness.OnDisableAction = default(EOnDisable);
            this.txtInteriorPanelThickness.RangeMax = 0D;
            this.txtInteriorPanelThickness.RangeMin = 0D;
            this.txtInteriorPanelThickness.RememberCorrect = false;
            this.txtInteriorPanelThickness.RoundingFractional = default(EFractialRound);
            this.txtInteriorPanelThickness.RoundingIncrement = 0.01D;
            this.txtInteriorPanelThickness.Separator = ",";
            this.txtInteriorPanelThickness.Tag = "UC_SectionDim";
            // 
            // txtInteriorPanelRo
            // 
            this.txtInteriorPanelRo.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtInteriorPanelRo.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.txtInteriorPanelRo.CorrectValue = "";
            this.txtInteriorPanelRo.DataType = default(EControlType);
            resources.ApplyResources(this.txtInteriorPanelRo, "txtInteriorPanelRo");
            this.txtInteriorPanelRo.Epsilon = 0D;
            this.txtInteriorPanelRo.InvalidCharacters = "";
            this.txtInteriorPanelRo.Name = "txtInteriorPanelRo";
            this.txtInteriorPanelRo.OnDisableAction = default(EOnDisable);
            this.txtInteriorPanelRo.RangeMax = 0D;
            this.txtInteriorPanelRo.RangeMin = 0D;
            this.txtInteriorPanelRo.RememberCorrect = false;
            this.txtInteriorPanelRo.RoundingFractional = default(EFractialRound);
            this.txtInteriorPanelRo.RoundingIncrement = 0.01D;
            this.txtInteriorPanelRo.Separator = ",";
            this.txtInteriorPanelRo.Tag = "UC_MassDens";
            // 
            // cboPanelInterior
            // 
            this.cboPanelInterior.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanelInterior.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanelInterior, "cboPanelInterior");
            this.cboPanelInterior.Name = "cboPanelInterior";
            this.cboPanelInterior.SelectedIndexChanged += new System.EventHandler(this.cboPanelInterior_SelectedIndexChanged);
            // 
            // txtExteriorPanelRo
            // 
            this.txtExteriorPanelRo.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtExteriorPanelRo.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.txtExteriorPanelRo.CorrectValue = "";
            this.txtExteriorPanelRo.DataType = default(EControlType);
            resources.ApplyResources(this.txtExteriorPanelRo, "txtExteriorPanelRo");
            this.txtExteriorPanelRo.Epsilon = 0D;
            this.txtExteriorPanelRo.InvalidCharacters = "";
            this.txtExteriorPanelRo.Name = "txtExteriorPanelRo";
            this.txtExteriorPanelRo.OnDisableAction = default(EOnDisable);
            this.txtExteriorPanelRo.RangeMax = 0D;
            this.txtExteriorPanelRo.RangeMin = 0D;
            this.txtExteriorPanelRo.RememberCorrect = false;
            this.txtExteriorPanelRo.RoundingFractional = default(EFractialRound);
            this.txtExteriorPanelRo.RoundingIncrement = 0.01D;
            this.txtExteriorPanelRo.Separator = ",";
            this.txtExteriorPanelRo.Tag = "UC_MassDens";
            // 
            // cboPanelExterior
            // 
            this.cboPanelExterior.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanelExterior.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanelExterior, "cboPanelExterior");
            this.cboPanelExterior.Name = "cboPanelExterior";
            this.cboPanelExterior.SelectedIndexChanged += new System.EventHandler(this.cboPanelExterior_SelectedIndexChanged);
            // 
            // lblExteriorPanelThickness
            // 
            resources.ApplyResources(this.lblExteriorPanelThickness, "lblExteriorPanelThickness");
            this.lblExteriorPanelThickness.Name = "lblExteriorPanelThickness";
            this.lblExteriorPanelThickness.Tag = "Thickness";
            // 
            // txtExteriorPanelThickness
            // 
            this.txtExteriorPanelThickness.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtExteriorPanelThickness.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.txtExteriorPanelThickness.CorrectValue = "";
            this.txtExteriorPanelThickness.DataType = default(EControlType);
            resources.ApplyResources(this.txtExteriorPanelThickness, "txtExteriorPanelThickness");
            this.txtExteriorPanelThickness.Epsilon = 0D;
            this.txtExteriorPanelThickness.InvalidCharacters = "";
            this.txtExteriorPanelThickness.Name = "txtExteriorPanelThickness";
            this.txtExteriorPanelThickness.OnDisableAction = default(EOnDisable);
            this.txtExteriorPanelThickness.RangeMax = 0D;
            this.txtExteriorPanelThickness.RangeMin = 0D;
            this.txtExteriorPanelThickness.RememberCorrect = false;
            this.txtExteriorPanelThickness.RoundingFractional = default(EFractialRound);
            this.txtExteriorPanelThickness.RoundingIncrement = 0.01D;
            this.txtExteriorPanelThickness.Separator = ",";
            this.txtExteriorPanelThickness.Tag = "UC_SectionDim";
            // 
            // lblPanelHeight
            // 
            resources.ApplyResources(this.lblPanelHeight, "lblPanelHeight");
            this.lblPanelHeight.Name = "lblPanelHeight";
            this.lblPanelHeight.Tag = "Panel sheet height";
            // 
            // lblPanelLength
            // 
            resources.ApplyResources(this.lblPanelLength, "lblPanelLength");
            this.lblPanelLength.Name = "lblPanelLength";
            this.lblPanelLength.Tag = "Panel sheet length";
            // 
            // txtPanelHeight
            // 
            this.txtPanelHeight.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtPanelHeight.CorrectValue = "";
            this.txtPanelHeight.DataType = default(EControlType);
            this.txtPanelHeight.Epsilon = 0D;
            this.txtPanelHeight.InvalidCharacters = "";
            resources.ApplyResources(this.txtPanelHeight, "txtPanelHeight");
            this.txtPanelHeight.Name = "txtPanelHeight";
            this.txtPanelHeight.OnDisableAction = default(EOnDisable);
            this.txtPanelHeight.RangeMax = 0D;
            this.txtPanelHeight.RangeMin = 0D;
            this.txtPanelHeight.RememberCorrect = true;
            this.txtPanelHeight.RoundingFractional = default(EFractialRound);
            this.txtPanelHeight.RoundingIncrement = 0.01D;
            this.txtPanelHeight.Separator = ",";
            this.txtPanelHeight.Tag = "UC_StructureDim";
            // 
            // txtPanelLength
            // 
            this.txtPanelLength.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtPanelLength.CorrectValue = "";
            this.txtPanelLength.DataType = default(EControlType);
            this.txtPanelLength.Epsilon = 0D;
            this.txtPanelLength.InvalidCharacters = "";
            resources.ApplyResources(this.txtPanelLength, "txtPanelLength");
            this.txtPanelLength.Name = "txtPanelLength";
            this.txtPanelLength.OnDisableAction = default(EOnDisable);
            this.txtPanelLength.RangeMax = 0D;
            this.txtPanelLength.RangeMin = 0D;
            this.txtPanelLength.RememberCorrect = false;
            this.txtPanelLength.RoundingFractional = default(EFractialRound);
            this.txtPanelLength.RoundingIncrement = 0.01D;
            this.txtPanelLength.Separator = ",";
            this.txtPanelLength.Tag = "UC_StructureDim";
            // 
            // uctrlPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpPanel);
            this.Name = "uctrlPanel";
            this.grpPanel.ResumeLayout(false);
            this.grpPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
