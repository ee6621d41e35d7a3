namespace DM2008Steel.DM2008GlobalFunctions
{
    /// <summary>
    /// Static class to convert buckling element from globalcostants types to stringted type
    /// </summary>
    public static class BucklingFunctions
    {

        /// <summary>
        /// Method to convert buckling diagram from enum to string
        /// </summary>
        /// <param name="diagramType">buckling diagram to convert in string</param>
        /// <returns>string with the formula of buckling diagram</returns>
        public static string LateralBucklingDiagramTypeToString(int diagramType)
        {
            // 1 and 2 are the only codes with a formula label; any other value gives an empty
            // string.
            switch (diagramType)
            {
                case 1: return "[C 4.2.33]";
                case 2: return "[C 4.2.34]";
                default: return ""; 
            }
        }

        /// <summary>
        /// Method to convert the buckling diagram from string to enum
        /// </summary>
        /// <param name="formula">buckling diagram formula</param>
        /// <returns>buckling diagram enum</returns>
        public static int LateralBucklingStringToDiagramType(string formula)
        {
            // The match is exact, so any text but the two labels, including the empty string from
            // an unknown code, maps back to 1 and the round trip is not lossless.
            switch (formula)
            {
                case "[C 4.2.33]":
                    return 1;
                case "[C 4.2.34]":
                    return 2;
                default:
                    return 1;
            }
        }
    }
}
