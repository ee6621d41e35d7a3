namespace REX.Controls.Common
{
    /// <summary>
    /// What a disabled control shows. ReadOnly keeps the text on the standard disabled background;
    /// Hidden leaves the text out on the hidden disabled background and puts it back on enable.
    /// </summary>
    public enum EOnDisable
    {
        ReadOnly = 0,
        Hidden = 1
    }
}
