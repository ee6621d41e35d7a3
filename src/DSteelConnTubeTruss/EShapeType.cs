namespace REX.DSteelConnTubeTruss
{
    /// <summary>The section shape codes of the tubes (the codes the pages test a bar's shapeType against).</summary>
    internal static class EShapeType
    {
        /// <summary>Rectangular tube.</summary>
        public const int kTRR = 91;

        /// <summary>Round tube.</summary>
        public const int kTRC = 36;
    }
}
