using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// Serializable part of an extension's data or results; the derived class writes its members in
    /// GetObjectData and reads them in its serialization constructor.
    /// </summary>
    [Serializable]
    public abstract class REXExtensionDataSerializable : ISerializable
    {
        public abstract void GetObjectData(SerializationInfo info, StreamingContext ctx);
    }

    /// <summary>
    /// The extension's input data. SetDefaults fills it for the units system of the context; Save
    /// and Load write and read it as the format version followed by the derived class's binary
    /// part and its serialized part, so VersionLoaded tells OnLoad which format it reads.
    /// </summary>
    public class REXData : REXExtensionData
    {
        public REXData(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// The format version written by Save.
        /// </summary>
        public long VersionCurrent { get; set; }

        /// <summary>
        /// The format version of the data last read by Load.
        /// </summary>
        public long VersionLoaded { get; set; }

        /// <summary>How the extension runs (the context's mode): as an application or inside a host.</summary>
        public Autodesk.REX.Framework.REXMode Mode
        {
            get { return ThisContext.Control.Mode; }
        }

        public void SetDefaults()
        {
            REXUnitsSystemType UnitsSystem = REXUnitsSystemType.Metric;
            if (ThisContext != null)
            {
                UnitsSystem = ThisContext.Control.UnitsSystem;
            }
            OnSetDefaults(UnitsSystem);
        }

        public bool Save(BinaryWriter Data)
        {
            Data.Write(VersionCurrent);
            if (!OnSave(ref Data))
            {
                return false;
            }

            Stream DataStream = new MemoryStream();
            IFormatter DataFormater = new BinaryFormatter();
            if (!OnSave(ref DataStream, ref DataFormater))
            {
                return false;
            }
            Data.Write(DataStream.Length);
            Data.Write(((MemoryStream)DataStream).ToArray());
            return true;
        }

        public bool Load(BinaryReader Data)
        {
            Status = OperationStatus.EMPTY;
            VersionLoaded = Data.ReadInt64();
            if (!OnLoad(ref Data))
            {
                return Failed();
            }

            long Length = Data.ReadInt64();
            Stream DataStream = new MemoryStream(Data.ReadBytes((int)Length));
            IFormatter DataFormater = new BinaryFormatter();
            if (Length > 0 && !OnLoad(ref DataStream, ref DataFormater))
            {
                return Failed();
            }
            Status = OperationStatus.CLEARED;
            return true;
        }

        /// <summary>A load that failed: ERROR unless the data's own check named its error.</summary>
        private bool Failed()
        {
            if (Status == OperationStatus.EMPTY)
            {
                Status = OperationStatus.ERROR;
            }
            return false;
        }

        protected virtual void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
        }

        protected virtual bool OnSave(ref BinaryWriter Data)
        {
            return true;
        }

        protected virtual bool OnLoad(ref BinaryReader Data)
        {
            return true;
        }

        protected virtual bool OnSave(ref Stream DataStream, ref IFormatter DataFormater)
        {
            return true;
        }

        protected virtual bool OnLoad(ref Stream DataStream, ref IFormatter DataFormater)
        {
            return true;
        }
    }

    /// <summary>
    /// The extension's results, kept and saved like its data.
    /// </summary>
    public class REXResults : REXData
    {
        public REXResults(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
