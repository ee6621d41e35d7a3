// Stands in for the installer engine's ActionResult (Microsoft.Deployment.WindowsInstaller): what a
// custom action returns to the installer.
namespace Microsoft.Deployment.WindowsInstaller
{
    public enum ActionResult
    {
        Success = 0,
        Failure = 2,
    }
}
