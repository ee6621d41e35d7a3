using System.Collections.ObjectModel;
using REX.Common.Structural.Concrete;
using REX.Controls.Forms;

namespace REX.DReinfFootingSpread.Resources.Dialogs
{
    /// <summary>
    /// The pages' list of bars, grades or hooks: the catalog's own objects are the items (shown by name), so a
    /// stored bar, grade or hook is selected again by setting SelectedItem.
    /// </summary>
    internal class UserComboBox : REXComboBox
    {
        public ReadOnlyCollection<REXBar> AddToItemBar
        {
            set { foreach (REXBar Item in value) Items.Add(Item); }
        }

        public ReadOnlyCollection<REXHook> AddToItemHook
        {
            set { foreach (REXHook Item in value) Items.Add(Item); }
        }

        public ReadOnlyCollection<REXBarParam> AddToItemParam
        {
            set { foreach (REXBarParam Item in value) Items.Add(Item); }
        }
    }
}
