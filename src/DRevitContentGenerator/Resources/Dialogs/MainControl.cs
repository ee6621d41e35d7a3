using REX.Common;

namespace REX.DRevitContentGenerator.Resources.Dialogs
{
    /// <summary>
    /// Main control of the extension: the modules' shared one (menus, toolbar, page toolbox); the extension hides
    /// the file and print commands it doesn't offer (Extension.OnCreateLayout).
    /// </summary>
    public class MainControl : REXModuleMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
