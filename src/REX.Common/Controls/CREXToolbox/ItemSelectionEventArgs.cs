using System;

namespace REX.Controls.Forms.CREXToolbox
{
    /// <summary>
    /// Argument of Toolbox.SelectItem: the selected item, null when the pointer was selected.
    /// </summary>
    public class ItemSelectionEventArgs : EventArgs
    {
        public ItemSelectionEventArgs(Toolbox.Item item)
        {
            Item = item;
        }

        public Toolbox.Item Item { get; private set; }
    }
}
