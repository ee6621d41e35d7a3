namespace REX.Controls.Common
{
    /// <summary>
    /// Validation state of an edit control. eOK is 0, so a default-initialised state reads as valid.
    /// </summary>
    public enum EControlState
    {
        eOK = 0,
        eEMPTY = 1,
        eFORMAT = 2,
        eRANGE_MAX = 3,
        eRANGE_MIN = 4,
        eUNKNOWN = 5,
        // The content generator's name of a valid value.
        csValid = eOK,
        // The RC column's names.
        Standard = eOK, REX_CONTROL_VALID = eOK,
        // The RC beam pages' names.
        CS_Correct = eOK,
    }
}
