/*
 * Keeps the beam's list of mounting parts, writes it to and reads it from a binary stream, and
 * compares two such lists. Save writes the count and then each part's own Save output. Load reads
 * the count and rebuilds the list in the same order, so the two must stay in step. The == operator
 * matches parts by position, so the same parts in another order compare unequal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using REX.Common.Structural.Concrete;
using REX.Common.Revit.Concrete;
using REX.Common.Geometry;

namespace REX.DReinfBeam
{
    internal partial class Data
    {
        public class UserCntrlMountParts : UserCntrl
        {   
            public List<MountingPart> MountingPartList;

            private Data m_Data;

            /// <summary>
            /// Starts with an empty list; the span count passed to Clear is not used.
            /// </summary>
            public UserCntrlMountParts(Data data)
            {
                Clear(1);
                m_Data = data;
            }

            /// <summary>
            /// NoSpan is ignored. The old list is emptied and then replaced by a new one, so any
            /// caller still holding the old reference sees it empty.
            /// </summary>
            public void Clear(Int32 NoSpan)
            {
                if (MountingPartList != null)
                    MountingPartList.Clear();
                MountingPartList = new List<MountingPart>();
            }

            public void SetDefault()
            {
            }

            public void Save(BinaryWriter Data)
            {
                Data.Write(MountingPartList.Count);
                foreach (var item in MountingPartList)
                {
                    item.Save(ref Data);
                }
            }

            /// <summary>
            /// Always replaces the list, leaving it empty when the count is 0; each part reads its
            /// own fields from the stream.
            /// </summary>
            public void Load(BinaryReader Data)
            {
                int Length = Data.ReadInt32();
                MountingPartList = new List<MountingPart>();
                for (int i = 0; i < Length; i++)
                {
                    MountingPart NewMount = new MountingPart();
                    NewMount.Load(ref Data);
                    MountingPartList.Add(NewMount);
                }
            }

            /// <summary>
            /// When both are non-null, the counts must match and then parts are compared pair by
            /// pair on family, type and face type, with X, Y and Angle matched within
            /// EpsilonLength. Two nulls are equal; a single null is not.
            /// </summary>
            public static bool operator ==(UserCntrlMountParts cntr1, UserCntrlMountParts cntr2)
            {
                if ((object)cntr1 != null && (object)cntr2 != null)
                {
                    if (cntr1.MountingPartList.Count != cntr2.MountingPartList.Count)
                        return false;

                    for (Int32 i = 0; i < cntr1.MountingPartList.Count; i++)
                    {
                        if (cntr1.MountingPartList[i].FamilyName != cntr2.MountingPartList[i].FamilyName)
                            return false;
                        if (cntr1.MountingPartList[i].TypeName != cntr2.MountingPartList[i].TypeName)
                            return false;
                        if (cntr1.MountingPartList[i].FaceType != cntr2.MountingPartList[i].FaceType)
                            return false;
                        if (Math.Abs(cntr1.MountingPartList[i].X - cntr2.MountingPartList[i].X) > REXGeometry.EpsilonLength)
                            return false;
                        if (Math.Abs(cntr1.MountingPartList[i].Y - cntr2.MountingPartList[i].Y) > REXGeometry.EpsilonLength)
                            return false;
                        if (Math.Abs(cntr1.MountingPartList[i].Angle - cntr2.MountingPartList[i].Angle) > REXGeometry.EpsilonLength)
                            return false;
                    }
                }

                if ((object)cntr1 != null && (object)cntr2 == null)
                    return false;
                if ((object)cntr2 != null && (object)cntr1 == null)
                    return false;

                return true;
            }

            /// <summary>
            /// Defined as the negation of ==.
            /// </summary>
            public static bool operator !=(UserCntrlMountParts cntr1, UserCntrlMountParts cntr2)
            {
                if (cntr1 == cntr2)
                    return false;
                
                return true;
            }

            /// <summary>
            /// Defers to the base class and does not use the comparison in ==.
            /// </summary>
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

}
