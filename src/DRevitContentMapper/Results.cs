using REX.Common;

namespace REX.DRevitContentMapper
{
    /// <summary>
    /// Results of the extension: the map goes into the converter's map (and the databases it used into the
    /// category settings), so it keeps only its serializable companion.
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
