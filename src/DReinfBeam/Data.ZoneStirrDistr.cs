/*
 * Holds the stirrup zone settings of a reinforced beam, span by span, along with the arrays for
 * added bars. UserCntrlZoneStirr reads its per-span arrays from a binary stream in a fixed field
 * order. It then gives per-span getters and setters whose meaning depends on each span's TypeZone:
 * Dtn and Ltn are the single zone of a SIMPLE span and the right-hand zone of the other types.
 * Limits on edited values come from the beam geometry and concrete cover in the shared m_Data, and
 * SetDataChangeSpan pulls a span's values back inside them. FREE spans store their layout as text
 * such as "3*100+5*200", which CodeAnyValues builds and the DecodeAnyValues overloads parse.
 */
using System;
using System.Collections.Generic;

namespace REX.DReinfBeam
{
    // Resharper disable InconsistentNaming
    internal partial class Data : REX.Common.REXData, REX.Common.Revit.Parameters.IREXRevitData
    {
        public partial class UserCntrlZoneStirr : UserCntrl
        {
         //========== Zone of stirrups
         public void Load(System.IO.BinaryReader Data)
         {
            // The stream must supply the fields in exactly this order, because reading one out of
            // place shifts every value after it. Lengths are multiplied by ImpToMetric as they are
            // read, while SpanStirr and the two flags are taken as stored.
            SpanStirr = Data.ReadInt32();
            DpL       = Data.ReadDouble() * ImpToMetric;
            SpL       = Data.ReadDouble() * ImpToMetric;
            DpR       = Data.ReadDouble() * ImpToMetric;
            SpR       = Data.ReadDouble() * ImpToMetric;
            CheckL    = Data.ReadBoolean();
            CheckR    = Data.ReadBoolean();
            //доп. данные:
            int len   = Data.ReadInt32(); 
            // This array has to be allocated before the loop: numSpan is its length, so the loop
            // below runs len times only because this array already exists at the new size.
            Cntr_ComboImageIndx1 = new int[len];
            TypeZone = new REX.Common.Reinforcement.RnfStirDistType[len];
            Dtn      = new double[len];
            Dt1      = new double[len];
            Dt2      = new double[len];
            Lt1      = new double[len];
            Lt2      = new double[len];
            Ltn      = new double[len];
            StL      = new double[len];
            StR      = new double[len];
            AnyDistr = new string[len];
            // Each span record is one int, one enum code, eight scaled doubles and, from
            // VersionLoad 11.0 on, the FREE layout text. Older data gets an empty string, so
            // AnyDistr holds no null after loading.
            for (int i = 0; i < numSpan; i++)
            {
               Cntr_ComboImageIndx1[i] = Data.ReadInt32();
               // The stored int is cast without checking. SetDataChangeSpan later turns any code
               // other than the four known types into SIMPLE.
               TypeZone[i]             = (REX.Common.Reinforcement.RnfStirDistType)Data.ReadInt32();
               Dtn[i]                  = Data.ReadDouble() * ImpToMetric;
               Dt1[i]                  = Data.ReadDouble() * ImpToMetric;
               Dt2[i]                  = Data.ReadDouble() * ImpToMetric;
               Lt1[i]                  = Data.ReadDouble() * ImpToMetric;
               Lt2[i]                  = Data.ReadDouble() * ImpToMetric;
               Ltn[i]                  = Data.ReadDouble() * ImpToMetric;
               StL[i]                  = Data.ReadDouble() * ImpToMetric;
               StR[i]                  = Data.ReadDouble() * ImpToMetric;
               if (VersionLoad >= 11.0) AnyDistr[i] = Data.ReadString();
               else AnyDistr[i] = "";
            }
         }

         //============= Получение и задание параметров
         //Участок Д1, по левый опоре
         public double GetD1(int noSpan)
         {
            // Span indices at or beyond numSpan read as 0.0 in this and the other getters, and the
            // matching setters ignore them.
            if (noSpan >= numSpan) return 0.0;
            // A SIMPLE span has one zone, kept in Dtn; the other types keep their left-hand zone
            // in Dt1.
            if (TypeZone[noSpan] == REX.Common.Reinforcement.RnfStirDistType.SIMPLE) return Dtn[noSpan];
            return Dt1[noSpan];
         }
         public void SetD1(int noSpan, double value)
         {
            if (noSpan >= numSpan) return;
            // Follows the same choice as GetD1, so a value written here reads back through GetD1
            // while the type stays the same.
            if (TypeZone[noSpan] == REX.Common.Reinforcement.RnfStirDistType.SIMPLE) Dtn[noSpan] = value;
            else Dt1[noSpan] = value;
         }
         //Участок Д2, по правый опоре
         public double GetD2(int noSpan)
         {
            if (noSpan >= numSpan) return 0.0;
            // SIMPLE has no right-hand zone, so D2 reads 0. For the other types Dtn is reused as
            // the right-hand value.
            if (TypeZone[noSpan] == REX.Common.Reinforcement.RnfStirDistType.SIMPLE) return 0.0;
            return Dtn[noSpan];
         }
         public void SetD2(int noSpan, double value)
         {
            if (noSpan >= numSpan) return;
            // For a SIMPLE span Dtn belongs to D1, so the write is skipped rather than overwriting
            // it.
            if (TypeZone[noSpan] != REX.Common.Reinforcement.RnfStirDistType.SIMPLE) Dtn[noSpan] = value;
         }
         //Участок Д3, в середине
         public double GetD3(int noSpan)
         {
            if (noSpan >= numSpan) return 0.0;
            // Only BOTH_DENSE has a middle zone, and its value lives in Dt2.
            if (TypeZone[noSpan] != REX.Common.Reinforcement.RnfStirDistType.BOTH_DENSE) return 0.0;
            return Dt2[noSpan];
         }
         public void SetD3(int noSpan, double value)
         {
            if (noSpan >= numSpan) return;
            if (TypeZone[noSpan] == REX.Common.Reinforcement.RnfStirDistType.BOTH_DENSE) Dt2[noSpan] = value;
         }
         //Участок L1, по левый опоре, общий даже если это приопорная зона (ее длина будет вычитаться при сохраннении данных)
         public double GetL1All(int noSpan) {
            if (noSpan >= numSpan) return 0.0;
            // The "All" getters return the stored lengths with StL and StR still included; GetL1,
            // GetL2 and GetL3 return the same zones with those subtracted.
            if (TypeZone[noSpan] == REX.Common.Reinforcement.RnfStirDistType.SIMPLE) return Ltn[noSpan];
            return Lt1[noSpan];
         }
         public void SetL1All(int noSpan, double value)
         {
            if (noSpan >= numSpan) return;
            // A SIMPLE span's L1 is Ltn, which SetDataChangeSpan recomputes from geometry, so only
            // the other types store a value through this setter.
            if (TypeZone[noSpan] != REX.Common.Reinforcement.RnfStirDistType.SIMPLE) Lt1[noSpan] = value;
         }
         //Участок L2, по правый опоре, общий даже если это приопорная зона (ее длина будет вычитаться при сохраннении данных)
         public double GetL2All(int noSpan) {
            if (noSpan >= numSpan) return 0.0;
            if (TypeZone[noSpan] == REX.Common.Reinforcement.RnfStirDistType.SIMPLE) return 0.0;
            // Same split as GetD2: Ltn is the whole zone of a SIMPLE span and the right-hand
            // length of the other types.
            return Ltn[noSpan];
         }
         public void SetL2All(int noSpan, double value)
         {
            if (noSpan >= numSpan) return;
         }
         //Участок L3, в середине, общий даже если это приопорная зона (ее длина будет вычитаться при сохраннении данных)
         public double GetL3All(int noSpan)
         {
            if (noSpan >= numSpan) return 0.0;
            if (TypeZone[noSpan] != REX.Common.Reinforcement.RnfStirDistType.BOTH_DENSE) return 0.0;
            return Lt2[noSpan];
         }
         public void SetL3All(int noSpan, double value)
         {
            if (noSpan >= numSpan) return;
            if (TypeZone[noSpan] == REX.Common.Reinforcement.RnfStirDistType.BOTH_DENSE) Lt2[noSpan] = value;
         }

         //Участок L1, по левый опоре
         public double GetL1(int noSpan)
         {
            if (noSpan >= numSpan) return 0.0;
            // A SIMPLE zone runs across the whole net length, so both end values come off: Ltn
            // 5000, StL 200 and StR 300 give 4500. The other types take only StL off Lt1.
            if (TypeZone[noSpan] == REX.Common.Reinforcement.RnfStirDistType.SIMPLE) return Ltn[noSpan] - StL[noSpan] - StR[noSpan];
            return Lt1[noSpan] - StL[noSpan];
         }
         //Участок L2, по правый опоре
         public double GetL2(int noSpan)
         {
            if (noSpan >= numSpan) return 0.0;
            if (TypeZone[noSpan] == REX.Common.Reinforcement.RnfStirDistType.SIMPLE) return 0.0;
            // BOTTOM_DENSE takes StR off Ltn. BOTH_DENSE returns Ltn unchanged because for that
            // type StR is taken off the middle zone in GetL3.
            if (TypeZone[noSpan] == REX.Common.Reinforcement.RnfStirDistType.BOTTOM_DENSE) return Ltn[noSpan] - StR[noSpan];
            return Ltn[noSpan];
         }
         //Участок L3, в середине
         public double GetL3(int noSpan)
         {
            if (noSpan >= numSpan) return 0.0;
            if (TypeZone[noSpan] != REX.Common.Reinforcement.RnfStirDistType.BOTH_DENSE) return 0.0;
            return Lt2[noSpan] - StR[noSpan];
         }
         public void SetAnyDistr(int noSpan, string value)
         {
            if (noSpan >= numSpan) return;
            // The text is stored without checking; DecodeAnyValues parses it where it is used.
            AnyDistr[noSpan] = value;
         }

         //Шаги М1, на левом пролете
         public double GetSL(int noSpan)
         {
            // StL is the amount GetL1 subtracts at the left end, so changing it changes the
            // reported left zone length.
            if (noSpan >= numSpan) return 0.0;
            return StL[noSpan];
         }
         public void SetSL(int noSpan, double value)
         {
            if (noSpan >= numSpan) return;
            StL[noSpan] = value;
         }
         //Шаги М2, на правом пролете
         public double GetSR(int noSpan)
         {
            // StR is the amount GetL1 (SIMPLE), GetL2 (BOTTOM_DENSE) or GetL3 (BOTH_DENSE)
            // subtracts at the right end.
            if (noSpan >= numSpan) return 0.0;
            return StR[noSpan];
         }
         public void SetSR(int noSpan, double value)
         {
            if (noSpan >= numSpan) return;
            StR[noSpan] = value;
         }

         public string GetAnyDistr (int noSpan)
         {
            // An out-of-range span gives an empty string, which every DecodeAnyValues overload
            // treats as having no layout and answers with false.
            if (noSpan >= numSpan) return "";
            return AnyDistr[noSpan];
         }

         public double DpLMax
         {
            get
            {
               double b = 0.0, lmax = 0.0, suppL = 0.0, suppR = 0.0;
               // OutDataValue computes four values, and only suppL is used here.
               OutDataValue(out b, out lmax, out suppL, out suppR);
               // The first support width less twice the cover, floored at 0. For example, suppL
               // 400 and Cover 30 give 340, while suppL 50 gives 0.
               double dmin = suppL - 2.0 * m_Data.Cover;
               if (dmin < 0.0) dmin = 0.0;
               return dmin;
            }
         }
         public double DpRMax
         {
            get
            {
               double b = 0.0, lmax = 0.0, suppL = 0.0, suppR = 0.0;
               OutDataValue(out b, out lmax, out suppL, out suppR);
               // Same rule for the last support: suppR 300 and Cover 30 give 240.
               double dmin = suppR - 2.0 * m_Data.Cover;
               if (dmin < 0.0) dmin = 0.0;
               return dmin;
            }
         }
         public double SpLMax
         {
            get
            {
               double b = 0.0, lmax = 0.0, suppL = 0.0, suppR = 0.0;
               OutDataValue(out b, out lmax, out suppL, out suppR);
               // The first support width, raised to at least the cover: suppL 0 with Cover 30
               // gives 30. The result is 0 only when the raised value is 0.
               double smax = suppL;
               if (smax < m_Data.Cover) smax = m_Data.Cover;
               if (smax != 0.0) return smax;
               return 0.0;
            }
         }
         public double SpRMax
         {
            get
            {
               double b = 0.0, lmax = 0.0, suppL = 0.0, suppR = 0.0;
               OutDataValue(out b, out lmax, out suppL, out suppR);
               // Same rule for the last support width.
               double smax = suppR;
               if (smax < m_Data.Cover) smax = m_Data.Cover;
               if (smax != 0.0) return smax;
               return 0.0;
            }
         }
         public double DpLMin
         {
            // Lower limits on DpL and DpR are fixed at zero.
            get { return 0.0; }
         }

         public double DpRMin
         {
            get { return 0.0; }
         }

         public double SpLMin
         {
            get
            {
               // The minimum is the cover unless SpLMax is 0, in which case it is 0 as well.
               if (SpLMax != 0.0) return m_Data.Cover;
               return 0.0;
            }
         }

         public double SpRMin
         {
            get
            {
               if (SpRMax != 0.0) return m_Data.Cover;
               return 0.0;
            }
         }

         // For gets outside UserCntrlZoneStirr 
         public double StLMax(int span)
         {
            // Each public limit method runs OutEdgeValue for the span and keeps one of its seven
            // results; the local names hide the methods of the same name inside the body. StLMax
            // is raised to at least the cover, so with Ln 100 and Cover 30 the computed 25 becomes
            // 30.
            double DnMax = 0, Lt1Max = 0, Lt2Max = 0, Dt1Max = 0, Dt2Max = 0, StLMax = 0, StRMax = 0;
            OutEdgeValue(span, out DnMax, out Lt1Max, out Lt2Max, out Dt1Max, out Dt2Max, out StLMax, out StRMax);
            if (StLMax < m_Data.Cover) StLMax = m_Data.Cover;
            return StLMax;
         }
         public double StRMax(int span)
         {
            double DnMax = 0, Lt1Max = 0, Lt2Max = 0, Dt1Max = 0, Dt2Max = 0, StLMax = 0, StRMax = 0;
            OutEdgeValue(span, out DnMax, out Lt1Max, out Lt2Max, out Dt1Max, out Dt2Max, out StLMax, out StRMax);
            if (StRMax < m_Data.Cover) StRMax = m_Data.Cover;
            return StRMax;
         }
         public double Dt1Max(int span)
         {
            double DnMax = 0, Lt1Max = 0, Lt2Max = 0, Dt1Max = 0, Dt2Max = 0, StLMax = 0, StRMax = 0;
            OutEdgeValue(span, out DnMax, out Lt1Max, out Lt2Max, out Dt1Max, out Dt2Max, out StLMax, out StRMax);
            // Dt1Max for a SIMPLE span with Ln 100 and Cover 30 comes out as 50 − 60 = −10 and is
            // raised to 60, which equals Dt1Min, so the allowed range shrinks to one value.
            if (Dt1Max < m_Data.Cover * 2.0) Dt1Max = m_Data.Cover * 2.0;
            return Dt1Max;
         }
         public double Dt2Max(int span)
         {
            double DnMax = 0, Lt1Max = 0, Lt2Max = 0, Dt1Max = 0, Dt2Max = 0, StLMax = 0, StRMax = 0;
            OutEdgeValue(span, out DnMax, out Lt1Max, out Lt2Max, out Dt1Max, out Dt2Max, out StLMax, out StRMax);
            if (Dt2Max < m_Data.Cover * 2.0) Dt2Max = m_Data.Cover * 2.0;
            return Dt2Max;
         }
         public double DtnMax(int span)
         {
            double DnMax = 0, Lt1Max = 0, Lt2Max = 0, Dt1Max = 0, Dt2Max = 0, StLMax = 0, StRMax = 0;
            OutEdgeValue(span, out DnMax, out Lt1Max, out Lt2Max, out Dt1Max, out Dt2Max, out StLMax, out StRMax);
            // DnMax, Lt1Max and Lt2Max are all raised to at least twice the cover, the same floor
            // their minimum methods return.
            if (DnMax < m_Data.Cover * 2.0) DnMax = m_Data.Cover * 2.0;
            return DnMax;
         }
         public double Lt1Max(int span)
         {
            double DnMax = 0, Lt1Max = 0, Lt2Max = 0, Dt1Max = 0, Dt2Max = 0, StLMax = 0, StRMax = 0;
            OutEdgeValue(span, out DnMax, out Lt1Max, out Lt2Max, out Dt1Max, out Dt2Max, out StLMax, out StRMax);
            if (Lt1Max < m_Data.Cover * 2.0) Lt1Max = m_Data.Cover * 2.0;
            return Lt1Max;
         }
         public double Lt2Max(int span)
         {
            double DnMax = 0, Lt1Max = 0, Lt2Max = 0, Dt1Max = 0, Dt2Max = 0, StLMax = 0, StRMax = 0;
            OutEdgeValue(span, out DnMax, out Lt1Max, out Lt2Max, out Dt1Max, out Dt2Max, out StLMax, out StRMax);
            if (Lt2Max < m_Data.Cover * 2.0) Lt2Max = m_Data.Cover * 2.0;
            return Lt2Max;
         }
         /// <summary>
         /// The span argument is not used by any of the minimum methods. The lower limits are 0 for
         /// StL and StR and twice the cover for the others, on every span.
         /// </summary>
         public double StLMin(int span)
         {
            return 0.0;
         }
         public double StRMin(int span)
         {
            return 0.0;
         }
         public double DtnMin(int span)
         {
            return 2.0 * m_Data.Cover;
         }
         public double Dt1Min(int span)
         {
            return 2.0 * m_Data.Cover;
         }
         public double Dt2Min(int span)
         {
            return 2.0 * m_Data.Cover;
         }
         public double Lt1Min(int span)
         {
            return 2.0 * m_Data.Cover;
         }
         public double Lt2Min(int span)
         {
            return 2.0 * m_Data.Cover;
         }
         
         /// <summary>
         /// For each FREE span, recomputes StR as what is left of the span after StL, the decoded
         /// layout length and the support halves. Spans of the other types are left unchanged.
         /// </summary>
         public void UpdateFreeDistr()
         {
               for (int i = 0; i < numSpan; i++)
               {
                  if (TypeZone[i] == REX.Common.Reinforcement.RnfStirDistType.FREE)
                  {
                     List<int> Number; List<double> Spacing; double zoneLen = 0.0;
                     // The layout is parsed through m_Data.FormsZone. An empty or unparsable
                     // layout leaves zoneLen at 0, so the whole remainder goes to StR.
                     m_Data.FormsZone.DecodeAnyValues(GetAnyDistr(i), out Number, out Spacing, out zoneLen);
                     double zonem2_new = 0.0;
                     if (m_Data.FormsStrr.TypeReinf == REX.Common.Reinforcement.RnfStirType.FOUR_LEG || m_Data.FormsStrr.TypeReinf == REX.Common.Reinforcement.RnfStirType.U_LETTER)
                     {
                        // Span length minus StL (read from m_Data.FormsZone), the layout length
                        // and half of each adjacent support. FOUR_LEG and U_LETTER also lose one
                        // stirrup diameter. Span 6000, StL 200, zoneLen 1300 and supports 400 and
                        // 300 give 4150, or 4140 with diameter 10. GeomSupp is read at i+1, so it
                        // needs numSpan+1 entries.
                        zonem2_new = m_Data.GeomData.GeomSpan[i] - m_Data.FormsZone.StL[i] - zoneLen - (0.5 * m_Data.GeomData.GeomSupp[i]) - (0.5 * m_Data.GeomData.GeomSupp[i + 1]) - m_Data.FormsStrr.RebarStr.Diameter;
                     }
                     else
                     {
                        zonem2_new = m_Data.GeomData.GeomSpan[i] - m_Data.FormsZone.StL[i] - zoneLen - (0.5 * m_Data.GeomData.GeomSupp[i]) - (0.5 * m_Data.GeomData.GeomSupp[i + 1]);
                     }
                     bool isAdd = m_Data.FormsStrr.CheckBox;
                     bool isAddDist = m_Data.FormsStrr.AddStirDistrDiffrent;
                     // When added stirrups are on and AddStirDistrDiffrent is false, half the sum
                     // of the added and main diameters also comes off: diameters 12 and 10 take
                     // off 11 more.
                     if (isAdd && !isAddDist)
                     {
                        zonem2_new -= 0.5 * (m_Data.FormsStrr.RebarAddStr.Diameter + m_Data.FormsStrr.RebarStr.Diameter);
                     }
                     StR[i] = zonem2_new;
                  }
               }
         }

         /// <summary>
         /// Two controls compare equal when the flags match and each scalar and per-span number
         /// differs by at most EpsilonLength, with the AnyDistr texts matching exactly. Two nulls
         /// are equal, and one null against a non-null is not.
         /// </summary>
         public static bool operator == (UserCntrlZoneStirr cntr1, UserCntrlZoneStirr cntr2)
         {
            if ((object)cntr1 != null && (object)cntr2 != null)
            {
               if (cntr1.CheckL != cntr2.CheckL) return false;
               if (cntr1.CheckR != cntr2.CheckR) return false;
               if (Math.Abs(cntr1.SpanStirr - cntr2.SpanStirr) > REX.Common.Geometry.REXGeometry.EpsilonLength) return false;
               if (Math.Abs(cntr1.DpL - cntr2.DpL) > REX.Common.Geometry.REXGeometry.EpsilonLength) return false;
               if (Math.Abs(cntr1.DpR - cntr2.DpR) > REX.Common.Geometry.REXGeometry.EpsilonLength) return false;
               if (Math.Abs(cntr1.SpL - cntr2.SpL) > REX.Common.Geometry.REXGeometry.EpsilonLength) return false;
               if (Math.Abs(cntr1.SpR - cntr2.SpR) > REX.Common.Geometry.REXGeometry.EpsilonLength) return false;

               // Per-span values are compared only when both Dtn arrays have the same length; when
               // they differ, the per-span data does not affect the result.
               if (cntr1.Dtn.Length == cntr2.Dtn.Length)
               {
                  int len = cntr1.Dtn.Length;
                  for (int i = 0; i < len; i++)
                  {
                     if (Math.Abs(cntr1.Cntr_ComboImageIndx1[i] - cntr2.Cntr_ComboImageIndx1[i]) > REX.Common.Geometry.REXGeometry.EpsilonLength) return false;
                     if (Math.Abs(cntr1.Dtn[i] - cntr2.Dtn[i]) > REX.Common.Geometry.REXGeometry.EpsilonLength) return false;
                     if (Math.Abs(cntr1.Dt1[i] - cntr2.Dt1[i]) > REX.Common.Geometry.REXGeometry.EpsilonLength) return false;
                     if (Math.Abs(cntr1.Dt2[i] - cntr2.Dt2[i]) > REX.Common.Geometry.REXGeometry.EpsilonLength) return false;
                     if (Math.Abs(cntr1.Lt1[i] - cntr2.Lt1[i]) > REX.Common.Geometry.REXGeometry.EpsilonLength) return false;
                     if (Math.Abs(cntr1.Lt2[i] - cntr2.Lt2[i]) > REX.Common.Geometry.REXGeometry.EpsilonLength) return false;
                     if (Math.Abs(cntr1.StL[i] - cntr2.StL[i]) > REX.Common.Geometry.REXGeometry.EpsilonLength) return false;
                     if (Math.Abs(cntr1.StR[i] - cntr2.StR[i]) > REX.Common.Geometry.REXGeometry.EpsilonLength) return false;
                     if (cntr1.AnyDistr[i] != cntr2.AnyDistr[i]) return false;
                  }
               }
            }
            if ((object)cntr1 != null && (object)cntr2 == null)                return false;
            if ((object)cntr2 != null && (object)cntr1 == null)                return false;
            return true;
         }
         public static bool operator != (UserCntrlZoneStirr cntr1, UserCntrlZoneStirr cntr2)
         {
            // This is the exact negation of ==, so it follows the same tolerance and null rules.
            if (cntr1 == cntr2)                                return false;
            return true;
         }
         public override bool Equals (object obj)  
         {  
            return base.Equals (obj);  
         }  
         public override int GetHashCode ()  
         {  
            return base.GetHashCode ();  
         }

         //get number span
         public int numSpan
         {
            get
            {
               // This array's length is the span count for every per-span array, so all of them
               // must be sized alike. A null array counts as zero spans, which makes every guarded
               // getter return its default.
               if (Cntr_ComboImageIndx1 != null)                 // Check valid array
                  return Cntr_ComboImageIndx1.Length;  
               else
                  return 0;
            }
         }

         // Get Current Ln
         public double GetCurrentLn (int span)
         {
            // Starts from GetGeomSpanSupp and removes the dense zones the type has: BOTH_DENSE
            // removes Lt1 and Lt2, BOTTOM_DENSE removes only Lt1, and other types keep the full
            // length. Ln 6000, Lt1 1000 and Lt2 800 give 4200 for BOTH_DENSE. There is no range
            // check here, so span must be a valid index.
            double Ln = m_Data.GetGeomSpanSupp(span);
            if (TypeZone[span] == REX.Common.Reinforcement.RnfStirDistType.BOTH_DENSE)
            {
               Ln -= Lt1[span];
               Ln -= Lt2[span];
            }
            else if (TypeZone[span] == REX.Common.Reinforcement.RnfStirDistType.BOTTOM_DENSE)
            {
               Ln -= Lt1[span];
            }
            return Ln;
         }

         // Proccessing data after change span
         public void SetDataChangeSpan (int span)
         {
            // define minimal and maximal values
            double Ln = m_Data.GetGeomSpanSupp(span);
            // dm is the default for reset values: the longest span divided by 20, cut to 0.45 of
            // this span's length when it exceeds half of it. lmax 6000 and Ln 500 give 300 > 250,
            // so dm becomes 225.
            double b = 0, lmax = 0, suppL = 0, suppR = 0;
            m_Data.FormsZone.OutDataValue(out b, out lmax, out suppL, out suppR);
            double dm = lmax / 20.0;
            if (dm > Ln/2.0) dm = Ln / 2.0 * 0.9;
            // StL, StR values control
            if (StL[span] < StLMin(span))    StL[span] = StLMin(span);
            // StL and StR are clamped, not reset. The minimum is 0 and the maximum is at least the
            // cover, so the two checks never conflict.
            if (StL[span] > StLMax(span))    StL[span] = StLMax(span);
            if (StR[span] < StRMin(span))    StR[span] = StRMin(span);
            if (StR[span] > StRMax(span))    StR[span] = StRMax(span);
            // Dt1, Dt2 values control
            if ((Dt1[span] < Dt1Min(span)) || (Dt1[span] > Dt1Max(span)))   Dt1[span] = dm / 2.0;
            // Out-of-range values in this group are replaced by defaults rather than clamped: Dtn
            // becomes dm, and Dt1 and Dt2 become dm/2.
            if ((Dtn[span] < DtnMin(span)) || (Dtn[span] > DtnMax(span)))   Dtn[span] = dm;
            if ((Dt2[span] < Dt2Min(span)) || (Dt2[span] > Dt2Max(span)))   Dt2[span] = dm / 2.0;
            // Lt1, Lt2 values control
            if ((Lt1[span] < Lt1Min(span)) || (Lt1[span]>Lt1Max(span)))     Lt1[span] = (Ln - StL[span]) / 4.0;
            // Lt1 and Lt2 default to a quarter of what remains after the matching end value: Ln
            // 4000 and StL 200 give 950. They must be settled before Ltn, because GetCurrentLn
            // subtracts them.
            if ((Lt2[span] < Lt2Min(span)) || (Lt2[span]>Lt2Max(span)))     Lt2[span] = (Ln - StR[span]) / 4.0;
            // Ltn is always recomputed here. An unknown type code reaches GetCurrentLn as neither
            // dense type and gets the full length, the same value SIMPLE gets after the reset
            // below.
            Ltn[span] = GetCurrentLn(span); 
            // Type Zone control
            if (TypeZone[span] != REX.Common.Reinforcement.RnfStirDistType.BOTH_DENSE && TypeZone[span]!= REX.Common.Reinforcement.RnfStirDistType.BOTTOM_DENSE && TypeZone[span] != REX.Common.Reinforcement.RnfStirDistType.SIMPLE && TypeZone[span] != REX.Common.Reinforcement.RnfStirDistType.FREE)
                TypeZone[span] = REX.Common.Reinforcement.RnfStirDistType.SIMPLE;
            // Any distr control
            if (TypeZone[span] == REX.Common.Reinforcement.RnfStirDistType.FREE)
            {
               // Shortens a FREE layout until it fits in Ltn by removing one stirrup at a time
               // from the last group, then moving to the previous group once a count reaches 0.
               // Each pass re-encodes and re-decodes the text to get the new length. "3*100+5*200"
               // (1300) with Ltn 1000 becomes "3*100+3*200" (900).
               List<int> Number; List<double> Spacing; double zoneLen = 0.0;
               string s= AnyDistr[span];
               DecodeAnyValues(s, out Number, out Spacing, out zoneLen);
               int i = Number.Count - 1;
               // An empty or unparsable pattern gives zoneLen 0, so the loop does not run.
               while (zoneLen>Ltn[span])
               {
                  if (Number[i] > 0)
                     Number[i]--;
                  // An emptied group stays in the text as "0*spacing"; only the index moves to the
                  // group before it.
                  if (Number[i] == 0)
                  {
                     i--;
                     if (i < 0) 
                     {
                        // Once the first group is emptied as well, the all-zero layout is kept and
                        // the loop ends.
                        s = CodeAnyValues(Number, Spacing);
                        break;
                     }
                  }
                  s = CodeAnyValues(Number, Spacing);
                  DecodeAnyValues(s, out Number, out Spacing, out zoneLen);
               }
               AnyDistr[span] = s;
            }
         }

         // User Controls minimal and maximal values
         private void OutDataValue(out double b, out double lmax, out double suppL, out double suppR)
         {
            // All outputs start at 0, so a beam with no spans or no supports yields zeros. b
            // becomes the smaller of beam width and height, lmax the longest span, and suppL and
            // suppR the first and last support widths.
            b = 0.0; lmax = 0.0; suppL = 0.0; suppR = 0.0;
            double bB  = m_Data.GeomData.GeomBBeam;
            double hB = m_Data.GeomData.GeomHBeam;
            if (bB <= hB) b = bB;
            if (bB >= hB) b = hB;
            if (m_Data.GeomData.GeomNumberSpan > 0)
            {
               lmax = m_Data.GetGeomSpan(0);
               for (int i = 1; i < m_Data.GeomData.GeomNumberSpan; i++)
               {
                  if (lmax < m_Data.GetGeomSpan(i)) lmax = m_Data.GetGeomSpan(i);
               }
            }

            if (m_Data.GeomData.GeomNumberSupp > 0)
            {
               suppL = m_Data.GetGeomSupp(0);
               suppR = m_Data.GetGeomSupp(m_Data.GeomData.GeomNumberSupp - 1);
            }
         }
         // For gets outside UserCntrlZoneStirr 
         private void OutEdgeValue(int span, out double DnMax, out double Lt1Max, out double Lt2Max, out double Dt1Max, out double Dt2Max, out double StLMax, out double StRMax)
         {
            // Limits for one span come from its net length Ln. SIMPLE and BOTH_DENSE split the
            // span evenly, with each end zone up to half of Ln; BOTTOM_DENSE and FREE let the left
            // zone reach 0.8 of Ln. For Ln 5000 and Cover 30, DnMax and Dt1Max are 4940 and 2440
            // for SIMPLE, and both 3940 otherwise.
            double Ln = m_Data.GetGeomSpanSupp(span);
            REX.Common.Reinforcement.RnfStirDistType type = TypeZone[span];
            if ((type == REX.Common.Reinforcement.RnfStirDistType.SIMPLE) || (type == REX.Common.Reinforcement.RnfStirDistType.BOTH_DENSE))
            {
               DnMax = Ln - 2.0 * m_Data.Cover;  
               Lt1Max = Ln * 0.5;
               Lt2Max = Ln * 0.5;
               Dt1Max = Ln * 0.5 - 2.0 * m_Data.Cover;
               Dt2Max = Ln * 0.5 - 2.0 * m_Data.Cover;
               StLMax = Ln / 4.0;
               StRMax = Ln / 4.0;
            }
            else
            {
               DnMax = Ln * 0.8 - 2.0 * m_Data.Cover;      
               Lt1Max = Ln * 0.8;
               Lt2Max = Ln * 0.5;
               Dt1Max = Ln * 0.8 - 2.0 * m_Data.Cover;
               Dt2Max = Ln * 0.5 - 2.0 * m_Data.Cover;
               StLMax = Ln / 4.0;
               StRMax = Ln / 4.0;
            }
         }
         
         // get separator
         public string GetAnySeparator
         {
            // These return the same characters that CodeAnyValues and the DecodeAnyValues
            // overloads write and search for as literals.
            get { return "+"; }
         }
         
         public string GetAnyMultiplier
         {
            get { return "*"; }
         }

         // convert any values
         public string CodeAnyValues(List<int> Number, List<double> Spacing)
         {
            // Joins "count*spacing" groups with "+": counts [3, 5] and spacings [100, 200] give
            // "3*100+5*200". Empty lists or lists of unequal length give an empty string. Spacings
            // are formatted in the current culture, so a fractional value may contain a comma,
            // which the decoders accept through FormatCorrectSep.
            string s = "";
            if (Number.Count > 0 && Spacing.Count == Number.Count)
            {
               for (int i = 0; i < Number.Count; i++)
               {
                  string str = "";
                  str = Number[i].ToString();
                  str += "*";
                  str += Spacing[i].ToString();
                  if (i != Number.Count - 1)
                     str += "+";
                  s += str;
               }
            }
            return s;
         }
         // convert any values
         public bool DecodeAnyValues(string AnyDistr, out List<int> Number, out List<double> Spacing)
         {
            // Parses "count*spacing+count*spacing" into two parallel lists. Each segment before a
            // "+" is split at its first "*". Empty segments and segments without "*" are skipped,
            // but a "*" at the start of a segment returns false. A count or spacing that does not
            // parse is stored as 0. On false the lists keep whatever was parsed before the
            // failure.
            Number = new List<int>();
            Spacing = new List<double>();
            if (string.IsNullOrEmpty(AnyDistr))
               return false;
            string s = AnyDistr.Trim();
            if (s.Length == 0)
               return false;
            int l = 0;
            while (s.Contains("+"))
            {
               int k = s.IndexOf("+");
               if (k > 0)
               {
                  string s_i = s.Substring(0, k);
                  if (s_i.Contains("*"))
                  {
                     l = s_i.IndexOf("*");
                     if (l > 0)
                     {
                        string s_num = s_i.Substring(0, l);
                        int num = 0;
                        if (int.TryParse(s_num, out num))
                           Number.Add(num);
                        else
                           Number.Add(0);
                     }
                     else
                        return false;
                     if (l < s.Length)
                     {
                        // The spacing text is switched to the current decimal separator before
                        // double.TryParse, which reads the current culture, so "2,5" and "2.5"
                        // both give 2.5.
                        string s_space = FormatCorrectSep(s_i.Substring(l+1));
                        double spac = 0;
                        if (double.TryParse(s_space, out spac))
                           Spacing.Add(spac);
                        else
                           Spacing.Add(0);
                     }
                     else
                        return false;
                  }
               }
               s = s.Substring(k + 1);
            }
            // The text after the last "+" must hold a "*" with a count before it, or the result is
            // false.
            if (!s.Contains("*"))
               return false;
            l = s.IndexOf("*");
            if (l > 0)
            {
               string s_num = s.Substring(0, l);
               int num = 0;
               if (int.TryParse(s_num, out num))
                  Number.Add(num);
               else
                  Number.Add(0);
            }
            else
               return false;
            if (l < s.Length)
            {
               string s_space = FormatCorrectSep(s.Substring(l + 1));
               double spac = 0;
               if (double.TryParse(s_space, out spac))
                  Spacing.Add(spac);
               else
                  Spacing.Add(0);
            }
            else
               return false;
            return true;
         }
         // convert any values
         public bool DecodeAnyValues(string AnyDistr, out List<int> Number, out List<double> Spacing, out double ZoneLen)
         {
            // Same grammar as the overload above, and it also sums count × spacing into ZoneLen:
            // "3*100+5*200" gives 1300. A spacing that fails to parse adds nothing, though its
            // count is still recorded.
            Number = new List<int>();
            Spacing = new List<double>();
            ZoneLen = 0;
            if (string.IsNullOrEmpty(AnyDistr))
               return false;
            string s = AnyDistr.Trim();
            if (s.Length == 0)
               return false;
            int l = 0;
            while (s.Contains("+"))
            {
               int k = s.IndexOf("+");
               if (k > 0)
               {
                  string s_i = s.Substring(0, k);
                  if (s_i.Contains("*"))
                  {
                     l = s_i.IndexOf("*");
                     if (l > 0)
                     {
                        string s_num = s_i.Substring(0, l);
                        int num = 0;
                        if (int.TryParse(s_num, out num))
                           Number.Add(num);
                        else
                           Number.Add(0);
                     }
                     else
                        return false;
                     if (l < s.Length)
                     {
                        string s_space = FormatCorrectSep(s_i.Substring(l+1));
                        double spac = 0;
                        if (double.TryParse(s_space, out spac))
                        {
                           Spacing.Add(spac);
                           ZoneLen += spac * Number[Number.Count - 1];
                        }                           
                        else
                           Spacing.Add(0);
                     }
                     else
                        return false;
                  }
               }
               s = s.Substring(k + 1);
            }
            if (!s.Contains("*"))
               return false;
            l = s.IndexOf("*");
            if (l > 0)
            {
               string s_num = s.Substring(0, l);
               int num = 0;
               if (int.TryParse(s_num, out num))
                  Number.Add(num);
               else
                  Number.Add(0);
            }
            else
               return false;
            if (l < s.Length)
            {
               string s_space = FormatCorrectSep(s.Substring(l + 1));
               double spac = 0;
               if (double.TryParse(s_space, out spac))
               {
                  Spacing.Add(spac);
                  ZoneLen += spac * Number[Number.Count - 1];
               }
               else
                  Spacing.Add(0);
            }
            else
               return false;
            return true;
         }
         // convert any values
         public bool DecodeAnyValues(string AnyDistr, out List<int> Number, out List<string> Spacing)
         {
            // Same grammar, but spacings are kept as separator-adjusted text and are not checked
            // as numbers. A middle segment that ends right after its "*" returns false here.
            Number = new List<int>();
            Spacing = new List<string>();
            if (string.IsNullOrEmpty(AnyDistr))
               return false;
            string s = AnyDistr.Trim();
            if (s.Length == 0)
               return false;
            string s_space;
            int l = 0;
            while (s.Contains("+"))
            {
               int k = s.IndexOf("+");
               if (k > 0)
               {
                  string s_i = s.Substring(0, k);
                  if (s_i.Contains("*"))
                  {
                     l = s_i.IndexOf("*");
                     if (l > 0)
                     {
                        string s_num = s_i.Substring(0, l);
                        int num = 0;
                        if (int.TryParse(s_num, out num))
                           Number.Add(num);
                        else
                           Number.Add(0);
                     }
                     else
                        return false;
                     if (l < s_i.Length - 1)
                     {
                        s_space = FormatCorrectSep(s_i.Substring(l + 1));
                        Spacing.Add(s_space);
                     }
                     else
                        return false;
                  }
               }
               s = s.Substring(k + 1);
            }
            if (!s.Contains("*"))
               return false;
            l = s.IndexOf("*");
            if (l > 0)
            {
               string s_num = s.Substring(0, l);
               int num = 0;
               if (int.TryParse(s_num, out num))
                  Number.Add(num);
               else
                  Number.Add(0);
            }
            else
               return false;
            if (l < s.Length)
            {
               s_space = FormatCorrectSep(s.Substring(l + 1));
               Spacing.Add(s_space);
            }
            else
               return false;
            return true;
         }
         private string GetDecimalSeparator
         {
            get
            {
               // 2.5 formatted in the current culture is "2", the separator and "5", so the second
               // character is the decimal separator.
               return ((double)2.5).ToString().Substring(1, 1);
            }
         }
         private string FormatCorrectSep (string s)
         {
            // Every "," or "." becomes the current separator: under a comma culture "12.5" becomes
            // "12,5".
            string ss = s;
            if (GetDecimalSeparator == ".")
               return ss.Replace(",", ".");
            else
               return ss.Replace(".", ",");
         }
        }
        //---------------------------------------------------------------------------------

        public partial class UserCntrlBarAdd : UserCntrl
        {
         //========== Add bars 
         public int                           SpanBars;                   // № пролета для добавленных стержней 

         public int[]                         Cntr_ComboIndx1;
         public int[]                         Cntr_ComboIndx2;
         public int[]                         Cntr_ComboIndx4; 
         public int[]                         Cntr_ComboIndx5; 
         public int[]                         Cntr_ComboIndx7; 
         public int[]                         Cntr_ComboIndx8; 
         public int[]                         Cntr_ComboIndx9; 
         public int[]                         Cntr_ComboIndx11; 
         public int[]                         Cntr_ComboIndx12; 
         public string[]                      Cntr_FamiliesIndx1;
         public string[]                      Cntr_FamiliesIndx2;
         public string[]                      Cntr_FamiliesIndx4;
         public string[]                      Cntr_FamiliesIndx5;
         public string[]                      Cntr_FamiliesIndx7;
         public string[]                      Cntr_FamiliesIndx8;
         public string[]                      Cntr_FamiliesIndx9;
         public string[]                      Cntr_FamiliesIndx11;
         public string[]                      Cntr_FamiliesIndx12;
         // Данные по стержням
         public REX.Common.Structural.Concrete.REXBar[] Rebar1;
         public REX.Common.Structural.Concrete.REXBar[] Rebar2;
         public REX.Common.Structural.Concrete.REXBar[] Rebar3;

         // Данные по загибам
         public REX.Common.Structural.Concrete.REXHook[] Hook1;
         public REX.Common.Structural.Concrete.REXHook[] Hook2;
         public REX.Common.Structural.Concrete.REXHook[] Hook3;

         // Параметры арматурных стержней
         public REX.Common.Structural.Concrete.REXBarParam[] ParamBar1;
         public REX.Common.Structural.Concrete.REXBarParam[] ParamBar2;
         public REX.Common.Structural.Concrete.REXBarParam[] ParamBar3;

         // Данные для расчетов
         public int[]                        Count1;                         // количество стержней
         /// <summary>
         /// Count, CheckBox, LenL and LenR come in sets numbered 1 to 3, the same numbering as the
         /// Rebar, Hook and ParamBar arrays.
         /// </summary>
         public int[]                        Count2;                       // количество стержней
         public int[]                        Count3;                       // количество стержней

         public bool[]                       CheckBox1;                     // наличие загибов
         public bool[]                       CheckBox2;                     // наличие загибов
         public bool[]                       CheckBox3;                     // наличие загибов

         public double[]                     LenL1;                          // длина загиба левого стержня
         public double[]                     LenR1;                          // длина загиба правого стержня
         public double[]                     LenL2;                          // длина загиба левого стержня
         public double[]                     LenR2;                          // длина загиба правого стержня
         public double[]                     LenL3;                          // длина загиба левого стержня
         public double[]                     LenR3;                          // длина загиба правого стержня

         /// <summary>
         /// Set only in the constructor.
         /// </summary>
         private Data                        m_Data;

         /// <summary>
         /// Clear(1) runs before m_Data is assigned, so m_Data is still null during that call;
         /// swapping these two lines changes what Clear can see.
         /// </summary>
         public UserCntrlBarAdd(Data Data)
         {
            Clear(1);
            m_Data = Data;
         }
      }
        //---------------------------------------------------------------------------------
   }

}
