/*
 * Shows pictures of a steel seat connection for one side (left or right) and one plate (upper or
 * lower). The constructor loads six thumbnails into a 55x55 image list. Initialize mirrors them in
 * place and hands them out in pairs to three image combo boxes. ManageBitmaps then sets the
 * preview picture from the welded or bolted joints of both seat plates. Initialize must run before
 * ManageBitmaps, because only Initialize fills m_SeatUp and m_SeatDown from the data.
 */
using REX.Common.Engine.Controls;
using REX.DSteelConnBeamData;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace REX.DSteelConnComponents;

internal class BitmapManagerSeat
{
    private PictureBox m_Picture;
    private Data m_Data;
    private Data.SeatParams m_SeatUp;
    private Data.SeatParams m_SeatDown;
    /// <summary>
    /// Resource names of the preview pictures: ManageBitmaps reads indices 0 to 15 and setUpImg
    /// reads indices 0 to 4.
    /// </summary>
    private string[] m_UpImg;
    /// <summary>
    /// Thumbnails in a fixed layout: 0 and 1 go to the main combo, 2 and 3 to the beam combo, and 4
    /// and 5 to the position combo.
    /// </summary>
    public ImageList m_ComboImg;
    private const int combos_size = 6;
    private const int images_size = 5;
    private bool m_IsLeft;
    private bool m_IsDown;
    private System.Resources.ResourceManager m_ResourceManager;

    public BitmapManagerSeat(PictureBox m_Pict,string[] up_img, string[] combos, bool isLeft, bool isDown, System.Resources.ResourceManager ResourceManager)
    {
        m_Picture = m_Pict;
        m_IsLeft = isLeft;
        m_IsDown = isDown;
        m_ResourceManager = ResourceManager;

        m_UpImg = up_img;
        // The constructor accepts exactly six thumbnail names, one pair per combo box; any other
        // count throws before any image is loaded.
        if (combos.Length != combos_size) throw new Exception("I expected image list length: " + combos_size.ToString() + ", " +
                                                        "but very unfortunatelly the length I have is: " + combos.Length.ToString());
        m_ComboImg = new ImageList();
        m_ComboImg.ColorDepth = ColorDepth.Depth24Bit;
        m_ComboImg.ImageSize = new System.Drawing.Size(55, 55);
        // Each name is looked up in the given resource manager and cast to Bitmap, in array order,
        // so the array order fixes the combo layout described on m_ComboImg.
        foreach (var r in combos) { m_ComboImg.Images.Add((Bitmap)m_ResourceManager.GetObject(r)); }
    }
    /// <summary>
    /// The image list's indexer hands out a copy, so the flipped copy is stored back.
    /// </summary>
    private void FlipImage(int index, params RotateFlipType[] flips)
    {
        Bitmap img = new Bitmap(m_ComboImg.Images[index]);
        foreach (RotateFlipType flip in flips) img.RotateFlip(flip);
        m_ComboImg.Images[index] = img;
    }
    public void Initialize(ref ComboBoxImage main, ref ComboBoxImage beam, ref ComboBoxImage position, Data data, Data.SeatParams seat)
    {
        m_Data = data;
        // The side flag picks which pair of seat plates, left or right, the preview logic reads.
        m_SeatUp = m_IsLeft ? m_Data.SeatLeft.upper : m_Data.SeatRight.upper;
        m_SeatDown = m_IsLeft ? m_Data.SeatLeft.lower : m_Data.SeatRight.lower;

        // Lower plates are mirrored top to bottom and left-side plates are mirrored left to right;
        // RotateNoneFlipNone leaves an image unchanged.
        RotateFlipType rotateY = m_IsDown ? RotateFlipType.RotateNoneFlipY : RotateFlipType.RotateNoneFlipNone;
        RotateFlipType rotateX = m_IsLeft ? RotateFlipType.RotateNoneFlipX : RotateFlipType.RotateNoneFlipNone;
        //main flip for wedge
        FlipImage(0, rotateY);
        FlipImage(1, rotateY);
        //beam flip for beam
        FlipImage(2, rotateX);
        FlipImage(3, rotateX);
        //rotate for plate 
        FlipImage(4, rotateY, rotateX);
        FlipImage(5, rotateY, rotateX);

        main.Items.Clear();
        main.ImageList.ImageSize = new System.Drawing.Size(55, 55);
        main.ImageList.Images.Add(m_ComboImg.Images[0]);
        main.ImageList.Images.Add(m_ComboImg.Images[1]);
        // Item numbers index the combo's own image list, so the two thumbnails added just above
        // appear as choices 0 and 1.
        main.Items.Add(new ImageComboItem(0));
        main.Items.Add(new ImageComboItem(1));

        beam.Items.Clear();
        beam.ImageList.ImageSize = new System.Drawing.Size(55, 55);
        beam.ImageList.Images.Add(m_ComboImg.Images[2]);
        beam.ImageList.Images.Add(m_ComboImg.Images[3]);
        beam.Items.Add(new ImageComboItem(0));
        beam.Items.Add(new ImageComboItem(1));

        position.Items.Clear();
        position.ImageList.ImageSize = new System.Drawing.Size(55, 55);
        position.ImageList.Images.Add(m_ComboImg.Images[4]);
        position.ImageList.Images.Add(m_ComboImg.Images[5]);
        position.Items.Add(new ImageComboItem(0));
        position.Items.Add(new ImageComboItem(1));
    }

    /// <summary>
    /// Chooses one of 16 pictures with a four-level decision over the upper plate at the column,
    /// the upper plate at the beam, the lower plate at the column and the lower plate at the beam.
    /// Any value other than welded takes the bolted branch, so the index works out to 8, 4, 2 and 1
    /// added for each non-welded joint in that order. For example, an upper plate welded to the
    /// column and bolted to the beam, with a lower plate bolted to the column and welded to the
    /// beam, gives 0+4+2+0 = 6.
    /// </summary>
    public void ManageBitmaps()
    {
        #region up tension & lower compression 
        if (m_SeatUp.joint2main == Data.FixType.welded)     //upper plate welded to column
        {
            if (m_SeatUp.joint2beam == Data.FixType.welded)    //upper plate welded to beam
            {
                if (m_SeatDown.joint2main == Data.FixType.welded)   //lower plate welded to column
                {
                    if (m_SeatDown.joint2beam == Data.FixType.welded)   //lower plate welded to beam
                    {
                        // All four joints are welded, so the index is 0.
                        m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[0]);
                    }
                    else                                                //lower plate bolted to beam
                    {
                        m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[1]);
                    }
                }
                else                                                //lower plate bolted to main
                {
                    if (m_SeatDown.joint2beam == Data.FixType.welded)   //lower plate welded to beam
                    {
                        m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[2]);
                    }
                    else                                                //lower plate bolted to beam
                    {
                        m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[3]);
                    }
                }
            }
            else                                                //upper plate bolted to beam
            {
                if (m_SeatDown.joint2main == Data.FixType.welded)   //lower plate welded to column
                {
                    if (m_SeatDown.joint2beam == Data.FixType.welded)   //lower plate welded to beam
                    {
                        m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[4]);
                    }
                    else                                                //lower plate bolted to beam
                    {
                        m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[5]);
                    }
                }
                else                                                //lower plate bolted to main
                {
                    if (m_SeatDown.joint2beam == Data.FixType.welded)   //lower plate welded to beam
                    {
                        m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[6]);
                    }
                    else                                                //lower plate bolted to beam
                    {
                        m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[7]);
                    }
                }
            }

        }
        #endregion
        #region up tension bolted & lower compression bolted
        else                                                //upper plate bolted to main
        {
            if (m_SeatUp.joint2beam == Data.FixType.welded)    //upper plate welded to beam
            {
                if (m_SeatDown.joint2main == Data.FixType.welded)   //lower plate welded to column
                {
                    if (m_SeatDown.joint2beam == Data.FixType.welded)   //lower plate welded to beam
                    {
                        m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[8]);
                    }
                    else                                                //lower plate bolted to beam
                    {
                        m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[9]);
                    }
                }
                else                                                //lower plate bolted to main
                {
                    if (m_SeatDown.joint2beam == Data.FixType.welded)   //lower plate welded to beam
                    {
                        m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[10]);
                    }
                    else                                                //lower plate bolted to beam
                    {
                        m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[11]);
                    }
                }
            }
            else                                                //upper plate bolted to beam
            {
                if (m_SeatDown.joint2main == Data.FixType.welded)   //lower plate welded to column
                {
                    if (m_SeatDown.joint2beam == Data.FixType.welded)   //lower plate welded to beam
                    {
                        m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[12]);
                    }
                    else                                                //lower plate bolted to beam
                    {
                        m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[13]);
                    }
                }
                else                                                //lower plate bolted to main
                {
                    if (m_SeatDown.joint2beam == Data.FixType.welded)   //lower plate welded to beam
                    {
                        m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[14]);
                    }
                    else                                                //lower plate bolted to beam
                    {
                        // All four joints are not welded, so the index is 15, the last one in the
                        // range.
                        m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[15]);
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Maps the upper plate alone to one of five picture names. A missing plate gives index 0. A
    /// present plate gives 1 to 4 from its two bolted flags: both bolted gives 1, only the column
    /// bolted gives 2, only the beam bolted gives 3, and neither bolted gives 4.
    /// </summary>
    private string setUpImg()
    {
        string img = null;
        // These flags test for bolted, which is the opposite test to ManageBitmaps, where the
        // welded value is checked.
        bool beam = m_SeatUp.joint2beam == Data.FixType.bolted;
        bool main = m_SeatUp.joint2main == Data.FixType.bolted;

        // The later conditions all require exist, so for a missing plate index 0 stands; for a
        // present plate exactly one of the four combinations matches.
        if (m_SeatUp.exist == false)
        {
            img = m_UpImg[0];
        }

        if (m_SeatUp.exist && main && beam)
        {
            img = m_UpImg[1];
        }

        if (m_SeatUp.exist && main && !beam)
        {
            img = m_UpImg[2];
        }

        if (m_SeatUp.exist && !main && beam)
        {
            img = m_UpImg[3];
        }

        if (m_SeatUp.exist && !main && !beam)
        {
            img = m_UpImg[4];
        }
        return img;
    }

    private string setDownImg()
    {
        string img = null;

        return img;


    }
}
