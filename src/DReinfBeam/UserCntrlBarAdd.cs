/*
 * Holds per-span settings for additional beam bars and answers queries about them by support or by
 * span. Every array is indexed by span. The "1" arrays hold a span's start bar, "2" its middle bar
 * and "3" its end bar, so support 0 reads the "1" arrays at index 0 and support k reads the "3"
 * arrays at k - 1. Load fills the settings from a stream. SetDataChangeSpan pulls stored lengths
 * back inside the ranges given by the LenXMin and LenXMax methods. SetBarType and SetRexObjects
 * find a bar's span and side through GetBarIdxInSpan and write a bar over an interior support into
 * both adjoining spans.
 */
using System;
using System.IO;
using REX.Common.Structural.Concrete;
using REX.Common.Geometry;

namespace REX.DReinfBeam
{
    internal partial class Data
    {
        public partial class UserCntrlBarAdd : UserCntrl
        {
            /// <summary>
            /// Fields are read in a fixed order that any stream must follow: SpanBars, the span
            /// count, then per span nine combo indices, nine family strings, three counts, three
            /// flags and six lengths. The bar, hook and parameter arrays are only sized here, so
            /// their entries stay null until SetRexObjects fills them.
            /// </summary>
            public void Load(BinaryReader Data)
            {
                SpanBars = Data.ReadInt32();
                // This count sizes every per-span array and so becomes numSpan; a count of 0
                // leaves all arrays empty.
                int lenght = Data.ReadInt32();
                Cntr_ComboIndx1 = new int[lenght];
                Cntr_ComboIndx11 = new int[lenght];
                Cntr_ComboIndx12 = new int[lenght];
                Cntr_ComboIndx2 = new int[lenght];
                Cntr_ComboIndx4 = new int[lenght];
                Cntr_ComboIndx5 = new int[lenght];
                Cntr_ComboIndx7 = new int[lenght];
                Cntr_ComboIndx8 = new int[lenght];
                Cntr_ComboIndx9 = new int[lenght];
                Cntr_FamiliesIndx1 = new string[lenght];
                Cntr_FamiliesIndx11 = new string[lenght];
                Cntr_FamiliesIndx12 = new string[lenght];
                Cntr_FamiliesIndx2 = new string[lenght];
                Cntr_FamiliesIndx4 = new string[lenght];
                Cntr_FamiliesIndx5 = new string[lenght];
                Cntr_FamiliesIndx7 = new string[lenght];
                Cntr_FamiliesIndx8 = new string[lenght];
                Cntr_FamiliesIndx9 = new string[lenght];
                Rebar1 = new REXBar[lenght];
                Rebar2 = new REXBar[lenght];
                Rebar3 = new REXBar[lenght];
                Hook1 = new REXHook[lenght];
                Hook2 = new REXHook[lenght];
                Hook3 = new REXHook[lenght];
                ParamBar1 = new REXBarParam[lenght];
                ParamBar2 = new REXBarParam[lenght];
                ParamBar3 = new REXBarParam[lenght];
                Count1 = new int[lenght];
                Count2 = new int[lenght];
                Count3 = new int[lenght];
                CheckBox1 = new bool[lenght];
                CheckBox2 = new bool[lenght];
                CheckBox3 = new bool[lenght];
                LenL1 = new double[lenght];
                LenL2 = new double[lenght];
                LenL3 = new double[lenght];
                LenR1 = new double[lenght];
                LenR2 = new double[lenght];
                LenR3 = new double[lenght];
                // The stream is interleaved by span: all values of one span are read before the
                // next span starts, not grouped by field.
                for (Int32 i = 0; i < lenght; i++)
                {
                    Cntr_ComboIndx1[i] = Data.ReadInt32();
                    Cntr_ComboIndx11[i] = Data.ReadInt32();
                    Cntr_ComboIndx12[i] = Data.ReadInt32();
                    Cntr_ComboIndx2[i] = Data.ReadInt32();
                    Cntr_ComboIndx4[i] = Data.ReadInt32();
                    Cntr_ComboIndx5[i] = Data.ReadInt32();
                    Cntr_ComboIndx7[i] = Data.ReadInt32();
                    Cntr_ComboIndx8[i] = Data.ReadInt32();
                    Cntr_ComboIndx9[i] = Data.ReadInt32();
                    Cntr_FamiliesIndx1[i] = Data.ReadString();
                    Cntr_FamiliesIndx11[i] = Data.ReadString();
                    Cntr_FamiliesIndx12[i] = Data.ReadString();
                    Cntr_FamiliesIndx2[i] = Data.ReadString();
                    Cntr_FamiliesIndx4[i] = Data.ReadString();
                    Cntr_FamiliesIndx5[i] = Data.ReadString();
                    Cntr_FamiliesIndx7[i] = Data.ReadString();
                    Cntr_FamiliesIndx8[i] = Data.ReadString();
                    Cntr_FamiliesIndx9[i] = Data.ReadString();
                    Count1[i] = Data.ReadInt32();
                    Count2[i] = Data.ReadInt32();
                    Count3[i] = Data.ReadInt32();
                    CheckBox1[i] = Data.ReadBoolean();
                    CheckBox2[i] = Data.ReadBoolean();
                    CheckBox3[i] = Data.ReadBoolean();
                    // Each length is multiplied by ImpToMetric as it is read, so a stored 2.0 is
                    // held as 2.0 × ImpToMetric.
                    LenL1[i] = Data.ReadDouble() * ImpToMetric;
                    LenL2[i] = Data.ReadDouble() * ImpToMetric;
                    LenL3[i] = Data.ReadDouble() * ImpToMetric;
                    LenR1[i] = Data.ReadDouble() * ImpToMetric;
                    LenR2[i] = Data.ReadDouble() * ImpToMetric;
                    LenR3[i] = Data.ReadDouble() * ImpToMetric;
                }
            }

            /// <summary>
            /// Two nulls compare equal and a single null compares unequal. Combo indices and
            /// families 4, 5 and 9 are not compared. Lengths match within
            /// REXGeometry.EpsilonLength. When the array lengths differ, the result is false.
            /// </summary>
            public static bool operator ==(UserCntrlBarAdd cntr1, UserCntrlBarAdd cntr2)
            {
                // When both are non-null and every field matches, control falls through the null
                // checks below to return true.
                if (((object)cntr1 != null) && ((object)cntr2 != null))
                {
                    // Only the Cntr_ComboIndx1 lengths are compared; Load gives every per-span
                    // array that same length.
                    if (cntr1.Cntr_ComboIndx1.Length == cntr2.Cntr_ComboIndx1.Length)
                    {
                        for (Int32 i = 0; i < cntr1.Cntr_ComboIndx1.Length; i++)
                        {
                            // REXBar, hook and parameter objects are not compared, so controls
                            // that differ only in those still test equal.
                            if (cntr1.Cntr_ComboIndx1[i] != cntr2.Cntr_ComboIndx1[i]) return false;
                            if (cntr1.Cntr_ComboIndx11[i] != cntr2.Cntr_ComboIndx11[i]) return false;
                            if (cntr1.Cntr_ComboIndx12[i] != cntr2.Cntr_ComboIndx12[i]) return false;
                            if (cntr1.Cntr_ComboIndx2[i] != cntr2.Cntr_ComboIndx2[i]) return false;
                            if (cntr1.Cntr_ComboIndx7[i] != cntr2.Cntr_ComboIndx7[i]) return false;
                            if (cntr1.Cntr_ComboIndx8[i] != cntr2.Cntr_ComboIndx8[i]) return false;
                            if (cntr1.Cntr_FamiliesIndx1[i] != cntr2.Cntr_FamiliesIndx1[i]) return false;
                            if (cntr1.Cntr_FamiliesIndx11[i] != cntr2.Cntr_FamiliesIndx11[i]) return false;
                            if (cntr1.Cntr_FamiliesIndx12[i] != cntr2.Cntr_FamiliesIndx12[i]) return false;
                            if (cntr1.Cntr_FamiliesIndx2[i] != cntr2.Cntr_FamiliesIndx2[i]) return false;
                            if (cntr1.Cntr_FamiliesIndx7[i] != cntr2.Cntr_FamiliesIndx7[i]) return false;
                            if (cntr1.Cntr_FamiliesIndx8[i] != cntr2.Cntr_FamiliesIndx8[i]) return false;
                            if (cntr1.Count1[i] != cntr2.Count1[i]) return false;
                            if (cntr1.Count2[i] != cntr2.Count2[i]) return false;
                            if (cntr1.Count3[i] != cntr2.Count3[i]) return false;
                            if (cntr1.CheckBox1[i] != cntr2.CheckBox1[i]) return false;
                            if (cntr1.CheckBox2[i] != cntr2.CheckBox2[i]) return false;
                            if (cntr1.CheckBox3[i] != cntr2.CheckBox3[i]) return false;
                            // A gap exactly equal to EpsilonLength still passes, since only a
                            // strictly larger difference returns false.
                            if (Math.Abs(cntr1.LenL1[i] - cntr2.LenL1[i]) > REXGeometry.EpsilonLength) return false;
                            if (Math.Abs(cntr1.LenL2[i] - cntr2.LenL2[i]) > REXGeometry.EpsilonLength) return false;
                            if (Math.Abs(cntr1.LenL3[i] - cntr2.LenL3[i]) > REXGeometry.EpsilonLength) return false;
                            if (Math.Abs(cntr1.LenR1[i] - cntr2.LenR1[i]) > REXGeometry.EpsilonLength) return false;
                            if (Math.Abs(cntr1.LenR2[i] - cntr2.LenR2[i]) > REXGeometry.EpsilonLength) return false;
                            if (Math.Abs(cntr1.LenR3[i] - cntr2.LenR3[i]) > REXGeometry.EpsilonLength) return false;
                        }
                    }
                    else
                        return false;
                }

                if (((object)cntr1 != null) && ((object)cntr2 == null)) return false;
                if (((object)cntr2 != null) && ((object)cntr1 == null)) return false;

                return true;
            }

            public static bool operator !=(UserCntrlBarAdd cntr1, UserCntrlBarAdd cntr2)
            {
                // Defined as the negation of ==, so it has the same null handling and the same
                // ignored fields.
                if (cntr1 == cntr2) return false;

                return true;
            }

            /// <summary>
            /// Defers to the base class and does not call the == operator above.
            /// </summary>
            public override bool Equals(object obj)
            {
                return base.Equals(obj);
            }

            /// <summary>
            /// Defers to the base class like Equals; it is not built from the fields that ==
            /// compares.
            /// </summary>
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// Support 0 gives Rebar1[0], the start bar of span 0; any later support k gives
            /// Rebar3[k - 1], the end bar of the span before it, so support 2 reads Rebar3[1].
            /// Returns null when numberSupp - 1 exceeds numSpan.
            /// </summary>
            public REXBar GetRebarEdge(Int32 numberSupp)
            {
                if (numberSupp - 1 <= numSpan)
                {
                    if (numberSupp == 0)
                        return Rebar1[numberSupp];
                    else
                        return Rebar3[numberSupp - 1];
                }
                else
                    return null;
            }

            /// <summary>
            /// Reads Rebar2 by span index; returns null when numberSpan exceeds numSpan.
            /// </summary>
            public REXBar GetRebarCenter(Int32 numberSpan)
            {
                if (numberSpan <= numSpan)
                    return Rebar2[numberSpan];
                else
                    return null;
            }

            /// <summary>
            /// Uses the same support-to-array mapping as GetRebarEdge, over Hook1 and Hook3.
            /// </summary>
            public REXHook GetHookEdge(Int32 numberSupp)
            {
                if (numberSupp - 1 <= numSpan)
                {
                    if (numberSupp == 0)
                        return Hook1[numberSupp];
                    else
                        return Hook3[numberSupp - 1];
                }
                else
                    return null;
            }

            public REXHook GetHookCenter(Int32 numberSpan)
            {
                if (numberSpan <= numSpan)
                    return Hook2[numberSpan];
                else
                    return null;
            }

            /// <summary>
            /// Uses the same mapping over ParamBar1 and ParamBar3; out of range it returns a new
            /// REXBarParam instead of null.
            /// </summary>
            public REXBarParam GetSteelEdge(Int32 numberSupp)
            {
                if (numberSupp - 1 <= numSpan)
                {
                    if (numberSupp == 0)
                        return ParamBar1[numberSupp];
                    else
                        return ParamBar3[numberSupp - 1];
                }
                else
                    return new REXBarParam();
            }

            public REXBarParam GetSteelCenter(Int32 numberSpan)
            {
                if (numberSpan <= numSpan)
                    return ParamBar2[numberSpan];
                else
                    return new REXBarParam();
            }

            /// <summary>
            /// Adds the support width to the stored length: the whole width at support 0 and at the
            /// last support (GeomNumberSupp - 1), half of it at interior supports. The last-support
            /// test runs first, so that support reads LenL3[k - 1]. Example: interior support 1 of
            /// width 0.4 with LenL3[0] = 1.2 gives 1.2 + 0.2 = 1.4.
            /// </summary>
            public double GetLenghtLeftEdge(Int32 numberSupp)
            {
                if (numberSupp - 1 <= numSpan)
                {
                    if (numberSupp == (m_Data.GeomData.GeomNumberSupp - 1))
                        return (LenL3[numberSupp - 1] + m_Data.GetGeomSupp(numberSupp));
                    else if (numberSupp == 0)
                        return (LenL1[numberSupp] + m_Data.GetGeomSupp(numberSupp));
                    else
                        return (LenL3[numberSupp - 1] + m_Data.GetGeomSupp(numberSupp) / 2);
                }
                else
                    return 0;
            }

            /// <summary>
            /// Adds half the support width to LenR3[k - 1] at interior supports and at the last
            /// support. At support 0 it returns LenL1[0] plus the whole width, the same value as
            /// GetLenghtLeftEdge(0). Example: LenR3[1] = 0.9 at a 0.3 support gives 1.05.
            /// </summary>
            public double GetLenghtRightEdge(Int32 numberSupp)
            {
                if (numberSupp - 1 <= numSpan)
                {
                    if (numberSupp == (m_Data.GeomData.GeomNumberSupp - 1))
                        return (LenR3[numberSupp - 1] + m_Data.GetGeomSupp(numberSupp) / 2);
                    else if (numberSupp == 0)
                        return (LenL1[numberSupp] + m_Data.GetGeomSupp(numberSupp));
                    else
                        return (LenR3[numberSupp - 1] + m_Data.GetGeomSupp(numberSupp) / 2);
                }
                else
                    return 0;
            }

            /// <summary>
            /// The result is non-zero only at the last support, where it returns LenR3 of the final
            /// span; LenR3Max bounds that value by the beam height.
            /// </summary>
            public double GetLenghtBEdge(Int32 numberSupp)
            {
                if (numberSupp - 1 <= numSpan)
                {
                    if (numberSupp == (m_Data.GeomData.GeomNumberSupp - 1))
                        return LenR3[numberSupp - 1];
                    else
                        return 0;
                }
                else
                    return 0;
            }

            /// <summary>
            /// The result is non-zero only at support 0, where it returns LenR1[0]; LenR1Max bounds
            /// that value by the beam height at span 0.
            /// </summary>
            public double GetLenghtAEdge(Int32 numberSupp)
            {
                if (numberSupp - 1 <= numSpan)
                {
                    if (numberSupp == 0)
                        return LenR1[numberSupp];
                    else
                        return 0;
                }
                else
                    return 0;
            }

            /// <summary>
            /// Returns the stored length of the span without adding any support width.
            /// </summary>
            public double GetLenghtLeftCenter(Int32 numberSpan)
            {
                if (numberSpan <= numSpan)
                    return LenL2[numberSpan];
                else
                    return 0;
            }

            public double GetLenghtRightCenter(Int32 numberSpan)
            {
                if (numberSpan <= numSpan)
                    return LenR2[numberSpan];
                else
                    return 0;
            }

            /// <summary>
            /// Divides the stored edge count by CountTop - 1 using integer division. When CountTop
            /// is 1 or less the divisor is not positive, and 0 is returned instead of dividing.
            /// Example: Count3[0] = 7 with CountTop = 4 gives 7 / 3 = 2 for support 1.
            /// </summary>
            public Int32 GetCountEdge(Int32 numberSupp)
            {
                if (numberSupp - 1 <= numSpan)
                {
                    int countBar = m_Data.FormsMain.CountTop - 1;
                    if (countBar > 0)
                    {
                        if (numberSupp == 0)
                            return Count1[numberSupp] / countBar;
                        else
                            return Count3[numberSupp - 1] / countBar;
                    }
                    else
                        return 0;
                }
                else
                    return 0;
            }

            /// <summary>
            /// Works like GetCountEdge but reads Count2 and divides by CountBot - 1; for example,
            /// Count2 = 6 with CountBot = 3 gives 3.
            /// </summary>
            public Int32 GetCountCenetr(Int32 numberSpan)
            {
                if (numberSpan <= numSpan)
                {
                    int countBar = m_Data.FormsMain.CountBot - 1;
                    if (countBar > 0)
                        return Count2[numberSpan] / countBar;
                    else
                        return 0;
                }
                else
                    return 0;
            }

            /// <summary>
            /// Reads CheckBox1 for support 0 and CheckBox3[k - 1] for later supports; returns false
            /// when out of range.
            /// </summary>
            public bool CheckEdge(Int32 numberSupp)
            {
                if (numberSupp - 1 <= numSpan)
                {
                    if (numberSupp == 0)
                        return CheckBox1[numberSupp];
                    else
                        return CheckBox3[numberSupp - 1];
                }
                else
                    return false;
            }

            public bool CheckCenter(Int32 numberSpan)
            {
                if (numberSpan <= numSpan)
                    return CheckBox2[numberSpan];
                else
                    return false;
            }

            /// <summary>
            /// Gives the upper bound for LenL1 in SetDataChangeSpan. len sums the spans and
            /// supports to the left of this span, less the cover. len1 sums this span and
            /// everything to its right, less the cover. Span 0 has nothing on its left, so len1 is
            /// returned there. Example with spans 5 and 6, supports 0.3 and cover 0.05: span 1
            /// gives 5 + 0.3 - 0.05 = 5.25, and span 0 gives 5 + 0.3 + 6 + 0.3 - 0.05 = 11.55.
            /// </summary>
            public double LenL1Max(int span, double CoverStirr)
            {
                double len = 0;
                for (int i = span - 1; i >= 0; i--)
                {
                    len += m_Data.GetGeomSpanSupp(i);
                    len += m_Data.GetGeomSupp(i);
                    if (i == 0)
                        len -= CoverStirr;
                }
                double len1 = 0;
                // This loop runs to numSpan, the length of this control's arrays, whereas LenR2Max
                // uses GeomNumberSpan.
                for (int i = span; i < numSpan; i++)
                {
                    len1 += m_Data.GetGeomSpanSupp(i);
                    len1 += m_Data.GetGeomSupp(i + 1);
                    if (i == (numSpan - 1))
                        len1 -= CoverStirr;
                }

                if (len == 0)
                    len = len1;
                
                // Both sums are floored at twice the cover, the value LenL1Min returns, so the
                // maximum is never below the minimum.
                if (len < (CoverStirr * 2))
                    len = (CoverStirr * 2);

                if (len1 < (CoverStirr * 2))
                    len1 = (CoverStirr * 2);

                if (span == 0)
                    return len1;

                return len;
            }

            /// <summary>
            /// Counts half of the current span, the full spans before it and supports 0 through
            /// span, less the cover at the beam start. Example with spans 5 and 6, supports 0.3 and
            /// cover 0.05: span 1 gives 3 + 0.3 + 5 + 0.3 - 0.05 = 8.55.
            /// </summary>
            public double LenL2Max(int span, double CoverStirr)
            {
                double len = 0;
                for (int i = span; i >= 0; i--)
                {
                    if (i == span)
                        len += 0.5 * m_Data.GetGeomSpanSupp(i);
                    else
                        len += m_Data.GetGeomSpanSupp(i);
                    len += m_Data.GetGeomSupp(i);
                    if (i == 0)
                        len -= CoverStirr;
                }

                if (len < (CoverStirr * 2))
                    len = (CoverStirr * 2);

                return len;
            }

            /// <summary>
            /// Works like LenL2Max but counts the current span in full, since both branches of the
            /// if add the whole span. Example: span 1 gives 6 + 0.3 + 5 + 0.3 - 0.05 = 11.55.
            /// </summary>
            public double LenL3Max(int span, double CoverStirr)
            {
                double len = 0;
                for (int i = span; i >= 0; i--)
                {
                    if (i == span)
                        len += m_Data.GetGeomSpanSupp(i);
                    else
                        len += m_Data.GetGeomSpanSupp(i);
                    len += m_Data.GetGeomSupp(i);
                    if (i == 0)
                        len -= CoverStirr;
                }

                if (len < (CoverStirr * 2))
                    len = (CoverStirr * 2);

                return len;
            }

            /// <summary>
            /// At span 0 the bound is the beam height less two covers and the stirrup diameter,
            /// clamped at 0, when the first support is separate, and 100 otherwise. At other spans
            /// the bound is the span length, floored at twice the cover. A null rebarStirr counts
            /// as diameter 0. Example: height 0.6, cover 0.04 and stirrup 0.01 give 0.6 - 0.08 -
            /// 0.01 = 0.51.
            /// </summary>
            public double LenR1Max(int span, double CoverStirr, REXBar rebarStirr)
            {
                double dStirr = 0;
                if (rebarStirr != null)
                    dStirr = rebarStirr.Diameter;
                
                double len = m_Data.GetGeomSpanSupp(span);
                double len1 = m_Data.GeomData.GeomHBeam - 2 * CoverStirr - dStirr;

                if (len < (CoverStirr * 2))
                    len = (CoverStirr * 2);

                if (len1 < 0)
                    len1 = 0;

                if (span == 0)
                {
                    if (m_Data.GetGeomSuppSeperate(span) == true)
                        return len1;
                    else
                        return 100;
                }

                return len;
            }

            /// <summary>
            /// Mirrors LenL2Max to the right: half of the current span, the later spans and
            /// supports span + 1 through the last, less the cover at the beam end. Example with
            /// spans 5 and 6, supports 0.3 and cover 0.05: span 0 gives 2.5 + 0.3 + 6 + 0.3 - 0.05
            /// = 9.05.
            /// </summary>
            public double LenR2Max(int span, double CoverStirr)
            {
                double len = 0;
                for (int i = span; i < m_Data.GeomData.GeomNumberSpan; i++)
                {
                    if (i == span)
                        len += 0.5 * m_Data.GetGeomSpanSupp(i);
                    else
                        len += m_Data.GetGeomSpanSupp(i);
                    len += m_Data.GetGeomSupp(i + 1);
                    if (i == (m_Data.GeomData.GeomNumberSpan - 1))
                        len -= CoverStirr;
                }

                if (len < (CoverStirr * 2))
                    len = (CoverStirr * 2);

                return len;
            }

            /// <summary>
            /// Mirrors LenR1Max at the beam end. For the last span the bound is the height-based
            /// value when the end support is separate, and 100 otherwise. For other spans it is the
            /// next span's length, floored at twice the cover.
            /// </summary>
            public double LenR3Max(int span, double CoverStirr, REXBar rebarStirr)
            {
                double dStirr = 0;
                if (rebarStirr != null)
                    dStirr = rebarStirr.Diameter;

                double len = m_Data.GeomData.GeomHBeam - 2 * CoverStirr - dStirr;
                double len1 = m_Data.GetGeomSpanSupp(span + 1);

                if (len1 < (CoverStirr * 2))
                    len1 = (CoverStirr * 2);

                if (len < 0)
                    len = 0;

                if(span == (m_Data.GeomData.GeomNumberSpan - 1))
                {
                    if (m_Data.GetGeomSuppSeperate(span + 1) == true)
                        return len;
                    else
                        return 100;
                }

                return len1;
            }

            /// <summary>
            /// Every lower bound is twice the cover, except LenR1Min at span 0 and LenR3Min at the
            /// last span, which return 0.
            /// </summary>
            public double LenL1Min(int span, double CoverStirr)
            {
                return (2 * CoverStirr);
            }

            public double LenL2Min(int span, double CoverStirr)
            {
                return (2 * CoverStirr);
            }

            public double LenL3Min(int span, double CoverStirr)
            {
                return (2 * CoverStirr);
            }

            /// <summary>
            /// The span-0 minimum of 0 matches the height-based maximum there, which can itself be
            /// clamped to 0.
            /// </summary>
            public double LenR1Min(int span, double CoverStirr)
            {
                if (span == 0)
                    return 0;
                else
                    return (2 * CoverStirr);
            }

            public double LenR2Min(int span, double CoverStirr)
            {
                return (2 * CoverStirr);
            }

            public double LenR3Min(int span, double CoverStirr)
            {
                if (span == m_Data.GeomData.GeomNumberSpan - 1)
                    return 0;
                else
                    return (2 * CoverStirr);
            }

            /// <summary>
            /// Counts spans by the length of Cntr_ComboIndx1, which Load sets for every per-span
            /// array; it is 0 before the arrays exist. The range guards in the getters compare
            /// against this value.
            /// </summary>
            public Int32 numSpan
            {
                get
                {
                    if (Cntr_ComboIndx1 != null)
                        return Cntr_ComboIndx1.Length;
                    else
                        return 0;
                }
            }

            /// <summary>
            /// Keeps each of the span's six lengths that lies inside its Min/Max range and replaces
            /// any that does not with a default, then clamps negative values to 0. Defaults either
            /// scale a span length by TheorSectCoeff or use len1, the height-based length. len2 is
            /// the previous span, len3 this span and len4 the next. Example: an out-of-range LenL2
            /// on a 6.0 span becomes 6.0 × TheorSectCoeff.
            /// </summary>
            public void SetDataChangeSpan(int span, double CoverStirr, REXBar rebarStirr)
            {
                double dStirr = 0;
                if (rebarStirr != null)
                    dStirr = rebarStirr.Diameter;

                double len1 = m_Data.GeomData.GeomHBeam - 2 * CoverStirr - dStirr;
                double len2 = m_Data.GetGeomSpanSupp(span - 1);
                double len3 = m_Data.GetGeomSpanSupp(span);
                double len4 = m_Data.GetGeomSpanSupp(span + 1);

                // When the previous span length is 0, the current span's length is used in its
                // place.
                if (len2 == 0)
                    len2 = len3;

                if (len3 < (CoverStirr * 2))
                    len3 = (CoverStirr * 2);

                if (len2 < (CoverStirr * 2))
                    len2 = (CoverStirr * 2);

                if (len4 < (CoverStirr * 2))
                    len4 = (CoverStirr * 2);
                
                if (len1 < 0)
                    len1 = 0;

                // At span 0 the start bar has no span to its left, so LenL1 defaults from this
                // span and LenR1 from len1, matching the span-0 case of LenR1Max.
                if (span == 0)
                {
                    if (LenL1[span] < LenL1Min(span, CoverStirr) || LenL1[span] > LenL1Max(span, CoverStirr))
                        LenL1[span] = TheorSectCoeff * len3;
                    if (LenR1[span] < LenR1Min(span, CoverStirr) || LenR1[span] > LenR1Max(span, CoverStirr, rebarStirr))
                        LenR1[span] = len1;
                    if (LenL1[span] < 0)
                        LenL1[span] = 0;
                    if (LenR1[span] < 0)
                        LenR1[span] = 0;
                }
                else
                {
                    // At later spans, LenL1 defaults from the previous span and LenR1 from this
                    // span.
                    if (LenL1[span] < LenL1Min(span, CoverStirr) || LenL1[span] > LenL1Max(span, CoverStirr))
                        LenL1[span] = TheorSectCoeff * len2;
                    if (LenR1[span] < LenR1Min(span, CoverStirr) || LenR1[span] > LenR1Max(span, CoverStirr, rebarStirr))
                        LenR1[span] = TheorSectCoeff * len3;
                    if (LenL1[span] < 0)
                        LenL1[span] = 0;
                    if (LenR1[span] < 0)
                        LenR1[span] = 0;
                }

                if (LenL2[span] < LenL2Min(span, CoverStirr) || LenL2[span] > LenL2Max(span, CoverStirr))
                    LenL2[span] = TheorSectCoeff * len3;
                if (LenR2[span] < LenR2Min(span, CoverStirr) || LenR2[span] > LenR2Max(span, CoverStirr))
                    LenR2[span] = TheorSectCoeff * len3;

                // At the last span LenR3 defaults to len1, matching the end case of LenR3Max; at
                // other spans it defaults from the next span, len4.
                if (span == (m_Data.GeomData.GeomNumberSpan - 1))
                {
                    if (LenL3[span] < LenL3Min(span, CoverStirr) || LenL3[span] > LenL3Max(span, CoverStirr))
                        LenL3[span] = TheorSectCoeff * len3;
                    if (LenR3[span] < LenR3Min(span, CoverStirr) || LenR3[span] > LenR3Max(span, CoverStirr, rebarStirr))
                        LenR3[span] = len1;
                    if (LenL3[span] < 0)
                        LenL3[span] = 0;
                    if (LenR3[span] < 0)
                        LenR3[span] = 0;
                }
                else
                {
                    if (LenL3[span] < LenL3Min(span, CoverStirr) || LenL3[span] > LenL3Max(span, CoverStirr))
                        LenL3[span] = TheorSectCoeff * len3;
                    if (LenR3[span] < LenR3Min(span, CoverStirr) || LenR3[span] > LenR3Max(span, CoverStirr, rebarStirr))
                        LenR3[span] = TheorSectCoeff * len4;
                    if (LenL3[span] < 0)
                        LenL3[span] = 0;
                    if (LenR3[span] < 0)
                        LenR3[span] = 0;
                }
            }

            /// <summary>
            /// Stores the bar type, steel and hook names for the bar at Index. A start bar (side 0)
            /// is also written into the end of the previous span, and an end bar (side 2) into the
            /// start of the next span, so both spans hold the same bar over their shared support. A
            /// middle bar (side 1) changes one span only. Returns false when Index maps to no bar.
            /// </summary>
            public bool SetBarType(Int32 Index, bool AddTopBars, string BarType, string Steel, string Hook)
            {
                Int32 span, side;
                if (GetBarIdxInSpan(Index, AddTopBars, out span, out side))
                {
                    switch (side)
                    {
                        case 0:
                            Cntr_FamiliesIndx2[span] = BarType;
                            Cntr_FamiliesIndx4[span] = Steel;
                            Cntr_FamiliesIndx1[span] = Hook;
                            if (span > 0)
                            {
                                Cntr_FamiliesIndx11[span - 1] = BarType;
                                Cntr_FamiliesIndx9[span - 1] = Steel;
                                Cntr_FamiliesIndx12[span - 1] = Hook;
                            }
                            break;
                        case 1:
                            Cntr_FamiliesIndx7[span] = BarType;
                            Cntr_FamiliesIndx5[span] = Steel;
                            Cntr_FamiliesIndx8[span] = Hook;
                            break;
                        case 2:
                            Cntr_FamiliesIndx11[span] = BarType;
                            Cntr_FamiliesIndx9[span] = Steel;
                            Cntr_FamiliesIndx12[span] = Hook;
                            if (span < (numSpan - 1))
                            {
                                Cntr_FamiliesIndx2[span + 1] = BarType;
                                Cntr_FamiliesIndx4[span + 1] = Steel;
                                Cntr_FamiliesIndx1[span + 1] = Hook;
                            }
                            break;
                    }
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Uses the same side mapping and mirroring as SetBarType on the REXBar, parameter and
            /// hook arrays; the arguments are stored as given, null included.
            /// </summary>
            public bool SetRexObjects(Int32 Index, bool AddTopBars, REXBar Bar, REXBarParam Param, REXHook Hook)
            {
                Int32 span, side;
                if (GetBarIdxInSpan(Index, AddTopBars, out span, out side))
                {
                    switch (side)
                    {
                        case 0:
                            Rebar1[span] = Bar;
                            ParamBar1[span] = Param;
                            Hook1[span] = Hook;
                            if (span > 0)
                            {
                                Rebar3[span - 1] = Bar;
                                ParamBar3[span - 1] = Param;
                                Hook3[span - 1] = Hook;
                            }
                            break;
                        case 1:
                            Rebar2[span] = Bar;
                            ParamBar2[span] = Param;
                            Hook2[span] = Hook;
                            break;
                        case 2:
                            Rebar3[span] = Bar;
                            ParamBar3[span] = Param;
                            Hook3[span] = Hook;
                            if (span < (numSpan - 1))
                            {
                                Rebar1[span + 1] = Bar;
                                ParamBar1[span + 1] = Param;
                                Hook1[span + 1] = Hook;
                            }
                            break;
                    }
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Reads the objects at the mapped span and side without mirroring. The outs are null
            /// when Index maps to no bar.
            /// </summary>
            public bool GetRexObjects(Int32 Index, bool AddTopBars, out REXBar Bar, out REXBarParam Param, out REXHook Hook)
            {
                Int32 span, side;
                Bar = null;
                Param = null;
                Hook = null;
                if (GetBarIdxInSpan(Index, AddTopBars, out span, out side))
                {
                    switch (side)
                    {
                        case 0:
                            Bar = Rebar1[span];
                            Param = ParamBar1[span];
                            Hook = Hook1[span];
                            break;
                        case 1:
                            Bar = Rebar2[span];
                            Param = ParamBar2[span];
                            Hook = Hook2[span];
                            break;
                        case 2:
                            Bar = Rebar3[span];
                            Param = ParamBar3[span];
                            Hook = Hook3[span];
                            break;
                    }
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Numbers the top bars first. Span 0 contributes its start (side 0) and its end (side
            /// 2); each later span contributes only its end, since its start is the previous span's
            /// end. That gives numSpan + 1 top indices. When TopBars is false, the middle bars
            /// (side 1) follow, one per span. Example with 2 spans: 0 → (0,0), 1 → (0,2), 2 →
            /// (1,2), 3 → (0,1), 4 → (1,1); with TopBars true, index 3 returns false.
            /// </summary>
            private bool GetBarIdxInSpan(Int32 Index, bool TopBars, out int Span, out int Side)
            {
                Span = 0;
                Side = 0;
                int idx = 0;
                for (int i = 0; i < numSpan; i++)
                { 
                    for(int j = i == 0 ? 0: 2; j < 3; j+= 2)
                    {
                        if (idx == Index)
                        {
                            Span = i;
                            Side = j;
                            return true;
                        }
                        idx++;
                    }
                }

                if (!TopBars)
                {
                    int side = 1;
                    for (int j = 0; j < numSpan; j++)
                    {
                        if (idx == Index)
                        {
                            Span = j;
                            Side = side;
                            return true;
                        }
                        idx++;
                    }
                }
                return false;
            }
        }
    }

}
