namespace DM2008Steel.DM2008SLVCombinations
{
    /// <summary>
    /// Struttura valori estremi della singola azione nella combinatoria sismica, con le combinazioni corrispondenti
    /// </summary>
    public struct ExtremeResultGravitySeismic
    {
        /// <summary>
        ///  Massimo valore azione Newmark
        /// </summary>
        public double maxSeismicNewmarkAction;

        /// <summary>
        ///  Massimo valore azione QPR
        /// </summary>
        public double maxQPRAction;

        /// <summary>
        /// Massimo valore azione totale combinatoria sismica
        /// </summary>
        public double maxTotalAction;


        /// <summary>
        /// Nominativo combinazione Newmark associata a valore massimo azione Newmark raggiunta
        /// </summary>
        public string seismicNewmarkCombinationName;

        /// <summary>
        /// Nominativo combinazione QPR associata a valore massimo azione QPR raggiunta
        /// </summary>
        public string qprCombinationName;

        /// <summary>
        /// Nominativo combinazione sismica associata a valore massimo azione totale
        /// </summary>
        public string seismicCombination;
    }
}
