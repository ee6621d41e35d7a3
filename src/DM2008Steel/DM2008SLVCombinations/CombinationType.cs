namespace DM2008Steel.DM2008SLVCombinations
{
    /// <summary>
    /// Tells whether combinations were entered by hand or generated from the code rules.
    /// </summary>
    public enum CombinationType
    {
        // Manuale
        MANUAL,

        // Da normativa.
        CODE
    }
}
