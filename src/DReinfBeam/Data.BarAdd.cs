/*
 * Holds the per-span settings of three bar groups as parallel arrays, one entry per span: combo
 * indices, family names, counts, check boxes, left and right lengths, and the rebar, hook and
 * parameter objects built from them. Clear, AddSpan and RemoveLastSpan allocate or resize every
 * array to the same length, and the rest of the code indexes them all by the same span number.
 * CopyTo and the copy constructor move the plain settings and then rebuild the objects through
 * m_Data, which all the lookups and builders share. SetDefault clamps values into range and
 * rebuilds the objects. Save writes only the plain settings, in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Revit.Parameters;
using REX.Common.Structural.Concrete;

namespace REX.DReinfBeam
{
    internal partial class Data : REXData, IREXRevitData
    {

        public partial class UserCntrlBarAdd : UserCntrl
        {

            /// <summary>
            /// Clear runs before the copy so that every array already exists with the source's span
            /// count; otherwise the indexed writes in CopyTo would have no arrays to fill.
            /// </summary>
            public UserCntrlBarAdd(UserCntrlBarAdd source)
            {
                Clear(source.numSpan);
                // m_Data must be set before CopyTo, because CopyTo calls SetRebarStructures on
                // this object, and that method builds its rebar, parameter and hook objects
                // through m_Data.
                m_Data = source.m_Data;
                source.CopyTo(this);
            }

            /// <summary>
            /// Copies every span the two objects share. The target's own span count is the cap, so
            /// with equal counts all spans are transferred.
            /// </summary>
            public void CopyTo(UserCntrlBarAdd target)
            {
                CopyTo(target, target.numSpan);
            }

            /// <summary>
            /// spanNum caps how many spans are copied. When the target has more spans than this
            /// object, the last of those spans also gets its end setting carried over from the
            /// span before it.
            /// </summary>
            public void CopyTo(UserCntrlBarAdd target, int spanNum)
            {
                // The bound is the smallest of spanNum, the target's span count and this object's
                // span count, so neither array is read past its end. For example, a spanNum of 5,
                // a target with 4 spans and a source with 3 spans copy spans 0 to 2.
                for (int i = 0, n = Math.Min(spanNum, Math.Min(target.numSpan, numSpan)); i < n; i++)
                {
                    // Only the plain settings are copied. The Rebar, Hook and ParamBar objects are
                    // not copied but rebuilt on the target from the copied names and indices.
                    target.Cntr_ComboIndx1[i] = Cntr_ComboIndx1[i];
                    target.Cntr_ComboIndx11[i] = Cntr_ComboIndx11[i];
                    target.Cntr_ComboIndx12[i] = Cntr_ComboIndx12[i];
                    target.Cntr_ComboIndx2[i] = Cntr_ComboIndx2[i];
                    target.Cntr_ComboIndx4[i] = Cntr_ComboIndx4[i];
                    target.Cntr_ComboIndx5[i] = Cntr_ComboIndx5[i];
                    target.Cntr_ComboIndx7[i] = Cntr_ComboIndx7[i];
                    target.Cntr_ComboIndx8[i] = Cntr_ComboIndx8[i];
                    target.Cntr_ComboIndx9[i] = Cntr_ComboIndx9[i];
                    target.Cntr_FamiliesIndx1[i] = Cntr_FamiliesIndx1[i];
                    target.Cntr_FamiliesIndx11[i] = Cntr_FamiliesIndx11[i];
                    target.Cntr_FamiliesIndx12[i] = Cntr_FamiliesIndx12[i];
                    target.Cntr_FamiliesIndx2[i] = Cntr_FamiliesIndx2[i];
                    target.Cntr_FamiliesIndx4[i] = Cntr_FamiliesIndx4[i];
                    target.Cntr_FamiliesIndx5[i] = Cntr_FamiliesIndx5[i];
                    target.Cntr_FamiliesIndx7[i] = Cntr_FamiliesIndx7[i];
                    target.Cntr_FamiliesIndx8[i] = Cntr_FamiliesIndx8[i];
                    target.Cntr_FamiliesIndx9[i] = Cntr_FamiliesIndx9[i];
                    target.Count1[i] = Count1[i];
                    target.Count2[i] = Count2[i];
                    target.Count3[i] = Count3[i];
                    target.CheckBox1[i] = CheckBox1[i];
                    target.CheckBox2[i] = CheckBox2[i];
                    target.CheckBox3[i] = CheckBox3[i];
                    target.LenL1[i] = LenL1[i];
                    target.LenL2[i] = LenL2[i];
                    target.LenL3[i] = LenL3[i];
                    target.LenR1[i] = LenR1[i];
                    target.LenR2[i] = LenR2[i];
                    target.LenR3[i] = LenR3[i];
                    // SetRebarStructures must run after all of this span's names and indices are
                    // in place, because it reads them and may rewrite the parameter family name,
                    // the parameter combo index and the rebar family name through its ref
                    // arguments.
                    target.SetRebarStructures(i);
                }

                // При увеличении числа пролетов, копируем к последнему пролету крепления, как к последнему до этого
                if (target.numSpan > numSpan)
                {
                    // Reached only when the target has more spans than this source, so the new
                    // last span takes its end-side setting from the end-side setting of the span
                    // before it. This assumes spanNum is at least 2 and no larger than
                    // target.numSpan; with spanNum of 1 the index spanNum - 2 is -1 and the access
                    // throws.
                    target.CheckBox3[spanNum - 1] = target.CheckBox3[spanNum - 2];
                }
            }

            /// <summary>
            /// Очистка при создании
            /// </summary>
            /// <param name="NoSpan"> количество пролетов </param>
            public void Clear(int NoSpan)
            {
                // Every array is replaced, so any earlier settings and objects are dropped. A
                // NoSpan of zero gives empty arrays, and a negative NoSpan makes the allocation
                // throw before any field changes.
                Cntr_ComboIndx1 = new int[NoSpan];
                Cntr_ComboIndx11 = new int[NoSpan];
                Cntr_ComboIndx12 = new int[NoSpan];
                Cntr_ComboIndx2 = new int[NoSpan];
                Cntr_ComboIndx4 = new int[NoSpan];
                Cntr_ComboIndx5 = new int[NoSpan];
                Cntr_ComboIndx7 = new int[NoSpan];
                Cntr_ComboIndx8 = new int[NoSpan];
                Cntr_ComboIndx9 = new int[NoSpan];
                Cntr_FamiliesIndx1 = new string[NoSpan];
                Cntr_FamiliesIndx11 = new string[NoSpan];
                Cntr_FamiliesIndx12 = new string[NoSpan];
                Cntr_FamiliesIndx2 = new string[NoSpan];
                Cntr_FamiliesIndx4 = new string[NoSpan];
                Cntr_FamiliesIndx5 = new string[NoSpan];
                Cntr_FamiliesIndx7 = new string[NoSpan];
                Cntr_FamiliesIndx8 = new string[NoSpan];
                Cntr_FamiliesIndx9 = new string[NoSpan];
                // The rebar, hook and parameter objects start empty here. They are filled later by
                // SetRebarStructures, which SetDefault and CopyTo both call.
                Rebar1 = new REXBar[NoSpan];
                Rebar2 = new REXBar[NoSpan];
                Rebar3 = new REXBar[NoSpan];
                Hook1 = new REXHook[NoSpan];
                Hook2 = new REXHook[NoSpan];
                Hook3 = new REXHook[NoSpan];
                ParamBar1 = new REXBarParam[NoSpan];
                ParamBar2 = new REXBarParam[NoSpan];
                ParamBar3 = new REXBarParam[NoSpan];
                Count1 = new int[NoSpan];
                Count2 = new int[NoSpan];
                Count3 = new int[NoSpan];
                CheckBox1 = new bool[NoSpan];
                CheckBox2 = new bool[NoSpan];
                CheckBox3 = new bool[NoSpan];
                LenL1 = new double[NoSpan];
                LenL2 = new double[NoSpan];
                LenL3 = new double[NoSpan];
                LenR1 = new double[NoSpan];
                LenR2 = new double[NoSpan];
                LenR3 = new double[NoSpan];

                // New int, bool, double and reference arrays already hold 0, false, 0.0 and null,
                // so most of this loop restates those defaults. Only the string entries change:
                // they go from null to "".
                for (int i = 0; i < NoSpan; i++)
                {
                    Cntr_ComboIndx1[i] = 0;
                    Cntr_ComboIndx11[i] = 0;
                    Cntr_ComboIndx12[i] = 0;
                    Cntr_ComboIndx2[i] = 0;
                    Cntr_ComboIndx4[i] = 0;
                    Cntr_ComboIndx5[i] = 0;
                    Cntr_ComboIndx7[i] = 0;
                    Cntr_ComboIndx8[i] = 0;
                    Cntr_ComboIndx9[i] = 0;
                    // Family names are set to "" rather than left null because Save passes them to
                    // BinaryWriter.Write(string), which throws on a null string.
                    Cntr_FamiliesIndx1[i] = "";
                    Cntr_FamiliesIndx11[i] = "";
                    Cntr_FamiliesIndx12[i] = "";
                    Cntr_FamiliesIndx2[i] = "";
                    Cntr_FamiliesIndx4[i] = "";
                    Cntr_FamiliesIndx5[i] = "";
                    Cntr_FamiliesIndx7[i] = "";
                    Cntr_FamiliesIndx8[i] = "";
                    Cntr_FamiliesIndx9[i] = "";
                    Rebar1[i] = null;
                    Rebar2[i] = null;
                    Rebar3[i] = null;
                    Hook1[i] = null;
                    Hook2[i] = null;
                    Hook3[i] = null;
                    ParamBar1[i] = null;
                    ParamBar2[i] = null;
                    ParamBar3[i] = null;
                    Count1[i] = 0;
                    Count2[i] = 0;
                    Count3[i] = 0;
                    CheckBox1[i] = false;
                    CheckBox2[i] = false;
                    CheckBox3[i] = false;
                    LenL1[i] = 0.0;
                    LenL2[i] = 0.0;
                    LenL3[i] = 0.0;
                    // Only the first span's LenR1 is given the small negative value
                    // REXGeometry.EpsilonRadian; every other span gets 0.0. In a 3-span beam,
                    // spans 1 and 2 get 0.0.
                    LenR1[i] = (i == 0) ? -REXGeometry.EpsilonRadian : 0.0;
                    LenR2[i] = 0.0;
                    // In the same way, only the last span's LenR3 is negative. With NoSpan of 1,
                    // the single span is both first and last, so it gets both negative values.
                    LenR3[i] = (i == NoSpan - 1) ? -REXGeometry.EpsilonRadian : 0.0;
                }
            }

            /// <summary>
            /// Увеличение количества пролетов на 1 - инициализация
            /// </summary>
            public void AddSpan()
            {
                // Builds a full set of arrays one entry longer than the current span count. The
                // existing fields are swapped for these only at the end, so the object keeps its
                // old arrays until every new array is ready.
                int Size = numSpan + 1;
                int[] Cntr_ComboIndx1New = new int[Size];
                int[] Cntr_ComboIndx11New = new int[Size];
                int[] Cntr_ComboIndx12New = new int[Size];
                int[] Cntr_ComboIndx2New = new int[Size];
                int[] Cntr_ComboIndx4New = new int[Size];
                int[] Cntr_ComboIndx5New = new int[Size];
                int[] Cntr_ComboIndx7New = new int[Size];
                int[] Cntr_ComboIndx8New = new int[Size];
                int[] Cntr_ComboIndx9New = new int[Size];
                string[] Cntr_FamiliesIndx1New = new string[Size];
                string[] Cntr_FamiliesIndx11New = new string[Size];
                string[] Cntr_FamiliesIndx12New = new string[Size];
                string[] Cntr_FamiliesIndx2New = new string[Size];
                string[] Cntr_FamiliesIndx4New = new string[Size];
                string[] Cntr_FamiliesIndx5New = new string[Size];
                string[] Cntr_FamiliesIndx7New = new string[Size];
                string[] Cntr_FamiliesIndx8New = new string[Size];
                string[] Cntr_FamiliesIndx9New = new string[Size];
                REXBar[] Rebar1New = new REXBar[Size];
                REXBar[] Rebar2New = new REXBar[Size];
                REXBar[] Rebar3New = new REXBar[Size];
                REXHook[] Hook1New = new REXHook[Size];
                REXHook[] Hook2New = new REXHook[Size];
                REXHook[] Hook3New = new REXHook[Size];
                REXBarParam[] ParamBar1New = new REXBarParam[Size];
                REXBarParam[] ParamBar2New = new REXBarParam[Size];
                REXBarParam[] ParamBar3New = new REXBarParam[Size];
                int[] Count1New = new int[Size];
                int[] Count2New = new int[Size];
                int[] Count3New = new int[Size];
                bool[] CheckBox1New = new bool[Size];
                bool[] CheckBox2New = new bool[Size];
                bool[] CheckBox3New = new bool[Size];
                double[] LenL1New = new double[Size];
                double[] LenL2New = new double[Size];
                double[] LenL3New = new double[Size];
                double[] LenR1New = new double[Size];
                double[] LenR2New = new double[Size];
                double[] LenR3New = new double[Size];

                // Array.CopyTo fills positions 0 through numSpan - 1 of each new array from the
                // old one, which leaves only the final position to set below.
                Cntr_ComboIndx1.CopyTo(Cntr_ComboIndx1New, 0);
                Cntr_ComboIndx11.CopyTo(Cntr_ComboIndx11New, 0);
                Cntr_ComboIndx12.CopyTo(Cntr_ComboIndx12New, 0);
                Cntr_ComboIndx2.CopyTo(Cntr_ComboIndx2New, 0);
                Cntr_ComboIndx4.CopyTo(Cntr_ComboIndx4New, 0);
                Cntr_ComboIndx5.CopyTo(Cntr_ComboIndx5New, 0);
                Cntr_ComboIndx7.CopyTo(Cntr_ComboIndx7New, 0);
                Cntr_ComboIndx8.CopyTo(Cntr_ComboIndx8New, 0);
                Cntr_ComboIndx9.CopyTo(Cntr_ComboIndx9New, 0);
                Cntr_FamiliesIndx1.CopyTo(Cntr_FamiliesIndx1New, 0);
                Cntr_FamiliesIndx11.CopyTo(Cntr_FamiliesIndx11New, 0);
                Cntr_FamiliesIndx12.CopyTo(Cntr_FamiliesIndx12New, 0);
                Cntr_FamiliesIndx2.CopyTo(Cntr_FamiliesIndx2New, 0);
                Cntr_FamiliesIndx4.CopyTo(Cntr_FamiliesIndx4New, 0);
                Cntr_FamiliesIndx5.CopyTo(Cntr_FamiliesIndx5New, 0);
                Cntr_FamiliesIndx7.CopyTo(Cntr_FamiliesIndx7New, 0);
                Cntr_FamiliesIndx8.CopyTo(Cntr_FamiliesIndx8New, 0);
                Cntr_FamiliesIndx9.CopyTo(Cntr_FamiliesIndx9New, 0);
                Rebar1.CopyTo(Rebar1New, 0);
                Rebar2.CopyTo(Rebar2New, 0);
                Rebar3.CopyTo(Rebar3New, 0);
                Hook1.CopyTo(Hook1New, 0);
                Hook2.CopyTo(Hook2New, 0);
                Hook3.CopyTo(Hook3New, 0);
                ParamBar1.CopyTo(ParamBar1New, 0);
                ParamBar2.CopyTo(ParamBar2New, 0);
                ParamBar3.CopyTo(ParamBar3New, 0);
                Count1.CopyTo(Count1New, 0);
                Count2.CopyTo(Count2New, 0);
                Count3.CopyTo(Count3New, 0);
                CheckBox1.CopyTo(CheckBox1New, 0);
                CheckBox2.CopyTo(CheckBox2New, 0);
                CheckBox3.CopyTo(CheckBox3New, 0);
                LenL1.CopyTo(LenL1New, 0);
                LenL2.CopyTo(LenL2New, 0);
                LenL3.CopyTo(LenL3New, 0);
                LenR1.CopyTo(LenR1New, 0);
                LenR2.CopyTo(LenR2New, 0);
                LenR3.CopyTo(LenR3New, 0);

                // iLast is the index of the new span. Several of the lines below read iLast - 1,
                // so at least one span must already exist: with numSpan of 0, iLast is 0 and the
                // read at index -1 throws before any field is replaced.
                int iLast = Size - 1;
                // Groups 1 and 2 start the new span blank, with zero indices, empty family names,
                // null objects, zero counts, cleared check boxes and zero lengths.
                Cntr_ComboIndx1New[iLast] = 0;
                Cntr_ComboIndx11New[iLast] = 0;
                Cntr_ComboIndx12New[iLast] = 0;
                Cntr_ComboIndx2New[iLast] = 0;
                Cntr_ComboIndx4New[iLast] = 0;
                Cntr_ComboIndx5New[iLast] = 0;
                Cntr_ComboIndx7New[iLast] = 0;
                Cntr_ComboIndx8New[iLast] = 0;
                Cntr_ComboIndx9New[iLast] = 0;
                Cntr_FamiliesIndx1New[iLast] = "";
                // For group 3, the new span takes the family names at positions 11, 12 and 9 from
                // the previous span. Its combo indices 11, 12 and 9 are still reset to 0 above.
                Cntr_FamiliesIndx11New[iLast] = Cntr_FamiliesIndx11New[iLast - 1];
                Cntr_FamiliesIndx12New[iLast] = Cntr_FamiliesIndx12New[iLast - 1];
                Cntr_FamiliesIndx2New[iLast] = "";
                Cntr_FamiliesIndx4New[iLast] = "";
                Cntr_FamiliesIndx5New[iLast] = "";
                Cntr_FamiliesIndx7New[iLast] = "";
                Cntr_FamiliesIndx8New[iLast] = "";
                Cntr_FamiliesIndx9New[iLast] = Cntr_FamiliesIndx9New[iLast - 1];
                Rebar1New[iLast] = null;
                Rebar2New[iLast] = null;
                // The new span's Rebar3 entry refers to the same object as the previous span's
                // entry. Hook3 and ParamBar3 stay null until the structures are rebuilt.
                Rebar3New[iLast] = Rebar3[iLast - 1];
                Hook1New[iLast] = null;
                Hook2New[iLast] = null;
                Hook3New[iLast] = null;
                ParamBar1New[iLast] = null;
                ParamBar2New[iLast] = null;
                ParamBar3New[iLast] = null;
                Count1New[iLast] = 0;
                Count2New[iLast] = 0;
                Count3New[iLast] = 0;
                CheckBox1New[iLast] = false;
                CheckBox2New[iLast] = false;
                // The end-side settings of group 3 (CheckBox3, LenL3 and LenR3) carry over from
                // the previous last span. That span keeps its own values too, so, for example, a
                // LenR3 set by Clear on the old last span now appears on both of the final two
                // spans.
                CheckBox3New[iLast] = CheckBox3[iLast - 1];
                LenL1New[iLast] = 0.0;
                LenL2New[iLast] = 0.0;
                LenL3New[iLast] = LenL3New[iLast - 1];
                LenR1New[iLast] = 0.0;
                LenR2New[iLast] = 0.0;
                LenR3New[iLast] = LenR3New[iLast - 1];

                // Every field is reassigned to its grown array, so the spans stay in step across
                // all the arrays. Leaving any one field out would leave that array one entry
                // shorter than the rest.
                Cntr_ComboIndx1 = Cntr_ComboIndx1New;
                Cntr_ComboIndx11 = Cntr_ComboIndx11New;
                Cntr_ComboIndx12 = Cntr_ComboIndx12New;
                Cntr_ComboIndx2 = Cntr_ComboIndx2New;
                Cntr_ComboIndx4 = Cntr_ComboIndx4New;
                Cntr_ComboIndx5 = Cntr_ComboIndx5New;
                Cntr_ComboIndx7 = Cntr_ComboIndx7New;
                Cntr_ComboIndx8 = Cntr_ComboIndx8New;
                Cntr_ComboIndx9 = Cntr_ComboIndx9New;
                Cntr_FamiliesIndx1 = Cntr_FamiliesIndx1New;
                Cntr_FamiliesIndx11 = Cntr_FamiliesIndx11New;
                Cntr_FamiliesIndx12 = Cntr_FamiliesIndx12New;
                Cntr_FamiliesIndx2 = Cntr_FamiliesIndx2New;
                Cntr_FamiliesIndx4 = Cntr_FamiliesIndx4New;
                Cntr_FamiliesIndx5 = Cntr_FamiliesIndx5New;
                Cntr_FamiliesIndx7 = Cntr_FamiliesIndx7New;
                Cntr_FamiliesIndx8 = Cntr_FamiliesIndx8New;
                Cntr_FamiliesIndx9 = Cntr_FamiliesIndx9New;
                Rebar1 = Rebar1New;
                Rebar2 = Rebar2New;
                Rebar3 = Rebar3New;
                Hook1 = Hook1New;
                Hook2 = Hook2New;
                Hook3 = Hook3New;
                ParamBar1 = ParamBar1New;
                ParamBar2 = ParamBar2New;
                ParamBar3 = ParamBar3New;
                Count1 = Count1New;
                Count2 = Count2New;
                Count3 = Count3New;
                CheckBox1 = CheckBox1New;
                CheckBox2 = CheckBox2New;
                CheckBox3 = CheckBox3New;
                LenL1 = LenL1New;
                LenL2 = LenL2New;
                LenL3 = LenL3New;
                LenR1 = LenR1New;
                LenR2 = LenR2New;
                LenR3 = LenR3New;
            }

            /// <summary>
            /// Уменьшение количества пролетов на 1 - инициализация
            /// </summary>
            public bool RemoveLastSpan()
            {
                // The beam always keeps at least one span. With one span or fewer, nothing changes
                // and the method returns false.
                if (numSpan > 1)
                {
                    int Size = numSpan - 1;
                    int[] Cntr_ComboIndx1New = new int[Size];
                    int[] Cntr_ComboIndx11New = new int[Size];
                    int[] Cntr_ComboIndx12New = new int[Size];
                    int[] Cntr_ComboIndx2New = new int[Size];
                    int[] Cntr_ComboIndx4New = new int[Size];
                    int[] Cntr_ComboIndx5New = new int[Size];
                    int[] Cntr_ComboIndx7New = new int[Size];
                    int[] Cntr_ComboIndx8New = new int[Size];
                    int[] Cntr_ComboIndx9New = new int[Size];
                    string[] Cntr_FamiliesIndx1New = new string[Size];
                    string[] Cntr_FamiliesIndx11New = new string[Size];
                    string[] Cntr_FamiliesIndx12New = new string[Size];
                    string[] Cntr_FamiliesIndx2New = new string[Size];
                    string[] Cntr_FamiliesIndx4New = new string[Size];
                    string[] Cntr_FamiliesIndx5New = new string[Size];
                    string[] Cntr_FamiliesIndx7New = new string[Size];
                    string[] Cntr_FamiliesIndx8New = new string[Size];
                    string[] Cntr_FamiliesIndx9New = new string[Size];
                    REXBar[] Rebar1New = new REXBar[Size];
                    REXBar[] Rebar2New = new REXBar[Size];
                    REXBar[] Rebar3New = new REXBar[Size];
                    REXHook[] Hook1New = new REXHook[Size];
                    REXHook[] Hook2New = new REXHook[Size];
                    REXHook[] Hook3New = new REXHook[Size];
                    REXBarParam[] ParamBar1New = new REXBarParam[Size];
                    REXBarParam[] ParamBar2New = new REXBarParam[Size];
                    REXBarParam[] ParamBar3New = new REXBarParam[Size];
                    int[] Count1New = new int[Size];
                    int[] Count2New = new int[Size];
                    int[] Count3New = new int[Size];
                    bool[] CheckBox1New = new bool[Size];
                    bool[] CheckBox2New = new bool[Size];
                    bool[] CheckBox3New = new bool[Size];
                    double[] LenL1New = new double[Size];
                    double[] LenL2New = new double[Size];
                    double[] LenL3New = new double[Size];
                    double[] LenR1New = new double[Size];
                    double[] LenR2New = new double[Size];
                    double[] LenR3New = new double[Size];

                    // Copies spans 0 through Size - 1 and drops the last span. Unlike AddSpan and
                    // CopyTo, nothing from the removed span is carried over, so the new last span
                    // keeps its own end settings.
                    for (int i = 0; i < Size; i++)
                    {
                        Cntr_ComboIndx1New[i] = Cntr_ComboIndx1[i];
                        Cntr_ComboIndx11New[i] = Cntr_ComboIndx11[i];
                        Cntr_ComboIndx12New[i] = Cntr_ComboIndx12[i];
                        Cntr_ComboIndx2New[i] = Cntr_ComboIndx2[i];
                        Cntr_ComboIndx4New[i] = Cntr_ComboIndx4[i];
                        Cntr_ComboIndx5New[i] = Cntr_ComboIndx5[i];
                        Cntr_ComboIndx7New[i] = Cntr_ComboIndx7[i];
                        Cntr_ComboIndx8New[i] = Cntr_ComboIndx8[i];
                        Cntr_ComboIndx9New[i] = Cntr_ComboIndx9[i];
                        Cntr_FamiliesIndx1New[i] = Cntr_FamiliesIndx1[i];
                        Cntr_FamiliesIndx11New[i] = Cntr_FamiliesIndx11[i];
                        Cntr_FamiliesIndx12New[i] = Cntr_FamiliesIndx12[i];
                        Cntr_FamiliesIndx2New[i] = Cntr_FamiliesIndx2[i];
                        Cntr_FamiliesIndx4New[i] = Cntr_FamiliesIndx4[i];
                        Cntr_FamiliesIndx5New[i] = Cntr_FamiliesIndx5[i];
                        Cntr_FamiliesIndx7New[i] = Cntr_FamiliesIndx7[i];
                        Cntr_FamiliesIndx8New[i] = Cntr_FamiliesIndx8[i];
                        Cntr_FamiliesIndx9New[i] = Cntr_FamiliesIndx9[i];
                        Rebar1New[i] = Rebar1[i];
                        Rebar2New[i] = Rebar2[i];
                        Rebar3New[i] = Rebar3[i];
                        Hook1New[i] = Hook1[i];
                        Hook2New[i] = Hook2[i];
                        Hook3New[i] = Hook3[i];
                        ParamBar1New[i] = ParamBar1[i];
                        ParamBar2New[i] = ParamBar2[i];
                        ParamBar3New[i] = ParamBar3[i];
                        Count1New[i] = Count1[i];
                        Count2New[i] = Count2[i];
                        Count3New[i] = Count3[i];
                        CheckBox1New[i] = CheckBox1[i];
                        CheckBox2New[i] = CheckBox2[i];
                        CheckBox3New[i] = CheckBox3[i];
                        LenL1New[i] = LenL1[i];
                        LenL2New[i] = LenL2[i];
                        LenL3New[i] = LenL3[i];
                        LenR1New[i] = LenR1[i];
                        LenR2New[i] = LenR2[i];
                        LenR3New[i] = LenR3[i];
                    }

                    // As in AddSpan, the shortened arrays replace the fields only after all of
                    // them are filled.
                    Cntr_ComboIndx1 = Cntr_ComboIndx1New;
                    Cntr_ComboIndx11 = Cntr_ComboIndx11New;
                    Cntr_ComboIndx12 = Cntr_ComboIndx12New;
                    Cntr_ComboIndx2 = Cntr_ComboIndx2New;
                    Cntr_ComboIndx4 = Cntr_ComboIndx4New;
                    Cntr_ComboIndx5 = Cntr_ComboIndx5New;
                    Cntr_ComboIndx7 = Cntr_ComboIndx7New;
                    Cntr_ComboIndx8 = Cntr_ComboIndx8New;
                    Cntr_ComboIndx9 = Cntr_ComboIndx9New;
                    Cntr_FamiliesIndx1 = Cntr_FamiliesIndx1New;
                    Cntr_FamiliesIndx11 = Cntr_FamiliesIndx11New;
                    Cntr_FamiliesIndx12 = Cntr_FamiliesIndx12New;
                    Cntr_FamiliesIndx2 = Cntr_FamiliesIndx2New;
                    Cntr_FamiliesIndx4 = Cntr_FamiliesIndx4New;
                    Cntr_FamiliesIndx5 = Cntr_FamiliesIndx5New;
                    Cntr_FamiliesIndx7 = Cntr_FamiliesIndx7New;
                    Cntr_FamiliesIndx8 = Cntr_FamiliesIndx8New;
                    Cntr_FamiliesIndx9 = Cntr_FamiliesIndx9New;
                    Rebar1 = Rebar1New;
                    Rebar2 = Rebar2New;
                    Rebar3 = Rebar3New;
                    Hook1 = Hook1New;
                    Hook2 = Hook2New;
                    Hook3 = Hook3New;
                    ParamBar1 = ParamBar1New;
                    ParamBar2 = ParamBar2New;
                    ParamBar3 = ParamBar3New;
                    Count1 = Count1New;
                    Count2 = Count2New;
                    Count3 = Count3New;
                    CheckBox1 = CheckBox1New;
                    CheckBox2 = CheckBox2New;
                    CheckBox3 = CheckBox3New;
                    LenL1 = LenL1New;
                    LenL2 = LenL2New;
                    LenL3 = LenL3New;
                    LenR1 = LenR1New;
                    LenR2 = LenR2New;
                    LenR3 = LenR3New;
                    return true;
                }
                else
                {
                    // Returning false tells the caller that the span count did not change.
                    return false;
                }
            }

            /// <summary>
            /// Runs the general normalisation first, then, for the REVIT and ARCMEP interface types
            /// only, passes each span's rebar and parameter objects by ref to
            /// m_Data.SetDefaultSteel together with DefSteel. The Units argument is not used in
            /// this method.
            /// </summary>
            public void SetDefault(REXInterfaceType ItfType, REXUnitsSystemType Units, string DefSteel)
            {
                // The call must come first, because it fills Rebar1 to Rebar3 and ParamBar1 to
                // ParamBar3 through SetRebarStructures, and the calls below receive those entries
                // by ref.
                SetDefault();

                if (ItfType == REXInterfaceType.REVIT || ItfType == REXInterfaceType.ARCMEP)
                {
                    for (int i = 0; i < numSpan; i++)
                    {
                        // Each call pairs a group's rebar family name with its parameter family
                        // name: group 1 uses names 2 and 4, group 2 uses 7 and 5, and group 3 uses
                        // 11 and 9. These are the same pairings SetRebarStructures uses.
                        m_Data.SetDefaultSteel(ref Rebar1[i], Cntr_FamiliesIndx2[i], ref ParamBar1[i], Cntr_FamiliesIndx4[i], DefSteel);
                        m_Data.SetDefaultSteel(ref Rebar2[i], Cntr_FamiliesIndx7[i], ref ParamBar2[i], Cntr_FamiliesIndx5[i], DefSteel);
                        m_Data.SetDefaultSteel(ref Rebar3[i], Cntr_FamiliesIndx11[i], ref ParamBar3[i], Cntr_FamiliesIndx9[i], DefSteel);
                    }
                }
            }

            /// <summary>
            /// Brings every span's settings into range, matches the stored family names to current
            /// list indices, then rebuilds each span's objects.
            /// </summary>
            public void SetDefault()
            {
                // If SpanBars falls outside 1 to the geometry's span count, it resets to 1. For
                // example, with a 4-span geometry a SpanBars of 0 or 5 becomes 1, while 3 is kept.
                if (SpanBars < 1 || SpanBars > m_Data.GeomData.GeomNumberSpan) SpanBars = 1;

                for (int i = 0; i < numSpan; i++)
                {
                    // Величины отогнутия
                    if (LenL1[i] < 0.0 && LenL1[i] != -REXGeometry.EpsilonLength) LenL1[i] = 0.0;
                    // Like LenL1 on the line above, a negative LenR1 is reset to 0.0 unless it
                    // equals exactly -REXGeometry.EpsilonLength. Only group 1's lengths are
                    // checked this way.
                    if (LenR1[i] < 0.0 && LenR1[i] != -REXGeometry.EpsilonLength) LenR1[i] = 0.0;

                    // A group whose left and right lengths add up to less than twice the cover has
                    // its check box cleared. For example, with a cover of 0.03, lengths of 0.02
                    // and 0.03 add up to 0.05, which is below 0.06, so CheckBox1 becomes false.
                    if (LenL1[i] + LenR1[i] < 2.0 * m_Data.Cover) CheckBox1[i] = false;
                    if (LenL2[i] + LenR2[i] < 2.0 * m_Data.Cover) CheckBox2[i] = false;
                    if (LenL3[i] + LenR3[i] < 2.0 * m_Data.Cover) CheckBox3[i] = false;

                    // Количество
                    if (Count1[i] < 1 || Count1[i] > 50) Count1[i] = 1;
                    // Counts outside 1 to 50 are reset to 1. For example, 0 and 51 both become 1,
                    // while 50 is kept.
                    if (Count2[i] < 1 || Count2[i] > 50) Count2[i] = 1;
                    if (Count3[i] < 1 || Count3[i] > 50) Count3[i] = 1;

                    // The lookups find the current list positions of each group's rebar family
                    // name (2, 7 and 11) and hook family name (1, 8 and 12). Parameter indices 4,
                    // 5 and 9 are not looked up here; SetParameter updates them through its ref
                    // arguments instead.
                    int indRebar = m_Data.GetIndexRebar(Cntr_FamiliesIndx2[i]);
                    int indRebarS = m_Data.GetIndexRebar(Cntr_FamiliesIndx7[i]);
                    int indRebarConstr = m_Data.GetIndexRebar(Cntr_FamiliesIndx11[i]);
                    int indHook = m_Data.GetIndexHook(Cntr_FamiliesIndx1[i]);
                    int indHookS = m_Data.GetIndexHook(Cntr_FamiliesIndx8[i]);
                    int indHookConstr = m_Data.GetIndexHook(Cntr_FamiliesIndx12[i]);

                    // A lookup result of -1 keeps the stored index, while any other result
                    // replaces it. For example, a result of 3 sets the index to 3.
                    Cntr_ComboIndx1[i] = (indHook == -1) ? Cntr_ComboIndx1[i] : indHook;
                    Cntr_ComboIndx11[i] = (indRebarConstr == -1) ? Cntr_ComboIndx11[i] : indRebarConstr;
                    Cntr_ComboIndx12[i] = (indHookConstr == -1) ? Cntr_ComboIndx12[i] : indHookConstr;
                    Cntr_ComboIndx2[i] = (indRebar == -1) ? Cntr_ComboIndx2[i] : indRebar;
                    Cntr_ComboIndx7[i] = (indRebarS == -1) ? Cntr_ComboIndx7[i] : indRebarS;
                    Cntr_ComboIndx8[i] = (indHookS == -1) ? Cntr_ComboIndx8[i] : indHookS;

                    // This clamp runs after the lookup, so a kept index that is negative still
                    // ends up at 0. For example, a stored -2 with a lookup result of -1 stays -2
                    // on the line above and becomes 0 here.
                    if (Cntr_ComboIndx1[i] < 0) Cntr_ComboIndx1[i] = 0;
                    if (Cntr_ComboIndx11[i] < 0) Cntr_ComboIndx11[i] = 0;
                    if (Cntr_ComboIndx12[i] < 0) Cntr_ComboIndx12[i] = 0;
                    if (Cntr_ComboIndx2[i] < 0) Cntr_ComboIndx2[i] = 0;
                    if (Cntr_ComboIndx7[i] < 0) Cntr_ComboIndx7[i] = 0;
                    if (Cntr_ComboIndx8[i] < 0) Cntr_ComboIndx8[i] = 0;

                    // This runs for each span after the counts, lengths and indices are adjusted,
                    // and before the objects are rebuilt. It receives the cover and rebar values
                    // held by m_Data.FormsStrr.
                    SetDataChangeSpan(i, m_Data.FormsStrr.Cover, m_Data.FormsStrr.RebarStr);

                    // Rebuilds the span's objects from the family names and indices as they now
                    // stand.
                    SetRebarStructures(i);
                }
            }

            /// <summary>
            /// Builds the rebar, parameter and hook objects of span i from its names and combo
            /// indices. Group 1 uses rebar 2, parameter 4 and hook 1; group 2 uses rebar 7,
            /// parameter 5 and hook 8; group 3 uses rebar 11, parameter 9 and hook 12.
            /// </summary>
            private void SetRebarStructures(int i)
            {
                // The rebar objects are built first because each SetParameter call below takes the
                // matching Rebar entry as input.
                Rebar1[i] = m_Data.SetRebar(Cntr_FamiliesIndx2[i], Cntr_ComboIndx2[i]);
                Rebar2[i] = m_Data.SetRebar(Cntr_FamiliesIndx7[i], Cntr_ComboIndx7[i]);
                Rebar3[i] = m_Data.SetRebar(Cntr_FamiliesIndx11[i], Cntr_ComboIndx11[i]);
                // The ref arguments let SetParameter rewrite the parameter family name, the
                // parameter combo index and the rebar family name stored for this span, so these
                // arrays can change as a side effect of the rebuild.
                ParamBar1[i] = m_Data.SetParameter(Rebar1[i], ref Cntr_FamiliesIndx4[i], ref Cntr_ComboIndx4[i], ref Cntr_FamiliesIndx2[i]);
                ParamBar2[i] = m_Data.SetParameter(Rebar2[i], ref Cntr_FamiliesIndx5[i], ref Cntr_ComboIndx5[i], ref Cntr_FamiliesIndx7[i]);
                ParamBar3[i] = m_Data.SetParameter(Rebar3[i], ref Cntr_FamiliesIndx9[i], ref Cntr_ComboIndx9[i], ref Cntr_FamiliesIndx11[i]);
                // Hooks depend only on their own family name and index, so their place after the
                // rebar and parameters does not matter to their result.
                Hook1[i] = m_Data.SetHook(Cntr_FamiliesIndx1[i], Cntr_ComboIndx1[i]);
                Hook2[i] = m_Data.SetHook(Cntr_FamiliesIndx8[i], Cntr_ComboIndx8[i]);
                Hook3[i] = m_Data.SetHook(Cntr_FamiliesIndx12[i], Cntr_ComboIndx12[i]);
            }

            /// <summary>
            /// Запись параметров кадра
            /// </summary>
            /// <param name="Data"> поток для записи данных </param>
            public void Save(BinaryWriter Data)
            {
                // The header holds SpanBars and then the span count, followed by 30 values per
                // span. Any reader has to take them back in this exact order and with these exact
                // types.
                Data.Write(SpanBars);
                Data.Write(numSpan);

                // The Rebar, Hook and ParamBar objects are not written. They can be rebuilt from
                // the saved names and indices with SetRebarStructures, as CopyTo does.
                for (int i = 0; i < numSpan; i++)
                {
                    // The nine combo indices are written as 32-bit integers, in the order 1, 11,
                    // 12, 2, 4, 5, 7, 8, 9.
                    Data.Write(Cntr_ComboIndx1[i]);
                    Data.Write(Cntr_ComboIndx11[i]);
                    Data.Write(Cntr_ComboIndx12[i]);
                    Data.Write(Cntr_ComboIndx2[i]);
                    Data.Write(Cntr_ComboIndx4[i]);
                    Data.Write(Cntr_ComboIndx5[i]);
                    Data.Write(Cntr_ComboIndx7[i]);
                    Data.Write(Cntr_ComboIndx8[i]);
                    Data.Write(Cntr_ComboIndx9[i]);
                    // The nine family names follow, in the same index order. Each is written as a
                    // length-prefixed string, and a null entry would make Write throw, which is
                    // why Clear and AddSpan fill new entries with "" or a copied name.
                    Data.Write(Cntr_FamiliesIndx1[i]);
                    Data.Write(Cntr_FamiliesIndx11[i]);
                    Data.Write(Cntr_FamiliesIndx12[i]);
                    Data.Write(Cntr_FamiliesIndx2[i]);
                    Data.Write(Cntr_FamiliesIndx4[i]);
                    Data.Write(Cntr_FamiliesIndx5[i]);
                    Data.Write(Cntr_FamiliesIndx7[i]);
                    Data.Write(Cntr_FamiliesIndx8[i]);
                    Data.Write(Cntr_FamiliesIndx9[i]);
                    // Then come the three counts as integers and the three check boxes as
                    // single-byte booleans.
                    Data.Write(Count1[i]);
                    Data.Write(Count2[i]);
                    Data.Write(Count3[i]);
                    Data.Write(CheckBox1[i]);
                    Data.Write(CheckBox2[i]);
                    Data.Write(CheckBox3[i]);
                    // The six lengths close each span's record as doubles: the three left lengths,
                    // then the three right lengths.
                    Data.Write(LenL1[i]);
                    Data.Write(LenL2[i]);
                    Data.Write(LenL3[i]);
                    Data.Write(LenR1[i]);
                    Data.Write(LenR2[i]);
                    Data.Write(LenR3[i]);
                }
            }
        }
    }
}
