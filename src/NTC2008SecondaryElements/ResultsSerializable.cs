/*
 * Serializable companion of Results that writes and reads no values. ResultsRef is never
 * serialized and is only set through SetResultsReference.
 */
using System;
using System.Runtime.Serialization;
using REX.Common;

namespace REX.NTC2008SecondaryElements
{
    [Serializable]
    class ResultsSerializable : REXExtensionDataSerializable

    {
        private Results ResultsRef;

        public ResultsSerializable()
            : base()
        {
        }

        protected ResultsSerializable(SerializationInfo info, StreamingContext ctx)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext ctx)
        {
        }

        internal void SetResultsReference(Results results)
        {
            this.ResultsRef = results;
        }
    }
}
