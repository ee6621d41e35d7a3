using System.Windows.Forms;

namespace REX.Controls.Forms
{
    /// <summary>
    /// The picture box the REX dialogs place their drawings in; it adds nothing to PictureBox.
    /// </summary>
    public class REXPictureBox : PictureBox
    {
    }
}
