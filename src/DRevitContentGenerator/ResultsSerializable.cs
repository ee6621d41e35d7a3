/*
 * Provides a serializable counterpart for extension results that keeps a reference to the live
 * Results object. Its serialization constructor and GetObjectData read and write nothing.
 */
using REX.Common;
using REX.DRevitContentGenerator.Resources.Strings;
using Autodesk.REX.Framework;
using System;
using System.Runtime.Serialization;

namespace REX.DRevitContentGenerator
{
    [Serializable]
    class ResultsSerializable : REXExtensionDataSerializable
    {
        #region Private
        // Reference na datovy objekt tridy Results
        private Results ResultsRef;
        #endregion

        #region Constructor, Serialization
        public ResultsSerializable()
        {
        }
        protected ResultsSerializable(SerializationInfo info, StreamingContext ctx)
        {
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext ctx)
        {
        }
        #endregion

        /// <summary>
        /// Sets the Results object this instance refers to; a later call replaces the earlier
        /// reference.
        /// </summary>
        internal void SetResultsReference(Results results)
        {
            ResultsRef = results;
        }
    }
}
