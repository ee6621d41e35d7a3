using REX.Common;
using System;
using System.Runtime.Serialization;

namespace REX.DM2008SteelMembersCodeParameters
{
    /// <summary>
    /// This class is the responsable for save and load output results in/from file.
    /// </summary>
    [Serializable()]
    class DataSerializable : REXExtensionDataSerializable
    {
        private Data DataRef;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DataSerializable()
            : base()
        { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="ctx"></param>
        protected DataSerializable(SerializationInfo info, StreamingContext ctx)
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

        /// <summary>
        /// Links this wrapper to the live Data object. The link is held only in memory, because
        /// GetObjectData adds nothing to the stream.
        /// </summary>
        public void SetDataReference(Data data)
        {
            DataRef = data;
        }
    }
}
