namespace DM2008Steel.DM2008SLVCombinations
{
    /// <summary>
    /// Risultato estremo di un'azione: valore massimo e combinazione associata.
    /// </summary>
    public struct ExtremeResult
    {
        // Valore risultato estremo dell'azione
        public double maxAction;

        // Nominativo combinazione per cui il valore della corrispondente azione risulta massimo
        public string combinationName;
    }
}
