/*
 * Holds the bar division settings for a beam's top and bottom bars as two parallel sets of public
 * fields, one prefixed Top and one Bottom, which never share state. Clear sets hard defaults and
 * is called from the constructor. SetDefault later repairs values that are out of range and leaves
 * valid ones alone, and the Reset methods only empty the segment length lists. Save and Load write
 * and read every field in one fixed order, the top block then the bottom block, with each segment
 * list stored as a count followed by its values. The == operator compares field by field, with a
 * tolerance on doubles.
 */
using REX.Common;
using REX.Common.Geometry;

namespace REX.DReinfBeam
{
   internal partial class Data : REXData, REX.Common.Revit.Parameters.IREXRevitData
   {
      public class UserCntrlBarDivision : UserCntrl
      {
         public bool TopBarDivision;
         /// <summary>
         /// Clear sets this to 1, and SetDefault turns a stored 0 back into 1; it is written and
         /// read as an Int32.
         /// </summary>
         public int TopBarDivisionType;
         public double TopLmax;
         /// <summary>
         /// Clear turns the multiplier flag on and the length flag off. SetDefault forces the
         /// multiplier flag on only when both flags are false, so both may stay true together.
         /// </summary>
         public bool TopLapSpliceMultiplierSet;
         public bool TopLapSpliceLengthSet;
         public double TopLapSpliceMultiplier;
         public double TopLapSpliceLength;
         /// <summary>
         /// Clear and Load create this list empty, and the Reset methods only empty it without
         /// replacing it. Save reads its Count, so it must not be null when saving.
         /// </summary>
         public System.Collections.Generic.List<double> TopSegmentLength;
         public double TopLapSplice;
         public double TopLengthOverSupport;

         public bool BottomBarDivision;
         public int BottomBarDivisionType;
         public double BottomLmax;
         public bool BottomLapSpliceMultiplierSet;
         public bool BottomLapSpliceLengthSet;
         public double BottomLapSpliceMultiplier;
         public double BottomLapSpliceLength;
         public System.Collections.Generic.List<double> BottomSegmentLength;
         public double BottomLapSplice;
         public double BottomLengthOverSupport;

         private Data m_Data;

         #region Constructors
         /// <summary>
         /// Базовий конструктор
         /// </summary>
         public UserCntrlBarDivision(Data Data)
         {
            // Clear runs before m_Data is assigned, which works because Clear reads nothing from
            // the owning Data.
            Clear();

            m_Data = Data;
         }
         #endregion
         /// <summary>
         /// Has the same shape as the Clear(int NoSpan) of the other controls, but resets every
         /// field the same way whatever i is.
         /// </summary>
         public void Clear(int i)
         {
            Clear();
         }
         public void Clear()
         {
            TopBarDivision = false;
            TopBarDivisionType = 1;
            TopLmax = 0;
            TopLapSpliceMultiplierSet = true;
            TopLapSpliceLengthSet = false;
            // A multiplier of 50 and a length of 0.3 are the fallback pair; SetDefault restores
            // the same two numbers when a stored value is negative.
            TopLapSpliceMultiplier = 50;
            TopLapSpliceLength = 0.3;
            // A fresh empty list replaces any existing one, so a list obtained earlier by
            // reference is no longer linked to this object.
            TopSegmentLength = new System.Collections.Generic.List<double> { };
            TopLapSplice = 0;
            TopLengthOverSupport = 0;

            BottomBarDivision = false;
            BottomBarDivisionType = 1;
            BottomLmax = 0;
            BottomLapSpliceMultiplierSet = true;
            BottomLapSpliceLengthSet = false;
            BottomLapSpliceMultiplier = 50;
            BottomLapSpliceLength = 0.3;
            BottomSegmentLength = new System.Collections.Generic.List<double> { };
            BottomLapSplice = 0;
            BottomLengthOverSupport = 0;
        }
        /// <summary>
        /// Повтороне переведення на задані налаштування, але не скид зразу в нуль все
        /// </summary>
        public void ResetTopLapSpliceDivision()
        {
            // Only the segment list is emptied; the division type, Lmax, lap splice settings and
            // the side's on/off flag keep their values. A null list is skipped rather than
            // created.
            if (TopSegmentLength != null)
            {
                TopSegmentLength.Clear();
            }
        }
        /// <summary>
        /// Повтороне переведення на задані налаштування, але не скид зразу в нуль все
        /// </summary>
        public void ResetBottomLapSpliceDivision()
        {
            if (BottomSegmentLength != null)
            {
                BottomSegmentLength.Clear();
            }
        }

        public void ResetBothLapSpliceDivision()
        {
            ResetTopLapSpliceDivision();
            ResetBottomLapSpliceDivision();
        }
        /// <summary>
        /// Задання даних в контроли (визначення параметрів контролів) за замовчуваннями
        /// </summary>
        public void SetDefault()
        {
            #region top
            // Repairs only invalid values. A type of 0 becomes 1, and a negative lap length,
            // multiplier or length over support goes back to its Clear default, so a lap length of
            // -0.1 becomes 0.3. Zero and positive values are kept. Lmax, LapSplice and the segment
            // list are not checked.
            if (TopBarDivisionType == 0)
            {
                TopBarDivisionType = 1;
            }
            // Ensures at least one of the two lap splice modes is active; when both are off, the
            // multiplier mode is switched on.
            if (!TopLapSpliceMultiplierSet && !TopLapSpliceLengthSet)
            {
                TopLapSpliceMultiplierSet = true;
            }
            if (TopLapSpliceLength < 0) TopLapSpliceLength = 0.3;
            if (TopLapSpliceMultiplier < 0) TopLapSpliceMultiplier = 50;
            if (TopLengthOverSupport < 0) TopLengthOverSupport = 0;
            #endregion
            #region bottom
            // Applies the same repairs as the top block, with the same fallback numbers, to the
            // bottom fields.
            if (BottomBarDivisionType == 0)
            {
                BottomBarDivisionType = 1;
            }
            if (!BottomLapSpliceMultiplierSet && !BottomLapSpliceLengthSet)
            {
                BottomLapSpliceMultiplierSet = true;
            }
            if (BottomLapSpliceLength < 0) BottomLapSpliceLength = 0.3;
            if (BottomLapSpliceMultiplier < 0) BottomLapSpliceMultiplier = 50;
            if (BottomLengthOverSupport < 0) BottomLengthOverSupport = 0;
            #endregion
        }
        /// <summary>
        /// Переказ даних користувача в файл
        /// </summary>
        public void Save(System.IO.BinaryWriter Data)
        {
            // This write order is the stored format. Load reads the same fields in the same order
            // and types (bool, int, double, two bools, three doubles, count, list values, double),
            // so any change must be made in both methods or saved data will be misread.
            Data.Write(TopBarDivision);
            Data.Write(TopBarDivisionType);
            Data.Write(TopLmax);
            Data.Write(TopLapSpliceMultiplierSet);
            Data.Write(TopLapSpliceLengthSet);
            Data.Write(TopLapSpliceMultiplier);
            Data.Write(TopLapSpliceLength);
            Data.Write(TopLengthOverSupport);
            // The list is stored as an Int32 count followed by that many doubles. LapSplice comes
            // after the list, not with the other scalars.
            Data.Write(TopSegmentLength.Count);
            foreach (double item in TopSegmentLength)
            {
                Data.Write(item);
            }
            Data.Write(TopLapSplice);

            // The bottom block repeats the top layout exactly, field for field.
            Data.Write(BottomBarDivision);
            Data.Write(BottomBarDivisionType);
            Data.Write(BottomLmax);
            Data.Write(BottomLapSpliceMultiplierSet);
            Data.Write(BottomLapSpliceLengthSet);
            Data.Write(BottomLapSpliceMultiplier);
            Data.Write(BottomLapSpliceLength);
            Data.Write(BottomLengthOverSupport);
            Data.Write(BottomSegmentLength.Count);
            foreach (double item in BottomSegmentLength)
            {
                Data.Write(item);
            }
            Data.Write(BottomLapSplice);
        }
        /// <summary>
        /// Читання даних користувача з файла
        /// </summary>
        public void Load(System.IO.BinaryReader Data)
        {
            TopBarDivision = Data.ReadBoolean();
            TopBarDivisionType = Data.ReadInt32();
            TopLmax = Data.ReadDouble();
            TopLapSpliceMultiplierSet = Data.ReadBoolean();
            TopLapSpliceLengthSet = Data.ReadBoolean();
            TopLapSpliceMultiplier = Data.ReadDouble();
            TopLapSpliceLength = Data.ReadDouble();
            TopLengthOverSupport = Data.ReadDouble();
            // A new list is created before reading, so a load never appends to values already
            // held. A count of 0 yields an empty list, and a negative count also gives an empty
            // list because the loop does not run.
            TopSegmentLength = new System.Collections.Generic.List<double> { };
            int number_top = Data.ReadInt32();
            double l = 0;
            for (int g = 0; g < number_top; g++)
            {
                l = Data.ReadDouble();
                TopSegmentLength.Add(l);
            }
            // Read after the list values, matching the position where Save writes it.
            TopLapSplice = Data.ReadDouble();

            BottomBarDivision = Data.ReadBoolean();
            BottomBarDivisionType = Data.ReadInt32();
            BottomLmax = Data.ReadDouble();
            BottomLapSpliceMultiplierSet = Data.ReadBoolean();
            BottomLapSpliceLengthSet = Data.ReadBoolean();
            BottomLapSpliceMultiplier = Data.ReadDouble();
            BottomLapSpliceLength = Data.ReadDouble();
            BottomLengthOverSupport = Data.ReadDouble();
            BottomSegmentLength = new System.Collections.Generic.List<double> { };
            int number_bottom = Data.ReadInt32();
            l = 0;
            for (int g = 0; g < number_bottom; g++)
            {
                l = Data.ReadDouble();
                BottomSegmentLength.Add(l);
            }
            BottomLapSplice = Data.ReadDouble();
        }
        //
        // ==========================  Operation '==' ====================================
        //
        /// <summary>
        /// Перевірка на Data.UserCntrlBarDivision == Data.UserCntrlBarDivision
        /// </summary>
        public static bool operator ==(Data.UserCntrlBarDivision c1, Data.UserCntrlBarDivision c2)
        {
            // Two non-null objects are compared in the same order as Save writes the fields, and
            // the first difference returns false. Doubles count as equal when they differ by no
            // more than REXGeometry.EpsilonDouble, so 50 and 50 plus half that epsilon compare
            // equal.
            if ((object)c1 != null && (object)c2 != null)
            {
                if (c1.TopBarDivision != c2.TopBarDivision)
                {
                    return false;
                }
                if (c1.TopBarDivisionType != c2.TopBarDivisionType)
                {
                    return false;
                }
                if (System.Math.Abs(c1.TopLmax - c2.TopLmax) > REXGeometry.EpsilonDouble)
                {
                    return false;
                }
                if (c1.TopLapSpliceMultiplierSet != c2.TopLapSpliceMultiplierSet)
                {
                    return false;
                }
                if (c1.TopLapSpliceLengthSet != c2.TopLapSpliceLengthSet)
                {
                    return false;
                }
                if (System.Math.Abs(c1.TopLapSpliceMultiplier - c2.TopLapSpliceMultiplier) > REXGeometry.EpsilonDouble)
                {
                    return false;
                }
                if (System.Math.Abs(c1.TopLapSpliceLength - c2.TopLapSpliceLength) > REXGeometry.EpsilonDouble)
                {
                    return false;
                }
                if (System.Math.Abs(c1.TopLengthOverSupport - c2.TopLengthOverSupport) > REXGeometry.EpsilonDouble)
                {
                    return false;
                }
                // The segment lists are compared only when both are non-null; if either is null
                // they are treated as equal. Otherwise the counts must match and the values must
                // pair up in order within the tolerance, so {2.0, 3.0} and {3.0, 2.0} differ.
                if (c1.TopSegmentLength != null && c2.TopSegmentLength != null)
                {
                    if (c1.TopSegmentLength.Count != c2.TopSegmentLength.Count)
                    {
                        return false;
                    }
                    for (int i = 0; i < c1.TopSegmentLength.Count; i++)
                    {
                        if (System.Math.Abs(c1.TopSegmentLength[i] - c2.TopSegmentLength[i]) > REXGeometry.EpsilonDouble)
                        {
                            return false;
                        }
                    }
                }
                if (System.Math.Abs(c1.TopLapSplice - c2.TopLapSplice) > REXGeometry.EpsilonDouble)
                {
                    return false;
                }

                if (c1.BottomBarDivision != c2.BottomBarDivision)
                {
                    return false;
                }
                if (c1.BottomBarDivisionType != c2.BottomBarDivisionType)
                {
                    return false;
                }
                if (System.Math.Abs(c1.BottomLmax - c2.BottomLmax) > REXGeometry.EpsilonDouble)
                {
                    return false;
                }
                if (c1.BottomLapSpliceMultiplierSet != c2.BottomLapSpliceMultiplierSet)
                {
                    return false;
                }
                if (c1.BottomLapSpliceLengthSet != c2.BottomLapSpliceLengthSet)
                {
                    return false;
                }
                if (System.Math.Abs(c1.BottomLapSpliceMultiplier - c2.BottomLapSpliceMultiplier) > REXGeometry.EpsilonDouble)
                {
                    return false;
                }
                if (System.Math.Abs(c1.BottomLapSpliceLength - c2.BottomLapSpliceLength) > REXGeometry.EpsilonDouble)
                {
                    return false;
                }
                if (System.Math.Abs(c1.BottomLengthOverSupport - c2.BottomLengthOverSupport) > REXGeometry.EpsilonDouble)
                {
                    return false;
                }
                // The bottom list uses the same null rule as the top one, so a null list on one
                // side never fails the comparison.
                if (c1.BottomSegmentLength != null && c2.BottomSegmentLength != null)
                {
                    if (c1.BottomSegmentLength.Count != c2.BottomSegmentLength.Count)
                    {
                        return false;
                    }
                    for (int i = 0; i < c1.BottomSegmentLength.Count; i++)
                    {
                        if (System.Math.Abs(c1.BottomSegmentLength[i] - c2.BottomSegmentLength[i]) > REXGeometry.EpsilonDouble)
                        {
                            return false;
                        }
                    }
                }
                if (System.Math.Abs(c1.BottomLapSplice - c2.BottomLapSplice) > REXGeometry.EpsilonDouble)
                {
                    return false;
                }
            }
            else if ((object)c1 != null && (object)c2 == null)
            {
                return false;
            }
            else if ((object)c2 != null && (object)c1 == null)
            {
                return false;
            }

            // Reached when every field matches or when both arguments are null, so null == null is
            // true.
            return true;
        }
        /// <summary>
        /// Перевірка на Data.UserCntrlBarDivision != Data.UserCntrlBarDivision
        /// </summary>
        public static bool operator !=(Data.UserCntrlBarDivision cntr1, Data.UserCntrlBarDivision cntr2)
        {
            // Defined as the negation of ==, so it shares the same tolerance and null rules.
            if (cntr1 == cntr2)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Перевірка на Data.UserCntrlBarDivision == Data.UserCntrlBarDivision
        /// </summary>
        public override bool Equals(object obj)
        {
            // Uses the base class's Equals, not the field-by-field comparison in ==.
            return base.Equals(obj);
        }
        /// <summary>
        /// Перевірка на Data.UserCntrlBarDivision == Data.UserCntrlBarDivision
        /// </summary>
        public override int GetHashCode()
        {
            // Uses the base class's hash, in step with Equals above rather than with ==.
            return base.GetHashCode();
        }
      }
   }
}
