using System.Collections.Generic;
using REX.Controls.Forms;

namespace REX.Common.Structural.Concrete
{
    /// <summary>
    /// The RC modules' pages' list of bars, hooks or bar materials: a REXComboBox whose items are the catalog objects themselves
    /// (so SelectedItem takes and gives a REXBar, REXHook or REXBarParam), shown by their names (ToString).
    /// </summary>
    internal class UserComboBox : REXComboBox
    {
        public UserComboBox()
        {
            FormattingEnabled = true;
        }

        /// <summary>
        /// Appends the bars of the catalog to the list.
        /// </summary>
        public IEnumerable<REXBar> AddToItemBar
        {
            set { AddItems(value); }
        }

        /// <summary>
        /// Appends the hooks of the catalog to the list.
        /// </summary>
        public IEnumerable<REXHook> AddToItemHook
        {
            set { AddItems(value); }
        }

        /// <summary>
        /// Appends the materials (parameters) of a bar to the list.
        /// </summary>
        public IEnumerable<REXBarParam> AddToItemParam
        {
            set { AddItems(value); }
        }

        private void AddItems<T>(IEnumerable<T> items)
        {
            if (items == null)
                return;
            foreach (T item in items)
            {
                if (item != null)
                    Items.Add(item);
            }
        }
    }
}
