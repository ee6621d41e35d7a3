namespace REX.Controls.Common
{
    /// <summary>
    /// Kind of data an edit control holds. Double and Integer are parsed and formatted through the
    /// unit body; Text is kept as typed and its value is 0.
    /// </summary>
    public enum EControlType
    {
        Double = 0,
        Integer = 1,
        Text = 2
    }
}
