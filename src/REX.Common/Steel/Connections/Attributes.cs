namespace REX.Common.Steel.Connections
{
    /// <summary>The layout options of a connection's pages (REXLayoutItem.Options).</summary>
    public static class Attributes
    {
        /// <summary>A page of the input data (a dialog page of the list).</summary>
        public const long Layout_InputData = 2L;
    }
}
