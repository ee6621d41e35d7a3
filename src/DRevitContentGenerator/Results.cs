using REX.Common;

namespace REX.DRevitContentGenerator
{
    /// <summary>
    /// Results of the extension: what it generates goes into the host's document, so it keeps only its serializable
    /// companion.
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
