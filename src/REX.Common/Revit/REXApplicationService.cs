using System.Collections.Generic;

namespace REX.ApplicationServices
{
    /// <summary>
    /// The host session's state shared by the commands: the modules switched off in it (by name,
    /// with the reason).
    /// </summary>
    public static class REXApplicationService
    {
        public static readonly Dictionary<string, string> DisabledModules = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
    }
}
