/*
 * Draws an upper and a lower bracket image, both taken from a resource manager, onto a blank
 * bitmap the size of a picture box and sets the result as that box's background. ManageBitmaps can
 * be called again whenever the bracket parameters change.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using REX;
using REX.Common;
using REX.Common.Engine.Controls;                 
using REX.Common.Robot.Tools;

using REX.Controls.Forms;
using REX.Controls.Common;

using REX.DSteelConnBeamData;

namespace REX.DSteelConnComponents
{
	public class BitmapManagerBrackets
	{
		private System.Windows.Forms.PictureBox m_Picture;
		private DSteelConnBeamData.Data.BracketsParams m_Brackets;
		private string[] m_Img;
		private ResourceManager m_ResourceManager;

		public BitmapManagerBrackets(System.Windows.Forms.PictureBox m_Pict, string[] img,
			DSteelConnBeamData.Data.BracketsParams brackets, ResourceManager ResourceManager)
		{
			m_Picture = m_Pict;
			m_Img = img;
			m_Brackets = brackets;
			m_ResourceManager = ResourceManager;
		}
	

		public void ManageBitmaps()
		{
            string s1 = null, s2 = null;
            // Index 0 or 2 is chosen when joint2beam is 0, and 1 or 3 for any other value.
            s1 = this.m_Brackets.upper.joint2beam == 0 ? m_Img[0] : m_Img[1];
            s2 = this.m_Brackets.lower.joint2beam == 0 ? m_Img[2] : m_Img[3];
            Bitmap bmp = new Bitmap(m_Picture.Width, m_Picture.Height);
            Graphics gr = Graphics.FromImage(bmp);
            gr.DrawImage((System.Drawing.Bitmap)this.m_ResourceManager.GetObject(s1), 0, 0);
            // The lower image is drawn last, over the upper one.
            gr.DrawImage((System.Drawing.Bitmap)this.m_ResourceManager.GetObject(s2), 0, 0);

            m_Picture.BackgroundImage = bmp;
		}
				
	}
}
