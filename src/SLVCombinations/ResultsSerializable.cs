/*
 * Serializable results container that writes nothing: GetObjectData and the deserialization
 * constructor are empty, so the Results reference stored by SetResultsReference is not persisted.
 */
using System;
using System.Runtime.Serialization;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.SLVCombinations
{
    [global::System.Serializable]
    class ResultsSerializable : REXExtensionDataSerializable
    {
        private Results ResultsRef;

        public ResultsSerializable() { }
        protected ResultsSerializable(SerializationInfo info, StreamingContext ctx) { }

        public override void GetObjectData(SerializationInfo info, StreamingContext ctx) { }

        internal void SetResultsReference(Results results) { ResultsRef = results; }
    }
}
