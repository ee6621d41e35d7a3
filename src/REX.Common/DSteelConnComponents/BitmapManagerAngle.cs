/*
 * Chooses illustration bitmaps for an angle connection. It fills four image combo boxes with two
 * pictures each, and sets a picture box background to one of eight drawings chosen by how the
 * angle is fixed to the main member and to the beam, and by its position. The design code decides
 * which of two resource-name arrays supplies those drawings. Initialize must run before
 * ManageBitmaps, because it stores the angle parameters that ManageBitmaps reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using REX.Common.Engine.Controls;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnComponents
{
	class BitmapManagerAngle
	{
		private PictureBox m_Picture;
		private Data m_Data;
		private Data.AngleParams m_Angle;

		/// <summary>
		/// Points at either m_ImgEuroCode or m_ImgCM66. ManageBitmaps reads up to index pic8, so
		/// both arrays need at least eight names.
		/// </summary>
		private string[] m_Img;
		private string[] m_ImgEuroCode;
		private string[] m_ImgCM66;
		/// <summary>
		/// Resource names for the combo pictures. The constructor rejects any length other than
		/// combos_size.
		/// </summary>
		public string[] m_ComboImg;
		/// <summary>
		/// size is the last enum member, so its value is 8, the count of pic1 to pic8.
		/// </summary>
		private const int combos_size  =(int)Images.size;
		private System.Resources.ResourceManager m_ResourceManager;
		
		private Data.JointCodeNumber m_Code; 

		public enum Images { pic1, pic2, pic3, pic4, pic5, pic6, pic7, pic8, size };   
		

		public BitmapManagerAngle(PictureBox m_Pict, string[] imgEuroCode,string[] imgCM66,string[] combos,ResourceManager ResourceManager,Data.JointCodeNumber code)
		{
			m_Picture = m_Pict;
			m_ResourceManager =  ResourceManager ;
			m_Code = code;
			m_ImgCM66 = imgCM66;
			m_ImgEuroCode = imgEuroCode;
			// EURO2004, its POL, FRA and SWE variants, and PN03200 take the EuroCode names. Every
			// other code takes the CM66 names.
			m_Img =  (code == Data.JointCodeNumber.EURO2004 ||code == Data.JointCodeNumber.EURO2004_POL||code == Data.JointCodeNumber.EURO2004_FRA||code == Data.JointCodeNumber.EURO2004_SWE ||code == Data.JointCodeNumber.PN03200)? imgEuroCode: imgCM66;
			// Only the combo array's length is checked here. The two drawing arrays are stored
			// without a check.
			if(combos.Length != combos_size)
			{
                throw new Exception("I expected image list length: " + combos_size.ToString() + ", but very unfortunatelly the length I have is: " + combos.Length.ToString()); 
			}
			m_ComboImg = combos;
		}


		/// <summary>
		/// Only swaps the name array. The picture box keeps its old image until ManageBitmaps runs
		/// again.
		/// </summary>
		public void ChangeCode(Data.JointCodeNumber code)
		{
			m_Code = code;
			m_Img =  (code == Data.JointCodeNumber.EURO2004 ||code == Data.JointCodeNumber.EURO2004_POL||code == Data.JointCodeNumber.EURO2004_FRA||code == Data.JointCodeNumber.EURO2004_SWE ||code == Data.JointCodeNumber.PN03200)? m_ImgEuroCode: m_ImgCM66;
		}
		
		/// <summary>
		/// Each combo gets two bitmaps, and items 0 and 1 refer to them by ImageList index. The
		/// data and angle references are kept for later ManageBitmaps calls.
		/// </summary>
		public void Initialize(ref ComboBoxImage main, ref ComboBoxImage beam, ref ComboBoxImage position, ref ComboBoxImage cm66Position, Data data, Data.AngleParams  angle)
		{
			m_Data = data;
			m_Angle = angle;

			main.Items.Clear();
			main.ImageList.ImageSize = new Size(55, 55);
			main.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_ComboImg[(int)BitmapManagerAngle.Images.pic1]));
			main.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_ComboImg[(int)BitmapManagerAngle.Images.pic2]));
			main.Items.Add(new ImageComboItem(0));
			main.Items.Add(new ImageComboItem(1));

			beam.Items.Clear();
			beam.ImageList.ImageSize = new Size(55, 55);
			beam.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_ComboImg[(int)BitmapManagerAngle.Images.pic3]));
			beam.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_ComboImg[(int)BitmapManagerAngle.Images.pic4]));
			beam.Items.Add(new ImageComboItem(0));
			beam.Items.Add(new ImageComboItem(1));

			position.Items.Clear();
			position.ImageList.ImageSize = new Size(55, 55);
			// The order is reversed here: item 0 shows the pic6 bitmap and item 1 shows pic5.
			position.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_ComboImg[(int)BitmapManagerAngle.Images.pic6]));
			position.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_ComboImg[(int)BitmapManagerAngle.Images.pic5]));
			position.Items.Add(new ImageComboItem(0));
			position.Items.Add(new ImageComboItem(1));

			cm66Position.Items.Clear();
			cm66Position.ImageList.ImageSize = new Size(55, 55);
			cm66Position.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_ComboImg[(int)BitmapManagerAngle.Images.pic7]));
			cm66Position.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_ComboImg[(int)BitmapManagerAngle.Images.pic8]));
			cm66Position.Items.Add(new ImageComboItem(0));
			cm66Position.Items.Add(new ImageComboItem(1));
		}

		/// <summary>
		/// The eight tests cover each combination of welded or bolted at the main member, welded or
		/// bolted at the beam, and long_p or short_p position. For example, bolted to main, welded
		/// to beam and short_p selects pic6, which is m_Img[5]. If a field holds any other value,
		/// no test matches and the background stays as it was.
		/// </summary>
		public void ManageBitmaps()
		{
			if(m_Angle.joint2main==Data.FixType.welded && m_Angle.joint2beam==Data.FixType.welded && m_Angle.position==Data.Position.long_p)
			{
				m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[(int)Images.pic1]);		
			}
			if(m_Angle.joint2main==Data.FixType.welded && m_Angle.joint2beam==Data.FixType.welded && m_Angle.position==Data.Position.short_p)
			{
				m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[(int)Images.pic2]);		
			}
			if(m_Angle.joint2main==Data.FixType.welded && m_Angle.joint2beam==Data.FixType.bolted && m_Angle.position==Data.Position.long_p)
			{
				m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[(int)Images.pic3]);		
			}
			if(m_Angle.joint2main==Data.FixType.welded && m_Angle.joint2beam==Data.FixType.bolted && m_Angle.position==Data.Position.short_p)
			{
				m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[(int)Images.pic4]);		
			}
			if(m_Angle.joint2main==Data.FixType.bolted && m_Angle.joint2beam==Data.FixType.welded && m_Angle.position==Data.Position.long_p)
			{
				m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[(int)Images.pic5]);		
			}
			if(m_Angle.joint2main==Data.FixType.bolted && m_Angle.joint2beam==Data.FixType.welded && m_Angle.position==Data.Position.short_p)
			{
				m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[(int)Images.pic6]);		
			}
			if(m_Angle.joint2main==Data.FixType.bolted && m_Angle.joint2beam==Data.FixType.bolted && m_Angle.position==Data.Position.long_p)
			{
				m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[(int)Images.pic7]);		
			}
			if(m_Angle.joint2main==Data.FixType.bolted && m_Angle.joint2beam==Data.FixType.bolted && m_Angle.position==Data.Position.short_p)
			{
				m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[(int)Images.pic8]);		
			}
			
		}
	}
}
