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
        EnableAndSelectAll = 2,
        // Names the steel-joint pages use: keep the value shown, or leave it out while disabled.
        keepValue = ReadOnly, ShowValue = ReadOnly, Standard = ReadOnly, NONE = ReadOnly, disIGNORE = ReadOnly,
        DISABLE_LEAVE = ReadOnly, Unchanged = ReadOnly, eSTANDARD = ReadOnly, KeepBackColor1 = ReadOnly,
        valueToZero = Hidden, CLEAR_TEXT = Hidden, cEditClear = Hidden, DISABLE_SET_MIN = Hidden, disDISABLE = Hidden,
        // The splice joint's names.
        DO_NOCHANGE = ReadOnly, ShowText = ReadOnly, eDisable = ReadOnly, Neutral = ReadOnly, FullUpdate = ReadOnly, Nothing = ReadOnly, Inactive = ReadOnly,
        DO_DISABLE = Hidden, eClearAndDisable = Hidden, ForceNA = Hidden, Clear = Hidden,
        OD_ACTION_0 = ReadOnly,
        // The column-in-footing joint's names.
        DisplayData = ReadOnly, UnitDefault = ReadOnly, OD_TEXT_SAVE = ReadOnly, OD_TEXT_SAVE_CORECT = ReadOnly, eONREMOVEUNIT = ReadOnly, DisplayStandard = Hidden,
        // The timber walls module's names.
        NoAction = ReadOnly, CLEAR = Hidden, ReturnEmptyString = Hidden,
        // The column base's names.
        OD_FIXEDVALUE = ReadOnly, OD_PERSISTVALUE = ReadOnly, eodContinue = ReadOnly, MEMORIZE_SETTED = ReadOnly, ResetOldValue = ReadOnly, KeepValue = ReadOnly,
        Leave = ReadOnly, OriginalText = ReadOnly, Ignore = ReadOnly, Default = ReadOnly, eDsNone = ReadOnly, Disable = ReadOnly,
        eodExit = Hidden, EmptyText = Hidden, ResetControl = Hidden, Empty = Hidden, REX_UNIT_OBJECT_ON_DISABLE_CLEAR = Hidden, ClearValue = Hidden,
        // The tube truss joint's names.
        DisableAndMainValueUsing = ReadOnly, Keep = ReadOnly, EShowValue = ReadOnly, DisableAndResetValue = Hidden, ERomoveValue = Hidden, Delete = Hidden,
        // The beam-to-column end-plate joint's names.
        edEnabled = ReadOnly, edDisabled = ReadOnly, STANDARD_COLOR = ReadOnly, NEUTRAL_COLOR = ReadOnly, ShowMark = ReadOnly, Set = ReadOnly,
        Hide = Hidden, ShowNone = Hidden, UseZero = Hidden, CleanNotActive = Hidden, ResetValue = Hidden, ResetText = Hidden,
        // The tie joint's names.
        LeaveBackColor = ReadOnly, UpdateBack = ReadOnly, REMEMBER = ReadOnly, OD_Keep = ReadOnly, OD_Clear = Hidden,
        // The RC spread footing's names.
        REX_UCBox_SelectValue = ReadOnly, TextToArrow = ReadOnly, WithoutReaction = ReadOnly, DontCare = ReadOnly, SetDefaultValue = Hidden,
        // The RC column's names.
        EOD_AccessText = ReadOnly, DisableObject = ReadOnly, FormSetAndHold = ReadOnly, EOD_ReadOnly = ReadOnly, ValueAndKeep = ReadOnly, ShowCorrectValue = ReadOnly, Integrity = ReadOnly, DefaultText = ReadOnly, Erase = Hidden,
        // The RC beam pages' names.
        BACKGROUND = ReadOnly, oa_Normalize = ReadOnly, VALUE = ReadOnly, Undefined = ReadOnly, oa_Clear = Hidden,
    }
}
