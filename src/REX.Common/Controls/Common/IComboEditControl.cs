using System.Collections.Generic;

namespace REX.Controls.Common
{
    /// <summary>
    /// What the combo engine needs in addition from a combo box: its items and their selection.
    /// Editable is true when the text can only come from the list.
    /// </summary>
    public interface IComboEditControl : IEditControl
    {
        int GetSelectedIndex();

        void SetSelectedIndex(int index);

        List<string> GetItems();

        bool Editable();
    }
}
