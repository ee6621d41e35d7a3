/*
 * Holds unit display options; a new instance shows values as decimals without exponential
 * notation.
 */
namespace Autodesk.REX.Framework
{
    public class REXUnitsSettings
    {
        public REXUnitsDisplayTypes DisplayTypes;
        public bool Exponential;

        public REXUnitsSettings()
        {
            DisplayTypes = REXUnitsDisplayTypes.Decimal;
            Exponential = false;
        }
    }
}
