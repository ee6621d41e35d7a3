/*
 * Two dialogs edit which loads of the current storey belong to which combinations, and each tick
 * goes straight into the Combination through AddLoad or RemoveLoad. Combinations steps through the
 * storey's combinations one at a time. For each it shows whether the combination is calculated,
 * its factors and a ticked list of all loads. ActiveCombinations shows one load against every
 * combination. Both dialogs rely on list positions: item i of a list is item i of the storey's
 * Combinations or Loads, as filled in the constructor, so those storey lists must keep their order
 * while a dialog is open.
 */
using System;
using System.Windows.Forms;
using REX.Common;

namespace REX.AWoodWall.Resources.Dialogs
{
    /// <summary>
    /// The storey's combinations: which are calculated, their factors, and the loads in each (a load is put in or
    /// taken out of a combination by ticking it).
    /// </summary>
    internal class Combinations : Form
    {
        private readonly Extension _Extension;
        private readonly ListBox lstCombinations = new ListBox();
        private readonly CheckBox chkActive = new CheckBox();
        private readonly Label lblCoeffs = new Label();
        private readonly CheckedListBox lstLoads = new CheckedListBox();
        /// <summary>
        /// True while ShowCombination fills the controls, so the CheckedChanged and ItemCheck
        /// events it raises do not write the shown values back into the combination.
        /// </summary>
        private bool _Showing;

        public Combinations(REXExtension Ext)
        {
            _Extension = (Extension)Ext;
            Text = "Combinations";
            ClientSize = new System.Drawing.Size(520, 320);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;

            lstCombinations.SetBounds(8, 8, 150, 270);
            chkActive.SetBounds(170, 8, 200, 22);
            chkActive.Text = "Calculated";
            lblCoeffs.SetBounds(170, 34, 340, 40);
            lstLoads.SetBounds(170, 78, 340, 200);
            lstLoads.CheckOnClick = true;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(430, 286, 80, 26);
            AcceptButton = ok;
            Controls.AddRange(new Control[] { lstCombinations, chkActive, lblCoeffs, lstLoads, ok });

            foreach (Combination comb in _Extension.CurrentFloor.Combinations)
                lstCombinations.Items.Add(comb.Name);
            foreach (Load load in _Extension.CurrentFloor.Loads)
                lstLoads.Items.Add(REX.AWoodWall.Load.LoadTypeName(load.LoadType) + " " + load.Id + " " + load.Name);

            // The handlers are attached before the first item is selected, so selecting index 0
            // shows the first combination at once. With no combinations nothing is selected,
            // Current stays null and the other controls change nothing.
            lstCombinations.SelectedIndexChanged += (s, e) => ShowCombination();
            chkActive.CheckedChanged += (s, e) => { if (!_Showing && Current != null) Current.IsActive = chkActive.Checked; };
            lstLoads.ItemCheck += LoadChecked;
            if (lstCombinations.Items.Count > 0)
                lstCombinations.SelectedIndex = 0;
        }

        private Combination Current
        {
            // The selected row's position is used directly as the index into the storey's
            // Combinations.
            get { return lstCombinations.SelectedIndex < 0 ? null : _Extension.CurrentFloor.Combinations[lstCombinations.SelectedIndex]; }
        }

        private void ShowCombination()
        {
            Combination comb = Current;
            if (comb == null)
                return;
            _Showing = true;
            chkActive.Checked = comb.IsActive;
            CombinationCoeffs c = comb.Coeffs;
            lblCoeffs.Text = string.Format("G {0}  Q {1} psi {2}  W {3} psi {4}  S {5} psi {6}  SA {7}", c.G, c.Q, c.PsiQ, c.W, c.PsiW, c.S, c.PsiS, c.SA);
            // A load row is ticked when the combination contains the load at the same position in
            // the storey's Loads list.
            for (int i = 0; i < lstLoads.Items.Count; i++)
                lstLoads.SetItemChecked(i, comb.Loads.Contains(_Extension.CurrentFloor.Loads[i]));
            _Showing = false;
        }

        private void LoadChecked(object sender, ItemCheckEventArgs e)
        {
            Combination comb = Current;
            if (_Showing || comb == null)
                return;
            Load load = _Extension.CurrentFloor.Loads[e.Index];
            // ItemCheck fires before the box changes, so the new state is read from e.NewValue
            // rather than from the list.
            if (e.NewValue == CheckState.Checked)
                comb.AddLoad(load);
            else
                comb.RemoveLoad(load);
        }
    }

    /// <summary>
    /// The combinations one load is in: ticking a combination puts the load in it, unticking takes it out.
    /// </summary>
    internal class ActiveCombinations : Form
    {
        private readonly Extension _Extension;
        private readonly Load _Load;
        private readonly CheckedListBox lstCombinations = new CheckedListBox();

        public ActiveCombinations(REXExtension Ext, Load load)
        {
            _Extension = (Extension)Ext;
            _Load = load;
            Text = "Combinations of " + REX.AWoodWall.Load.LoadTypeName(load.LoadType) + " " + load.Id;
            ClientSize = new System.Drawing.Size(240, 260);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            lstCombinations.Dock = DockStyle.Fill;
            lstCombinations.CheckOnClick = true;
            Controls.Add(lstCombinations);
            foreach (Combination comb in _Extension.CurrentFloor.Combinations)
                lstCombinations.Items.Add(comb.Name, comb.Loads.Contains(_Load));
            lstCombinations.ItemCheck += LoadChecked;
        }

        private void LoadChecked(object sender, ItemCheckEventArgs e)
        {
            // e.Index is the combination's position in the storey's list, the same order the items
            // were added in.
            Combination comb = _Extension.CurrentFloor.Combinations[e.Index];
            if (e.NewValue == CheckState.Checked)
                comb.AddLoad(_Load);
            else
                comb.RemoveLoad(_Load);
        }
    }
}
