using REX.Common;

namespace REX.DM2008SteelMembersDefinition
{
    /// <summary>
    /// Results of the extension: the analysis-host modules' shared ones, with this module's serializable companion.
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
