/*
 * Stores per-span stirrup zone settings as parallel arrays, one slot per span index, alongside the
 * scalar values DpL, SpL, DpR, SpR, CheckL and CheckR. Clear allocates every array at a given span
 * count with default values. AddSpan and RemoveLastSpan grow or shrink all the arrays together by
 * one span and keep the existing entries, while CopyTo copies up to the smallest shared span count
 * into another instance's arrays. SetDefault clamps the scalar values against range properties and
 * then calls SetDataChangeSpan for each span, and Save writes the scalars, followed by a count and
 * the per-span records. Every loop indexes all the arrays with a single bound, so they must stay
 * the same length.
 */
using System.Collections.Generic;
using System.IO;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Reinforcement;
using REX.Common.Revit.Parameters;

namespace REX.DReinfBeam
{
   internal partial class Data : REXData, REX.Common.Revit.Parameters.IREXRevitData
   {
      /// <summary>
      /// Контейнер з даним для роботи з контролами
      /// </summary>
      public partial class UserCntrlZoneStirr : UserCntrl
      {
         public const string ANY_MULTIPLIER = "*";
         public const string ANY_SEPARATOR = "+";

         public int[] Cntr_ComboImageIndx1;

         public int SpanStirr;
         public RnfStirDistType[] TypeZone;
         public double[] Dtn;
         public double[] Dt1;
         public double[] Dt2;
         public double[] Lt1;
         public double[] Lt2;
         public double[] Ltn;
         public double[] StL;
         public double[] StR;
         public string[] AnyDistr;
         public double DpL;
         public double SpL;
         public double DpR;
         public double SpR;
         public bool CheckL;
         public bool CheckR;

         private Data m_Data;

         #region Constructors
         /// <summary>
         /// Базовий конструктор 
         /// </summary>
         public UserCntrlZoneStirr(Data Data)
         {
            // The arrays start sized for one span before m_Data is set; Clear reads nothing from
            // m_Data.
            Clear(1);

            m_Data = Data;
         }
         /// <summary>
         /// Конструктор-копіювальник 
         /// </summary>
         public UserCntrlZoneStirr(UserCntrlZoneStirr source)
         {
            // The arrays are first sized to the source's span count, then the owner reference is
            // shared, and finally CopyTo fills the new arrays element by element. The copy
            // therefore does not share array instances with the source.
            Clear(source.numSpan);

            m_Data = source.m_Data;
            source.CopyTo(this);
         }
         #endregion
         public void CopyTo(Data.UserCntrlZoneStirr target)
         {
            // Uses the target's own span count as the limit.
            CopyTo(target, target.numSpan);
         }
         public void CopyTo(Data.UserCntrlZoneStirr target, int spanNum)
         {
            // Copies only spans that exist in both instances and lie below spanNum. With spanNum
            // 5, target.numSpan 3 and numSpan 4, spans 0 to 2 are copied, and any further target
            // slots keep their values.
            int temp = System.Math.Min(spanNum, System.Math.Min(target.numSpan, numSpan));

            for (int i = 0; i < temp; i++)
            {
               target.Cntr_ComboImageIndx1[i] =
                Cntr_ComboImageIndx1[i];
               target.TypeZone[i] =
                TypeZone[i];
               target.Dtn[i] =
                Dtn[i];
               target.Dt1[i] =
                Dt1[i];
               target.Dt2[i] =
                Dt2[i];
               target.Lt1[i] =
                Lt1[i];
               target.Lt2[i] =
                Lt2[i];
               target.StL[i] =
                StL[i];
               target.StR[i] =
                StR[i];
               target.Ltn[i] =
                Ltn[i];
               target.AnyDistr[i] =
                AnyDistr[i];
            }
            // The scalar values are copied regardless of spanNum.
            target.SpanStirr =
             SpanStirr;
            target.DpL =
             DpL;
            target.SpL =
             SpL;
            target.DpR =
             DpR;
            target.SpR =
             SpR;
            target.CheckL =
             CheckL;
            target.CheckR =
             CheckR;
         }
         /// <summary>
         /// Replaces every array with a new one of NoSpan entries, so references taken to the old
         /// arrays stop tracking this object. A negative NoSpan makes array creation throw.
         /// </summary>
         public void Clear(int NoSpan)
         {
            Cntr_ComboImageIndx1 = new int[NoSpan];
            TypeZone = new RnfStirDistType[NoSpan];
            Dtn = new double[NoSpan];
            Dt1 = new double[NoSpan];
            Dt2 = new double[NoSpan];
            Lt1 = new double[NoSpan];
            Lt2 = new double[NoSpan];
            StL = new double[NoSpan];
            StR = new double[NoSpan];
            Ltn = new double[NoSpan];
            AnyDistr = new string[NoSpan];
            for (int i = 0; i < NoSpan; i++)
            {
               Cntr_ComboImageIndx1[i] = 0;
               // Each span starts as a SIMPLE zone with zero distances and lengths.
               TypeZone[i] = RnfStirDistType.SIMPLE;
               Dtn[i] = 0;
               Dt1[i] = 0;
               Dt2[i] = 0;
               Lt1[i] = 0;
               Lt2[i] = 0;
               StL[i] = 0;
               StR[i] = 0;
               Ltn[i] = 0;
               AnyDistr[i] = "";
            }

            SpanStirr = 1;
            // DpL and DpR start at -1, while SpL and SpR start at 0; SetDefault later checks all
            // four against their range properties.
            DpL = -1;
            SpL = 0;
            DpR = -1;
            SpR = 0;
            CheckL = false;
            CheckR = false;
         }

         public void AddSpan()
         {
            // Builds arrays one longer than numSpan, copies the existing entries to the front and
            // gives the new last slot the same defaults as Clear. Array.CopyTo throws if an
            // existing array is longer than the new one. With numSpan 2, slots 0 and 1 keep their
            // values and slot 2 is reset.
            int NoSpan = numSpan + 1;

            int[] Cntr_ComboImageIndx1_new = new int[NoSpan];
            RnfStirDistType[] TypeZone_new = new RnfStirDistType[NoSpan];
            double[] Dtn_new = new double[NoSpan];
            double[] Dt1_new = new double[NoSpan];
            double[] Dt2_new = new double[NoSpan];
            double[] Lt1_new = new double[NoSpan];
            double[] Lt2_new = new double[NoSpan];
            double[] StL_new = new double[NoSpan];
            double[] StR_new = new double[NoSpan];
            double[] Ltn_new = new double[NoSpan];
            string[] AnyDistr_new = new string[NoSpan];

            Cntr_ComboImageIndx1.CopyTo(Cntr_ComboImageIndx1_new, 0);
            TypeZone.CopyTo(TypeZone_new, 0);
            Dtn.CopyTo(Dtn_new, 0);
            Dt1.CopyTo(Dt1_new, 0);
            Dt2.CopyTo(Dt2_new, 0);
            Lt1.CopyTo(Lt1_new, 0);
            Lt2.CopyTo(Lt2_new, 0);
            StL.CopyTo(StL_new, 0);
            StR.CopyTo(StR_new, 0);
            Ltn.CopyTo(Ltn_new, 0);
            AnyDistr.CopyTo(AnyDistr_new, 0);

            Cntr_ComboImageIndx1_new[NoSpan - 1] = 0;
            TypeZone_new[NoSpan - 1] = RnfStirDistType.SIMPLE;
            Dtn_new[NoSpan - 1] = 0;
            Dt1_new[NoSpan - 1] = 0;
            Dt2_new[NoSpan - 1] = 0;
            Lt1_new[NoSpan - 1] = 0;
            Lt2_new[NoSpan - 1] = 0;
            StL_new[NoSpan - 1] = 0;
            StR_new[NoSpan - 1] = 0;
            Ltn_new[NoSpan - 1] = 0;
            AnyDistr_new[NoSpan - 1] = "";

            Cntr_ComboImageIndx1 = Cntr_ComboImageIndx1_new;
            TypeZone = TypeZone_new;
            Dtn = Dtn_new;
            Dt1 = Dt1_new;
            Dt2 = Dt2_new;
            Lt1 = Lt1_new;
            Lt2 = Lt2_new;
            StL = StL_new;
            StR = StR_new;
            Ltn = Ltn_new;
            AnyDistr = AnyDistr_new;

            // Called after the new arrays are in place, so SetDataChangeSpan sees the added slot
            // at index NoSpan - 1.
            SetDataChangeSpan(NoSpan - 1);
         }
         public bool RemoveLastSpan()
         {
            // At least one span always remains: with one span nothing changes and false is
            // returned. Otherwise only the first numSpan - 1 entries are kept, and unlike AddSpan,
            // SetDataChangeSpan is not called.
            if (numSpan > 1)
            {
               int NoSpan = numSpan - 1;

               int[] Cntr_ComboImageIndx1_new = new int[NoSpan];
               RnfStirDistType[] TypeZone_new = new RnfStirDistType[NoSpan];
               double[] Dtn_new = new double[NoSpan];
               double[] Dt1_new = new double[NoSpan];
               double[] Dt2_new = new double[NoSpan];
               double[] Lt1_new = new double[NoSpan];
               double[] Lt2_new = new double[NoSpan];
               double[] StL_new = new double[NoSpan];
               double[] StR_new = new double[NoSpan];
               double[] Ltn_new = new double[NoSpan];
               string[] AnyDistr_new = new string[NoSpan];

               for (int i = 0; i < NoSpan; i++)
               {
                  Cntr_ComboImageIndx1_new[i] = Cntr_ComboImageIndx1[i];
                  TypeZone_new[i] = TypeZone[i];
                  Dtn_new[i] = Dtn[i];
                  Dt1_new[i] = Dt1[i];
                  Dt2_new[i] = Dt2[i];
                  Lt1_new[i] = Lt1[i];
                  Lt2_new[i] = Lt2[i];
                  StL_new[i] = StL[i];
                  StR_new[i] = StR[i];
                  Ltn_new[i] = Ltn[i];
                  AnyDistr_new[i] = AnyDistr[i];
               }

               Cntr_ComboImageIndx1 = Cntr_ComboImageIndx1_new;
               TypeZone = TypeZone_new;
               Dtn = Dtn_new;
               Dt1 = Dt1_new;
               Dt2 = Dt2_new;
               Lt1 = Lt1_new;
               Lt2 = Lt2_new;
               StL = StL_new;
               StR = StR_new;
               Ltn = Ltn_new;
               AnyDistr = AnyDistr_new;
               return true;
            }
            return false;
         }
         /// <summary>
         /// Задання даних в контроли (визначення параметрів контролів) за замовчуваннями
         /// </summary>
         public void SetDefault()
         {
            double Lmax, La, Lb, Ln;
            // When DpL or DpR is out of range, it becomes a third of Ln or of Lmax respectively,
            // so an Ln of 6.0 gives a DpL of 2.0.
            OutDataValue(out La, out Lb, out Ln, out Lmax);
            int NoSpan = numSpan;
            // NoSpan, the number of spans passed to SetDataChangeSpan, falls back to 1 when
            // numSpan is below 1 or above the geometry's span count; SpanStirr is clamped the same
            // way.
            if (NoSpan < 1 || NoSpan > m_Data.GeomData.GeomNumberSpan) NoSpan = 1;
            if (SpanStirr < 1 || SpanStirr > m_Data.GeomData.GeomNumberSpan) SpanStirr = 1;

            // The minimum check runs before the maximum, so if SpLMin exceeded SpLMax the result
            // would be SpLMax; SpR follows the same order.
            if (SpL < SpLMin) SpL = SpLMin;
            if (SpL > SpLMax) SpL = SpLMax;

            if (SpR < SpRMin) SpR = SpRMin;
            if (SpR > SpRMax) SpR = SpRMax;

            if ((DpL < DpLMin) || (DpL > DpLMax)) DpL = Ln / 3;
            if ((DpR < DpRMin) || (DpR > DpRMax)) DpR = Lmax / 3;

            for (int i = 0; i < NoSpan; i++)
            {
               SetDataChangeSpan(i);

            }
         }
         /// <summary>
         /// Переказ даних користувача в файл
         /// </summary>
         public void Save(BinaryWriter Data)
         {
            // Scalars come first, then numSpan as an Int32 and that many per-span records of
            // eleven values, with TypeZone stored as its int value. The arrays must hold at least
            // numSpan entries, and each AnyDistr entry must be non-null for
            // BinaryWriter.Write(string).
            Data.Write(SpanStirr);
            Data.Write(DpL);
            Data.Write(SpL);
            Data.Write(DpR);
            Data.Write(SpR);
            Data.Write(CheckL);
            Data.Write(CheckR);
            Data.Write(numSpan);
            for (int i = 0; i < numSpan; i++)
            {
               Data.Write(Cntr_ComboImageIndx1[i]);
               Data.Write((int)TypeZone[i]);
               Data.Write(Dtn[i]);
               Data.Write(Dt1[i]);
               Data.Write(Dt2[i]);
               Data.Write(Lt1[i]);
               Data.Write(Lt2[i]);
               Data.Write(Ltn[i]);
               Data.Write(StL[i]);
               Data.Write(StR[i]);
               Data.Write(AnyDistr[i]);
            }
         }
      }
   }
}
