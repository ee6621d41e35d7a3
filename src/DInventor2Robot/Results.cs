using System.IO;
using System.Runtime.Serialization;
using REX.Common;

namespace REX.DInventor2Robot
{
    /// <summary>
    /// Results of the extension: the transfer's outcome is its log, so the results keep only their serializable
    /// companion, saved and read like the data's.
    /// </summary>
    class Results : REXResults
    {
        internal ResultsSerializable ResultsSerializableRef = null;

        public Results(REXExtension Ext) : base(Ext)
        {
            VersionCurrent = 1;

            ResultsSerializableRef = new ResultsSerializable();
            ResultsSerializableRef.SetResultsReference(this);
        }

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
            ResultsSerializableRef = (ResultsSerializable)DataFormater.Deserialize(DataStream);
            ResultsSerializableRef.SetResultsReference(this);

            return true;
        }
    }
}
