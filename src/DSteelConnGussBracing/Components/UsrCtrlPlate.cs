/*
 * Edits the joint's gusset plate. The constructor lays out a material combo box, thirteen edit
 * boxes and a picture box, and SetParameters then hands over the extension, the shared Data and
 * the resource ids. SetParameters must run before SetLayout, SetDialog or SetData, because all
 * three read ThisExtension and the last two also read m_Data. SetLayout registers each edit box
 * with its lower limit. SetDialog copies Data.gussetPlate into the controls, and SetData writes
 * the entered values back into that same PlateParams object.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Controls.Forms;
using REX.DSteelConnGuss;
using REX.DSteelConnGussBracing;

namespace REX.DSteelConnGussComponents
{
    /// <summary>
    /// The gusset plate page: material, length, height and thickness of the plate, its corner cuts (horizontal h1-h4,
    /// vertical v1-v4) and its vertical and horizontal offsets, with the plate's picture.
    /// </summary>
    internal class UsrCtrlPlate : REXExtensionControl
    {
        /// <summary>
        /// The joint data shared with the other pages; SetData writes straight into its
        /// gussetPlate.
        /// </summary>
        private Data m_Data;
        private string[] m_PlateBitmaps;
        private string[] m_BarBitmaps;
        private ResourceManager m_Resources;
        private ComboBox materialComboBox;
        private REXEditBox lpEditBox, hpEditBox, tpEditBox;
        /// <summary>
        /// Index i holds the box of cut h(i+1), and vEditBoxes likewise holds v(i+1); SetData reads
        /// them by that index.
        /// </summary>
        private REXEditBox[] hEditBoxes = new REXEditBox[4];
        private REXEditBox[] vEditBoxes = new REXEditBox[4];
        private REXEditBox evEditBox, ehEditBox;
        private REXPictureBox pictureBox;

        public UsrCtrlPlate()
        {
            Size = new Size(725, 545);
            GroupBox plate = PageLayout.Group(this, "plateGroupBox", "Plate", 3, 3, 6);
            materialComboBox = PageLayout.ComboBox(plate, "materialComboBox", "Material", 0);
            lpEditBox = PageLayout.EditBox(plate, "lpEditBox", "Length", 1);
            hpEditBox = PageLayout.EditBox(plate, "hpEditBox", "Height", 2);
            tpEditBox = PageLayout.EditBox(plate, "tpEditBox", "Thickness", 3);
            evEditBox = PageLayout.EditBox(plate, "evEditBox", "Vertical offset", 4);
            ehEditBox = PageLayout.EditBox(plate, "ehEditBox", "Horizontal offset", 5);
            GroupBox cuts = PageLayout.Group(this, "cutsGroupBox", "Corner cuts", 3, 200, 8);
            for (int i = 0; i < 4; i++)
            {
                // For i = 0 this makes h1EditBox at place 0 and v1EditBox at place 4, so the eight
                // cut boxes fill places 0 to 7 of the cuts group.
                hEditBoxes[i] = PageLayout.EditBox(cuts, "h" + (i + 1) + "EditBox", "h" + (i + 1), i);
                vEditBoxes[i] = PageLayout.EditBox(cuts, "v" + (i + 1) + "EditBox", "v" + (i + 1), i + 4);
            }
            pictureBox = new REXPictureBox { Name = "pictureBox", Location = new Point(419, 3), Size = new Size(300, 230), BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
            Controls.Add(pictureBox);
        }

        public void SetParameters(REXExtension Ext, Data data, string[] PlateBitmaps, string[] BarBitmaps, ResourceManager Resources)
        {
            ThisExtension = Ext;
            m_Data = data;
            m_PlateBitmaps = PlateBitmaps;
            m_BarBitmaps = BarBitmaps;
            m_Resources = Resources;
        }

        public void SetLayout()
        {
            REXDFM dfm = ThisExtension.DFM;
            foreach (REXEditBox box in Boxes())
            {
                // Each box converts between the shown connection-dimension unit and the base units
                // that Data holds.
                dfm.AddUnitObject(box, EUnitType.Dimensions_ConnectionDim, 1);
            }
            // The plate has a size and a thickness; the cuts are none or more.
            dfm.SetBaseMinValue(lpEditBox, true, 1E-12);
            dfm.SetBaseMinValue(hpEditBox, true, 1E-12);
            dfm.SetBaseMinValue(tpEditBox, true, 1E-12);
            // A cut of zero means no cut. ev and eh get no lower limit here.
            for (int i = 0; i < 4; i++)
            {
                dfm.SetBaseMinValue(hEditBoxes[i], true, 0.0);
                dfm.SetBaseMinValue(vEditBoxes[i], true, 0.0);
            }
        }

        public void SetDialog()
        {
            REXDFM dfm = ThisExtension.DFM;
            Data.PlateParams p = m_Data.gussetPlate;
            materialComboBox.Items.Clear();
            materialComboBox.Items.AddRange(m_Data.globalParams.availableMaterials);
            // The list is rebuilt from globalParams.availableMaterials on every call before the
            // stored name is selected.
            materialComboBox.SelectedItem = p.materialName;
            double[] values = Values(p);
            REXEditBox[] boxes = Boxes();
            // values[i] goes into boxes[i], so Values must list the fields in the same order as
            // Boxes: lp, hp, tp, ev, eh, h1-h4, v1-v4.
            for (int i = 0; i < boxes.Length; i++)
            {
                dfm.SetDataBase(boxes[i], values[i]);
            }
            // Always the first plate id. If no resource has that name, GetObject gives null and
            // the picture box stays empty.
            pictureBox.Image = m_Resources.GetObject(m_PlateBitmaps[0]) as Image;
        }

        public void SetData()
        {
            REXDFM dfm = ThisExtension.DFM;
            Data.PlateParams p = m_Data.gussetPlate;
            // With no item selected, the stored material name is kept.
            if (materialComboBox.SelectedItem != null)
            {
                p.materialName = (string)materialComboBox.SelectedItem;
            }
            p.lp = dfm.GetDataBase(lpEditBox);
            p.hp = dfm.GetDataBase(hpEditBox);
            p.tp = dfm.GetDataBase(tpEditBox);
            p.ev = dfm.GetDataBase(evEditBox);
            p.eh = dfm.GetDataBase(ehEditBox);
            p.h1 = dfm.GetDataBase(hEditBoxes[0]);
            p.h2 = dfm.GetDataBase(hEditBoxes[1]);
            p.h3 = dfm.GetDataBase(hEditBoxes[2]);
            p.h4 = dfm.GetDataBase(hEditBoxes[3]);
            p.v1 = dfm.GetDataBase(vEditBoxes[0]);
            p.v2 = dfm.GetDataBase(vEditBoxes[1]);
            p.v3 = dfm.GetDataBase(vEditBoxes[2]);
            p.v4 = dfm.GetDataBase(vEditBoxes[3]);
        }

        private REXEditBox[] Boxes()
        {
            return new[] { lpEditBox, hpEditBox, tpEditBox, evEditBox, ehEditBox, hEditBoxes[0], hEditBoxes[1], hEditBoxes[2], hEditBoxes[3], vEditBoxes[0], vEditBoxes[1], vEditBoxes[2], vEditBoxes[3] };
        }

        private static double[] Values(Data.PlateParams p)
        {
            return new[] { p.lp, p.hp, p.tp, p.ev, p.eh, p.h1, p.h2, p.h3, p.h4, p.v1, p.v2, p.v3, p.v4 };
        }
    }
}
