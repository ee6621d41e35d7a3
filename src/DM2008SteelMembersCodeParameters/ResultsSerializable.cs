using REX.Common;
using System;
using System.Runtime.Serialization;

namespace REX.DM2008SteelMembersCodeParameters
{
    /// <summary>
    /// This class is the responsable for save and load output results in/from file.
    /// </summary>
    [Serializable()]
    class ResultsSerializable : REXExtensionDataSerializable
    {
        /// <summary>
        /// Set only through SetResultsReference and held in memory. GetObjectData writes nothing
        /// for it.
        /// </summary>
        private Results ResultsRef;
        
        /// <summary>
        /// The protected constructor below is the deserialization path. It reads nothing from info,
        /// so a loaded instance starts as empty as this one.
        /// </summary>
        public ResultsSerializable()
            : base()
        { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="ctx"></param>
        protected ResultsSerializable(SerializationInfo info, StreamingContext ctx)
            : base()
        { }

        /// <summary>
        /// Implement ISerializable interface.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="ctx"></param>
        public override void GetObjectData(SerializationInfo info, StreamingContext ctx)
        {
        }

        internal void SetResultsReference(Results results)
        {
            this.ResultsRef = results;
        }
    }
}
