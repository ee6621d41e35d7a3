/*
 * Exposes the dedicated version name as a compile-time constant string.
 */
namespace REX.Common {
  public static class REXVersion {
    public const string DedicatedVersionName = "2025";
  };

}
