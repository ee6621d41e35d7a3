namespace REX.DReinfDesign
{
    /// <summary>
    /// Operation that is required from RST2RSA developer
    /// </summary>
    enum ApiOperationType
    {
        /// <summary>
        /// Later members are numbered implicitly from 1; inserting one shifts every value after it.
        /// </summary>
        AOP_None = 0,
        AOP_IsElementWithRexReinf,
        AOP_SetGeomInRSA,
        AOP_ExportFromRST2RSA,
        AOP_ImportFromRSA2RST
    }
}
