// Stands in for the installer engine's CustomActionAttribute (Microsoft.Deployment.WindowsInstaller):
// marks a public static method taking a Session as an entry point the installer may call by its name.
using System;

namespace Microsoft.Deployment.WindowsInstaller
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CustomActionAttribute : Attribute
    {
    }
}
