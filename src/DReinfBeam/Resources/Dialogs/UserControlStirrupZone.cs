/*
 * Edits the stirrup distribution of a beam's spans and end supports, and writes each accepted
 * entry straight into the shared Data.FormsZone. SetDialog must run first. It registers the edit
 * boxes with the unit manager, picks the span shown, fills the controls and subscribes
 * EditBoxChangeValue to the manager's ControlUnitObjectOk event. Each handler writes the new value
 * and lets FormsZone fit the span with SetDataChangeSpan. It then refills the controls with
 * m_Initialize cleared, so the refill runs no handler, and redraws the preview. The public getters
 * read FormsZone through the extension, so other pages see every entry without SetData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Reinforcement;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.DReinfBeam.Resources.Dialogs
{
    /// <summary>
    /// The stirrup distribution page: per span the kind of distribution (simple, dense at the left support, dense
    /// at both supports, free pattern), the first stirrups' distances from the supports' faces, the zones' lengths
    /// and spacings; over the end supports the first stirrup's distance and the spacing. Entries are written to
    /// Data.FormsZone at once, corrected there (SetDataChangeSpan) and shown again; the preview's stirrup
    /// distribution layout (2) is redrawn.
    /// </summary>
    internal class UserControlStirrupZone : REXExtensionControl
    {
        /// <summary>
        /// Index of the preview layout that Redraw asks UserControlDraw to show.
        /// </summary>
        private const int Layout = 2;

        /// <summary>The span shown, counted from 1 (0: none).</summary>
        private int m_NumberSpan;
        /// <summary>
        /// False while the page fills its controls from data. Every handler returns at once while
        /// it is false, so changes made by code neither write back nor redraw, and Redraw draws
        /// nothing.
        /// </summary>
        private bool m_Initialize;
        /// <summary>
        /// Stored by SetDialog and null before it; SetData and EditBoxChangeValue check for that.
        /// </summary>
        private Data m_Data;
        private REXDFM m_Dfm;

        private NumericUpDown updnSpan;
        private ComboBox cboTypeZone;
        private REXEditBox edSL, edSR, edL1, edD1, edL2, edD2, edL3, edD3;
        private TextBox edAnyDistr;
        private CheckBox chkLeft, chkRight;
        private REXEditBox edDpL, edSpL, edDpR, edSpR;

        /// <summary>The kinds in the order of the list.</summary>
        private static readonly RnfStirDistType[] Types = { RnfStirDistType.SIMPLE, RnfStirDistType.BOTTOM_DENSE, RnfStirDistType.BOTH_DENSE, RnfStirDistType.FREE };

        public UserControlStirrupZone(REXExtension Ext)
            : base(Ext)
        {
            m_Dfm = ThisExtension.DFM;
            InitializeComponent();
        }

        /// <summary>
        /// Builds the span group and the supports group row by row. updnSpan starts at 0..1 and
        /// gets its real range in SetDialog. edL2 is disabled because the middle zone's length is
        /// derived from the others. The pattern box is taken on Validated, so it is read when focus
        /// leaves it. The handlers are wired here but do nothing until SetDialog sets m_Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "UserControlStirrupZone";
            GroupBox Span = PageRows.Group(this, "grpSpan", "Span", 6, 11);
            updnSpan = PageRows.Row(Span, 0, "updnSpan", "Span", new NumericUpDown { Minimum = 0, Maximum = 1 });
            cboTypeZone = PageRows.Row(Span, 1, "cboTypeZone", "Distribution", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            cboTypeZone.Items.AddRange(new object[] { "Simple", "Dense at the left support", "Dense at both supports", "Free pattern" });
            edSL = PageRows.Row(Span, 2, "edSL", "First stirrup from the left", new REXEditBox());
            edSR = PageRows.Row(Span, 3, "edSR", "Last stirrup from the right", new REXEditBox());
            edL1 = PageRows.Row(Span, 4, "edL1", "Left zone length", new REXEditBox());
            edD1 = PageRows.Row(Span, 5, "edD1", "Left zone spacing", new REXEditBox());
            edL2 = PageRows.Row(Span, 6, "edL2", "Middle zone length", new REXEditBox { Enabled = false });
            edD2 = PageRows.Row(Span, 7, "edD2", "Middle zone spacing", new REXEditBox());
            edL3 = PageRows.Row(Span, 8, "edL3", "Right zone length", new REXEditBox());
            edD3 = PageRows.Row(Span, 9, "edD3", "Right zone spacing", new REXEditBox());
            edAnyDistr = PageRows.Row(Span, 10, "edAnyDistr", "Pattern (n*s+n*s)", new TextBox());

            GroupBox Supports = PageRows.Group(this, "grpSupports", "End supports", Span.Bottom + 6, 6);
            chkLeft = PageRows.Row(Supports, 0, "chkLeft", "Stirrups in the left support", new CheckBox());
            edDpL = PageRows.Row(Supports, 1, "edDpL", "First stirrup from the end", new REXEditBox());
            edSpL = PageRows.Row(Supports, 2, "edSpL", "Spacing", new REXEditBox());
            chkRight = PageRows.Row(Supports, 3, "chkRight", "Stirrups in the right support", new CheckBox());
            edDpR = PageRows.Row(Supports, 4, "edDpR", "First stirrup from the end", new REXEditBox());
            edSpR = PageRows.Row(Supports, 5, "edSpR", "Spacing", new REXEditBox());

            updnSpan.ValueChanged += (sender, e) => SpanChanged();
            cboTypeZone.SelectedIndexChanged += (sender, e) => TypeChanged();
            edAnyDistr.Validated += (sender, e) => AnyDistrChanged();
            chkLeft.CheckedChanged += (sender, e) => SupportsChanged();
            chkRight.CheckedChanged += (sender, e) => SupportsChanged();
            Size = new System.Drawing.Size(320, Supports.Bottom + 6);
            ResumeLayout(false);
        }

        #region public Functions

        public void SetLayout()
        {
            REXTools.UpdateUnitName(ThisExtension, this);
        }

        public void SetDialog()
        {
            // Cleared so that assigning updnSpan.Value below does not run SpanChanged.
            m_Initialize = false;
            m_Data = ((Extension)ThisExtension).Data;
            Data.UserCntrlZoneStirr Zone = m_Data.FormsZone;
            // Lengths and distances are registered as lengths; the spacings as spacing dimensions.
            foreach (REXEditBox Box in new[] { edSL, edSR, edL1, edL2, edL3, edDpL, edDpR })
                m_Dfm.AddUnitObject(Box, EUnitType.Length);
            foreach (REXEditBox Box in new[] { edD1, edD2, edD3, edSpL, edSpR })
                m_Dfm.AddUnitObject(Box, EUnitType.Dimensions_Spacing);

            // The range is opened from 0 while the value is assigned and closed to 1 afterwards.
            // The value assigned is at least 1, so raising Minimum leaves it as is.
            updnSpan.Minimum = 0;
            updnSpan.Maximum = Math.Max(1, Zone.numSpan);
            // A stored span outside 1..numSpan falls back to 1. Example: numSpan 3 and SpanStirr 5
            // give 1; numSpan 0 also gives 1, with Maximum 1.
            m_NumberSpan = (Zone.SpanStirr >= 1 && Zone.SpanStirr <= Zone.numSpan) ? Zone.SpanStirr : 1;
            updnSpan.Value = m_NumberSpan;
            updnSpan.Minimum = 1;
            ShowSupports();
            ShowSpan();

            // Removing the handler before adding it leaves a single subscription when SetDialog
            // runs again.
            m_Dfm.ControlUnitObjectOk -= EditBoxChangeValue;
            m_Dfm.ControlUnitObjectOk += EditBoxChangeValue;
            m_Initialize = true;
        }

        /// <summary>Writes the span shown back to Data.FormsZone (the entries are written as they are made).</summary>
        public void SetData()
        {
            // Before SetDialog there is nothing to write.
            if (m_Data == null)
                return;
            m_Data.FormsZone.SpanStirr = m_NumberSpan;
        }

        /// <summary>The geometry page changed the number of spans: the spans to choose from follow.</summary>
        public void SetSpanQuantity(int qnt)
        {
            // Lowering Maximum below the current value clamps updnSpan.Value and raises
            // ValueChanged, so the handlers are held off and their state restored afterwards.
            // Example: qnt 2 with span 4 shown gives span 2; qnt 0 gives 1.
            bool Initialize = m_Initialize;
            m_Initialize = false;
            updnSpan.Maximum = Math.Max(1, qnt);
            if (m_NumberSpan > qnt)
                m_NumberSpan = Math.Max(1, qnt);
            m_Initialize = Initialize;
        }

        /// <summary>The span shown, counted from 0; false while none is.</summary>
        public bool GetCurrentSpan(out int span)
        {
            // Example: m_NumberSpan 0 gives -1 and false; 3 gives 2 and true.
            span = m_NumberSpan - 1;
            return 0 <= span;
        }

        /// <summary>A span's values set to fit its geometry (a new span, or one whose length changed).</summary>
        public void InitializeDataForSpan(int span)
        {
            // Read through the extension, so this also works before SetDialog has stored m_Data.
            Data Data = ((Extension)ThisExtension).Data;
            if (span < 0 || span >= Data.FormsZone.numSpan)
                return;
            Data.FormsZone.SetDataChangeSpan(span);
            // The controls are refilled only once the page is set and the span is the one shown.
            if (m_Initialize && span == m_NumberSpan - 1)
                ShowSpan();
        }

        /// <summary>The span chosen on the preview (counted from 0) shown; only once the page is set.</summary>
        public void SetNumberSpan(int numSpan)
        {
            // Setting Value raises ValueChanged, and SpanChanged then stores the span and redraws.
            // Example: numSpan 2 shows span 3 if Maximum is at least 3; an index out of range is
            // ignored.
            if (m_Initialize && numSpan + 1 >= updnSpan.Minimum && numSpan + 1 <= updnSpan.Maximum)
                updnSpan.Value = numSpan + 1;
        }

        /// <summary>
        /// The stirrups or the cover changed: every span's zones are fitted again (the free patterns to what is left
        /// of their spans) and the span shown again.
        /// </summary>
        public void UpdateZones()
        {
            Data Data = ((Extension)ThisExtension).Data;
            Data.UserCntrlZoneStirr Zone = Data.FormsZone;
            // Only spans counted by both FormsZone and the geometry are fitted.
            for (int i = 0; i < Zone.numSpan && i < Data.GeomData.GeomNumberSpan; i++)
                Zone.SetDataChangeSpan(i);
            // The free patterns are fitted after every span has been.
            Zone.UpdateFreeDistr();
            if (m_Initialize)
            {
                // The controls are refilled with the handlers off; Redraw comes after m_Initialize
                // is set again, because it checks it.
                m_Initialize = false;
                ShowSupports();
                ShowSpan();
                m_Initialize = true;
                Redraw();
            }
        }

        public RnfStirDistType GetTypeZones(int span)
        {
            Data.UserCntrlZoneStirr Zone = ((Extension)ThisExtension).Data.FormsZone;
            // A span past FormsZone's count reads as simple.
            return span < Zone.numSpan ? Zone.TypeZone[span] : RnfStirDistType.SIMPLE;
        }

        /// <summary>
        /// The getters go through the Zone property, so they read FormsZone even before SetDialog.
        /// </summary>
        public double GetSL(int span) { return Zone.GetSL(span); }
        public double GetSR(int span) { return Zone.GetSR(span); }
        public double GetL1(int span) { return Zone.GetL1(span); }
        public double GetL2(int span) { return Zone.GetL2(span); }
        public double GetL3(int span) { return Zone.GetL3(span); }
        public double GetD1(int span) { return Zone.GetD1(span); }
        public double GetD2(int span) { return Zone.GetD2(span); }
        public double GetD3(int span) { return Zone.GetD3(span); }

        /// <summary>The zones' whole lengths, face to face of the span (the first stirrups' distances included).</summary>
        public double GetRealL1(int span) { return Zone.GetL1All(span); }
        public double GetRealL2(int span) { return Zone.GetL2All(span); }
        public double GetRealL3(int span) { return Zone.GetL3All(span); }

        public string GetAnySpace(int span) { return Zone.GetAnyDistr(span); }
        /// <summary>
        /// The support values are shared by the whole beam and take no span.
        /// </summary>
        public double GetDpL() { return Zone.DpL; }
        public double GetDpR() { return Zone.DpR; }
        public double GetSpL() { return Zone.SpL; }
        public double GetSpR() { return Zone.SpR; }

        #endregion

        /// <summary>
        /// Looked up through the extension on every use rather than taken from m_Data.
        /// </summary>
        private Data.UserCntrlZoneStirr Zone
        {
            get { return ((Extension)ThisExtension).Data.FormsZone; }
        }

        private void ShowSupports()
        {
            Data.UserCntrlZoneStirr Zone = m_Data.FormsZone;
            chkLeft.Checked = Zone.CheckL;
            chkRight.Checked = Zone.CheckR;
            Show(edDpL, Zone.DpL, Zone.DpLMin, Zone.DpLMax);
            Show(edSpL, Zone.SpL, Zone.SpLMin, Zone.SpLMax);
            Show(edDpR, Zone.DpR, Zone.DpRMin, Zone.DpRMax);
            Show(edSpR, Zone.SpR, Zone.SpRMin, Zone.SpRMax);
            // Each support's distance and spacing can be edited only while its box is checked.
            edDpL.Enabled = edSpL.Enabled = chkLeft.Checked;
            edDpR.Enabled = edSpR.Enabled = chkRight.Checked;
        }

        /// <summary>The values of the span shown, with the limits its kind of distribution allows.</summary>
        private void ShowSpan()
        {
            int span;
            // Nothing is shown while no span is chosen or the span lies past FormsZone's count.
            if (!GetCurrentSpan(out span) || span >= m_Data.FormsZone.numSpan)
                return;
            Data.UserCntrlZoneStirr Zone = m_Data.FormsZone;
            RnfStirDistType Type = Zone.TypeZone[span];
            // A kind missing from Types gives -1, which is shown as the first item (Simple).
            cboTypeZone.SelectedIndex = Math.Max(0, Array.IndexOf(Types, Type));
            Show(edSL, Zone.StL[span], Zone.StLMin(span), Zone.StLMax(span));
            Show(edSR, Zone.StR[span], Zone.StRMin(span), Zone.StRMax(span));
            // simple: one zone over the span at Dtn; dense: Lt1 at Dt1 from the left, the middle at Dtn, (both) Lt2 at Dt2
            bool Simple = Type == RnfStirDistType.SIMPLE;
            bool Free = Type == RnfStirDistType.FREE;
            // The left box shows the zone's whole length (as GetRealL1 does) and is written back
            // with SetL1All.
            Show(edL1, Zone.GetL1All(span), Zone.Lt1Min(span), Zone.Lt1Max(span));
            // For a simple distribution this box holds the single spacing, so the middle spacing's
            // limits apply to it.
            Show(edD1, Zone.GetD1(span), Simple ? Zone.DtnMin(span) : Zone.Dt1Min(span), Simple ? Zone.DtnMax(span) : Zone.Dt1Max(span));
            // The middle length gets a value but no limits: the box is disabled and never edited.
            m_Dfm.SetDataBase(edL2, Zone.Ltn[span]);
            Show(edD2, Zone.Dtn[span], Zone.DtnMin(span), Zone.DtnMax(span));
            Show(edL3, Zone.Lt2[span], Zone.Lt2Min(span), Zone.Lt2Max(span));
            Show(edD3, Zone.Dt2[span], Zone.Dt2Min(span), Zone.Dt2Max(span));
            edAnyDistr.Text = Zone.GetAnyDistr(span);
            // Simple enables only the left spacing. Dense at the left adds the left length and the
            // middle spacing. Dense at both adds the right zone. Free enables only the pattern.
            // The first and last stirrup distances stay enabled for every kind.
            edL1.Enabled = !Simple && !Free;
            edD1.Enabled = !Free;
            edD2.Enabled = !Simple && !Free;
            edL3.Enabled = edD3.Enabled = Type == RnfStirDistType.BOTH_DENSE;
            edAnyDistr.Enabled = Free;
        }

        private void Show(REXEditBox Box, double Value, double Min, double Max)
        {
            m_Dfm.SetBaseMinValue(Box, true, Min);
            // Max is raised to Min when it is lower, so the range is never inverted. Example: Min
            // 5 and Max 3 give 5..5.
            m_Dfm.SetBaseMaxValue(Box, true, Math.Max(Min, Max));
            m_Dfm.SetDataBase(Box, Value);
        }

        private void SpanChanged()
        {
            if (!m_Initialize)
                return;
            m_NumberSpan = (int)updnSpan.Value;
            // The span is stored in FormsZone at once, as well as in m_NumberSpan.
            m_Data.FormsZone.SpanStirr = m_NumberSpan;
            m_Initialize = false;
            ShowSpan();
            m_Initialize = true;
            Redraw();
        }

        private void TypeChanged()
        {
            int span;
            if (!m_Initialize || !GetCurrentSpan(out span) || cboTypeZone.SelectedIndex < 0)
                return;
            // The list index maps through Types, whose order matches the list's items.
            m_Data.FormsZone.TypeZone[span] = Types[cboTypeZone.SelectedIndex];
            Changed(span);
        }

        /// <summary>A pattern that does not read as groups of "count*spacing" is not taken: the one before is shown again.</summary>
        private void AnyDistrChanged()
        {
            int span;
            if (!m_Initialize || !GetCurrentSpan(out span))
                return;
            List<int> Number;
            List<double> Spacing;
            // Only the decoding's success is used; the decoded lists are dropped. Changed runs
            // either way, so a refused pattern is replaced by the stored one when ShowSpan refills
            // the box.
            if (m_Data.FormsZone.DecodeAnyValues(edAnyDistr.Text, out Number, out Spacing))
                m_Data.FormsZone.SetAnyDistr(span, edAnyDistr.Text.Trim());
            Changed(span);
        }

        private void SupportsChanged()
        {
            if (!m_Initialize)
                return;
            // Both checks are written, whichever one changed.
            m_Data.FormsZone.CheckL = chkLeft.Checked;
            m_Data.FormsZone.CheckR = chkRight.Checked;
            m_Initialize = false;
            ShowSupports();
            m_Initialize = true;
            Redraw();
        }

        private void EditBoxChangeValue(IUnitObject sender)
        {
            int span;
            if (!m_Initialize || m_Data == null || !GetCurrentSpan(out span))
                return;
            Data.UserCntrlZoneStirr Zone = m_Data.FormsZone;
            Control Box = sender as Control;
            // The four support boxes are read back together and need no span fitting, so they only
            // redraw.
            if (Box == edDpL || Box == edSpL || Box == edDpR || Box == edSpR)
            {
                Zone.DpL = m_Dfm.GetDataBase(edDpL);
                Zone.SpL = m_Dfm.GetDataBase(edSpL);
                Zone.DpR = m_Dfm.GetDataBase(edDpR);
                Zone.SpR = m_Dfm.GetDataBase(edSpR);
                Redraw();
                return;
            }
            // The unit manager's event is shared with other pages, so a box not listed here falls
            // through to the return. The middle spacing is written straight to Dtn; the disabled
            // middle length has no branch.
            if (Box == edSL)
                Zone.SetSL(span, m_Dfm.GetDataBase(edSL));
            else if (Box == edSR)
                Zone.SetSR(span, m_Dfm.GetDataBase(edSR));
            else if (Box == edL1)
                Zone.SetL1All(span, m_Dfm.GetDataBase(edL1));
            else if (Box == edD1)
                Zone.SetD1(span, m_Dfm.GetDataBase(edD1));
            else if (Box == edD2)
                Zone.Dtn[span] = m_Dfm.GetDataBase(edD2);
            else if (Box == edL3)
                Zone.SetL3All(span, m_Dfm.GetDataBase(edL3));
            else if (Box == edD3)
                Zone.SetD3(span, m_Dfm.GetDataBase(edD3));
            else
                return;
            Changed(span);
        }

        /// <summary>The span's values corrected to fit (the middle zone's length follows the ends'), shown and drawn.</summary>
        private void Changed(int span)
        {
            // The span is fitted first, then the controls are refilled with the handlers off. The
            // redraw comes last, once m_Initialize is true again, because Redraw checks it.
            m_Data.FormsZone.SetDataChangeSpan(span);
            m_Initialize = false;
            ShowSpan();
            m_Initialize = true;
            Redraw();
        }

        private void Redraw()
        {
            UserControlDraw Draw = ((Extension)ThisExtension).userControlDraw;
            // Draws only once the page is set, the preview exists and the page is visible; the
            // span index is kept at 0 or above.
            if (m_Initialize && Draw != null && Visible)
                Draw.SetLayout(Layout, Math.Max(0, m_NumberSpan - 1));
        }
    }
}
