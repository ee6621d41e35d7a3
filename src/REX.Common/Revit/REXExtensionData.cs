namespace REX.Common
{
    /// <summary>
    /// Base of the extension's data: how it is read or written (DataMode) and the outcome of its last load
    /// (Status: CLEARED when the data was read whole, ERROR or a form check's error otherwise, EMPTY before any load).
    /// </summary>
    public abstract class REXExtensionData : REXExtensionObject
    {
        public enum DataMode
        {
            Automatic,
            Manual,
            // The RC column's data modes: the simplest one keeps no host information; reading.
            DM_SIMPLEST,
            eReadMode = Automatic,
        }

        public enum OperationStatus
        {
            EMPTY,
            CLEARED,
            ERROR,
            // The RC column's checks of loaded data against the data it is loaded over.
            OS_ERROR_CHECK_FORM_DIFF,
            OS_ERROR_CHECK_BARS_FORM_DIFF,
        }

        protected REXExtensionData(REXExtension Ext)
            : base(Ext)
        {
        }

        public OperationStatus Status { get; set; }
    }
}
