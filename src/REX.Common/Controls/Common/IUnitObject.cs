namespace REX.Controls.Common
{
    /// <summary>
    /// A control holding a value in units. Handlers and validation functions receive it as their
    /// sender.
    /// </summary>
    public interface IUnitObject
    {
        object Tag { get; set; }

        string Text { get; }
    }
}
