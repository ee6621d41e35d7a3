namespace SynchLinkSerialization
{
    using REX.ModelSynch;

    using SynchRevitAddin;

    /// <summary>
    /// Class for saving and loading information about synchronization link to the
    /// persistent model-specific information.
    /// </summary>
    internal class SynchLinkSerializer : ISynchLinkSerializer
    {
        private RevitSynchExtension dsynchRevitProxy;
        private ExtensionData dataProxy;

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="SynchLinkSerializer"/> class.
        /// </summary>
        /// <param name="ext">The external extension.</param>
        /// <param name="data">The data.</param>
        public SynchLinkSerializer(RevitSynchExtension ext, ExtensionData data)
        {
            this.dsynchRevitProxy = ext;
            this.dataProxy = data;
        }
        #endregion Construction

        #region ISynchLinkSerializer Members
        /// <summary>
        /// Loads the link information from the model.
        /// </summary>
        /// <param name="link">The synchronization link to fill in with information.</param>
        public void LoadSynchLink(ref SynLink link)
        {
            this.dataProxy.GetSynchLink(ref link);
            this.dsynchRevitProxy.OnLinkLoaded();
        }

        /// <summary>
        /// Saves the link information to the model.
        /// </summary>
        /// <param name="link">Synchronization link to be saved into the model.</param>
        public void SaveSynchLink(SynLink link)
        {
            // The link is written to the data first, then the extension is notified, as on load.
            this.dataProxy.SetSynchLink(link);
            this.dsynchRevitProxy.OnLinkSaved();
        }
        #endregion ISynchLinkSerializer Members
    }
}
