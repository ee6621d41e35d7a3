/*
 * Fills the section label dialog's value panel and preview from the bar section named by currSect,
 * and owner-draws the label list. DrawSymb builds a bar section label through the Robot
 * application and loads its data from the databases. When that works, it passes each parameter
 * through setVal and hands the data to DrawOutline, which returns a new bitmap sized to
 * PictureBox1. DrawOutline rewrites the shared imgRect margins on every call.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RobotOM;

namespace DRobotSectLblMngr
{
    internal partial class frmSectionLabelManager
    {
        /// <summary>
        /// Shows the current section: a section label of that name loads the section from the active databases, its
        /// values go to the properties panel in the display units, and its outline to the preview. A section no
        /// database holds leaves both empty.
        /// </summary>
        private void DrawSymb()
        {
            // The collection and the new label are kept in the form's rls and rl fields, so both
            // still refer to the latest section after the call.
            rls = robapp.Project.Structure.Labels;
            rl = rls.Create(IRobotLabelType.I_LT_BAR_SECTION, currSect);
            // The label is created as a bar section label, so its data is read through the bar
            // section interface; the cast throws if the object doesn't implement it.
            IRobotBarSectionData data = (IRobotBarSectionData)rl.Data;
            // This one load result drives both outputs: on failure every value field is blanked
            // and the preview is cleared.
            bool loaded = data.LoadFromDBase(currSect);
            // Row i of Ctrl and entry i of vType, coeff and unit all belong to parameter i, so
            // each must hold at least sectMax entries.
            for (int i = 0; i < (int)SectParameters.sectMax; i++)
            {
                // When nothing loaded, only the column 0 control is cleared; the column 1 control
                // keeps its text.
                if (loaded)
                {
                    // Both controls are copied into locals because setVal takes them by ref, so
                    // anything setVal assigns to them never reaches Ctrl; coeff[i] and unit[i] are
                    // passed as array elements and can be changed in place.
                    object vE = Ctrl[i, 0];
                    object vU = Ctrl[i, 1];
                    double val = data.GetValue(vType[i]);
                    setVal(ref vE, ref vU, ref val, ref coeff[i], ref unit[i]);
                }
                else
                {
                    ((Control)Ctrl[i, 0]).Text = "";
                }
            }

            // DrawOutline runs only on a successful load; a null Image leaves just the control's
            // background.
            PictureBox1.Image = loaded ? DrawOutline(data) : null;
        }

        /// <summary>
        /// The section's outline, to scale, centred in the preview: I sections as flanges and web, circular tubes as two
        /// circles, hollow boxes as two rectangles, any other shape as its bounding rectangle.
        /// </summary>
        private Bitmap DrawOutline(IRobotBarSectionData data)
        {
            // Margins are a tenth of each side in whole pixels. A 200 by 150 client area gives
            // left 20, top 15, right 180 and bottom 135, which leaves a 160 by 120 drawing area.
            Size size = PictureBox1.ClientSize;
            imgRect.Left_Renamed = size.Width / 10;
            imgRect.top = size.Height / 10;
            imgRect.right_Renamed = size.Width - imgRect.Left_Renamed;
            imgRect.bottom = size.Height - imgRect.top;

            // The values are in the section's own units; only their ratios and the scale below
            // shape the drawing.
            double d = data.GetValue(IRobotBarSectionDataValue.I_BSDV_D);
            double bf = data.GetValue(IRobotBarSectionDataValue.I_BSDV_BF);
            double tw = data.GetValue(IRobotBarSectionDataValue.I_BSDV_TW);
            double tf = data.GetValue(IRobotBarSectionDataValue.I_BSDV_TF);
            // Bitmap throws for a zero width or height, so a collapsed preview still gets a 1 by 1
            // image.
            Bitmap image = new Bitmap(System.Math.Max(size.Width, 1), System.Math.Max(size.Height, 1));
            // With no depth or flange width there is no outline to draw. Returning here also keeps
            // the scale below from dividing by zero, and the image stays uncleared and
            // transparent.
            if (d <= 0 || bf <= 0)
            {
                return image;
            }

            // The smaller ratio makes the section fit both ways. With the 160 by 120 area, bf 0.2
            // and d 0.4 give 800 and 300, so the scale is 300 and the outline is 60 by 120 pixels.
            float scale = (float)System.Math.Min((imgRect.right_Renamed - imgRect.Left_Renamed) / bf, (imgRect.bottom - imgRect.top) / d);
            float w = (float)bf * scale, h = (float)d * scale, web = (float)tw * scale, flange = (float)tf * scale;
            // The outline is centred on the whole client area, which is also the centre of the
            // margin box; in the example x = (200 - 60) / 2 = 70 and y = (150 - 120) / 2 = 15.
            float x = (size.Width - w) / 2, y = (size.Height - h) / 2;
            // The Graphics and the path are disposed here, but the bitmap is returned to the
            // caller. Alternate fill mode makes a second figure inside the first a hole, which the
            // tube and box cases rely on.
            using (Graphics g = Graphics.FromImage(image))
            using (GraphicsPath path = new GraphicsPath(FillMode.Alternate))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // Clearing to the preview's back colour makes the bitmap blend with the control
                // around the outline.
                g.Clear(PictureBox1.BackColor);
                switch (data.ShapeType)
                {
                    // Twelve points run clockwise from the top-left corner, and the web is
                    // centred: with w 60 and web 6 it spans x + 27 to x + 33, between flanges each
                    // flange pixels deep.
                    case IRobotBarSectionShapeType.I_BST_SEC_I:
                        path.AddPolygon(new[]
                        {
                            new PointF(x, y), new PointF(x + w, y), new PointF(x + w, y + flange),
                            new PointF(x + (w + web) / 2, y + flange), new PointF(x + (w + web) / 2, y + h - flange),
                            new PointF(x + w, y + h - flange), new PointF(x + w, y + h), new PointF(x, y + h),
                            new PointF(x, y + h - flange), new PointF(x + (w - web) / 2, y + h - flange),
                            new PointF(x + (w - web) / 2, y + flange), new PointF(x, y + flange),
                        });
                        break;
                    // The tube's wall thickness comes from the web value, and the inner ellipse is
                    // inset by it on every side; unequal d and bf give ellipses rather than
                    // circles.
                    case IRobotBarSectionShapeType.I_BST_SEC_CIRCULAR:
                        path.AddEllipse(x, y, w, h);
                        path.AddEllipse(x + web, y + web, w - 2 * web, h - 2 * web);
                        break;
                    // The box walls are the web value thick at the sides and the flange value
                    // thick at top and bottom.
                    case IRobotBarSectionShapeType.I_BST_SEC_SHS:
                        path.AddRectangle(new RectangleF(x, y, w, h));
                        path.AddRectangle(new RectangleF(x + web, y + flange, w - 2 * web, h - 2 * flange));
                        break;
                    // Any other shape type is drawn as a solid bf by d rectangle.
                    default:
                        path.AddRectangle(new RectangleF(x, y, w, h));
                        break;
                }

                // Filling before drawing keeps the black outline on top of the fill.
                g.FillPath(Brushes.LightSteelBlue, path);
                g.DrawPath(Pens.Black, path);
            }

            return image;
        }

        /// <summary>The project's section labels; those bars use, which can't be deleted, in grey.</summary>
        private void ListBox2_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The background is painted first and the focus rectangle last, so the text lies
            // between them.
            e.DrawBackground();
            // Index is -1 when there is no item to paint, for example in an empty list; then only
            // the background and the focus rectangle are drawn.
            if (e.Index >= 0)
            {
                string name = ListBox2.Items[e.Index].ToString();
                // Selection takes priority over the used test. Otherwise IsUsed asks the project
                // every time the item is painted, so a label that becomes used turns grey at its
                // next repaint.
                Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText
                    : robapp.Project.Structure.Labels.IsUsed(IRobotLabelType.I_LT_BAR_SECTION, name) ? SystemColors.GrayText
                    : e.ForeColor;
                // The text is drawn left-aligned and vertically centred in the item's bounds, in
                // the colour chosen above.
                TextRenderer.DrawText(e.Graphics, name, e.Font, e.Bounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }

            e.DrawFocusRectangle();
        }
    }
}
