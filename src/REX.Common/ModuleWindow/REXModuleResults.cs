using System.IO;
using System.Runtime.Serialization;

namespace REX.Common
{
    /// <summary>
    /// Results of an analysis-host module. The report itself is the .mht file the extension writes, so the
    /// results keep only their serializable companion (TSerializable), saved and read like the data's.
    /// </summary>
    public abstract class REXModuleResults<TSerializable> : REXResults where TSerializable : REXExtensionDataSerializable, new()
    {
        // Serialization object
        private TSerializable ResultsSerializableRef = null;

        protected REXModuleResults(REXExtension Ext) : base(Ext)
        {
            VersionCurrent = 1;

            ResultsSerializableRef = new TSerializable();
            SetResultsReference(ResultsSerializableRef);
        }

        /// <summary>
        /// Points the serializable companion back at these results.
        /// </summary>
        protected abstract void SetResultsReference(TSerializable ResultsSerializable);

        #region Serialization
        protected override bool OnSave(ref Stream DataStream, ref IFormatter DataFormater)
        {
            if (ResultsSerializableRef != null)
            {
                DataFormater.Serialize(DataStream, ResultsSerializableRef);
            }

            return true;
        }

        protected override bool OnLoad(ref Stream DataStream, ref IFormatter DataFormater)
        {
            ResultsSerializableRef = (TSerializable)DataFormater.Deserialize(DataStream);
            SetResultsReference(ResultsSerializableRef);

            return true;
        }
        #endregion
    }
}
