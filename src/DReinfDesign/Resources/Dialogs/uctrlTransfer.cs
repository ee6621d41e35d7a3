/*
 * User control in which the user picks the transfer operation (design, verification or import),
 * the Robot RC code and rebar database, and, for import, the element scope. SetDialog() fills the
 * controls from the extension's Robot status, selection and mapping state. SetData() later copies
 * the choices into the project's reinforcement settings and data flags. The _started flag is
 * cleared while controls are changed from code, so the handlers those changes trigger do nothing.
 * Changing the code or database pushes it to Robot at once and may reload and reanalyse the
 * elements.
 */
#region References

using Autodesk.REX.Framework;
using REX.Common;
using REX.DReinfDesign.Main;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion // References

namespace REX.DReinfDesign.Resources.Dialogs
{
  public class uctrlTransfer : REXExtensionControl
  {
    #region Fields        

    private Extension _ext = null; // Extension
    private Data _data = null; // REX data
    /// <summary>
    /// While false, every event handler returns without acting. SetDialog and
    /// rdoOperation_CheckedChanged clear it around their own control changes.
    /// </summary>
    private bool _started = false; // Started

    #endregion // Fields        

    #region Constructors

    public uctrlTransfer(REXExtension ext) : base(ext)
    {
      InitializeComponent();

      _ext = (Extension)ext;
      _data = _ext.Data;
    }

    #endregion // Constructors

    #region Public methods

    public void SetLayout()
    {
    }

    /// <summary>
    /// Each operation radio maps to one combination of flags: design sets FormworkOnly,
    /// verification sets IsFreezed, and import sets FromRobot. If no radio is checked, the flags
    /// keep their previous values. The shape database comes from the Robot status rather than from
    /// a control.
    /// </summary>
    public void SetData()
    {
      REX.API.Reinforcement.ReinforcementSettings Settings = _ext.Data.ProjectSet.RobotReinfSetting;
      Settings.BarDbName = cboDatabase.Text;
      Settings.ReinfCode = cboRobotRcCode.Text;
      Settings.ShapeDbName = _ext.RsaStatus.GetShapeDb();

      if (rdoDesign.Checked)
      {
        Settings.FromRobot = false;
        Settings.FormworkOnly = true;
        Settings.IsFreezed = false;
      }
      else if (rdoVerification.Checked)
      {
        Settings.FromRobot = false;
        Settings.FormworkOnly = false;
        Settings.IsFreezed = true;
      }
      else if (rdoImport.Checked)
      {
        Settings.FromRobot = true;
        Settings.FormworkOnly = false;
        Settings.IsFreezed = false;
      }

      _ext.Data.ImportProject = rdoProject.Checked;
      _ext.Data.ImportRevitSelection = rdoRevitSelection.Checked;
      _ext.Data.ImportRobotSelection = rdoRobotSelection.Checked;

      _ext.Data.SelectElementsInRevit = chkRevitSelection.Checked;
    }

    /// <summary>
    /// SetDirection must run before SetSelection and EnableControls, since both read which
    /// operation radio is checked.
    /// </summary>
    public void SetDialog()
    {
      _started = false;

      SetDirection();
      SetRsaSettings();
      SetSelection();

      EnableControls();

      _started = true;
    }

    #endregion // Public methods

    #region Private methods

    /// <summary>
    /// Import is preselected when the Robot status reports reinforcement elements. Otherwise
    /// verification is preselected when the selection has reinforcement elements, and design is
    /// preselected if it has none.
    /// </summary>
    private void SetDirection()
    {
      if (_ext.RsaStatus.IsAnyReinfElement)
      {
        rdoImport.Enabled = true;
        rdoImport.Checked = true;

        rdoDesign.Enabled = _ext.Selection.IsAnythingSelectedInRevit();
        rdoVerification.Enabled = _ext.Selection.IsAnyReinfElement;
      }
      else
      {
        rdoDesign.Enabled = _ext.Selection.IsAnySupportedElement;

        if (_ext.Selection.IsAnyReinfElement)
        {
          rdoVerification.Enabled = true;
          rdoVerification.Checked = true;
        }
        else
        {
          rdoVerification.Enabled = false;
          rdoDesign.Checked = true;
        }

        rdoImport.Enabled = _ext.RsaStatus.IsAnyReinfElement;
      } 
    }

    private void SetRsaSettings()
    {
      List<string> Codes = _ext.RsaStatus.GetRsaRcCodes();
      List<string> Dbs = _ext.RsaStatus.GetRebarDatabases();

      cboRobotRcCode.Items.Clear();
      foreach (string Code in Codes)
      {
        cboRobotRcCode.Items.Add(Code);
      }

      cboDatabase.Items.Clear();
      foreach (string Db in Dbs)
      {
        cboDatabase.Items.Add(Db);
      }
      
      // In ideal mapping mode, the database comes from the mapping and the code is the one
      // suggested for that database. Unless the transfer runs from Robot to Revit, a pair that
      // differs from Robot's current one is written back to Robot.
      if (_ext.Mapping != null && _ext.Mapping.IdealMode)
      {
        cboDatabase.Text = _ext.Mapping.GetSuggestedDb;
        cboRobotRcCode.Text = _ext.RsaStatus.GetSuggestedRcCode(cboDatabase.Text);
        if (!_ext.Robot2Revit)
          if (cboRobotRcCode.Text != _ext.RsaStatus.RobotRcCode || cboDatabase.Text != _ext.RsaStatus.RobotRcDb)
            _ext.RsaStatus.SetRobotCode(cboRobotRcCode.Text, cboDatabase.Text);
      }
      else
      {
        cboDatabase.Text = _ext.RsaStatus.RobotRcDb;
        cboRobotRcCode.Text = _ext.RsaStatus.RobotRcCode;
      }
    }

    /// <summary>
    /// The Revit-selection check box is reset to checked on every call.
    /// </summary>
    private void SetSelection()
    {
      chkRevitSelection.Enabled = true;
      chkRevitSelection.Checked = true;

      rdoProject.Enabled = true;

      if (rdoImport.Checked)
      {
        grpSelection.Visible = true;
        grpSelection.Enabled = true;

        foreach (Control ctrl in grpSelection.Controls)
          ctrl.Enabled = true;

        rdoRevitSelection.Enabled = _ext.Selection.IsAnythingSelectedInRevit();

        // For import, Robot selection is preselected when Robot holds reinforcement; otherwise the
        // whole project is used.
        if (_ext.RsaStatus.IsAnyReinfElement)
        {
          rdoRobotSelection.Enabled = true;
          rdoRobotSelection.Checked = true;
        }
        else
        {
          rdoRobotSelection.Enabled = false;
          rdoProject.Checked = true;
        }
      }
      else
      {
        grpSelection.Visible = false;

        foreach (Control ctrl in grpSelection.Controls)
          ctrl.Enabled = false;

        grpSelection.Enabled = false;
      }
    }

    /// <summary>
    /// Code and database are disabled for import. Verification is only ever enabled here, never
    /// disabled.
    /// </summary>
    private void EnableControls()
    {
      if (rdoImport.Checked)
      {
        lblRobotRcCode.Enabled = false;
        cboRobotRcCode.Enabled = false;

        lblDatabase.Enabled = false;
        cboDatabase.Enabled = false;
      }
      else
      {
        lblRobotRcCode.Enabled = true;
        cboRobotRcCode.Enabled = true;

        lblDatabase.Enabled = true;
        cboDatabase.Enabled = true;
      }

      if (_ext.Selection.IsAnyReinfElement)
        rdoVerification.Enabled = true;
    }

    #endregion // Private methods
    
    #region Events        
    
    private void cboRobotRcCode_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_started)
      {
        // Encodes the supported element types as bits: beam 1, column 2, spread footing 4. A code
        // that supports beams and columns gives 3. Comparing the value before and after the switch
        // detects any change in support.
        int CodeSupport = ((_ext.RsaStatus.BeamSupported ? 1 : 0) + ((_ext.RsaStatus.ColumnSupported ? 1 : 0) * 2) + ((_ext.RsaStatus.SpreadFootSupported ? 1 : 0) * 4));
        
        // If Robot rejects the code, the combo box is set back to Robot's current code and nothing
        // else is updated.
        if (!_ext.RsaStatus.SetRobotCode(cboRobotRcCode.Text, cboDatabase.Text))
        {
          cboRobotRcCode.Text = _ext.RsaStatus.RobotRcCode;
          return;
        }

        _ext.Selection.BeamSupported = _ext.RsaStatus.BeamSupported;
        _ext.Selection.ColumnSupported = _ext.RsaStatus.ColumnSupported;
        _ext.Selection.SpreadFootSupported = _ext.RsaStatus.SpreadFootSupported;

        int CodeSupport2 = ((_ext.RsaStatus.BeamSupported ? 1 : 0) + ((_ext.RsaStatus.ColumnSupported ? 1 : 0) * 2) + ((_ext.RsaStatus.SpreadFootSupported ? 1 : 0) * 4));

        // Elements are reloaded only when the supported types change; for example, going from 3 to
        // 1 drops columns. Modules are started and element data gathered only when the first
        // element has no module data yet. The limitation message is shown afterwards.
        if (CodeSupport != CodeSupport2)
        {
          _ext.Selection.GetElements(true);
          if (_ext.Selection.Elements.Count > 0)
          {
            if (_ext.Selection.Elements[0].ModuleData == null)
            {
              _ext.Selection.AnalyseElements();
              _ext.StartReinforcementModules(true);
              _ext.Selection.GetElementsData();
            }
          }
          _ext.UpdateElements(false);
          _ext.Selection.ShowLimitationMessageBox();
        }
      }
    }
    
    private void cboDatabase_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_started)
      {
        // The current code is resent with the new database. When a mapping is present, it is
        // redone for that database.
        _ext.RsaStatus.SetRobotCode(cboRobotRcCode.Text, cboDatabase.Text);
        if (_ext.Mapping != null)
          _ext.Mapping.DoMapping(cboDatabase.Text);
      }
    }
    
    /// <summary>
    /// All three operation radios share this handler, so it runs both for the radio being unchecked
    /// and for the one being checked. Each branch acts on whichever radio is checked now.
    /// </summary>
    private void rdoOperation_CheckedChanged(object sender, EventArgs e)
    { 
      if (_started)
      {
        if (rdoDesign.Checked)
        {
          _ext.SetMode(false);
          _ext.ShowMappingLayout(false);
          
          if (_ext.Selection.IsAnyReinfElement)
            rdoVerification.Enabled = true;          
        }
        else if (rdoVerification.Checked)
        {
          _ext.SetMode(false);
          _ext.ShowMappingLayout(true);
        }
        else if (rdoImport.Checked)
        {
          _ext.SetMode(true);          
          EnableControls();
        }
        
        // SetSelection changes the scope radios, which would fire Selection_CheckedChanged, so the
        // handlers are suppressed while it runs.
        _started = false;
        SetSelection();

        EnableControls();

        _started = true;
      }
    }

    /// <summary>
    /// Shared by the Revit-selection check box and the three scope radios.
    /// </summary>
    private void Selection_CheckedChanged(object sender, EventArgs e)
    {
      if (_started)
      {
        rdoRobotSelection.Enabled = _ext.RsaStatus.IsAnyReinfElement;
        rdoRevitSelection.Enabled = _ext.Selection.IsAnythingSelectedInRevit();

        // If Robot reports no reinforcement, a checked Robot-selection option falls back to the
        // whole project.
        if (!rdoRobotSelection.Enabled && rdoRobotSelection.Checked)
          rdoProject.Checked = true;

        // For the Revit scope, Revit elements are reloaded from the selection if they are not
        // already limited to it. Robot elements are then filtered down to the selected Revit
        // element ids if they are not already filtered.
        if (rdoRevitSelection.Checked)
        {
          if (!_ext.Selection.SelectedElementsOnly)
          {
            _ext.Selection.GetElements(true);
            _ext.UpdateElements(true);
          }
          if (!_ext.RsaStatus.FilteredElements)
          {
            _ext.RsaStatus.GetElements(false);
            _ext.RsaStatus.FilterElements(_ext.Selection.GetElementId());
            _ext.UpdateElements(true);
          }
        }
        
        if (rdoRobotSelection.Checked)
        {
          // Robot elements are reloaded from Robot's selection unless they already come only from
          // that selection without a Revit filter.
          if (!_ext.RsaStatus.SelectedElementsOnly || _ext.RsaStatus.FilteredElements)
          {
            _ext.RsaStatus.GetRobotSelection();
            _ext.UpdateElements(true);
          }          
        }
        else if (rdoProject.Checked)
        {
          // The whole-project scope reloads all Robot elements only when the current set is a
          // selection or is filtered.
          if (_ext.RsaStatus.SelectedElementsOnly || _ext.RsaStatus.FilteredElements)
          {
            _ext.RsaStatus.GetElements(false);
            _ext.UpdateElements(true);
          }
        }

        _started = true;
      }
    }

    #endregion // Events

    #region Windows Form Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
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

    /// <summary>
    /// grpOperation holds the operation radios, grpRobot holds the code and database lists, and
    /// grpSelection holds the scope options, which are shown only for import.
    /// </summary>
    private System.Windows.Forms.GroupBox grpOperation;
    private System.Windows.Forms.GroupBox grpRobot;
    private System.Windows.Forms.Label lblDatabase;
    private System.Windows.Forms.ComboBox cboDatabase;
    private System.Windows.Forms.Label lblRobotRcCode;
    private System.Windows.Forms.ComboBox cboRobotRcCode;
    private System.Windows.Forms.RadioButton rdoImport;
    private System.Windows.Forms.RadioButton rdoVerification;
    private System.Windows.Forms.RadioButton rdoDesign;
    private System.Windows.Forms.RadioButton rdoProject;
    private System.Windows.Forms.GroupBox grpSelection;
    private System.Windows.Forms.CheckBox chkRevitSelection;
    private System.Windows.Forms.RadioButton rdoRevitSelection;
    private System.Windows.Forms.RadioButton rdoRobotSelection;

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctrlTransfer));
            this.grpOperation = new System.Windows.Forms.GroupBox();
            this.rdoImport = new System.Windows.Forms.RadioButton();
            this.rdoVerification = new System.Windows.Forms.RadioButton();
            this.rdoDesign = new System.Windows.Forms.RadioButton();
            this.grpRobot = new System.Windows.Forms.GroupBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.cboDatabase = new System.Windows.Forms.ComboBox();
            this.lblRobotRcCode = new System.Windows.Forms.Label();
            this.cboRobotRcCode = new System.Windows.Forms.ComboBox();
            this.grpSelection = new System.Windows.Forms.GroupBox();
            this.chkRevitSelection = new System.Windows.Forms.CheckBox();
            this.rdoRevitSelection = new System.Windows.Forms.RadioButton();
            this.rdoRobotSelection = new System.Windows.Forms.RadioButton();
            this.rdoProject = new System.Windows.Forms.RadioButton();
            this.grpOperation.SuspendLayout();
            this.grpRobot.SuspendLayout();
            this.grpSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpOperation
            // 
            this.grpOperation.Controls.Add(this.rdoImport);
            this.grpOperation.Controls.Add(this.rdoVerification);
            this.grpOperation.Controls.Add(this.rdoDesign);
            resources.ApplyResources(this.grpOperation, "grpOperation");
            this.grpOperation.Name = "grpOperation";
            this.grpOperation.TabStop = false;
            // 
            // rdoImport
            // 
            resources.ApplyResources(this.rdoImport, "rdoImport");
            this.rdoImport.Name = "rdoImport";
            this.rdoImport.TabStop = true;
            this.rdoImport.UseVisualStyleBackColor = true;
            this.rdoImport.CheckedChanged += new System.EventHandler(this.rdoOperation_CheckedChanged);
            // 
            // rdoVerification
            // 
            resources.ApplyResources(this.rdoVerification, "rdoVerification");
            this.rdoVerification.Name = "rdoVerification";
            this.rdoVerification.TabStop = true;
            this.rdoVerification.UseVisualStyleBackColor = true;
            this.rdoVerification.CheckedChanged += new System.EventHandler(this.rdoOperation_CheckedChanged);
            // 
            // rdoDesign
            // 
            resources.ApplyResources(this.rdoDesign, "rdoDesign");
            this.rdoDesign.Name = "rdoDesign";
            this.rdoDesign.TabStop = true;
            this.rdoDesign.UseVisualStyleBackColor = true;
            this.rdoDesign.CheckedChanged += new System.EventHandler(this.rdoOperation_CheckedChanged);
            // 
            // grpRobot
            // 
            this.grpRobot.Controls.Add(this.lblDatabase);
            this.grpRobot.Controls.Add(this.cboDatabase);
            this.grpRobot.Controls.Add(this.lblRobotRcCode);
            this.grpRobot.Controls.Add(this.cboRobotRcCode);
            resources.ApplyResources(this.grpRobot, "grpRobot");
            this.grpRobot.Name = "grpRobot";
            this.grpRobot.TabStop = false;
            // 
            // lblDatabase
            // 
            resources.ApplyResources(this.lblDatabase, "lblDatabase");
            this.lblDatabase.Name = "lblDatabase";
            // 
            // cboDatabase
            // 
            this.cboDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDatabase.FormattingEnabled = true;
            resources.ApplyResources(this.cboDatabase, "cboDatabase");
            this.cboDatabase.Name = "cboDatabase";
            this.cboDatabase.SelectedIndexChanged += new System.EventHandler(this.cboDatabase_SelectedIndexChanged);
            // 
            // lblRobotRcCode
            // 
            resources.ApplyResources(this.lblRobotRcCode, "lblRobotRcCode");
            this.lblRobotRcCode.Name = "lblRobotRcCode";
            // 
            // cboRobotRcCode
            // 
            this.cboRobotRcCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRobotRcCode.FormattingEnabled = true;
            resources.ApplyResources(this.cboRobotRcCode, "cboRobotRcCode");
            this.cboRobotRcCode.Name = "cboRobotRcCode";
            this.cboRobotRcCode.SelectedIndexChanged += new System.EventHandler(this.cboRobotRcCode_SelectedIndexChanged);
            // 
            // grpSelection
            // 
            this.grpSelection.Controls.Add(this.chkRevitSelection);
            this.grpSelection.Controls.Add(this.rdoRevitSelection);
            this.grpSelection.Controls.Add(this.rdoRobotSelection);
            this.grpSelection.Controls.Add(this.rdoProject);
            resources.ApplyResources(this.grpSelection, "grpSelection");
            this.grpSelection.Name = "grpSelection";
            this.grpSelection.TabStop = false;
            // 
            // chkRevitSelection
            // 
            resources.ApplyResources(this.chkRevitSelection, "chkRevitSelection");
            this.chkRevitSelection.Name = "chkRevitSelection";
            this.chkRevitSelection.UseVisualStyleBackColor = true;
            this.chkRevitSelection.CheckedChanged += new System.EventHandler(this.Selection_CheckedChanged);
            // 
            // rdoRevitSelection
            // 
            resources.ApplyResources(this.rdoRevitSelection, "rdoRevitSelection");
            this.rdoRevitSelection.Name = "rdoRevitSelection";
            this.rdoRevitSelection.TabStop = true;
            this.rdoRevitSelection.UseVisualStyleBackColor = true;
            this.rdoRevitSelection.CheckedChanged += new System.EventHandler(this.Selection_CheckedChanged);
            // 
            // rdoRobotSelection
            // 
            resources.ApplyResources(this.rdoRobotSelection, "rdoRobotSelection");
            this.rdoRobotSelection.Name = "rdoRobotSelection";
            this.rdoRobotSelection.TabStop = true;
            this.rdoRobotSelection.UseVisualStyleBackColor = true;
            this.rdoRobotSelection.CheckedChanged += new System.EventHandler(this.Selection_CheckedChanged);
            // 
            // rdoProject
            // 
            resources.ApplyResources(this.rdoProject, "rdoProject");
            this.rdoProject.Name = "rdoProject";
            this.rdoProject.TabStop = true;
            this.rdoProject.UseVisualStyleBackColor = true;
            this.rdoProject.CheckedChanged += new System.EventHandler(this.Selection_CheckedChanged);
            // 
            // uctrlTransfer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpSelection);
            this.Controls.Add(this.grpRobot);
            this.Controls.Add(this.grpOperation);
            this.Name = "uctrlTransfer";
            this.grpOperation.ResumeLayout(false);
            this.grpOperation.PerformLayout();
            this.grpRobot.ResumeLayout(false);
            this.grpRobot.PerformLayout();
            this.grpSelection.ResumeLayout(false);
            this.grpSelection.PerformLayout();
            this.ResumeLayout(false);

    }
    #endregion // Windows Form Designer generated code    
  }
}
