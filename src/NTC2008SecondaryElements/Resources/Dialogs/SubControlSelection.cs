/*
 * Lets the user choose storeys and seismic load cases in two checked lists, keeping each item's
 * check state in step with the Selected flag of the matching entry in the extension's Data. The
 * constructor fills both lists in Data order, so list index i always stands for Data entry i, and
 * every handler depends on that mapping. Bulk buttons (all, none, invert, add or remove by filter)
 * set the checks and the flags together and then clear Data.ResultsUpdated. The ItemCheck handlers
 * copy single clicks back into Data.
 */
using System;
using System.Windows.Forms;
using REX.Common;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.NTC2008SecondaryElements.Resources.Dialogs
{
    /// <summary>
    /// Main user's control
    /// </summary>
    public partial class SubControlSelection : REXExtensionControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Ext">Parent extension</param>
        public SubControlSelection(REXExtension Ext) : base(Ext)
        {
            // Must run first so both checked lists exist before they are filled below.
            InitializeComponent();

            // Each entry's current Selected flag becomes the item's starting check, so reopening
            // the control restores the earlier choice.
            Data data = ThisMainExtension.Data;
            for (int i = 0; i < data.ExistingStoreys.Count; i++)
            {
                checkedListBoxStories.Items.Add(data.ExistingStoreys[i].Name, data.ExistingStoreys[i].Selected);
            }
        
            for (int i = 0; i < data.ExistingSeismicLoadCases.Count; i++)
            {
                checkedListBoxSeismic.Items.Add(data.ExistingSeismicLoadCases[i].Name, data.ExistingSeismicLoadCases[i].Selected);
            }            
        }

        /// <summary>
        /// Gets main extension - correct type
        /// </summary>
        internal Extension ThisMainExtension
        {
            // The cast throws InvalidCastException if the base extension is not an Extension.
            get { return (Extension)ThisExtension; }
        }

        /// <summary>
        /// SetItemChecked raises ItemCheck only for items whose state changes; setting the flag
        /// directly keeps every Data entry in step regardless.
        /// </summary>
        private void buttonStoriesAll_Click(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            for (int i = 0; i < checkedListBoxStories.Items.Count; i++)
            {
                checkedListBoxStories.SetItemChecked(i, true);
                data.ExistingStoreys[i].Selected = true;
            }
            data.ResultsUpdated = false;
        }

        private void buttonStoriesNone_Click(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            for (int i = 0; i < checkedListBoxStories.Items.Count; i++)
            {
                checkedListBoxStories.SetItemChecked(i, false);
                data.ExistingStoreys[i].Selected = false;
            }
            data.ResultsUpdated = false;
        }

        /// <summary>
        /// Flips each item on its own: checks [on, off, on] become [off, on, off], with the
        /// matching Selected flags following.
        /// </summary>
        private void buttonStoriesInversion_Click(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            for (int i = 0; i < checkedListBoxStories.Items.Count; i++)
            {
                if (checkedListBoxStories.GetItemChecked(i))
                {
                    checkedListBoxStories.SetItemChecked(i, false);
                    data.ExistingStoreys[i].Selected = false;
                }
                else
                {
                    checkedListBoxStories.SetItemChecked(i, true);
                    data.ExistingStoreys[i].Selected = true;
                }
            }
            data.ResultsUpdated = false;
        }

        /// <summary>
        /// Matching uses string.Contains, so it is case-sensitive and matches substrings: the
        /// filter "2" checks both "Level 2" and "Level 12". An empty filter returns before anything
        /// changes, leaving ResultsUpdated as it was. Items were added as names, so the cast to
        /// string holds.
        /// </summary>
        private void buttonAddStories_Click(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            string filter = rexEditBoxStoriesFilter.Text;
            if (filter == "")
                return;
            for (int i = 0; i < checkedListBoxStories.Items.Count; i++)
            {
                if (((string)checkedListBoxStories.Items[i]).Contains(filter))
                {
                    checkedListBoxStories.SetItemChecked(i, true);
                    data.ExistingStoreys[i].Selected = true;
                }
            }
            data.ResultsUpdated = false;
        }

        /// <summary>
        /// Same matching as the add button, but unchecks the hits and clears their flags; items
        /// that do not match keep their state.
        /// </summary>
        private void buttonRemoveStories_Click(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            string filter = rexEditBoxStoriesFilter.Text;
            if (filter == "")
                return;
            for (int i = 0; i < checkedListBoxStories.Items.Count; i++)
            {
                if (((string)checkedListBoxStories.Items[i]).Contains(filter))
                {
                    checkedListBoxStories.SetItemChecked(i, false);
                    data.ExistingStoreys[i].Selected = false;
                }                
            }
            data.ResultsUpdated = false;
        }

        /// <summary>
        /// Same steps as the storey version, applied to the seismic list and
        /// ExistingSeismicLoadCases.
        /// </summary>
        private void buttonSeismicAll_Click(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            for (int i = 0; i < checkedListBoxSeismic.Items.Count; i++)
            {
                checkedListBoxSeismic.SetItemChecked(i, true);
                data.ExistingSeismicLoadCases[i].Selected = true;
            }
            data.ResultsUpdated = false;
        }

        private void buttonSeismicNone_Click(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            for (int i = 0; i < checkedListBoxSeismic.Items.Count; i++)
            {
                checkedListBoxSeismic.SetItemChecked(i, false);
                data.ExistingSeismicLoadCases[i].Selected = false;
            }
            data.ResultsUpdated = false;
        }

        /// <summary>
        /// Flips each seismic item and its flag, as the storey inversion does.
        /// </summary>
        private void buttonSeismicInvert_Click(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            for (int i = 0; i < checkedListBoxSeismic.Items.Count; i++)
            {
                if (checkedListBoxSeismic.GetItemChecked(i))
                {
                    checkedListBoxSeismic.SetItemChecked(i, false);
                    data.ExistingSeismicLoadCases[i].Selected = false;
                }
                else
                {
                    checkedListBoxSeismic.SetItemChecked(i, true);
                    data.ExistingSeismicLoadCases[i].Selected = true;
                }
            }
            data.ResultsUpdated = false;
        }

        /// <summary>
        /// Case-sensitive substring match on load case names; an empty filter does nothing.
        /// </summary>
        private void buttonSeismicAdd_Click(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            string filter = rexEditBoxSeismicFilter.Text;
            if (filter == "")
                return;
            for (int i = 0; i < checkedListBoxSeismic.Items.Count; i++)
            {
                if (((string)checkedListBoxSeismic.Items[i]).Contains(filter))
                {
                    checkedListBoxSeismic.SetItemChecked(i, true);
                    data.ExistingSeismicLoadCases[i].Selected = true;
                }
            }
            data.ResultsUpdated = false;
        }

        /// <summary>
        /// Unchecks matching load cases; an empty filter returns without clearing ResultsUpdated.
        /// </summary>
        private void buttonSeismicRemove_Click(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            string filter = rexEditBoxSeismicFilter.Text;
            if (filter == "")
                return;
            for (int i = 0; i < checkedListBoxSeismic.Items.Count; i++)
            {
                if (((string)checkedListBoxSeismic.Items[i]).Contains(filter))
                {
                    checkedListBoxSeismic.SetItemChecked(i, false);
                    data.ExistingSeismicLoadCases[i].Selected = false;
                }
            }
            data.ResultsUpdated = false;
        }

        /// <summary>
        /// e.NewValue is the state about to be applied; the list has not updated yet, so
        /// GetItemChecked would still return the old state here. e.Index maps straight to the
        /// ExistingStoreys position.
        /// </summary>
        private void checkedListBoxStories_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ThisMainExtension.Data.ExistingStoreys[e.Index].Selected = (e.NewValue == CheckState.Checked);
            // Created is false while the constructor fills the list, so any ItemCheck raised
            // during loading leaves ResultsUpdated untouched; only later changes mark results
            // stale.
            if (Created)
                ThisMainExtension.Data.ResultsUpdated = false;
        }

        /// <summary>
        /// Mirrors the storey handler, writing the new state to the load case at the same index.
        /// </summary>
        private void checkedListBoxSeismic_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ThisMainExtension.Data.ExistingSeismicLoadCases[e.Index].Selected = (e.NewValue == CheckState.Checked);
            if (Created)
                ThisMainExtension.Data.ResultsUpdated = false;
        }
    }
}
