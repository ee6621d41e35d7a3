using REX.Common;

namespace REX.DInventor2Robot
{
    /// <summary>
    /// Results of the extension: the transfer's outcome is its log, so the results are the analysis-host modules'
    /// shared ones, with this module's serializable companion.
    /// </summary>
    class Results : REXModuleResults<ResultsSerializable>
    {
        public Results(REXExtension Ext) : base(Ext)
        {
        }

        protected override void SetResultsReference(ResultsSerializable ResultsSerializable)
        {
            ResultsSerializable.SetResultsReference(this);
        }
    }
}
