/*
 * Lets the user edit nine weld sizes stored in ThisData.Welds: beam flange, web and stiffener
 * welds, two web-plate welds, and flange and web welds for the upper and lower brackets. It also
 * shows a preview picture built from stacked resource bitmaps. SetDialog_Common copies the stored
 * values into the edit boxes, then sets which inputs are enabled and redraws the preview.
 * SetData_Common copies the edited values back, both directions in base units through the DFM
 * helper inherited from the base class. Which inputs are enabled and which bitmaps are stacked
 * both depend only on the connection type, the upper and lower bracket types, the bolted flag and
 * the column stiffener settings read from ThisData. The enable rules run again each time the
 * control becomes visible.
 */
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.GraphicalComputing;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DSteelConnB2CEP.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
    using Resources = REX.DSteelConnB2CEP.Properties.Resources;

    /// <summary>
    /// Hosts the weld inputs and their preview. It overrides the base class hooks for unit setup,
    /// data transfer and layout, and reads the shared ThisData object throughout.
    /// </summary>
    internal class UserControlWelds : UserControlBaseClass
    {
        /// <summary>
        /// InitializeComponent runs first because it is what creates the child controls; until it
        /// has run, fields such as flangeEdit and pictureBox are null.
        /// </summary>
        public UserControlWelds(REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
            InitializeControl();
        }

        /// <summary>
        /// Rebuilds the preview from scratch on each call by drawing up to six layers in a fixed
        /// order onto a new bitmap: connection background, section A-A, column web stiffening, weld
        /// thicknesses, stiffener welds and web plate welds. Every layer is drawn at the origin,
        /// and later layers paint over earlier ones, so changing the order changes what stays
        /// visible.
        /// </summary>
        public void SetProperPicture()
        {
            // With no data loaded there is nothing to choose images from, so the picture box keeps
            // whatever image it already had.
            if (ThisData == null) return;

            // The canvas takes the picture box's size at the moment of the call. Anything in a
            // layer beyond that size is cut off, and the canvas is not rebuilt if the box is
            // resized later.
            Bitmap _backgroundPicture = new Bitmap(pictureBox.Width, pictureBox.Height);
            Graphics _graphics = Graphics.FromImage(_backgroundPicture);

            // The background set depends on the connection type; the two branches pick among
            // parallel sets of eighteen images each.
            switch (ThisData.Global.kneeType)
            {
                case Data.GlobalParams.Type.beam2column:
                    _graphics.DrawImage(GetBackgroundBeamColumn(), 0, 0);
                    break;
                case Data.GlobalParams.Type.beam2column_continue:
                    _graphics.DrawImage(GetBackgroundBeamColumnContinue(), 0, 0);
                    break;
                // For any other connection type no background is drawn, and the remaining layers
                // go onto the blank bitmap.
                default:
                    break;
            }


            // The section view is drawn for every connection type and always sits on top of the
            // background.
            _graphics.DrawImage(Resources.BMP_section_AA, new Point(0, 0));

            // May be null, for example when the column web has no added stiffening and no
            // horizontal stiffeners; in that case the layer is skipped.
            Image _columnWebImage = GetImageColumnWeb();
            if (_columnWebImage != null)
            {
                _graphics.DrawImage(_columnWebImage, new Point(0, 0));
            }

            // Skipped only when the bracket types fall outside the three handled values, because
            // every handled combination assigns an image.
            Image _weldsImage = GetImageThickWelds();
            if (_weldsImage != null)
            {
                _graphics.DrawImage(_weldsImage, new Point(0, 0));
            }

            // Uses the same condition as ShowStiffenerWelds, so the stiffener welds appear in the
            // picture exactly when the stiffener weld input is enabled.
            bool highlight = ThisData.Stiffeners.HorClmn.exist == true || ThisData.Stiffeners.AddClmnWeb.type == Data.StiffenersParams.AdditionalOnColumn.Type.diagonal;
            if (highlight)
            {
                _graphics.DrawImage(Resources.BMP_Welds_Stiff_web_view_up_low, 0, 0);
            }
            // The plate overlay comes in two variants. The plain one is for when horizontal column
            // stiffeners also exist, and the one ending in no_stiff is for when they do not.
            // Within each variant, bilateral selects the double plate and otherwise the single
            // plate.
            if (ThisData.Stiffeners.HorClmn.exist == true)
            {
                // Only the plate type of additional web stiffening adds an overlay here; none or
                // diagonal add nothing in this step.
                if (ThisData.Stiffeners.AddClmnWeb.type == Data.StiffenersParams.AdditionalOnColumn.Type.plate)
                    if (ThisData.Stiffeners.AddClmnWeb.Plate.bilateral)
                        _graphics.DrawImage(Resources.BMP_Welds_Double_Plate_web_view_up_low, 0, 0);
                    else
                        _graphics.DrawImage(Resources.BMP_Welds_One_Plate_web_view_up_low, 0, 0);
            }
            else
            {
                // Same choice as above, using the images meant for a column with no horizontal
                // stiffeners.
                if (ThisData.Stiffeners.AddClmnWeb.type == Data.StiffenersParams.AdditionalOnColumn.Type.plate)
                    if (ThisData.Stiffeners.AddClmnWeb.Plate.bilateral)
                        _graphics.DrawImage(Resources.BMP_Welds_Double_Plate_web_view_up_low_no_stiff, 0, 0);
                    else
                        _graphics.DrawImage(Resources.BMP_Welds_One_Plate_web_view_up_low_no_stiff, 0, 0);
            }

            // The composed bitmap replaces the previous image.
            pictureBox.Image = _backgroundPicture;
        }

        /// <summary>
        /// Picks the background for the plain beam-to-column case from the upper bracket type, then
        /// the lower bracket type, then the bolted flag, giving 3 × 3 × 2 = 18 images. For example,
        /// upper bracket, lower vstiff and not bolted trace to BMP_BC_welded_up_bracket_low_stiff.
        /// It returns null for any bracket type other than none, bracket or vstiff.
        /// </summary>
        private Image GetBackgroundBeamColumn()
        {
            Image _image = null;
            // The outer switch is on the upper bracket and each inner switch on the lower one;
            // resource names follow the same up_…_low_… order.
            Data.BracketParams.Type typeBracketUpper = ThisData.BracketUpper.type;
            switch (typeBracketUpper)
            {
                case Data.BracketParams.Type.none:
                    switch (ThisData.BracketLower.type)
                    {
                        case Data.BracketParams.Type.none:
                            // A bolted connection takes the plain image, and a non-bolted one
                            // takes the image with welded in its name.
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_BC_up_none_low_none;
                            else
                                _image = Resources.BMP_BC_welded_up_none_low_none;
                            break;
                        case Data.BracketParams.Type.bracket:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_BC_up_none_low_bracket;
                            else
                                _image = Resources.BMP_BC_welded_up_none_low_bracket;
                            break;
                        case Data.BracketParams.Type.vstiff:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_BC_up_none_low_stiff;
                            else
                                _image = Resources.BMP_BC_welded_up_none_low_stiff;
                            break;
                        default:
                            break;
                    }
                    break;
                case Data.BracketParams.Type.bracket:
                    switch (ThisData.BracketLower.type)
                    {
                        case Data.BracketParams.Type.none:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_BC_up_bracket_low_none;
                            else
                                _image = Resources.BMP_BC_welded_up_bracket_low_none;
                            break;
                        case Data.BracketParams.Type.bracket:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_BC_up_bracket_low_bracket;
                            else
                                _image = Resources.BMP_BC_welded_up_bracket_low_bracket;
                            break;
                        case Data.BracketParams.Type.vstiff:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_BC_up_bracket_low_stiff;
                            else
                                _image = Resources.BMP_BC_welded_up_bracket_low_stiff;
                            break;
                        default:
                            break;
                    }
                    break;
                case Data.BracketParams.Type.vstiff:
                    switch (ThisData.BracketLower.type)
                    {
                        case Data.BracketParams.Type.none:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_BC_up_stiff_low_none;
                            else
                                _image = Resources.BMP_BC_welded_up_stiff_low_none;
                            break;
                        case Data.BracketParams.Type.bracket:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_BC_up_stiff_low_bracket;
                            else
                                _image = Resources.BMP_BC_welded_up_stiff_low_bracket;
                            break;
                        case Data.BracketParams.Type.vstiff:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_BC_up_stiff_low_stiff;
                            else
                                _image = Resources.BMP_BC_welded_up_stiff_low_stiff;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            return _image;
        }

        /// <summary>
        /// Mirrors GetBackgroundBeamColumn for the continuing connection type. It uses the Stiff
        /// image family and the same three-level choice of upper type, lower type and bolted flag.
        /// It returns null for any bracket type outside the three handled values.
        /// </summary>
        private Image GetBackgroundBeamColumnContinue()
        {
            Image _image = null;
            // For example, upper none, lower bracket and bolted trace to
            // BMP_Stiff_up_none_low_bracket.
            Data.BracketParams.Type typeBracketUpper = ThisData.BracketUpper.type;
            switch (typeBracketUpper)
            {
                case Data.BracketParams.Type.none:
                    switch (ThisData.BracketLower.type)
                    {
                        case Data.BracketParams.Type.none:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_Stiff_up_none_low_none;
                            else
                                _image = Resources.BMP_welded_Stiff_up_none_low_none;
                            break;
                        case Data.BracketParams.Type.bracket:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_Stiff_up_none_low_bracket;
                            else
                                _image = Resources.BMP_welded_Stiff_up_none_low_bracket;
                            break;
                        case Data.BracketParams.Type.vstiff:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_Stiff_up_none_low_stiff;
                            else
                                _image = Resources.BMP_welded_Stiff_up_none_low_stiff;
                            break;
                        default:
                            break;
                    }
                    break;
                case Data.BracketParams.Type.bracket:
                    switch (ThisData.BracketLower.type)
                    {
                        case Data.BracketParams.Type.none:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_Stiff_up_bracket_low_none;
                            else
                                _image = Resources.BMP_welded_Stiff_up_bracket_low_none;
                            break;
                        case Data.BracketParams.Type.bracket:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_Stiff_up_bracket_low_bracket;
                            else
                                _image = Resources.BMP_welded_Stiff_up_bracket_low_bracket;
                            break;
                        case Data.BracketParams.Type.vstiff:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_Stiff_up_bracket_low_stiff;
                            else
                                _image = Resources.BMP_welded_Stiff_up_bracket_low_stiff;
                            break;
                        default:
                            break;
                    }
                    break;
                case Data.BracketParams.Type.vstiff:
                    switch (ThisData.BracketLower.type)
                    {
                        case Data.BracketParams.Type.none:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_Stiff_up_stiff_low_none;
                            else
                                _image = Resources.BMP_welded_Stiff_up_stiff_low_none;
                            break;
                        case Data.BracketParams.Type.bracket:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_Stiff_up_stiff_low_bracket;
                            else
                                _image = Resources.BMP_welded_Stiff_up_stiff_low_bracket;
                            break;
                        case Data.BracketParams.Type.vstiff:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_Stiff_up_stiff_low_stiff;
                            else
                                _image = Resources.BMP_welded_Stiff_up_stiff_low_stiff;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            return _image;
        }

        /// <summary>
        /// Chooses the weld-thickness overlay with the same upper, lower and bolted nesting as the
        /// background methods. It does not look at the connection type, so both connection types
        /// share these overlays.
        /// </summary>
        private Image GetImageThickWelds()
        {
            Image _image = null;
            Data.BracketParams.Type typeBracketUpper = ThisData.BracketUpper.type;
            switch (typeBracketUpper)
            {
                // With no upper bracket, only the lower bracket type decides which image is used.
                case Data.BracketParams.Type.none:
                    switch (ThisData.BracketLower.type)
                    {
                        case Data.BracketParams.Type.none:
                            // This one combination uses a single image whether or not the
                            // connection is bolted, so only seventeen distinct overlays are
                            // reachable here.
                            _image = Resources.BMP_welds_th_up_none_low_none;
                            break;
                        case Data.BracketParams.Type.bracket:
                            // As elsewhere, bolted picks the plain name and non-bolted picks the
                            // name containing welded.
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_welds_th_up_none_low_bracket;
                            else
                                _image = Resources.BMP_welds_welded_th_up_none_low_bracket;
                            break;
                        case Data.BracketParams.Type.vstiff:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_welds_th_up_none_low_stiff;
                            else
                                _image = Resources.BMP_welds_welded_th_up_none_low_stiff;
                            break;
                        default:
                            break;
                    }
                    break;
                case Data.BracketParams.Type.bracket:
                    switch (ThisData.BracketLower.type)
                    {
                        case Data.BracketParams.Type.none:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_welds_th_up_bracket_low_none;
                            else
                                _image = Resources.BMP_welds_welded_th_up_bracket_low_none;
                            break;
                        case Data.BracketParams.Type.bracket:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_welds_th_up_bracket_low_bracket;
                            else
                                _image = Resources.BMP_welds_welded_th_up_bracket_low_bracket;
                            break;
                        case Data.BracketParams.Type.vstiff:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_welds_th_up_bracket_low_stiff;
                            else
                                _image = Resources.BMP_welds_welded_th_up_bracket_low_stiff;
                            break;
                        default:
                            break;
                    }
                    break;
                case Data.BracketParams.Type.vstiff:
                    switch (ThisData.BracketLower.type)
                    {
                        case Data.BracketParams.Type.none:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_welds_th_up_stiff_low_none;
                            else
                                _image = Resources.BMP_welds_welded_th_up_stiff_low_none;
                            break;
                        case Data.BracketParams.Type.bracket:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_welds_th_up_stiff_low_bracket;
                            else
                                _image = Resources.BMP_welds_welded_th_up_stiff_low_bracket;
                            break;
                        case Data.BracketParams.Type.vstiff:
                            if (ThisData.Global.isBolted)
                                _image = Resources.BMP_welds_th_up_stiff_low_stiff;
                            else
                                _image = Resources.BMP_welds_welded_th_up_stiff_low_stiff;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            return _image;
        }

        /// <summary>
        /// Returns the column web stiffening overlay for connections with no brackets. It is also
        /// reused by every combination in which neither end has a bracket, because a vstiff end is
        /// mapped to none here. The result depends on the additional web stiffening type, the
        /// diagonal direction and whether horizontal column stiffeners exist.
        /// </summary>
        private Image GetImgUpNoneDownNone()
        {
            Image image = null;
            // Each branch pairs a variant without horizontal stiffeners with one whose name adds
            // hor.
            switch (ThisData.Stiffeners.AddClmnWeb.type)
            {
                // With no added web stiffening, an image exists only when horizontal stiffeners
                // exist; otherwise the result stays null and the caller skips the layer.
                case Data.StiffenersParams.AdditionalOnColumn.Type.none:
                    if (ThisData.Stiffeners.HorClmn.exist == true)
                        image = Resources.BMP_Welds_up_none_low_none_web_hor;
                    break;
                // A plate gives web_plate alone, or web_hor_plate when horizontal stiffeners exist
                // too.
                case Data.StiffenersParams.AdditionalOnColumn.Type.plate:
                    if (ThisData.Stiffeners.HorClmn.exist == false)
                        image = Resources.BMP_Welds_up_none_low_none_web_plate;
                    else
                        image = Resources.BMP_Welds_up_none_low_none_web_hor_plate;
                    break;
                // A diagonal stiffener also switches on its direction: left, right or dbl, each
                // with and without hor. A diagonal type outside these three leaves the result
                // null.
                case Data.StiffenersParams.AdditionalOnColumn.Type.diagonal:
                    switch (ThisData.Stiffeners.AddClmnWeb.Diagonal.type)
                    {
                        case Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.left:
                            if (ThisData.Stiffeners.HorClmn.exist == false)
                                image = Resources.BMP_Welds_up_none_low_none_web_left;
                            else
                                image = Resources.BMP_Welds_up_none_low_none_web_hor_left;
                            break;
                        case Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.right:
                            if (ThisData.Stiffeners.HorClmn.exist == false)
                                image = Resources.BMP_Welds_up_none_low_none_web_right;
                            else
                                image = Resources.BMP_Welds_up_none_low_none_web_hor_right;
                            break;
                        case Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.dbl:
                            if (ThisData.Stiffeners.HorClmn.exist == false)
                                image = Resources.BMP_Welds_up_none_low_none_web_double;
                            else
                                image = Resources.BMP_Welds_up_none_low_none_web_hor_double;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            return image;
        }

        /// <summary>
        /// A vertical stiffener at the lower end does not change the web overlay, so this reuses
        /// the image set for no brackets.
        /// </summary>
        private Image GetImgUpNoneDownStiff()
        {
            return GetImgUpNoneDownNone();
        }

        /// <summary>
        /// Same decision tree as GetImgUpNoneDownNone, but it draws from the up_none_low_bracket
        /// image family. It is also reached for an upper vstiff with a lower bracket.
        /// </summary>
        private Image GetImgUpNoneDownBracket()
        {
            Image image = null;
            switch (ThisData.Stiffeners.AddClmnWeb.type)
            {
                case Data.StiffenersParams.AdditionalOnColumn.Type.none:
                    if (ThisData.Stiffeners.HorClmn.exist == true)
                        image = Resources.BMP_Welds_up_none_low_bracket_web_hor;
                    break;
                case Data.StiffenersParams.AdditionalOnColumn.Type.plate:
                    if (ThisData.Stiffeners.HorClmn.exist == false)
                        image = Resources.BMP_Welds_up_none_low_bracket_web_plate;
                    else
                        image = Resources.BMP_Welds_up_none_low_bracket_web_hor_plate;
                    break;
                case Data.StiffenersParams.AdditionalOnColumn.Type.diagonal:
                    switch (ThisData.Stiffeners.AddClmnWeb.Diagonal.type)
                    {
                        case Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.left:
                            if (ThisData.Stiffeners.HorClmn.exist == false)
                                image = Resources.BMP_Welds_up_none_low_bracket_web_left;
                            else
                                image = Resources.BMP_Welds_up_none_low_bracket_web_hor_left;
                            break;
                        case Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.right:
                            if (ThisData.Stiffeners.HorClmn.exist == false)
                                image = Resources.BMP_Welds_up_none_low_bracket_web_right;
                            else
                                image = Resources.BMP_Welds_up_none_low_bracket_web_hor_right;
                            break;
                        case Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.dbl:
                            if (ThisData.Stiffeners.HorClmn.exist == false)
                                image = Resources.BMP_Welds_up_none_low_bracket_web_double;
                            else
                                image = Resources.BMP_Welds_up_none_low_bracket_web_hor_double;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            return image;
        }

        /// <summary>
        /// An upper vertical stiffener is treated like no upper bracket for the web overlay.
        /// </summary>
        private Image GetImgUpStiffDownNone()
        {
            return GetImgUpNoneDownNone();
        }

        /// <summary>
        /// Both ends stiffened map to the image set for no brackets, so the overlay is the same as
        /// with no brackets at all.
        /// </summary>
        private Image GetImgUpStiffDownStiff()
        {
            return GetImgUpNoneDownNone();
        }

        /// <summary>
        /// For example, upper vstiff and lower bracket land on the image family with no upper
        /// bracket and a lower bracket.
        /// </summary>
        private Image GetImgUpStiffDownBracket()
        {
            return GetImgUpNoneDownBracket();
        }

        /// <summary>
        /// Same decision tree over the up_bracket_low_none images. It is also used when the lower
        /// end is a vstiff.
        /// </summary>
        private Image GetImgUpBracketDownNone()
        {
            Image image = null;
            switch (ThisData.Stiffeners.AddClmnWeb.type)
            {
                case Data.StiffenersParams.AdditionalOnColumn.Type.none:
                    if (ThisData.Stiffeners.HorClmn.exist == true)
                        image = Resources.BMP_Welds_up_bracket_low_none_web_hor;
                    break;
                case Data.StiffenersParams.AdditionalOnColumn.Type.plate:
                    if (ThisData.Stiffeners.HorClmn.exist == false)
                        image = Resources.BMP_Welds_up_bracket_low_none_web_plate;
                    else
                        image = Resources.BMP_Welds_up_bracket_low_none_web_hor_plate;
                    break;
                case Data.StiffenersParams.AdditionalOnColumn.Type.diagonal:
                    switch (ThisData.Stiffeners.AddClmnWeb.Diagonal.type)
                    {
                        case Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.left:
                            if (ThisData.Stiffeners.HorClmn.exist == false)
                                image = Resources.BMP_Welds_up_bracket_low_none_web_left;
                            else
                                image = Resources.BMP_Welds_up_bracket_low_none_web_hor_left;
                            break;
                        case Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.right:
                            if (ThisData.Stiffeners.HorClmn.exist == false)
                                image = Resources.BMP_Welds_up_bracket_low_none_web_right;
                            else
                                image = Resources.BMP_Welds_up_bracket_low_none_web_hor_right;
                            break;
                        case Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.dbl:
                            if (ThisData.Stiffeners.HorClmn.exist == false)
                                image = Resources.BMP_Welds_up_bracket_low_none_web_double;
                            else
                                image = Resources.BMP_Welds_up_bracket_low_none_web_hor_double;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            return image;
        }

        /// <summary>
        /// The lower vertical stiffener is ignored, so this falls back to the upper bracket, lower
        /// none set.
        /// </summary>
        private Image GetImgUpBracketDownStiff()
        {
            return GetImgUpBracketDownNone();
        }

        /// <summary>
        /// Same decision tree over the image family with brackets at both ends. This is the only
        /// combination that uses it.
        /// </summary>
        private Image GetImgUpBracketDownBracket()
        {
            Image image = null;
            switch (ThisData.Stiffeners.AddClmnWeb.type)
            {
                case Data.StiffenersParams.AdditionalOnColumn.Type.none:
                    if (ThisData.Stiffeners.HorClmn.exist == true)
                        image = Resources.BMP_Welds_up_bracket_low_bracket_web_hor;
                    break;
                case Data.StiffenersParams.AdditionalOnColumn.Type.plate:
                    if (ThisData.Stiffeners.HorClmn.exist == false)
                        image = Resources.BMP_Welds_up_bracket_low_bracket_web_plate;
                    else
                        image = Resources.BMP_Welds_up_bracket_low_bracket_web_hor_plate;
                    break;
                case Data.StiffenersParams.AdditionalOnColumn.Type.diagonal:
                    switch (ThisData.Stiffeners.AddClmnWeb.Diagonal.type)
                    {
                        case Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.left:
                            if (ThisData.Stiffeners.HorClmn.exist == false)
                                image = Resources.BMP_Welds_up_bracket_low_bracket_web_left;
                            else
                                image = Resources.BMP_Welds_up_bracket_low_bracket_web_hor_left;
                            break;
                        case Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.right:
                            if (ThisData.Stiffeners.HorClmn.exist == false)
                                image = Resources.BMP_Welds_up_bracket_low_bracket_web_right;
                            else
                                image = Resources.BMP_Welds_up_bracket_low_bracket_web_hor_right;
                            break;
                        case Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.dbl:
                            if (ThisData.Stiffeners.HorClmn.exist == false)
                                image = Resources.BMP_Welds_up_bracket_low_bracket_web_double;
                            else
                                image = Resources.BMP_Welds_up_bracket_low_bracket_web_hor_double;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            return image;
        }

        /// <summary>
        /// Sends the nine upper and lower bracket combinations to the four distinct web-overlay
        /// builders. Any vstiff end is treated as none, so for example upper vstiff with lower
        /// vstiff ends in GetImgUpNoneDownNone. Because the inner switches have no default, an
        /// unhandled lower type leaves the result null.
        /// </summary>
        private Image GetImageColumnWeb()
        {
            Image _image = null;

            Data.BracketParams.Type typeBracketUpper = ThisData.BracketUpper.type;
            // The order of the inner cases differs between branches, but each one covers none,
            // bracket and vstiff.
            switch (typeBracketUpper)
            {
                case Data.BracketParams.Type.none:
                    switch (ThisData.BracketLower.type)
                    {
                        case Data.BracketParams.Type.none:
                            _image = GetImgUpNoneDownNone();
                            break;
                        case Data.BracketParams.Type.vstiff:
                            _image = GetImgUpNoneDownStiff();
                            break;
                        case Data.BracketParams.Type.bracket:
                            _image = GetImgUpNoneDownBracket();
                            break;
                    }
                    break;
                case Data.BracketParams.Type.bracket:
                    switch (ThisData.BracketLower.type)
                    {
                        case Data.BracketParams.Type.none:
                            _image = GetImgUpBracketDownNone();
                            break;
                        case Data.BracketParams.Type.bracket:
                            _image = GetImgUpBracketDownBracket();
                            break;
                        case Data.BracketParams.Type.vstiff:
                            _image = GetImgUpBracketDownStiff();
                            break;
                    }
                    break;
                case Data.BracketParams.Type.vstiff:
                    switch (ThisData.BracketLower.type)
                    {
                        case Data.BracketParams.Type.none:
                            _image = GetImgUpStiffDownNone();
                            break;
                        case Data.BracketParams.Type.bracket:
                            _image = GetImgUpStiffDownBracket();
                            break;
                        case Data.BracketParams.Type.vstiff:
                            _image = GetImgUpStiffDownStiff();
                            break;
                    }
                    break;
                default:
                    break;
            }
            return _image;
        }

        /// <summary>
        /// Enables the web-plate weld inputs only when the additional column web stiffening is a
        /// plate, since only then are those welds part of the connection. The edit values
        /// themselves are kept either way.
        /// </summary>
        public void ShowPlateStiffeners()
        {
            bool isPlateAdditional = ThisData.Stiffeners.AddClmnWeb.type == Data.StiffenersParams.AdditionalOnColumn.Type.plate;
            // Disabling the group box also disables its child controls in Windows Forms, so the
            // enable flags set on individual controls below only take effect while the group is
            // enabled.
            WeldsPlateWebGroupBox.Enabled = isPlateAdditional;
            ap1IndexLabel.Enabled = isPlateAdditional;
            ap2IndexLabel.Enabled = isPlateAdditional;
            horPlateEdit.Enabled = isPlateAdditional;
            verPlateLabel.Enabled = isPlateAdditional;
            verPlateEdit.Enabled = isPlateAdditional;
            verPlateEdit.Enabled = isPlateAdditional;

            // A disabled edit switches to the ShowMark display and goes back to ShowNone once it
            // is enabled again.
            horPlateEdit.OnDisableAction = isPlateAdditional ? EOnDisable.ShowNone : EOnDisable.ShowMark;
            verPlateEdit.OnDisableAction = isPlateAdditional ? EOnDisable.ShowNone : EOnDisable.ShowMark;
        }

        /// <summary>
        /// Enables the stiffener weld input when horizontal column stiffeners exist or the web
        /// stiffening is diagonal. This is the same test SetProperPicture uses to draw the
        /// stiffener welds.
        /// </summary>
        public void ShowStiffenerWelds()
        {
            bool isStiffener = ThisData.Stiffeners.HorClmn.exist == true || ThisData.Stiffeners.AddClmnWeb.type == Data.StiffenersParams.AdditionalOnColumn.Type.diagonal;
            stiffEdit.Enabled = isStiffener;
            stiffLabel.Enabled = isStiffener;
            asIndexLabel.Enabled = isStiffener;

            // As with the plate edits, the disabled state uses ShowMark and the enabled state uses
            // ShowNone.
            stiffEdit.OnDisableAction = isStiffener ? EOnDisable.ShowNone : EOnDisable.ShowMark;
        }

        /// <summary>
        /// Enables the bracket weld inputs per end. Only the bracket type counts as a bracket; a
        /// vstiff end leaves that end's flange weld input disabled.
        /// </summary>
        public void ShowBracketWelds()
        {
            bool isUp = ThisData.BracketUpper.type == Data.BracketParams.Type.bracket;
            bool isLow = ThisData.BracketLower.type == Data.BracketParams.Type.bracket;

            // The group is enabled if either end has a bracket. For example, an upper bracket with
            // lower none enables the group and the upper flange edit while the lower flange edit
            // stays disabled.
            WeldsBracketsGroupBox.Enabled = isUp || isLow;

            // Only the flange weld controls are toggled per end. The web weld edits awuTextBox and
            // awlTextBox follow the group box's state alone.
            BracketFlangeUpLabel.Enabled = isUp;
            afuIndexLabel.Enabled = isUp;
            afuTextBox.Enabled = isUp;

            afuTextBox.OnDisableAction = isUp ? EOnDisable.ShowNone : EOnDisable.ShowMark;

            // The same rule applied to the lower end.
            BracketFlangeLowLabel.Enabled = isLow;
            aflIndexLabel.Enabled = isLow;
            aflTextBox.Enabled = isLow;

            aflTextBox.OnDisableAction = isLow ? EOnDisable.ShowNone : EOnDisable.ShowMark;
        }

        /// <summary>
        /// Attached to VisibleChanged in InitializeComponent.
        /// </summary>
        private void UserControlWelds_VisibleChanged(object sender, EventArgs e)
        {
            // The enable rules run again only when the control is being shown, because bracket and
            // stiffener settings can change while it is hidden. The preview picture is not redrawn
            // here; SetDialog_Common does that.
            if (Visible)
            {
                ShowPlateStiffeners();
                ShowStiffenerWelds();
                ShowBracketWelds();
            }
        }
        #region UserControlBaseClass implementation

        /// <summary>
        /// Registers each of the nine weld edits with the DFM helper as a section dimension and
        /// sets a lower bound. Every edit read or written in SetData_Common and SetDialog_Common
        /// has to be registered here.
        /// </summary>
        protected override void InitializeControl_Common()
        {
            // All nine weld sizes share this one unit type, so a change of display unit affects
            // them together.
            EUnitType iUT_SectionDim = EUnitType.General_SectionDim;

            DFM.AddUnitObject(flangeEdit, iUT_SectionDim, 1);
            DFM.AddUnitObject(webEdit, iUT_SectionDim, 1);
            DFM.AddUnitObject(stiffEdit, iUT_SectionDim, 1);
            DFM.AddUnitObject(verPlateEdit, iUT_SectionDim, 1);
            DFM.AddUnitObject(horPlateEdit, iUT_SectionDim, 1);
            DFM.AddUnitObject(afuTextBox, iUT_SectionDim, 1);
            DFM.AddUnitObject(awuTextBox, iUT_SectionDim, 1);
            DFM.AddUnitObject(aflTextBox, iUT_SectionDim, 1);
            DFM.AddUnitObject(awlTextBox, iUT_SectionDim, 1);
            // A base minimum of 1e-12 keeps each weld size just above zero, in base units.
            DFM.SetBaseMinValue(flangeEdit, true, 1e-12);
            DFM.SetBaseMinValue(webEdit, true, 1e-12);
            DFM.SetBaseMinValue(stiffEdit, true, 1e-12);
            DFM.SetBaseMinValue(verPlateEdit, true, 1e-12);
            DFM.SetBaseMinValue(horPlateEdit, true, 1e-12);
            DFM.SetBaseMinValue(afuTextBox, true, 1e-12);
            DFM.SetBaseMinValue(awuTextBox, true, 1e-12);
            DFM.SetBaseMinValue(aflTextBox, true, 1e-12);
            DFM.SetBaseMinValue(awlTextBox, true, 1e-12);


        }

        /// <summary>
        /// Copies the edited weld sizes back into ThisData.Welds in base units. This runs whatever
        /// the enabled state, so disabled inputs still write their current values.
        /// </summary>
        protected override void SetData_Common()
        {
            // The beam welds come first: flange, web and stiffener. The two web-plate welds
            // follow, with horizontal and vertical going to Plate.hor and Plate.ver.
            ThisData.Welds.flange = DFM.GetDataBase(flangeEdit);
            ThisData.Welds.web = DFM.GetDataBase(webEdit);
            ThisData.Welds.stiff = DFM.GetDataBase(stiffEdit);
            ThisData.Welds.Plate.hor = DFM.GetDataBase(horPlateEdit);
            ThisData.Welds.Plate.ver = DFM.GetDataBase(verPlateEdit);

            // The bracket welds map af and aw to flange and web, with the u suffix for BracketUp
            // and the l suffix for BracketLow.
            ThisData.Welds.BracketUp.flange = DFM.GetDataBase(afuTextBox);
            ThisData.Welds.BracketUp.web = DFM.GetDataBase(awuTextBox);
            ThisData.Welds.BracketLow.flange = DFM.GetDataBase(aflTextBox);
            ThisData.Welds.BracketLow.web = DFM.GetDataBase(awlTextBox);
        }

        /// <summary>
        /// Loads the stored weld sizes into the edits, then sets which inputs are enabled and
        /// redraws the preview. It uses the same field mapping as SetData_Common, in reverse.
        /// </summary>
        protected override void SetDialog_Common()
        {
            // The values are written before the enable rules run, so each edit holds its stored
            // value even when it then ends up disabled.
            DFM.SetDataBase(flangeEdit, ThisData.Welds.flange);
            DFM.SetDataBase(webEdit, ThisData.Welds.web);
            DFM.SetDataBase(stiffEdit, ThisData.Welds.stiff);
            DFM.SetDataBase(horPlateEdit, ThisData.Welds.Plate.hor);
            DFM.SetDataBase(verPlateEdit, ThisData.Welds.Plate.ver);
            DFM.SetDataBase(afuTextBox, ThisData.Welds.BracketUp.flange);
            DFM.SetDataBase(awuTextBox, ThisData.Welds.BracketUp.web);
            DFM.SetDataBase(aflTextBox, ThisData.Welds.BracketLow.flange);
            DFM.SetDataBase(awlTextBox, ThisData.Welds.BracketLow.web);

            // The enable rules and the picture are both derived from ThisData, so they stay in
            // step after every load.
            ShowPlateStiffeners();
            ShowStiffenerWelds();
            ShowBracketWelds();
            // Unlike the VisibleChanged handler, this path also rebuilds the preview bitmap.
            SetProperPicture();
        }

        /// <summary>
        /// Refreshes the unit names shown on this control, for example after the display units
        /// change.
        /// </summary>
        protected override void SetLayout_Common()
        {
            REXTools.UpdateUnitName(ThisExtension, this);
        }
        #endregion UserControlBaseClass implementation

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Receives the composed bitmap from SetProperPicture; its size at that moment sets the
        /// canvas size.
        /// </summary>
        private REXPictureBox pictureBox;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These edits map to weld fields as follows: flangeEdit, webEdit and stiffEdit go to
        /// Welds.flange, web and stiff; horPlateEdit and verPlateEdit go to Welds.Plate.hor and
        /// ver; afuTextBox and awuTextBox go to BracketUp.flange and web; aflTextBox and awlTextBox
        /// go to BracketLow.flange and web.
        /// </summary>
        private REXEditBox webEdit;
        private Label webLabel;
        private REXEditBox stiffEdit;
        private Label stiffLabel;
        private REXEditBox flangeEdit;
        private Label flangeLabel;
        private REXEditBox verPlateEdit;
        private Label verPlateLabel;
        private REXEditBox horPlateEdit;
        private Label horPlateLabel;
        /// <summary>
        /// The three group boxes hold the web-plate welds, the beam welds and the bracket welds.
        /// Disabling the plate and bracket groups disables everything they contain.
        /// </summary>
        private GroupBox WeldsPlateWebGroupBox;
        private GroupBox WeldsBeamGroupBox;
        private GroupBox WeldsBracketsGroupBox;
        /// <summary>
        /// The index labels sit next to the matching edits inside the same group boxes. The plate
        /// and bracket flange ones are toggled together with their edits.
        /// </summary>
        private REXIndexLabel afIndexLabel;
        private REXIndexLabel awIndexLabel;
        private REXIndexLabel asIndexLabel;
        private REXIndexLabel ap2IndexLabel;
        private REXIndexLabel ap1IndexLabel;
        private REXIndexLabel awuIndexLabel;
        private REXIndexLabel afuIndexLabel;
        /// <summary>
        /// The bracket edits have a rounding increment of 1E-08 and a point separator, while the
        /// beam and plate edits have 0.01 and a comma.
        /// </summary>
        private REXEditBox awuTextBox;
        private REXEditBox afuTextBox;
        private Label BracketWebUpLabel;
        private Label BracketFlangeUpLabel;
        private REXIndexLabel awlIndexLabel;
        private REXIndexLabel aflIndexLabel;
        private Label BracketWebLowLabel;
        private Label BracketFlangeLowLabel;
        private REXEditBox awlTextBox;
        private REXEditBox aflTextBox;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserControlWelds));
            pictureBox = new REXPictureBox();
            webEdit = new REXEditBox();
            webLabel = new Label();
            stiffEdit = new REXEditBox();
            stiffLabel = new Label();
            flangeEdit = new REXEditBox();
            flangeLabel = new Label();
            verPlateEdit = new REXEditBox();
            verPlateLabel = new Label();
            horPlateEdit = new REXEditBox();
            horPlateLabel = new Label();
            WeldsPlateWebGroupBox = new GroupBox();
            ap2IndexLabel = new REXIndexLabel();
            ap1IndexLabel = new REXIndexLabel();
            WeldsBeamGroupBox = new GroupBox();
            asIndexLabel = new REXIndexLabel();
            awIndexLabel = new REXIndexLabel();
            afIndexLabel = new REXIndexLabel();
            WeldsBracketsGroupBox = new GroupBox();
            awlIndexLabel = new REXIndexLabel();
            aflIndexLabel = new REXIndexLabel();
            BracketWebLowLabel = new Label();
            BracketFlangeLowLabel = new Label();
            awlTextBox = new REXEditBox();
            aflTextBox = new REXEditBox();
            awuIndexLabel = new REXIndexLabel();
            afuIndexLabel = new REXIndexLabel();
            awuTextBox = new REXEditBox();
            afuTextBox = new REXEditBox();
            BracketWebUpLabel = new Label();
            BracketFlangeUpLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            WeldsPlateWebGroupBox.SuspendLayout();
            WeldsBeamGroupBox.SuspendLayout();
            WeldsBracketsGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // pictureBox
            // 
            pictureBox.BackColor = Color.White;
            resources.ApplyResources(pictureBox, "pictureBox");
            pictureBox.BorderStyle = BorderStyle.FixedSingle;
            pictureBox.Name = "pictureBox";
            pictureBox.TabStop = false;
            // 
            // webEdit
            // 
            webEdit.BackColor = SystemColors.Window;
            webEdit.ColorBackgroundDisabled = SystemColors.Control;
            webEdit.ColorBackgroundNeutral = SystemColors.Window;
            webEdit.ColorBackgroundStandard = SystemColors.Window;
            webEdit.Complex = false;
            webEdit.ComplexSeparator = "\u00A0";
            webEdit.ComplexSpaceSeparator = false;
            webEdit.ComplexUnitOnEnd = false;
            webEdit.CorrectValue = "";
            webEdit.DataType = EControlType.DoubleNumber;
            webEdit.Epsilon = 0D;
            webEdit.InvalidCharacters = "";
            resources.ApplyResources(webEdit, "webEdit");
            webEdit.MaxTokens = 0;
            webEdit.MinTokens = 0;
            webEdit.Name = "webEdit";
            webEdit.OnDisableAction = EOnDisable.ShowNone;
            webEdit.OriginalTextOnEnter = true;
            webEdit.RangeMax = 0D;
            webEdit.RangeMin = 0D;
            webEdit.RememberCorrect = true;
            webEdit.RoundingFractional = EFractialRound.Accuracy;
            webEdit.RoundingIncrement = 0.01D;
            webEdit.Separator = ",";
            webEdit.Tag = "UC_SectionDim";
            // 
            // webLabel
            // 
            resources.ApplyResources(webLabel, "webLabel");
            webLabel.Name = "webLabel";
            // 
            // stiffEdit
            // 
            stiffEdit.BackColor = SystemColors.Window;
            stiffEdit.ColorBackgroundDisabled = SystemColors.Control;
            stiffEdit.ColorBackgroundNeutral = SystemColors.Window;
            stiffEdit.ColorBackgroundStandard = SystemColors.Window;
            stiffEdit.Complex = false;
            stiffEdit.ComplexSeparator = "\u00A0";
            stiffEdit.ComplexSpaceSeparator = false;
            stiffEdit.ComplexUnitOnEnd = false;
            stiffEdit.CorrectValue = "";
            stiffEdit.DataType = EControlType.DoubleNumber;
            stiffEdit.Epsilon = 0D;
            stiffEdit.InvalidCharacters = "";
            resources.ApplyResources(stiffEdit, "stiffEdit");
            stiffEdit.MaxTokens = 0;
            stiffEdit.MinTokens = 0;
            stiffEdit.Name = "stiffEdit";
            stiffEdit.OnDisableAction = EOnDisable.ShowNone;
            stiffEdit.OriginalTextOnEnter = true;
            stiffEdit.RangeMax = 0D;
            stiffEdit.RangeMin = 0D;
            stiffEdit.RememberCorrect = true;
            stiffEdit.RoundingFractional = EFractialRound.Accuracy;
            stiffEdit.RoundingIncrement = 0.01D;
            stiffEdit.Separator = ",";
            stiffEdit.Tag = "UC_SectionDim";
            // 
            // stiffLabel
            // 
            resources.ApplyResources(stiffLabel, "stiffLabel");
            stiffLabel.Name = "stiffLabel";
            // 
            // flangeEdit
            // 
            flangeEdit.BackColor = SystemColors.Window;
            flangeEdit.ColorBackgroundDisabled = SystemColors.Control;
            flangeEdit.ColorBackgroundNeutral = SystemColors.Window;
            flangeEdit.ColorBackgroundStandard = SystemColors.Window;
            flangeEdit.Complex = false;
            flangeEdit.ComplexSeparator = "\u00A0";
            flangeEdit.ComplexSpaceSeparator = false;
            flangeEdit.ComplexUnitOnEnd = false;
            flangeEdit.CorrectValue = "";
            flangeEdit.DataType = EControlType.DoubleNumber;
            flangeEdit.Epsilon = 0D;
            flangeEdit.InvalidCharacters = "";
            resources.ApplyResources(flangeEdit, "flangeEdit");
            flangeEdit.MaxTokens = 0;
            flangeEdit.MinTokens = 0;
            flangeEdit.Name = "flangeEdit";
            flangeEdit.OnDisableAction = EOnDisable.ShowNone;
            flangeEdit.OriginalTextOnEnter = true;
            flangeEdit.RangeMax = 0D;
            flangeEdit.RangeMin = 0D;
            flangeEdit.RememberCorrect = true;
            flangeEdit.RoundingFractional = EFractialRound.Accuracy;
            flangeEdit.RoundingIncrement = 0.01D;
            flangeEdit.Separator = ",";
            flangeEdit.Tag = "UC_SectionDim";
            // 
            // flangeLabel
            // 
            resources.ApplyResources(flangeLabel, "flangeLabel");
            flangeLabel.Name = "flangeLabel";
            // 
            // verPlateEdit
            // 
            verPlateEdit.BackColor = SystemColors.Window;
            verPlateEdit.ColorBackgroundDisabled = SystemColors.Control;
            verPlateEdit.ColorBackgroundNeutral = SystemColors.Window;
            verPlateEdit.ColorBackgroundStandard = SystemColors.Window;
            verPlateEdit.Complex = false;
            verPlateEdit.ComplexSeparator = "\u00A0";
            verPlateEdit.ComplexSpaceSeparator = false;
            verPlateEdit.ComplexUnitOnEnd = false;
            verPlateEdit.CorrectValue = "";
            verPlateEdit.DataType = EControlType.DoubleNumber;
            verPlateEdit.Epsilon = 0D;
            verPlateEdit.InvalidCharacters = "";
            resources.ApplyResources(verPlateEdit, "verPlateEdit");
            verPlateEdit.MaxTokens = 0;
            verPlateEdit.MinTokens = 0;
            verPlateEdit.Name = "verPlateEdit";
            verPlateEdit.OnDisableAction = EOnDisable.ShowNone;
            verPlateEdit.OriginalTextOnEnter = true;
            verPlateEdit.RangeMax = 0D;
            verPlateEdit.RangeMin = 0D;
            verPlateEdit.RememberCorrect = true;
            verPlateEdit.RoundingFractional = EFractialRound.Accuracy;
            verPlateEdit.RoundingIncrement = 0.01D;
            verPlateEdit.Separator = ",";
            verPlateEdit.Tag = "UC_SectionDim";
            // 
            // verPlateLabel
            // 
            resources.ApplyResources(verPlateLabel, "verPlateLabel");
            verPlateLabel.Name = "verPlateLabel";
            // 
            // horPlateEdit
            // 
            horPlateEdit.BackColor = SystemColors.Window;
            horPlateEdit.ColorBackgroundDisabled = SystemColors.Control;
            horPlateEdit.ColorBackgroundNeutral = SystemColors.Window;
            horPlateEdit.ColorBackgroundStandard = SystemColors.Window;
            horPlateEdit.Complex = false;
            horPlateEdit.ComplexSeparator = "\u00A0";
            horPlateEdit.ComplexSpaceSeparator = false;
            horPlateEdit.ComplexUnitOnEnd = false;
            horPlateEdit.CorrectValue = "";
            horPlateEdit.DataType = EControlType.DoubleNumber;
            horPlateEdit.Epsilon = 0D;
            horPlateEdit.InvalidCharacters = "";
            resources.ApplyResources(horPlateEdit, "horPlateEdit");
            horPlateEdit.MaxTokens = 0;
            horPlateEdit.MinTokens = 0;
            horPlateEdit.Name = "horPlateEdit";
            horPlateEdit.OnDisableAction = EOnDisable.ShowNone;
            horPlateEdit.OriginalTextOnEnter = true;
            horPlateEdit.RangeMax = 0D;
            horPlateEdit.RangeMin = 0D;
            horPlateEdit.RememberCorrect = true;
            horPlateEdit.RoundingFractional = EFractialRound.Accuracy;
            horPlateEdit.RoundingIncrement = 0.01D;
            horPlateEdit.Separator = ",";
            horPlateEdit.Tag = "UC_SectionDim";
            // 
            // horPlateLabel
            // 
            resources.ApplyResources(horPlateLabel, "horPlateLabel");
            horPlateLabel.Name = "horPlateLabel";
            // 
            // WeldsPlateWebGroupBox
            // 
            WeldsPlateWebGroupBox.Controls.Add(ap2IndexLabel);
            WeldsPlateWebGroupBox.Controls.Add(ap1IndexLabel);
            WeldsPlateWebGroupBox.Controls.Add(horPlateEdit);
            WeldsPlateWebGroupBox.Controls.Add(verPlateEdit);
            WeldsPlateWebGroupBox.Controls.Add(horPlateLabel);
            WeldsPlateWebGroupBox.Controls.Add(verPlateLabel);
            WeldsPlateWebGroupBox.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(WeldsPlateWebGroupBox, "WeldsPlateWebGroupBox");
            WeldsPlateWebGroupBox.Name = "WeldsPlateWebGroupBox";
            WeldsPlateWebGroupBox.TabStop = false;
            // 
            // ap2IndexLabel
            // 
            ap2IndexLabel.IndexCoeff = 0.9D;
            ap2IndexLabel.LeftAlign = false;
            resources.ApplyResources(ap2IndexLabel, "ap2IndexLabel");
            ap2IndexLabel.Name = "ap2IndexLabel";
            // 
            // ap1IndexLabel
            // 
            ap1IndexLabel.IndexCoeff = 0.9D;
            ap1IndexLabel.LeftAlign = false;
            resources.ApplyResources(ap1IndexLabel, "ap1IndexLabel");
            ap1IndexLabel.Name = "ap1IndexLabel";
            // 
            // WeldsBeamGroupBox
            // 
            WeldsBeamGroupBox.Controls.Add(asIndexLabel);
            WeldsBeamGroupBox.Controls.Add(awIndexLabel);
            WeldsBeamGroupBox.Controls.Add(afIndexLabel);
            WeldsBeamGroupBox.Controls.Add(flangeLabel);
            WeldsBeamGroupBox.Controls.Add(webLabel);
            WeldsBeamGroupBox.Controls.Add(webEdit);
            WeldsBeamGroupBox.Controls.Add(flangeEdit);
            WeldsBeamGroupBox.Controls.Add(stiffLabel);
            WeldsBeamGroupBox.Controls.Add(stiffEdit);
            WeldsBeamGroupBox.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(WeldsBeamGroupBox, "WeldsBeamGroupBox");
            WeldsBeamGroupBox.Name = "WeldsBeamGroupBox";
            WeldsBeamGroupBox.TabStop = false;
            // 
            // asIndexLabel
            // 
            asIndexLabel.IndexCoeff = 0.9D;
            asIndexLabel.LeftAlign = false;
            resources.ApplyResources(asIndexLabel, "asIndexLabel");
            asIndexLabel.Name = "asIndexLabel";
            // 
            // awIndexLabel
            // 
            awIndexLabel.IndexCoeff = 0.9D;
            awIndexLabel.LeftAlign = false;
            resources.ApplyResources(awIndexLabel, "awIndexLabel");
            awIndexLabel.Name = "awIndexLabel";
            // 
            // afIndexLabel
            // 
            afIndexLabel.IndexCoeff = 0.9D;
            afIndexLabel.LeftAlign = false;
            resources.ApplyResources(afIndexLabel, "afIndexLabel");
            afIndexLabel.Name = "afIndexLabel";
            // 
            // WeldsBracketsGroupBox
            // 
            WeldsBracketsGroupBox.Controls.Add(awlIndexLabel);
            WeldsBracketsGroupBox.Controls.Add(aflIndexLabel);
            WeldsBracketsGroupBox.Controls.Add(BracketWebLowLabel);
            WeldsBracketsGroupBox.Controls.Add(BracketFlangeLowLabel);
            WeldsBracketsGroupBox.Controls.Add(awlTextBox);
            WeldsBracketsGroupBox.Controls.Add(aflTextBox);
            WeldsBracketsGroupBox.Controls.Add(awuIndexLabel);
            WeldsBracketsGroupBox.Controls.Add(afuIndexLabel);
            WeldsBracketsGroupBox.Controls.Add(awuTextBox);
            WeldsBracketsGroupBox.Controls.Add(afuTextBox);
            WeldsBracketsGroupBox.Controls.Add(BracketWebUpLabel);
            WeldsBracketsGroupBox.Controls.Add(BracketFlangeUpLabel);
            WeldsBracketsGroupBox.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(WeldsBracketsGroupBox, "WeldsBracketsGroupBox");
            WeldsBracketsGroupBox.Name = "WeldsBracketsGroupBox";
            WeldsBracketsGroupBox.TabStop = false;
            // 
            // awlIndexLabel
            // 
            awlIndexLabel.IndexCoeff = 0.9D;
            awlIndexLabel.LeftAlign = false;
            resources.ApplyResources(awlIndexLabel, "awlIndexLabel");
            awlIndexLabel.Name = "awlIndexLabel";
            // 
            // aflIndexLabel
            // 
            aflIndexLabel.IndexCoeff = 0.9D;
            aflIndexLabel.LeftAlign = false;
            resources.ApplyResources(aflIndexLabel, "aflIndexLabel");
            aflIndexLabel.Name = "aflIndexLabel";
            // 
            // BracketWebLowLabel
            // 
            resources.ApplyResources(BracketWebLowLabel, "BracketWebLowLabel");
            BracketWebLowLabel.Name = "BracketWebLowLabel";
            // 
            // BracketFlangeLowLabel
            // 
            resources.ApplyResources(BracketFlangeLowLabel, "BracketFlangeLowLabel");
            BracketFlangeLowLabel.Name = "BracketFlangeLowLabel";
            // 
            // awlTextBox
            // 
            awlTextBox.BackColor = SystemColors.Window;
            awlTextBox.ColorBackgroundDisabled = SystemColors.Control;
            awlTextBox.ColorBackgroundNeutral = SystemColors.Window;
            awlTextBox.ColorBackgroundStandard = SystemColors.Window;
            awlTextBox.Complex = false;
            awlTextBox.ComplexSeparator = "\u00A0";
            awlTextBox.ComplexSpaceSeparator = false;
            awlTextBox.ComplexUnitOnEnd = false;
            awlTextBox.CorrectValue = "";
            awlTextBox.DataType = EControlType.DoubleNumber;
            awlTextBox.Epsilon = 0D;
            awlTextBox.InvalidCharacters = "";
            resources.ApplyResources(awlTextBox, "awlTextBox");
            awlTextBox.MaxTokens = 0;
            awlTextBox.MinTokens = 0;
            awlTextBox.Name = "awlTextBox";
            awlTextBox.OnDisableAction = EOnDisable.ShowNone;
            awlTextBox.OriginalTextOnEnter = true;
            awlTextBox.RangeMax = 0D;
            awlTextBox.RangeMin = 0D;
            awlTextBox.RememberCorrect = true;
            awlTextBox.RoundingFractional = EFractialRound.Accuracy;
            awlTextBox.RoundingIncrement = 1E-08D;
            awlTextBox.Separator = ".";
            // 
            // aflTextBox
            // 
            aflTextBox.BackColor = SystemColors.Window;
            aflTextBox.ColorBackgroundDisabled = SystemColors.Control;
            aflTextBox.ColorBackgroundNeutral = SystemColors.Window;
            aflTextBox.ColorBackgroundStandard = SystemColors.Window;
            aflTextBox.Complex = false;
            aflTextBox.ComplexSeparator = "\u00A0";
            aflTextBox.ComplexSpaceSeparator = false;
            aflTextBox.ComplexUnitOnEnd = false;
            aflTextBox.CorrectValue = "";
            aflTextBox.DataType = EControlType.DoubleNumber;
            aflTextBox.Epsilon = 0D;
            aflTextBox.InvalidCharacters = "";
            resources.ApplyResources(aflTextBox, "aflTextBox");
            aflTextBox.MaxTokens = 0;
            aflTextBox.MinTokens = 0;
            aflTextBox.Name = "aflTextBox";
            aflTextBox.OnDisableAction = EOnDisable.ShowNone;
            aflTextBox.OriginalTextOnEnter = true;
            aflTextBox.RangeMax = 0D;
            aflTextBox.RangeMin = 0D;
            aflTextBox.RememberCorrect = true;
            aflTextBox.RoundingFractional = EFractialRound.Accuracy;
            aflTextBox.RoundingIncrement = 1E-08D;
            aflTextBox.Separator = ".";
            // 
            // awuIndexLabel
            // 
            awuIndexLabel.IndexCoeff = 0.9D;
            awuIndexLabel.LeftAlign = false;
            resources.ApplyResources(awuIndexLabel, "awuIndexLabel");
            awuIndexLabel.Name = "awuIndexLabel";
            // 
            // afuIndexLabel
            // 
            afuIndexLabel.IndexCoeff = 0.9D;
            afuIndexLabel.LeftAlign = false;
            resources.ApplyResources(afuIndexLabel, "afuIndexLabel");
            afuIndexLabel.Name = "afuIndexLabel";
            // 
            // awuTextBox
            // 
            awuTextBox.BackColor = SystemColors.Window;
            awuTextBox.ColorBackgroundDisabled = SystemColors.Control;
            awuTextBox.ColorBackgroundNeutral = SystemColors.Window;
            awuTextBox.ColorBackgroundStandard = SystemColors.Window;
            awuTextBox.Complex = false;
            awuTextBox.ComplexSeparator = "\u00A0";
            awuTextBox.ComplexSpaceSeparator = false;
            awuTextBox.ComplexUnitOnEnd = false;
            awuTextBox.CorrectValue = "";
            awuTextBox.DataType = EControlType.DoubleNumber;
            awuTextBox.Epsilon = 0D;
            awuTextBox.InvalidCharacters = "";
            resources.ApplyResources(awuTextBox, "awuTextBox");
            awuTextBox.MaxTokens = 0;
            awuTextBox.MinTokens = 0;
            awuTextBox.Name = "awuTextBox";
            awuTextBox.OnDisableAction = EOnDisable.ShowNone;
            awuTextBox.OriginalTextOnEnter = true;
            awuTextBox.RangeMax = 0D;
            awuTextBox.RangeMin = 0D;
            awuTextBox.RememberCorrect = true;
            awuTextBox.RoundingFractional = EFractialRound.Accuracy;
            awuTextBox.RoundingIncrement = 1E-08D;
            awuTextBox.Separator = ".";
            // 
            // afuTextBox
            // 
            afuTextBox.BackColor = SystemColors.Window;
            afuTextBox.ColorBackgroundDisabled = SystemColors.Control;
            afuTextBox.ColorBackgroundNeutral = SystemColors.Window;
            afuTextBox.ColorBackgroundStandard = SystemColors.Window;
            afuTextBox.Complex = false;
            afuTextBox.ComplexSeparator = "\u00A0";
            afuTextBox.ComplexSpaceSeparator = false;
            afuTextBox.ComplexUnitOnEnd = false;
            afuTextBox.CorrectValue = "";
            afuTextBox.DataType = EControlType.DoubleNumber;
            afuTextBox.Epsilon = 0D;
            afuTextBox.InvalidCharacters = "";
            resources.ApplyResources(afuTextBox, "afuTextBox");
            afuTextBox.MaxTokens = 0;
            afuTextBox.MinTokens = 0;
            afuTextBox.Name = "afuTextBox";
            afuTextBox.OnDisableAction = EOnDisable.ShowNone;
            afuTextBox.OriginalTextOnEnter = true;
            afuTextBox.RangeMax = 0D;
            afuTextBox.RangeMin = 0D;
            afuTextBox.RememberCorrect = true;
            afuTextBox.RoundingFractional = EFractialRound.Accuracy;
            afuTextBox.RoundingIncrement = 1E-08D;
            afuTextBox.Separator = ".";
            // 
            // BracketWebUpLabel
            // 
            resources.ApplyResources(BracketWebUpLabel, "BracketWebUpLabel");
            BracketWebUpLabel.Name = "BracketWebUpLabel";
            // 
            // BracketFlangeUpLabel
            // 
            resources.ApplyResources(BracketFlangeUpLabel, "BracketFlangeUpLabel");
            BracketFlangeUpLabel.Name = "BracketFlangeUpLabel";
            // 
            // UserControlWelds
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(WeldsBracketsGroupBox);
            Controls.Add(WeldsBeamGroupBox);
            Controls.Add(WeldsPlateWebGroupBox);
            Controls.Add(pictureBox);
            Name = "UserControlWelds";
            VisibleChanged += UserControlWelds_VisibleChanged;
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            WeldsPlateWebGroupBox.ResumeLayout(false);
            WeldsPlateWebGroupBox.PerformLayout();
            WeldsBeamGroupBox.ResumeLayout(false);
            WeldsBeamGroupBox.PerformLayout();
            WeldsBracketsGroupBox.ResumeLayout(false);
            WeldsBracketsGroupBox.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
