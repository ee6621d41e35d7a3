namespace REX.DReinfFootingSpread.Resources.Dialogs
{
    /// <summary>
    /// The pages' list of bars, grades or hooks (REX.Common's, under the name the pages give it): the catalog's own
    /// objects are the items, so a stored bar, grade or hook is selected again by setting SelectedItem.
    /// </summary>
    internal class UserComboBox : REX.Common.Structural.Concrete.UserComboBox
    {
    }
}
