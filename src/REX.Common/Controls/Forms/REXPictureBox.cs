using System.ComponentModel;
using System.Windows.Forms;

namespace REX.Controls.Forms
{
    /// <summary>
    /// The picture box the REX dialogs place their drawings in; its initialization is open to the designers.
    /// </summary>
    public class REXPictureBox : PictureBox
    {
        public void BeginInit()
        {
            ((ISupportInitialize)this).BeginInit();
        }

        public void EndInit()
        {
            ((ISupportInitialize)this).EndInit();
        }
    }
}
