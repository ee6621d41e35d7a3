namespace REX.DReinfColumn
{
    /// <summary>
    /// The program the column's reinforcement data came from: the BIM host (RST), the analysis host (RSA), or none yet.
    /// Data that came from nowhere (NotSet, Unknown, NONE: one value) takes the host it is first generated in.
    /// </summary>
    public enum eSourceProgram
    {
        NONE = 0,
        NotSet = NONE,
        Unknown = NONE,
        RST = 1,
        RSA = 2
    }
}
