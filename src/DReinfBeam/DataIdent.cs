/*
 * Holds the beam's identification fields and moves them to and from a binary stream. Clear gives
 * the defaults, Save and Load write and read the same four fields in the same order, and the ==
 * operator compares them by value.
 */
using System.IO;

namespace REX.DReinfBeam
{
    /// <summary>
    /// Identification of the beam: its name, how many alike elements it stands for, whether the
    /// element and the pulled-out bars are added to the drawing.
    /// </summary>
    public class DataIdent : API.REXElementData
    {
        public string Name;
        public int Count;
        public bool AddElement;
        public bool AddPulledReinf;

        /// <summary>
        /// Starts from the defaults: empty name, a count of 1 and both flags off.
        /// </summary>
        public DataIdent()
        {
            Clear();
        }

        public void Clear()
        {
            Name = "";
            Count = 1;
            AddElement = false;
            AddPulledReinf = false;
        }

        /// <summary>
        /// Load reads the fields back in this exact order, so any change in order must be made on
        /// both sides.
        /// </summary>
        public void Save(BinaryWriter Data, double Version)
        {
            Data.Write(Name);
            Data.Write(Count);
            Data.Write(AddElement);
            Data.Write(AddPulledReinf);
        }

        public void Load(BinaryReader Data, double Version)
        {
            Name = Data.ReadString();
            Count = Data.ReadInt32();
            AddElement = Data.ReadBoolean();
            AddPulledReinf = Data.ReadBoolean();
        }

        /// <summary>
        /// The casts to object keep the null checks from calling this operator again; two nulls are
        /// equal, a single null is not.
        /// </summary>
        public static bool operator ==(DataIdent d1, DataIdent d2)
        {
            if ((object)d1 == null || (object)d2 == null)
                return (object)d1 == (object)d2;
            return d1.Name == d2.Name && d1.Count == d2.Count && d1.AddElement == d2.AddElement && d1.AddPulledReinf == d2.AddPulledReinf;
        }

        public static bool operator !=(DataIdent d1, DataIdent d2)
        {
            return !(d1 == d2);
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
