namespace REX.Common
{
    /// <summary>
    /// The extension's dialog fields manager. A change of the preferences (units) is bracketed by
    /// BeforeParamsChange and AfterParamsChange, while the dialogs' values are read and shown again.
    /// </summary>
    public partial class REXDFM : REXExtensionObject
    {
        public REXDFM(REXExtension Ext)
            : base(Ext)
        {
        }

    }
}
