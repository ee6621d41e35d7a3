/*
 * Keeps a reference to a Results object, handed in through SetResultsReference, as extension data;
 * GetObjectData and the serialization constructor neither write nor read any fields, so the
 * reference is not part of the serialized data.
 */
using System;
using REX.Common;

namespace REX.DM2008SteelMembersDefinition
{
    [Serializable()]
    class ResultsSerializable : REXExtensionDataSerializable
    {
        #region properties
        /// <summary>
        /// Null until SetResultsReference is called, and the only member that assigns it.
        /// </summary>
        Results ResultsRef;
        #endregion

        public ResultsSerializable() : base()
        {
        }

        protected ResultsSerializable(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext ctx) : base()
        {
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext ctx)
        {
        }

        /// <summary>
        /// Save reference to results object
        /// </summary>
        /// <param name="results"></param>
        internal void SetResultsReference(Results results)
        {
            ResultsRef = results;
        }
    }
}
