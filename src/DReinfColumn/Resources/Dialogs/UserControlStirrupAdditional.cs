using System.Drawing;
using System.Windows.Forms;
using REX.Common;

namespace REX.DReinfColumn.Resources.Dialogs
{
    /// <summary>
    /// The additional stirrups page: the internal stirrups tied over the main ones (Data.FormsRnfSAdd.Stirrups), each
    /// defined in the stirrup definition dialog (Add, Modify: double-click, Delete). Each additional stirrup lies on the
    /// main one in its own layer, so the stirrups' zones lose one stirrup diameter per layer.
    /// </summary>
    internal class UserControlStirrupAdditional : REXExtensionControl
    {
        private readonly ListBox lbStirrups;
        private readonly Button btnAdd, btnDelete;

        public UserControlStirrupAdditional(REXExtension Ext)
            : base(Ext)
        {
            lbStirrups = new ListBox { Name = "lbStirrups", Location = new Point(8, 8), Size = new Size(300, 220) };
            btnAdd = new Button { Name = "btnAdd", Text = "Add", Location = new Point(316, 8), Size = new Size(75, 25) };
            btnDelete = new Button { Name = "btnDelete", Text = "Delete", Location = new Point(316, 40), Size = new Size(75, 25) };
            btnAdd.Click += (sender, e) => AddStirrup();
            btnDelete.Click += (sender, e) => DeleteStirrup();
            lbStirrups.DoubleClick += (sender, e) => ModifyStirrup();
            Controls.AddRange(new Control[] { lbStirrups, btnAdd, btnDelete });
        }

        private Data Data
        {
            get { return ((Extension)ThisExtension).Data; }
        }

        /// <summary>The layers the additional stirrups add over the main stirrup: one each.</summary>
        public int GetLayerCount
        {
            get { return Data.FormsRnfSAdd.Stirrups.Count; }
        }

        public void SetLayout()
        {
            Data.FormsRnfSAdd.SetDefault();
            SetDialog();
        }

        public void SetDialog()
        {
            lbStirrups.Items.Clear();
            for (int i = 0; i < Data.FormsRnfSAdd.Stirrups.Count; i++)
                lbStirrups.Items.Add(Describe(i));
        }

        /// <summary>The stirrups are kept in the data as they are defined.</summary>
        public void SetData()
        {
        }

        /// <summary>Empties the page's list (the main bars or stirrups changed: the ties no longer fit).</summary>
        public void ClearStirrups()
        {
            Data.FormsRnfSAdd.Stirrups.Clear();
            lbStirrups.Items.Clear();
        }

        /// <summary>Shows the data's stirrups again (new data was loaded).</summary>
        public void Reset()
        {
            SetDialog();
        }

        public void EnableControls(bool Enable)
        {
            lbStirrups.Enabled = btnAdd.Enabled = btnDelete.Enabled = Enable;
        }

        private string Describe(int index)
        {
            InternalStirrup stirrup = Data.FormsRnfSAdd.Stirrups[index];
            return (index + 1) + ": " + stirrup.GetOrginBarName() + " - " + stirrup.GetTiedBarNumber();
        }

        private void AddStirrup()
        {
            InternalStirrup stirrup = new InternalStirrup(Data.FormsRnfSAdd.BarNumB, Data.FormsRnfSAdd.BarNumH);
            if (new StirrupsDefinitionDlg(ThisExtension).LoadDialog(ref stirrup))
            {
                Data.FormsRnfSAdd.Stirrups.Add(stirrup);
                SetDialog();
            }
        }

        private void ModifyStirrup()
        {
            int index = lbStirrups.SelectedIndex;
            if (index < 0)
                return;
            InternalStirrup stirrup = new InternalStirrup(Data.FormsRnfSAdd.Stirrups[index]);
            if (new StirrupsDefinitionDlg(ThisExtension).LoadDialog(ref stirrup))
            {
                Data.FormsRnfSAdd.Stirrups[index] = stirrup;
                SetDialog();
            }
        }

        private void DeleteStirrup()
        {
            int index = lbStirrups.SelectedIndex;
            if (index < 0)
                return;
            Data.FormsRnfSAdd.Stirrups.RemoveAt(index);
            SetDialog();
        }
    }
}
