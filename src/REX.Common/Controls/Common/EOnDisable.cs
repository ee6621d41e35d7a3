namespace REX.Controls.Common
{
    /// <summary>
    /// What a disabled control shows. ReadOnly keeps the text on the standard disabled background;
    /// Hidden leaves the text out on the hidden disabled background and puts it back on enable.
    /// EnableAndSelectAll keeps the control enabled instead, with all its text selected.
    /// </summary>
    public enum EOnDisable
    {
        ReadOnly = 0,
        Hidden = 1,
        EnableAndSelectAll = 2
    }
}
