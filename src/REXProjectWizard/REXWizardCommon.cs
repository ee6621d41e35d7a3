/*
 * Shows a fixed dialog where the user picks the options for a new extension project, and moves
 * those choices into a shared WizardSettings object. SetFrom fills the controls from Settings,
 * from the template replacement dictionary and from the registered organization in the registry.
 * The CheckedChanged, LinkClicked and category handlers then keep dependent controls enabled,
 * checked, expanded or locked in step. Generate closes the form with OK. SetTo writes every choice
 * back as context flags, option flags, an XML visibility snippet, one line of layout-options
 * source, and semicolon-joined defines and contexts. SetTo reads state that SetFrom prepared, such
 * as the category list and its locked id, so SetFrom runs first.
 */
#define VS2022_IN_USE

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Text;
using COMTypes = System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using System.Resources;
using REX.ProjectWizard.Properties;
using REX.Controls.Forms;

namespace REX.ProjectWizard
{
    /// <summary>
    /// Reads and writes the WizardSettings passed to the constructor. Every control value that
    /// reaches the generated project goes through SetTo into that object.
    /// </summary>
    internal class REXWizardCommon : Form, IREXWizard
    {
        /// <summary>
        /// The constructor overwrites this WPF default. SetFrom compares it only against Forms,
        /// which disables the fit-to-controls box.
        /// </summary>
        private Autodesk.REX.Framework.REXPresentationTechnologyType presentationTechnologyType = Autodesk.REX.Framework.REXPresentationTechnologyType.WPF;

        string context;
        /// <summary>
        /// Tracks whether the advanced panel is shown. ToggleAdvanced uses it to choose between
        /// growing and shrinking the form. It starts false, matching the first ToggleAdvanced call
        /// in the constructor.
        /// </summary>
        bool advancedOn = false;
        /// <summary>
        /// Shared with the caller. SetFrom reads it, and SetTo and SetOptionStatus change it in
        /// place.
        /// </summary>
        WizardSettings Settings;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonGenerate;
        private System.Windows.Forms.TextBox textBoxDsc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox textBoxFullDsc;
        private System.Windows.Forms.ComboBox comboBoxCategory;
        private System.Windows.Forms.Label labelCat;
        private System.Windows.Forms.Label labelCatId;
        private System.Windows.Forms.TextBox textBoxCategoryId;
        private System.Windows.Forms.CheckBox checkBoxSetup;
        private REX.Controls.Forms.REXImageComboBox rexImageComboBoxLayouts;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxMenu;
        private System.Windows.Forms.CheckBox checkBoxToolMenu;
        private System.Windows.Forms.CheckBox checkBoxToolbar;
        private System.Windows.Forms.CheckBox checkBoxStatus;
        private System.Windows.Forms.GroupBox groupBoxUI;
        private System.Windows.Forms.CheckBox checkBoxUI;
        private System.Windows.Forms.GroupBox groupBoxUIInt;
        private System.Windows.Forms.RadioButton radioButtonCategory;
        private System.Windows.Forms.RadioButton radioButtonPushButton;
        private System.Windows.Forms.CheckBox checkBoxExteInt;
        private System.Windows.Forms.CheckBox checkBoxRAC;
        private System.Windows.Forms.CheckBox checkBoxRST;
        private System.Windows.Forms.CheckBox checkBoxMEP;
        private System.Windows.Forms.GroupBox groupBoxRevitInt;
        private System.Windows.Forms.CheckBox checkBoxLoc;
        private System.Windows.Forms.GroupBox groupBoxAdditional;
        private System.Windows.Forms.CheckBox checkBoxStartProject;
        private System.Windows.Forms.TextBox textBoxVendorDescription;
        private System.Windows.Forms.Label labelVendorDescription;
        private System.Windows.Forms.TextBox textBoxVendorId;
        private System.Windows.Forms.Label labelVendorId;
        private System.Windows.Forms.Panel panelAdvanced;
        private System.Windows.Forms.LinkLabel linkLabelAdvanced;
        private System.Windows.Forms.CheckBox checkBoxSizable;
        private System.Windows.Forms.CheckBox checkBoxAutoSize;
        private System.Windows.Forms.CheckBox checkBoxCopyAddin;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelVersionUsed;
        private System.Windows.Forms.RadioButton radioButtonVRelease;
        private System.Windows.Forms.RadioButton radioButtonVDebug;
        private System.Windows.Forms.CheckBox checkBoxExchange;

        /// <summary>
        /// InitializeComponent must run before any control is touched, because every control field
        /// stays null until then. Settings and the technology type are stored first, so later setup
        /// can read them.
        /// </summary>
        public REXWizardCommon(WizardSettings SettingsRef, string context, Autodesk.REX.Framework.REXPresentationTechnologyType presentationTechnologyType)
        {
            this.context = context;
            this.presentationTechnologyType = presentationTechnologyType;

            this.Settings = SettingsRef;
            InitializeComponent();
            // Overrides the designer's 300 so the three 180-pixel layout items (540) fit.
            this.rexImageComboBoxLayouts.DropDownHeight = 550;
            // The order of these adds is significant: SetTo maps SelectedIndex 0, 1 and 2 to the
            // Layout1, Layout2 and Layout3 contexts.
            this.rexImageComboBoxLayouts.Items.Add(new REXImageComboBoxItem(Resources.Layout1));
            this.rexImageComboBoxLayouts.Items.Add(new REXImageComboBoxItem(Resources.Layout2));
            this.rexImageComboBoxLayouts.Items.Add(new REXImageComboBoxItem(Resources.Layout3));
            // The default layout is the second image, which SetTo maps to the Layout2 context.
            this.rexImageComboBoxLayouts.SelectedIndex = 1;
            // The comparison is case-insensitive, so "revit" also shows the integration group.
            this.groupBoxRevitInt.Visible = string.Compare(context, "REVIT", true) == 0;
            // The designer starts with push button checked and extension integration unchecked.
            // This call therefore disables the category controls, the integration group and the
            // setup box.
            RefreshUIInt();
            // advancedOn is false here, so this hides the advanced panel and shrinks the form from
            // its designer size by the panel height.
            ToggleAdvanced();
        }

        /// <summary>
        /// Loads defaults from Settings and the template replacements into the controls; the
        /// dictionary is only read.
        /// </summary>
        public void SetFrom(bool DevEnv, ref Dictionary<string, string> replacementsDictionary)
        {
            // add contexts support depending of the projecttemplate
            foreach (ContextData c in this.Settings.Contexts)
            {
                // Marks the seven contexts this dialog can set as wizard-supported. Contexts with
                // any other name keep their current WizardSupport value.
                if (c.Name == "UserInterface")
                    c.WizardSupport = true;
                if (c.Name == "ExtensionsIntegration")
                    c.WizardSupport = true;
                if (c.Name == "Layout0")
                    c.WizardSupport = true;
                if (c.Name == "Layout1")
                    c.WizardSupport = true;
                if (c.Name == "Layout2")
                    c.WizardSupport = true;
                if (c.Name == "Layout3")
                    c.WizardSupport = true;
                if (c.Name == "APPSTORE")
                    c.WizardSupport = true;
            }

            // Throws KeyNotFoundException if the dictionary lacks "$projectname$". Likewise,
            // Settings.Texts must hold both vendor keys.
            this.Text = this.Text + " - " + replacementsDictionary["$projectname$"];
            // Both description boxes start as the project name, and the user may edit either one
            // before SetTo copies them.
            this.textBoxDsc.Text = replacementsDictionary["$projectname$"];
            this.textBoxFullDsc.Text = replacementsDictionary["$projectname$"];
            textBoxVendorId.Text = Settings.Texts["MyVendorId"];
            textBoxVendorDescription.Text = Settings.Texts["MyVendorDescription"];
            


            string compVendorName;
            // Registry.GetValue returns the "" default when the value is missing and null when the
            // key is missing; in both cases the template vendor texts stay. A registered
            // organization "Org" on host "PC1" for user "dev" gives the description "Org (PC1 /
            // dev)".
            compVendorName = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows NT\CurrentVersion", "RegisteredOrganization", "");
            if (!string.IsNullOrEmpty(compVendorName))
            {
                // The registered organization replaces the vendor id taken from Settings.Texts.
                this.textBoxVendorId.Text = compVendorName;
                this.textBoxVendorDescription.Text = compVendorName + @" (" + System.Environment.MachineName + " / " + System.Environment.UserName + @")";
            }

            // Adds the category values in the dictionary's enumeration order. The matching keys
            // become ids only through comboBoxCategory_SelectedIndexChanged, which walks the keys
            // in the same order.
            foreach (string key in Settings.Categories.Keys)
            {
                comboBoxCategory.Items.Add(Settings.Categories[key]);
            }
            // Needs at least one category, otherwise this throws ArgumentOutOfRangeException.
            // Setting the index fires comboBoxCategory_SelectedIndexChanged, which fills and locks
            // the category id.
            comboBoxCategory.SelectedIndex = 0;

            // Disable autosize for UI interface form
            if (presentationTechnologyType == REXPresentationTechnologyType.Forms)
            {
                this.checkBoxAutoSize.Enabled = false;
            }

            // The addin copy starts checked. checkBoxAppStore_CheckedChanged clears and disables
            // it when store packaging is chosen.
            this.checkBoxCopyAddin.Checked = true;
            this.checkBoxLoc.Checked = GetOptionStatus("LanguagesSupport");
            // A true value fires checkBoxUI_CheckedChanged, which enables the layout group.
            this.checkBoxUI.Checked = GetOptionStatus("UserInterface");
            this.checkBoxRST.Checked = GetOptionStatus("RevitStructure");
            this.checkBoxRAC.Checked = GetOptionStatus("RevitArchitecture");
            this.checkBoxMEP.Checked = GetOptionStatus("RevitMEP");
            // The box is already unchecked from the designer, so this assignment raises no
            // CheckedChanged. The controls its handler governs keep their state.
            this.checkBoxExchange.Checked = false;

            
        }

        /// <summary>
        /// The name match is case-insensitive. An option absent from Settings.Options reads as
        /// unchecked.
        /// </summary>
        bool GetOptionStatus(string name)
        {
            // Takes the first option whose name matches, ignoring case.
            ProjectOption opt = Settings.Options.Find(option => string.Compare(option.Name, name,true) == 0);
            return opt != null ? opt.Supported : false;
        }

        /// <summary>
        /// An option absent from Settings.Options is ignored, so that choice is not stored.
        /// </summary>
        void SetOptionStatus(string name, bool value)
        {
            ProjectOption opt = Settings.Options.Find(option => string.Compare(option.Name, name, true) == 0);
            if (opt != null)
            {
                // Changes the shared option in place, so the caller sees the new value through
                // Settings.
                opt.Supported = value;
            }
        }

        /// <summary>
        /// Writes the dialog state back into the shared Settings object.
        /// </summary>
        public void SetTo(ref Dictionary<string, string> replacementsDictionary)
        {
            foreach (ContextData c in this.Settings.Contexts)
            {
                if (c.Name == "UserInterface")
                {
                    // Checked and WizardChecked always receive the same value for each context
                    // this loop recognises. Contexts with other names are left untouched.
                    c.Checked = c.WizardChecked = this.checkBoxUI.Checked;
                }
                if (c.Name == "ExtensionsIntegration")
                    c.Checked = c.WizardChecked = this.checkBoxExteInt.Checked;
                if (c.Name == "Layout0")
                    c.Checked = c.WizardChecked = !this.checkBoxUI.Checked;
                // Exactly one layout context ends up checked. Layout0 is used when the user
                // interface is off; otherwise combo index 0, 1 or 2 selects Layout1, Layout2 or
                // Layout3.
                if (c.Name == "Layout1")
                    c.Checked = c.WizardChecked = this.rexImageComboBoxLayouts.SelectedIndex == 0 && this.checkBoxUI.Checked;
                if (c.Name == "Layout2")
                    c.Checked = c.WizardChecked = this.rexImageComboBoxLayouts.SelectedIndex == 1 && this.checkBoxUI.Checked;
                if (c.Name == "Layout3")
                    c.Checked = c.WizardChecked = this.rexImageComboBoxLayouts.SelectedIndex == 2 && this.checkBoxUI.Checked;
                if (c.Name == "APPSTORE")
                    c.Checked = c.WizardChecked = this.checkBoxExchange.Checked;

            }

            // Generation always starts from the base culture.
            this.Settings.CurrentCultureInfoName = this.Settings.BaseCultureInfoName;
            // Throws KeyNotFoundException if the dictionary lacks "$projectname$".
            this.Settings.ProjectName = replacementsDictionary["$projectname$"];
            // One VisibilityMode line is emitted for each discipline left unchecked. With all
            // three checked, ModuleRevitVisibility is empty.
            StringBuilder visibilityModes = new StringBuilder();

            // Visible rules
            if (!checkBoxRST.Checked)
            {
                visibilityModes.AppendLine(@"    <VisibilityMode>NotVisibleInStructure</VisibilityMode>");
            }
            if (!checkBoxMEP.Checked)
            {
                visibilityModes.AppendLine(@"    <VisibilityMode>NotVisibleInMEP</VisibilityMode>");
            }
            if (!checkBoxRAC.Checked)
            {
                visibilityModes.AppendLine(@"    <VisibilityMode>NotVisibleInArchitecture</VisibilityMode>");
            }

            // Holds at most one line, and stays empty when no setup flag is chosen.
            StringBuilder layoutOptions = new StringBuilder();

            // The order of the flags in the joined string follows the order of these checks,
            // whatever order the user ticked them in.
            List<string> setupOptions = new List<string>();
            if (checkBoxMenu.Checked)
                setupOptions.Add("REXUI.SetupOptions.Menu");
            if (checkBoxToolMenu.Checked)
                setupOptions.Add("REXUI.SetupOptions.ToolMenu");
            if (checkBoxToolbar.Checked)
                setupOptions.Add("REXUI.SetupOptions.ToolBar");
            if (checkBoxStatus.Checked)
                setupOptions.Add("REXUI.SetupOptions.Status");
            // Inverted: an unchecked Sizable box adds FormFixed.
            if (!checkBoxSizable.Checked)
                setupOptions.Add("REXUI.SetupOptions.FormFixed");
            if (checkBoxAutoSize.Checked)
                setupOptions.Add("REXUI.SetupOptions.AutoSizeForm");

            // Store packaging takes precedence. In that case RevitAddinPath is left unchanged even
            // if the copy box is checked.
            if (checkBoxExchange.Checked)
            {
                // This path ends with a separator. The addin path below ends with VersionName, so
                // VersionName "2022" gives "...\Autodesk\Revit\Addins\2022".
                Settings.ApplicationPluginsPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Autodesk\ApplicationPlugins\";
            }
            else if (checkBoxCopyAddin.Checked)
            {
                this.Settings.RevitAddinPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Autodesk\Revit\Addins\" + Settings.VersionName;
            }
            // With Menu and Toolbar checked and Sizable unchecked, this gives "
            // Layout.ConstOptionsByEnum |= REXUI.SetupOptions.Menu | REXUI.SetupOptions.ToolBar |
            // REXUI.SetupOptions.FormFixed;". With no flags, nothing is emitted.
            if (setupOptions.Count > 0)
            {
                layoutOptions.AppendLine(@"    Layout.ConstOptionsByEnum |= " + string.Join(" | ", setupOptions.ToArray()) + ";");
            }
            // Debug is the designer default, so the bin folder is "bin\Debug" unless the user
            // picks Release.
            if (this.radioButtonVRelease.Checked)
                this.Settings.ProjectBinFolder = @"bin\Release";
            else
                this.Settings.ProjectBinFolder = @"bin\Debug";

            // UIType is only set for the push button. In category mode it keeps whatever value
            // Settings already held.
            if (this.radioButtonPushButton.Checked)
                this.Settings.UIType = @"Button";




            // Both description texts are copied verbatim. The category name comes from the id box,
            // and the category description comes from the combo text, which may be typed.
            this.Settings.ModuleDescription = this.textBoxDsc.Text;
            this.Settings.ModuleFullDescription = this.textBoxFullDsc.Text;
            this.Settings.ModuleCategoryName = this.textBoxCategoryId.Text;
            this.Settings.ModuleCategoryDescription = this.comboBoxCategory.Text;
            // The value is empty when all three discipline boxes are checked.
            this.Settings.ModuleRevitVisibility = visibilityModes.ToString();
            this.Settings.ModuleVendorDescription = this.textBoxVendorDescription.Text;
            this.Settings.ModuleVendorId = this.textBoxVendorId.Text;

            // An empty string is stored when no setup flag was chosen.
            this.Settings.SourceExtensionLayoutOptions = layoutOptions.ToString();

            // Each option is stored only if Settings.Options already has an entry of that name.
            this.SetOptionStatus("LanguagesSupport", this.checkBoxLoc.Checked);
            this.SetOptionStatus("UserInterface", this.checkBoxUI.Checked);
            this.SetOptionStatus("RevitStructure", this.checkBoxRST.Checked);
            this.SetOptionStatus("RevitArchitecture", this.checkBoxRAC.Checked);
            this.SetOptionStatus("RevitMEP", this.checkBoxMEP.Checked);


            // Reset on every call, so repeated SetTo calls do not pile up defines. GeneralContexts
            // is not reset, so each call appends to its existing value.
            this.Settings.CompillationConditionsDefines = "";
            this.Settings.AddSetupProject = this.checkBoxSetup.Checked;
            this.Settings.AddStartProject = this.checkBoxStartProject.Checked;
            // Mirrors the store box, which also drove the APPSTORE context above.
            this.Settings.AppStoreProject = this.checkBoxExchange.Checked;
            
            // Both lists are built after the context loop above because they read the Checked
            // values that loop just wrote.
            List<string> DefinesList = new List<string>();
            List<string> ContextList = new List<string>();
            // Extra conditional complitation definitions
            for (int i = 0; i < this.Settings.Contexts.Count; i++)
            {
                
                // Only checked contexts with a non-empty Condition contribute. Split keeps empty
                // pieces, so "A;;B" yields an empty entry between A and B.
                if (this.Settings.Contexts[i].Checked && !string.IsNullOrEmpty(this.Settings.Contexts[i].Condition))
                {
                    string[] cond = this.Settings.Contexts[i].Condition.Split(';'); 
                    foreach (string item in cond)
                    {
                        
                        // WizardType contexts add their conditions to GeneralContexts only, never
                        // to the compilation defines. Duplicates are dropped and first-seen order
                        // is kept, so conditions "A;B" and "B;C" give "A;B;C".
                        if (!this.Settings.Contexts[i].WizardType && DefinesList.IndexOf(item) < 0)
                        {
                            DefinesList.Add(item);
                        }
                        if (ContextList.IndexOf(item) < 0)
                        {
                            ContextList.Add(item);
                        }
                    }
                }
            }
            if (this.Settings.CompillationConditionsDefines != "")
            {
                this.Settings.CompillationConditionsDefines += ";";
            }
            // Adds a separator before appending. An existing "X" with new conditions "A;B" gives
            // "X;A;B". If no new condition follows, the value ends in a bare ";".
            if(this.Settings.GeneralContexts != "")
            {
                this.Settings.GeneralContexts += ";";
            }
            if(DefinesList.Count > 0)
            {
                // For example, defines ["A", "C"] become "A;C".
                this.Settings.CompillationConditionsDefines += string.Join(";", DefinesList.ToArray());
            }
            if (ContextList.Count > 0)
            {
                this.Settings.GeneralContexts += string.Join(";", ContextList.ToArray());
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The button's DialogResult is OK, so a modal ShowDialog returns OK once the form closes.
        /// </summary>
        private void buttonGenerate_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void comboBoxCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips -1, the index for no selection, so a typed name keeps the id that
            // comboBoxCategory_TextUpdate mirrored.
            if (this.comboBoxCategory.SelectedIndex >= 0)
            {
                int i = 0;
                // Finds the key at the selected position by enumeration order. This relies on
                // SetFrom having added the combo items from the same Categories enumeration.
                foreach (string key in this.Settings.Categories.Keys)
                {
                    if (i == this.comboBoxCategory.SelectedIndex)
                    {
                        this.textBoxCategoryId.Text = key;
                        // Locking and greying the id box keeps a listed category tied to its
                        // dictionary key. comboBoxCategory_TextUpdate unlocks it again.
                        this.textBoxCategoryId.Enabled = false;
                        this.textBoxCategoryId.BackColor = Color.FromKnownColor(KnownColor.ButtonFace);
                        break;
                    }
                    i += 1;
                }
            }
        }

        private void textBoxCategoryId_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void comboBoxCategory_TextUpdate(object sender, EventArgs e)
        {
            // Typing a name not in the list unlocks the id box and mirrors the typed text as the
            // category id. SetTo stores that id as ModuleCategoryName.
            if (!this.textBoxCategoryId.Enabled)
            {
                this.textBoxCategoryId.Text = this.comboBoxCategory.Text;
                this.textBoxCategoryId.Enabled = true;
                this.textBoxCategoryId.BackColor = Color.FromKnownColor(KnownColor.Window);
            }
            else
            {
                // Once the box is unlocked, each keystroke in the combo overwrites the id text, so
                // any edit made directly in the id box is lost on the next keystroke.
                this.textBoxCategoryId.Text = this.comboBoxCategory.Text;
            }
        }

        private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshUIInt();
        }

        private void checkBoxUI_CheckedChanged(object sender, EventArgs e)
        {
            // SetTo still reads the boxes inside this group while it is disabled, so setup flags
            // chosen earlier are emitted even with the user interface off.
            groupBoxUI.Enabled = this.checkBoxUI.Checked;
        }

        private void radioButtonPushButton_CheckedChanged(object sender, EventArgs e)
        {
            RefreshUIInt();
            
        }

        private void radioButtonCategory_CheckedChanged(object sender, EventArgs e)
        {
            RefreshUIInt();
        }

        /// <summary>
        /// Called by the constructor and by the push button, category and extension integration
        /// handlers. All three handlers reach the same state through this one method.
        /// </summary>
        private void RefreshUIInt()
        {
            bool categoryMode;
            // The category controls are usable only in category mode, and the whole group follows
            // extension integration.
            this.textBoxCategoryId.Enabled = this.comboBoxCategory.Enabled = categoryMode = this.radioButtonCategory.Checked;
            this.labelCatId.Enabled = categoryMode;
            this.labelCat.Enabled = categoryMode;
            // The group's Enabled state also gates the category controls enabled above, because a
            // disabled container disables its children.
            this.groupBoxUIInt.Enabled = this.checkBoxExteInt.Checked;
            this.checkBoxSetup.Enabled = this.checkBoxExteInt.Checked;
            // Clearing extension integration also clears the installation project choice, so
            // AddSetupProject cannot stay true while its box is disabled.
            if (!this.checkBoxExteInt.Checked)
            {
                this.checkBoxSetup.Checked = false;
            }

        }

        private void checkBoxExteInt_CheckedChanged(object sender, EventArgs e)
        {
            RefreshUIInt();
        }

        private void checkBoxSetup_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void linkLabelAdvanced_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Flips the state before the call, because ToggleAdvanced reads advancedOn to decide
            // whether to grow or shrink.
            this.advancedOn = !this.advancedOn;
            ToggleAdvanced();
        }

        private void ToggleAdvanced()
        {
            // Hiding the panel alone would leave a blank area. The form height change below
            // removes that space.
            this.panelAdvanced.Visible = this.advancedOn;
            // The height is grown or shrunk by the panel height, so calls must alternate with
            // advancedOn. Two calls with the same state would shrink or grow the form twice.
            if (this.advancedOn)
                this.Height += this.panelAdvanced.Height;
            else
                this.Height -= this.panelAdvanced.Height;
        }

        /// <summary>
        /// Wired to checkBoxExchange. It enforces the combination that store packaging needs, which
        /// SetTo turns into ApplicationPluginsPath and the APPSTORE context.
        /// </summary>
        private void checkBoxAppStore_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxExchange.Checked)
            {
                // The box is cleared before it is disabled, so it cannot stay checked while
                // locked.
                checkBoxCopyAddin.Checked = false;
                checkBoxCopyAddin.Enabled = false;
                // Only expands when the panel is hidden, so an open panel does not add its height
                // a second time.
                if (!panelAdvanced.Visible)
                {
                    advancedOn = true;
                    ToggleAdvanced();
                }
                // Store packaging forces extension integration in category mode. Checking this box
                // also runs RefreshUIInt through its CheckedChanged handler.
                checkBoxExteInt.Checked = true;
                checkBoxExteInt.Enabled = false;
                // Checking the category radio clears the push button radio in the same group box.
                // Both CheckedChanged handlers then run RefreshUIInt, and SetTo leaves UIType
                // unchanged.
                radioButtonCategory.Checked = true;
                radioButtonPushButton.Enabled = false;
            }
            else
            {
                // Unchecking re-enables these controls and re-checks the addin copy. Extension
                // integration and the category choice are left as they were.
                checkBoxCopyAddin.Enabled = true;
                // Re-enabling the copy box and re-checking it restores the default from SetFrom.
                checkBoxCopyAddin.Checked = true;
                checkBoxExteInt.Enabled = true;
                radioButtonPushButton.Enabled = true;
            }

        }

        /// <summary>
        /// Disposes the designer component container, when present, before the base form releases
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout and wires the event handlers. The panel height of 132 is the
        /// amount ToggleAdvanced adds to or removes from the form height. The category id label,
        /// the category id box and the setup box start with Visible false, so they stay hidden even
        /// when RefreshUIInt enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(REXWizardCommon));
            this.buttonGenerate = new System.Windows.Forms.Button();
            this.textBoxDsc = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxFullDsc = new System.Windows.Forms.TextBox();
            this.comboBoxCategory = new System.Windows.Forms.ComboBox();
            this.labelCat = new System.Windows.Forms.Label();
            this.labelCatId = new System.Windows.Forms.Label();
            this.textBoxCategoryId = new System.Windows.Forms.TextBox();
            this.checkBoxSetup = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxMenu = new System.Windows.Forms.CheckBox();
            this.checkBoxToolMenu = new System.Windows.Forms.CheckBox();
            this.checkBoxToolbar = new System.Windows.Forms.CheckBox();
            this.checkBoxStatus = new System.Windows.Forms.CheckBox();
            this.groupBoxUI = new System.Windows.Forms.GroupBox();
            this.checkBoxAutoSize = new System.Windows.Forms.CheckBox();
            this.checkBoxSizable = new System.Windows.Forms.CheckBox();
            this.rexImageComboBoxLayouts = new REX.Controls.Forms.REXImageComboBox();
            this.checkBoxUI = new System.Windows.Forms.CheckBox();
            this.groupBoxUIInt = new System.Windows.Forms.GroupBox();
            this.radioButtonCategory = new System.Windows.Forms.RadioButton();
            this.radioButtonPushButton = new System.Windows.Forms.RadioButton();
            this.checkBoxExteInt = new System.Windows.Forms.CheckBox();
            this.checkBoxRAC = new System.Windows.Forms.CheckBox();
            this.checkBoxRST = new System.Windows.Forms.CheckBox();
            this.checkBoxMEP = new System.Windows.Forms.CheckBox();
            this.groupBoxRevitInt = new System.Windows.Forms.GroupBox();
            this.checkBoxExchange = new System.Windows.Forms.CheckBox();
            this.labelVersionUsed = new System.Windows.Forms.Label();
            this.radioButtonVRelease = new System.Windows.Forms.RadioButton();
            this.radioButtonVDebug = new System.Windows.Forms.RadioButton();
            this.textBoxVendorDescription = new System.Windows.Forms.TextBox();
            this.checkBoxCopyAddin = new System.Windows.Forms.CheckBox();
            this.labelVendorDescription = new System.Windows.Forms.Label();
            this.textBoxVendorId = new System.Windows.Forms.TextBox();
            this.labelVendorId = new System.Windows.Forms.Label();
            this.checkBoxLoc = new System.Windows.Forms.CheckBox();
            this.groupBoxAdditional = new System.Windows.Forms.GroupBox();
            this.checkBoxStartProject = new System.Windows.Forms.CheckBox();
            this.panelAdvanced = new System.Windows.Forms.Panel();
            this.linkLabelAdvanced = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBoxUI.SuspendLayout();
            this.groupBoxUIInt.SuspendLayout();
            this.groupBoxRevitInt.SuspendLayout();
            this.groupBoxAdditional.SuspendLayout();
            this.panelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonGenerate
            // 
            this.buttonGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGenerate.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGenerate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonGenerate.Location = new System.Drawing.Point(618, 527);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new System.Drawing.Size(75, 23);
            this.buttonGenerate.TabIndex = 11;
            this.buttonGenerate.Text = "Generate";
            this.buttonGenerate.UseVisualStyleBackColor = false;
            this.buttonGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
            // 
            // textBoxDsc
            // 
            this.textBoxDsc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDsc.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDsc.Location = new System.Drawing.Point(134, 12);
            this.textBoxDsc.Name = "textBoxDsc";
            this.textBoxDsc.Size = new System.Drawing.Size(216, 20);
            this.textBoxDsc.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(12, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Name:";
            // 
            // labelDescription
            // 
            this.labelDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelDescription.Location = new System.Drawing.Point(13, 38);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(104, 33);
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = "Description (Tooltip):";
            // 
            // textBoxFullDsc
            // 
            this.textBoxFullDsc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFullDsc.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxFullDsc.Location = new System.Drawing.Point(134, 38);
            this.textBoxFullDsc.Multiline = true;
            this.textBoxFullDsc.Name = "textBoxFullDsc";
            this.textBoxFullDsc.Size = new System.Drawing.Size(216, 86);
            this.textBoxFullDsc.TabIndex = 3;
            // 
            // comboBoxCategory
            // 
            this.comboBoxCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCategory.FormattingEnabled = true;
            this.comboBoxCategory.Location = new System.Drawing.Point(115, 60);
            this.comboBoxCategory.Name = "comboBoxCategory";
            this.comboBoxCategory.Size = new System.Drawing.Size(213, 21);
            this.comboBoxCategory.TabIndex = 3;
            this.comboBoxCategory.SelectedIndexChanged += new System.EventHandler(this.comboBoxCategory_SelectedIndexChanged);
            this.comboBoxCategory.TextUpdate += new System.EventHandler(this.comboBoxCategory_TextUpdate);
            // 
            // labelCat
            // 
            this.labelCat.AutoSize = true;
            this.labelCat.Location = new System.Drawing.Point(39, 63);
            this.labelCat.Name = "labelCat";
            this.labelCat.Size = new System.Drawing.Size(52, 13);
            this.labelCat.TabIndex = 2;
            this.labelCat.Text = "Category:";
            // 
            // labelCatId
            // 
            this.labelCatId.AutoSize = true;
            this.labelCatId.Location = new System.Drawing.Point(4, 542);
            this.labelCatId.Name = "labelCatId";
            this.labelCatId.Size = new System.Drawing.Size(64, 13);
            this.labelCatId.TabIndex = 9;
            this.labelCatId.Text = "Category Id:";
            this.labelCatId.Visible = false;
            // 
            // textBoxCategoryId
            // 
            this.textBoxCategoryId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCategoryId.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxCategoryId.Location = new System.Drawing.Point(80, 539);
            this.textBoxCategoryId.Name = "textBoxCategoryId";
            this.textBoxCategoryId.Size = new System.Drawing.Size(213, 20);
            this.textBoxCategoryId.TabIndex = 10;
            this.textBoxCategoryId.Visible = false;
            this.textBoxCategoryId.TextChanged += new System.EventHandler(this.textBoxCategoryId_TextChanged);
            // 
            // checkBoxSetup
            // 
            this.checkBoxSetup.AutoSize = true;
            this.checkBoxSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxSetup.Location = new System.Drawing.Point(13, 76);
            this.checkBoxSetup.Name = "checkBoxSetup";
            this.checkBoxSetup.Size = new System.Drawing.Size(183, 17);
            this.checkBoxSetup.TabIndex = 1;
            this.checkBoxSetup.Text = "Add installation project to solution";
            this.checkBoxSetup.UseVisualStyleBackColor = true;
            this.checkBoxSetup.Visible = false;
            this.checkBoxSetup.CheckedChanged += new System.EventHandler(this.checkBoxSetup_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Layout:";
            // 
            // checkBoxMenu
            // 
            this.checkBoxMenu.AutoSize = true;
            this.checkBoxMenu.Location = new System.Drawing.Point(14, 282);
            this.checkBoxMenu.Name = "checkBoxMenu";
            this.checkBoxMenu.Size = new System.Drawing.Size(53, 17);
            this.checkBoxMenu.TabIndex = 4;
            this.checkBoxMenu.Text = "Menu";
            this.checkBoxMenu.UseVisualStyleBackColor = true;
            // 
            // checkBoxToolMenu
            // 
            this.checkBoxToolMenu.AutoSize = true;
            this.checkBoxToolMenu.Location = new System.Drawing.Point(14, 236);
            this.checkBoxToolMenu.Name = "checkBoxToolMenu";
            this.checkBoxToolMenu.Size = new System.Drawing.Size(106, 17);
            this.checkBoxToolMenu.TabIndex = 2;
            this.checkBoxToolMenu.Text = "Menu as Toolbar";
            this.checkBoxToolMenu.UseVisualStyleBackColor = true;
            // 
            // checkBoxToolbar
            // 
            this.checkBoxToolbar.AutoSize = true;
            this.checkBoxToolbar.Location = new System.Drawing.Point(14, 259);
            this.checkBoxToolbar.Name = "checkBoxToolbar";
            this.checkBoxToolbar.Size = new System.Drawing.Size(62, 17);
            this.checkBoxToolbar.TabIndex = 3;
            this.checkBoxToolbar.Text = "Toolbar";
            this.checkBoxToolbar.UseVisualStyleBackColor = true;
            // 
            // checkBoxStatus
            // 
            this.checkBoxStatus.AutoSize = true;
            this.checkBoxStatus.Location = new System.Drawing.Point(14, 305);
            this.checkBoxStatus.Name = "checkBoxStatus";
            this.checkBoxStatus.Size = new System.Drawing.Size(74, 17);
            this.checkBoxStatus.TabIndex = 5;
            this.checkBoxStatus.Text = "Status bar";
            this.checkBoxStatus.UseVisualStyleBackColor = true;
            // 
            // groupBoxUI
            // 
            this.groupBoxUI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxUI.Controls.Add(this.checkBoxStatus);
            this.groupBoxUI.Controls.Add(this.checkBoxToolbar);
            this.groupBoxUI.Controls.Add(this.checkBoxToolMenu);
            this.groupBoxUI.Controls.Add(this.checkBoxAutoSize);
            this.groupBoxUI.Controls.Add(this.checkBoxSizable);
            this.groupBoxUI.Controls.Add(this.checkBoxMenu);
            this.groupBoxUI.Controls.Add(this.rexImageComboBoxLayouts);
            this.groupBoxUI.Controls.Add(this.label1);
            this.groupBoxUI.Location = new System.Drawing.Point(356, 22);
            this.groupBoxUI.Name = "groupBoxUI";
            this.groupBoxUI.Size = new System.Drawing.Size(339, 352);
            this.groupBoxUI.TabIndex = 6;
            this.groupBoxUI.TabStop = false;
            // 
            // checkBoxAutoSize
            // 
            this.checkBoxAutoSize.AutoSize = true;
            this.checkBoxAutoSize.Location = new System.Drawing.Point(145, 328);
            this.checkBoxAutoSize.Name = "checkBoxAutoSize";
            this.checkBoxAutoSize.Size = new System.Drawing.Size(176, 17);
            this.checkBoxAutoSize.TabIndex = 7;
            this.checkBoxAutoSize.Text = "Fit main window to user controls";
            this.checkBoxAutoSize.UseVisualStyleBackColor = true;
            // 
            // checkBoxSizable
            // 
            this.checkBoxSizable.AutoSize = true;
            this.checkBoxSizable.Location = new System.Drawing.Point(14, 328);
            this.checkBoxSizable.Name = "checkBoxSizable";
            this.checkBoxSizable.Size = new System.Drawing.Size(123, 17);
            this.checkBoxSizable.TabIndex = 6;
            this.checkBoxSizable.Text = "Main window sizable";
            this.checkBoxSizable.UseVisualStyleBackColor = true;
            // 
            // rexImageComboBoxLayouts
            // 
            this.rexImageComboBoxLayouts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.rexImageComboBoxLayouts.DropDownHeight = 300;
            this.rexImageComboBoxLayouts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rexImageComboBoxLayouts.DropDownWidth = 57;
            this.rexImageComboBoxLayouts.FormattingEnabled = true;
            this.rexImageComboBoxLayouts.IntegralHeight = false;
            this.rexImageComboBoxLayouts.ItemHeight = 180;
            this.rexImageComboBoxLayouts.Location = new System.Drawing.Point(11, 31);
            this.rexImageComboBoxLayouts.Name = "rexImageComboBoxLayouts";
            this.rexImageComboBoxLayouts.Size = new System.Drawing.Size(317, 186);
            this.rexImageComboBoxLayouts.TabIndex = 1;
            // 
            // checkBoxUI
            // 
            this.checkBoxUI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxUI.AutoSize = true;
            this.checkBoxUI.Location = new System.Drawing.Point(356, 11);
            this.checkBoxUI.Name = "checkBoxUI";
            this.checkBoxUI.Size = new System.Drawing.Size(92, 17);
            this.checkBoxUI.TabIndex = 5;
            this.checkBoxUI.Text = "User interface";
            this.checkBoxUI.UseVisualStyleBackColor = true;
            this.checkBoxUI.CheckedChanged += new System.EventHandler(this.checkBoxUI_CheckedChanged);
            // 
            // groupBoxUIInt
            // 
            this.groupBoxUIInt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxUIInt.Controls.Add(this.radioButtonCategory);
            this.groupBoxUIInt.Controls.Add(this.radioButtonPushButton);
            this.groupBoxUIInt.Controls.Add(this.comboBoxCategory);
            this.groupBoxUIInt.Controls.Add(this.labelCat);
            this.groupBoxUIInt.Location = new System.Drawing.Point(15, 36);
            this.groupBoxUIInt.Name = "groupBoxUIInt";
            this.groupBoxUIInt.Size = new System.Drawing.Size(335, 89);
            this.groupBoxUIInt.TabIndex = 1;
            this.groupBoxUIInt.TabStop = false;
            // 
            // radioButtonCategory
            // 
            this.radioButtonCategory.AutoSize = true;
            this.radioButtonCategory.Location = new System.Drawing.Point(18, 33);
            this.radioButtonCategory.Name = "radioButtonCategory";
            this.radioButtonCategory.Size = new System.Drawing.Size(240, 17);
            this.radioButtonCategory.TabIndex = 1;
            this.radioButtonCategory.Text = "Display as item in pulldown button of category";
            this.radioButtonCategory.UseVisualStyleBackColor = true;
            this.radioButtonCategory.CheckedChanged += new System.EventHandler(this.radioButtonCategory_CheckedChanged);
            // 
            // radioButtonPushButton
            // 
            this.radioButtonPushButton.AutoSize = true;
            this.radioButtonPushButton.Checked = true;
            this.radioButtonPushButton.Location = new System.Drawing.Point(18, 10);
            this.radioButtonPushButton.Name = "radioButtonPushButton";
            this.radioButtonPushButton.Size = new System.Drawing.Size(132, 17);
            this.radioButtonPushButton.TabIndex = 0;
            this.radioButtonPushButton.TabStop = true;
            this.radioButtonPushButton.Text = "Display as push button";
            this.radioButtonPushButton.UseVisualStyleBackColor = true;
            this.radioButtonPushButton.CheckedChanged += new System.EventHandler(this.radioButtonPushButton_CheckedChanged);
            // 
            // checkBoxExteInt
            // 
            this.checkBoxExteInt.AutoSize = true;
            this.checkBoxExteInt.Location = new System.Drawing.Point(15, 13);
            this.checkBoxExteInt.Name = "checkBoxExteInt";
            this.checkBoxExteInt.Size = new System.Drawing.Size(129, 17);
            this.checkBoxExteInt.TabIndex = 0;
            this.checkBoxExteInt.Text = "Extensions integration";
            this.checkBoxExteInt.UseVisualStyleBackColor = true;
            this.checkBoxExteInt.CheckedChanged += new System.EventHandler(this.checkBoxExteInt_CheckedChanged);
            // 
            // checkBoxRAC
            // 
            this.checkBoxRAC.AutoSize = true;
            this.checkBoxRAC.Location = new System.Drawing.Point(19, 22);
            this.checkBoxRAC.Name = "checkBoxRAC";
            this.checkBoxRAC.Size = new System.Drawing.Size(111, 17);
            this.checkBoxRAC.TabIndex = 0;
            this.checkBoxRAC.Text = "Revit Architecture";
            this.checkBoxRAC.UseVisualStyleBackColor = true;
            // 
            // checkBoxRST
            // 
            this.checkBoxRST.AutoSize = true;
            this.checkBoxRST.Location = new System.Drawing.Point(19, 45);
            this.checkBoxRST.Name = "checkBoxRST";
            this.checkBoxRST.Size = new System.Drawing.Size(133, 17);
            this.checkBoxRST.TabIndex = 1;
            this.checkBoxRST.Text = "Revit Structure / Revit";
            this.checkBoxRST.UseVisualStyleBackColor = true;
            // 
            // checkBoxMEP
            // 
            this.checkBoxMEP.AutoSize = true;
            this.checkBoxMEP.Location = new System.Drawing.Point(19, 68);
            this.checkBoxMEP.Name = "checkBoxMEP";
            this.checkBoxMEP.Size = new System.Drawing.Size(77, 17);
            this.checkBoxMEP.TabIndex = 2;
            this.checkBoxMEP.Text = "Revit MEP";
            this.checkBoxMEP.UseVisualStyleBackColor = true;
            // 
            // groupBoxRevitInt
            // 
            this.groupBoxRevitInt.Controls.Add(this.checkBoxExchange);
            this.groupBoxRevitInt.Controls.Add(this.labelVersionUsed);
            this.groupBoxRevitInt.Controls.Add(this.radioButtonVRelease);
            this.groupBoxRevitInt.Controls.Add(this.radioButtonVDebug);
            this.groupBoxRevitInt.Controls.Add(this.checkBoxMEP);
            this.groupBoxRevitInt.Controls.Add(this.checkBoxRST);
            this.groupBoxRevitInt.Controls.Add(this.checkBoxRAC);
            this.groupBoxRevitInt.Controls.Add(this.textBoxVendorDescription);
            this.groupBoxRevitInt.Controls.Add(this.checkBoxCopyAddin);
            this.groupBoxRevitInt.Controls.Add(this.labelVendorDescription);
            this.groupBoxRevitInt.Controls.Add(this.textBoxVendorId);
            this.groupBoxRevitInt.Controls.Add(this.labelVendorId);
            this.groupBoxRevitInt.Location = new System.Drawing.Point(16, 132);
            this.groupBoxRevitInt.Name = "groupBoxRevitInt";
            this.groupBoxRevitInt.Size = new System.Drawing.Size(335, 242);
            this.groupBoxRevitInt.TabIndex = 4;
            this.groupBoxRevitInt.TabStop = false;
            this.groupBoxRevitInt.Text = "Revit integration (Addin)";
            // 
            // checkBoxExchange
            // 
            this.checkBoxExchange.AutoSize = true;
            this.checkBoxExchange.Location = new System.Drawing.Point(200, 22);
            this.checkBoxExchange.Name = "checkBoxExchange";
            this.checkBoxExchange.Size = new System.Drawing.Size(129, 17);
            this.checkBoxExchange.TabIndex = 11;
            this.checkBoxExchange.Text = "Support for Exchange";
            this.checkBoxExchange.UseVisualStyleBackColor = true;
            this.checkBoxExchange.CheckedChanged += new System.EventHandler(this.checkBoxAppStore_CheckedChanged);
            // 
            // labelVersionUsed
            // 
            this.labelVersionUsed.AutoSize = true;
            this.labelVersionUsed.Location = new System.Drawing.Point(16, 176);
            this.labelVersionUsed.Name = "labelVersionUsed";
            this.labelVersionUsed.Size = new System.Drawing.Size(127, 13);
            this.labelVersionUsed.TabIndex = 8;
            this.labelVersionUsed.Text = "Version used in addin file:";
            // 
            // radioButtonVRelease
            // 
            this.radioButtonVRelease.AutoSize = true;
            this.radioButtonVRelease.Location = new System.Drawing.Point(42, 219);
            this.radioButtonVRelease.Name = "radioButtonVRelease";
            this.radioButtonVRelease.Size = new System.Drawing.Size(64, 17);
            this.radioButtonVRelease.TabIndex = 10;
            this.radioButtonVRelease.Text = "Release";
            this.radioButtonVRelease.UseVisualStyleBackColor = true;
            // 
            // radioButtonVDebug
            // 
            this.radioButtonVDebug.AutoSize = true;
            this.radioButtonVDebug.Checked = true;
            this.radioButtonVDebug.Location = new System.Drawing.Point(42, 196);
            this.radioButtonVDebug.Name = "radioButtonVDebug";
            this.radioButtonVDebug.Size = new System.Drawing.Size(57, 17);
            this.radioButtonVDebug.TabIndex = 9;
            this.radioButtonVDebug.TabStop = true;
            this.radioButtonVDebug.Text = "Debug";
            this.radioButtonVDebug.UseVisualStyleBackColor = true;
            // 
            // textBoxVendorDescription
            // 
            this.textBoxVendorDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxVendorDescription.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxVendorDescription.Location = new System.Drawing.Point(118, 118);
            this.textBoxVendorDescription.Name = "textBoxVendorDescription";
            this.textBoxVendorDescription.Size = new System.Drawing.Size(207, 20);
            this.textBoxVendorDescription.TabIndex = 6;
            // 
            // checkBoxCopyAddin
            // 
            this.checkBoxCopyAddin.AutoSize = true;
            this.checkBoxCopyAddin.Location = new System.Drawing.Point(19, 149);
            this.checkBoxCopyAddin.Name = "checkBoxCopyAddin";
            this.checkBoxCopyAddin.Size = new System.Drawing.Size(170, 17);
            this.checkBoxCopyAddin.TabIndex = 7;
            this.checkBoxCopyAddin.Text = "Copy addin file to addins folder";
            this.checkBoxCopyAddin.UseVisualStyleBackColor = true;
            // 
            // labelVendorDescription
            // 
            this.labelVendorDescription.AutoSize = true;
            this.labelVendorDescription.Location = new System.Drawing.Point(16, 125);
            this.labelVendorDescription.Name = "labelVendorDescription";
            this.labelVendorDescription.Size = new System.Drawing.Size(100, 13);
            this.labelVendorDescription.TabIndex = 5;
            this.labelVendorDescription.Text = "Vendor Description:";
            // 
            // textBoxVendorId
            // 
            this.textBoxVendorId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxVendorId.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxVendorId.Location = new System.Drawing.Point(118, 92);
            this.textBoxVendorId.Name = "textBoxVendorId";
            this.textBoxVendorId.Size = new System.Drawing.Size(207, 20);
            this.textBoxVendorId.TabIndex = 4;
            // 
            // labelVendorId
            // 
            this.labelVendorId.AutoSize = true;
            this.labelVendorId.Location = new System.Drawing.Point(16, 99);
            this.labelVendorId.Name = "labelVendorId";
            this.labelVendorId.Size = new System.Drawing.Size(56, 13);
            this.labelVendorId.TabIndex = 3;
            this.labelVendorId.Text = "Vendor Id:";
            // 
            // checkBoxLoc
            // 
            this.checkBoxLoc.AutoSize = true;
            this.checkBoxLoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxLoc.Location = new System.Drawing.Point(13, 21);
            this.checkBoxLoc.Name = "checkBoxLoc";
            this.checkBoxLoc.Size = new System.Drawing.Size(79, 17);
            this.checkBoxLoc.TabIndex = 0;
            this.checkBoxLoc.Text = "Localizable";
            this.checkBoxLoc.UseVisualStyleBackColor = true;
            // 
            // groupBoxAdditional
            // 
            this.groupBoxAdditional.Controls.Add(this.checkBoxLoc);
            this.groupBoxAdditional.Controls.Add(this.checkBoxStartProject);
            this.groupBoxAdditional.Controls.Add(this.checkBoxSetup);
            this.groupBoxAdditional.Location = new System.Drawing.Point(356, 3);
            this.groupBoxAdditional.Name = "groupBoxAdditional";
            this.groupBoxAdditional.Size = new System.Drawing.Size(340, 122);
            this.groupBoxAdditional.TabIndex = 2;
            this.groupBoxAdditional.TabStop = false;
            this.groupBoxAdditional.Text = "Additional options";
            // 
            // checkBoxStartProject
            // 
            this.checkBoxStartProject.AutoSize = true;
            this.checkBoxStartProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxStartProject.Location = new System.Drawing.Point(13, 99);
            this.checkBoxStartProject.Name = "checkBoxStartProject";
            this.checkBoxStartProject.Size = new System.Drawing.Size(154, 17);
            this.checkBoxStartProject.TabIndex = 2;
            this.checkBoxStartProject.Text = "Add start project to solution";
            this.checkBoxStartProject.UseVisualStyleBackColor = true;
            this.checkBoxStartProject.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // panelAdvanced
            // 
            this.panelAdvanced.Controls.Add(this.groupBoxAdditional);
            this.panelAdvanced.Controls.Add(this.checkBoxExteInt);
            this.panelAdvanced.Controls.Add(this.groupBoxUIInt);
            this.panelAdvanced.Location = new System.Drawing.Point(1, 393);
            this.panelAdvanced.Name = "panelAdvanced";
            this.panelAdvanced.Size = new System.Drawing.Size(702, 132);
            this.panelAdvanced.TabIndex = 8;
            // 
            // linkLabelAdvanced
            // 
            this.linkLabelAdvanced.AutoSize = true;
            this.linkLabelAdvanced.Location = new System.Drawing.Point(9, 377);
            this.linkLabelAdvanced.Name = "linkLabelAdvanced";
            this.linkLabelAdvanced.Size = new System.Drawing.Size(107, 13);
            this.linkLabelAdvanced.TabIndex = 5;
            this.linkLabelAdvanced.TabStop = true;
            this.linkLabelAdvanced.Text = "Advanced settings ...";
            this.linkLabelAdvanced.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAdvanced_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::REX.ProjectWizard.Properties.Resources.REX;
            this.pictureBox1.Location = new System.Drawing.Point(16, 53);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(63, 73);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // REXWizardCommon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(705, 562);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.linkLabelAdvanced);
            this.Controls.Add(this.panelAdvanced);
            this.Controls.Add(this.textBoxCategoryId);
            this.Controls.Add(this.labelCatId);
            this.Controls.Add(this.groupBoxRevitInt);
            this.Controls.Add(this.checkBoxUI);
            this.Controls.Add(this.groupBoxUI);
            this.Controls.Add(this.textBoxFullDsc);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxDsc);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonGenerate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(658, 432);
            this.Name = "REXWizardCommon";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "%context% Extension %version%";
            this.groupBoxUI.ResumeLayout(false);
            this.groupBoxUI.PerformLayout();
            this.groupBoxUIInt.ResumeLayout(false);
            this.groupBoxUIInt.PerformLayout();
            this.groupBoxRevitInt.ResumeLayout(false);
            this.groupBoxRevitInt.PerformLayout();
            this.groupBoxAdditional.ResumeLayout(false);
            this.groupBoxAdditional.PerformLayout();
            this.panelAdvanced.ResumeLayout(false);
            this.panelAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }




}
