using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Structural.Concrete;
using REX.Controls.Forms;

namespace REX.DReinfFootingSpread
{
    /// <summary>
    /// The module's data: the footing's geometry (GeomData), the bar, hook and cover catalogs of the host
    /// (InfoData) and what each page sets (FormsRnfB bottom bars, FormsRnfT top bars, FormsRnfD dowels,
    /// FormsRnfS the dowels' stirrups). Lengths in base units (meters).
    /// </summary>
    internal class Data : REXData
    {
        public DataGeometry GeomData = new DataGeometry();
        public InfoContx InfoData = new InfoContx();
        public UserCntrlRnfBot FormsRnfB = new UserCntrlRnfBot();
        public UserCntrlRnfTop FormsRnfT = new UserCntrlRnfTop();
        public UserCntrlRnfDowel FormsRnfD = new UserCntrlRnfDowel();
        public UserCntrlRnfStirr FormsRnfS = new UserCntrlRnfStirr();

        /// <summary>True when the bar and hook catalogs come from the content generator (the steel grades can be chosen).</summary>
        public bool UsingContentGenerator;

        /// <summary>The least concrete cover of the footing's bars: the dowels' cover can't be less.</summary>
        public double Cover;

        public Data(REXExtension Ext)
            : base(Ext)
        {
        }

        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            GeomData.Clear();
            FormsRnfB.SetDefault();
            FormsRnfT.SetDefault();
            FormsRnfD.SetDefault();
            FormsRnfS.SetDefault();
            Cover = 0.02;
        }

        /// <summary>
        /// Each page's bar, grade and hook not chosen yet: the first bar of at least 12 mm (else the first bar),
        /// its first grade and the first hook ("none"); the covers; the dowels' lengths from their counts of diameters.
        /// </summary>
        public void SetDefaultBars()
        {
            if (InfoData.Count_ReinfBar == 0)
                return;
            REXBar Bar = InfoData.Get_ReinfBar(0);
            foreach (REXBar Item in InfoData.CollectionReinfBar)
            {
                if (Item.Diameter >= 0.012 - 1e-9)
                {
                    Bar = Item;
                    break;
                }
            }
            REXBarParam Param = Bar.CountParameter > 0 ? Bar.GetParameter(0) : null;
            REXHook Hook = InfoData.Count_ReinfHook > 0 ? InfoData.Get_ReinfHook(0) : null;
            foreach (UserCntrlRnf Forms in new UserCntrlRnf[] { FormsRnfB, FormsRnfT })
            {
                Forms.RebarLong = Forms.RebarLong ?? Bar;
                Forms.ParamLong = Forms.ParamLong ?? Param;
                Forms.HookLong = Forms.HookLong ?? Hook;
                Forms.RebarWidth = Forms.RebarWidth ?? Bar;
                Forms.ParamWidth = Forms.ParamWidth ?? Param;
                Forms.HookWidth = Forms.HookWidth ?? Hook;
            }
            FormsRnfD.RebarMain = FormsRnfD.RebarMain ?? Bar;
            FormsRnfD.ParamMain = FormsRnfD.ParamMain ?? Param;
            FormsRnfD.HookTop = FormsRnfD.HookTop ?? Hook;
            FormsRnfD.HookBot = FormsRnfD.HookBot ?? Hook;
            FormsRnfS.RebarMain = FormsRnfS.RebarMain ?? Bar;
            // each cover: the catalog's of its distance, else one of the distance alone
            foreach (UserCntrlRnf Forms in new UserCntrlRnf[] { FormsRnfB, FormsRnfT })
            {
                Forms.NewCover = Forms.NewCover ?? GetCover(InfoData.CollectionReinfCover, Forms.Cover) ?? new REXCover("", Forms.Cover);
                Forms.NewCoverl = Forms.NewCoverl ?? GetCover(InfoData.CollectionReinfCover, Forms.Coverl) ?? new REXCover("", Forms.Coverl);
                Forms.NewCoverb = Forms.NewCoverb ?? GetCover(InfoData.CollectionReinfCover, Forms.Coverb) ?? new REXCover("", Forms.Coverb);
            }
            FormsRnfD.NewCover = FormsRnfD.NewCover ?? GetCover(InfoData.CollectionReinfCover, FormsRnfD.Cover) ?? new REXCover("", FormsRnfD.Cover);
            // the dowels' lengths: their counts of the bar's diameter, where not set
            if (FormsRnfD.LengthFoot <= 0.0)
                FormsRnfD.LengthFoot = FormsRnfD.CountFoot * FormsRnfD.RebarMain.Diameter;
            if (FormsRnfD.LengthCol <= 0.0)
                FormsRnfD.LengthCol = FormsRnfD.CountCol * FormsRnfD.RebarMain.Diameter;
        }

        /// <summary>
        /// Fills the combo with the covers whose distance lies in the combo's range ("name &lt;distance&gt;");
        /// true when currCover is one of them (it is then selected).
        /// </summary>
        public bool FillCoverComboBox(REXComboBox combo, ReadOnlyCollection<REXCover> covers, REXCover currCover)
        {
            bool ret = false;
            if (covers != null && combo != null)
            {
                combo.Items.Clear();
                if (covers.Count > 0)
                {
                    int id = -1;
                    string unit = REXUnits.GetUnitName(EUnitType.Dimensions_CoverChar);
                    double min = ThisExtension.Units.Base(combo.RangeMin, unit, 1);
                    double max = ThisExtension.Units.Base(combo.RangeMax, unit, 1);
                    for (int i = 0; i < covers.Count; i++)
                    {
                        if (covers[i].Distance >= min && covers[i].Distance <= max)
                        {
                            string mes = ThisExtension.Units.DisplayTextFromBase(covers[i].Distance, EUnitType.Dimensions_CoverChar, true);
                            combo.Items.Add(covers[i].Name + " <" + mes + ">");
                            id++;
                            if (currCover != null && currCover.Distance == covers[i].Distance && currCover.Name == covers[i].Name)
                            {
                                combo.SelectedIndex = id;
                                ret = true;
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>The catalog's cover of this distance (within 0.5 mm), null when none.</summary>
        public REXCover GetCover(ReadOnlyCollection<REXCover> covers, double distance)
        {
            REXCover ret = null;
            if (covers != null && distance > 0)
            {
                foreach (REXCover cover in covers)
                {
                    if (Math.Abs(cover.Distance - distance) <= 0.0005)
                        ret = cover;
                }
            }
            return ret;
        }

        /// <summary>
        /// The host's bars, hooks and covers the pages offer.
        /// </summary>
        public class InfoContx
        {
            private readonly List<REXBar> Bars = new List<REXBar>();
            private readonly List<REXHook> Hooks = new List<REXHook>();
            private readonly List<REXCover> Covers = new List<REXCover>();

            public void Clear()
            {
                Bars.Clear();
                Hooks.Clear();
                Covers.Clear();
            }

            public void Add_ReinfBar(REXBar value) { Bars.Add(value); }
            public void Add_ReinfHook(REXHook value) { Hooks.Add(value); }
            public void Add_ReinfCover(REXCover value) { Covers.Add(value); }

            public ReadOnlyCollection<REXBar> CollectionReinfBar { get { return Bars.AsReadOnly(); } }
            public ReadOnlyCollection<REXHook> CollectionReinfHook { get { return Hooks.AsReadOnly(); } }
            public ReadOnlyCollection<REXCover> CollectionReinfCover { get { return Covers.AsReadOnly(); } }

            public int Count_ReinfBar { get { return Bars.Count; } }
            public int Count_ReinfHook { get { return Hooks.Count; } }
            public int Count_ReinfCover { get { return Covers.Count; } }

            /// <summary>The bar at indx; null out of the list.</summary>
            public REXBar Get_ReinfBar(int indx) { return indx >= 0 && indx < Bars.Count ? Bars[indx] : null; }
            public REXHook Get_ReinfHook(int indx) { return indx >= 0 && indx < Hooks.Count ? Hooks[indx] : null; }
            public REXCover Get_ReinfCover(int indx) { return indx >= 0 && indx < Covers.Count ? Covers[indx] : null; }

            /// <summary>The index of the equal bar; -1 when none.</summary>
            public int Get_ReinfBar(REXBar bar) { return bar == null ? -1 : Bars.IndexOf(bar); }
            public int Get_ReinfHook(REXHook hook) { return hook == null ? -1 : Hooks.IndexOf(hook); }
            public int Get_ReinfCover(REXCover cover) { return cover == null ? -1 : Covers.IndexOf(cover); }
        }

        /// <summary>
        /// One bar page's settings: the bars parallel to L (Long, their spacing Spacel) and to B (Width, Spaceb),
        /// the face cover (Cover) and the end covers across L (Coverl) and B (Coverb), with the pages' ranges.
        /// </summary>
        public class UserCntrlRnf
        {
            public REXBar RebarLong;
            public REXBarParam ParamLong;
            public REXHook HookLong;
            public REXBar RebarWidth;
            public REXBarParam ParamWidth;
            public REXHook HookWidth;

            public double Spacel, Spaceb, SpacelMin, SpacelMax, SpacebMin, SpacebMax;
            public double Cover, Coverl, Coverb;
            public double CoverMin, CoverMax, CoverlMin, CoverlMax, CoverbMin, CoverbMax;
            public REXCover NewCover, NewCoverl, NewCoverb;

            public int Cntrl_ComboRebarLong, Cntrl_ComboSteelLong, Cntrl_ComboHookLong;
            public int Cntrl_ComboRebarWidth, Cntrl_ComboSteelWidth, Cntrl_ComboHookWidth;
            public int Cntrl_ComboCover, Cntrl_ComboCoverl, Cntrl_ComboCoverb;
            public string Cntrl_FamilesRebarLong, Cntrl_FamilesSteelLong, Cntrl_FamilesHookLong;
            public string Cntrl_FamilesRebarWidth, Cntrl_FamilesSteelWidth, Cntrl_FamilesHookWidth;
            public string Cntrl_FamiliesCover, Cntrl_FamiliesCoverl, Cntrl_FamiliesCoverb;

            public virtual void SetDefault()
            {
                Spacel = Spaceb = 0.2;
                SpacelMin = SpacebMin = 0.05;
                SpacelMax = SpacebMax = 1.0;
                Cover = Coverl = Coverb = 0.05;
                CoverMin = CoverlMin = CoverbMin = 0.01;
                CoverMax = CoverlMax = CoverbMax = 0.2;
            }
        }

        public class UserCntrlRnfBot : UserCntrlRnf
        {
        }

        /// <summary>The top bars page: CheckInit when the footing gets top bars.</summary>
        public class UserCntrlRnfTop : UserCntrlRnf
        {
            public bool CheckInit;

            public override void SetDefault()
            {
                base.SetDefault();
                CheckInit = false;
            }
        }

        /// <summary>
        /// The dowels page: the bar and hooks, the layout (TypeReinf: 0, 1, 2; 2 has no bottom hook), the count
        /// (NumberB along b and NumberL along h of a rectangular column, CountC round a circular one), the length
        /// in the footing (LengthFoot = CountFoot diameters) and in the column (LengthCol = CountCol diameters).
        /// </summary>
        public class UserCntrlRnfDowel
        {
            public bool CheckInit;
            public REXBar RebarMain;
            public REXBarParam ParamMain;
            public REXHook HookTop;
            public REXHook HookBot;
            public double Cover, CoverMax;
            public REXCover NewCover;
            public int TypeReinf;
            public int NumberB, NumberL, CountC;
            public int CountFoot, CountCol;
            public double LengthFoot, LengthCol;

            public int Cntrl_ComboTypeBars, Cntrl_ComboRebar, Cntrl_ComboSteel, Cntrl_ComboHookTop, Cntrl_ComboHookBot, Cntrl_ComboCover;
            public string Cntrl_FamilesRebar, Cntrl_FamilesSteel, Cntrl_FamilesHookTop, Cntrl_FamilesHookBot, Cntrl_FamiliesCover;

            public void SetDefault()
            {
                CheckInit = true;
                Cover = 0.04;
                CoverMax = 0.2;
                TypeReinf = 0;
                NumberB = 2;
                NumberL = 0;
                CountC = 6;
                CountFoot = 40;
                CountCol = 50;
                LengthFoot = 0.0;
                LengthCol = 0.0;
            }
        }

        /// <summary>
        /// The stirrups round the dowels (a page this part does not hold): off unless set; their bar and cover.
        /// </summary>
        public class UserCntrlRnfStirr
        {
            public bool CheckInit;
            public REXBar RebarMain;
            public double Cover;

            public void SetDefault()
            {
                CheckInit = false;
                Cover = 0.04;
            }
        }
    }
}
