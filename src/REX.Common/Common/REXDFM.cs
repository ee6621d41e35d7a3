namespace REX.Common
{
    /// <summary>
    /// The extension's dialog fields manager. A change of the preferences (units) is bracketed by
    /// BeforeParamsChange and AfterParamsChange; ParamsChanging is true in between, while the
    /// dialogs' values are read and shown again.
    /// </summary>
    public class REXDFM : REXExtensionObject
    {
        private int ChangeLevel;

        public REXDFM(REXExtension Ext)
            : base(Ext)
        {
        }

        public bool ParamsChanging
        {
            get { return ChangeLevel > 0; }
        }

        public void BeforeParamsChange()
        {
            ChangeLevel++;
        }

        public void AfterParamsChange()
        {
            if (ChangeLevel > 0)
            {
                ChangeLevel--;
            }
        }
    }
}
