/*
 * Preferences page that lists the available regionals by country and applies the chosen one.
 * SetDialogs sorts the regional list from the settings in place, then fills the list box and the
 * regs list side by side, so both share the same indexes. A change of selection asks the parent
 * Preferences form for flag images and applies the regional to the parent's settings right away.
 * SetData commits the current selection to RS, and the parent form must be a Preferences.
 */
using Autodesk.REX.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Preferences.Resources.Dialogs
{
    public class PreferencesGeneral : PreferencesControl
    {
        private RegionalSettings RS;
        /// <summary>
        /// Kept in step with listBoxLanguages: the item at index i describes regs[i].
        /// </summary>
        private List<REXRegional> regs = new List<REXRegional>();

        private IContainer components = null;
        private ListBox listBoxLanguages;

        public PreferencesGeneral(RegionalSettings regionalSettings)
        {
            InitializeComponent();
            this.RS = regionalSettings;
        }

        public override void SetDialogs()
        {
            this.listBoxLanguages.Items.Clear();

            // Sorts the shared settings list itself, so later readers of Regionals also see it in
            // country order.
            this.RS.Env.Settings.Regionals.Sort(CompareRegionals);

            foreach (REXRegional regional in this.RS.Env.Settings.Regionals)
            {
                this.listBoxLanguages.Items.Add(regional.Country);
                this.regs.Add(regional);
            }

            if (this.RS.Selected == null)
            {
                this.listBoxLanguages.SelectedIndex = 0;
            }
            else
            {
                // IndexOf returns -1 for an unknown country, which leaves the list with no
                // selection.
                this.listBoxLanguages.SelectedIndex = this.listBoxLanguages.Items.IndexOf(this.RS.Selected.Country);
            }
        }

        public override void Update(Preferences prefsForm, PreferencesGeneral generalCtrl, bool defaults = false)
        {
            // Reads the parent form's settings rather than the field, so the cast fails unless the
            // control sits on a Preferences form.
            RegionalSettings RS = ((Preferences)this.ParentForm).RegionalSettings;
            if (RS.Selected == null)
            {
                this.listBoxLanguages.SelectedIndex = 0;
            }
            else
            {
                this.listBoxLanguages.SelectedIndex = this.listBoxLanguages.Items.IndexOf(RS.Selected.Country);
            }
        }

        public override void SetData(bool defaults = false)
        {
            // A value of -1 means nothing is selected, so the current regional is kept.
            if (this.listBoxLanguages.SelectedIndex != -1)
            {
                this.RS.SetRegional(this.regs[this.listBoxLanguages.SelectedIndex]);
            }
        }

        /// <summary>
        /// With no selection the index is -1, and indexing regs throws.
        /// </summary>
        public REXRegional Selected
        {
            get
            {
                return this.regs[this.listBoxLanguages.SelectedIndex];
            }
        }

        /// <summary>
        /// Puts null entries first and orders all others by Country. For example, (null, "France",
        /// "Austria") sorts to null, "Austria", "France".
        /// </summary>
        private static int CompareRegionals(REXRegional x, REXRegional y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (y == null)
                {
                    return 1;
                }
                else
                {
                    return x.Country.CompareTo(y.Country);
                }
            }
        }

        private void listBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listBoxLanguages.SelectedIndex == -1)
            {
                return;
            }

            // The image key is "r" plus the country code padded to three digits, so code 7 gives
            // "r007"; the image is fetched at two sizes.
            Image flag = ((Preferences)this.ParentForm).GetImage("r" + this.regs[this.listBoxLanguages.SelectedIndex].CountryCode.ToString("000"), new Size(32, 32));
            ((Preferences)this.ParentForm).UpdateFlag(flag);

            flag = ((Preferences)this.ParentForm).GetImage("r" + this.regs[this.listBoxLanguages.SelectedIndex].CountryCode.ToString("000"), new Size(0, 0));
            ((Preferences)this.ParentForm).SetRegion((String)this.listBoxLanguages.Items[this.listBoxLanguages.SelectedIndex], flag);
            ((Preferences)this.ParentForm).RegionalSettings.SetRegional(this.regs[this.listBoxLanguages.SelectedIndex]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads two design-time items from resources; SetDialogs clears them before filling the
        /// list.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PreferencesGeneral));
            this.listBoxLanguages = new ListBox();
            this.SuspendLayout();
            // 
            // listBoxLanguages
            // 
            this.listBoxLanguages.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.listBoxLanguages, "listBoxLanguages");
            this.listBoxLanguages.FormattingEnabled = true;
            this.listBoxLanguages.Items.AddRange(new object[] {
                resources.GetString("listBoxLanguages.Items"),
                resources.GetString("listBoxLanguages.Items1")});
            this.listBoxLanguages.Name = "listBoxLanguages";
            this.listBoxLanguages.SelectedIndexChanged += new EventHandler(this.listBoxLanguages_SelectedIndexChanged);
            // 
            // PreferencesGeneral
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.listBoxLanguages);
            this.Name = "PreferencesGeneral";
            this.ResumeLayout(false);
        }
    }
}
