/*
 * Serializable companion of Data that writes no values of its own: GetObjectData adds nothing and
 * the deserialization constructor reads nothing. DataRef is not written, so after a load it stays
 * null until SetDataReference is called.
 */
using System;
using System.Runtime.Serialization;
using REX.Common;
using Autodesk.REX.Framework;

namespace REX.NTC2008SecondaryElements
{
    [Serializable]
    class DataSerializable : REXExtensionDataSerializable
    {
        private Data DataRef;

        public DataSerializable()
            : base()
        {
        }

        protected DataSerializable(SerializationInfo info, StreamingContext ctx)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext ctx)
        {     
        }

        public void SetDataReference(Data data)
        {
            this.DataRef = data;
        }
    }
}
