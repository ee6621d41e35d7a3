using System.Windows.Forms;

namespace DRobotSectLblMngr
{
    /// <summary>
    /// The section preview: a picture box that paints without flicker when its image is replaced.
    /// </summary>
    internal class MyPictureBox : PictureBox
    {
        public MyPictureBox()
        {
            DoubleBuffered = true;
        }
    }
}
