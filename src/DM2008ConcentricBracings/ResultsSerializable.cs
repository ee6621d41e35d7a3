/*
 * Holds a Results object in a serializable wrapper, with the reference attached after construction
 * through SetResultsReference.
 */
namespace REX.DM2008ConcentricBracings
{
    [System.Serializable]
    internal class ResultsSerializable : REX.Common.REXExtensionDataSerializable
    {
        private Results ResultsRef = null;

        public ResultsSerializable()
        {
        }
        protected ResultsSerializable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctx)
        { }
        /// <summary>
        /// Adds no entries to info, so the Results reference is not stored, and an instance rebuilt
        /// by the protected constructor has none until SetResultsReference runs.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctx)
        {
        }

        internal void SetResultsReference(Results results)
        {
            ResultsRef = results;
        }
    }
}
