/*
 * COM-visible contracts for a loader that is initialised, runs named extensions with a context
 * string and is disposed, plus integer result codes.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.REX.Loader
{
  #region Interface IRexLoaderCOM
  [Guid("B9EBBE43-381A-436F-8D73-F60EB7552595")]
  [ComVisible(true)]
  public interface IRexLoaderCOM
  {
    int Init(ref object root, int appHWND, string appName);
    int Run(string name, string context);
    void Dispose();
  }
  #endregion

  #region Interface IRexLoaderEx
  [Guid("DC4B49EB-66D7-4E97-81E5-75F4F7B40E9C")]
  [ComVisible(true)]
  public interface IRexLoaderEx
  {
    IRexExtensionCOM Extension(string name, string context);
  }
  #endregion

  #region Interface IRexLoaderExCOM
  /// <summary>
  /// Same member as IRexLoaderEx, but its own Guid makes COM treat it as a separate interface.
  /// </summary>
  [Guid("4A2BC081-FC59-4816-B682-69DC8586975F")]
  [ComVisible(true)]
  public interface IRexLoaderExCOM
  {
    IRexExtensionCOM Extension(string name, string context);
  }
  #endregion

  /// <summary>
  /// Zero alone means success; each failure has its own negative value.
  /// </summary>
  internal enum LoaderResults
  {
    Success = 0,
    Error = -1,
    ModuleNotExists = -2,
    ModuleLoadError = -3,
    ModuleCreateError = -4
  }
}
