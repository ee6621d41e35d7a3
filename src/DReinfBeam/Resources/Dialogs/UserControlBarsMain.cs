/*
 * Builds the main bars page in code with PageRows: a top and a bottom group of seven rows each,
 * holding bar, material, read-only diameter, hook, count and two end legs. SetDialog must run
 * first. It takes the data, registers the edit boxes with the unit manager, fills the lists and
 * sets the counts and legs, and only then switches m_Initialize on. While m_Initialize is false,
 * every change handler returns at once. The code switches it off around its own control updates so
 * that they do not write back into the data, then restores it.
 */
using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Reinforcement;
using REX.Common.Structural.Concrete;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.DReinfBeam.Resources.Dialogs
{
    /// <summary>
    /// The main bars page: the top and bottom bars along the whole beam (bar, material, hook, count) and the legs
    /// their ends are bent down or up by at the beam's ends. Every entry is written to Data.FormsMain at once and the
    /// preview's main bars layout (3) redrawn.
    /// </summary>
    internal class UserControlBarsMain : REXExtensionControl
    {
        /// <summary>
        /// Passed by Redraw to UserControlDraw.SetLayout.
        /// </summary>
        private const int Layout = 3;

        /// <summary>
        /// False until SetDialog finishes; while false, no handler touches the data or the preview.
        /// </summary>
        private bool m_Initialize;
        /// <summary>
        /// Assigned only by SetDialog; Fill and ShowMaterials read it, so they depend on SetDialog
        /// having run.
        /// </summary>
        private Data m_Data;
        /// <summary>
        /// Unit manager taken in the constructor; its ControlUnitObjectOk event feeds
        /// EditBoxChangeValue.
        /// </summary>
        private REXDFM m_Dfm;

        private UserComboBox cboTopBar, cboTopBarMaterial, cboTopBarHook;
        private UserComboBox cboBottomBar, cboBottomBarMaterial, cboBottomBarHook;
        private REXEditBox edTopDiam, edBottomDiam;
        private NumericUpDown updnTopCount, updnBottomCount;
        private REXEditBox edLengthATop, edLengthBTop, edLengthABottom, edLengthBBottom;

        public UserControlBarsMain(REXExtension Ext)
            : base(Ext)
        {
            m_Dfm = ThisExtension.DFM;
            InitializeComponent();
        }

        /// <summary>
        /// Each group is 26 + 7 * 26 = 208 high; the top one spans 6 to 214, the bottom one starts
        /// 6 below it at 220 and ends at 428, and the control is 434 high. Handlers are attached
        /// here but stay idle until SetDialog sets m_Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "UserControlBarsMain";
            GroupBox Top = PageRows.Group(this, "grpTopBars", "Top bars", 6, 7);
            cboTopBar = PageRows.List(Top, 0, "cboTopBar", "Bar");
            cboTopBarMaterial = PageRows.List(Top, 1, "cboTopBarMaterial", "Material");
            edTopDiam = PageRows.Row(Top, 2, "edTopDiam", "Diameter", new REXEditBox { Enabled = false });
            cboTopBarHook = PageRows.List(Top, 3, "cboTopBarHook", "Hook");
            updnTopCount = PageRows.Row(Top, 4, "updnTopCount", "Number of bars", new NumericUpDown());
            edLengthATop = PageRows.Row(Top, 5, "edLengthATop", "Leg at the start", new REXEditBox());
            edLengthBTop = PageRows.Row(Top, 6, "edLengthBTop", "Leg at the end", new REXEditBox());

            GroupBox Bottom = PageRows.Group(this, "grpBottomBars", "Bottom bars", Top.Bottom + 6, 7);
            cboBottomBar = PageRows.List(Bottom, 0, "cboBottomBar", "Bar");
            cboBottomBarMaterial = PageRows.List(Bottom, 1, "cboBottomBarMaterial", "Material");
            edBottomDiam = PageRows.Row(Bottom, 2, "edBottomDiam", "Diameter", new REXEditBox { Enabled = false });
            cboBottomBarHook = PageRows.List(Bottom, 3, "cboBottomBarHook", "Hook");
            updnBottomCount = PageRows.Row(Bottom, 4, "updnBottomCount", "Number of bars", new NumericUpDown());
            edLengthABottom = PageRows.Row(Bottom, 5, "edLengthABottom", "Leg at the start", new REXEditBox());
            edLengthBBottom = PageRows.Row(Bottom, 6, "edLengthBBottom", "Leg at the end", new REXEditBox());

            cboTopBar.SelectedIndexChanged += (sender, e) => BarChanged(true);
            cboBottomBar.SelectedIndexChanged += (sender, e) => BarChanged(false);
            cboTopBarMaterial.SelectedIndexChanged += (sender, e) => MaterialChanged(true);
            cboBottomBarMaterial.SelectedIndexChanged += (sender, e) => MaterialChanged(false);
            cboTopBarHook.SelectedIndexChanged += (sender, e) => HookChanged(true);
            cboBottomBarHook.SelectedIndexChanged += (sender, e) => HookChanged(false);
            updnTopCount.ValueChanged += (sender, e) => CountChanged();
            updnBottomCount.ValueChanged += (sender, e) => CountChanged();
            Size = new System.Drawing.Size(320, Bottom.Bottom + 6);
            ResumeLayout(false);
        }

        #region public Functions

        public void SetLayout()
        {
            REXTools.UpdateUnitName(ThisExtension, this);
        }

        /// <summary>
        /// m_Initialize is cleared first so the selections made by Fill and the count and leg
        /// updates do not fire writes back into the data.
        /// </summary>
        public void SetDialog()
        {
            m_Initialize = false;
            m_Data = ((Extension)ThisExtension).Data;
            Data.UserCntrlBarMain Main = m_Data.FormsMain;

            // Registered before SetBarsLength sets their limits and values through the unit
            // manager.
            m_Dfm.AddUnitObject(edTopDiam, EUnitType.Dimensions_BarDiameter);
            m_Dfm.AddUnitObject(edBottomDiam, EUnitType.Dimensions_BarDiameter);
            m_Dfm.AddUnitObject(edLengthATop, EUnitType.Length);
            m_Dfm.AddUnitObject(edLengthBTop, EUnitType.Length);
            m_Dfm.AddUnitObject(edLengthABottom, EUnitType.Length);
            m_Dfm.AddUnitObject(edLengthBBottom, EUnitType.Length);

            // The top lists use index fields 7 (bar) and 8 (hook), the bottom ones 2 and 1;
            // BarChanged and HookChanged write back to the same pairs.
            Fill(cboTopBar, cboTopBarHook, Main.RebarTop, Main.Cntr_ComboIndx7, Main.HookTop, Main.Cntr_ComboIndx8);
            Fill(cboBottomBar, cboBottomBarHook, Main.RebarBot, Main.Cntr_ComboIndx2, Main.HookBot, Main.Cntr_ComboIndx1);
            // Materials belong to the selected bar, so they are filled only after the bar lists.
            ShowMaterials(true);
            ShowMaterials(false);

            SetBarsCount();
            SetBarsLength();

            // Removing before adding keeps a single subscription when SetDialog runs again, so
            // each confirmed edit is handled once.
            m_Dfm.ControlUnitObjectOk -= EditBoxChangeValue;
            m_Dfm.ControlUnitObjectOk += EditBoxChangeValue;
            m_Initialize = true;
        }

        /// <summary>
        /// Writes the page's selections back to Data.FormsMain (the entries are written as they are made, so this
        /// repeats the current state).
        /// </summary>
        public void SetData()
        {
            // Nothing to write before SetDialog has supplied m_Data.
            if (m_Data == null)
                return;
            // m_Initialize is forced on so the handlers run, then restored. BarChanged is called
            // without refilling the materials, so the current material selection is kept and
            // stored through MaterialChanged.
            bool Initialize = m_Initialize;
            m_Initialize = true;
            BarChanged(true, false);
            BarChanged(false, false);
            HookChanged(true);
            HookChanged(false);
            CountChanged();
            m_Initialize = Initialize;
        }

        /// <summary>
        /// The least number of main bars of a layer follows the stirrups' shape: a four-leg stirrup holds a bar in
        /// each of its four corners, the other shapes one in each of two. The counts are raised to it where they lie
        /// below.
        /// </summary>
        public void SetBarsCount()
        {
            Data Data = ((Extension)ThisExtension).Data;
            if (Data == null)
                return;
            Data.UserCntrlBarMain Main = Data.FormsMain;
            // Example: with CountMin 2 and a four-leg stirrup, Min becomes 4, a stored CountTop of
            // 3 is raised to 4, and both up-downs get a minimum of 4.
            int Min = Main.CountMin;
            UserControlStirrup Stirrups = ((Extension)ThisExtension).userControlStirrup;
            // The stirrup page's current selection is preferred over the stored type when that
            // page exists.
            RnfStirType Type = Stirrups != null ? Stirrups.GetTypeStirrups : Data.FormsStrr.TypeReinf;
            if (Type == RnfStirType.FOUR_LEG)
                Min = 4;
            bool Initialize = m_Initialize;
            // Handlers are off so setting Minimum and Value does not run CountChanged, which would
            // rewrite the counts and update the additional bars pages.
            m_Initialize = false;
            if (Main.CountTop < Min) Main.CountTop = Min;
            if (Main.CountBot < Min) Main.CountBot = Min;
            updnTopCount.Minimum = Min;
            updnBottomCount.Minimum = Min;
            // The maximum is at least 100 and grows to hold a larger stored count. The counts were
            // already raised to Min, so the Value assignments below stay within range and do not
            // throw.
            updnTopCount.Maximum = Math.Max(100, Main.CountTop);
            updnBottomCount.Maximum = Math.Max(100, Main.CountBot);
            updnTopCount.Value = Main.CountTop;
            updnBottomCount.Value = Main.CountBot;
            m_Initialize = Initialize;
        }

        /// <summary>
        /// The legs' limits follow the beam's height and cover: they are set again and the legs cut to them.
        /// </summary>
        public void SetBarsLength()
        {
            Data Data = ((Extension)ThisExtension).Data;
            // m_Data is set only by SetDialog, so this runs only after the boxes are registered
            // with the unit manager.
            if (Data == null || m_Data == null)
                return;
            Data.UserCntrlBarMain Main = Data.FormsMain;
            // Both layers' start legs share LengthAMin and their end legs share LengthBMin, but
            // each layer has its own maximum. For example, a top leg of 0.9 with LengthAMax 0.6 is
            // stored back as 0.6.
            Main.LengthA = Limit(edLengthATop, Main.LengthA, Main.LengthAMin, Main.LengthAMax);
            Main.LengthB = Limit(edLengthBTop, Main.LengthB, Main.LengthBMin, Main.LengthBMax);
            Main.BottomLengthA = Limit(edLengthABottom, Main.BottomLengthA, Main.LengthAMin, Main.BottomLengthAMax);
            Main.BottomLengthB = Limit(edLengthBBottom, Main.BottomLengthB, Main.LengthBMin, Main.BottomLengthBMax);
        }

        public bool Initialize
        {
            get { return m_Initialize; }
        }

        /// <summary>
        /// These getters read Data.FormsMain, not the controls, so they give the stored values even
        /// before SetDialog runs.
        /// </summary>
        public int GetCountTop
        {
            get { return ((Extension)ThisExtension).Data.FormsMain.CountTop; }
        }

        public int GetCountBot
        {
            get { return ((Extension)ThisExtension).Data.FormsMain.CountBot; }
        }

        public double GetLenghtATop
        {
            get { return ((Extension)ThisExtension).Data.FormsMain.LengthA; }
        }

        public double GetLenghtBTop
        {
            get { return ((Extension)ThisExtension).Data.FormsMain.LengthB; }
        }

        public double GetLengthABottom
        {
            get { return ((Extension)ThisExtension).Data.FormsMain.BottomLengthA; }
        }

        public double GetLengthBBottom
        {
            get { return ((Extension)ThisExtension).Data.FormsMain.BottomLengthB; }
        }

        #endregion

        /// <summary>
        /// Min is checked before Max, so when Min exceeds Max the result is Max. The box's limits
        /// are set, the clamped value is shown, and it is returned for the caller to store.
        /// </summary>
        private double Limit(REXEditBox Box, double Value, double Min, double Max)
        {
            if (Value < Min) Value = Min;
            if (Value > Max) Value = Max;
            m_Dfm.SetBaseMinValue(Box, true, Min);
            m_Dfm.SetBaseMaxValue(Box, true, Max);
            m_Dfm.SetDataBase(Box, Value);
            return Value;
        }

        /// <summary>
        /// Both lists are cleared and reloaded from the data's bar and hook collections before the
        /// stored entries are selected.
        /// </summary>
        private void Fill(UserComboBox Bars, UserComboBox Hooks, REXBar Bar, int BarIndex, REXHook Hook, int HookIndex)
        {
            Bars.Items.Clear();
            Hooks.Items.Clear();
            Bars.AddToItemBar = m_Data.InfoData.CollectionReinfBar;
            Hooks.AddToItemHook = m_Data.InfoData.CollectionReinfHook;
            Select(Bars, Bar, BarIndex);
            Select(Hooks, Hook, HookIndex);
        }

        /// <summary>The stored item where the list holds it, else the item of the stored index, else the first.</summary>
        private static void Select(UserComboBox Box, object Item, int Index)
        {
            // An empty list gets no selection; the stored index is ignored.
            if (Box.Items.Count == 0)
                return;
            if (Item != null && Box.Items.IndexOf(Item) >= 0)
                Box.SelectedItem = Item;
            else
                Box.SelectedIndex = (Index >= 0 && Index < Box.Items.Count) ? Index : 0;
        }

        private void ShowMaterials(bool Top)
        {
            Data.UserCntrlBarMain Main = m_Data.FormsMain;
            UserComboBox Bars = Top ? cboTopBar : cboBottomBar;
            UserComboBox Materials = Top ? cboTopBarMaterial : cboBottomBarMaterial;
            REXBar Bar = Bars.SelectedItem as REXBar;
            Materials.Items.Clear();
            // The material list is already cleared, so with no bar selected it stays empty rather
            // than showing another bar's materials.
            if (Bar == null)
                return;
            m_Dfm.SetDataBase(Top ? edTopDiam : edBottomDiam, Bar.Diameter);
            Materials.AddToItemParam = Bar.CollectionParameter;
            Select(Materials, Top ? Main.ParamTop : Main.ParamBot, Top ? Main.Cntr_ComboIndx5 : Main.Cntr_ComboIndx4);
        }

        /// <summary>
        /// Stores the bar with its index and name, refills its materials when asked, then calls
        /// MaterialChanged to store the selected material and redraw.
        /// </summary>
        private void BarChanged(bool Top, bool Materials = true)
        {
            if (!m_Initialize)
                return;
            Data.UserCntrlBarMain Main = m_Data.FormsMain;
            REXBar Bar = (Top ? cboTopBar : cboBottomBar).SelectedItem as REXBar;
            if (Bar == null)
                return;
            if (Top)
            {
                Main.RebarTop = Bar;
                Main.Cntr_ComboIndx7 = m_Data.InfoData.Get_ReinfBar(Bar);
                Main.Cntr_FamiliesIndx7 = Bar.Name;
            }
            else
            {
                Main.RebarBot = Bar;
                Main.Cntr_ComboIndx2 = m_Data.InfoData.Get_ReinfBar(Bar);
                Main.Cntr_FamiliesIndx2 = Bar.Name;
            }
            if (Materials)
            {
                // Handlers are off during the refill so its selection does not reach
                // MaterialChanged before this call does.
                m_Initialize = false;
                ShowMaterials(Top);
                m_Initialize = true;
            }
            // Runs even when Materials is false, so SetData also stores the current material for
            // the current bar.
            MaterialChanged(Top);
        }

        private void MaterialChanged(bool Top)
        {
            if (!m_Initialize)
                return;
            Data.UserCntrlBarMain Main = m_Data.FormsMain;
            // Uses the bar stored in the data, not the list, so BarChanged must store it first;
            // the material's index is looked up within that bar.
            REXBar Bar = Top ? Main.RebarTop : Main.RebarBot;
            REXBarParam Param = (Top ? cboTopBarMaterial : cboBottomBarMaterial).SelectedItem as REXBarParam;
            if (Bar == null || Param == null)
                return;
            if (Top)
            {
                Main.ParamTop = Param;
                Main.Cntr_ComboIndx5 = Bar.GetParameter(Param);
                if (Param.Material != null) Main.Cntr_FamiliesIndx5 = Param.Material.Name;
            }
            else
            {
                Main.ParamBot = Param;
                Main.Cntr_ComboIndx4 = Bar.GetParameter(Param);
                if (Param.Material != null) Main.Cntr_FamiliesIndx4 = Param.Material.Name;
            }
            Redraw();
        }

        private void HookChanged(bool Top)
        {
            if (!m_Initialize)
                return;
            Data.UserCntrlBarMain Main = m_Data.FormsMain;
            REXHook Hook = (Top ? cboTopBarHook : cboBottomBarHook).SelectedItem as REXHook;
            if (Hook == null)
                return;
            if (Top)
            {
                Main.HookTop = Hook;
                Main.Cntr_ComboIndx8 = m_Data.InfoData.Get_ReinfHook(Hook);
                Main.Cntr_FamiliesIndx8 = Hook.Name;
            }
            else
            {
                Main.HookBot = Hook;
                Main.Cntr_ComboIndx1 = m_Data.InfoData.Get_ReinfHook(Hook);
                Main.Cntr_FamiliesIndx1 = Hook.Name;
            }
            Redraw();
        }

        /// <summary>
        /// The additional bars' pages place their bars between the main bars, so their counts follow the new ones.
        /// </summary>
        private void CountChanged()
        {
            if (!m_Initialize)
                return;
            Data.UserCntrlBarMain Main = m_Data.FormsMain;
            // Both counts are read from the controls, whichever one changed.
            Main.CountTop = (int)updnTopCount.Value;
            Main.CountBot = (int)updnBottomCount.Value;
            Extension Ext = (Extension)ThisExtension;
            // Only pages that report Initialize are told to follow the new counts.
            if (Ext.userControlBarsAdd != null && Ext.userControlBarsAdd.Initialize)
                Ext.userControlBarsAdd.SetBarsCountBot();
            if (Ext.userControlBarsAdd2 != null && Ext.userControlBarsAdd2.Initialize)
                Ext.userControlBarsAdd2.SetBarsCountTop();
            Redraw();
        }

        private void EditBoxChangeValue(IUnitObject sender)
        {
            if (!m_Initialize || m_Data == null)
                return;
            Data.UserCntrlBarMain Main = m_Data.FormsMain;
            // Values arrive in base units from the unit manager.
            if (sender == edLengthATop)
                Main.LengthA = m_Dfm.GetDataBase(edLengthATop);
            else if (sender == edLengthBTop)
                Main.LengthB = m_Dfm.GetDataBase(edLengthBTop);
            else if (sender == edLengthABottom)
                Main.BottomLengthA = m_Dfm.GetDataBase(edLengthABottom);
            else if (sender == edLengthBBottom)
                Main.BottomLengthB = m_Dfm.GetDataBase(edLengthBBottom);
            else
                return;
            Redraw();
        }

        private void Redraw()
        {
            UserControlDraw Draw = ((Extension)ThisExtension).userControlDraw;
            // Skipped while initializing, when the preview page is absent, or when this page is
            // hidden.
            if (m_Initialize && Draw != null && Visible)
                Draw.SetLayout(Layout);
        }
    }
}
