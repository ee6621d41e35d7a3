namespace REX.DReinfBeam.Resources.Dialogs
{
    /// <summary>
    /// The pages' list of bars, hooks or bar materials (REX.Common's, under the name the designers give it).
    /// </summary>
    internal class UserComboBox : REX.Common.Structural.Concrete.UserComboBox
    {
    }
}
