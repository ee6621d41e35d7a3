/*
 * Version numbers; the text form is built at type initialization and gives "24.0".
 */
namespace ACalcRMngr
{
    class Guids
    {
        public const int LVERMAJ_ACalcRMngr = 24;
        public const int LVERMIN_ACalcRMngr = 0;
        public static readonly string LVERTXT_ACalcRMngr = LVERMAJ_ACalcRMngr + @"." + LVERMIN_ACalcRMngr;
    }
}
