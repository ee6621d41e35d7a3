using System;
using System.Runtime.InteropServices;

namespace Autodesk.REX.Loader
{
#if false // second copy; built: Manager.cs
  #region IRexManager
  /// <summary>
  /// The Guid is this interface's COM identity. Changing it or its member signatures breaks hosts
  /// already bound to it.
  /// </summary>
  [Guid("07A8E3EA-E927-4DEC-A424-6214A278BAC8")]
  [ComVisible(true)]
  public interface IRexManager
  {
    void Show(string ApplicationName, string VersionName, object Application);
  }
  #endregion
#endif

  #region IRexManagerEx
  [Guid("BC230F9F-D37D-4FBB-98B0-60E7C829F23F")]
  [ComVisible(true)]
  public interface IRexManagerEx
  {
    object[] Extensions(string ApplicationName, string VersionName, object Application);
  }
  #endregion

#if false // second copy; built: Modifier.cs, Remover.cs
  #region IRexModifier
  [Guid("E565023E-5DF1-4667-8CDA-847DE6BC8F5C")]
  [ComVisible(true)]
  public interface IRexModifier
  {
    void Modify(string ApplicationName, string VersionName, object Application);
  }
  #endregion

  #region IRexRemover
  [Guid("8A60F90F-98DE-4395-99BA-BC911E978C38")]
  [ComVisible(true)]
  public interface IRexRemover
  {
    void Remove(string ApplicationName, string VersionName, object Application);
  }
  #endregion

#endif
  #region Units Format Types
  /// <summary>
  /// The enum is exposed to COM as plain integers, so its members keep their implicit values 0 to
  /// 3.
  /// </summary>
  [Guid("E7879EC8-DAFA-41EC-A507-CD33C1AEA67E")]
  [ComVisible(true)]
  public enum UnitsFormatTypes
  {
    /// <summary>
    /// Adding, removing or reordering members shifts the values COM callers pass and receive.
    /// </summary>
    Text,
    Decimal,
    ImperialFractionalInches,
    ImperialFractionalFeetInches
  }
  #endregion

#if false // second copy; built: Units.cs
  #region IUnitsCOM
  [Guid("A04D7B25-0C49-42A7-BE6A-B39D8BB784C1")]
  [ComVisible(true)]
  public interface IUnitsCOM
  {
    /// <summary>
    /// The value is turned into text in the given format. Value below parses such text back with
    /// the same format type.
    /// </summary>
    string Format(double Value, UnitsFormatTypes Format, bool Exponential, double Precision, double Power);
    double Value(string FormatedValue, UnitsFormatTypes Format);
  }
  #endregion
#endif
}
