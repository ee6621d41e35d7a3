/*
 * Holds the per-application reinforcement data of the beam module and the code that stores and
 * restores it. UserCntrlReinfAreas builds and looks up theoretical reinforcement areas through a
 * swappable factory; the beam factory places areas by position along the beam. InfoContx keeps
 * bar, hook, cover and element-id lists with binary and extensible-storage persistence, and its
 * Revit and Other subclasses add geometry fields and copy one context into another.
 * ParametricReinf keeps the stirrups, zones and bar groups of automatic reinforcement, writes them
 * in a fixed order and reads them back in that same order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;
using System.Windows.Forms;

using REX.Common;
using REX.Common.Drawing;
using REX.Common.Geometry;
using REX.Common.Plugins.Wnd;
using REX.Common.Reinforcement;
using REX.Common.Revit.Parameters;
using REX.Common.Revit.Concrete;
using REX.Common.Structural.Concrete;
using REX.Forms;
using REX.GeometryScene;
using REX.Reinforcement;
using ReinfAreas = REX.Reinforcement.ReinfAreas;

namespace REX.DReinfBeam
    {
    internal partial class Data : REXData, IREXRevitData
        {
        #region Internal classes

        /// <summary>
        /// 配筋[ユーザーコントロール]：仮想的な配筋領域設定
        /// </summary>
        public partial class UserCntrlReinfAreas : UserCntrl
            {
            /// <summary>
            /// Returns the negation of the == operator declared for this type, so the two operators
            /// stay consistent.
            /// </summary>
            public static bool operator != (UserCntrlReinfAreas cntr1, UserCntrlReinfAreas cntr2)
                {
                if (cntr1 == cntr2)
                    {
                    return false;
                    }
                else
                    {
                    return true;
                    }
                }
            /// <summary>
            /// Both overrides defer to the base implementation, so Equals and GetHashCode behave as
            /// the base class defines them.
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
            /// 指定された場所にある配筋領域オブジェクトを取得する。※無いときはnull
            /// </summary>
            public ReinfAreas.CalculationPoints.ReinfArea GetReinfByPosition(ReinfAreas.CalculationPoints.ReinfArea area)
                {
                // Stays null when no area matches, which is the documented "not found" result.
                ReinfAreas.CalculationPoints.ReinfArea res = null;
                // Linear scan of TheoreticalReinf; the current factory decides what counts as the
                // same position, and the first match wins.
                foreach (ReinfAreas.CalculationPoints.ReinfArea ra in TheoreticalReinf)
                    {
                    if (m_currentFactory.ComparePosition(ra, area))
                        {
                        res = ra;
                        break;
                        }
                    }
                return res;
                }

            public void SetValues(int count, double step)
                {
                // Existing areas are removed first, so the list ends up with exactly count new
                // areas.
                Clear();

                //指定された個数と位置で配筋領域を"new"する。
                for (int i = 0; i < count; i++)
                    {
                    // Each area sits at the centre of its segment: for count 3 and step 2.0 the
                    // positions are 1.0, 3.0 and 5.0; a count of 0 leaves the list empty.
                    TheoreticalReinf.Add(m_currentFactory.CreateNew(i * step + 0.5 * step));
                    }
                }


            /// <summary>
            /// クラスのインスタンス化を支援するためのファクトリー抽象クラス。※"C#によるデザインパターン"
            /// </summary>
            public abstract class AreaReinfFactory
                {
                /// <summary>
                /// Creates an area with the concrete type's default constructor.
                /// </summary>
                public abstract ReinfAreas.CalculationPoints.ReinfArea CreateNew();
                /// <summary>
                /// Creates an area placed at pos along the member.
                /// </summary>
                public abstract ReinfAreas.CalculationPoints.ReinfArea CreateNew(double pos);
                /// <summary>
                /// Tells whether two areas occupy the same place; SetValues and GetReinfByPosition
                /// depend on it to create and match areas.
                /// </summary>
                public abstract bool ComparePosition(ReinfAreas.CalculationPoints.ReinfArea ra1, ReinfAreas.CalculationPoints.ReinfArea ra2);
                }

            /// <summary>
            /// 梁配筋領域クラスのファクトリー
            /// </summary>
            public class AreaReinfFactoryBeam : AreaReinfFactory
                {
                public override ReinfAreas.CalculationPoints.ReinfArea CreateNew()
                    {
                    // Beam area with default values.
                    return new ReinfAreas.CalculationPoints.ReinfAreaBeam();
                    }
                public override ReinfAreas.CalculationPoints.ReinfArea CreateNew(double pos)
                    {
                    // Only the position is known here; the two other values start as NaN until
                    // they are filled in.
                    return new ReinfAreas.CalculationPoints.ReinfAreaBeam(pos,
                                                                          double.NaN,
                                                                          double.NaN);
                    }
                public override bool ComparePosition(ReinfAreas.CalculationPoints.ReinfArea ra1, ReinfAreas.CalculationPoints.ReinfArea ra2)
                    {
                    bool res = false;
                    // The as casts yield null for areas that are not beam areas, and the null
                    // check below then makes the result false.
                    var ra1beam = ra1 as ReinfAreas.CalculationPoints.ReinfAreaBeam;
                    var ra2beam = ra2 as ReinfAreas.CalculationPoints.ReinfAreaBeam;
                    // Positions count as equal when they differ by less than
                    // REXGeometry.EpsilonRadian; for example 1.0 and 1.0 plus a tiny rounding
                    // error match, while 1.0 and 3.0 do not.
                    if (ra1beam != null && ra2beam != null && 
                        Math.Abs(ra1beam.Position - ra2beam.Position) < REXGeometry.EpsilonRadian)
                        {
                        //梁の場合は、"位置"が等しい。
                        res = true;
                        }
                    return res;
                    }
                }
            }

        /// <summary>
        /// 配筋[アプリケーション個別情報]
        /// </summary>
        public class InfoContx
            {
            #region Original_Constant

            /// <summary>
            /// Keys under which the element-id lists and the RSA flag are looked up in extensible
            /// storage.
            /// </summary>
            private const string Const_Rebar_Id_List = "RebarIdList";
            private const string Const_MountingPart_Id_List = "MountingPartIdList";
            private const string Const_ReinfFromRSA = "ReinfFromRSA";

            #endregion Original_Constant

            /// <summary>
            /// Lists are always non-null after construction, because the constructor runs Clear,
            /// which allocates them.
            /// </summary>
            private List<REXBar> ReinfBar;
            private List<REXHook> ReinfHook;
            private List<REXHook> ReinfStirrupTieHook;
            private List<REXCover> ReinfCover;
            /// <summary>
            /// Element ids kept as long values; they are turned into Revit ElementId objects only
            /// when written to extensible storage.
            /// </summary>
            private List<long> RebarInfoId;
            private List<long> MountPartInfoId;

            /// <summary>
            /// Reset to false by Clear; written and read by the binary Save and Load.
            /// </summary>
            public bool ReinfFromRSA;

            public InfoContx()
                {
                Clear();
                }

            #region Virtual_Method

            /// <summary>
            /// Virtual so that subclasses can reset their own fields after this base reset; the
            /// constructor calls it to build the lists.
            /// </summary>
            public virtual void Clear()
                {
                // Old lists are emptied before being replaced, so a ReadOnlyCollection view handed
                // out earlier shows no items afterwards and does not see later additions either.
                if (ReinfBar != null) { ReinfBar.Clear(); }
                if (ReinfHook != null) { ReinfHook.Clear(); }
                if (ReinfStirrupTieHook != null) { ReinfStirrupTieHook.Clear(); }
                if (ReinfCover != null) { ReinfCover.Clear(); }
                if (RebarInfoId != null) { RebarInfoId.Clear(); }
                if (MountPartInfoId != null) { MountPartInfoId.Clear(); }

                ReinfBar = new List<REXBar>();
                ReinfHook = new List<REXHook>();
                ReinfStirrupTieHook = new List<REXHook>();
                ReinfCover = new List<REXCover>();
                RebarInfoId = new List<long>();
                MountPartInfoId = new List<long>();
                ReinfFromRSA = false;
                }

            #endregion Virtual_Method

            public void SetDefault()
                {
                throw new Exception("The method or operation is not implemented.");
                }

            #region IO_Method

            /// <summary>
            /// Binary layout: rebar id count, each id as a 64-bit value, mounting-part id count,
            /// each id, then the RSA flag; Load reads the fields in this same order.
            /// </summary>
            public void Save(BinaryWriter Data)
                {
                Data.Write(RebarInfoId.Count);
                for (int i = 0; i < RebarInfoId.Count; i++)
                    {
                    Data.Write(RebarInfoId[i]);
                    }

                Data.Write(MountPartInfoId.Count);
                for (int i = 0; i < MountPartInfoId.Count; i++)
                    {
                    Data.Write(MountPartInfoId[i]);
                    }

                Data.Write(ReinfFromRSA);
                }

            /// <summary>
            /// Writes only the two id lists, converting each long to an ElementId; the
            /// reinforcement object lists are not part of this record.
            /// </summary>
            internal bool Save(REXExtensibleStorageWriter Data)
                {
                var rebars = new List<Autodesk.Revit.DB.ElementId>();
                RebarInfoId.ForEach(o =>
                    {
                    rebars.Add(new Autodesk.Revit.DB.ElementId(o));
                    });
                // Each list is stored as a whole under its key, so an empty id list is written as
                // an empty list.
                Data.Write(Const_Rebar_Id_List, rebars);

                var mountingParts = new List<Autodesk.Revit.DB.ElementId>();
                MountPartInfoId.ForEach(o =>
                    {
                    mountingParts.Add(new Autodesk.Revit.DB.ElementId(o));
                    });
                Data.Write(Const_MountingPart_Id_List, mountingParts);

                return true;
                }

            /// <summary>
            /// Reads the layout of Save, choosing the width of each field by VersionLoad; ids are
            /// appended to the current lists.
            /// </summary>
            public void Load(BinaryReader Data)
                {
                // The count is read for every version, so the loop below always advances past
                // every stored id.
                int count = Data.ReadInt32();
                for (int i = 0; i < count; i++)
                    {
                    // For versions above 21.0 each id is a 64-bit value that is read only to move
                    // past it; for those versions the extensible-storage Load fills the id lists.
                    if (VersionLoad > 21.0)
                        {
                        Data.ReadInt64();
                        }
                    else
                        {
                        // Versions up to 21.0 stored each id as a 32-bit value, which is widened
                        // to long here.
                        RebarInfoId.Add(Data.ReadInt32());
                        }
                    }

                // The mounting-part block exists only from version 20.0, so older data goes
                // straight to the flag.
                if (VersionLoad >= 20.0)
                    {
                    count = Data.ReadInt32();
                    for (int i = 0; i < count; i++)
                        {
                        if (VersionLoad > 21.0)
                            {
                            Data.ReadInt64();
                            }
                        else
                            {
                            MountPartInfoId.Add(Data.ReadInt32());
                            }
                        }
                    }

                // The RSA flag exists only from version 7.0; older data keeps the value set by
                // Clear.
                if (VersionLoad >= 7.0)
                    {
                    ReinfFromRSA = Data.ReadBoolean();
                    }
                }

            /// <summary>
            /// Counterpart of the extensible-storage Save, reading the same two keys.
            /// </summary>
            internal bool Load(REXExtensibleStorageReader Data)
                {
                // Only versions above 21.0 take their ids from extensible storage; for older data
                // this method adds nothing and still returns true.
                if (VersionLoad > 21.0)
                    {
                    var rebars = Data.Read<IList<Autodesk.Revit.DB.ElementId>>(Const_Rebar_Id_List);
                    foreach (var item in rebars)
                        {
                        // ElementId.Value gives the id as a long, matching the list type.
                        RebarInfoId.Add(item.Value);
                        }

                    var mountingParts = Data.Read<IList<Autodesk.Revit.DB.ElementId>>(Const_MountingPart_Id_List);
                    foreach (var item in mountingParts)
                        {
                        MountPartInfoId.Add(item.Value);
                        }
                    }

                return true;
                }


            #endregion IO_Method

            #region Add_Data

            /// <summary>
            /// Add methods append without any duplicate check, so the same object can be stored
            /// twice.
            /// </summary>
            public void Add_ReinfBar(REXBar value)
                {
                ReinfBar.Add(value);
                }

            public void Add_ReinfHook(REXHook value)
                {
                ReinfHook.Add(value);
                }
            public void Add_ReinfStirrupTieHook(REXHook value)
                {
                ReinfStirrupTieHook.Add(value);
                }

            public void Add_ReinfCover(REXCover value)
                {
                ReinfCover.Add(value);
                }

            public void Add_RebarInfoId(long value)
                {
                RebarInfoId.Add(value);
                }

            public void Add_MountPartInfoId(long value)
                {
                MountPartInfoId.Add(value);
                }

            #endregion Add_Data

            #region Clear_Data

            /// <summary>
            /// Each Clear_ method empties one list in place, so views handed out before still wrap
            /// it and show it empty.
            /// </summary>
            public void Clear_ReinfBar()
                {
                ReinfBar.Clear();
                }

            /// <summary>
            /// Clears both hook lists together, so regular and stirrup-tie hooks cannot be cleared
            /// on their own.
            /// </summary>
            public void Clear_ReinfHook()
                {
                ReinfHook.Clear();
                ReinfStirrupTieHook.Clear();
                }

            public void Clear_ReinfCover()
                {
                ReinfCover.Clear();
                }

            public void Clear_RebarInfoId()
                {
                RebarInfoId.Clear();
                }

            public void Clear_MountPartInfoId()
                {
                MountPartInfoId.Clear();
                }

            #endregion Clear_Data

            #region Get_Collection

            /// <summary>
            /// Each get wraps the live list, so the view reflects later additions until Clear
            /// replaces the list.
            /// </summary>
            public ReadOnlyCollection<REXBar> CollectionReinfBar
                {
                get { return new ReadOnlyCollection<REXBar>(ReinfBar); }
                }

            public ReadOnlyCollection<REXHook> CollectionReinfHook
                {
                get { return new ReadOnlyCollection<REXHook>(ReinfHook); }
                }

            public ReadOnlyCollection<REXHook> CollectionReinfStirrupTieHook
                {
                get { return new ReadOnlyCollection<REXHook>(ReinfStirrupTieHook); }
                }

            public ReadOnlyCollection<REXCover> CollectionReinfCover
                {
                get { return new ReadOnlyCollection<REXCover>(ReinfCover); }
                }

            #endregion Get_Collection

            #region Get_Data

            /// <summary>
            /// An index out of range yields a fresh default REXBar, not an exception; callers
            /// cannot tell that case from a stored default bar.
            /// </summary>
            public REXBar Get_ReinfBar(int indx)
                {
                if (indx >= 0 && indx < ReinfBar.Count)
                    {
                    return ReinfBar[indx];
                    }
                else
                    {
                    return new REXBar();
                    }
                }
            /// <summary>
            /// Returns the first index whose entry compares equal to bar under ==, or -1 when none
            /// does.
            /// </summary>
            public int Get_ReinfBar(REXBar bar)
                {
                for (int i = 0; i < ReinfBar.Count; i++)
                    {
                    if (ReinfBar[i] == bar)
                        {
                        return i;
                        }
                    }
                return -1;
                }

            /// <summary>
            /// Same fallback as Get_ReinfBar: a fresh default hook for an index out of range.
            /// </summary>
            public REXHook Get_ReinfHook(int indx)
                {
                if (indx >= 0 && indx < ReinfHook.Count)
                    {
                    return ReinfHook[indx];
                    }
                else
                    {
                    return new REXHook();
                    }
                }

            /// <summary>
            /// Stirrup-tie hooks use their own list and indices, separate from the regular hooks.
            /// </summary>
            public REXHook Get_ReinfStirrupTieHook(int indx)
                {
                if (indx >= 0 && indx < ReinfStirrupTieHook.Count)
                    {
                    return ReinfStirrupTieHook[indx];
                    }
                else
                    {
                    return new REXHook();
                    }
                }

            /// <summary>
            /// First index where == holds, otherwise -1.
            /// </summary>
            public int Get_ReinfHook(REXHook hook)
                {
                for (int i = 0; i < ReinfHook.Count; i++)
                    {
                    if (ReinfHook[i] == hook)
                        {
                        return i;
                        }
                    }
                return -1;
                }

            public int Get_ReinfStirrupTieHook(REXHook hook)
                {
                for (int i = 0; i < ReinfStirrupTieHook.Count; i++)
                    {
                    if (ReinfStirrupTieHook[i] == hook)
                        {
                        return i;
                        }
                    }
                return -1;
                }

            /// <summary>
            /// A fresh default cover for an index out of range.
            /// </summary>
            public REXCover Get_ReinfCover(int indx)
                {
                if (indx >= 0 && indx < ReinfCover.Count)
                    {
                    return ReinfCover[indx];
                    }
                else
                    {
                    return new REXCover();
                    }
                }

            public int Get_ReinfCover(REXCover cover)
                {
                for (int i = 0; i < ReinfCover.Count; i++)
                    {
                    if (ReinfCover[i] == cover)
                        {
                        return i;
                        }
                    }
                return -1;
                }

            /// <summary>
            /// An index out of range yields 0, so 0 also serves as the "no id" result.
            /// </summary>
            public long Get_RebarInfoId(int indx)
                {
                if (indx >= 0 && indx < RebarInfoId.Count)
                    {
                    return RebarInfoId[indx];
                    }
                else
                    {
                    return 0;
                    }
                }

            /// <summary>
            /// Same rule as Get_RebarInfoId: 0 for an index out of range.
            /// </summary>
            public long Get_MountPartInfoId(int indx)
                {
                if (indx >= 0 && indx < MountPartInfoId.Count)
                    {
                    return MountPartInfoId[indx];
                    }
                else
                    {
                    return 0;
                    }
                }

            #endregion Get_Data

            #region Count

            /// <summary>
            /// Counts give the valid index range 0 to Count minus 1 for the matching Get_ methods.
            /// </summary>
            public int Count_ReinfBar
                {
                get { return ReinfBar.Count; }
                }

            public int Count_ReinfHook
                {
                get { return ReinfHook.Count; }
                }

            public int Count_ReinfStirrupTieHook
                {
                get { return ReinfStirrupTieHook.Count; }
                }

            public int Count_ReinfCover
                {
                get { return ReinfCover.Count; }
                }

            public int Count_RebarInfoId
                {
                get { return RebarInfoId.Count; }
                }

            public int Count_MountPartInfoId
                {
                get { return MountPartInfoId.Count; }
                }
            #endregion Count

            }

        /// <summary>
        /// 配筋図[アプリケーション個別情報]
        /// </summary>
        public class InfoContxRevit : InfoContx
            {
            /// <summary>
            /// Geometry values reset to 0, empty text or false by Clear; SetValue does not copy
            /// them from a source context.
            /// </summary>
            public int GeomGroupsCount;
            public string GeomFamilyName;
            public string GeomSectionName;
            public string GeomLevelReferences;
            public double GeomSectionB;
            public double GeomSectionH;
            public double GeomLength;
            public double GeomOffsetStart;
            public double GeomOffsetEnd;
            public bool GeomCheckOffsetParam;
            public bool GeomCheckLevelParam;
            public double GeomSectionHs;

            /// <summary>
            /// Not reset by Clear; it keeps its reference until Add_MountingParts replaces it.
            /// </summary>
            public MountingPartList MountPart;

            public InfoContxRevit()
                {
                Clear();
                }

            #region Virtual_Method
            /// <summary>
            /// Runs the base reset first, so the lists and RSA flag are renewed before the geometry
            /// fields are zeroed.
            /// </summary>
            public override void Clear()
                {
                base.Clear();

                GeomGroupsCount = 0;
                GeomFamilyName = "";
                GeomSectionName = "";
                GeomLevelReferences = "";
                GeomSectionB = 0;
                GeomSectionH = 0;
                GeomSectionHs = 0;
                GeomLength = 0;
                GeomOffsetStart = 0;
                GeomOffsetEnd = 0;
                GeomCheckOffsetParam = false;
                GeomCheckLevelParam = false;
                }
            #endregion Virtual_Method

            /// <summary>
            /// Clear runs first, so this instance ends up holding only the entries of source. The
            /// geometry fields stay at their cleared values.
            /// </summary>
            public void SetValue(InfoContx source)
                {
                Clear();
                // Loop bounds come from the source counts, so each Get_ call here is in range and
                // never hits its default fallback.
                for (int i = 0; i < source.Count_RebarInfoId; i++)
                    {
                    Add_RebarInfoId(source.Get_RebarInfoId(i));
                    }

                for (int i = 0; i < source.Count_MountPartInfoId; i++)
                    {
                    Add_MountPartInfoId(source.Get_MountPartInfoId(i));
                    }
                for (int i = 0; i < source.Count_ReinfBar; i++)
                    {
                    Add_ReinfBar(source.Get_ReinfBar(i));
                    }
                for (int i = 0; i < source.Count_ReinfHook; i++)
                    {
                    Add_ReinfHook(source.Get_ReinfHook(i));
                    }
                for (int i = 0; i < source.Count_ReinfStirrupTieHook; i++)
                    {
                    Add_ReinfStirrupTieHook(source.Get_ReinfStirrupTieHook(i));
                    }
                for (int i = 0; i < source.Count_ReinfCover; i++)
                    {
                    Add_ReinfCover(source.Get_ReinfCover(i));
                    }
                // The flag is copied last, after Clear has set it to false.
                ReinfFromRSA = source.ReinfFromRSA;
                }

            #region Add_Data
            public void Add_MountingParts(MountingPartList mountingParts)
                {
                // The field ends up holding the list passed in; the new list made first is
                // replaced on the next line.
                MountPart = new MountingPartList();
                MountPart = mountingParts;
                }

            #endregion Add_Data
            }

        /// <summary>
        /// 配筋[アプリケーション個別情報]
        /// </summary>
        public class InfoContxOther : InfoContx
            {
            /// <summary>
            /// Adds no state of its own; it exists as a separate context type over the shared base
            /// lists.
            /// </summary>
            public InfoContxOther()
                {
                Clear();
                }

            #region Virtual_Method
            /// <summary>
            /// Only the base reset applies, since this class has no fields of its own.
            /// </summary>
            public override void Clear()
                {
                base.Clear();
                }
            #endregion Virtual_Method

            /// <summary>
            /// This works like the Revit variant. The target is cleared, then every list and the
            /// RSA flag are taken from source.
            /// </summary>
            public void SetValue(InfoContx source)
                {
                // Clear empties this instance first, so calling SetValue twice does not duplicate
                // entries.
                Clear();
                for (int i = 0; i < source.Count_RebarInfoId; i++)
                    {
                    Add_RebarInfoId(source.Get_RebarInfoId(i));
                    }

                for (int i = 0; i < source.Count_MountPartInfoId; i++)
                    {
                    Add_MountPartInfoId(source.Get_MountPartInfoId(i));
                    }
                for (int i = 0; i < source.Count_ReinfBar; i++)
                    {
                    Add_ReinfBar(source.Get_ReinfBar(i));
                    }
                for (int i = 0; i < source.Count_ReinfHook; i++)
                    {
                    Add_ReinfHook(source.Get_ReinfHook(i));
                    }
                for (int i = 0; i < source.Count_ReinfStirrupTieHook; i++)
                    {
                    Add_ReinfStirrupTieHook(source.Get_ReinfStirrupTieHook(i));
                    }
                for (int i = 0; i < source.Count_ReinfCover; i++)
                    {
                    Add_ReinfCover(source.Get_ReinfCover(i));
                    }
                ReinfFromRSA = source.ReinfFromRSA;
                }
            }

        /// <summary>
        /// 配筋[アプリケーション個別情報]
        /// 任意配筋用
        /// </summary>
        public class ArbitraryBarInfo
            {
            /// <summary>
            /// Description of one arbitrary bar set: style, type, material and shape as text, with
            /// count, spacing and diameter as numbers.
            /// </summary>
            public string Style;
            public string BarType;
            public string Material;
            public string BarShape;
            public int Count;
            public double Spacing;
            public double Diameter;
            }

        public class ArbitraryInfo
            {
            /// <summary>
            /// Starts empty for each instance, so the list is never null.
            /// </summary>
            public List<ArbitraryBarInfo> ArbitraryBars = new List<ArbitraryBarInfo>();
            }

        /// <summary>
        /// 配筋[アプリケーション個別情報]
        /// 自動配筋用
        /// </summary>
        public partial class ParametricReinf
            {
            /// <summary>
            /// Set to true by the constructor; Clear leaves it alone, and Save writes it first.
            /// </summary>
            protected bool m_Exist;

            /// <summary>
            /// The zone lists hold one inner list per group and may contain null entries, which
            /// Save and Load mark with a flag; the bar groups are lists of lists without such
            /// flags.
            /// </summary>
            protected List<AREXRnfShapeStirrup> m_Stirrups;
            protected List<List<AREXRnfDistZone>> m_StirZones;
            protected List<AREXRnfShapeStirrup> m_ShrStirrups;
            protected List<List<AREXRnfDistZone>> m_ShrStirZones;
            protected List<List<AREXRnfShapeBar>> m_UpBars;
            protected List<List<AREXRnfShapeBar>> m_DownBars;
            protected List<List<AREXRnfShapeBar>> m_AddUpBars;
            protected List<List<AREXRnfShapeBar>> m_AddDownBars;
            protected List<AREXRnfShapeBar> m_ShrBars;

            public ParametricReinf()
                {
                // Set before Clear because Clear does not touch it.
                m_Exist = true;

                Clear();
                }

            #region Virtual_Method

            /// <summary>
            /// Empties any existing lists and then allocates fresh ones, so every list is non-null
            /// after construction or Clear.
            /// </summary>
            public virtual void Clear()
                {
                if (m_Stirrups != null) { m_Stirrups.Clear(); }
                if (m_StirZones != null) { m_StirZones.Clear(); }
                if (m_ShrStirrups != null) { m_ShrStirrups.Clear(); }
                if (m_ShrStirZones != null) { m_ShrStirZones.Clear(); }
                if (m_UpBars != null) { m_UpBars.Clear(); }
                if (m_DownBars != null) { m_DownBars.Clear(); }
                if (m_AddUpBars != null) { m_AddUpBars.Clear(); }
                if (m_AddDownBars != null) { m_AddDownBars.Clear(); }
                if (m_ShrBars != null) { m_ShrBars.Clear(); }

                m_Stirrups = new List<AREXRnfShapeStirrup>();
                m_StirZones = new List<List<AREXRnfDistZone>>();
                m_ShrStirrups = new List<AREXRnfShapeStirrup>();
                m_ShrStirZones = new List<List<AREXRnfDistZone>>();
                m_UpBars = new List<List<AREXRnfShapeBar>>();
                m_DownBars = new List<List<AREXRnfShapeBar>>();
                m_AddUpBars = new List<List<AREXRnfShapeBar>>();
                m_AddDownBars = new List<List<AREXRnfShapeBar>>();
                m_ShrBars = new List<AREXRnfShapeBar>();
                }

            public void SetDefault()
                {
                throw new Exception("The method or operation is not implemented.");
                }

            #endregion Virtual_Method

            #region IO_Method

            /// <summary>
            /// Order: exist flag, stirrups, stirrup zones, shear stirrups, shear zones, upper bars,
            /// lower bars, additional upper, additional lower, shear bars; each list is preceded by
            /// its count.
            /// </summary>
            public void Save(BinaryWriter Data)
                {
                Data.Write(m_Exist);

                Data.Write(m_Stirrups.Count);
                foreach (AREXRnfShapeStirrup strp in m_Stirrups)
                    {
                    // Each item serializes itself; Load must construct the same type and call
                    // OnLoad in the same order.
                    strp.OnSave(ref Data);
                    }

                Data.Write(m_StirZones.Count);
                foreach (List<AREXRnfDistZone> list in m_StirZones)
                    {
                    Data.Write(list.Count);
                    for (int i = 0; i < list.Count; i++)
                        {
                        // A flag before each zone lets a null slot survive the round trip; Load
                        // puts null back at the same index.
                        bool exist = (list[i] != null);
                        Data.Write(exist);
                        if (exist)
                            {
                            list[i].OnSave(ref Data);
                            }
                        }
                    }

                Data.Write(m_ShrStirrups.Count);
                foreach (AREXRnfShapeStirrup strp in m_ShrStirrups)
                    {
                    strp.OnSave(ref Data);
                    }

                Data.Write(m_ShrStirZones.Count);
                foreach (List<AREXRnfDistZone> list in m_ShrStirZones)
                    {
                    Data.Write(list.Count);
                    for (int i = 0; i < list.Count; i++)
                        {
                        bool exist = (list[i] != null);
                        Data.Write(exist);
                        if (exist)
                            {
                            list[i].OnSave(ref Data);
                            }
                        }
                    }

                // Bar groups write an outer count, then for each group its own count followed by
                // its bars.
                Data.Write(m_UpBars.Count);
                foreach (List<AREXRnfShapeBar> list in m_UpBars)
                    {
                    Data.Write(list.Count);
                    foreach (AREXRnfShapeBar bar in list)
                        {
                        bar.OnSave(ref Data);
                        }
                    }

                Data.Write(m_DownBars.Count);
                foreach (List<AREXRnfShapeBar> list in m_DownBars)
                    {
                    Data.Write(list.Count);
                    foreach (AREXRnfShapeBar bar in list)
                        {
                        bar.OnSave(ref Data);
                        }
                    }

                Data.Write(m_AddUpBars.Count);
                foreach (List<AREXRnfShapeBar> list in m_AddUpBars)
                    {
                    Data.Write(list.Count);
                    foreach (AREXRnfShapeBar bar in list)
                        {
                        bar.OnSave(ref Data);
                        }
                    }

                Data.Write(m_AddDownBars.Count);
                foreach (List<AREXRnfShapeBar> list in m_AddDownBars)
                    {
                    Data.Write(list.Count);
                    foreach (AREXRnfShapeBar bar in list)
                        {
                        bar.OnSave(ref Data);
                        }
                    }

                Data.Write(m_ShrBars.Count);
                foreach (AREXRnfShapeBar bar in m_ShrBars)
                    {
                    bar.OnSave(ref Data);
                    }
                }

            /// <summary>
            /// Mirrors Save block by block and appends to the current lists, so loading into a
            /// fresh or cleared instance yields exactly the stored contents.
            /// </summary>
            public void Load(BinaryReader Data)
                {
                int i, count;

                m_Exist = Data.ReadBoolean();

                count = Data.ReadInt32();
                for (int j = 0; j < count; j++)
                    {
                    AREXRnfShapeStirrup strp = new AREXRnfShapeStirrup();
                    // A stirrup whose OnLoad returns false is left out, so the loaded list can be
                    // shorter than the stored count while the stream still moves on.
                    if (strp.OnLoad(ref Data))
                        {
                        m_Stirrups.Add(strp);
                        }
                    }

                count = Data.ReadInt32();
                for (int j = 0; j < count; j++)
                    {
                    List<AREXRnfDistZone> list = new List<AREXRnfDistZone>();
                    i = Data.ReadInt32();
                    for (int k = 0; k < i; k++)
                        {
                        // When the flag is false nothing more is read for this slot and null keeps
                        // its place, so zone indices match the saved ones.
                        AREXRnfDistZone zone = null;
                        if (Data.ReadBoolean())
                            {
                            zone = new AREXRnfDistZone();
                            zone.OnLoad(ref Data);
                            }
                        list.Add(zone);
                        }
                    m_StirZones.Add(list);
                    }

                count = Data.ReadInt32();
                for (int j = 0; j < count; j++)
                    {
                    AREXRnfShapeStirrup strp = new AREXRnfShapeStirrup();
                    if (strp.OnLoad(ref Data))
                        {
                        m_ShrStirrups.Add(strp);
                        }
                    }

                count = Data.ReadInt32();
                for (int j = 0; j < count; j++)
                    {
                    List<AREXRnfDistZone> list = new List<AREXRnfDistZone>();
                    i = Data.ReadInt32();
                    for (int k = 0; k < i; k++)
                        {
                        AREXRnfDistZone zone = null;
                        if (Data.ReadBoolean())
                            {
                            zone = new AREXRnfDistZone();
                            zone.OnLoad(ref Data);
                            }
                        list.Add(zone);
                        }
                    m_ShrStirZones.Add(list);
                    }

                // Each inner list is added even when none of its bars load, so the group count
                // always equals the stored one.
                count = Data.ReadInt32();
                for (int j = 0; j < count; j++)
                    {
                    List<AREXRnfShapeBar> list = new List<AREXRnfShapeBar>();
                    i = Data.ReadInt32();
                    for (int k = 0; k < i; k++)
                        {
                        AREXRnfShapeBar bar = new AREXRnfShapeBar();
                        if (bar.OnLoad(ref Data))
                            {
                            list.Add(bar);
                            }
                        }
                    m_UpBars.Add(list);
                    }

                count = Data.ReadInt32();
                for (int j = 0; j < count; j++)
                    {
                    List<AREXRnfShapeBar> list = new List<AREXRnfShapeBar>();
                    i = Data.ReadInt32();
                    for (int k = 0; k < i; k++)
                        {
                        AREXRnfShapeBar bar = new AREXRnfShapeBar();
                        if (bar.OnLoad(ref Data))
                            {
                            list.Add(bar);
                            }
                        }
                    m_DownBars.Add(list);
                    }

                count = Data.ReadInt32();
                for (int j = 0; j < count; j++)
                    {
                    List<AREXRnfShapeBar> list = new List<AREXRnfShapeBar>();
                    i = Data.ReadInt32();
                    for (int k = 0; k < i; k++)
                        {
                        AREXRnfShapeBar bar = new AREXRnfShapeBar();
                        if (bar.OnLoad(ref Data))
                            {
                            list.Add(bar);
                            }
                        }
                    m_AddUpBars.Add(list);
                    }

                count = Data.ReadInt32();
                for (int j = 0; j < count; j++)
                    {
                    List<AREXRnfShapeBar> list = new List<AREXRnfShapeBar>();
                    i = Data.ReadInt32();
                    for (int k = 0; k < i; k++)
                        {
                        AREXRnfShapeBar bar = new AREXRnfShapeBar();
                        if (bar.OnLoad(ref Data))
                            {
                            list.Add(bar);
                            }
                        }
                    m_AddDownBars.Add(list);
                    }

                // Shear bars form a single flat list, read with one count and no inner groups.
                count = Data.ReadInt32();
                for (int j = 0; j < count; j++)
                    {
                    AREXRnfShapeBar bar = new AREXRnfShapeBar();
                    if (bar.OnLoad(ref Data))
                        {
                        m_ShrBars.Add(bar);
                        }
                    }
                }

            /// <summary>
            /// Applies Tran to every stirrup and bar in place; the zone lists are not changed.
            /// </summary>
            public virtual void Transform(TransformDbl Tran)
                {
                foreach (AREXRnfShapeStirrup str in m_Stirrups)
                    {
                    str.Transform(Tran);
                    }
                foreach (AREXRnfShapeStirrup str in m_ShrStirrups)
                    {
                    str.Transform(Tran);
                    }
                foreach (List<AREXRnfShapeBar> lists in m_UpBars)
                    {
                    foreach (AREXRnfShapeBar bar in lists)
                        {
                        bar.Transform(Tran);
                        }
                    }
                foreach (List<AREXRnfShapeBar> lists in m_DownBars)
                    {
                    foreach (AREXRnfShapeBar bar in lists)
                        {
                        bar.Transform(Tran);
                        }
                    }

                foreach (List<AREXRnfShapeBar> lists in m_AddUpBars)
                    {
                    foreach (AREXRnfShapeBar bar in lists)
                        {
                        bar.Transform(Tran);
                        }
                    }
                foreach (List<AREXRnfShapeBar> lists in m_AddDownBars)
                    {
                    foreach (AREXRnfShapeBar bar in lists)
                        {
                        bar.Transform(Tran);
                        }
                    }

                foreach (AREXRnfShapeBar bar in m_ShrBars)
                    {
                    bar.Transform(Tran);
                    }
                }

            #endregion IO_Method

            /// <summary>
            /// Reports whether automatic reinforcement is present; any caller may set it.
            /// </summary>
            public bool Exist
                {
                get { return m_Exist; }
                set { m_Exist = value; }
                }

            /// <summary>
            /// Returns the live list, not a copy, so changes by callers go straight into what Save
            /// writes.
            /// </summary>
            public List<AREXRnfShapeStirrup> Stirrups
                {
                get { return m_Stirrups; }
                }

            /// <summary>
            /// Live list of zone groups; entries may be null after Load, as Save allows.
            /// </summary>
            public List<List<AREXRnfDistZone>> StirZones
                {
                get { return m_StirZones; }
                }
            }
        #endregion


        }
    }
