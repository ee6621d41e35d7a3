/*
 * Edits how the top and bottom main bars are divided. It builds one identical group of controls
 * per layer and keeps it in a Side object, so every handler works on whichever layer raised it.
 * SetDialog must run first: it calls FormsBarDivision.SetDefault, registers the edit boxes with
 * the unit manager, fills both layers and subscribes to ControlUnitObjectOk. Each change is
 * written to FormsBarDivision and checked by Accepted, which restores the old value if the check
 * refuses it. Changed then recomputes the layer's lap splice length, resets its splice division,
 * refills the layer with m_Initialize cleared and redraws the preview. The public properties read
 * FormsBarDivision through the extension for other pages.
 */
using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DReinfBeam.Resources.Strings;

namespace REX.DReinfBeam.Resources.Dialogs
{
    /// <summary>
    /// The bar division page: whether the top and the bottom main bars are divided, either into bars of at most a
    /// given length joined by lap splices (type 1) or at the supports, lapped over them by a given length (type 2);
    /// the lap splice as a multiple of the bar's diameter or as a length. Entries are written to
    /// Data.FormsBarDivision at once (a lap splice that leaves no bar between two splices is not taken: its own
    /// message tells so) and the preview's division layout (11) is redrawn.
    /// </summary>
    internal class uctrBarDivision : REXExtensionControl
    {
        /// <summary>
        /// Index of the preview layout that Changed asks UserControlDraw to show.
        /// </summary>
        private const int Layout = 11;

        /// <summary>
        /// False while SetDialog or Changed fills the controls. Every handler returns at once while
        /// it is false, so the refill writes nothing back.
        /// </summary>
        private bool m_Initialize;
        private Data m_Data;
        private REXDFM m_Dfm;

        /// <summary>
        /// The two layers' controls, built in InitializeComponent and passed to every handler.
        /// </summary>
        private Side m_Top, m_Bottom;

        /// <summary>The controls of one layer (top or bottom bars).</summary>
        private class Side
        {
            /// <summary>
            /// Chooses which of FormsBarDivision's Top or Bottom fields the handlers read and
            /// write.
            /// </summary>
            public bool Top;
            public CheckBox chkDivision;
            public RadioButton rbLmax, rbSupport;
            public REXEditBox edLmax, edLengthOverSupport;
            public RadioButton rbMultiplier, rbLength;
            public REXEditBox edMultiplier, edLapLength;
        }

        public uctrBarDivision(REXExtension Ext)
            : base(Ext)
        {
            m_Dfm = ThisExtension.DFM;
            InitializeComponent();
        }

        /// <summary>
        /// The bottom layer's group starts 6 below the parent of the top layer's check box, and the
        /// page's height ends 6 below the bottom layer's.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "uctrBarDivision";
            m_Top = Layer(true, 6);
            m_Bottom = Layer(false, m_Top.chkDivision.Parent.Bottom + 6);
            Size = new System.Drawing.Size(320, m_Bottom.chkDivision.Parent.Bottom + 6);
            ResumeLayout(false);
        }

        private Side Layer(bool Top, int Y)
        {
            // The prefix keeps the two layers' control names apart, for example chkTopDivision and
            // chkBottomDivision. The lambdas capture Side, so both layers share one set of
            // handlers.
            string P = Top ? "Top" : "Bottom";
            GroupBox Group = PageRows.Group(this, "grp" + P + "Division", Top ? "Top bars" : "Bottom bars", Y, 9);
            Side Side = new Side { Top = Top };
            Side.chkDivision = PageRows.Row(Group, 0, "chk" + P + "Division", "Divide the bars", new CheckBox());
            Side.rbLmax = PageRows.Row(Group, 1, "rb" + P + "Lmax", "By the bars' length", new RadioButton());
            Side.edLmax = PageRows.Row(Group, 2, "ed" + P + "Lmax", "Largest bar length", new REXEditBox());
            Side.rbSupport = PageRows.Row(Group, 3, "rb" + P + "Support", "At the supports", new RadioButton());
            Side.edLengthOverSupport = PageRows.Row(Group, 4, "ed" + P + "LengthOverSupport", "Length over the support", new REXEditBox());
            Side.rbMultiplier = PageRows.Row(Group, 5, "rb" + P + "Multiplier", "Lap splice x diameter", new RadioButton());
            Side.edMultiplier = PageRows.Row(Group, 6, "ed" + P + "Multiplier", "Multiplier", new REXEditBox());
            Side.rbLength = PageRows.Row(Group, 7, "rb" + P + "LapLength", "Lap splice length", new RadioButton());
            Side.edLapLength = PageRows.Row(Group, 8, "ed" + P + "LapLength", "Length", new REXEditBox());
            // the division's two kinds are one choice, the lap splice's two ways another (all four in one group)
            Side.rbLmax.CheckedChanged += (sender, e) => { if (Side.rbLmax.Checked) Side.rbSupport.Checked = false; KindChanged(Side); };
            Side.rbSupport.CheckedChanged += (sender, e) => { if (Side.rbSupport.Checked) Side.rbLmax.Checked = false; KindChanged(Side); };
            // The four buttons share one group, so automatic checking would clear the lap choice
            // whenever a kind is picked. Instead, each button's Click checks it, and the handlers
            // clear only its partner.
            Side.rbLmax.AutoCheck = Side.rbSupport.AutoCheck = Side.rbMultiplier.AutoCheck = Side.rbLength.AutoCheck = false;
            // Clicking a button that is already checked changes nothing and raises no
            // CheckedChanged.
            Side.rbLmax.Click += (sender, e) => Side.rbLmax.Checked = true;
            Side.rbSupport.Click += (sender, e) => Side.rbSupport.Checked = true;
            Side.rbMultiplier.Click += (sender, e) => Side.rbMultiplier.Checked = true;
            Side.rbLength.Click += (sender, e) => Side.rbLength.Checked = true;
            // The lap splice pair works like the division pair above: checking one clears the
            // other, then LapKindChanged runs.
            Side.rbMultiplier.CheckedChanged += (sender, e) => { if (Side.rbMultiplier.Checked) Side.rbLength.Checked = false; LapKindChanged(Side); };
            Side.rbLength.CheckedChanged += (sender, e) => { if (Side.rbLength.Checked) Side.rbMultiplier.Checked = false; LapKindChanged(Side); };
            Side.chkDivision.CheckedChanged += (sender, e) => DivisionChanged(Side);
            return Side;
        }

        #region public Functions

        public void SetLayout()
        {
            REXTools.UpdateUnitName(ThisExtension, this);
        }

        public void SetDialog()
        {
            m_Initialize = false;
            m_Data = ((Extension)ThisExtension).Data;
            // SetDefault runs on every call, before the layers are filled from FormsBarDivision.
            m_Data.FormsBarDivision.SetDefault();
            foreach (Side Side in new[] { m_Top, m_Bottom })
            {
                m_Dfm.AddUnitObject(Side.edLmax, EUnitType.Length);
                m_Dfm.AddUnitObject(Side.edLengthOverSupport, EUnitType.Length);
                m_Dfm.AddUnitObject(Side.edLapLength, EUnitType.Length);
                // The multiplier is registered with no unit type, unlike the three lengths.
                m_Dfm.AddUnitObject(Side.edMultiplier);
                // Every box gets a lower bound of 0. Only the length over the support gets an
                // upper bound, taken from FormsMain.SupportLengthMax at the time SetDialog runs.
                m_Dfm.SetBaseMinValue(Side.edLmax, true, 0.0);
                m_Dfm.SetBaseMinValue(Side.edLengthOverSupport, true, 0.0);
                m_Dfm.SetBaseMaxValue(Side.edLengthOverSupport, true, m_Data.FormsMain.SupportLengthMax);
                m_Dfm.SetBaseMinValue(Side.edLapLength, true, 0.0);
                m_Dfm.SetBaseMinValue(Side.edMultiplier, true, 0.0);
                ShowSide(Side);
            }
            // Removing the handler before adding it leaves a single subscription when SetDialog
            // runs again.
            m_Dfm.ControlUnitObjectOk -= EditBoxChangeValue;
            m_Dfm.ControlUnitObjectOk += EditBoxChangeValue;
            m_Initialize = true;
        }

        /// <summary>Writes the lap splices of both layers to Data.FormsBarDivision (the entries are written as they are made).</summary>
        public void SetData()
        {
            // Before SetDialog there is nothing to write.
            if (m_Data == null)
                return;
            Data.UserCntrlBarDivision Division = m_Data.FormsBarDivision;
            // Recomputed from the current main bars, so a lap splice given by multiplier follows
            // the diameter in use now.
            Division.TopLapSplice = LapSplice(true);
            Division.BottomLapSplice = LapSplice(false);
        }

        /// <summary>The top bars are divided at the supports (lapped over them).</summary>
        public bool TopBarsDividedOverSupport
        {
            get
            {
                Data.UserCntrlBarDivision Division = ((Extension)ThisExtension).Data.FormsBarDivision;
                // Type 2 is division at the supports; KindChanged stores 1 for division by length.
                return Division.TopBarDivision && Division.TopBarDivisionType == 2;
            }
        }

        public bool BottomBarsDividedOverSupport
        {
            get
            {
                Data.UserCntrlBarDivision Division = ((Extension)ThisExtension).Data.FormsBarDivision;
                return Division.BottomBarDivision && Division.BottomBarDivisionType == 2;
            }
        }

        /// <summary>How far the top bars divided at a support reach past its face into the spans.</summary>
        public double GetTopSupportLength
        {
            get { return ((Extension)ThisExtension).Data.FormsBarDivision.TopLengthOverSupport; }
        }

        public double GetBottomSupportLength
        {
            get { return ((Extension)ThisExtension).Data.FormsBarDivision.BottomLengthOverSupport; }
        }

        public void ResetBothLapSpliceDivision()
        {
            ((Extension)ThisExtension).Data.FormsBarDivision.ResetBothLapSpliceDivision();
        }

        #endregion

        /// <summary>The layer's lap splice: the multiplier times the diameter of the layer's main bar, or the length given.</summary>
        private double LapSplice(bool Top)
        {
            // With a multiplier set, the result is the multiplier times the layer's bar diameter,
            // or 0 when there is no bar. Example: multiplier 40 and diameter 16 give 640.
            // Otherwise the length entered is returned as it is.
            Data.UserCntrlBarDivision Division = m_Data.FormsBarDivision;
            Common.Structural.Concrete.REXBar Bar = Top ? m_Data.FormsMain.RebarTop : m_Data.FormsMain.RebarBot;
            if (Top ? Division.TopLapSpliceMultiplierSet : Division.BottomLapSpliceMultiplierSet)
                return (Top ? Division.TopLapSpliceMultiplier : Division.BottomLapSpliceMultiplier) * (Bar != null ? Bar.Diameter : 0.0);
            return Top ? Division.TopLapSpliceLength : Division.BottomLapSpliceLength;
        }

        private void ShowSide(Side Side)
        {
            Data.UserCntrlBarDivision D = m_Data.FormsBarDivision;
            bool Top = Side.Top;
            Side.chkDivision.Checked = Top ? D.TopBarDivision : D.BottomBarDivision;
            int Type = Top ? D.TopBarDivisionType : D.BottomBarDivisionType;
            // Any stored type other than 2 (0 or 1, say) is shown as division by length.
            Side.rbLmax.Checked = Type != 2;
            Side.rbSupport.Checked = Type == 2;
            // The lap pair shows the multiplier flag alone; the length flag is not read here.
            bool Multiplier = Top ? D.TopLapSpliceMultiplierSet : D.BottomLapSpliceMultiplierSet;
            Side.rbMultiplier.Checked = Multiplier;
            Side.rbLength.Checked = !Multiplier;
            m_Dfm.SetDataBase(Side.edLmax, Top ? D.TopLmax : D.BottomLmax);
            m_Dfm.SetDataBase(Side.edLengthOverSupport, Top ? D.TopLengthOverSupport : D.BottomLengthOverSupport);
            m_Dfm.SetDataBase(Side.edMultiplier, Top ? D.TopLapSpliceMultiplier : D.BottomLapSpliceMultiplier);
            m_Dfm.SetDataBase(Side.edLapLength, Top ? D.TopLapSpliceLength : D.BottomLapSpliceLength);
            EnableSide(Side);
        }

        private static void EnableSide(Side Side)
        {
            // The lap splice choice matters only for division by length, so its buttons and boxes
            // need both the check box and rbLmax. Division at the supports enables only the length
            // over the support.
            bool On = Side.chkDivision.Checked;
            Side.rbLmax.Enabled = Side.rbSupport.Enabled = On;
            Side.edLmax.Enabled = On && Side.rbLmax.Checked;
            Side.edLengthOverSupport.Enabled = On && Side.rbSupport.Checked;
            Side.rbMultiplier.Enabled = Side.rbLength.Enabled = On && Side.rbLmax.Checked;
            Side.edMultiplier.Enabled = On && Side.rbLmax.Checked && Side.rbMultiplier.Checked;
            Side.edLapLength.Enabled = On && Side.rbLmax.Checked && Side.rbLength.Checked;
        }

        private void DivisionChanged(Side Side)
        {
            if (!m_Initialize)
                return;
            // The check box's state is stored for its layer, then Changed refreshes the layer.
            if (Side.Top)
                m_Data.FormsBarDivision.TopBarDivision = Side.chkDivision.Checked;
            else
                m_Data.FormsBarDivision.BottomBarDivision = Side.chkDivision.Checked;
            Changed(Side);
        }

        private void KindChanged(Side Side)
        {
            // Returns while neither kind is checked.
            if (!m_Initialize || (!Side.rbLmax.Checked && !Side.rbSupport.Checked))
                return;
            // Checked at the supports gives 2; by length gives 1.
            int Type = Side.rbSupport.Checked ? 2 : 1;
            if (Side.Top)
                m_Data.FormsBarDivision.TopBarDivisionType = Type;
            else
                m_Data.FormsBarDivision.BottomBarDivisionType = Type;
            Changed(Side);
        }

        private void LapKindChanged(Side Side)
        {
            // Returns while neither lap button is checked.
            if (!m_Initialize || (!Side.rbMultiplier.Checked && !Side.rbLength.Checked))
                return;
            Data.UserCntrlBarDivision D = m_Data.FormsBarDivision;
            // The old flags are kept so that a choice Accepted refuses can be restored; Changed
            // then refills the buttons from the restored flags.
            bool OldMultiplier = Side.Top ? D.TopLapSpliceMultiplierSet : D.BottomLapSpliceMultiplierSet;
            bool OldLength = Side.Top ? D.TopLapSpliceLengthSet : D.BottomLapSpliceLengthSet;
            // Both flags are written from the buttons, for example multiplier true and length
            // false.
            SetLapKind(Side, Side.rbMultiplier.Checked, Side.rbLength.Checked);
            if (!Accepted(Side))
                SetLapKind(Side, OldMultiplier, OldLength);
            Changed(Side);
        }

        private void SetLapKind(Side Side, bool Multiplier, bool Length)
        {
            Data.UserCntrlBarDivision D = m_Data.FormsBarDivision;
            if (Side.Top)
            {
                D.TopLapSpliceMultiplierSet = Multiplier;
                D.TopLapSpliceLengthSet = Length;
            }
            else
            {
                D.BottomLapSpliceMultiplierSet = Multiplier;
                D.BottomLapSpliceLengthSet = Length;
            }
        }

        private void EditBoxChangeValue(IUnitObject sender)
        {
            if (!m_Initialize || m_Data == null)
                return;
            Control Box = sender as Control;
            // The box decides the layer. Boxes from other pages that share the unit manager match
            // neither layer and are ignored.
            Side Side = Box != null && IsOf(m_Top, Box) ? m_Top : Box != null && IsOf(m_Bottom, Box) ? m_Bottom : null;
            if (Side == null)
                return;
            Data.UserCntrlBarDivision D = m_Data.FormsBarDivision;
            // Read before the box is matched. IsOf admits only four boxes, so the last else is the
            // lap splice length box.
            double Value = m_Dfm.GetDataBase(Box);
            double Old;
            if (Box == Side.edLmax)
            {
                Old = Side.Top ? D.TopLmax : D.BottomLmax;
                if (Side.Top) D.TopLmax = Value; else D.BottomLmax = Value;
            }
            else if (Box == Side.edLengthOverSupport)
            {
                Old = Side.Top ? D.TopLengthOverSupport : D.BottomLengthOverSupport;
                if (Side.Top) D.TopLengthOverSupport = Value; else D.BottomLengthOverSupport = Value;
            }
            else if (Box == Side.edMultiplier)
            {
                Old = Side.Top ? D.TopLapSpliceMultiplier : D.BottomLapSpliceMultiplier;
                if (Side.Top) D.TopLapSpliceMultiplier = Value; else D.BottomLapSpliceMultiplier = Value;
            }
            else
            {
                Old = Side.Top ? D.TopLapSpliceLength : D.BottomLapSpliceLength;
                if (Side.Top) D.TopLapSpliceLength = Value; else D.BottomLapSpliceLength = Value;
            }
            // A refused entry is undone in the data only; Changed then refills the box with the
            // old value.
            if (!Accepted(Side))
            {
                if (Box == Side.edLmax) { if (Side.Top) D.TopLmax = Old; else D.BottomLmax = Old; }
                else if (Box == Side.edLengthOverSupport) { if (Side.Top) D.TopLengthOverSupport = Old; else D.BottomLengthOverSupport = Old; }
                else if (Box == Side.edMultiplier) { if (Side.Top) D.TopLapSpliceMultiplier = Old; else D.BottomLapSpliceMultiplier = Old; }
                else { if (Side.Top) D.TopLapSpliceLength = Old; else D.BottomLapSpliceLength = Old; }
            }
            Changed(Side);
        }

        private static bool IsOf(Side Side, Control Box)
        {
            // True for any of the layer's four edit boxes.
            return Box == Side.edLmax || Box == Side.edLengthOverSupport || Box == Side.edMultiplier || Box == Side.edLapLength;
        }

        /// <summary>
        /// Bars divided by their length need room for a piece between two lap splices: a largest length not above
        /// twice the lap splice leaves none (the splices of both ends would meet). Such an entry is refused with the
        /// layer's message.
        /// </summary>
        private bool Accepted(Side Side)
        {
            Data.UserCntrlBarDivision D = m_Data.FormsBarDivision;
            bool On = Side.Top ? D.TopBarDivision : D.BottomBarDivision;
            int Type = Side.Top ? D.TopBarDivisionType : D.BottomBarDivisionType;
            double Lmax = Side.Top ? D.TopLmax : D.BottomLmax;
            // The check applies only to a divided layer of type 1 with a positive largest length.
            // Example: a lap splice of 640 and Lmax 1200 give 1200 ≤ 1280, so the entry is
            // refused; Lmax 1500 is accepted. Switched off, type 2 or Lmax 0 pass without a
            // message.
            if (!On || Type != 1 || Lmax <= 0.0 || Lmax > 2.0 * LapSplice(Side.Top))
                return true;
            // The warning is owned by the extension's window and uses the layer's own text.
            MessageBox.Show(ThisExtension.GetWindowForParent(), Side.Top ? Texts.ErrorTopBarDivision : Texts.ErrorBottomBarDivision, Texts.REX_ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>The layer's lap splice and segments follow the entry; the layer shown again and drawn.</summary>
        private void Changed(Side Side)
        {
            // Every change recomputes the layer's lap splice and resets its splice division, even
            // when the entry was refused.
            Data.UserCntrlBarDivision D = m_Data.FormsBarDivision;
            if (Side.Top)
            {
                D.TopLapSplice = LapSplice(true);
                D.ResetTopLapSpliceDivision();
            }
            else
            {
                D.BottomLapSplice = LapSplice(false);
                D.ResetBottomLapSpliceDivision();
            }
            // The layer is refilled with the handlers off, so setting the buttons and boxes writes
            // nothing back.
            m_Initialize = false;
            ShowSide(Side);
            m_Initialize = true;
            UserControlDraw Draw = ((Extension)ThisExtension).userControlDraw;
            // Drawn only while the preview exists and the page is visible.
            if (Draw != null && Visible)
                Draw.SetLayout(Layout);
        }
    }
}
