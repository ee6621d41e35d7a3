using Autodesk.Common;
using Xunit;

namespace REX.Tests
{
    public class AutodeskCommonTests
    {
        [Fact]
        public void RegistryPathsFollowTheProductVersion()
        {
            // Both keys end in the same version folder, so a version change moves both.
            Assert.Equal(@"Software\Autodesk\Structural\RSA\40.0", RegistryConsts.Rsa);
            Assert.Equal(@"Software\Autodesk\Structural\RSAComponents\40.0", RegistryConsts.Components);
        }
    }
}
