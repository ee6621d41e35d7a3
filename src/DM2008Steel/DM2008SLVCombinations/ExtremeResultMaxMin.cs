namespace DM2008Steel.DM2008SLVCombinations
{
    /// <summary>
    /// Struttura dati di risultato estremo minimo/massimo. Memorizza i valori delle azioni e le combinazioni da cui derivano.
    /// </summary>
    public struct ExtremeResultMaxMin
    {
        /// <summary>
        /// Valore massimo di azione
        /// </summary>
        public double maxAction;

        /// <summary>
        /// Valore minimo di azione
        /// </summary>
        public double minAction;

        /// <summary>
        /// Nome della combinazione associata al valore massimo
        /// </summary>
        public string combinationNameMax;

        /// <summary>
        /// Nome della combinazione associata al valore minimo
        /// </summary>
        public string combinationNameMin;
    }
}
