/*
 * Gathers lookups, equality and persistence helpers for the beam reinforcement data, plus the
 * per-page control state classes nested in it. Hooks and covers are found by exact name in the
 * InfoData catalogues, covers also by distance within a tolerance, and cover lists are rendered
 * into a combo box. Arbitrary reinforcement shapes are turned into ArbitraryBarInfo rows with
 * their counts, spacings and catalogue bar names. The nested stirrup class writes indices, family
 * names and lengths to a binary stream in a fixed order, reads them back according to the static
 * VersionLoad, and rebuilds its bar, hook and cover objects from them in SetDefault.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.Windows.Forms;

using System.Windows;

using REX.Common;
using REX.Common.Revit.Parameters;
using REX.Common.Geometry;
using REX.Common.Structural.FiniteElements;
using REX.Common.Structural.Concrete;
using REX.Common.AnalysisModel;
using REX.Common.Reinforcement;
using REX.Common.Database;

using REX.Geometry;
using REX.Geometry.Common; 
using REX.Geometry.Structure;
using REX.Geometry.Revit;

using REX.ApplicationServices;

using REX.Controls;
using REX.Controls.Forms;

using REX.Common.AnalysisModel.Loads;


using Autodesk.REX.Framework;

using Autodesk.ResultsBuilder;
using Autodesk.ResultsBuilder.DBApplication;

using AdWin = ASD.ManagedObjects;   
using RevitAPI = Autodesk.Revit;
using RevitAPIUI = Autodesk.Revit.UI;

using Autodesk.ASD.Interop;
using RObj = RobotOM;
using ROCalc;

using REX.Common.Units;

namespace REX.DReinfBeam
{
    internal partial class Data : REXData, IREXRevitData
    {
        /// <summary>
        /// Searches the main hook catalogue first, then the stirrup/tie hook catalogue, with an
        /// exact, case-sensitive name match, and returns -1 when neither holds the name. The index
        /// is local to whichever list matched, so the caller cannot tell the two lists apart. A
        /// name that appears in both lists resolves to the main hook.
        /// </summary>
        public int GetIndexHook(string str)
        {
            for (int i = 0; i < InfoData.Count_ReinfHook; i++)
            {
                REXHook hook = InfoData.Get_ReinfHook(i);
                if (str == hook.Name)
                    return i;
            }

            // This loop is reached only when no main hook matched, so a hit here is an index into
            // the stirrup/tie hook list.
            for (int i = 0; i < InfoData.Count_ReinfStirrupTieHook; i++)
            {
                REXHook hook = InfoData.Get_ReinfStirrupTieHook(i);
                if (str == hook.Name)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Returns the index of the first cover whose name matches exactly, or -1 when none does.
        /// </summary>
        public int GetIndexCover(string str)
        {
            for (int i = 0; i < InfoData.Count_ReinfCover; i++)
            {
                REXCover cover = InfoData.Get_ReinfCover(i);
                if (str == cover.Name)
                    return i;
            }

            return -1;
        }

        public double TheorSectCoefficient
        {
            get
            {
                return TheorSectCoeff;
            }
        }

        /// <summary>
        /// The backing flag is also compared by operator ==, so toggling it makes two otherwise
        /// identical Data objects unequal.
        /// </summary>
        public bool UsingContentGenerator
        {
            get
            {
                return UseContentGenerator;
            }
            set
            {
                UseContentGenerator = value;
            }
        }

        /// <summary>
        /// Rebuilds the combo so that item i always stands for covers[i], each shown as "Name
        /// &lt;distance&gt;" with the distance in display units. It selects the item whose name and
        /// distance both equal currCover and returns true when such an item was found. If several
        /// covers match, the last one stays selected. With a null combo or list nothing is touched;
        /// an empty list still clears the combo. Both of those cases return false.
        /// </summary>
        public bool FillCoverComboBox(REXComboBox combo, ReadOnlyCollection<REXCover> covers, REXCover currCover)
        {
            bool selected = false;

            // The combo is cast to object so the null test is a plain reference check and bypasses
            // any overloaded operator on the control type.
            if (covers != null && (object)combo != null)
            {
                combo.Items.Clear();

                if (covers.Count > 0)
                {
                    for (int i = 0; i < covers.Count; i++)
                    {
                        // The distance is converted from base units using the cover dimension unit
                        // type before it goes into the item text.
                        string distText = ThisExtension.Units.DisplayTextFromBase(covers[i].Distance, EUnitType.Dimensions_Cover, 1, true);
                        combo.Items.Add(covers[i].Name + " <" + distText + ">");

                        // Distances are compared with exact double equality, not a tolerance, so
                        // currCover must carry the same stored value as the list entry.
                        if (currCover != null && currCover.Distance == covers[i].Distance && currCover.Name == covers[i].Name)
                        {
                            combo.SelectedIndex = i;
                            selected = true;
                        }
                    }
                }
            }

            return selected;
        }

        /// <summary>
        /// Returns the cover whose Distance lies within 0.0005 of the requested value, in the same
        /// units as Distance. For example, a request for 0.03 matches a cover at 0.0304 (difference
        /// 0.0004) but not one at 0.0306. The loop does not stop at the first hit, so the last
        /// match in the list wins. A null list or a distance of zero or less yields null.
        /// </summary>
        public REXCover GetCover(ReadOnlyCollection<REXCover> covers, double distance)
        {
            REXCover found = null;
            double tolerance = 0.0005;

            if (covers != null && distance > 0)
            {
                foreach (REXCover cover in covers)
                {
                    if (System.Math.Abs(cover.Distance - distance) <= tolerance)
                        found = cover;
                }
            }

            return found;
        }

        /// <summary>
        /// Appends one ArbitraryBarInfo for each arbitrary bar, then one for each arbitrary
        /// stirrup, to Arbitrary.ArbitraryBars without clearing what the list already holds. The
        /// bar and stirrup entries get the given style names. The method returns true only when
        /// ArbitRnf exists; Arbitrary is created even when it returns false.
        /// </summary>
        public bool FillArbitraryInfoFromArbitRnf(string BarStyleName, string StirStyleName)
        {
            if (Arbitrary == null)
                Arbitrary = new ArbitraryInfo();

            if (ArbitRnf != null && ArbitRnf.Exist)
            {
                if (ArbitRnf.Bars.Count > 0)
                {
                    for (int i = 0; i < ArbitRnf.Bars.Count; i++)
                    {
                        AREXRnfShapeBar shapeBar = ArbitRnf.Bars[i];
                        ArbitraryBarInfo info = new ArbitraryBarInfo();

                        info.BarShape = shapeBar.ShapeCode;
                        info.Style = BarStyleName;
                        info.Diameter = shapeBar.GetBar().dblDiam;

                        // The fallback type text is the diameter scaled by 1000. It is replaced
                        // below when a catalogue bar matches both the diameter and the steel.
                        double diam = shapeBar.GetBar().dblDiam * 1000;
                        info.BarType = diam.ToString();

                        string steel = shapeBar.GetBar().strSteel;
                        diam = shapeBar.GetBar().dblDiam;

                        // A catalogue bar qualifies when its diameter is within 0.001 of the
                        // shape's diameter and one of its parameters uses a material with the same
                        // name as the shape's steel.
                        foreach (REXBar bar in InfoData.CollectionReinfBar)
                        {
                            if (System.Math.Abs(bar.Diameter - diam) < 0.001)
                            {
                                foreach (REXBarParam param in bar.CollectionParameter)
                                {
                                    if (param.Material.Name == steel)
                                    {
                                        info.BarType = bar.Name;
                                        // This break leaves only the parameter loop. The outer
                                        // loop keeps scanning, so the last qualifying catalogue
                                        // bar supplies the name.
                                        break;
                                    }
                                }
                            }
                        }

                        info.Material = steel;

                        // The count is the sum of the element counts of all zones, added onto the
                        // new info's initial Count. For example, zones of 5 and 3 elements add 8.
                        // The spacing is taken from the first zone only. Bars without a zone entry
                        // at their index, or with no zones, count as a single bar with zero
                        // spacing.
                        if (i < ArbitRnf.BarZones.Count && ArbitRnf.BarZones[i] != null && ArbitRnf.BarZones[i].NumZones > 0)
                        {
                            RnfDistZone[] zones = ArbitRnf.BarZones[i].GetZonesArray();
                            for (int j = 0; j < ArbitRnf.BarZones[i].NumZones; j++)
                            {
                                info.Count += zones[j].intElemNum;
                            }
                            info.Spacing = zones[0].dblSpacing;
                        }
                        else
                        {
                            info.Count = 1;
                            info.Spacing = 0;
                        }

                        Arbitrary.ArbitraryBars.Add(info);
                    }
                }

                if (ArbitRnf.Stirrups.Count > 0)
                {
                    for (int i = 0; i < ArbitRnf.Stirrups.Count; i++)
                    {
                        AREXRnfShapeStirrup shapeStirrup = ArbitRnf.Stirrups[i];
                        ArbitraryBarInfo info = new ArbitraryBarInfo();

                        info.BarShape = shapeStirrup.ShapeCode;
                        info.Style = StirStyleName;
                        info.Diameter = shapeStirrup.GetStirrup().dblDiam;

                        double diam = shapeStirrup.GetStirrup().dblDiam * 1000;
                        info.BarType = diam.ToString();

                        string steel = shapeStirrup.GetStirrup().strSteel;
                        diam = shapeStirrup.GetStirrup().dblDiam;

                        foreach (REXBar bar in InfoData.CollectionReinfBar)
                        {
                            if (System.Math.Abs(bar.Diameter - diam) < 0.001)
                            {
                                foreach (REXBarParam param in bar.CollectionParameter)
                                {
                                    if (param.Material.Name == steel)
                                    {
                                        info.BarType = bar.Name;
                                        break;
                                    }
                                }
                            }
                        }

                        info.Material = steel;

                        // Unlike the bar branch, there is no bounds check here, so StirZones must
                        // hold an entry for every stirrup index.
                        if (ArbitRnf.StirZones[i] != null && ArbitRnf.StirZones[i].NumZones > 0)
                        {
                            RnfDistZone[] zones = ArbitRnf.StirZones[i].GetZonesArray();
                            for (int j = 0; j < ArbitRnf.StirZones[i].NumZones; j++)
                            {
                                info.Count += zones[j].intElemNum;
                            }
                            info.Spacing = zones[0].dblSpacing;
                        }
                        else
                        {
                            info.Count = 1;
                            info.Spacing = 0;
                        }

                        Arbitrary.ArbitraryBars.Add(info);
                    }
                }

                return true;
            }

            return false;
        }

        public int EsSerializationVersion
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// When both sides are non-null, the operator compares geometry, arbitrary reinforcement,
        /// database names, the source program and the two flags, using each member type's own !=
        /// operator. The six Forms members are compared only when both objects have ParamRnf.Exist
        /// set; if only one side has it, they are skipped. Two nulls compare equal, and a null
        /// against a non-null compares unequal.
        /// </summary>
        public static bool operator ==(Data d1, Data d2)
        {
            if ((object)d1 != null && (object)d2 != null)
            {
                if (d1.GeomData != d2.GeomData) return false;

                if (d1.ParamRnf.Exist && d2.ParamRnf.Exist)
                {
                    if (d1.FormsStrr != d2.FormsStrr ||
                        d1.FormsMain != d2.FormsMain ||
                        d1.FormsZone != d2.FormsZone ||
                        d1.FormsAdd != d2.FormsAdd ||
                        d1.FormsAdd2 != d2.FormsAdd2 ||
                        d1.FormsBarDivision != d2.FormsBarDivision)
                        return false;
                }

                if (d1.ArbitRnf != d2.ArbitRnf) return false;

                if (d1.BarDbName != d2.BarDbName ||
                    d1.NoReinfGeneration != d2.NoReinfGeneration ||
                    d1.ShapeDbName != d2.ShapeDbName ||
                    d1.SourceProgram != d2.SourceProgram ||
                    d1.UseContentGenerator != d2.UseContentGenerator)
                    return false;
            }

            if ((object)d1 != null && (object)d2 == null) return false;
            if ((object)d2 != null && (object)d1 == null) return false;

            return true;
        }

        public static bool operator !=(Data d1, Data d2)
        {
            if (d1 == d2) return false;

            return true;
        }

        /// <summary>
        /// Equals and GetHashCode defer to the base class rather than to operator ==, so
        /// Equals-based lookups do not use the member comparison above.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// InfoData is read only outside Automatic mode, mirroring OnSave so that reads and writes
        /// stay paired. The result is true whether or not anything was read.
        /// </summary>
        public bool OnLoad(REXExtensibleStorageReader Data)
        {
            if (Mode != DataMode.Automatic)
                InfoData.Load(Data);

            return true;
        }

        /// <summary>
        /// This must use the same mode test as OnLoad, or a stored record would be read without
        /// having been written, or the reverse.
        /// </summary>
        public bool OnSave(REXExtensibleStorageWriter Data)
        {
            if (Mode != DataMode.Automatic)
                InfoData.Save(Data);

            return true;
        }

        /// <summary>
        /// A shared static factor applied to Cover, LapS and AddStirSpacing as they are loaded;
        /// with its value of 1 it leaves them unchanged. Changing it affects every Data instance.
        /// </summary>
        public static double ImpToMetric = 1;

        public class UserCntrlSections : UserCntrl
        {
            private Data m_Data;

            /// <summary>
            /// Holds three flags per span, indexed by the span times three plus the position within
            /// that span.
            /// </summary>
            public bool[] SectionDraw;

            public UserCntrlSections(Data Data)
            {
                Clear(1);
                m_Data = Data;
            }

            /// <summary>
            /// After this call SectionDraw is null, so Save would fail until Clear(int) or Load
            /// allocates the array again.
            /// </summary>
            public void Clear()
            {
                SectionDraw = null;
            }

            /// <summary>
            /// Allocates 3 × NoSpan flags, all set to true. For example, two spans give six
            /// entries.
            /// </summary>
            public void Clear(int NoSpan)
            {
                SectionDraw = new bool[3 * NoSpan];
                for (int i = 0; i < SectionDraw.Length; i++)
                {
                    SectionDraw[i] = true;
                }
            }

            public void SetDefault()
            {
                Clear(1);
            }

            /// <summary>
            /// The layout is an Int32 length followed by one Boolean per flag, which Load reads
            /// back in the same order.
            /// </summary>
            public void Save(System.IO.BinaryWriter Data)
            {
                Data.Write(this.SectionDraw.Length);
                for (int i = 0; i < SectionDraw.Length; i++)
                {
                    Data.Write(this.SectionDraw[i]);
                }
            }

            /// <summary>
            /// The array is sized from the stored count, so the span count comes from the stream
            /// and not from the current geometry.
            /// </summary>
            public void Load(System.IO.BinaryReader Data)
            {
                int count = Data.ReadInt32();
                SectionDraw = new bool[count];
                for (int i = 0; i < count; i++)
                {
                    SectionDraw[i] = Data.ReadBoolean();
                }
            }

            /// <summary>
            /// Any two non-null instances compare equal, because SectionDraw contents are not
            /// compared. The operator only distinguishes null from non-null.
            /// </summary>
            public static bool operator ==(UserCntrlSections cntr1, UserCntrlSections cntr2)
            {
                if ((object)cntr1 != null && (object)cntr2 == null) return false;
                if ((object)cntr2 != null && (object)cntr1 == null) return false;

                return true;
            }

            public static bool operator !=(UserCntrlSections cntr1, UserCntrlSections cntr2)
            {
                if (cntr1 == cntr2) return false;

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
        /// Carries only the owning Data. Clearing, defaults, Save and Load do nothing, so no bytes
        /// are written to or read from the stream for this page.
        /// </summary>
        public class UserCntrlGeom : UserCntrl
        {
            private Data m_Data;

            public UserCntrlGeom(Data Data)
            {
                Clear(1);
                m_Data = Data;
            }

            public void Clear(int NoSpan)
            {
                
            }

            public void SetDefault()
            {
                
            }

            public void Save(System.IO.BinaryWriter Data)
            {
                
            }

            public void Load(System.IO.BinaryReader Data)
            {
                
            }

            public static bool operator ==(UserCntrlGeom cntr1, UserCntrlGeom cntr2)
            {
                if ((object)cntr1 != null && (object)cntr2 == null) return false;
                if ((object)cntr2 != null && (object)cntr1 == null) return false;

                return true;
            }

            public static bool operator !=(UserCntrlGeom cntr1, UserCntrlGeom cntr2)
            {
                if (cntr1 == cntr2) return false;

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
        /// Stirrup page state. Each combo index is paired with a family name string; the resolved
        /// bar, hook, parameter and cover objects are rebuilt from those pairs in SetDefault and
        /// are never serialized.
        /// </summary>
        public class UserCntrlStirr : UserCntrl
        {
            public int Cntr_ComboImageIndx1;
            public int Cntr_ComboIndx1_1;
            public int Cntr_ComboIndx1_2;
            public int Cntr_ComboIndx2;
            public int Cntr_ComboIndx3_1;
            public int Cntr_ComboIndx3_2;
            public int Cntr_ComboIndx4;
            public int Cntr_ComboIndx5;
            public int Cntr_ComboIndx7;
            public int Cntr_ComboIndx8;
            public int Cntr_ComboIndx10;
            public int Cntr_ComboIndx11;
            public int Cntr_ComboCover;
            public string Cntr_FamiliesIndx1_1;
            public string Cntr_FamiliesIndx1_2;
            public string Cntr_FamiliesIndx2;
            public string Cntr_FamiliesIndx3_1;
            public string Cntr_FamiliesIndx3_2;
            public string Cntr_FamiliesIndx4;
            public string Cntr_FamiliesIndx5;
            public string Cntr_FamiliesIndx7;
            public string Cntr_FamiliesIndx8;
            public string Cntr_FamiliesIndx10;
            public string Cntr_FamiliesIndx11;
            public string Cntr_FamiliesCover;
            public RnfStirType TypeReinf;
            public REXBar RebarStr;
            public REXBar RebarAddStr;
            public REXBar RebarAddBar;
            public REXHook HookStr1;
            public REXHook HookStr11;
            public REXHook HookStr2;
            public REXHook HookStr21;
            public REXHook HookAddStr;
            public REXBarParam ParamStirrup;
            public REXBarParam ParamAddBar;
            public REXBarParam ParamAddStr;
            public REXCover NewCover;
            public int SpanStirr;
            public double LapS;
            public double Cover;
            public bool CheckBox;
            public bool AddStirDistrDiffrent;
            public double AddStirSpacing;

            private Data m_Data;

            /// <summary>
            /// Clear runs before m_Data is assigned, which works only because Clear does not touch
            /// m_Data; SetDefault does use it.
            /// </summary>
            public UserCntrlStirr(Data Data)
            {
                Clear(1);
                m_Data = Data;
            }

            /// <summary>
            /// Resets the hook selectors 1_1, 3_1 and 11 to -1 and the other indices to 0. Family
            /// names become empty, the type becomes CLOSED, and the resolved objects become null.
            /// NoSpan is not used.
            /// </summary>
            public void Clear(int NoSpan)
            {
                Cntr_ComboIndx1_1 = -1;
                Cntr_ComboIndx1_2 = 0;
                Cntr_ComboIndx10 = 0;
                Cntr_ComboIndx11 = -1;
                Cntr_ComboIndx2 = 0;
                Cntr_ComboIndx3_1 = -1;
                Cntr_ComboIndx3_2 = 0;
                Cntr_ComboIndx4 = 0;
                Cntr_ComboIndx5 = 0;
                Cntr_ComboIndx7 = 0;
                Cntr_ComboIndx8 = 0;
                Cntr_ComboCover = 0;
                Cntr_ComboImageIndx1 = 0;

                Cntr_FamiliesIndx1_1 = "";
                Cntr_FamiliesIndx1_2 = "";
                Cntr_FamiliesIndx11 = "";
                Cntr_FamiliesIndx2 = "";
                Cntr_FamiliesIndx3_1 = "";
                Cntr_FamiliesIndx3_2 = "";
                Cntr_FamiliesIndx4 = "";
                Cntr_FamiliesIndx5 = "";
                Cntr_FamiliesIndx7 = "";
                Cntr_FamiliesIndx8 = "";
                Cntr_FamiliesIndx10 = "";
                Cntr_FamiliesCover = "";

                TypeReinf = RnfStirType.CLOSED;

                RebarStr = null;
                RebarAddStr = null;
                RebarAddBar = null;

                HookStr1 = null;
                HookStr2 = null;
                HookStr11 = null;
                HookStr21 = null;
                HookAddStr = null;

                ParamStirrup = null;
                ParamAddBar = null;
                ParamAddStr = null;

                NewCover = null;

                SpanStirr = 0;
                Cover = 0;
                LapS = 0;
                CheckBox = false;

                AddStirDistrDiffrent = false;
                AddStirSpacing = 0;
            }

            /// <summary>
            /// Applies the geometry-based defaults first. For the two results-builder interface
            /// types it then replaces the stirrup, additional bar and additional stirrup bars and
            /// parameters with the default steels. The family strings are passed by value here, so
            /// only the bar and parameter references can change.
            /// </summary>
            public void SetDefault(REXInterfaceType ItfType, REXUnitsSystemType UnitSystem, string DefSteelBar, string DefSteelStirrup)
            {
                SetDefault();

                if (ItfType == REXInterfaceType.ResultsBuilderCalc || ItfType == REXInterfaceType.ResultsBuilderDesign)
                {
                    m_Data.SetDefaultSteel(ref RebarStr, Cntr_FamiliesIndx2, ref ParamStirrup, Cntr_FamiliesIndx4, DefSteelStirrup);
                    m_Data.SetDefaultSteel(ref RebarAddBar, Cntr_FamiliesIndx5, ref ParamAddBar, Cntr_FamiliesIndx7, DefSteelBar);
                    m_Data.SetDefaultSteel(ref RebarAddStr, Cntr_FamiliesIndx8, ref ParamAddStr, Cntr_FamiliesIndx10, DefSteelStirrup);
                }
            }

            /// <summary>
            /// Needs m_Data and its geometry to be in place. It clamps the lengths and span, then
            /// resolves the bars, parameters, hooks and cover from the stored index/family pairs.
            /// </summary>
            public void SetDefault()
            {
                double dbl;
                double Hel, Bel;

                dbl = 0;

                Bel = m_Data.GeomData.GeomBBeam;
                Hel = m_Data.GeomData.GeomHBeam;

                // These two tests leave dbl at the smaller of the beam width and height; equal
                // sides give the same value from either test.
                if (Bel <= Hel)
                    dbl = Bel;
                if (Bel >= Hel)
                    dbl = Hel;

                // A span number outside 1..GeomNumberSpan falls back to the first span.
                if (SpanStirr < 1 || SpanStirr > m_Data.GeomData.GeomNumberSpan)
                    SpanStirr = 1;

                // Worked example with B = 0.3, H = 0.5 and m_Data.Cover = 0.03. CoverMin is 0.03
                // and CoverMax is max(0.15, 0.03) = 0.15, so an out-of-range Cover becomes 0.06.
                // LapSMax is 0.44, so an out-of-range LapS becomes 0.3 / 8 = 0.0375.
                if (Cover < CoverMin ||Cover > CoverMax)
                    Cover = m_Data.Cover * 2;
                if (LapS < LapSMin || LapS > LapSMax)
                    LapS = dbl / 8;

                // The caps matter when the default itself overshoots. For example, with B = 0.1, H
                // = 0.5 and Cover = 0.03, CoverMax is 0.05 while the default 0.06 exceeds it, so
                // Cover ends at 0.05.
                if (Cover > CoverMax)
                    Cover = CoverMax;

                if (LapS > LapSMax)
                    LapS = LapSMax;

                // Any stirrup type other than these four is replaced by CLOSED.
                if (TypeReinf != RnfStirType.CLOSED &&
                    TypeReinf != RnfStirType.FOUR_LEG &&
                    TypeReinf != RnfStirType.SEISMIC &&
                    TypeReinf != RnfStirType.U_LETTER)
                {
                    TypeReinf = RnfStirType.CLOSED;
                }

                // The bars must be resolved before the parameters, because SetParameter takes the
                // resolved bar as input.
                RebarStr = m_Data.SetRebar(Cntr_FamiliesIndx2, Cntr_ComboIndx2);
                RebarAddBar = m_Data.SetRebar(Cntr_FamiliesIndx5, Cntr_ComboIndx5);
                RebarAddStr = m_Data.SetRebar(Cntr_FamiliesIndx8, Cntr_ComboIndx8);

                // The family and combo fields are passed by ref, so the lookup can rewrite the
                // stored selection as well as return the parameter.
                ParamStirrup = m_Data.SetParameter(RebarStr, ref Cntr_FamiliesIndx4, ref Cntr_ComboIndx4, ref Cntr_FamiliesIndx2);                
                ParamAddBar = m_Data.SetParameter(RebarAddBar, ref Cntr_FamiliesIndx7, ref Cntr_ComboIndx7, ref Cntr_FamiliesIndx5);
                ParamAddStr = m_Data.SetParameter(RebarAddStr, ref Cntr_FamiliesIndx10, ref Cntr_ComboIndx10, ref Cntr_FamiliesIndx8);

                // Stirrup hooks come from the stirrup hook catalogue. A -1 index left by Clear is
                // passed through unchanged.
                HookAddStr = m_Data.SetHookStirr(Cntr_FamiliesIndx11, Cntr_ComboIndx11);
                HookStr1 = m_Data.SetHookStirr(Cntr_FamiliesIndx1_1, Cntr_ComboIndx1_1);
                HookStr2 = m_Data.SetHookStirr(Cntr_FamiliesIndx1_2, Cntr_ComboIndx1_2);
                HookStr11 = m_Data.SetHookStirr(Cntr_FamiliesIndx3_1, Cntr_ComboIndx3_1);
                HookStr21 = m_Data.SetHookStirr(Cntr_FamiliesIndx3_2, Cntr_ComboIndx3_2);

                // An existing NewCover is kept. Whenever a cover object is available, its distance
                // overrides the clamped Cover value above.
                if (NewCover == null)
                    NewCover = m_Data.SetCover(Cntr_FamiliesCover, Cntr_ComboCover);

                if (NewCover != null)
                    Cover = NewCover.Distance;

                // dbl now holds the longest span. For spans of 4.0 and 6.0, an out-of-range
                // AddStirSpacing becomes 6.0 / 20 = 0.3. The lower bound reads RebarAddStr, so
                // SetRebar must have returned a bar for it.
                dbl = 0;
                for (int j = 0; j < m_Data.GeomData.GeomNumberSpan; j++)
                {
                    if (m_Data.GeomData.GeomSpan[j] > dbl)
                        dbl = m_Data.GeomData.GeomSpan[j];
                }
                if (AddStirSpacing < RebarAddStr.Diameter || AddStirSpacing > dbl)
                    AddStirSpacing = dbl / 20.0;
            }

            /// <summary>
            /// Always writes the full current layout. Load reads the same sequence and skips the
            /// fields that older VersionLoad values lack, so any reordering here must be mirrored
            /// there.
            /// </summary>
            public void Save(System.IO.BinaryWriter Data)
            {
                Data.Write(this.Cntr_ComboIndx1_1);
                Data.Write(this.Cntr_ComboIndx1_2);
                Data.Write(this.Cntr_ComboIndx2);
                Data.Write(this.Cntr_ComboIndx3_1);
                Data.Write(this.Cntr_ComboIndx3_2);
                Data.Write(this.Cntr_ComboIndx4);
                Data.Write(this.Cntr_ComboIndx5);
                Data.Write(this.Cntr_ComboIndx7);
                Data.Write(this.Cntr_ComboIndx8);
                Data.Write(this.Cntr_ComboIndx10);
                Data.Write(this.Cntr_ComboIndx11);
                Data.Write(this.Cntr_ComboImageIndx1);
                Data.Write(this.Cntr_FamiliesIndx1_1);
                Data.Write(this.Cntr_FamiliesIndx1_2);
                Data.Write(this.Cntr_FamiliesIndx10);
                Data.Write(this.Cntr_FamiliesIndx11);
                Data.Write(this.Cntr_FamiliesIndx2);
                Data.Write(this.Cntr_FamiliesIndx3_1);
                Data.Write(this.Cntr_FamiliesIndx3_2);
                Data.Write(this.Cntr_FamiliesIndx4);
                Data.Write(this.Cntr_FamiliesIndx5);
                Data.Write(this.Cntr_FamiliesIndx7);
                Data.Write(this.Cntr_FamiliesIndx8);
                Data.Write(this.Cntr_ComboCover);
                Data.Write(this.Cntr_FamiliesCover);
                Data.Write((int)this.TypeReinf);
                Data.Write(this.SpanStirr);
                Data.Write(this.Cover);
                Data.Write(this.LapS);
                Data.Write(this.CheckBox);

                Data.Write(this.AddStirDistrDiffrent);
                Data.Write(this.AddStirSpacing);
            }

            /// <summary>
            /// Fields skipped for older versions keep whatever values they held before the call,
            /// typically those set by Clear. Lengths are scaled by ImpToMetric.
            /// </summary>
            public void Load(System.IO.BinaryReader Data)
            {
                Cntr_ComboIndx1_1 = Data.ReadInt32();
                // Hook selector 1_2 and the 3_1/3_2 pairs exist only from version 10 on.
                if (VersionLoad >= 10)
                    Cntr_ComboIndx1_2 = Data.ReadInt32();
                
                Cntr_ComboIndx2 = Data.ReadInt32();
                
                if (VersionLoad >= 10)
                {
                    Cntr_ComboIndx3_1 = Data.ReadInt32();
                    Cntr_ComboIndx3_2 = Data.ReadInt32();
                }
                
                Cntr_ComboIndx4 = Data.ReadInt32();
                Cntr_ComboIndx5 = Data.ReadInt32();
                Cntr_ComboIndx7 = Data.ReadInt32();
                Cntr_ComboIndx8 = Data.ReadInt32();
                Cntr_ComboIndx10 = Data.ReadInt32();
                Cntr_ComboIndx11 = Data.ReadInt32();
                Cntr_ComboImageIndx1 = Data.ReadInt32();

                Cntr_FamiliesIndx1_1 = Data.ReadString();
                if (VersionLoad >= 10)
                    Cntr_FamiliesIndx1_2 = Data.ReadString();
                Cntr_FamiliesIndx10 = Data.ReadString();
                Cntr_FamiliesIndx11 = Data.ReadString();
                Cntr_FamiliesIndx2 = Data.ReadString();
                
                if (VersionLoad >= 10)
                {
                    Cntr_FamiliesIndx3_1 = Data.ReadString();
                    Cntr_FamiliesIndx3_2 = Data.ReadString();
                }
                
                Cntr_FamiliesIndx4 = Data.ReadString();
                Cntr_FamiliesIndx5 = Data.ReadString();
                Cntr_FamiliesIndx7 = Data.ReadString();
                Cntr_FamiliesIndx8 = Data.ReadString();

                // The cover selection pair is stored only from version 12 on, placed between
                // family 8 and the stirrup type, exactly where Save writes it.
                if (VersionLoad >= 12)
                {
                    Cntr_ComboCover = Data.ReadInt32();
                    Cntr_FamiliesCover = Data.ReadString();
                }

                TypeReinf = (RnfStirType)Data.ReadInt32();

                SpanStirr = Data.ReadInt32();
                Cover = Data.ReadDouble() * ImpToMetric;
                LapS = Data.ReadDouble() * ImpToMetric;
                CheckBox = Data.ReadBoolean();

                // The additional stirrup distribution flag and spacing exist only from version 11
                // on.
                if (VersionLoad >= 11)
                {
                    AddStirDistrDiffrent = Data.ReadBoolean();
                    AddStirSpacing = Data.ReadDouble() * ImpToMetric;
                }
            }

            /// <summary>
            /// Half of the smaller beam dimension, but never below the base cover. For example, B =
            /// 0.3 and H = 0.5 give 0.15.
            /// </summary>
            public double CoverMax
            {
                get
                {
                    double Bel, Hel, dbl1;

                    dbl1 = 0;

                    Bel = m_Data.GeomData.GeomBBeam;
                    Hel = m_Data.GeomData.GeomHBeam;

                    if (Bel <= Hel)
                        dbl1 = Bel;
                    if (Bel >= Hel)
                        dbl1 = Hel;

                    dbl1 = dbl1 / 2;

                    if (dbl1 < m_Data.Cover)
                        dbl1 = m_Data.Cover;

                    return dbl1;
                }
            }

            /// <summary>
            /// The beam height minus twice the cover, floored at twice the cover. For example, with
            /// cover 0.03, H = 0.5 gives 0.44, while H = 0.1 would give 0.04 and is raised to 0.06.
            /// </summary>
            public double LapSMax
            {
                get
                {
                    double dbl1;

                    dbl1 = m_Data.GeomData.GeomHBeam - 2*m_Data.Cover;
                    
                    if (dbl1 < 2*m_Data.Cover)
                        dbl1 = 2*m_Data.Cover;
                    
                    return dbl1;
                }
            }

            public double CoverMin
            {
                get
                {
                    return m_Data.Cover;
                }
            }

            public double LapSMin
            {
                get
                {
                    return m_Data.Cover * 2;
                }
            }

            /// <summary>
            /// U-shaped stirrups use HookStr2 and every other type uses HookStr1. The setter
            /// follows the same rule, so changing TypeReinf afterwards switches which stored hook
            /// is read.
            /// </summary>
            public REXHook HookStr
            {
                get
                {
                    if (TypeReinf == RnfStirType.U_LETTER)
                        return HookStr2;

                    return HookStr1;
                }
                set
                {
                    if (TypeReinf == RnfStirType.U_LETTER)
                        HookStr2 = value;
                    else
                        HookStr1 = value;
                }
            }

            /// <summary>
            /// Compares only part of the state. Combo and family indices 3_1, 3_2, 4, 7 and 10 are
            /// not compared, and neither is TypeReinf. Lengths count as equal within
            /// REXGeometry.EpsilonLength.
            /// </summary>
            public static bool operator ==(UserCntrlStirr cntr1, UserCntrlStirr cntr2)
            {
                if ((object)cntr1 != null && (object)cntr2 != null)
                {
                    if (cntr1.Cntr_ComboImageIndx1 != cntr2.Cntr_ComboImageIndx1) return false;
                    if (cntr1.Cntr_ComboIndx1_1 != cntr2.Cntr_ComboIndx1_1) return false;
                    if (cntr1.Cntr_ComboIndx1_2 != cntr2.Cntr_ComboIndx1_2) return false;
                    if (cntr1.Cntr_ComboIndx11 != cntr2.Cntr_ComboIndx11) return false;
                    if (cntr1.Cntr_ComboIndx2 != cntr2.Cntr_ComboIndx2) return false;
                
                    if (cntr1.Cntr_ComboIndx5 != cntr2.Cntr_ComboIndx5) return false;
                    if (cntr1.Cntr_ComboIndx8 != cntr2.Cntr_ComboIndx8) return false;
                
                    
                    if (cntr1.Cntr_FamiliesIndx1_1 != cntr2.Cntr_FamiliesIndx1_1) return false;
                    if (cntr1.Cntr_FamiliesIndx1_2 != cntr2.Cntr_FamiliesIndx1_2) return false;
                    if (cntr1.Cntr_FamiliesIndx11 != cntr2.Cntr_FamiliesIndx11) return false;
                    if (cntr1.Cntr_FamiliesIndx2 != cntr2.Cntr_FamiliesIndx2) return false;
                   
                    if (cntr1.Cntr_FamiliesIndx5 != cntr2.Cntr_FamiliesIndx5) return false;
                    if (cntr1.Cntr_FamiliesIndx8 != cntr2.Cntr_FamiliesIndx8) return false;
                    
                    if (cntr1.CheckBox != cntr2.CheckBox) return false;
                    if (cntr1.SpanStirr != cntr2.SpanStirr) return false;
                    if (System.Math.Abs(cntr1.Cover - cntr2.Cover) > REXGeometry.EpsilonLength) return false;
                    if (System.Math.Abs(cntr1.LapS - cntr2.LapS) > REXGeometry.EpsilonLength) return false;
                    if (cntr1.AddStirDistrDiffrent != cntr2.AddStirDistrDiffrent) return false;
                    if (System.Math.Abs(cntr1.AddStirSpacing - cntr2.AddStirSpacing) > REXGeometry.EpsilonLength) return false;

                    // This depends on the static Data.VersionLoad at the time of comparison, so
                    // the same two objects can compare differently once another version has been
                    // loaded.
                    if (Data.VersionLoad >= 12)
                    {
                        if (cntr1.Cntr_ComboCover != cntr2.Cntr_ComboCover) return false;
                        if (cntr1.Cntr_FamiliesCover != cntr2.Cntr_FamiliesCover) return false;
                    }
                }

                // Two nulls compare equal; a null against a non-null compares unequal.
                if ((object)cntr1 != null && (object)cntr2 == null) return false;
                if ((object)cntr2 != null && (object)cntr1 == null) return false;

                return true;
            }

            public static bool operator !=(UserCntrlStirr cntr1, UserCntrlStirr cntr2)
            {
                if (cntr1 == cntr2) return false;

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
        public partial class UserCntrlBarMain : UserCntrl
        {
            public int Cntr_ComboIndx1;
            public int Cntr_ComboIndx2;
            public int Cntr_ComboIndx4;
            public int Cntr_ComboIndx5;
            public int Cntr_ComboIndx7;
            public int Cntr_ComboIndx8;
            public string Cntr_FamiliesIndx1;
            public string Cntr_FamiliesIndx2;
            public string Cntr_FamiliesIndx4;
            public string Cntr_FamiliesIndx5;
            public string Cntr_FamiliesIndx7;
            public string Cntr_FamiliesIndx8;
            public REXBar RebarTop;
            public REXBar RebarBot;
            public REXHook HookTop;
            public REXHook HookBot;
            public REXBarParam ParamTop;
            public REXBarParam ParamBot;
            public int SpanBars;
            public int CountTop;
            public int CountBot;
            public double LengthA;
            public double LengthB;

            public bool DivideOverSupport;      
            public double BottomLengthA;
            public double BottomLengthB;
            public double SupportLength;

            private Data m_Data;

            /// <summary>
            /// Clear(1) runs before m_Data is set, matching the other control classes.
            /// </summary>
            public UserCntrlBarMain(Data Data)
            {
                Clear(1);

                m_Data = Data;
            }

            /// <summary>
            /// Sizes the new instance to the source's span count, shares the same owning Data, and
            /// then lets the source copy its values into it.
            /// </summary>
            public UserCntrlBarMain(UserCntrlBarMain source)
            {
                Clear(source.numSpan);

                this.m_Data = source.m_Data;

                source.CopyTo(this);
            }

            /// <summary>
            /// Copies using the target's own span count, so the target should already be sized for
            /// the spans it is meant to hold.
            /// </summary>
            public void CopyTo(UserCntrlBarMain target)
            {
                CopyTo(target, target.numSpan);
            }
        }
    }
}
