/*
 * Holds a Results object in a serializable extension-data type whose serialization writes and
 * reads no fields, so the reference is not persisted.
 */
namespace REX.DInventor2Robot
{
    using System;
    using System.Runtime.Serialization;
    using REX.Common;
    

    [Serializable]
    internal class ResultsSerializable : REXExtensionDataSerializable
    {
        Results ResultsRef;
        
        public ResultsSerializable()
        { }

        /// <summary>
        /// Reads no values, so a deserialized instance holds no Results until SetResultsReference
        /// is called.
        /// </summary>
        protected ResultsSerializable(
          SerializationInfo info,
          StreamingContext ctx
          )
        { }
        
        public override void GetObjectData(
          SerializationInfo info,
          StreamingContext ctx
          )
        {
        }

        internal void SetResultsReference(Results results)
        {
            ResultsRef = results;
        }
    }
}
