namespace REX.Controls.Common
{
    /// <summary>
    /// Preset of the combo engine's properties. Unit makes the combo a list of unit names: text data,
    /// checked against the items, no unit symbol, no complex input. Default is the control's own
    /// properties.
    /// </summary>
    public enum EComboPropertiesType
    {
        Default = 0,
        Unit = 1
    }
}
