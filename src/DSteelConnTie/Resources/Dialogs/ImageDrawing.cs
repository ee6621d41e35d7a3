/*
 * Builds the preview picture for one dialog tab by stacking stored bitmap resources onto a fresh
 * canvas the size of a PictureBox. Draw, or ReDraw, which only repeats it, picks one of three
 * layering methods from the tab given to the constructor. Each method reads the section type,
 * stiffener type, bolt arrangement, weld types and design code from the shared Parameters object.
 * Every layer is drawn at the origin, so the resource images must share one frame, and later
 * layers cover earlier ones. Callers set the fields on Params before calling Draw.
 */
using System.Drawing;
using static REX.DSteelConnTie.Data;

using Bitmap = System.Drawing.Bitmap;

using PictureBox = System.Windows.Forms.PictureBox;
using Point = System.Drawing.Point;

namespace REX.DSteelConnTie.Resources.Dialogs;

using Properties = REX.DSteelConnTie.Properties.Resources;

/// <summary>
/// Holds one PictureBox and one tab choice per instance, but keeps the drawing parameters in a
/// static field shared by every instance.
/// </summary>
internal class ImageDrawing
{
    /// <summary>
    /// Fixed at construction; it decides which of the three layering methods Draw runs for this
    /// instance.
    /// </summary>
    private TabType tab;
    /// <summary>
    /// Target control: its Width and Height size each new canvas, and the finished bitmap is
    /// assigned to it.
    /// </summary>
    PictureBox pictureBox;

    /// <summary>
    /// Static, so every ImageDrawing reads and writes the same Parameters object through Params,
    /// and each new instance replaces it.
    /// </summary>
    static Parameters idParams;

    /// <summary>
    /// Creating a second instance, for example one per tab, swaps the shared parameters for fresh
    /// defaults, so fields set earlier through any instance are lost.
    /// </summary>
    public ImageDrawing(PictureBox pictureBox, TabType tab)
    {
        this.tab = tab;
        this.pictureBox = pictureBox;
        // Replaces the static object rather than a per-instance one; an older instance's Params
        // then returns this new object too, because the getter reads the static field.
        idParams = new Parameters();
    }

    /// <summary>
    /// Returns the static object itself rather than a copy, so field changes made through it affect
    /// the next Draw of every instance.
    /// </summary>
    public Parameters Params
    {
        get
        {
            return idParams;
        }
    }


    /// <summary>
    /// Rebuilds the bitmap from scratch on each call; nothing from the previous picture is reused.
    /// </summary>
    public void Draw()
    {
        DrawImageForTie();
    }
    /// <summary>
    /// Has the same effect as Draw; it exists as a separate entry point for refreshing after
    /// parameters change.
    /// </summary>
    public void ReDraw()
    {

        Draw();
    }
    /// <summary>
    /// Routes to the layering method for this tab; each of them allocates its own canvas and
    /// assigns the result to the PictureBox.
    /// </summary>
    private void DrawImageForTie()
    {
        switch (tab)
        {
            case TabType.Geometry:
                DrawGeometryBitmaps();
                break;
            case TabType.Plates:
                DrawPlatesBitmaps();
                break;
            case TabType.Connectors:
                DrawConnectorsBitmaps();
                break;
            // Only the three defined TabType values reach here, so a cast of any other integer
            // draws nothing and leaves the PictureBox unchanged.
            default:
                break;
        }
    }
    /// <summary>
    /// Nested in ImageDrawing, so callers name it ImageDrawing.TabType when passing it to the
    /// constructor.
    /// </summary>
    public enum TabType
    {
        Geometry,
        Plates,
        Connectors
    }

    /// <summary>
    /// Layers the geometry preview. For TypeSec TYPE_R, Horizontal stiffeners and Edge bolts, it
    /// draws Geom_Rect_Bars_Plates, then Geom_Rect_Stiffs_H, then Geom_Rect_Bolts_Edge_With_Stiffs,
    /// then Geom_Rect_Axis, and shows the result as the BackgroundImage.
    /// </summary>
    private void DrawGeometryBitmaps()
    {
        // A zero PictureBox Width or Height makes the Bitmap constructor throw ArgumentException,
        // so the control must be laid out before drawing.
        Bitmap bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
        // All DrawImage calls below paint onto this bitmap; each image is drawn at its own size
        // from the top-left corner, so any part beyond the canvas is cut off.
        Graphics g = Graphics.FromImage(bitmap);
        // TYPE_NoDef has no case, so that section type yields an empty canvas of the PictureBox
        // size.
        switch (Params.TypeSec)
        {
            case Parameters.TYPE_SECTION.TYPE_O:
                // The circular base layer is drawn first so that the stiffener, bolt and axis
                // layers sit on top of it.
                g.DrawImage(Properties.Geom_Circle_Bars_Plates,
                new System.Drawing.Point(0, 0));

                // For a circular section only No, Radial and Radial2Bolts add layers; any other
                // stiffener type skips both the stiffener and bolt layers, and only the base and
                // axis remain.
                switch (Params.stiffenersType)
                {
                    case StiffenersParams.Type.No:
                        g.DrawImage(Properties.Geom_Circle_Bolts,
                        new System.Drawing.Point(0, 0));
                        break;
                    case StiffenersParams.Type.Radial:
                        g.DrawImage(Properties.Geom_Circle_Stiffs,
                        new System.Drawing.Point(0, 0));
                        g.DrawImage(Properties.Geom_Circle_Stiffs_Diag,
                        new System.Drawing.Point(0, 0));
                        g.DrawImage(Properties.Geom_Circle_Bolts_With_Stiffs,
                        new System.Drawing.Point(0, 0));
                        break;
                    case StiffenersParams.Type.Radial2Bolts:
                        g.DrawImage(Properties.Geom_Circle_Stiffs_2Bolts,
                        new System.Drawing.Point(0, 0));
                        g.DrawImage(Properties.Geom_Circle_Bolts,
                        new System.Drawing.Point(0, 0));
                        break;
                }
                // Drawn last in the circular case so the axis lines stay visible over every other
                // layer.
                g.DrawImage(Properties.Geom_Circle_Axis,
                    new System.Drawing.Point(0, 0));
                break;
            case Parameters.TYPE_SECTION.TYPE_R:
                // The rectangular base goes first; the stiffener switch below then chooses both
                // the stiffener image and the bolt image, because the bolt picture depends on
                // whether stiffeners are present.
                g.DrawImage(Properties.Geom_Rect_Bars_Plates,
                    new System.Drawing.Point(0, 0));
                // Nested switches pick the bolt layer per stiffener type; a bolt arrangement
                // outside Rectangular and Edge adds no bolt layer in any branch that switches on
                // it.
                switch (Params.stiffenersType)
                {
                    case StiffenersParams.Type.Vertical:
                        g.DrawImage(Properties.Geom_Rect_Stiffs_V,
                            new System.Drawing.Point(0, 0));

                        switch (Params.boltsArrangement)
                        {
                            case BoltsParams.ArrangementType.Rectangular:
                                g.DrawImage(Properties.Geom_Rect_Bolts_Edge,
                                new System.Drawing.Point(0, 0));
                                break;
                            case BoltsParams.ArrangementType.Edge:
                                g.DrawImage(Properties.Geom_Rect_Bolts_Edge,
                                new System.Drawing.Point(0, 0));
                                break;
                        }
                        break;
                    case StiffenersParams.Type.Horizontal:

                        g.DrawImage(Properties.Geom_Rect_Stiffs_H,
                            new System.Drawing.Point(0, 0));
                        switch (Params.boltsArrangement)
                        {
                            case BoltsParams.ArrangementType.Rectangular:
                                g.DrawImage(Properties.Geom_Rect_Bolts_Edge,
                                new System.Drawing.Point(0, 0));
                                break;
                            case BoltsParams.ArrangementType.Edge:
                                g.DrawImage(Properties.Geom_Rect_Bolts_Edge_With_Stiffs
                                    , new System.Drawing.Point(0, 0));
                                break;
                        }
                        break;
                    case StiffenersParams.Type.VerticalAndHorizontal:
                        g.DrawImage(Properties.Geom_Rect_Stiffs_V,
                            new System.Drawing.Point(0, 0));
                        g.DrawImage(Properties.Geom_Rect_Stiffs_H,
                            new System.Drawing.Point(0, 0));

                        switch (Params.boltsArrangement)
                        {
                            case BoltsParams.ArrangementType.Rectangular:
                                g.DrawImage(Properties.Geom_Rect_Bolts_Rectangular,
                                new System.Drawing.Point(0, 0));
                                break;
                            case BoltsParams.ArrangementType.Edge:
                                g.DrawImage(Properties.Geom_Rect_Bolts_Edge_With_Stiffs
                                    , new System.Drawing.Point(0, 0));
                                break;
                        }
                        break;
                    // Radial stiffeners on a rectangle ignore boltsArrangement and always use the
                    // edge-bolts-with-stiffeners layer.
                    case StiffenersParams.Type.Radial:
                        g.DrawImage(Properties.Geom_Rect_Stiffs_X,
                            new System.Drawing.Point(0, 0));
                        g.DrawImage(Properties.Geom_Rect_Bolts_Edge_With_Stiffs
                            , new System.Drawing.Point(0, 0));
                        break;
                    // With no stiffeners only a bolt layer is added, chosen from the arrangement,
                    // for example Rectangular draws Geom_Rect_Bolts_Rectangular.
                    case StiffenersParams.Type.No:
                        switch (Params.boltsArrangement)
                        {
                            case BoltsParams.ArrangementType.Rectangular:
                                g.DrawImage(Properties.Geom_Rect_Bolts_Rectangular,
                                new System.Drawing.Point(0, 0));
                                break;
                            case BoltsParams.ArrangementType.Edge:
                                g.DrawImage(Properties.Geom_Rect_Bolts_Edge,
                                new System.Drawing.Point(0, 0));
                                break;
                        }
                        break;
                }
                // Axis on top for the rectangle as well, matching the circular branch.
                g.DrawImage(Properties.Geom_Rect_Axis,
                    new System.Drawing.Point(0, 0));
                break;
        }
        // Geometry and Plates assign BackgroundImage, while the Connectors tab assigns Image;
        // PictureBox paints Image over BackgroundImage.
        pictureBox.BackgroundImage = bitmap;
    }


    /// <summary>
    /// Layers the plates preview. The plate is drawn first, then the bars, any stiffeners and the
    /// bolts, and for a circle a diameter layer is drawn last.
    /// </summary>
    private void DrawPlatesBitmaps()
    {
        Bitmap bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
        Graphics g = Graphics.FromImage(bitmap);
        switch (Params.TypeSec)
        {
            case Parameters.TYPE_SECTION.TYPE_O:
                // Plate first, as the bottom layer, so the bars and bolts drawn afterwards are not
                // hidden by it.
                g.DrawImage(Properties.Circle_Yellow_Plate,
                new System.Drawing.Point(0, 0));
                g.DrawImage(Properties.Circle_Gray_Bars,
                    new System.Drawing.Point(0, 0));

                // Only Radial and Radial2Bolts add a stiffener layer on a circle; No and any other
                // value skip straight to the bolts.
                switch (Params.stiffenersType)
                {
                    case StiffenersParams.Type.Radial:
                        g.DrawImage(Properties.Circle_Gray_Stiffs,
                            new System.Drawing.Point(0, 0));
                        break;
                    case StiffenersParams.Type.Radial2Bolts:
                        g.DrawImage(Properties.Circle_Gray_Stiffs_2Bolts,
                            new System.Drawing.Point(0, 0));
                        break;
                }

                // The bolt layer is drawn for every circular case, whatever the stiffener type,
                // after the stiffeners so the bolts stay on top.
                g.DrawImage(Properties.Circle_Gray_Bolts,
                    new System.Drawing.Point(0, 0));

                // Diameter layer last so it overlays every part of the circular drawing.
                g.DrawImage(Properties.Circle_Plate_Diameter,
                    new System.Drawing.Point(0, 0));
                break;
            case Parameters.TYPE_SECTION.TYPE_R:
                g.DrawImage(Properties.Rect_Yellow_Plate,
                new System.Drawing.Point(0, 0));
                g.DrawImage(Properties.Rect_Gray_Bars,
                        new System.Drawing.Point(0, 0));

                // Within the switch, VerticalAndHorizontal stacks both the V and H stiffener
                // images; the other types add a single image.
                if (Params.stiffenersType != StiffenersParams.Type.No)
                {
                    switch (Params.stiffenersType)
                    {
                        case StiffenersParams.Type.Horizontal:
                            g.DrawImage(Properties.Rect_Gray_Stiffs_H,
                                new System.Drawing.Point(0, 0));
                            break;
                        case StiffenersParams.Type.Vertical:
                            g.DrawImage(Properties.Rect_Gray_Stiffs_V,
                                new System.Drawing.Point(0, 0));
                            break;
                        case StiffenersParams.Type.Radial:
                            g.DrawImage(Properties.Rect_Gray_Stiffs_X,
                                new System.Drawing.Point(0, 0));
                            break;
                        case StiffenersParams.Type.VerticalAndHorizontal:
                            g.DrawImage(Properties.Rect_Gray_Stiffs_V,
                                new System.Drawing.Point(0, 0));
                            g.DrawImage(Properties.Rect_Gray_Stiffs_H,
                                new System.Drawing.Point(0, 0));
                            break;
                    }
                }

                // Bolts come after the stiffeners so they overlay them; an arrangement other than
                // Rectangular or Edge leaves the rectangle without bolts.
                switch (Params.boltsArrangement)
                {
                    case BoltsParams.ArrangementType.Rectangular:
                        g.DrawImage(Properties.Rect_Gray_Bolts_Rectangular,
                        new System.Drawing.Point(0, 0));
                        break;
                    case BoltsParams.ArrangementType.Edge:
                        g.DrawImage(Properties.Rect_Gray_Bolts_Edge,
                        new System.Drawing.Point(0, 0));
                        break;
                }
                break;
        }
        // Replaces any previous BackgroundImage on the control with the new canvas.
        pictureBox.BackgroundImage = bitmap;
    }
    /// <summary>
    /// Layers the connectors preview: plate and bars, bar welds and their weld-type symbol, then
    /// stiffeners and their welds, then bolts chosen by design code. For TYPE_O, Radial stiffeners,
    /// Fillet bar welds, Butt stiffener welds and Code_PN90, the order is Circle_Gray_Plate,
    /// Circle_Gray_Bars, Circle_Yellow_Welds_Bars, Circle_Fillet_Welds_Bar, Circle_Gray_Stiffs,
    /// Circle_Yellow_Welds_Stiffs, Circle_Butt_Welds_Stiffs and Circle_Yellow_Bolts_PN90.
    /// </summary>
    private void DrawConnectorsBitmaps()
    {
        Bitmap bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
        Graphics g = Graphics.FromImage(bitmap);

        // As in the other tabs, TYPE_NoDef draws nothing, and the blank canvas still replaces the
        // control's Image.
        switch (Params.TypeSec)
        {
            case Parameters.TYPE_SECTION.TYPE_O:
                g.DrawImage(Properties.Circle_Gray_Plate,
                new System.Drawing.Point(0, 0));
                g.DrawImage(Properties.Circle_Gray_Bars,
                    new System.Drawing.Point(0, 0));
                // The bar weld outline is drawn before the weld-type symbol so the symbol sits on
                // top of it.
                g.DrawImage(Properties.Circle_Yellow_Welds_Bars,
                    new System.Drawing.Point(0, 0));
                // Only Fillet and Butt add a symbol; any other weld type leaves just the outline.
                switch (Params.weldBarsType)
                {
                    case WeldsParams.WeldType.Fillet:
                        g.DrawImage(Properties.Circle_Fillet_Welds_Bar,
                        new System.Drawing.Point(0, 0));
                        break;
                    case WeldsParams.WeldType.Butt:
                        g.DrawImage(Properties.Circle_Butt_Welds_Bar,
                        new System.Drawing.Point(0, 0));
                        break;
                }
                // Stiffener plates and their weld outlines are added only for the two radial
                // types.
                switch (Params.stiffenersType)
                {
                    case StiffenersParams.Type.Radial:
                        g.DrawImage(Properties.Circle_Gray_Stiffs,
                            new System.Drawing.Point(0, 0));
                        g.DrawImage(Properties.Circle_Yellow_Welds_Stiffs,
                            new System.Drawing.Point(0, 0));
                        break;
                    case StiffenersParams.Type.Radial2Bolts:
                        g.DrawImage(Properties.Circle_Gray_Stiffs_2Bolts,
                            new System.Drawing.Point(0, 0));
                        g.DrawImage(Properties.Circle_Yellow_Welds_Stiffs_2Bolts,
                            new System.Drawing.Point(0, 0));
                        break;
                }
                // This guard is separate from the switch above, so any stiffener type other than
                // No, including one that drew no circular stiffener layer, still gets a stiffener
                // weld symbol.
                if (Params.stiffenersType != StiffenersParams.Type.No)
                {
                    switch (Params.weldStiffenersType)
                    {
                        case WeldsParams.WeldType.Fillet:
                            g.DrawImage(Properties.Circle_Fillet_Welds_Stiffs,
                            new System.Drawing.Point(0, 0));
                            break;
                        case WeldsParams.WeldType.Butt:
                            g.DrawImage(Properties.Circle_Butt_Welds_Stiffs,
                            new System.Drawing.Point(0, 0));
                            break;
                    }
                }
                // The bolt image depends only on the design code here; each of the two defined
                // codes has its own layer.
                switch (Params.CalcCode)
                {
                    case Parameters.Calc_Code.Code_EC32:
                        g.DrawImage(Properties.Circle_Yellow_Bolts_EC32,
                            new System.Drawing.Point(0, 0));
                        break;
                    case Parameters.Calc_Code.Code_PN90:
                        g.DrawImage(Properties.Circle_Yellow_Bolts_PN90,
                            new System.Drawing.Point(0, 0));
                        break;
                }
                break;
            case Parameters.TYPE_SECTION.TYPE_R:
                g.DrawImage(Properties.Rect_Gray_Plate,
                new System.Drawing.Point(0, 0));
                g.DrawImage(Properties.Rect_Gray_Bars,
                        new System.Drawing.Point(0, 0));
                // Same base order as the circle: gray plate, gray bars, then the yellow bar weld
                // outline.
                g.DrawImage(Properties.Rect_Yellow_Welds_Bars,
                    new System.Drawing.Point(0, 0));
                switch (Params.weldBarsType)
                {
                    case WeldsParams.WeldType.Fillet:
                        g.DrawImage(Properties.Rect_Fillet_Welds_Bar,
                        new System.Drawing.Point(0, 0));
                        break;
                    case WeldsParams.WeldType.Butt:
                        g.DrawImage(Properties.Rect_Butt_Welds_Bar,
                        new System.Drawing.Point(0, 0));
                        break;
                }
                // Each stiffener case draws the gray stiffener, its yellow weld outline, and then
                // the symbol chosen by weldStiffenersType, so for Vertical with Butt the layers
                // are Rect_Gray_Stiffs_V, Rect_Yellow_Welds_Stiffs_V and Rect_Butt_Welds_Stiffs_V.
                if (Params.stiffenersType != StiffenersParams.Type.No)
                {
                    switch (Params.stiffenersType)
                    {
                        case StiffenersParams.Type.Horizontal:
                            g.DrawImage(Properties.Rect_Gray_Stiffs_H,
                                new System.Drawing.Point(0, 0));
                            g.DrawImage(Properties.Rect_Yellow_Welds_Stiffs_H,
                                new System.Drawing.Point(0, 0));

                            switch (Params.weldStiffenersType)
                            {
                                case WeldsParams.WeldType.Fillet:
                                    g.DrawImage(Properties.Rect_Fillet_Welds_Stiffs_H,
                                        new System.Drawing.Point(0, 0));
                                    break;
                                case WeldsParams.WeldType.Butt:
                                    g.DrawImage(Properties.Rect_Butt_Welds_Stiffs_H,
                                        new System.Drawing.Point(0, 0));
                                    break;
                            }
                            break;
                        case StiffenersParams.Type.Vertical:
                            g.DrawImage(Properties.Rect_Gray_Stiffs_V,
                            new System.Drawing.Point(0, 0));
                            g.DrawImage(Properties.Rect_Yellow_Welds_Stiffs_V,
                            new System.Drawing.Point(0, 0));

                            switch (Params.weldStiffenersType)
                            {
                                case WeldsParams.WeldType.Fillet:
                                    g.DrawImage(Properties.Rect_Fillet_Welds_Stiffs_V,
                                        new System.Drawing.Point(0, 0));
                                    break;
                                case WeldsParams.WeldType.Butt:
                                    g.DrawImage(Properties.Rect_Butt_Welds_Stiffs_V
                                    , new System.Drawing.Point(0, 0));
                                    break;
                            }
                            break;
                        case StiffenersParams.Type.Radial:
                            g.DrawImage(Properties.Rect_Gray_Stiffs_X,
                            new System.Drawing.Point(0, 0));
                            g.DrawImage(Properties.Rect_Yellow_Welds_Stiffs_X,
                            new System.Drawing.Point(0, 0));

                            switch (Params.weldStiffenersType)
                            {
                                case WeldsParams.WeldType.Fillet:
                                    g.DrawImage(Properties.Rect_Fillet_Welds_Stiffs_X,
                                        new System.Drawing.Point(0, 0));
                                    break;
                                case WeldsParams.WeldType.Butt:
                                    g.DrawImage(Properties.Rect_Butt_Welds_Stiffs_X,
                                        new System.Drawing.Point(0, 0));
                                    break;
                            }
                            break;
                        // Both directions are stacked: both stiffener and outline pairs first,
                        // then both weld symbols, so the symbols overlay every outline.
                        case StiffenersParams.Type.VerticalAndHorizontal:
                            g.DrawImage(Properties.Rect_Gray_Stiffs_V,
                            new System.Drawing.Point(0, 0));
                            g.DrawImage(Properties.Rect_Yellow_Welds_Stiffs_V,
                                new System.Drawing.Point(0, 0));
                            g.DrawImage(Properties.Rect_Gray_Stiffs_H,
                                new System.Drawing.Point(0, 0));
                            g.DrawImage(Properties.Rect_Yellow_Welds_Stiffs_H,
                                new System.Drawing.Point(0, 0));

                            switch (Params.weldStiffenersType)
                            {
                                case WeldsParams.WeldType.Fillet:
                                    g.DrawImage(Properties.Rect_Fillet_Welds_Stiffs_V,
                                    new System.Drawing.Point(0, 0));
                                    g.DrawImage(Properties.Rect_Fillet_Welds_Stiffs_H,
                                        new System.Drawing.Point(0, 0));
                                    break;
                                case WeldsParams.WeldType.Butt:
                                    g.DrawImage(Properties.Rect_Butt_Welds_Stiffs_V
                                    , new System.Drawing.Point(0, 0));
                                    g.DrawImage(Properties.Rect_Butt_Welds_Stiffs_H
                                    , new System.Drawing.Point(0, 0));
                                    break;
                            }
                            break;
                    }
                }

                // The bolt image is picked by arrangement first and then by design code, for
                // example Edge with Code_EC32 draws Rect_Yellow_Bolts_Edge_EC32; an arrangement
                // outside these two draws no bolts.
                switch (Params.boltsArrangement)
                {
                    case BoltsParams.ArrangementType.Rectangular:
                        switch (Params.CalcCode)
                        {
                            case Parameters.Calc_Code.Code_EC32:
                                g.DrawImage(Properties.Rect_Yellow_Bolts_Rectangular_EC32,
                                    new System.Drawing.Point(0, 0));
                                break;
                            case Parameters.Calc_Code.Code_PN90:
                                g.DrawImage(Properties.Rect_Yellow_Bolts_Rectangular_PN90,
                                    new System.Drawing.Point(0, 0));
                                break;
                        }
                        break;
                    case BoltsParams.ArrangementType.Edge:
                        switch (Params.CalcCode)
                        {
                            case Parameters.Calc_Code.Code_EC32:
                                g.DrawImage(Properties.Rect_Yellow_Bolts_Edge_EC32,
                                new System.Drawing.Point(0, 0));
                                break;
                            case Parameters.Calc_Code.Code_PN90:
                                g.DrawImage(Properties.Rect_Yellow_Bolts_Edge_PN90,
                                new System.Drawing.Point(0, 0));
                                break;
                        }
                        break;
                }
                break;

        }
        // Unlike the other two tabs, this sets Image, which is painted over any BackgroundImage
        // left on the same control.
        pictureBox.Image = bitmap;
    }

    /// <summary>
    /// A plain field bag read by the drawing methods; callers change its fields directly, then call
    /// Draw.
    /// </summary>
    public class Parameters
    {
        /// <summary>
        /// TYPE_O selects the circular image set and TYPE_R the rectangular set; TYPE_NoDef has no
        /// image set.
        /// </summary>
        public enum TYPE_SECTION
        {
            TYPE_O,
            TYPE_R,
            TYPE_NoDef
        }
        /// <summary>
        /// Chooses which bolt images the Connectors tab draws; no other tab reads this value.
        /// </summary>
        public enum Calc_Code
        {
            Code_EC32,
            Code_PN90
        }
        /// <summary>
        /// Drives the stiffener layers in all three tabs, and on rectangles it also selects which
        /// geometry bolt image is used.
        /// </summary>
        public StiffenersParams.Type stiffenersType;
        public TYPE_SECTION TypeSec;
        public bool SameMaterials;
        public Calc_Code CalcCode;

        /// <summary>
        /// Not set in the constructor, so it starts at its enum's default value.
        /// </summary>
        public BoltsParams.ArrangementType boltsArrangement;

        public WeldsParams.WeldType weldBarsType;

        public WeldsParams.WeldType weldStiffenersType;


        /// <summary>
        /// Defaults describe a circular section with no stiffeners, the EC32 code and fillet welds,
        /// which is what a fresh ImageDrawing shows before any field is changed.
        /// </summary>
        public Parameters()
        {
            // With No, the circular geometry tab draws Geom_Circle_Bolts and no stiffener layer.
            stiffenersType = StiffenersParams.Type.No;
            SameMaterials = false;
            TypeSec = TYPE_SECTION.TYPE_O;
            CalcCode = Calc_Code.Code_EC32;
            weldBarsType = WeldsParams.WeldType.Fillet;
            weldStiffenersType = WeldsParams.WeldType.Fillet;
        }
    }
}
