/*
 * Preferences page that shows dynamic updater modules as a checked list, with a master check box
 * that enables or disables the whole list. LoadSettings builds an application service by
 * reflection and asks it for an update manager. From the manager it reads the saved flag for each
 * module and the global flag, and it falls back to RS.DMU when nothing is stored. SetDialogs fills
 * the list, calling LoadSettings first if needed. Update resets the checks from RS.DMU, and
 * SetData writes the checks back to the manager and to RS.DMU.
 */
using Autodesk.REX.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Preferences.Resources.Dialogs
{
    public class PreferencesDMU : PreferencesControl
    {
        /// <summary>
        /// Source of the default DMU values when the manager has none, and the place where SetData
        /// mirrors the saved values.
        /// </summary>
        private RegionalSettings RS;
        /// <summary>
        /// Enabled flag for each updater name, as returned by the manager; while it is null,
        /// SetData stores nothing.
        /// </summary>
        private Dictionary<string, bool> modulesSettings;
        private bool globalDMU;
        /// <summary>
        /// Stays null until LoadSettings succeeds; SetDialogs and SetData skip the manager work
        /// while it is null.
        /// </summary>
        private IREXDynamicUpdateManager manager;

        private IContainer components = null;
        private CheckBox checkBoxEnableDMU;
        private CheckedListBox checkedListBoxModules;
        private GroupBox groupBoxDMU;

        public PreferencesDMU(RegionalSettings regionalSettings)
        {
            InitializeComponent();
            this.RS = regionalSettings;
        }

        /// <summary>
        /// Returns the manager's updater map of name to description, or null when either the
        /// service or the manager cannot be obtained.
        /// </summary>
        public Dictionary<string, string> LoadSettings()
        {
            object service = REXApplicationCaller.CreateAssemblyClass(REXEnvironment.Current.GetPath(REXEnvironment.PathType.REXAPI) + "REX.ApplicationServices.dll", "REX.ApplicationServices.REXApplicationService");
            if (service == null)
            {
                return null;
            }
            // The method is invoked by name and the result is cast with as, so a result of any
            // other type leaves manager null.
            manager = service.GetType().GetMethod("GetRevitDynamicUpdateManager").Invoke(service, null) as IREXDynamicUpdateManager;
            if (manager != null)
            {
                modulesSettings = manager.GetDynamicUpdateSettings(out globalDMU);
                // An empty or null store means nothing has been saved yet, so the master switch
                // comes from RS.DMU.Global; an empty dictionary is still filled by SetData, but a
                // null one is not.
                if (modulesSettings == null || modulesSettings.Count == 0)
                {
                    globalDMU = RS.DMU.Global;
                }
                return manager.UpdaterModules;
            }
            return null;
        }

        public override void SetDialogs()
        {
            if (manager == null)
            {
                LoadSettings();
            }
            // Checked again because LoadSettings may have failed to produce a manager.
            if (manager == null)
            {
                return;
            }
            checkBoxEnableDMU.Checked = globalDMU;
            // Sets each check by precedence: the manager's stored flag, then RS.DMU.Modules, then
            // true. For example, an updater with no saved entry anywhere starts checked.
            foreach (var updater in manager.UpdaterModules.Keys)
            {
                if (modulesSettings != null && modulesSettings.ContainsKey(updater))
                {
                    checkedListBoxModules.Items.Add(new UpdaterItem(updater, manager.UpdaterModules[updater]), modulesSettings[updater]);
                }
                else if (RS.DMU.Modules != null && RS.DMU.Modules.ContainsKey(updater))
                {
                    checkedListBoxModules.Items.Add(new UpdaterItem(updater, manager.UpdaterModules[updater]), RS.DMU.Modules[updater]);
                }
                else
                {
                    checkedListBoxModules.Items.Add(new UpdaterItem(updater, manager.UpdaterModules[updater]), true);
                }
            }
            // Set explicitly because assigning Checked raises CheckedChanged only when the value
            // actually changes.
            checkedListBoxModules.Enabled = checkBoxEnableDMU.Checked;
            groupBoxDMU.Enabled = checkBoxEnableDMU.Checked;
            // Items are sorted by their display text, which is the Description; the code matches
            // items by UpdaterItem.Name, not by position.
            checkedListBoxModules.Sorted = true;
        }

        public override void Update(Preferences prefsForm, PreferencesGeneral generalCtrl, bool defaults = false)
        {
            // Acts only for a reset to defaults, and then only on modules listed in
            // RS.DMU.Modules; all other checks stay as they are.
            if (defaults)
            {
                checkBoxEnableDMU.Checked = RS.DMU.Global;
                for (int i = 0; i < checkedListBoxModules.Items.Count; i++)
                {
                    Object module = checkedListBoxModules.Items[i];
                    if (RS.DMU.Modules != null && RS.DMU.Modules.ContainsKey((module as UpdaterItem).Name))
                    {
                        checkedListBoxModules.SetItemChecked(i, RS.DMU.Modules[(module as UpdaterItem).Name]);
                    }
                }
            }
        }

        public override void SetData(bool defaults = false)
        {
            // When modulesSettings is null, nothing is saved, and RS.DMU is left unchanged.
            if (modulesSettings != null)
            {
                if (manager != null)
                {
                    for (int i = 0; i < checkedListBoxModules.Items.Count; i++)
                    {
                        var item = checkedListBoxModules.Items[i] as UpdaterItem;
                        if (modulesSettings.ContainsKey(item.Name))
                        {
                            modulesSettings[item.Name] = checkedListBoxModules.GetItemChecked(i);
                        }
                        else
                        {
                            // Adds any updater that had no stored flag, so the saved map covers
                            // every listed module.
                            modulesSettings.Add(item.Name, checkedListBoxModules.GetItemChecked(i));
                        }
                    }
                    // A defaults pass updates RS.DMU but does not write to the manager.
                    if (!defaults)
                    {
                        manager.SetDynamicUpdateSettings(modulesSettings, checkBoxEnableDMU.Checked);
                    }
                }
                RS.DMU.Global = checkBoxEnableDMU.Checked;
                // Copies the map so that later edits to modulesSettings do not change
                // RS.DMU.Modules.
                RS.DMU.Modules = new Dictionary<string, bool>(modulesSettings);
            }
        }

        private void checkBoxEnableDMU_CheckedChanged(object sender, EventArgs e)
        {
            checkedListBoxModules.Enabled = checkBoxEnableDMU.Checked;
            groupBoxDMU.Enabled = checkBoxEnableDMU.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PreferencesDMU));
            this.checkBoxEnableDMU = new CheckBox();
            this.checkedListBoxModules = new CheckedListBox();
            this.groupBoxDMU = new GroupBox();
            this.groupBoxDMU.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxEnableDMU
            // 
            resources.ApplyResources(this.checkBoxEnableDMU, "checkBoxEnableDMU");
            this.checkBoxEnableDMU.Name = "checkBoxEnableDMU";
            this.checkBoxEnableDMU.UseVisualStyleBackColor = true;
            this.checkBoxEnableDMU.CheckedChanged += new EventHandler(this.checkBoxEnableDMU_CheckedChanged);
            // 
            // checkedListBoxModules
            // 
            resources.ApplyResources(this.checkedListBoxModules, "checkedListBoxModules");
            this.checkedListBoxModules.BorderStyle = BorderStyle.None;
            this.checkedListBoxModules.FormattingEnabled = true;
            this.checkedListBoxModules.Name = "checkedListBoxModules";
            // 
            // groupBoxDMU
            // 
            resources.ApplyResources(this.groupBoxDMU, "groupBoxDMU");
            this.groupBoxDMU.Controls.Add(this.checkedListBoxModules);
            this.groupBoxDMU.Name = "groupBoxDMU";
            this.groupBoxDMU.TabStop = false;
            // 
            // PreferencesDMU
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.groupBoxDMU);
            this.Controls.Add(this.checkBoxEnableDMU);
            this.Name = "PreferencesDMU";
            this.groupBoxDMU.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Pairs the updater key with its text; ToString returns Description, so the list shows the
        /// description while Name keys the dictionaries.
        /// </summary>
        internal class UpdaterItem
        {
            public string Name { get; set; }
            public string Description { get; set; }

            public UpdaterItem(string name, string description)
            {
                this.Name = name;
                this.Description = description;
            }

            public override string ToString()
            {
                return Description;
            }
        }
    }
}
