/*
 * Shared static settings (schema and parameter names, a secondary-value marker, shear tolerance
 * and percentage bounds) plus a plain record for one element's shear row.
 */
namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
    public static class GlobalCostants
  {
    public static string SCHEMA_NAME = "NTC2008";
    public static string PARAMETER_NAME = "Secondary";
    public static string VALUE_SECONDARY = "sec";
    public static double SHEAR_TOL = 1.0;
    public static double MAX_SHEAR_PERCENTAGE = 15.0;
    public static double MIN_SHEAR_PERCENTAGE = 1.0;
  }


    internal class RowElementResults
  {
    public int elementNumber;
    public string storeyName;
    public string loadCaseName;
    public double shear;
    /// <summary>
    /// The percentage is kept as text, not as a number.
    /// </summary>
    public string percentage;

  }




  }
