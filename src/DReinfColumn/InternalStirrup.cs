/*
 * Holds one internal stirrup of a column's reinforcement: a type code, the indices of the
 * longitudinal bars it ties, two hooks given by name and angle in radians, a lap length and a
 * seismic flag. The bar counts along B and H set how tie indices are derived. SetStirrupTies and
 * SetDiamondStirrupTies fill Ties from those counts, the getters read the origin and tied count
 * back from Ties, and ConvertToNewConfiguration rebuilds Ties when the counts change. The same
 * fields are written and read through a binary stream, keyed extensible storage and an XML tree,
 * each with its own save and load pair.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using REX.API;
using REX.Common;
using REX.Common.REX;
using REX.Common.Geometry;
using REX.Common.Structural;
using REX.Common.Structural.Concrete;
using REX.Common.REX.Database;
using REX.Common.Modules.XML;
using REX.DReinfColumn.Template;

using REX.Common.Revit.Parameters;

namespace REX.DReinfColumn
{
    public class InternalStirrup : REXElementData
    {
        /// <summary>
        /// Bar counts along H and B; after construction only ConvertToNewConfiguration changes
        /// them, so tie indices stay consistent with the counts they were built from.
        /// </summary>
        private int m_BarNumberH;
        private int m_BarNumberB;

        public int BarNumberAlongH
        {
            get { return m_BarNumberH; }
        }

        public int BarNumberAlongB
        {
            get { return m_BarNumberB; }
        }

        /// <summary>
        /// Type 5 is treated as the diamond layout: odd counts, four midpoint ties, and no origin
        /// or tied count. Clear sets 1.
        /// </summary>
        public int Type;
        /// <summary>
        /// 1-based bar indices. In GetOrginBarName, values up to B are labeled by number and higher
        /// ones by letter, and the diamond layout uses indices beyond B+H.
        /// </summary>
        public List<int> Ties;
        public string Hook1Name;
        public string Hook2Name;
        /// <summary>
        /// Hook angles are in radians; SaveToXML converts them to degrees and LoadFromXML converts
        /// them back.
        /// </summary>
        public double Hook1Angle;
        public double Hook2Angle;
        public double LapLength;
        public bool IsSeismic;

        /// <summary>
        /// Hook objects are neither saved nor compared; only names and angles persist.
        /// </summary>
        internal REXHook Hook1;
        internal REXHook Hook2;

        public int FromTemplate;

        /// <summary>
        /// Clear then SetDefault leaves Type 1, empty Ties, both hook angles at PI/2 and LapLength
        /// 0.2.
        /// </summary>
        public InternalStirrup(int barNumberAlongB, int barNumberAlongH)
        {
            m_BarNumberB = barNumberAlongB;
            m_BarNumberH = barNumberAlongH;

            Clear();
            SetDefault();
        }

        /// <summary>
        /// Ties gets its own list, so editing the copy's ties leaves the source's untouched, while
        /// Hook1 and Hook2 are assigned straight from the source. Clear runs first, but every field
        /// it sets is overwritten afterwards.
        /// </summary>
        public InternalStirrup(InternalStirrup source)
        {
            m_BarNumberH = source.BarNumberAlongH;
            m_BarNumberB = source.BarNumberAlongB;
            Clear();

            Type = source.Type;
            Ties = new List<int>(source.Ties);
            Hook1Name = source.Hook1Name;
            Hook1Angle = source.Hook1Angle;
            Hook2Name = source.Hook2Name;
            Hook2Angle = source.Hook2Angle;
            Hook1 = source.Hook1;
            Hook2 = source.Hook2;
            LapLength = source.LapLength;
            IsSeismic = source.IsSeismic;
            FromTemplate = source.FromTemplate;
        }

        public void Clear()
        {
            Type = 1;
            Ties = new List<int>();
            Hook1Name = "";
            Hook2Name = "";
            Hook1Angle = 0;
            Hook2Angle = 0;
            LapLength = 0.0;
            IsSeismic = false;
            Hook1 = null;
            Hook2 = null;
            FromTemplate = 0;
        }

        /// <summary>
        /// Fills only values still at zero, so it can run after loading without overwriting stored
        /// angles or lap length.
        /// </summary>
        public void SetDefault()
        {
            if (Type != 4) // 4 is special
            {
                if (Hook1Angle == 0.0)
                {
                    Hook1Angle = (Math.PI / 2);
                }
                if (Hook2Angle == 0.0)
                {
                    Hook2Angle = (Math.PI / 2);
                }
            }

            // Any lap length under the geometric epsilon, including negative ones, is replaced by
            // 0.2.
            if (LapLength < REXGeometry.EpsilonLength)
            {
                LapLength = 0.2;
            }
        }

        /// <summary>
        /// Ties the middle bar of each side. Ties stays empty unless both counts are positive and
        /// odd, since an even count has no single middle bar.
        /// </summary>
        public void SetDiamondStirrupTies()
        {
            Ties.Clear();

            if (m_BarNumberH > 0 && m_BarNumberB > 0 && m_BarNumberH % 2 == 1 && m_BarNumberB % 2 == 1)
            {
                // Example B=3, H=5: 3/2+1=2, 3+5/2+1=6, 3+5+3/2+1=10, 6+5+5/2+1=14, so Ties
                // becomes 2, 6, 10, 14.
                Ties.Add(m_BarNumberB / 2 + 1);
                Ties.Add(m_BarNumberB + m_BarNumberH / 2 + 1);
                Ties.Add(m_BarNumberB + m_BarNumberH + m_BarNumberB / 2 + 1);
                Ties.Add(m_BarNumberB * 2 + m_BarNumberH + m_BarNumberH / 2 + 1);
            }
        }

        /// <summary>
        /// Ties tiedNumber consecutive bars starting at orginIndex, plus the matching run further
        /// along the numbering. Ties is cleared first and stays empty when the run would end beyond
        /// B+H.
        /// </summary>
        public void SetStirrupTies(int orginIndex, int tiedNumber)
        {
            Ties.Clear();
            int EndBarIndex = orginIndex + tiedNumber - 1;
            if (EndBarIndex <= m_BarNumberB + m_BarNumberH)
            {
                // deltas is the offset from the run's last bar to the start of the second run.
                // Example B=4, H=3, orginIndex=2, tiedNumber=2: the end is 3 and deltas =
                // 3+((4-3)*2+1) = 6, giving Ties 2, 3, 9, 10.
                int deltas = orginIndex <= m_BarNumberB ?
                    m_BarNumberH + ((m_BarNumberB - EndBarIndex) * 2 + 1)
                    : m_BarNumberB + ((m_BarNumberB + m_BarNumberH - EndBarIndex) * 2 + 1);
                Ties.Add(orginIndex);
                // A single-bar run stores only two entries; for example, B=4, H=3, orginIndex=2,
                // tiedNumber=1 gives 2 and 10. Longer runs store four entries, which
                // GetTiedBarNumber relies on.
                if (orginIndex != EndBarIndex)
                    Ties.Add(EndBarIndex);
                if (orginIndex != EndBarIndex)
                    Ties.Add(EndBarIndex + deltas);
                Ties.Add(EndBarIndex + deltas + tiedNumber - 1);
            }
        }

        /// <summary>
        /// Zero-based index of the first tied bar. It returns 0 for the diamond type or when Ties
        /// has fewer than two entries, so 0 also covers the no-origin case.
        /// </summary>
        public int GetOrginBarIndex()
        {
            if ((Ties.Count <= 1) || (Type == 5))
            {
                return 0;
            }
            else
            {
                return Ties[0] - 1;
            }
        }

        public string GetOrginBarName()
        {
            string OrginBarName = string.Empty;
            if ((Ties.Count > 1) && (Type != 5))
            {
                // Indices up to B print as numbers and higher ones as letters starting at 'A'; for
                // example, B=4 and Ties[0]=6 gives "B".
                OrginBarName = Ties[0] <= m_BarNumberB ? Ties[0].ToString() : ((char)('A' + Ties[0] - m_BarNumberB - 1)).ToString();
            }
            return OrginBarName;
        }

        public int GetTiedBarNumber()
        {
            int TiedBarNumber = 0;
            if (Type != 5)
            {
                // Four or more entries come from a multi-bar run, so Ties[1]-Ties[0]+1 recovers
                // tiedNumber (2, 3, 9, 10 gives 2). Fewer entries, including an empty list, count
                // as one bar.
                TiedBarNumber = (Ties.Count > 3) ? (Ties[1] - Ties[0] + 1) : 1;
            }

            return TiedBarNumber;
        }

        /// <summary>
        /// Returns empty when the angle is zero or negative. Otherwise it returns the stored name,
        /// falling back to the angle in radians formatted with the current culture.
        /// </summary>
        public string GetHook1Name()
        {
            string Name = string.Empty;
            if (Hook1Angle > 0)
            {
                Name = !string.IsNullOrEmpty(Hook1Name) ? Hook1Name : Hook1Angle.ToString();
            }
            return Name;
        }

        /// <summary>
        /// Same rule as GetHook1Name, applied to the second hook.
        /// </summary>
        public string GetHook2Name()
        {
            string Name = string.Empty;
            if (Hook2Angle > 0)
            {
                Name = !string.IsNullOrEmpty(Hook2Name) ? Hook2Name : Hook2Angle.ToString();
            }
            return Name;
        }

        /// <summary>
        /// Re-derives Ties for new bar counts and returns true only when it did so; on false,
        /// counts and Ties are left as they were. Outside the diamond type it reads Ties[0], so
        /// Ties must not be empty when the count check passes.
        /// </summary>
        public bool ConvertToNewConfiguration(int barAlongB, int barAlongH, bool ChangeOrient)
        {
            bool ToDelete = false;
            if (Type == 5)
            {
                // A diamond stirrup is rebuilt only if both new counts are odd.
                if ((barAlongB % 2 == 1) && (barAlongH % 2 == 1))
                {
                    ToDelete = true;
                    m_BarNumberB = barAlongB;
                    m_BarNumberH = barAlongH;
                    SetDiamondStirrupTies();
                }
            }
            else
            {
                int barAlongCheck = 0;
                // With ChangeOrient, the old B count must equal the new H count. The start index
                // then shifts by new B minus old H (old H=4, new B=6 moves Ties[0]=5 to 7), and
                // the run length is kept.
                if (ChangeOrient)
                {
                    barAlongCheck = BarNumberAlongB;
                    if (barAlongH == barAlongCheck)
                    {
                        ToDelete = true;
                        // Origin and run length are read before the counts are overwritten,
                        // because SetStirrupTies clears Ties.
                        int InitialIndex = Ties[0];
                        int barNumber = GetTiedBarNumber();
                        if (ChangeOrient)
                        {
                            InitialIndex += barAlongB - BarNumberAlongH;
                        }
                        m_BarNumberB = barAlongB;
                        m_BarNumberH = barAlongH;
                        SetStirrupTies(InitialIndex, barNumber);
                    }

                }
                else
                {
                    // Without ChangeOrient, the new B must equal the old B, or the old H when the
                    // old B is 0. ChangeOrient is false in this branch, so the ternary picks
                    // BarNumberAlongH, the index shift below never applies, and Ties[0] is kept.
                    barAlongCheck = BarNumberAlongB;
                    if (barAlongCheck == 0)
                    {
                        barAlongCheck = ChangeOrient ? BarNumberAlongB : BarNumberAlongH;
                    }
                    if (barAlongB == barAlongCheck)
                    {
                        ToDelete = true;
                        int InitialIndex = Ties[0];
                        int barNumber = GetTiedBarNumber();
                        if (ChangeOrient)
                        {
                            InitialIndex += barAlongB - BarNumberAlongB;
                        }
                        m_BarNumberB = barAlongB;
                        m_BarNumberH = barAlongH;
                        SetStirrupTies(InitialIndex, barNumber);
                    }
                }
            }

            return ToDelete;
        }

        /// <summary>
        /// Swaps hook object, angle and name together so each name stays paired with its angle.
        /// </summary>
        public void ReverseHooks()
        {
            REXHook tempHook = Hook1;
            double tempAngle = Hook1Angle;
            string tempName = Hook1Name;

            Hook1 = Hook2;
            Hook1Angle = Hook2Angle;
            Hook1Name = Hook2Name;

            Hook2 = tempHook;
            Hook2Angle = tempAngle;
            Hook2Name = tempName;
        }

        #region Save & Load 

        /// <summary>
        /// Field order here must match Load(BinaryReader). Bar counts and hook objects aren't
        /// written, and hook names must be non-null because BinaryWriter.Write(string) throws on
        /// null.
        /// </summary>
        public void Save(BinaryWriter Data)
        {
            Data.Write(Type);

            Data.Write(Ties.Count);
            for (int i = 0; i < Ties.Count; i++)
            {
                Data.Write(Ties[i]);
            }
            Data.Write(Hook1Name);
            Data.Write(Hook2Name);
            Data.Write(Hook1Angle);
            Data.Write(Hook2Angle);
            Data.Write(IsSeismic);
            Data.Write(FromTemplate);
            Data.Write(LapLength);
        }

        /// <summary>
        /// Keys shared by the extensible-storage Save and Load; changing one stops data written
        /// under the old key from being read here.
        /// </summary>
        const string Const_Type = "InternalStirrup_Type";
        const string Const_Ties = "InternalStirrup_Ties";
        const string Const_Hook1Name = "InternalStirrup_Hook1Name";
        const string Const_Hook2Name = "InternalStirrup_Hook2Name";
        const string Const_Hook1Angle = "InternalStirrup_Hook1Angle";
        const string Const_Hook2Angle = "InternalStirrup_Hook2Angle";
        const string Const_IsSeismic = "InternalStirrup_IsSeismic";
        const string Const_FromTemplate = "InternalStirrup_FromTemplate";
        const string Const_LapLength = "InternalStirrup_LapLength";

        /// <summary>
        /// Writes the same fields as the binary Save under the fixed keys and always returns true.
        /// </summary>
        internal bool Save(REXExtensibleStorageWriter Data, double Version)
        {
            Data.Write(Const_Type, Type);
            Data.Write<int>(Const_Ties, Ties);
            Data.Write(Const_Hook1Name, Hook1Name);
            Data.Write(Const_Hook2Name, Hook2Name);
            Data.Write(Const_Hook1Angle, Hook1Angle);
            Data.Write(Const_Hook2Angle, Hook2Angle);
            Data.Write(Const_IsSeismic, IsSeismic);
            Data.Write(Const_FromTemplate, FromTemplate);
            Data.Write(Const_LapLength, LapLength);

            return true;
        }

        /// <summary>
        /// Reads in the exact order Save(BinaryWriter) writes. Ties is replaced by a new list of
        /// the stored count, while bar counts and hook objects keep their current values.
        /// </summary>
        public void Load(BinaryReader Data)
        {
            Type = Data.ReadInt32();

            int nSize = Data.ReadInt32();
            Ties = new List<int>();
            for (int i = 0; i < nSize; i++)
            {
                Ties.Add(Data.ReadInt32());
            }

            Hook1Name = Data.ReadString();
            Hook2Name = Data.ReadString();
            Hook1Angle = Data.ReadDouble();
            Hook2Angle = Data.ReadDouble();
            IsSeismic = Data.ReadBoolean();
            FromTemplate = Data.ReadInt32();
            LapLength = Data.ReadDouble();
        }

        /// <summary>
        /// Ties becomes whatever list the reader returns; the method always returns true.
        /// </summary>
        internal bool Load(REXExtensibleStorageReader Data, double Version)
        {
            Type = Data.Read<int>(Const_Type);
            Ties = Data.Read<List<int>>(Const_Ties);
            Hook1Name = Data.Read<string>(Const_Hook1Name);
            Hook2Name = Data.Read<string>(Const_Hook2Name);
            Hook1Angle = Data.Read<double>(Const_Hook1Angle);
            Hook2Angle = Data.Read<double>(Const_Hook2Angle);
            IsSeismic = Data.Read<bool>(Const_IsSeismic);
            FromTemplate = Data.Read<int>(Const_FromTemplate);
            LapLength = Data.Read<double>(Const_LapLength);

            return true;
        }

        /// <summary>
        /// Builds a Stirrup element with the scalar fields as attributes, plus a TieBars child
        /// holding the count and one TieBar per index. FromTemplate isn't included.
        /// </summary>
        internal CompositeLevel SaveToXML()
        {
            CompositeLevel Root = new CompositeLevel(null, "Stirrup", "");

            Root.AddAttribute("Type", this.Type.ToString());
            Root.AddAttribute("Hook1Name", Hook1Name);
            Root.AddAttribute("Hook2Name", Hook2Name);
            // Angles are written in degrees, and numbers use the current culture's formatting.
            Root.AddAttribute("Hook1Angle", REXGeometry.RadiansToDegrees(Hook1Angle).ToString());
            Root.AddAttribute("Hook2Angle", REXGeometry.RadiansToDegrees(Hook2Angle).ToString());
            Root.AddAttribute("LapSplice", LapLength.ToString());

            if (IsSeismic)
            {
                Root.AddAttribute("IsSeismic", "True");
            }
            else
            {
                Root.AddAttribute("IsSeismic", "False");
            }

            //Internal Ties
            CompositeLevel TieBars = new CompositeLevel(Root, "TieBars", "", true);
            TieBars.AddAttribute("TieBarCount", Ties.Count.ToString());
            for (int i = 0; i < Ties.Count; i++)
            {
                CompositeLevel TieBar = new CompositeLevel(TieBars, "TieBar", "", true);
                TieBar.AddAttribute("BarIndex", Ties[i].ToString());
            }

            return Root;
        }

        /// <summary>
        /// Returns false without changes for null. Ties is cleared before parsing, so an exception
        /// returns false with Ties partly rebuilt and fields read so far already overwritten.
        /// </summary>
        internal bool LoadFromXML(CompositeLevel clStirrup)
        {
            if (clStirrup != null)
            {
                Ties.Clear();

                // A failed TryParse yields 0, so an unparsable Type becomes 0 rather than the
                // Clear default of 1.
                try
                {
                    //load stirrup parameters:
                    int.TryParse(clStirrup.Attributes["Type"], out Type);
                    Hook1Name = clStirrup.Attributes["Hook1Name"];
                    Hook2Name = clStirrup.Attributes["Hook2Name"];
                    int iAngle = 0;
                    // Angles are parsed as whole degrees. Text that isn't an integer yields 0, and
                    // GetHook1Name and GetHook2Name then return empty.
                    int.TryParse(clStirrup.Attributes["Hook1Angle"], out iAngle);
                    Hook1Angle = REXGeometry.DegreesToRadians(iAngle);
                    iAngle = 0;
                    int.TryParse(clStirrup.Attributes["Hook2Angle"], out iAngle);
                    Hook2Angle = REXGeometry.DegreesToRadians(iAngle);

                    double iLapSplice = 0.0;
                    double.TryParse(clStirrup.Attributes["LapSplice"], out iLapSplice);

                    LapLength = iLapSplice;

                    // Only the exact text "True" sets the flag, matching what SaveToXML writes.
                    if ((clStirrup.Attributes["IsSeismic"] == "True"))
                    {
                        IsSeismic = true;
                    }
                    else
                    {
                        IsSeismic = false;
                    }

                    //Tie bars:
                    CompositeLevel TieBars = clStirrup.GetChild(0);
                    // Ties are rebuilt from the TieBar children enumerated below, one per child;
                    // an unparsable BarIndex adds 0.
                    int nBars = 0;
                    int.TryParse(TieBars.Attributes["TieBarCount"], out nBars);
                    foreach (CompositeLevel TieBar in TieBars)
                    {
                        int iIndex = 0;
                        int.TryParse(TieBar.Attributes["BarIndex"], out iIndex);
                        Ties.Add(iIndex);
                    }

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Compares Type, Ties element by element, hook names, angles and IsSeismic; LapLength,
        /// FromTemplate, hook objects and bar counts are ignored. Two nulls compare equal, one null
        /// doesn't, and the casts to object keep the null checks from calling this operator again.
        /// </summary>
        public static bool operator ==(InternalStirrup cntr1, InternalStirrup cntr2)
        {
            if (((object)cntr1 != null) && ((object)cntr2 != null))
            {
                if (cntr1.Type != cntr2.Type)
                    return false;
                if (cntr1.Ties.Count != cntr2.Ties.Count)
                    return false;

                for (int i = 0; i < cntr1.Ties.Count; i++)
                {
                    if (cntr1.Ties[i] != cntr2.Ties[i])
                        return false;
                }
                if (cntr1.Hook1Name != cntr2.Hook1Name)
                    return false;
                if (cntr1.Hook2Name != cntr2.Hook2Name)
                    return false;
                if (cntr1.Hook1Angle != cntr2.Hook1Angle)
                    return false;
                if (cntr1.Hook2Angle != cntr2.Hook2Angle)
                    return false;
                if (cntr1.IsSeismic != cntr2.IsSeismic)
                    return false;
            }

            if (((object)cntr1 != null) && ((object)cntr2 == null))
            {
                return false;
            }
            if (((object)cntr2 != null) && ((object)cntr1 == null))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Defined as the negation of ==.
        /// </summary>
        public static bool operator !=(InternalStirrup cntr1, InternalStirrup cntr2)
        {
            if (cntr1 == cntr2)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Equals and GetHashCode defer to the base class, so they don't use the field comparison
        /// that == performs.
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
