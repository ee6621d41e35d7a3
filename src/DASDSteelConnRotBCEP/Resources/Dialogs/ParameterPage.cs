/*
 * Builds a scrollable page of labelled input controls beside a zoomed picture, and hands each
 * control to an accessor that binds it to a parameter. The derived pages call Add once per value
 * in their constructors. The order of those calls sets the rows from top to bottom, because each
 * row's position comes from how many fields were added before it. SetControls then passes every
 * stored control, with its id as an integer, to the accessor, so it has to run after the
 * constructor has added all the rows.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;

namespace REX.DASDSteelConnRotBCEP.Resources.Dialogs
{
    /// <summary>
    /// A page of the connection's values, one row a value: its caption and its control (a text box, a check box or a
    /// list), beside the page's picture. The accessor binds each control to the parameter of its eControlID number.
    /// </summary>
    public class ParameterPage : REXExtensionControl
    {
        /// <summary>
        /// Chooses the control class: Check makes a CheckBox, List makes a ComboBox, and Number
        /// makes a TextBox.
        /// </summary>
        protected enum Kind { Number, Check, List }

        /// <summary>
        /// Keyed by id, so SetControls can give the accessor each control's parameter number; its
        /// count also numbers the rows.
        /// </summary>
        private readonly Dictionary<eControlID, Control> Fields = new Dictionary<eControlID, Control>();

        /// <summary>
        /// Protected, so only a derived page builds one, passing the picture it shows.
        /// </summary>
        protected ParameterPage(REXExtension Ext, Image Picture)
            : base(Ext)
        {
            // Lets the user scroll to rows below the visible height; a 17-row page puts its last
            // field at y = 8 + 16 * 26 = 424.
            AutoScroll = true;
            // The picture starts at x 330, to the right of the fields, which end at 200 + 110 =
            // 310.
            Controls.Add(new PictureBox { Image = Picture, Location = new Point(330, 8), Size = new Size(200, 200), SizeMode = PictureBoxSizeMode.Zoom });
        }

        protected void Add(eControlID Id, string Caption, Kind Type)
        {
            // Row is the number of fields already added, so the first call gets row 0.
            int Row = Fields.Count;
            // Each label sits 3 pixels lower than its field so the text lines up; row 2, for
            // example, puts the label at y 63 and the field at y 60.
            Controls.Add(new Label { Text = Caption, Location = new Point(8, 11 + Row * 26), AutoSize = true });
            // Any Kind that is neither Check nor List falls through to a TextBox.
            Control Field = Type == Kind.Check ? new CheckBox() : Type == Kind.List ? new ComboBox() : new TextBox();
            // The control's name is the enum member's name.
            Field.Name = Id.ToString();
            Field.Location = new Point(200, 8 + Row * 26);
            Field.Width = 110;
            Controls.Add(Field);
            // Dictionary.Add throws on an id that is already present, so each id can appear on a
            // page only once.
            Fields.Add(Id, Field);
        }

        /// <summary>
        /// Each control is bound through the integer value of its eControlID, so the enum's numbers
        /// must match the accessor's parameter numbers.
        /// </summary>
        public void SetControls(ASD.RbcsCommon.RbcsAccessor Accessor)
        {
            foreach (KeyValuePair<eControlID, Control> Field in Fields)
            {
                Accessor.SetControl(Field.Value, (int)Field.Key);
            }
        }
    }

    /// <summary>The end plates: their size, thickness and material, and the closing plates at the flanges.</summary>
    public class EndPlatesSubControl : ParameterPage
    {
        public EndPlatesSubControl(REXExtension Ext)
            : base(Ext, Other.Images.PrsKneeEndplatesBitmap())
        {
            // The end-plate page has 17 rows, from Width at row 0 to the bottom-plate check box at
            // row 16.
            Add(eControlID.eWe, "Width", Kind.Number);
            Add(eControlID.eDen, "Flange plate thickness", Kind.List);
            Add(eControlID.eDe, "End plate thickness", Kind.List);
            Add(eControlID.eMaterial, "Material", Kind.List);
            Add(eControlID.eWen, "Flange plate width", Kind.Number);
            Add(eControlID.eWr, "Rib width", Kind.Number);
            Add(eControlID.eDr, "Rib thickness", Kind.List);
            Add(eControlID.eLe, "Extension beyond the flanges", Kind.Number);
            Add(eControlID.eHe, "Height", Kind.Number);
            Add(eControlID.eHt1, "Top plate width", Kind.Number);
            Add(eControlID.eHt2, "Bottom plate width", Kind.Number);
            Add(eControlID.eDt1, "Top plate thickness", Kind.List);
            Add(eControlID.eDt2, "Bottom plate thickness", Kind.List);
            Add(eControlID.eWt1, "Top plate length", Kind.Number);
            Add(eControlID.eWt2, "Bottom plate length", Kind.Number);
            Add(eControlID.eEpl, "Top plate", Kind.Check);
            Add(eControlID.eEpr, "Bottom plate", Kind.Check);
        }
    }

    /// <summary>The ribs: their place, whether they are plates or sections, the chamfers and the clearance.</summary>
    public class RibsSubControl : ParameterPage
    {
        public RibsSubControl(REXExtension Ext)
            : base(Ext, Other.Images.PrsKneeClosingPlatesBitmap())
        {
            // The rib page has 12 rows, so its last field sits at y = 8 + 11 * 26 = 294.
            Add(eControlID.rOc, "Distance", Kind.Number);
            Add(eControlID.rHc, "Offset", Kind.Number);
            Add(eControlID.rIsFlatC, "Section as closing rib", Kind.Check);
            Add(eControlID.rFlatC, "Closing rib section", Kind.List);
            Add(eControlID.rFitToObj, "Fit to object", Kind.Check);
            Add(eControlID.rClearance, "Clearance", Kind.Number);
            Add(eControlID.rTypeS, "Straight corner", Kind.Check);
            Add(eControlID.rTypeR, "Rounded corner", Kind.Check);
            Add(eControlID.rChamferExpected, "Minimum chamfer", Kind.Number);
            Add(eControlID.rChamferSet, "Chamfer", Kind.Number);
            Add(eControlID.rIsFlatR, "Section as rib", Kind.Check);
            Add(eControlID.rFlatR, "Rib section", Kind.List);
        }
    }
}
