namespace REX.DSteelConnTubeTruss
{
    /// <summary>The products a context can name; the framework alone (the debug run, no host) is no interface.</summary>
    internal enum REXProductType
    {
        Framework = 0,
    }
}
