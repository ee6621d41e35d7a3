namespace REX.DSteelConnSplice.Resources.Layouts
{
    /// <summary>
    /// The pages of the splice, in the order of the list; each value is the index of the page's
    /// icon in the main control's image list (see MainControl.SetImageList).
    /// </summary>
    public enum eLayouts
    {
        LAYOUT_GEOMETRY = 0,
        LAYOUT_GENERALSETTINGS,
        LAYOUT_WEBPLATES,
        LAYOUT_UPPERFLANGEPLATES,
        LAYOUT_LOWERFLANGEPLATES,
        LAYOUT_WEBBOLTS,
        LAYOUT_UPPERFLANGEBOLTS,
        LAYOUT_LOWERFLANGEBOLTS,
        LAYOUT_WELDS,
    }
}
