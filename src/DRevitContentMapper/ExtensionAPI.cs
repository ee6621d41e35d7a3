using REX.Common;

namespace REX.DRevitContentMapper
{
    /// <summary>
    /// The module's programming interface (GetAPI); the map's owner reaches the module through the context
    /// references ("FamilyConverter", "MapContext") and its commands instead, so it offers nothing more.
    /// </summary>
    class ExtensionAPI : REXExtensionObject
    {
        public ExtensionAPI(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
