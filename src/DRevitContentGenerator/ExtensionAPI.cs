using REX.Common;

namespace REX.DRevitContentGenerator
{
    /// <summary>
    /// The module's programming interface (GetAPI); the dialog settings reach the module by the SET_DIALOG_SETTINGS
    /// command and the "DialogSettings" reference instead, so it offers nothing more.
    /// </summary>
    class ExtensionAPI : REXExtensionObject
    {
        public ExtensionAPI(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
