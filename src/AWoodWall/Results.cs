using System.IO;
using Autodesk.REX.Framework;
using REX.Common;


namespace REX.AWoodWall
{
  /// <summary>
  /// Output results container.
  /// </summary>
  class Results : REXResults
  {
    public double C;
    public double D;


    public Results( REXExtension Ext) : base( Ext)
    {
      // Raise this when the OnSave layout changes, and gate the new reads in OnLoad on the new
      // number.
      VersionCurrent = 1;
    }


    /// <summary>
    /// Sets default values.
    /// </summary>
    protected override void OnSetDefaults( REXUnitsSystemType UnitsSystem)
    {
      // Other unit systems leave C and D unchanged.
      if (UnitsSystem == REXUnitsSystemType.Metric)
      {
        C = 0.0;
        D = 0.0;
      }
      else if (UnitsSystem == REXUnitsSystemType.Imperial)
      {
        C = 0.0;
        D = 0.0;
      }
    }


    /// <summary>
    /// Saves specific data to binary writer.
    /// </summary>
    protected override bool OnSave( ref BinaryWriter Data)
    {
      Data.Write( C);
      Data.Write( D);

      return true;
    }


    /// <summary>
    /// Loads specific data from binary reader.
    /// </summary>
    protected override bool OnLoad( ref BinaryReader Data)
    {
      // Reads must match the order OnSave writes, C then D; data saved below version 1 has no
      // values, so C and D keep their current values.
      if (VersionLoaded >= 1)
      {
        C = Data.ReadDouble();
        D = Data.ReadDouble();
      }

      return true;
    }
  }
} // namespace
