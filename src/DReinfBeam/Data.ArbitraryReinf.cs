/*
 * Holds a beam's reinforcement as types nested in Data. ParametricReinf exposes nested lists of
 * stirrups, distribution zones and bars, and its equality walks them position by position.
 * ArbitraryReinf keeps four flat lists (stirrups, stirrup zones, bars, bar zones) and an Exist
 * flag. It writes and reads them as one binary stream, moves the stirrup and bar shapes with a
 * transform, and its equality treats shape-and-zone pairs as an unordered multiset. Its lists are
 * created by Clear, which the constructor and Load call, so Save and Transform can walk them.
 * UserCntrl declares the clear, default, save and load calls that an implementer provides.
 */
using System;
using System.Collections.Generic;

using REX.Common;
using REX.Common.Geometry;
using REX.Common.Concrete;
using REX.Common.Reinforcement;
using REX.Common.Revit;
using REX.Common.Revit.Parameters;
using REX.Common.UI.Wnd;
using REX.Common.UI.Wnd.Controls;

using Autodesk;
using Autodesk.Revit;

using System.IO;
using REX.Common.Serialization;

namespace REX.DReinfBeam
{
    partial class Data : REXData, IREXRevitData
	{
        #region Nested Types

        public partial class ParametricReinf
        {
            public List<AREXRnfShapeStirrup> ShrStirrups
            {
                get { return m_ShrStirrups; }
            }

            public List<List<AREXRnfDistZone>> ShrStirZones
            {
                get { return m_ShrStirZones; }
            }

            public List<List<AREXRnfShapeBar>> UpBars
            {
                get { return m_UpBars; }
            }

            public List<List<AREXRnfShapeBar>> DownBars
            {
                get { return m_DownBars; }
            }

            public List<List<AREXRnfShapeBar>> AddUpBars
            {
                get { return m_AddUpBars; }
            }

            public List<List<AREXRnfShapeBar>> AddDownBars
            {
                get { return m_AddDownBars; }
            }

            public List<AREXRnfShapeBar> ShrBars
            {
                get { return m_ShrBars; }
            }


            /// <summary>
            /// Two instances are equal only if Exist matches and every category that is present on
            /// both sides holds equal items in the same positions. Items are compared with their
            /// own == operators, not by reference.
            /// </summary>
            public static bool operator ==(ParametricReinf p1, ParametricReinf p2)
            {
                if ((ReferenceEquals(p1, null) == false) &&
                    (ReferenceEquals(p2, null) == false))
                {
                    if (p1.Exist != p2.Exist) return false;

                    // A category is compared only when both sides have a non-null list. If either
                    // side is null, the category is skipped and cannot make the result false.
                    if ((p1.Stirrups != null) && (p2.Stirrups != null))
                    {
                        // Stirrup and zone counts are checked before the loops, so indexing p2 by
                        // p1's positions stays in range at the outer level.
                        if (p1.Stirrups.Count != p2.Stirrups.Count) return false;
                        if (p1.StirZones.Count != p2.StirZones.Count) return false;
                        int k;

                        k = 0;
                        foreach (AREXRnfShapeStirrup S in p1.Stirrups)
                        {
                            // The k-th stirrup of p1 is paired with the k-th stirrup of p2. The
                            // same stirrups in a different order therefore compare unequal.
                            AREXRnfShapeStirrup S2 = p2.Stirrups[k];
                            if (S != S2) return false;
                            k++;
                        }

                        k = 0;
                        foreach (List<AREXRnfDistZone> Z1 in p1.StirZones)
                        {
                            // Each inner zone list must have the same length on both sides before
                            // its items are paired by index k2.
                            if (Z1.Count != p2.StirZones[k].Count) return false;
                            int k2 = 0;
                            foreach (AREXRnfDistZone Z in Z1)
                            {
                                AREXRnfDistZone Z2 = p2.StirZones[k][k2];
                                if (Z != Z2) return false;
                                k2++;
                            }

                            k++;
                        }
                    }

                    // Same ordered check as above, applied to the stirrups and zones held in
                    // ShrStirrups and ShrStirZones.
                    if ((p1.ShrStirrups != null) && (p2.ShrStirrups != null))
                    {
                        if (p1.ShrStirrups.Count != p2.ShrStirrups.Count) return false;
                        if (p1.ShrStirZones.Count != p2.ShrStirZones.Count) return false;
                        int k;

                        k = 0;
                        foreach (AREXRnfShapeStirrup S in p1.ShrStirrups)
                        {
                            AREXRnfShapeStirrup S2 = p2.ShrStirrups[k];
                            if (S != S2) return false;
                            k++;
                        }

                        k = 0;
                        foreach (List<AREXRnfDistZone> Z1 in p1.ShrStirZones)
                        {
                            if (Z1.Count != p2.ShrStirZones[k].Count) return false;
                            int k2 = 0;
                            foreach (AREXRnfDistZone Z in Z1)
                            {
                                AREXRnfDistZone Z2 = p2.ShrStirZones[k][k2];
                                if (Z != Z2) return false;
                                k2++;
                            }

                            k++;
                        }
                    }

                    // The four nested bar categories use the same rule. The outer count matches,
                    // each inner list's count matches, and bars at the same [k][i] position must
                    // be equal.
                    if ((p1.UpBars != null) && (p2.UpBars != null))
                    {
                        if (p1.UpBars.Count != p2.UpBars.Count) return false;
                        int k;

                        k = 0;
                        foreach (List<AREXRnfShapeBar> L1 in p1.UpBars)
                        {
                            if (L1.Count != p2.UpBars[k].Count) return false;
                            int i = 0;
                            foreach (AREXRnfShapeBar B in L1)
                            {
                                AREXRnfShapeBar B2 = p2.UpBars[k][i];
                                if (B != B2) return false;
                                i++;
                            }

                            k++;
                        }
                    }

                    if ((p1.DownBars != null) && (p2.DownBars != null))
                    {
                        if (p1.DownBars.Count != p2.DownBars.Count) return false;
                        int k;

                        k = 0;
                        foreach (List<AREXRnfShapeBar> L1 in p1.DownBars)
                        {
                            if (L1.Count != p2.DownBars[k].Count) return false;
                            int i = 0;
                            foreach (AREXRnfShapeBar B in L1)
                            {
                                AREXRnfShapeBar B2 = p2.DownBars[k][i];
                                if (B != B2) return false;
                                i++;
                            }

                            k++;
                        }
                    }

                    if ((p1.AddUpBars != null) && (p2.AddUpBars != null))
                    {
                        if (p1.AddUpBars.Count != p2.AddUpBars.Count) return false;
                        int k;

                        k = 0;
                        foreach (List<AREXRnfShapeBar> L1 in p1.AddUpBars)
                        {
                            if (L1.Count != p2.AddUpBars[k].Count) return false;
                            int i = 0;
                            foreach (AREXRnfShapeBar B in L1)
                            {
                                AREXRnfShapeBar B2 = p2.AddUpBars[k][i];
                                if (B != B2) return false;
                                i++;
                            }

                            k++;
                        }
                    }

                    if ((p1.AddDownBars != null) && (p2.AddDownBars != null))
                    {
                        if (p1.AddDownBars.Count != p2.AddDownBars.Count) return false;
                        int k;

                        k = 0;
                        foreach (List<AREXRnfShapeBar> L1 in p1.AddDownBars)
                        {
                            if (L1.Count != p2.AddDownBars[k].Count) return false;
                            int i = 0;
                            foreach (AREXRnfShapeBar B in L1)
                            {
                                AREXRnfShapeBar B2 = p2.AddDownBars[k][i];
                                if (B != B2) return false;
                                i++;
                            }

                            k++;
                        }
                    }

                    // ShrBars is a flat list, so only one level of positional pairing is needed.
                    if ((p1.ShrBars != null) && (p2.ShrBars != null))
                    {
                        if (p1.ShrBars.Count != p2.ShrBars.Count) return false;
                        int k;

                        k = 0;
                        foreach (AREXRnfShapeBar B in p1.ShrBars)
                        {
                            AREXRnfShapeBar B2 = p2.ShrBars[k];
                            if (B != B2) return false;
                            k++;
                        }
                        k++;
                    }
                }
                else
                {
                    // Two null references are equal and fall through to true. Exactly one null
                    // makes the result false.
                    if (ReferenceEquals(p1, null) && ReferenceEquals(p2, null))
                    {
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }

            public static bool operator !=(ParametricReinf p1, ParametricReinf p2)
            {
                // Inequality is the negation of ==, so both operators always agree.
                if (p1 == p2)
                {
                    return false;
                }
                return true;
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

        /// <summary>
        /// Free-form reinforcement made of flat lists. Item i of a zone list is read together with
        /// item i of its shape list.
        /// </summary>
        public class ArbitraryReinf
        {
            /// <summary>
            /// Clear does not reset this flag, so it keeps its value until it is set or read back
            /// by Load.
            /// </summary>
            protected bool m_Exist;

            protected List<AREXRnfShapeStirrup> m_Stirrups;

            public List<AREXRnfShapeStirrup> Stirrups
            {
                get { return m_Stirrups; }
            }

            /// <summary>
            /// Distribution zones for the stirrups. The == operator reads zone i together with
            /// stirrup i.
            /// </summary>
            protected List<AREXRnfDistZone> m_StirZones;

            public List<AREXRnfDistZone> StirZones
            {
                get { return m_StirZones; }
            }

            protected List<AREXRnfShapeBar> m_Bars;

            public List<AREXRnfShapeBar> Bars
            {
                get { return m_Bars; }
            }

            /// <summary>
            /// Distribution zones for the bars. The == operator reads zone i together with bar i.
            /// </summary>
            protected List<AREXRnfDistZone> m_BarZones;

            public List<AREXRnfDistZone> BarZones
            {
                get { return m_BarZones; }
            }

            /// <summary>
            /// Clear is virtual, so a derived override runs here, before the derived constructor
            /// body.
            /// </summary>
            public ArbitraryReinf()
            {
                Clear();
            }

            /// <summary>
            /// The old lists are emptied first, which also empties them for any caller still
            /// holding a reference from the getters. Fresh lists then replace them, so a later call
            /// starts from empty lists.
            /// </summary>
            public virtual void Clear()
            {
                if (m_Stirrups != null) m_Stirrups.Clear();
                if (m_StirZones != null) m_StirZones.Clear();
                if (m_Bars != null) m_Bars.Clear();
                if (m_BarZones != null) m_BarZones.Clear();

                m_Stirrups = new List<AREXRnfShapeStirrup>();
                m_StirZones = new List<AREXRnfDistZone>();
                m_Bars = new List<AREXRnfShapeBar>();
                m_BarZones = new List<AREXRnfDistZone>();
            }

            public void SetDefault()
            {
                throw new Exception("The method or operation is not implemented.");
            }

            /// <summary>
            /// Stream layout: the Exist flag, then, for stirrups, stirrup zones, bars and bar zones
            /// in that order, an Int32 count followed by each item's own OnSave data. Load reads
            /// back in exactly this order.
            /// </summary>
            public void Save(BinaryWriter Data)
            {
                Data.Write(m_Exist);

                // The count goes before the items so Load knows how many OnLoad calls to make.
                Data.Write(m_Stirrups.Count);
                foreach (AREXRnfShapeStirrup S in m_Stirrups)
                {
                    S.OnSave(ref Data);
                }

                Data.Write(m_StirZones.Count);
                foreach (AREXRnfDistZone Z in m_StirZones)
                {
                    Z.OnSave(ref Data);
                }

                Data.Write(m_Bars.Count);
                foreach (AREXRnfShapeBar B in m_Bars)
                {
                    B.OnSave(ref Data);
                }

                Data.Write(m_BarZones.Count);
                foreach (AREXRnfDistZone Z in m_BarZones)
                {
                    Z.OnSave(ref Data);
                }
            }

            /// <summary>
            /// Clear runs first, so the result holds only what this stream contains, never items
            /// from earlier contents.
            /// </summary>
            public void Load(BinaryReader Data)
            {
                Clear();

                bool B;
                int i, j;

                B = Data.ReadBoolean();
                m_Exist = B;

                // The loop always runs the stored count of times. An item whose OnLoad returns
                // false is dropped, but whatever it consumed stays consumed. For example, a count
                // of 3 with one failed item leaves 2 stirrups.
                j = Data.ReadInt32();
                for (i = 0; i < j; i++)
                {
                    AREXRnfShapeStirrup S = new AREXRnfShapeStirrup();
                    if (S.OnLoad(ref Data)) m_Stirrups.Add(S);
                }

                j = Data.ReadInt32();
                for (i = 0; i < j; i++)
                {
                    AREXRnfDistZone Z = new AREXRnfDistZone();
                    if (Z.OnLoad(ref Data)) m_StirZones.Add(Z);
                }

                j = Data.ReadInt32();
                for (i = 0; i < j; i++)
                {
                    AREXRnfShapeBar B2 = new AREXRnfShapeBar();
                    if (B2.OnLoad(ref Data)) m_Bars.Add(B2);
                }

                j = Data.ReadInt32();
                for (i = 0; i < j; i++)
                {
                    AREXRnfDistZone Z = new AREXRnfDistZone();
                    if (Z.OnLoad(ref Data)) m_BarZones.Add(Z);
                }
            }

            /// <summary>
            /// Only the stirrup and bar shapes are transformed; zone lists are left as they are.
            /// </summary>
            public virtual void Transform(TransformDbl Tran)
            {
                foreach (AREXRnfShapeStirrup S in m_Stirrups)
                {
                    S.Transform(Tran);
                }
                foreach (AREXRnfShapeBar B in m_Bars)
                {
                    B.Transform(Tran);
                }
            }

            public bool Exist
            {
                get { return m_Exist; }
                set { m_Exist = value; }
            }

            /// <summary>
            /// Equality ignores order. Each bar of a1, together with its zone at the same index,
            /// must find an equal bar-and-zone pair in a2, and each matched pair is used up. For
            /// example, a1 bars [A,B] with zones [z1,z2] equals a2 bars [B,A] with zones [z2,z1].
            /// It does not equal a2 bars [B,A] with zones [z1,z2], because B would then need to be
            /// paired with z1.
            /// </summary>
            public static bool operator ==(ArbitraryReinf a1, ArbitraryReinf a2)
            {
                if ((ReferenceEquals(a1, null) == false) &&
                    (ReferenceEquals(a2, null) == false))
                {
                    if (a1.Exist != a2.Exist) return false;

                    if ((a1.Bars != null) && (a2.Bars != null))
                    {
                        if (a1.Bars.Count != a2.Bars.Count) return false;
                        // a1's zone count must match both a2's bar count and a2's zone count.
                        if ((a1.BarZones.Count != a2.Bars.Count) || (a1.BarZones.Count != a2.BarZones.Count)) return false;

                        // Working copies let matched pairs be removed without changing a2 itself.
                        // Removal enforces multiplicity: two equal pairs in a1 need two in a2.
                        List<AREXRnfShapeBar> L_Bars = new List<AREXRnfShapeBar>(a2.Bars);
                        List<AREXRnfDistZone> L_Zones = new List<AREXRnfDistZone>(a2.BarZones);

                        int i = 0;
                        int j = 0;

                        foreach (AREXRnfShapeBar B in a1.Bars)
                        {
                            AREXRnfDistZone Z = a1.BarZones[i];
                            bool found = false;
                            // j follows B2's position in L_Bars, so L_Zones[j] is the zone paired
                            // with that bar in the shrinking copies.
                            j = 0;
                            foreach (AREXRnfShapeBar B2 in L_Bars)
                            {
                                AREXRnfDistZone Z2 = L_Zones[j];
                                if ((B == B2) && (Z == Z2))
                                {
                                    L_Bars.Remove(B2);
                                    L_Zones.Remove(Z2);
                                    found = true;
                                    break;
                                }
                                j++;
                            }
                            // As soon as one pair of a1 has no partner left in a2, the whole
                            // comparison is false.
                            if (found == false) return false;
                            i++;
                        }
                    }

                    // The stirrups and their zones are matched the same unordered way as the bars.
                    if ((a1.Stirrups != null) && (a2.Stirrups != null))
                    {
                        if (a1.Stirrups.Count != a2.Stirrups.Count) return false;
                        if (a1.StirZones.Count != a2.StirZones.Count) return false;

                        List<AREXRnfShapeStirrup> L_Bars = new List<AREXRnfShapeStirrup>(a2.Stirrups);
                        List<AREXRnfDistZone> L_Zones = new List<AREXRnfDistZone>(a2.StirZones);

                        int i = 0;
                        int j = 0;

                        foreach (AREXRnfShapeStirrup B in a1.Stirrups)
                        {
                            AREXRnfDistZone Z = a1.StirZones[i];
                            bool found = false;
                            j = 0;
                            foreach (AREXRnfShapeStirrup B2 in L_Bars)
                            {
                                AREXRnfDistZone Z2 = L_Zones[j];
                                if ((B == B2) && (Z == Z2))
                                {
                                    L_Bars.Remove(B2);
                                    L_Zones.Remove(Z2);
                                    found = true;
                                    break;
                                }
                                j++;
                            }
                            if (found == false) return false;
                            i++;
                        }

                    }
                }
                else
                {
                    // Two null references are equal. Exactly one null makes the result false.
                    if (ReferenceEquals(a1, null) && ReferenceEquals(a2, null))
                    {
                    }
                    else
                    {
                        return false;
                    }
                }

                return true;
            }

            public static bool operator !=(ArbitraryReinf a1, ArbitraryReinf a2)
            {
                // Defined as the negation of ==, so the unordered matching applies here too.
                if (a1 == a2)
                {
                    return false;
                }
                return true;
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

        /// <summary>
        /// Interface of the user control
        /// </summary>
        public interface UserCntrl
        {
            void Clear(int NoSpan);
            void SetDefault();

            /// <summary>
            /// Save and Load use the same BinaryWriter and BinaryReader signatures as
            /// ArbitraryReinf.Save and Load.
            /// </summary>
            void Save(BinaryWriter Data);
            void Load(BinaryReader Data);
        }

        #endregion Nested Types
    }
}
