namespace REX.Controls.Common
{
    /// <summary>
    /// Unit object that can be told apart from others: by its name path in the window and by an
    /// identifier made for each instance.
    /// </summary>
    public interface IUnitObject3 : IUnitObject
    {
        string GetFullName();

        string GetUniqueName();
    }
}
