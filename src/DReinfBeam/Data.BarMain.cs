/*
 * Adds copying, resetting, defaulting and saving to the main longitudinal bar settings of a beam,
 * together with properties that derive allowed ranges from the owning Data's geometry and stirrup
 * cover. The stored state is the combo and family selections for bars, parameters and hooks.
 * SetRebarStructures turns these selections into rebar, parameter and hook objects through the
 * owner, and it is called after defaults are applied and after a copy. SetDefault clamps lengths
 * and counts against the range properties, which recompute from m_Data.GeomData and
 * m_Data.FormsStrr on each read, so those must be set before defaults or range checks are used.
 * Save writes the selections and scalar settings in a fixed order, but not the derived objects.
 */
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Structural.Concrete;

namespace REX.DReinfBeam
{
   internal partial class Data : REXData, REX.Common.Revit.Parameters.IREXRevitData
   {
      public partial class UserCntrlBarMain : UserCntrl
      {
         /// <summary>
         /// Copies the selections first and then rebuilds the target's rebar, parameter and hook
         /// objects from them. The target's objects are therefore resolved again from the copied
         /// indices instead of being assigned from this instance.
         /// </summary>
         public void CopyTo(Data.UserCntrlBarMain target, int spanNum)
         {
            int temp = System.Math.Min(spanNum, System.Math.Min(target.numSpan, numSpan));

            #region common
            target.Cntr_ComboIndx1 =
             Cntr_ComboIndx1;
            target.Cntr_ComboIndx2 =
             Cntr_ComboIndx2;
            target.Cntr_ComboIndx4 =
             Cntr_ComboIndx4;
            target.Cntr_ComboIndx5 =
             Cntr_ComboIndx5;
            target.Cntr_ComboIndx7 =
             Cntr_ComboIndx7;
            target.Cntr_ComboIndx8 =
             Cntr_ComboIndx8;
            target.Cntr_FamiliesIndx1 =
             Cntr_FamiliesIndx1;
            target.Cntr_FamiliesIndx2 =
             Cntr_FamiliesIndx2;
            target.Cntr_FamiliesIndx4 =
             Cntr_FamiliesIndx4;
            target.Cntr_FamiliesIndx5 =
             Cntr_FamiliesIndx5;
            target.Cntr_FamiliesIndx7 =
             Cntr_FamiliesIndx7;
            target.Cntr_FamiliesIndx8 =
             Cntr_FamiliesIndx8;
            #endregion

            // Runs once, with i = 0; SetRebarStructures resolves all six objects in one call, and
            // its body does not read the number passed.
            for (int i = 0; i < 1; i++)
            {
               target.SetRebarStructures(i);
            }

            // Scalar settings are copied whole rather than per span, so spanNum has no effect on
            // them.
            target.SpanBars =
             SpanBars;
            target.CountTop =
             CountTop;
            target.CountBot =
             CountBot;
            target.LengthA =
             LengthA;
            target.LengthB =
             LengthB;
            target.DivideOverSupport =
             DivideOverSupport;
            target.BottomLengthA =
             BottomLengthA;
            target.BottomLengthB =
             BottomLengthB;
            target.SupportLength =
             SupportLength;
         }
         /// <summary>
         /// Applies the same reset whatever NoSpan is. The derived rebar, parameter and hook
         /// objects are dropped to null and are rebuilt when SetDefault() calls SetRebarStructures.
         /// </summary>
         public void Clear(int NoSpan)
         {
            Cntr_ComboIndx1 = 0;
            Cntr_ComboIndx2 = 0;
            Cntr_ComboIndx4 = 0;
            Cntr_ComboIndx5 = 0;
            Cntr_ComboIndx7 = 0;
            Cntr_ComboIndx8 = 0;
            Cntr_FamiliesIndx1 = "";
            Cntr_FamiliesIndx2 = "";
            Cntr_FamiliesIndx4 = "";
            Cntr_FamiliesIndx5 = "";
            Cntr_FamiliesIndx7 = "";
            Cntr_FamiliesIndx8 = "";

            RebarTop = null;
            RebarBot = null;
            HookTop = null;
            HookBot = null;
            ParamTop = null;
            ParamBot = null;

            SpanBars = 0;
            CountTop = 0;
            CountBot = 0;
            // -1 lies below LengthAMin (0). The next SetDefault therefore replaces LengthA and
            // LengthB with DopLength, and BottomLengthA and BottomLengthB with 0.
            LengthA = -1;
            LengthB = -1;
            DivideOverSupport = false;
            BottomLengthA = -1;
            BottomLengthB = -1;
            SupportLength = 0;
         }
         /// <summary>
         /// Задання даних в контроли (визначення параметрів контролів) за замовчуваннями
         /// </summary>
         public void SetDefault(Autodesk.REX.Framework.REXInterfaceType ItfType, Autodesk.REX.Framework.REXUnitsSystemType Units, string DefSteel)
         {
            // The plain SetDefault runs first, so the bar objects exist before the
            // interface-specific step can replace them.
            this.SetDefault();

            // Only the album and Revit interface types apply the default steel; any other
            // interface type keeps what SetDefault() resolved.
            if (ItfType == Autodesk.REX.Framework.REXInterfaceType.ITF_ALBUM ||
                ItfType == Autodesk.REX.Framework.REXInterfaceType.ITF_REVIT)
            {
               // Bottom bars pair family fields 2 and 4, and top bars pair 7 and 5, the same
               // pairing SetRebarStructures uses. The ref arguments let SetDefaultSteel replace
               // the bar and parameter objects.
               m_Data.SetDefaultSteel(ref RebarBot, Cntr_FamiliesIndx2, ref ParamBot, Cntr_FamiliesIndx4, DefSteel);
               m_Data.SetDefaultSteel(ref RebarTop, Cntr_FamiliesIndx7, ref ParamTop, Cntr_FamiliesIndx5, DefSteel);
            }
         }

         /// <summary>
         /// Задання даних в контроли (визначення параметрів контролів) за замовчуваннями
         /// </summary>
         public void SetDefault()
         {
            // DopLength is the beam height minus cover on both faces, floored at 0. For a height
            // of 0.5 and a cover of 0.03 it is 0.5 - 0.06 = 0.44, and a cover larger than half the
            // height gives 0.
            double DopLength = m_Data.GeomData.GeomHBeam - 2 * m_Data.FormsStrr.Cover;
            if (DopLength < 0) DopLength = 0;

            // Each check keeps a valid value and replaces only an out-of-range one: a SpanBars
            // outside 1 to the number of spans becomes 1, and a count below CountMin (2) becomes
            // 2.
            if ((SpanBars < 1) || (SpanBars > m_Data.GeomData.GeomNumberSpan)) SpanBars = 1;
            if (CountBot < CountMin) CountBot = 2;
            if (CountTop < CountMin) CountTop = 2;
            // Top lengths outside their Min to Max range fall back to DopLength, but bottom
            // lengths fall back to 0. With LengthA = -1 from Clear and a DopLength of 0.44,
            // LengthA becomes 0.44.
            if ((LengthA < LengthAMin) || (LengthA > LengthAMax)) LengthA = DopLength;
            if ((LengthB < LengthBMin) || (LengthB > LengthBMax)) LengthB = DopLength;
            if ((BottomLengthA < LengthAMin) || (BottomLengthA > BottomLengthAMax))
            { BottomLengthA = 0; }
            if ((BottomLengthB < LengthBMin) || (BottomLengthB > BottomLengthBMax))
            { BottomLengthB = 0; }
            // SupportLength is capped only from above, at the shortest span; a negative value is
            // kept.
            double smax = SupportLengthMax;
            if (SupportLength > smax)
            {
               SupportLength = smax;
            }

            // Rebuilds the bar, parameter and hook objects from the current selections, after the
            // scalar repairs.
            SetRebarStructures(m_Data.GeomData.GeomNumberSpan);
         }

         /// <summary>
         /// The rebar objects must be resolved before the parameter objects, because SetParameter
         /// takes them as input. SetParameter also receives the family and combo fields by ref, so
         /// it can rewrite those selections.
         /// </summary>
         private void SetRebarStructures(int i)
         {
            RebarBot = m_Data.SetRebar(Cntr_FamiliesIndx2, Cntr_ComboIndx2);
            RebarTop = m_Data.SetRebar(Cntr_FamiliesIndx7, Cntr_ComboIndx7);
            ParamBot = m_Data.SetParameter(RebarBot, ref Cntr_FamiliesIndx4, ref Cntr_ComboIndx4, ref Cntr_FamiliesIndx2);
            ParamTop = m_Data.SetParameter(RebarTop, ref Cntr_FamiliesIndx5, ref Cntr_ComboIndx5, ref Cntr_FamiliesIndx7);
            HookBot = m_Data.SetHook(Cntr_FamiliesIndx1, Cntr_ComboIndx1);
            HookTop = m_Data.SetHook(Cntr_FamiliesIndx8, Cntr_ComboIndx8);
         }
         /// <summary>
         /// Переказ даних користувача в файл
         /// </summary>
         public void Save(System.IO.BinaryWriter Data)
         {
            // Writes the six combo indices, then the six family names, then the scalar settings,
            // and a reader must follow this exact order and these types.
            // BinaryWriter.Write(string) throws on null, so family names must be non-null, which
            // Clear ensures by setting each one to a non-null value.
            Data.Write(Cntr_ComboIndx1);
            Data.Write(Cntr_ComboIndx2);
            Data.Write(Cntr_ComboIndx4);
            Data.Write(Cntr_ComboIndx5);
            Data.Write(Cntr_ComboIndx7);
            Data.Write(Cntr_ComboIndx8);
            Data.Write(Cntr_FamiliesIndx1);
            Data.Write(Cntr_FamiliesIndx2);
            Data.Write(Cntr_FamiliesIndx4);
            Data.Write(Cntr_FamiliesIndx5);
            Data.Write(Cntr_FamiliesIndx7);
            Data.Write(Cntr_FamiliesIndx8);

            Data.Write(SpanBars);
            Data.Write(CountTop);
            Data.Write(CountBot);
            Data.Write(LengthA);
            Data.Write(LengthB);
            Data.Write(DivideOverSupport);
            Data.Write(BottomLengthA);
            Data.Write(BottomLengthB);
            Data.Write(SupportLength);
         }

         #region public Properties

         public double CoverMax
         {
            get
            {
               return m_Data.FormsStrr.CoverMax;
            }
         }

         public double LengthAMax
         {
            get
            {
               // Recomputed from the geometry on each read. The cap is DopLength only when
               // GetGeomSuppSeperate reports the first support (index 0) as separate; otherwise it
               // is a fixed 100.
               double DopLength = m_Data.GeomData.GeomHBeam - 2 * m_Data.FormsStrr.Cover;
               if (DopLength < 0) DopLength = 0;
               if (m_Data.GetGeomSuppSeperate(0))
               {
                  return DopLength;
               }
               else
               {
                  return 100;
               }
            }
         }
         public double LengthBMax
         {
            get
            {
               double DopLength = m_Data.GeomData.GeomHBeam - 2 * m_Data.FormsStrr.Cover;
               if (DopLength < 0) DopLength = 0;
               // Follows the same rule as LengthAMax but tests the last support, index
               // GeomNumberSupp - 1, which is index 2 for three supports.
               if (m_Data.GetGeomSuppSeperate(m_Data.GeomData.GeomNumberSupp - 1))
               {
                  return DopLength;
               }
               else
               {
                  return 100;
               }
            }
         }
         public double BottomLengthAMax
         {
            get
            {
               // Unlike the top limits, the bottom limits are DopLength whatever the supports.
               double DopLength = m_Data.GeomData.GeomHBeam - 2 * m_Data.FormsStrr.Cover;
               if (DopLength < 0) DopLength = 0;

               return DopLength;
            }
         }
         public double BottomLengthBMax
         {
            get
            {
               double DopLength = m_Data.GeomData.GeomHBeam - 2 * m_Data.FormsStrr.Cover;
               if (DopLength < 0) DopLength = 0;

               return DopLength;
            }
         }

         public double CoverMin
         {
            get
            {
               return m_Data.FormsStrr.CoverMin;
            }
         }
         public double LengthAMin
         {
            get
            {
               return 0;
            }
         }
         public double LengthBMin
         {
            get
            {
               return 0;
            }
         }
         public int CountMin
         {
            get
            {
               return 2;
            }
         }
         public int numSpan
         {
            get
            {
               // Returns 0 instead of throwing when GeomData is null.
               if (m_Data.GeomData != null)
               {
                  return m_Data.GeomData.GeomNumberSpan;
               }
               return 0;
            }
         }
         #endregion
         #region public methods
         /// <summary>
         /// Розрахунок максимальної довжини нахлисту верхньої арматури плити
         /// </summary>
         public double SupportLengthMax
         {
            get
            {
               // Returns the shortest span length: the first span seeds s and each later, shorter
               // span replaces it, so spans of 4.0, 3.5 and 5.0 give 3.5. With zero spans the loop
               // does not run and 0 is returned. GeomData must not be null here, unlike in
               // numSpan.
               double s = 0;

               for (int i = 0; i < m_Data.GeomData.GeomNumberSpan; i++)
               {
                  double si = m_Data.GeomData.GeomSpan[i];

                  if (i == 0)
                  {
                     s = si;
                     continue;
                  }
                  if (si < s)
                  {
                     s = si;
                  }
               }

               return s;
            }
         }
         #endregion
         //
         // ==========================  Operation '==' ====================================
         //
         /// <summary>
         /// Перевірка на Data.UserCntrlBarMain == Data.UserCntrlBarMain
         /// </summary>
         public static bool operator ==(Data.UserCntrlBarMain cntr1, Data.UserCntrlBarMain cntr2)
         {
            // Combos and families 1, 2, 4, 5, 7 and 8 are all compared.
            if ((object)cntr1 != null && (object)cntr2 != null)
            {
               // The fields are checked in the same order as Save writes them, and the first
               // mismatch returns false.
               if (cntr1.Cntr_ComboIndx1 != cntr2.Cntr_ComboIndx1)
               {
                  return false;
               }
               if (cntr1.Cntr_ComboIndx2 != cntr2.Cntr_ComboIndx2)
               {
                  return false;
               }
               if (cntr1.Cntr_ComboIndx4 != cntr2.Cntr_ComboIndx4)
               {
                  return false;
               }
               if (cntr1.Cntr_ComboIndx5 != cntr2.Cntr_ComboIndx5)
               {
                  return false;
               }
               if (cntr1.Cntr_ComboIndx7 != cntr2.Cntr_ComboIndx7)
               {
                  return false;
               }
               if (cntr1.Cntr_ComboIndx8 != cntr2.Cntr_ComboIndx8)
               {
                  return false;
               }
               // Family names use string ==, so a match must be exact and case-sensitive.
               if (cntr1.Cntr_FamiliesIndx1 != cntr2.Cntr_FamiliesIndx1)
               {
                  return false;
               }
               if (cntr1.Cntr_FamiliesIndx2 != cntr2.Cntr_FamiliesIndx2)
               {
                  return false;
               }
               if (cntr1.Cntr_FamiliesIndx4 != cntr2.Cntr_FamiliesIndx4)
               {
                  return false;
               }
               if (cntr1.Cntr_FamiliesIndx5 != cntr2.Cntr_FamiliesIndx5)
               {
                  return false;
               }
               if (cntr1.Cntr_FamiliesIndx7 != cntr2.Cntr_FamiliesIndx7)
               {
                  return false;
               }
               if (cntr1.Cntr_FamiliesIndx8 != cntr2.Cntr_FamiliesIndx8)
               {
                  return false;
               }
               if (cntr1.CountBot != cntr2.CountBot)
               {
                  return false;
               }
               if (cntr1.CountTop != cntr2.CountTop)
               {
                  return false;
               }
               if (cntr1.SpanBars != cntr2.SpanBars)
               {
                  return false;
               }
               // Lengths use REXGeometry.EpsilonLength as the tolerance. The rebar, parameter and
               // hook objects are not compared, so two controls with equal selections count as
               // equal even if those objects differ.
               if (System.Math.Abs(cntr1.LengthA - cntr2.LengthA) > REXGeometry.EpsilonLength)
               {
                  return false;
               }
               if (System.Math.Abs(cntr1.LengthB - cntr2.LengthB) > REXGeometry.EpsilonLength)
               {
                  return false;
               }
               if (cntr1.DivideOverSupport != cntr2.DivideOverSupport)
               {
                  return false;
               }
               if (System.Math.Abs(cntr1.BottomLengthA - cntr2.BottomLengthA) > REXGeometry.EpsilonLength)
               {
                  return false;
               }
               if (System.Math.Abs(cntr1.BottomLengthB - cntr2.BottomLengthB) > REXGeometry.EpsilonLength)
               {
                  return false;
               }
               if (System.Math.Abs(cntr1.SupportLength - cntr2.SupportLength) > REXGeometry.EpsilonLength)
               {
                  return false;
               }
            }
            else if ((object)cntr1 != null && (object)cntr2 == null)
            {
               return false;
            }
            else if ((object)cntr2 != null && (object)cntr1 == null)
            {
               return false;
            }

            // Reached when all compared fields match or when both arguments are null.
            return true;
         }
         /// <summary>
         /// Перевірка на Data.UserCntrlBarMain != Data.UserCntrlBarMain
         /// </summary>
         public static bool operator !=(Data.UserCntrlBarMain cntr1, Data.UserCntrlBarMain cntr2)
         {
            // Defined as the negation of ==, so it shares the same tolerance and null rules.
            if (cntr1 == cntr2)
            {
               return false;
            }
            return true;
         }
         /// <summary>
         /// Перевірка на Data.UserCntrlBarMain == Data.UserCntrlBarMain
         /// </summary>
         public override bool Equals(object obj)
         {
            // Uses the base class's Equals, not the field comparison in ==.
            return base.Equals(obj);
         }
         /// <summary>
         /// Перевірка на Data.UserCntrlBarMain == Data.UserCntrlBarMain
         /// </summary>
         public override int GetHashCode()
         {
            // Uses the base class's hash, in step with Equals above.
            return base.GetHashCode();
         }
      }
   }
}
