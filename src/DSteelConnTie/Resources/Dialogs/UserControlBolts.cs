/*
 * Edits the bolt layout of a tie connection: bolt counts, edge distances, spacings, diameter,
 * class, connection category and arrangement (Rectangular, Edge or Staggered), all held in edit
 * boxes registered with the extension's DFM. InitializeControl_Common registers the boxes and
 * their ranges, SetLayout_Common fills the class, diameter and category lists, and
 * SetDialog_Common loads ThisData.Bolts into the controls with onSetFlag raised and then derives
 * the dependent values; SetData_Common copies the boxes back into ThisData.Bolts. In between,
 * focus and selection handlers call CalculateSpacings and CalculateDistancesFromEdges, which keep
 * spacing and edge distance consistent against the cached plate sizes or, for Edge, against the
 * primary bar section. ConnImage.Params.boltsArrangement and TypeSec decide which formulas, labels
 * and enabled states apply, so ConnImage must be assigned before these methods run.
 */
#nullable disable
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DSteelConnTie.Resources.Strings;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.DSteelConnTie.Resources.Dialogs
{
    /// <summary>
    /// Values are read and written through DFM's GetDataBase and SetDataBase, not through the box
    /// text. The calculations therefore always read the current box contents, not the copy in
    /// ThisData.Bolts, and that copy is only refreshed by SetData_Common.
    /// </summary>
    internal class UserControlBolts : REXExtensionControl
    {
        private const double EPS = 1e-12;
        /// <summary>
        /// The order matters: index 2 ("F") is removed for every code except Code_508, and category
        /// lookups use these indexes.
        /// </summary>
        private string[] availableConnectionCategories = new string[3] { "D", "E", "F" };
        /// <summary>
        /// The order must be Rectangular, Edge, Staggered. Handlers and SetData_Common compare the
        /// combo text against these positions.
        /// </summary>
        private string[] availableBoltsArrangements = new string[3]
        {
            Texts.ControlBolts_Arrangement_Rectangular,
            Texts.ControlBolts_Arrangement_Edge,
            Texts.ControlBolts_Arrangement_Staggered
        };
        /// <summary>
        /// While true, the change handlers do nothing. This stops recalculation while values are
        /// loaded into the controls from code.
        /// </summary>
        private bool onSetFlag;
        /// <summary>
        /// This is a cached copy of the plate sizes. It is refreshed in SetDialog_Common and
        /// OnPlatesChanged, and its length and width set the spacing and edge-distance limits.
        /// </summary>
        private Data.PlatesParams plates;
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private REXIndexLabel c2wLabel;
        private REXIndexLabel c1wLabel;
        private REXIndexLabel tpwLabel;
        private REXIndexLabel bpwLabel;
        private REXIndexLabel lpwLabel;
        private REXIndexLabel dpwLabel;
        private REXIndexLabel rexIndexLabel2;
        private REXIndexLabel rexIndexLabel3;
        private REXIndexLabel rexIndexLabel4;
        private REXIndexLabel rexIndexLabel5;
        private REXIndexLabel rexIndexLabel6;
        /// <summary>
        /// Parent of every bolt control, added to this control in InitializeComponent.
        /// </summary>
        private GroupBox boltsParamsGroupBox;
        private REXIndexLabel nvLabel;
        /// <summary>
        /// Vertical bolt count. It is visible only for TYPE_R sections and is shown empty and
        /// disabled under Staggered.
        /// </summary>
        private REXEditBox nvEditBox;
        /// <summary>
        /// Holds either two items (Rectangular, Edge) or one item (Staggered).
        /// SetArrangementComboBox rebuilds the list whenever the arrangement moves between these
        /// two groups.
        /// </summary>
        private ComboBox arrangementComboBox;
        private ComboBox classComboBox;
        private ComboBox diameterComboBox;
        private REXIndexLabel e2hLabel;
        private REXIndexLabel pvLabel;
        private REXIndexLabel e2vLabel;
        private REXEditBox e2hEditBox;
        private REXEditBox e2vEditBox;
        private REXEditBox pvEditBox;
        private Label arrangementLabel;
        private Label classLabel;
        private Label diameterLabel;
        private Label nvTitleLabel;
        private Label e2hTitleLabel;
        private Label pvTitleLabel;
        private Label e2vTitleLabel;
        /// <summary>
        /// Offers D and E, plus F for Code_508 only. Both AdjustControls and SetLayout_Common fill
        /// it.
        /// </summary>
        private ComboBox connectionCategoryComboBox;
        private Label connectionCategoryLabel;
        private Label phTitleLabel;
        private REXIndexLabel phLabel;
        private REXEditBox phEditBox;
        private Label nhTitleLabel;
        private REXIndexLabel nhLabel;
        private REXEditBox nhEditBox;
        private Label e1vTitleLabel;
        private REXIndexLabel e1vLabel;
        private REXEditBox e1vEditBox;
        /// <summary>
        /// Holds the e1v/pv radio pair, which decides whether the vertical edge distance or the
        /// vertical spacing is the typed value.
        /// </summary>
        private Panel VRadioPanel;
        private RadioButton pvRadioButton;
        /// <summary>
        /// Holds the e2h/ph radio pair, which does the same choice for the horizontal direction.
        /// </summary>
        private Panel HRadioPanel;
        private RadioButton phRadioButton;
        private RadioButton e2hRadioButton;
        private Label e1hTitleLabel;
        private REXIndexLabel e1hLabel;
        private REXEditBox e1hEditBox;
        private RadioButton e1vRadioButton;

        /// <summary>
        /// Returns the image of the connection.
        /// </summary>
        public ImageDrawing ConnImage { get; set; }

        /// <summary>
        /// Only builds the controls; no extension is passed to the base here.
        /// </summary>
        public UserControlBolts()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The extension passed here is later cast to Extension everywhere, so it must be of that
        /// type.
        /// </summary>
        public UserControlBolts(REXExtension Ext)
          : base(Ext)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Adjust the controls depending on the connection type.
        /// </summary>
        public void AdjustControls()
        {
            // The code and the stored category are read from the shared data, while the
            // arrangement and section type come from ConnImage.
            Data thisData = ((Extension)this.ThisExtension).ThisData;
            this.connectionCategoryComboBox.Items.Clear();
            // The list is refilled with all three categories on every call, so RemoveAt(2) below
            // always removes "F".
            this.connectionCategoryComboBox.Items.AddRange(this.availableConnectionCategories);
            // Code_508 uses the a-style symbols. Other codes use the e/p symbols.
            if (thisData.code == REX.Common.Steel.Connections.JointCodeNumber.Code508)
            {
                // ConnImage must be assigned before this method runs.
                if (this.ConnImage.Params.boltsArrangement == Data.BoltsParams.ArrangementType.Staggered)
                {
                    // Staggered has no second count (nv is disabled in EnableControls), so the
                    // horizontal count becomes the total number of bolts and e2v/ph get
                    // single-direction symbols.
                    this.nhLabel.Text = "n{b} =";
                    this.e2vLabel.Text = "a{1} =";
                    this.phLabel.Text = "a =";
                }
                else
                {
                    // Rectangular and Edge keep separate horizontal and vertical symbols.
                    this.nhLabel.Text = "n{H} =";
                    this.e2vLabel.Text = "a{2V} =";
                    this.phLabel.Text = "a{2} =";
                }
                // These four symbols are the same for every arrangement under Code_508.
                this.e2hLabel.Text = "a{2H} =";
                this.e1hLabel.Text = "a{1H} =";
                this.e1vLabel.Text = "a{1V} =";
                this.pvLabel.Text = "a{1} =";
            }
            else
            {
                if (this.ConnImage.Params.boltsArrangement == Data.BoltsParams.ArrangementType.Staggered)
                {
                    this.nhLabel.Text = "n{b} =";
                    this.e2vLabel.Text = "e{1} =";
                    this.phLabel.Text = "p =";
                }
                else
                {
                    this.nhLabel.Text = "n{H} =";
                    this.e2vLabel.Text = "e{2V} =";
                    this.phLabel.Text = "p{2} =";
                }
                this.e2hLabel.Text = "e{2H} =";
                this.e1hLabel.Text = "e{1H} =";
                this.e1vLabel.Text = "e{1V} =";
                this.pvLabel.Text = "p{1} =";
                this.connectionCategoryComboBox.Items.RemoveAt(2);
            }
            // Overwritten by the IndexOf call below before it is used.
            int categoryIndex = -1;
            string category;
            // Any stored character other than 'E' or 'F', including an unset one, maps to "D".
            switch (thisData.Bolts.category)
            {
                case 'E':
                    category = this.availableConnectionCategories[1];
                    break;
                case 'F':
                    category = this.availableConnectionCategories[2];
                    break;
                default:
                    category = this.availableConnectionCategories[0];
                    break;
            }
            // If the stored category is not offered (F outside Code_508), IndexOf returns −1 and D
            // at index 0 is selected instead.
            categoryIndex = this.connectionCategoryComboBox.Items.IndexOf(category);
            // No SelectedIndexChanged handler is attached to this combo in InitializeComponent, so
            // selecting here triggers no recalculation.
            this.connectionCategoryComboBox.SelectedIndex = Math.Max(categoryIndex, 0);
            // Tag keeps the selected index.
            this.connectionCategoryComboBox.Tag = Math.Max(categoryIndex, 0);
            // Other section types keep the titles they were given by the resources, and only
            // TYPE_R adjusts the edge-distance titles to the arrangement.
            switch (this.ConnImage.Params.TypeSec)
            {
                // For round sections the bolts sit on a ring, so ph is read as an arc spacing and
                // e2v as the distance to the edge.
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_O:
                    this.nhTitleLabel.Text = Texts.NumberOfBolts;
                    this.e2vTitleLabel.Text = Texts.DistanceFromEdge;
                    this.phTitleLabel.Text = Texts.AlongAnArcSpacing;
                    break;
                // Rectangular sections use separate horizontal and vertical distances, measured
                // from the plate edges.
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_R:
                    this.nhTitleLabel.Text = Texts.NumberOfBolts;
                    this.phTitleLabel.Text = Texts.HorizontalSpacing;
                    this.e2vTitleLabel.Text = Texts.DistanceFromHorizontalEdgePlate;
                    this.e1hTitleLabel.Text = Texts.DistanceFromVerticalEdgePlate;
                    // Only sections of type TYPE_R show the second direction, so only they need
                    // the edge-distance titles to match the arrangement.
                    this.AdjustDependentOnArrangementControls();
                    break;
            }
        }

        /// <summary>
        /// Processes the change of the plates dimensions.
        /// </summary>
        public void OnPlatesChanged()
        {
            ((Extension)this.ThisExtension).ControlPlates.SetPlatesData(ref this.plates);
            // Only the Rectangular layout is recalculated. The other layouts keep their current
            // spacing.
            if (this.ConnImage.Params.boltsArrangement != Data.BoltsParams.ArrangementType.Rectangular)
                return;
            // The forced call rederives ph and pv from the current e2h and e1v against the new
            // plate length and width, whichever radio is checked. The edge-distance limits are not
            // recalculated here and keep the values from the last CalculateDistancesFromEdges
            // call.
            this.CalculateSpacings(true);
        }

        /// <summary>
        /// Sets the arrangement of the bolts. The new arrangement becomes active after the call.
        /// </summary>
        /// <param name="arrangement">The arrangement.</param>
        public void SetArrangement(Data.BoltsParams.ArrangementType arrangement)
        {
            // The arrangement is stored first because every call below reads it.
            this.ConnImage.Params.boltsArrangement = arrangement;
            // If the selected index changes, this raises arrangementComboBox_SelectedIndexChanged,
            // because onSetFlag is not set here. The arrangement is already stored, so that
            // handler skips its carry-over of e1h/e2v or e2h/e1v. For example, moving to Edge
            // finds boltsArrangement already Edge, not Rectangular.
            this.SetArrangementComboBox();
            // The controls are adjusted before the distances and spacings, which are then
            // recalculated for the new arrangement.
            this.AdjustDependentOnArrangementControls();
            // The edge distances are clamped against the new arrangement's limits before the
            // forced pass rederives the spacings from them.
            this.CalculateDistancesFromEdges();
            this.CalculateSpacings(true);
        }

        /// <summary>
        /// Sets the stiffeners type.
        /// </summary>
        public void SetStiffenersType()
        {
            // The arrangement cannot be changed for Staggered layouts, or for Edge layouts with
            // radial stiffeners.
            bool arrangementLocked = false;
            // Rectangular is not listed, so it always leaves the combo enabled.
            switch (this.ConnImage.Params.boltsArrangement)
            {
                case Data.BoltsParams.ArrangementType.Staggered:
                    arrangementLocked = true;
                    break;
                case Data.BoltsParams.ArrangementType.Edge:
                    if (this.ConnImage.Params.stiffenersType == Data.StiffenersParams.Type.Radial)
                    {
                        arrangementLocked = true;
                        break;
                    }
                    break;
            }
            // EnableControls also locks Rectangular with radial stiffeners, while this method does
            // not. SetDialog_Common calls this method last, so for that case the combo ends up
            // enabled.
            this.arrangementComboBox.Enabled = !arrangementLocked;
        }

        /// <summary>
        /// Attached to arrangementComboBox.SelectedIndexChanged in InitializeComponent. The new
        /// arrangement comes from the combo text, while ConnImage still holds the old one until
        /// each branch stores the new value.
        /// </summary>
        private void arrangementComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler also fires when the list is changed from code. It does nothing while
            // values are being loaded, or before ConnImage is set.
            if (this.onSetFlag || this.ConnImage == null)
                return;
            // Distances are written to both ThisData.Bolts and the boxes, because the calculations
            // at the end of this handler read the boxes.
            Data thisData = ((Extension)this.ThisExtension).ThisData;
            // Arrangements are recognised by their displayed text, so the texts in
            // availableBoltsArrangements must stay distinct.
            if (this.arrangementComboBox.Text == this.availableBoltsArrangements[0])
            {
                // Rectangular needs positive e1v and e2h, so the minimum that Edge lowered to 0 is
                // raised again.
                this.ThisExtension.DFM.SetBaseMinValue((IUnitObject)this.e1vEditBox, true, 1E-12);
                this.ThisExtension.DFM.SetBaseMinValue((IUnitObject)this.e2hEditBox, true, 1E-12);
                // Edge keeps its distances in e1h and e2v, while Rectangular uses e2h and e1v. The
                // values are carried across so the user's distances survive the switch.
                if (this.ConnImage.Params.boltsArrangement == Data.BoltsParams.ArrangementType.Edge)
                {
                    thisData.Bolts.e2h = thisData.Bolts.e1h;
                    thisData.Bolts.e1v = thisData.Bolts.e2v;
                    // The boxes are updated too, since CalculateSpacings and
                    // CalculateDistancesFromEdges read the values from the boxes.
                    this.ThisExtension.DFM.SetDataBase((IUnitObject)this.e2hEditBox, thisData.Bolts.e2h);
                    this.ThisExtension.DFM.SetDataBase((IUnitObject)this.e1vEditBox, thisData.Bolts.e1v);
                }
                // Stored before the defaults and calculations, so these use the Rectangular
                // formulas based on the plate.
                this.ConnImage.Params.boltsArrangement = Data.BoltsParams.ArrangementType.Rectangular;
                // A missing distance defaults to 1.5 × bolt diameter. Example: diameter 20 gives
                // 30.
                if (thisData.Bolts.e2v < 1E-12)
                {
                    thisData.Bolts.e2v = 1.5 * thisData.Bolts.diameter;
                    this.ThisExtension.DFM.SetDataBase((IUnitObject)this.e2vEditBox, thisData.Bolts.e2v);
                }
                if (thisData.Bolts.e2h < 1E-12)
                {
                    thisData.Bolts.e2h = 1.5 * thisData.Bolts.diameter;
                    this.ThisExtension.DFM.SetDataBase((IUnitObject)this.e2hEditBox, thisData.Bolts.e2h);
                }
                if (thisData.Bolts.e1v < 1E-12)
                {
                    thisData.Bolts.e1v = 1.5 * thisData.Bolts.diameter;
                    this.ThisExtension.DFM.SetDataBase((IUnitObject)this.e1vEditBox, thisData.Bolts.e1v);
                }
                // Under Rectangular both distances are measured from the plate edges.
                this.e1vTitleLabel.Text = Texts.DistanceFromHorizontalEdgePlate;
                this.e2hTitleLabel.Text = Texts.DistanceFromVerticalEdgePlate;
            }
            else if (this.arrangementComboBox.Text == this.availableBoltsArrangements[1])
            {
                // The minimum is lowered to zero first, so the zero values written below lie
                // inside the range.
                this.ThisExtension.DFM.SetBaseMinValue((IUnitObject)this.e1vEditBox, true, 0.0);
                this.ThisExtension.DFM.SetBaseMinValue((IUnitObject)this.e2hEditBox, true, 0.0);
                // The values are carried across only when coming from Rectangular. Coming from
                // Staggered, the current values are kept as they are.
                if (this.ConnImage.Params.boltsArrangement == Data.BoltsParams.ArrangementType.Rectangular)
                {
                    // This is the reverse of the move for Rectangular. e2h and e1v are then zeroed
                    // because Edge does not use them.
                    thisData.Bolts.e1h = thisData.Bolts.e2h;
                    thisData.Bolts.e2v = thisData.Bolts.e1v;
                    thisData.Bolts.e2h = 0.0;
                    this.ThisExtension.DFM.SetDataBase((IUnitObject)this.e2hEditBox, thisData.Bolts.e2h);
                    thisData.Bolts.e1v = 0.0;
                    this.ThisExtension.DFM.SetDataBase((IUnitObject)this.e1vEditBox, thisData.Bolts.e1v);
                    this.ThisExtension.DFM.SetDataBase((IUnitObject)this.e1hEditBox, thisData.Bolts.e1h);
                    this.ThisExtension.DFM.SetDataBase((IUnitObject)this.e2vEditBox, thisData.Bolts.e2v);
                }
                // Stored before the calculations below, so they use the section dimensions b and
                // h.
                this.ConnImage.Params.boltsArrangement = Data.BoltsParams.ArrangementType.Edge;
                // Under Edge both distances are measured from the section edges, not the plate
                // edges.
                this.e1vTitleLabel.Text = Texts.DistanceFromHorizontalEdgeSection;
                this.e2hTitleLabel.Text = Texts.DistanceFromVerticalEdgeSection;
            }
            else if (this.arrangementComboBox.Text == this.availableBoltsArrangements[2])
            {
                // This branch is reached only after SetArrangementComboBox has rebuilt the list to
                // the single Staggered item, because a Rectangular/Edge list does not contain that
                // text.
                this.ConnImage.Params.boltsArrangement = Data.BoltsParams.ArrangementType.Staggered;
                // Staggered does not lower these minimums, so they are set back to the positive
                // value.
                this.ThisExtension.DFM.SetBaseMinValue((IUnitObject)this.e1vEditBox, true, 1E-12);
                this.ThisExtension.DFM.SetBaseMinValue((IUnitObject)this.e2hEditBox, true, 1E-12);
            }
            // e1h is filled for every arrangement, since each one reads it.
            if (thisData.Bolts.e1h < 1E-12)
            {
                thisData.Bolts.e1h = 1.5 * thisData.Bolts.diameter;
                this.ThisExtension.DFM.SetDataBase((IUnitObject)this.e1hEditBox, thisData.Bolts.e1h);
            }
            // Spacings are derived before edge distances here. SetArrangement uses the opposite
            // order.
            this.CalculateSpacings(true);
            // CalculateDistancesFromEdges has no Staggered case, so under Staggered only the
            // spacing pass changes any value.
            this.CalculateDistancesFromEdges();
            // Runs after the arrangement is stored, so the enabled states match the new layout.
            this.EnableControls();
            // Redrawn after the values are final, so the picture shows the recalculated layout.
            this.ConnImage.ReDraw();
            // These minimum counts match the clamps in CalculateSpacings and
            // CalculateDistancesFromEdges: at least 2 bolts, or 1 for Edge.
            switch (this.ConnImage.Params.boltsArrangement)
            {
                case Data.BoltsParams.ArrangementType.Staggered:
                case Data.BoltsParams.ArrangementType.Rectangular:
                    // Raising the count minimum to 2 matches the Rectangular and Staggered clamps,
                    // which assume at least one gap between bolts.
                    this.ThisExtension.DFM.SetBaseMinValue((IUnitObject)this.nhEditBox, true, 2.0);
                    this.ThisExtension.DFM.SetBaseMinValue((IUnitObject)this.nvEditBox, true, 2.0);
                    break;
                case Data.BoltsParams.ArrangementType.Edge:
                    // Edge allows a single bolt per direction, and the calculations then keep it
                    // centred.
                    this.ThisExtension.DFM.SetBaseMinValue((IUnitObject)this.nhEditBox, true, 1.0);
                    this.ThisExtension.DFM.SetBaseMinValue((IUnitObject)this.nvEditBox, true, 1.0);
                    break;
            }
            ((Extension)this.ThisExtension).ControlGeom.SetArrangement();
        }

        /// <summary>
        /// Attached to nhEditBox.LostFocus. Unlike the radio handlers, it runs even while onSetFlag
        /// is set.
        /// </summary>
        private void nhEditBox_LostFocus(object sender, EventArgs e)
        {
            // A change in count moves the edge distances first. The forced spacing calculation
            // then uses the clamped distances.
            this.CalculateDistancesFromEdges();
            this.CalculateSpacings(true);
        }

        /// <summary>
        /// Also attached to e1vEditBox.LostFocus in InitializeComponent. Under Staggered the
        /// unforced call still recalculates ph from e2v, since that case checks no radio button.
        /// </summary>
        private void e2vEditBox_LostFocus(object sender, EventArgs e)
        {
            // The spacing is recalculated only when the edge distance is the chosen input.
            this.CalculateSpacings();
        }

        /// <summary>
        /// Unforced, so ph (or, under Edge, the section-based ph) is rederived only while
        /// e2hRadioButton is checked.
        /// </summary>
        private void e2hEditBox_LostFocus(object sender, EventArgs e)
        {
            this.CalculateSpacings();
        }

        /// <summary>
        /// Under Rectangular and Edge, e2h and e1v are rederived only when their spacing radio is
        /// checked; otherwise they are only clamped to the max. Under Staggered nothing changes.
        /// </summary>
        private void phEditBox_LostFocus(object sender, EventArgs e)
        {
            // A new spacing moves the edge distances, unless the edge distance is the chosen
            // input.
            this.CalculateDistancesFromEdges();
        }

        /// <summary>
        /// Follows the same order as the nh handler, because nv also changes the gap count of both
        /// formulas.
        /// </summary>
        private void nvEditBox_LostFocus(object sender, EventArgs e)
        {
            this.CalculateDistancesFromEdges();
            this.CalculateSpacings(true);
        }

        private void e1hEditBox_LostFocus(object sender, EventArgs e)
        {
        }

        private void e1vEditBox_LostFocus(object sender, EventArgs e)
        {
            this.CalculateSpacings();
        }

        /// <summary>
        /// Attached to pvEditBox.LostFocus, and recalculates e1v from pv when pvRadioButton is
        /// checked.
        /// </summary>
        private void pvEditBox_LostFocus(object sender, EventArgs e)
        {
            this.CalculateDistancesFromEdges();
        }

        /// <summary>
        /// CheckedChanged fires on both buttons of a pair, and EnableControls is safe to run twice.
        /// </summary>
        private void e2hRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.onSetFlag)
                return;
            // Only the enabled states change. No value is recalculated when the chosen input
            // flips; that happens on the next focus loss.
            this.EnableControls();
        }

        /// <summary>
        /// Attached to phRadioButton.CheckedChanged.
        /// </summary>
        private void phRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.onSetFlag)
                return;
            this.EnableControls();
        }

        private void e1vRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.onSetFlag)
                return;
            this.EnableControls();
        }

        /// <summary>
        /// Attached to pvRadioButton.CheckedChanged.
        /// </summary>
        private void pvRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.onSetFlag)
                return;
            this.EnableControls();
        }

        /// <summary>
        /// Registers the unit controls and their value ranges.
        /// </summary>
        public void InitializeControl_Common()
        {
            // Must run before SetLayout_Common and SetDialog_Common, since they read and write the
            // boxes through the same DFM.
            REXDFM dfm = this.ThisExtension.DFM;
            EUnitType eunitType = Autodesk.REX.Framework.EUnitType.Dimensions_SectionDim;
            // The counts run from 2 to 100. Distances and spacings must be above zero. Edge
            // arrangements later lower the distance minimum to 0.
            dfm.AddUnitObject((IUnitObject)this.nhEditBox, Autodesk.REX.Framework.EUnitType.Integer, 1);
            dfm.AddUnitObject((IUnitObject)this.e2vEditBox, eunitType, 1);
            dfm.AddUnitObject((IUnitObject)this.e2hEditBox, eunitType, 1);
            dfm.AddUnitObject((IUnitObject)this.phEditBox, eunitType, 1);
            dfm.AddUnitObject((IUnitObject)this.nvEditBox, Autodesk.REX.Framework.EUnitType.Integer, 1);
            dfm.AddUnitObject((IUnitObject)this.e1vEditBox, eunitType, 1);
            dfm.AddUnitObject((IUnitObject)this.e1hEditBox, eunitType, 1);
            dfm.AddUnitObject((IUnitObject)this.pvEditBox, eunitType, 1);
            // arrangementComboBox_SelectedIndexChanged later replaces these count and distance
            // minimums for each arrangement.
            dfm.SetBaseMinValue((IUnitObject)this.nhEditBox, true, 2.0);
            // The maximum of 100 bolts per direction is not changed anywhere else in this control.
            dfm.SetBaseMaxValue((IUnitObject)this.nhEditBox, true, 100.0);
            dfm.SetBaseMinValue((IUnitObject)this.e2vEditBox, true, 1E-12);
            dfm.SetBaseMinValue((IUnitObject)this.e2hEditBox, true, 1E-12);
            dfm.SetBaseMinValue((IUnitObject)this.phEditBox, true, 1E-12);
            dfm.SetBaseMinValue((IUnitObject)this.nvEditBox, true, 2.0);
            dfm.SetBaseMaxValue((IUnitObject)this.nvEditBox, true, 100.0);
            dfm.SetBaseMinValue((IUnitObject)this.e1vEditBox, true, 1E-12);
            dfm.SetBaseMinValue((IUnitObject)this.e1hEditBox, true, 1E-12);
            dfm.SetBaseMinValue((IUnitObject)this.pvEditBox, true, 1E-12);
        }

        /// <summary>
        /// Sets the assigned data.
        /// </summary>
        public void SetData_Common()
        {
            REXDFM dfm = this.ThisExtension.DFM;
            Data thisData = ((Extension)this.ThisExtension).ThisData;
            // Counts are cast to int, which drops any fraction.
            thisData.Bolts.horizontalNumber = (int)dfm.GetDataBase((IUnitObject)this.nhEditBox);
            // Derived values are copied as they stand in the boxes, so the stored distances and
            // spacings include the results of the last calculation.
            thisData.Bolts.e2v = dfm.GetDataBase((IUnitObject)this.e2vEditBox);
            thisData.Bolts.e2h = dfm.GetDataBase((IUnitObject)this.e2hEditBox);
            thisData.Bolts.spacingH = dfm.GetDataBase((IUnitObject)this.phEditBox);
            thisData.Bolts.verticalNumber = (int)dfm.GetDataBase((IUnitObject)this.nvEditBox);
            thisData.Bolts.e1h = dfm.GetDataBase((IUnitObject)this.e1hEditBox);
            thisData.Bolts.e1v = dfm.GetDataBase((IUnitObject)this.e1vEditBox);
            thisData.Bolts.spacingV = dfm.GetDataBase((IUnitObject)this.pvEditBox);
            Data.BoltsParams bolts = thisData.Bolts;
            // The index is stored even when nothing is selected (−1). The diameter is only updated
            // when the index is valid in diams.
            bolts.diam_idx = this.diameterComboBox.SelectedIndex;
            // The combo was filled from bolts.diam, so the same index is used into diams to get
            // the numeric diameter.
            if (bolts.diam_idx >= 0 && bolts.diam_idx < bolts.diams.Count)
                bolts.diameter = bolts.diams[bolts.diam_idx];
            bolts.diam_selected = this.diameterComboBox.Text;
            // The class index stays unchanged when nothing is selected.
            if (this.classComboBox.SelectedIndex >= 0)
                bolts.cls_idx = this.classComboBox.SelectedIndex;
            bolts.cls_selected = this.classComboBox.Text;
            // If the combo text matches none of the three texts, the stored arrangement stays
            // unchanged.
            if (this.arrangementComboBox.Text == this.availableBoltsArrangements[0])
                bolts.arrangement = Data.BoltsParams.ArrangementType.Rectangular;
            else if (this.arrangementComboBox.Text == this.availableBoltsArrangements[1])
                bolts.arrangement = Data.BoltsParams.ArrangementType.Edge;
            else if (this.arrangementComboBox.Text == this.availableBoltsArrangements[2])
                bolts.arrangement = Data.BoltsParams.ArrangementType.Staggered;
            // Any text other than D, E or F leaves the stored category unchanged.
            switch (this.connectionCategoryComboBox.Text)
            {
                case "D":
                    bolts.category = 'D';
                    break;
                case "E":
                    bolts.category = 'E';
                    break;
                case "F":
                    bolts.category = 'F';
                    break;
            }
            // The radio states record which value the user enters in each direction; the other
            // value is derived from it.
            bolts.horizontalSpacingInputByDistanceFromEdge = this.e2hRadioButton.Checked;
            // Each pair of radio buttons is read through one button only, since the two buttons of
            // a pair are exclusive.
            bolts.verticalSpacingInputByDistanceFromEdge = this.e1vRadioButton.Checked;
        }

        /// <summary>
        /// Sets the dialog data.
        /// </summary>
        public void SetDialog_Common()
        {
            // Suppresses the arrangement and radio handlers while values are pushed into the
            // controls. The LostFocus handlers do not check this flag.
            this.onSetFlag = true;
            Data data = ((Extension)this.ThisExtension).ThisData;
            REXDFM dfm = this.ThisExtension.DFM;
            // Refreshed before the calculations below, which read the plate length and width.
            this.plates = ((Extension)this.ThisExtension).ThisData.Plates;
            // The counts go in first, since both calculations read them.
            dfm.SetDataBase((IUnitObject)this.nhEditBox, (double)data.Bolts.horizontalNumber);
            // Max checks are switched off before stored values are written back, so a value is not
            // rejected against a limit left from an earlier plate or count. CalculateSpacings and
            // CalculateDistancesFromEdges set a fresh max and switch the check on again.
            this.e2vEditBox.RangeMaxCheck = false;
            dfm.SetDataBase((IUnitObject)this.e2vEditBox, data.Bolts.e2v);
            this.e2hEditBox.RangeMaxCheck = false;
            dfm.SetDataBase((IUnitObject)this.e2hEditBox, data.Bolts.e2h);
            this.phEditBox.RangeMaxCheck = false;
            dfm.SetDataBase((IUnitObject)this.phEditBox, data.Bolts.spacingH);
            dfm.SetDataBase((IUnitObject)this.nvEditBox, (double)data.Bolts.verticalNumber);
            this.e1hEditBox.RangeMaxCheck = false;
            dfm.SetDataBase((IUnitObject)this.e1hEditBox, data.Bolts.e1h);
            this.e1vEditBox.RangeMaxCheck = false;
            dfm.SetDataBase((IUnitObject)this.e1vEditBox, data.Bolts.e1v);
            this.pvEditBox.RangeMaxCheck = false;
            dfm.SetDataBase((IUnitObject)this.pvEditBox, data.Bolts.spacingV);
            Data.BoltsParams bolts = data.Bolts;
            // Reused for the diameter lookup below.
            int index1 = -1;
            string boltClass = "";
            // An out-of-range class index falls back to the first class. If the text is not in the
            // list, the current selection is kept.
            if (bolts.cls_idx >= 0 && bolts.cls_idx < bolts.cls.Length)
                boltClass = bolts.cls[bolts.cls_idx];
            else if (bolts.cls.Length != 0)
                boltClass = bolts.cls[0];
            // The null check covers lists whose entries are null.
            if (boltClass != null)
                index1 = this.classComboBox.Items.IndexOf(boltClass);
            if (index1 > -1)
            {
                this.classComboBox.SelectedIndex = index1;
                this.classComboBox.Tag = index1;
            }
            string boltDiameter = "";
            // Uses the same fallback as the class: an invalid index selects the first diameter
            // text.
            if (bolts.diam_idx >= 0 && bolts.diam_idx < bolts.diam.Length)
                boltDiameter = bolts.diam[bolts.diam_idx];
            else if (bolts.diam.Length != 0)
                boltDiameter = bolts.diam[0];
            if (boltDiameter != null)
                index1 = this.diameterComboBox.Items.IndexOf(boltDiameter);
            if (index1 > -1)
            {
                this.diameterComboBox.SelectedIndex = index1;
                this.diameterComboBox.Tag = index1;
            }
            string category;
            // Uses the same mapping as AdjustControls.
            switch (bolts.category)
            {
                case 'E':
                    category = this.availableConnectionCategories[1];
                    break;
                case 'F':
                    category = this.availableConnectionCategories[2];
                    break;
                default:
                    category = this.availableConnectionCategories[0];
                    break;
            }
            // Outside Code_508, "F" is not in the list, so IndexOf returns −1 and the selection is
            // left alone here. AdjustControls then falls back to D.
            int index2 = this.connectionCategoryComboBox.Items.IndexOf(category);
            if (index2 > -1)
            {
                this.connectionCategoryComboBox.SelectedIndex = index2;
                this.connectionCategoryComboBox.Tag = index2;
            }
            // The arrangement must be set, and the radio buttons restored, before the calculations
            // below, because both read them.
            this.ConnImage.Params.boltsArrangement = bolts.arrangement;
            this.SetArrangementComboBox();
            // Both buttons of each pair are set explicitly, so the state is correct even if the
            // panels were not yet laid out as a group.
            this.e2hRadioButton.Checked = bolts.horizontalSpacingInputByDistanceFromEdge;
            this.phRadioButton.Checked = !bolts.horizontalSpacingInputByDistanceFromEdge;
            this.e1vRadioButton.Checked = bolts.verticalSpacingInputByDistanceFromEdge;
            this.pvRadioButton.Checked = !bolts.verticalSpacingInputByDistanceFromEdge;
            // Edge distances are derived first, only where the spacing radio is checked, and the
            // forced pass then rederives both spacings from them. Example, Rectangular with ph
            // checked: length 200, ph 50, nh 3 gives e2h 50, and the forced pass gives (200 −
            // 100)/2 = 50 again.
            this.CalculateDistancesFromEdges();
            this.CalculateSpacings(true);
            // AdjustControls rebuilds the category list and reselects the category, so it must
            // come after the values above are loaded.
            this.AdjustControls();
            // Runs after AdjustControls, so the labels and titles are set before the visibility
            // and enabled states.
            this.EnableControls();
            // This runs after EnableControls, so it has the last word on
            // arrangementComboBox.Enabled.
            this.SetStiffenersType();
            // Cleared only at the end, so no handler sees a partly loaded state.
            this.onSetFlag = false;
        }

        /// <summary>
        /// Fills the class, diameter and category lists and selects their first entries. Items are
        /// added without clearing, so the class and diameter lists are expected to be empty when
        /// this runs.
        /// </summary>
        public void SetLayout_Common()
        {
            // Suppresses the handlers while the lists are filled and selected.
            this.onSetFlag = true;
            // Unit names are updated while onSetFlag is set, so no handler recalculates.
            REXTools.UpdateUnitName(this.ThisExtension, this);
            Data thisData = ((Extension)this.ThisExtension).ThisData;
            Data.BoltsParams bolts = thisData.Bolts;
            // A list is added only when its first entry is not null.
            if (bolts.cls != null && bolts.cls.Length != 0 && bolts.cls[0] != null)
                this.classComboBox.Items.AddRange(bolts.cls);
            if (this.classComboBox.Items.Count > 0)
                this.classComboBox.SelectedIndex = 0;
            if (bolts.diam != null && bolts.diam.Length != 0 && bolts.diam[0] != null)
                this.diameterComboBox.Items.AddRange(bolts.diam);
            if (this.diameterComboBox.Items.Count > 0)
                this.diameterComboBox.SelectedIndex = 0;
            // AdjustControls later clears and rebuilds this list.
            this.connectionCategoryComboBox.Items.AddRange(this.availableConnectionCategories);
            // Category F is offered only for Code_508.
            if (thisData.code != REX.Common.Steel.Connections.JointCodeNumber.Code508)
                this.connectionCategoryComboBox.Items.RemoveAt(2);
            if (this.connectionCategoryComboBox.Items.Count > 0)
                this.connectionCategoryComboBox.SelectedIndex = 0;
            this.onSetFlag = false;
        }

        /// <summary>
        /// Sets the visibility and enabled state of every input from the section type, arrangement,
        /// stiffeners type and radio buttons. It changes no values.
        /// </summary>
        private void EnableControls()
        {
            Data thisData = ((Extension)this.ThisExtension).ThisData;
            // Only TYPE_R sections show the second direction and the radio panels.
            bool isRectSection = this.ConnImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_R;
            this.HRadioPanel.Visible = isRectSection;
            this.VRadioPanel.Visible = isRectSection;
            // These defaults hold for TYPE_R Rectangular without radio overrides: e2v and e1h are
            // disabled, and the other distances and spacings are editable.
            bool e2vEditable = false;
            bool e2hEditable = true;
            bool phEditable = true;
            bool e1hEditable = false;
            bool e1vEditable = true;
            bool pvEditable = true;
            bool isStaggered = false;
            bool arrangementEditable = true;
            // In Rectangular and Edge layouts on TYPE_R, the radio buttons make either the edge
            // distance or the spacing editable, never both. On other sections both stay editable.
            switch (this.ConnImage.Params.boltsArrangement)
            {
                case Data.BoltsParams.ArrangementType.Rectangular:
                case Data.BoltsParams.ArrangementType.Edge:
                    // Edge is the only layout where e2v and e1h are entered directly.
                    if (this.ConnImage.Params.boltsArrangement == Data.BoltsParams.ArrangementType.Edge)
                        e2vEditable = e1hEditable = true;
                    // Radial stiffeners lock the arrangement for both Rectangular and Edge here.
                    if (this.ConnImage.Params.stiffenersType == Data.StiffenersParams.Type.Radial)
                        arrangementEditable = false;
                    if (isRectSection)
                    {
                        e2hEditable = this.e2hRadioButton.Checked;
                        phEditable = !e2hEditable;
                        e1vEditable = this.e1vRadioButton.Checked;
                        pvEditable = !e1vEditable;
                    }
                    break;
                // Staggered derives its spacing and has no second count, so those boxes are
                // disabled and the arrangement cannot be changed.
                case Data.BoltsParams.ArrangementType.Staggered:
                    isStaggered = true;
                    arrangementEditable = false;
                    break;
            }
            this.arrangementComboBox.Enabled = arrangementEditable;
            // e2v is editable under Staggered, where it drives the ring spacing, and under Edge.
            // It is disabled only under Rectangular.
            this.e2vTitleLabel.Enabled = isStaggered || e2vEditable;
            this.e2vLabel.Enabled = isStaggered || e2vEditable;
            this.e2vEditBox.Enabled = isStaggered || e2vEditable;
            // In Rectangular the e2v box is disabled and, going by EOnDisable.Clear, shown empty.
            this.e2vEditBox.OnDisableAction = e2vEditable ? EOnDisable.LeaveBackColor : EOnDisable.Clear;
            this.e2hTitleLabel.Visible = isRectSection;
            this.e2hTitleLabel.Enabled = e2hEditable;
            this.e2hLabel.Visible = isRectSection;
            this.e2hLabel.Enabled = e2hEditable;
            this.e2hEditBox.Visible = isRectSection;
            this.e2hEditBox.Enabled = e2hEditable;
            // Under Staggered, ph is always derived from e2v, so it is disabled.
            this.phTitleLabel.Enabled = !isStaggered & phEditable;
            this.phLabel.Enabled = !isStaggered & phEditable;
            this.phEditBox.Enabled = !isStaggered & phEditable;
            this.phEditBox.OnDisableAction = EOnDisable.LeaveBackColor;
            this.nvTitleLabel.Visible = isRectSection;
            this.nvTitleLabel.Enabled = !isStaggered;
            this.nvLabel.Visible = isRectSection;
            this.nvLabel.Enabled = !isStaggered;
            this.nvEditBox.Visible = isRectSection;
            this.nvEditBox.Enabled = !isStaggered;
            // Under Staggered the vertical count is shown empty.
            this.nvEditBox.OnDisableAction = !isStaggered ? EOnDisable.LeaveBackColor : EOnDisable.Clear;
            this.e1hTitleLabel.Visible = isRectSection;
            this.e1hTitleLabel.Enabled = !isStaggered & e1hEditable;
            this.e1hLabel.Visible = isRectSection;
            this.e1hLabel.Enabled = !isStaggered & e1hEditable;
            this.e1hEditBox.Visible = isRectSection;
            this.e1hEditBox.Enabled = !isStaggered & e1hEditable;
            // e1h is cleared when disabled, so under Rectangular it is shown empty.
            this.e1hEditBox.OnDisableAction = e1hEditable ? EOnDisable.LeaveBackColor : EOnDisable.Clear;
            this.e1vTitleLabel.Visible = isRectSection;
            this.e1vTitleLabel.Enabled = e1vEditable;
            this.e1vLabel.Visible = isRectSection;
            this.e1vLabel.Enabled = e1vEditable;
            this.e1vEditBox.Visible = isRectSection;
            this.e1vEditBox.Enabled = e1vEditable;
            this.e1vEditBox.OnDisableAction = EOnDisable.LeaveBackColor;
            this.pvTitleLabel.Visible = isRectSection;
            this.pvTitleLabel.Enabled = !isStaggered & pvEditable;
            this.pvLabel.Visible = isRectSection;
            this.pvLabel.Enabled = !isStaggered & pvEditable;
            this.pvEditBox.Visible = isRectSection;
            this.pvEditBox.Enabled = pvEditable;
            this.pvEditBox.OnDisableAction = EOnDisable.LeaveBackColor;
        }

        /// <summary>
        /// Rebuilds the arrangement list only when moving between the two-item group (Rectangular,
        /// Edge) and Staggered, then selects the current arrangement.
        /// </summary>
        private void SetArrangementComboBox()
        {
            switch (this.ConnImage.Params.boltsArrangement)
            {
                case Data.BoltsParams.ArrangementType.Rectangular:
                case Data.BoltsParams.ArrangementType.Edge:
                    // The list is rebuilt only when the number of items changes. Setting
                    // SelectedIndex raises SelectedIndexChanged, which runs the full arrangement
                    // handler unless onSetFlag is set.
                    if (this.arrangementComboBox.Items.Count != 2)
                    {
                        this.arrangementComboBox.Items.Clear();
                        this.arrangementComboBox.Items.Add(this.availableBoltsArrangements[0]);
                        this.arrangementComboBox.Items.Add(this.availableBoltsArrangements[1]);
                    }
                    // The enum value minus one is used as the list index. This only works while
                    // Rectangular and Edge are numbered one apart, in the same order as the two
                    // items added above.
                    this.arrangementComboBox.SelectedIndex = (int)this.ConnImage.Params.boltsArrangement - 1;
                    break;
                case Data.BoltsParams.ArrangementType.Staggered:
                    if (this.arrangementComboBox.Items.Count != 1)
                    {
                        this.arrangementComboBox.Items.Clear();
                        this.arrangementComboBox.Items.Add(this.availableBoltsArrangements[2]);
                    }
                    // Staggered is the only choice offered once it is active.
                    this.arrangementComboBox.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Changes only the e2h and e1v titles, and only for TYPE_R sections under Rectangular or
        /// Edge. Any other case leaves the titles as they are.
        /// </summary>
        private void AdjustDependentOnArrangementControls()
        {
            switch (this.ConnImage.Params.TypeSec)
            {
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_R:
                    switch (this.ConnImage.Params.boltsArrangement)
                    {
                        case Data.BoltsParams.ArrangementType.Rectangular:
                            this.e2hTitleLabel.Text = Texts.DistanceFromVerticalEdgePlate;
                            this.e1vTitleLabel.Text = Texts.DistanceFromHorizontalEdgePlate;
                            return;
                        case Data.BoltsParams.ArrangementType.Edge:
                            this.e2hTitleLabel.Text = Texts.DistanceFromVerticalEdgeSection;
                            this.e1vTitleLabel.Text = Texts.DistanceFromHorizontalEdgeSection;
                            return;
                    }
                    break;
            }
        }

        /// <summary>
        /// Derives the spacings ph and pv from the edge distances and the counts, and sets the
        /// spacing maximums. Without forceCalculation, Rectangular and Edge recalculate a direction
        /// only when its edge-distance radio is checked, while Staggered always recalculates.
        /// </summary>
        private void CalculateSpacings(bool forceCalculation = false)
        {
            REXDFM dfm = this.ThisExtension.DFM;
            // The counts are truncated to whole numbers before use, so 3.7 is treated as 3.
            double boltCountH = (int)dfm.GetDataBase((IUnitObject)this.nhEditBox);
            // The vertical count is also clamped under Staggered, though only the horizontal count
            // is used there.
            double boltCountV = (int)dfm.GetDataBase((IUnitObject)this.nvEditBox);
            switch (this.ConnImage.Params.boltsArrangement)
            {
                case Data.BoltsParams.ArrangementType.Staggered:
                    if (boltCountH < 2.0)
                        boltCountH = 2.0;
                    if (boltCountV < 2.0)
                        boltCountV = 2.0;
                    // Staggered sets no maximum on ph, since the ring spacing has no explicit
                    // limit.
                    double edgeDistance = dfm.GetDataBase((IUnitObject)this.e2vEditBox);
                    // Staggered spacing is measured along a circle of diameter width − 2·e2v,
                    // split into nh equal arcs. No n − 1 appears because the ring is closed.
                    // Example: width 300, e2v 50, nh 8 gives π·200/8 ≈ 78.54.
                    dfm.SetDataBase((IUnitObject)this.phEditBox, Math.PI * (this.plates.width - 2.0 * edgeDistance) / boltCountH);
                    break;
                case Data.BoltsParams.ArrangementType.Rectangular:
                    // Clamping to 2 keeps nh − 1 at least 1, so the divisions never divide by
                    // zero. For example, nh 1 is treated as 2, and the whole length becomes one
                    // gap.
                    if (boltCountH < 2.0)
                        boltCountH = 2.0;
                    if (boltCountV < 2.0)
                        boltCountV = 2.0;
                    // The largest horizontal spacing is the plate length over nh − 1 gaps.
                    // Example: length 200, nh 5 gives 50. The extra 1e-12 on the max lets a value
                    // exactly at the limit pass the range check.
                    double maxSpacingH = this.plates.length / (boltCountH - 1.0);
                    dfm.SetBaseMaxValue((IUnitObject)this.phEditBox, true, maxSpacingH + 1E-12);
                    this.phEditBox.RangeMaxCheck = true;
                    // A forced call always derives the spacing from the edge distance. An unforced
                    // call does so only when the edge distance is the chosen input.
                    if (forceCalculation || this.e2hRadioButton.Checked)
                    {
                        double edgeDistanceH = dfm.GetDataBase((IUnitObject)this.e2hEditBox);
                        // The spacing follows from the edge distance: (length − 2·e2h)/(nh − 1).
                        // Example: length 200, e2h 40, nh 4 gives 120/3 = 40. The cap keeps the
                        // written value within the max set above.
                        double spacing = (this.plates.length - 2.0 * edgeDistanceH) / (boltCountH - 1.0);
                        if (spacing > maxSpacingH)
                            spacing = maxSpacingH;
                        dfm.SetDataBase((IUnitObject)this.phEditBox, spacing);
                    }
                    // The vertical direction uses the plate width and e1v. Example: width 300, nv
                    // 3 gives a max of 150, and e1v 50 gives (300 − 100)/2 = 100.
                    double maxSpacingV = this.plates.width / (boltCountV - 1.0);
                    dfm.SetBaseMaxValue((IUnitObject)this.pvEditBox, true, maxSpacingV + 1E-12);
                    this.pvEditBox.RangeMaxCheck = true;
                    if (forceCalculation || this.e1vRadioButton.Checked)
                    {
                        double edgeDistanceV = dfm.GetDataBase((IUnitObject)this.e1vEditBox);
                        double spacing = (this.plates.width - 2.0 * edgeDistanceV) / (boltCountV - 1.0);
                        if (spacing > maxSpacingV)
                            spacing = maxSpacingV;
                        dfm.SetDataBase((IUnitObject)this.pvEditBox, spacing);
                        break;
                    }
                    break;
                case Data.BoltsParams.ArrangementType.Edge:
                    // Edge allows a single bolt, so the clamp is 1 and the divisions below are
                    // guarded by the count being above 1.
                    if (boltCountH < 1.0)
                        boltCountH = 1.0;
                    if (boltCountV < 1.0)
                        boltCountV = 1.0;
                    // Edge layouts measure against the primary bar section, not the plate.
                    Data.BarParams primaryBar = ((Extension)this.ThisExtension).ThisData.PrimaryBar;
                    // With a single bolt there is no gap to divide by, so spacing limits and
                    // values are left unchanged.
                    if (boltCountH > 1.0)
                    {
                        // The horizontal direction uses the section dimension b. Example: b 200,
                        // nh 3 gives a max of 100, and e2h 30 gives (200 − 60)/2 = 70.
                        double maxBarSpacingH = primaryBar.Section.Dimens.b / (boltCountH - 1.0);
                        dfm.SetBaseMaxValue((IUnitObject)this.phEditBox, true, maxBarSpacingH + 1E-12);
                        this.phEditBox.RangeMaxCheck = true;
                        if (forceCalculation || this.e2hRadioButton.Checked)
                        {
                            double edgeDistanceH = dfm.GetDataBase((IUnitObject)this.e2hEditBox);
                            double spacing = (primaryBar.Section.Dimens.b - 2.0 * edgeDistanceH) / (boltCountH - 1.0);
                            if (spacing > maxBarSpacingH)
                                spacing = maxBarSpacingH;
                            dfm.SetDataBase((IUnitObject)this.phEditBox, spacing);
                        }
                    }
                    if (boltCountV > 1.0)
                    {
                        // The vertical direction uses the section dimension h in the same way.
                        double maxBarSpacingV = primaryBar.Section.Dimens.h / (boltCountV - 1.0);
                        dfm.SetBaseMaxValue((IUnitObject)this.pvEditBox, true, maxBarSpacingV + 1E-12);
                        this.pvEditBox.RangeMaxCheck = true;
                        // An unforced call leaves the typed vertical spacing alone when spacing,
                        // not edge distance, is the chosen input.
                        if (!forceCalculation)
                        {
                            if (!this.e1vRadioButton.Checked)
                                break;
                        }
                        double edgeDistanceV = dfm.GetDataBase((IUnitObject)this.e1vEditBox);
                        double spacing = (primaryBar.Section.Dimens.h - 2.0 * edgeDistanceV) / (boltCountV - 1.0);
                        if (spacing > maxBarSpacingV)
                            spacing = maxBarSpacingV;
                        dfm.SetDataBase((IUnitObject)this.pvEditBox, spacing);
                        break;
                    }
                    break;
            }
        }

        /// <summary>
        /// The inverse of CalculateSpacings: it sets the edge-distance maximums and, where the
        /// spacing radio is checked, derives e2h or e1v from the spacing. Otherwise it only pulls a
        /// too large distance down to the max. Staggered has no case, so it changes nothing there.
        /// </summary>
        private void CalculateDistancesFromEdges()
        {
            REXDFM dfm = this.ThisExtension.DFM;
            // The counts are truncated in the same way as in CalculateSpacings.
            double boltCountH = (int)dfm.GetDataBase((IUnitObject)this.nhEditBox);
            double boltCountV = (int)dfm.GetDataBase((IUnitObject)this.nvEditBox);
            switch (this.ConnImage.Params.boltsArrangement)
            {
                case Data.BoltsParams.ArrangementType.Rectangular:
                    if (boltCountH < 2.0)
                        boltCountH = 2.0;
                    if (boltCountV < 2.0)
                        boltCountV = 2.0;
                    // This is the largest edge distance that still leaves nh − 1 spacings of the
                    // 1e-12 minimum. Example: length 200 gives about 100.
                    double maxEdgeH = (this.plates.length - 1E-12 * (boltCountH - 1.0)) / 2.0;
                    dfm.SetBaseMaxValue((IUnitObject)this.e2hEditBox, true, maxEdgeH - 1E-12);
                    this.e2hEditBox.RangeMaxCheck = true;
                    // The spacing is the chosen input, so the edge distance follows from it.
                    if (this.phRadioButton.Checked)
                    {
                        double spacingH = dfm.GetDataBase((IUnitObject)this.phEditBox);
                        // The edge distance follows from the spacing: (length − ph·(nh − 1))/2.
                        // Example: length 200, ph 50, nh 3 gives 50. Spacings wider than the plate
                        // would give a negative value, so the result is clamped to the range 0 to
                        // maxEdgeH.
                        double edge = (this.plates.length - spacingH * (boltCountH - 1.0)) / 2.0;
                        if (edge < 0.0)
                            edge = 0.0;
                        if (edge > maxEdgeH)
                            edge = maxEdgeH;
                        dfm.SetDataBase((IUnitObject)this.e2hEditBox, edge);
                    }
                    else if (dfm.GetDataBase((IUnitObject)this.e2hEditBox) > maxEdgeH)
                        dfm.SetDataBase((IUnitObject)this.e2hEditBox, maxEdgeH);
                    // The vertical direction uses the plate width and pv in the same way.
                    // Multiplying by 0.5 equals dividing by 2.
                    double maxEdgeV = 0.5 * (this.plates.width - 1E-12 * (boltCountV - 1.0));
                    dfm.SetBaseMaxValue((IUnitObject)this.e1vEditBox, true, maxEdgeV - 1E-12);
                    this.e1vEditBox.RangeMaxCheck = true;
                    if (this.pvRadioButton.Checked)
                    {
                        double spacingV = dfm.GetDataBase((IUnitObject)this.pvEditBox);
                        double edge = (this.plates.width - spacingV * (boltCountV - 1.0)) / 2.0;
                        if (edge < 0.0)
                            edge = 0.0;
                        if (edge > maxEdgeV)
                            edge = maxEdgeV;
                        dfm.SetDataBase((IUnitObject)this.e1vEditBox, edge);
                        break;
                    }
                    // With the edge distance as the chosen input, it is kept unless it exceeds the
                    // max.
                    if (dfm.GetDataBase((IUnitObject)this.e1vEditBox) <= maxEdgeV)
                        break;
                    dfm.SetDataBase((IUnitObject)this.e1vEditBox, maxEdgeV);
                    break;
                case Data.BoltsParams.ArrangementType.Edge:
                    // The clamp to 1 makes the nh − 1 and nv − 1 terms zero for a single bolt.
                    if (boltCountH < 1.0)
                        boltCountH = 1.0;
                    if (boltCountV < 1.0)
                        boltCountV = 1.0;
                    Data.BarParams primaryBar = ((Extension)this.ThisExtension).ThisData.PrimaryBar;
                    // Edge layouts are limited by the primary bar section's b and h, not by the
                    // plate.
                    double maxBarEdgeH = (primaryBar.Section.Dimens.b - 1E-12 * (boltCountH - 1.0)) / 2.0;
                    dfm.SetBaseMaxValue((IUnitObject)this.e2hEditBox, true, maxBarEdgeH - 1E-12);
                    this.e2hEditBox.RangeMaxCheck = true;
                    if (this.phRadioButton.Checked)
                    {
                        double spacingH = dfm.GetDataBase((IUnitObject)this.phEditBox);
                        // With a single bolt the spacing term drops out and the bolt is centred.
                        // Example: b 200, nh 1 gives an edge distance of 100 whatever ph holds.
                        double edge = (primaryBar.Section.Dimens.b - spacingH * (boltCountH - 1.0)) / 2.0;
                        if (edge < 0.0)
                            edge = 0.0;
                        if (edge > maxBarEdgeH)
                            edge = maxBarEdgeH;
                        dfm.SetDataBase((IUnitObject)this.e2hEditBox, edge);
                    }
                    else if (dfm.GetDataBase((IUnitObject)this.e2hEditBox) > maxBarEdgeH)
                        dfm.SetDataBase((IUnitObject)this.e2hEditBox, maxBarEdgeH);
                    // The vertical direction is limited by the section dimension h.
                    double maxBarEdgeV = (primaryBar.Section.Dimens.h - 1E-12 * (boltCountV - 1.0)) / 2.0;
                    dfm.SetBaseMaxValue((IUnitObject)this.e1vEditBox, true, maxBarEdgeV - 1E-12);
                    this.e1vEditBox.RangeMaxCheck = true;
                    if (this.pvRadioButton.Checked)
                    {
                        double spacingV = dfm.GetDataBase((IUnitObject)this.pvEditBox);
                        double edge = (primaryBar.Section.Dimens.h - spacingV * (boltCountV - 1.0)) / 2.0;
                        if (edge < 0.0)
                            edge = 0.0;
                        if (edge > maxBarEdgeV)
                            edge = maxBarEdgeV;
                        dfm.SetDataBase((IUnitObject)this.e1vEditBox, edge);
                        break;
                    }
                    if (dfm.GetDataBase((IUnitObject)this.e1vEditBox) <= maxBarEdgeV)
                        break;
                    dfm.SetDataBase((IUnitObject)this.e1vEditBox, maxBarEdgeV);
                    break;
            }
        }

        /// <summary>
        /// Disposes the component container, when it is not null, before the base class releases
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls from resources and attaches the handlers:
        /// SelectedIndexChanged for the arrangement combo; LostFocus for the nh, nv, ph, pv, e2h
        /// and e2v boxes, with e1v's LostFocus routed to the e2v handler; and CheckedChanged for
        /// the pv, e2h and ph radio buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UserControlBolts));
            this.boltsParamsGroupBox = new GroupBox();
            this.e1hTitleLabel = new Label();
            this.e1hEditBox = new REXEditBox();
            this.VRadioPanel = new Panel();
            this.e1vRadioButton = new RadioButton();
            this.pvRadioButton = new RadioButton();
            this.HRadioPanel = new Panel();
            this.e2hRadioButton = new RadioButton();
            this.phRadioButton = new RadioButton();
            this.e1vTitleLabel = new Label();
            this.e1vEditBox = new REXEditBox();
            this.nhTitleLabel = new Label();
            this.nhEditBox = new REXEditBox();
            this.phTitleLabel = new Label();
            this.phEditBox = new REXEditBox();
            this.connectionCategoryLabel = new Label();
            this.connectionCategoryComboBox = new ComboBox();
            this.e2hTitleLabel = new Label();
            this.pvTitleLabel = new Label();
            this.e2vTitleLabel = new Label();
            this.nvTitleLabel = new Label();
            this.arrangementLabel = new Label();
            this.classLabel = new Label();
            this.diameterLabel = new Label();
            this.nvEditBox = new REXEditBox();
            this.arrangementComboBox = new ComboBox();
            this.classComboBox = new ComboBox();
            this.diameterComboBox = new ComboBox();
            this.e2hEditBox = new REXEditBox();
            this.e2vEditBox = new REXEditBox();
            this.pvEditBox = new REXEditBox();
            this.e1hLabel = new REXIndexLabel();
            this.e1vLabel = new REXIndexLabel();
            this.nhLabel = new REXIndexLabel();
            this.phLabel = new REXIndexLabel();
            this.nvLabel = new REXIndexLabel();
            this.e2hLabel = new REXIndexLabel();
            this.pvLabel = new REXIndexLabel();
            this.e2vLabel = new REXIndexLabel();
            this.boltsParamsGroupBox.SuspendLayout();
            this.VRadioPanel.SuspendLayout();
            this.HRadioPanel.SuspendLayout();
            this.SuspendLayout();
            this.boltsParamsGroupBox.Controls.Add((Control)this.e1hTitleLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.e1hLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.e1hEditBox);
            this.boltsParamsGroupBox.Controls.Add((Control)this.VRadioPanel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.HRadioPanel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.e1vTitleLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.e1vLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.e1vEditBox);
            this.boltsParamsGroupBox.Controls.Add((Control)this.nhTitleLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.nhLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.nhEditBox);
            this.boltsParamsGroupBox.Controls.Add((Control)this.phTitleLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.phLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.phEditBox);
            this.boltsParamsGroupBox.Controls.Add((Control)this.connectionCategoryLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.connectionCategoryComboBox);
            this.boltsParamsGroupBox.Controls.Add((Control)this.e2hTitleLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.pvTitleLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.e2vTitleLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.nvTitleLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.arrangementLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.classLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.diameterLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.nvLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.nvEditBox);
            this.boltsParamsGroupBox.Controls.Add((Control)this.arrangementComboBox);
            this.boltsParamsGroupBox.Controls.Add((Control)this.classComboBox);
            this.boltsParamsGroupBox.Controls.Add((Control)this.diameterComboBox);
            this.boltsParamsGroupBox.Controls.Add((Control)this.e2hLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.pvLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.e2vLabel);
            this.boltsParamsGroupBox.Controls.Add((Control)this.e2hEditBox);
            this.boltsParamsGroupBox.Controls.Add((Control)this.e2vEditBox);
            this.boltsParamsGroupBox.Controls.Add((Control)this.pvEditBox);
            this.boltsParamsGroupBox.ForeColor = SystemColors.ControlText;
            componentResourceManager.ApplyResources(this.boltsParamsGroupBox, "boltsParamsGroupBox");
            this.boltsParamsGroupBox.Name = "boltsParamsGroupBox";
            this.boltsParamsGroupBox.TabStop = false;
            componentResourceManager.ApplyResources(this.e1hTitleLabel, "e1hTitleLabel");
            this.e1hTitleLabel.Name = "e1hTitleLabel";
            this.e1hEditBox.BackColor = SystemColors.Window;
            this.e1hEditBox.ColorBackgroundDisabled = SystemColors.Control;
            this.e1hEditBox.ColorBackgroundNeutral = SystemColors.Window;
            this.e1hEditBox.ColorBackgroundStandard = SystemColors.Control;
            this.e1hEditBox.Complex = false;
            this.e1hEditBox.ComplexSeparator = "\u00A0";
            this.e1hEditBox.ComplexSpaceSeparator = false;
            this.e1hEditBox.ComplexUnitOnEnd = false;
            this.e1hEditBox.CorrectValue = "";
            this.e1hEditBox.DataType = EControlType.Real;
            this.e1hEditBox.Epsilon = 0.0;
            this.e1hEditBox.InvalidCharacters = "";
            componentResourceManager.ApplyResources(this.e1hEditBox, "e1hEditBox");
            this.e1hEditBox.MaxTokens = 0;
            this.e1hEditBox.MinTokens = 0;
            this.e1hEditBox.Name = "e1hEditBox";
            this.e1hEditBox.OnDisableAction = EOnDisable.LeaveBackColor;
            this.e1hEditBox.OriginalTextOnEnter = true;
            this.e1hEditBox.RangeMax = 0.0;
            this.e1hEditBox.RangeMin = 0.0;
            this.e1hEditBox.RangeMinCheck = true;
            this.e1hEditBox.RememberCorrect = true;
            this.e1hEditBox.RoundingFractional = EFractialRound.Closest;
            this.e1hEditBox.RoundingIncrement = 0.01;
            this.e1hEditBox.Separator = ",";
            this.e1hEditBox.Tag = "UC_SectionDim";
            this.VRadioPanel.Controls.Add((Control)this.e1vRadioButton);
            this.VRadioPanel.Controls.Add((Control)this.pvRadioButton);
            componentResourceManager.ApplyResources(this.VRadioPanel, "VRadioPanel");
            this.VRadioPanel.Name = "VRadioPanel";
            componentResourceManager.ApplyResources(this.e1vRadioButton, "e1vRadioButton");
            this.e1vRadioButton.Name = "e1vRadioButton";
            this.e1vRadioButton.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(this.pvRadioButton, "pvRadioButton");
            this.pvRadioButton.Name = "pvRadioButton";
            this.pvRadioButton.UseVisualStyleBackColor = true;
            this.pvRadioButton.CheckedChanged += new EventHandler(this.pvRadioButton_CheckedChanged);
            this.HRadioPanel.Controls.Add((Control)this.e2hRadioButton);
            this.HRadioPanel.Controls.Add((Control)this.phRadioButton);
            componentResourceManager.ApplyResources(this.HRadioPanel, "HRadioPanel");
            this.HRadioPanel.Name = "HRadioPanel";
            componentResourceManager.ApplyResources(this.e2hRadioButton, "e2hRadioButton");
            this.e2hRadioButton.Name = "e2hRadioButton";
            this.e2hRadioButton.UseVisualStyleBackColor = true;
            this.e2hRadioButton.CheckedChanged += new EventHandler(this.e2hRadioButton_CheckedChanged);
            componentResourceManager.ApplyResources(this.phRadioButton, "phRadioButton");
            this.phRadioButton.Name = "phRadioButton";
            this.phRadioButton.UseVisualStyleBackColor = true;
            this.phRadioButton.CheckedChanged += new EventHandler(this.phRadioButton_CheckedChanged);
            componentResourceManager.ApplyResources(this.e1vTitleLabel, "e1vTitleLabel");
            this.e1vTitleLabel.Name = "e1vTitleLabel";
            this.e1vEditBox.BackColor = SystemColors.Window;
            this.e1vEditBox.ColorBackgroundDisabled = SystemColors.Control;
            this.e1vEditBox.ColorBackgroundNeutral = SystemColors.Window;
            this.e1vEditBox.ColorBackgroundStandard = SystemColors.Control;
            this.e1vEditBox.Complex = false;
            this.e1vEditBox.ComplexSeparator = "\u00A0";
            this.e1vEditBox.ComplexSpaceSeparator = true;
            this.e1vEditBox.ComplexUnitOnEnd = false;
            this.e1vEditBox.CorrectValue = "";
            this.e1vEditBox.DataType = EControlType.Real;
            this.e1vEditBox.Epsilon = 0.0;
            this.e1vEditBox.InvalidCharacters = "";
            componentResourceManager.ApplyResources(this.e1vEditBox, "e1vEditBox");
            this.e1vEditBox.MaxTokens = 0;
            this.e1vEditBox.MinTokens = 0;
            this.e1vEditBox.Name = "e1vEditBox";
            this.e1vEditBox.OnDisableAction = EOnDisable.LeaveBackColor;
            this.e1vEditBox.OriginalTextOnEnter = true;
            this.e1vEditBox.RangeMax = 0.0;
            this.e1vEditBox.RangeMin = 0.0;
            this.e1vEditBox.RememberCorrect = true;
            this.e1vEditBox.RoundingFractional = EFractialRound.Closest;
            this.e1vEditBox.RoundingIncrement = 0.01;
            this.e1vEditBox.Separator = ",";
            this.e1vEditBox.Tag = "UC_SectionDim";
            this.e1vEditBox.LostFocus += new EventHandler(this.e2vEditBox_LostFocus);
            componentResourceManager.ApplyResources(this.nhTitleLabel, "nhTitleLabel");
            this.nhTitleLabel.Name = "nhTitleLabel";
            this.nhEditBox.BackColor = SystemColors.Window;
            this.nhEditBox.ColorBackgroundDisabled = SystemColors.Control;
            this.nhEditBox.ColorBackgroundNeutral = SystemColors.Window;
            this.nhEditBox.ColorBackgroundStandard = SystemColors.Control;
            this.nhEditBox.Complex = false;
            this.nhEditBox.ComplexSeparator = "\u00A0";
            this.nhEditBox.ComplexSpaceSeparator = false;
            this.nhEditBox.ComplexUnitOnEnd = false;
            this.nhEditBox.CorrectValue = "";
            this.nhEditBox.DataType = EControlType.Real;
            this.nhEditBox.Epsilon = 0.0;
            this.nhEditBox.InvalidCharacters = "";
            componentResourceManager.ApplyResources(this.nhEditBox, "nhEditBox");
            this.nhEditBox.MaxTokens = 0;
            this.nhEditBox.MinTokens = 0;
            this.nhEditBox.Name = "nhEditBox";
            this.nhEditBox.OnDisableAction = EOnDisable.LeaveBackColor;
            this.nhEditBox.OriginalTextOnEnter = true;
            this.nhEditBox.RangeMax = 0.0;
            this.nhEditBox.RangeMin = 0.0;
            this.nhEditBox.RememberCorrect = true;
            this.nhEditBox.RoundingFractional = EFractialRound.Closest;
            this.nhEditBox.RoundingIncrement = 0.01;
            this.nhEditBox.Separator = ",";
            this.nhEditBox.Tag = "UC_SectionDim";
            this.nhEditBox.LostFocus += new EventHandler(this.nhEditBox_LostFocus);
            componentResourceManager.ApplyResources(this.phTitleLabel, "phTitleLabel");
            this.phTitleLabel.Name = "phTitleLabel";
            this.phEditBox.BackColor = SystemColors.Window;
            this.phEditBox.ColorBackgroundDisabled = SystemColors.Control;
            this.phEditBox.ColorBackgroundNeutral = SystemColors.Window;
            this.phEditBox.ColorBackgroundStandard = SystemColors.Control;
            this.phEditBox.Complex = false;
            this.phEditBox.ComplexSeparator = "\u00A0";
            this.phEditBox.ComplexSpaceSeparator = false;
            this.phEditBox.ComplexUnitOnEnd = false;
            this.phEditBox.CorrectValue = "";
            this.phEditBox.DataType = EControlType.Real;
            this.phEditBox.Epsilon = 0.0;
            this.phEditBox.InvalidCharacters = "";
            componentResourceManager.ApplyResources(this.phEditBox, "phEditBox");
            this.phEditBox.MaxTokens = 0;
            this.phEditBox.MinTokens = 0;
            this.phEditBox.Name = "phEditBox";
            this.phEditBox.OnDisableAction = EOnDisable.LeaveBackColor;
            this.phEditBox.OriginalTextOnEnter = true;
            this.phEditBox.RangeMax = 0.0;
            this.phEditBox.RangeMin = 0.0;
            this.phEditBox.RememberCorrect = true;
            this.phEditBox.RoundingFractional = EFractialRound.Closest;
            this.phEditBox.RoundingIncrement = 0.01;
            this.phEditBox.Separator = ",";
            this.phEditBox.Tag = "UC_SectionDim";
            this.phEditBox.LostFocus += new EventHandler(this.phEditBox_LostFocus);
            componentResourceManager.ApplyResources(this.connectionCategoryLabel, "connectionCategoryLabel");
            this.connectionCategoryLabel.Name = "connectionCategoryLabel";
            this.connectionCategoryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.connectionCategoryComboBox.FormattingEnabled = true;
            componentResourceManager.ApplyResources(this.connectionCategoryComboBox, "connectionCategoryComboBox");
            this.connectionCategoryComboBox.Name = "connectionCategoryComboBox";
            componentResourceManager.ApplyResources(this.e2hTitleLabel, "e2hTitleLabel");
            this.e2hTitleLabel.Name = "e2hTitleLabel";
            componentResourceManager.ApplyResources(this.pvTitleLabel, "pvTitleLabel");
            this.pvTitleLabel.Name = "pvTitleLabel";
            componentResourceManager.ApplyResources(this.e2vTitleLabel, "e2vTitleLabel");
            this.e2vTitleLabel.Name = "e2vTitleLabel";
            componentResourceManager.ApplyResources(this.nvTitleLabel, "nvTitleLabel");
            this.nvTitleLabel.Name = "nvTitleLabel";
            componentResourceManager.ApplyResources(this.arrangementLabel, "arrangementLabel");
            this.arrangementLabel.Name = "arrangementLabel";
            componentResourceManager.ApplyResources(this.classLabel, "classLabel");
            this.classLabel.Name = "classLabel";
            componentResourceManager.ApplyResources(this.diameterLabel, "diameterLabel");
            this.diameterLabel.Name = "diameterLabel";
            this.nvEditBox.BackColor = SystemColors.Window;
            this.nvEditBox.ColorBackgroundDisabled = SystemColors.Control;
            this.nvEditBox.ColorBackgroundNeutral = SystemColors.Window;
            this.nvEditBox.ColorBackgroundStandard = SystemColors.Control;
            this.nvEditBox.Complex = false;
            this.nvEditBox.ComplexSeparator = "\u00A0";
            this.nvEditBox.ComplexSpaceSeparator = false;
            this.nvEditBox.ComplexUnitOnEnd = false;
            this.nvEditBox.CorrectValue = "";
            this.nvEditBox.DataType = EControlType.Real;
            this.nvEditBox.Epsilon = 0.0;
            this.nvEditBox.InvalidCharacters = "";
            componentResourceManager.ApplyResources(this.nvEditBox, "nvEditBox");
            this.nvEditBox.MaxTokens = 0;
            this.nvEditBox.MinTokens = 0;
            this.nvEditBox.Name = "nvEditBox";
            this.nvEditBox.OnDisableAction = EOnDisable.LeaveBackColor;
            this.nvEditBox.OriginalTextOnEnter = true;
            this.nvEditBox.RangeMax = 0.0;
            this.nvEditBox.RangeMin = 0.0;
            this.nvEditBox.RememberCorrect = true;
            this.nvEditBox.RoundingFractional = EFractialRound.Closest;
            this.nvEditBox.RoundingIncrement = 0.01;
            this.nvEditBox.Separator = ",";
            this.nvEditBox.Tag = "UC_SectionDim";
            this.nvEditBox.LostFocus += new EventHandler(this.nvEditBox_LostFocus);
            this.arrangementComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.arrangementComboBox.FormattingEnabled = true;
            componentResourceManager.ApplyResources(this.arrangementComboBox, "arrangementComboBox");
            this.arrangementComboBox.Name = "arrangementComboBox";
            this.arrangementComboBox.SelectedIndexChanged += new EventHandler(this.arrangementComboBox_SelectedIndexChanged);
            this.classComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.classComboBox.FormattingEnabled = true;
            componentResourceManager.ApplyResources(this.classComboBox, "classComboBox");
            this.classComboBox.Name = "classComboBox";
            this.diameterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.diameterComboBox.FormattingEnabled = true;
            componentResourceManager.ApplyResources(this.diameterComboBox, "diameterComboBox");
            this.diameterComboBox.Name = "diameterComboBox";
            this.e2hEditBox.BackColor = SystemColors.Window;
            this.e2hEditBox.ColorBackgroundDisabled = SystemColors.Control;
            this.e2hEditBox.ColorBackgroundNeutral = SystemColors.Window;
            this.e2hEditBox.ColorBackgroundStandard = SystemColors.Control;
            this.e2hEditBox.Complex = false;
            this.e2hEditBox.ComplexSeparator = "\u00A0";
            this.e2hEditBox.ComplexSpaceSeparator = false;
            this.e2hEditBox.ComplexUnitOnEnd = false;
            this.e2hEditBox.CorrectValue = "";
            this.e2hEditBox.DataType = EControlType.Real;
            this.e2hEditBox.Epsilon = 0.0;
            this.e2hEditBox.InvalidCharacters = "";
            componentResourceManager.ApplyResources(this.e2hEditBox, "e2hEditBox");
            this.e2hEditBox.MaxTokens = 0;
            this.e2hEditBox.MinTokens = 0;
            this.e2hEditBox.Name = "e2hEditBox";
            this.e2hEditBox.OnDisableAction = EOnDisable.LeaveBackColor;
            this.e2hEditBox.OriginalTextOnEnter = true;
            this.e2hEditBox.RangeMax = 0.0;
            this.e2hEditBox.RangeMin = 0.0;
            this.e2hEditBox.RememberCorrect = true;
            this.e2hEditBox.RoundingFractional = EFractialRound.Closest;
            this.e2hEditBox.RoundingIncrement = 0.01;
            this.e2hEditBox.Separator = ",";
            this.e2hEditBox.Tag = "UC_SectionDim";
            this.e2hEditBox.LostFocus += new EventHandler(this.e2hEditBox_LostFocus);
            this.e2vEditBox.BackColor = SystemColors.Window;
            this.e2vEditBox.ColorBackgroundDisabled = SystemColors.Control;
            this.e2vEditBox.ColorBackgroundNeutral = SystemColors.Window;
            this.e2vEditBox.ColorBackgroundStandard = SystemColors.Control;
            this.e2vEditBox.Complex = false;
            this.e2vEditBox.ComplexSeparator = "\u00A0";
            this.e2vEditBox.ComplexSpaceSeparator = true;
            this.e2vEditBox.ComplexUnitOnEnd = false;
            this.e2vEditBox.CorrectValue = "";
            this.e2vEditBox.DataType = EControlType.Real;
            this.e2vEditBox.Epsilon = 0.0;
            this.e2vEditBox.InvalidCharacters = "";
            componentResourceManager.ApplyResources(this.e2vEditBox, "e2vEditBox");
            this.e2vEditBox.MaxTokens = 0;
            this.e2vEditBox.MinTokens = 0;
            this.e2vEditBox.Name = "e2vEditBox";
            this.e2vEditBox.OnDisableAction = EOnDisable.LeaveBackColor;
            this.e2vEditBox.OriginalTextOnEnter = true;
            this.e2vEditBox.RangeMax = 0.0;
            this.e2vEditBox.RangeMin = 0.0;
            this.e2vEditBox.RememberCorrect = true;
            this.e2vEditBox.RoundingFractional = EFractialRound.Closest;
            this.e2vEditBox.RoundingIncrement = 0.01;
            this.e2vEditBox.Separator = ",";
            this.e2vEditBox.Tag = "UC_SectionDim";
            this.e2vEditBox.LostFocus += new EventHandler(this.e2vEditBox_LostFocus);
            this.pvEditBox.BackColor = SystemColors.Window;
            this.pvEditBox.ColorBackgroundDisabled = SystemColors.Control;
            this.pvEditBox.ColorBackgroundNeutral = SystemColors.Window;
            this.pvEditBox.ColorBackgroundStandard = SystemColors.Control;
            this.pvEditBox.Complex = false;
            this.pvEditBox.ComplexSeparator = "\u00A0";
            this.pvEditBox.ComplexSpaceSeparator = false;
            this.pvEditBox.ComplexUnitOnEnd = false;
            this.pvEditBox.CorrectValue = "";
            this.pvEditBox.DataType = EControlType.Real;
            this.pvEditBox.Epsilon = 0.0;
            this.pvEditBox.InvalidCharacters = "";
            componentResourceManager.ApplyResources(this.pvEditBox, "pvEditBox");
            this.pvEditBox.MaxTokens = 0;
            this.pvEditBox.MinTokens = 0;
            this.pvEditBox.Name = "pvEditBox";
            this.pvEditBox.OnDisableAction = EOnDisable.LeaveBackColor;
            this.pvEditBox.OriginalTextOnEnter = true;
            this.pvEditBox.RangeMax = 0.0;
            this.pvEditBox.RangeMin = 0.0;
            this.pvEditBox.RememberCorrect = true;
            this.pvEditBox.RoundingFractional = EFractialRound.Closest;
            this.pvEditBox.RoundingIncrement = 0.01;
            this.pvEditBox.Separator = ",";
            this.pvEditBox.Tag = "UC_SectionDim";
            this.pvEditBox.LostFocus += new EventHandler(this.pvEditBox_LostFocus);
            componentResourceManager.ApplyResources(this.e1hLabel, "e1hLabel");
            this.e1hLabel.IndexCoeff = 0.9;
            this.e1hLabel.LeftAlign = false;
            this.e1hLabel.Name = "e1hLabel";
            componentResourceManager.ApplyResources(this.e1vLabel, "e1vLabel");
            this.e1vLabel.IndexCoeff = 0.9;
            this.e1vLabel.LeftAlign = false;
            this.e1vLabel.Name = "e1vLabel";
            componentResourceManager.ApplyResources(this.nhLabel, "nhLabel");
            this.nhLabel.IndexCoeff = 0.9;
            this.nhLabel.LeftAlign = false;
            this.nhLabel.Name = "nhLabel";
            this.nhLabel.UseMnemonic = false;
            componentResourceManager.ApplyResources(this.phLabel, "phLabel");
            this.phLabel.IndexCoeff = 0.9;
            this.phLabel.LeftAlign = false;
            this.phLabel.Name = "phLabel";
            componentResourceManager.ApplyResources(this.nvLabel, "nvLabel");
            this.nvLabel.IndexCoeff = 0.9;
            this.nvLabel.LeftAlign = false;
            this.nvLabel.Name = "nvLabel";
            this.nvLabel.UseMnemonic = false;
            componentResourceManager.ApplyResources(this.e2hLabel, "e2hLabel");
            this.e2hLabel.IndexCoeff = 0.9;
            this.e2hLabel.LeftAlign = false;
            this.e2hLabel.Name = "e2hLabel";
            componentResourceManager.ApplyResources(this.pvLabel, "pvLabel");
            this.pvLabel.IndexCoeff = 0.9;
            this.pvLabel.LeftAlign = false;
            this.pvLabel.Name = "pvLabel";
            componentResourceManager.ApplyResources(this.e2vLabel, "e2vLabel");
            this.e2vLabel.IndexCoeff = 0.9;
            this.e2vLabel.LeftAlign = false;
            this.e2vLabel.Name = "e2vLabel";
            componentResourceManager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control)this.boltsParamsGroupBox);
            this.Name = nameof(UserControlBolts);
            this.boltsParamsGroupBox.ResumeLayout(false);
            this.boltsParamsGroupBox.PerformLayout();
            this.VRadioPanel.ResumeLayout(false);
            this.VRadioPanel.PerformLayout();
            this.HRadioPanel.ResumeLayout(false);
            this.HRadioPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
