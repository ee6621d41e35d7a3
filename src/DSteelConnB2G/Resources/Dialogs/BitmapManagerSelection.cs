/*
 * Keeps a picture box and an image combo box in step with the joint element type reported by the
 * extension's component-type control. The constructor checks two lists of resource names and
 * stores them. The entries are loaded by name through the project's resource manager. Initialize
 * must hand over the combo before ManageBitmaps or ElementsComboChanged run, since both use it
 * directly. ManageBitmaps rebuilds the picture, the combo images and the preselected item.
 * ElementsComboChanged turns the selected index into stiffener types and left/right plate or angle
 * existence in the shared Data, then calls ManageBitmaps to redraw.
 */
using System;
using System.Windows.Forms;
using REX.Common;
using System.Drawing;
using REX.DSteelConnBeamData;
using REX.DSteelConnB2G.Properties;
using REX.Common.Engine.Controls;

namespace REX.DSteelConnB2G.Resources.Dialogs
{
	class BitmapManagerSelection
	{
		/// <summary>
		/// Matches the signature of ResourceManager.GetObject(string), so that method can be bound
		/// to it and called by resource name in ManageBitmaps.
		/// </summary>
		public delegate object GetObjectDelegate(string name);
		
		/// <summary>
		/// Required lengths of the combo and picture name arrays; ManageBitmaps indexes both with
		/// the element type cast to int, so only values 0 to 21 are in range.
		/// </summary>
		const int combos_size = 22;
		const int picture_size = 22;

		Extension ext;

		PictureBox m_Picture;
		ComboBoxImage m_Combo;

        private Data m_Data;
        private string[] m_Img;
        private string[] m_ComboImg;

        /// <summary>
        /// Rejects either array unless its length is exactly 22, so a wrong list fails here rather
        /// than as an index error later. Ext must be an Extension or the cast throws
        /// InvalidCastException; its Data is cached for the selection flags read later.
        /// </summary>
        public BitmapManagerSelection(REXExtension Ext, PictureBox m_Pict, string[] img, string[] combos) {
			m_Picture = m_Pict;
            if (img.Length != picture_size)
			throw new Exception("I expected image list length: " + picture_size + ", but very unfortunatelly the length I have is: " +  img.Length);
            m_Img = img;

            if (combos.Length != combos_size)
                throw new Exception("I expected image list length: " + combos_size + ", but very unfortunatelly the length I have is: " + combos.Length);
            m_ComboImg = combos;


			ext = (Extension)Ext;
			m_Data = ext.Data;

        }

        /// <summary>
        /// Must be called before ManageBitmaps or ElementsComboChanged, because m_Combo stays null
        /// until then.
        /// </summary>
        public void Initialize(ref ComboBoxImage combo)
        {
			m_Combo = combo;
        }
        
        

        /// <summary>
        /// Returns true for exactly the twelve element types that ManageBitmaps gives their own set
        /// of combo images; every other type gets a single image chosen by its numeric value.
        /// </summary>
        public bool IsComboVisible()
		{
            switch (ext.ControlSelection.ctrlComponentType.GetElemType())
            {
                case Data.ElemTypeG.r_stiff_short:
                case Data.ElemTypeG.r_stiff_long:
                case Data.ElemTypeG.l_stiff_short_r_stiff_short:
                case Data.ElemTypeG.l_stiff_short_r_stiff_long:
                case Data.ElemTypeG.l_stiff_long_r_stiff_short:
                case Data.ElemTypeG.l_stiff_long_r_stiff_long:
                case Data.ElemTypeG.l_seats_r_seats_angles:
                case Data.ElemTypeG.l_seats_angles_r_seats:
                case Data.ElemTypeG.l_seats_angles_r_seats_angles:
                case Data.ElemTypeG.l_seats_plates_r_seats_plates:
                case Data.ElemTypeG.l_seats_plates_r_seats:
                case Data.ElemTypeG.l_seats_r_seats_plates:
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// Verwaltet die Bitmaps
        /// </summary>
        public void ManageBitmaps()
		{
			// Items and images are both cleared so the item numbers added below start at 0 again
			// and line up with the image positions.
			m_Combo.Items.Clear();
            m_Combo.ImageList.ImageSize = new Size(55, 55);
			m_Combo.ImageList.Images.Clear();

            // Bitmap
            Data.ElemTypeG et = ext.ControlSelection.ctrlComponentType.GetElemType();
            GetObjectDelegate ob = Properties.Resources.ResourceManager.GetObject;
            // The main picture is looked up by the element type's numeric value, the same scheme
            // the default branch uses for its combo image.
            m_Picture.BackgroundImage = (Bitmap)ob(m_Img[(int)et]);
                        
            // Each branch adds images in a fixed order and then one item per image, numbered from
            // 0, so an item's number is the position of its image. Symmetrical layouts get fewer
            // choices: one image for the seat types, two for the stiffener types.
            switch (et )
			{
                case Data.ElemTypeG.r_stiff_short:
                case Data.ElemTypeG.r_stiff_long:
                    m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[ 2 ]));
					m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[3]));	

					m_Combo.Items.Add(new ImageComboItem(0));
					m_Combo.Items.Add(new ImageComboItem(1));
            		break;

                case Data.ElemTypeG.l_seats_r_seats_angles:
                case Data.ElemTypeG.l_seats_angles_r_seats:
                case Data.ElemTypeG.l_seats_angles_r_seats_angles:
					if (!m_Data.Selection.symmetrical)
					{
						m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[ 13 ]));
                        m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[14]));
                        m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[15]));
												
						m_Combo.Items.Add(new ImageComboItem(0));
						m_Combo.Items.Add(new ImageComboItem(1));
						m_Combo.Items.Add(new ImageComboItem(2));
					}
					else 
					{
                        m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[15]));
						m_Combo.Items.Add(new ImageComboItem(0));
					}

            		break;

                case Data.ElemTypeG.l_seats_plates_r_seats_plates:
                case Data.ElemTypeG.l_seats_plates_r_seats:
                case Data.ElemTypeG.l_seats_r_seats_plates:
					if (!m_Data.Selection.symmetrical)
					{
                        m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[21]));
                        m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[20]));
                        m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[19]));
						

						m_Combo.Items.Add(new ImageComboItem(0));
						m_Combo.Items.Add(new ImageComboItem(1));
						m_Combo.Items.Add(new ImageComboItem(2));
					}
					else 
					{
                        m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[19]));
						m_Combo.Items.Add(new ImageComboItem(0));
					}
            		break;

                case Data.ElemTypeG.l_stiff_short_r_stiff_short:
                case Data.ElemTypeG.l_stiff_short_r_stiff_long:
                case Data.ElemTypeG.l_stiff_long_r_stiff_short:
                case Data.ElemTypeG.l_stiff_long_r_stiff_long:

					if (!m_Data.Selection.symmetrical)
					{
                        // The order of these four images fixes the index meaning used by
                        // ElementsComboChanged: 1 and 3 give a long left stiffener, 2 and 3 a long
                        // right one.
                        m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[ 8 ]));
                        m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[10]));
                        m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[ 9 ]));	
                        m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[11]));
						

						m_Combo.Items.Add(new ImageComboItem(0));
						m_Combo.Items.Add(new ImageComboItem(1));
						m_Combo.Items.Add(new ImageComboItem(2));
						m_Combo.Items.Add(new ImageComboItem(3));
					}
					else 
					{
                        m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[8]));
                        m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[11]));

						m_Combo.Items.Add(new ImageComboItem(0));
						m_Combo.Items.Add(new ImageComboItem(1));
					}
					
            		break;

                default:
                    m_Combo.ImageList.Images.Add((Bitmap)ob(m_ComboImg[(int)et]));
					m_Combo.Items.Add(new ImageComboItem(0));
					break;

			}


			// Preselects the item for the current element type. Example, asymmetrical
			// l_stiff_short_r_stiff_long: four items exist, index 2 is chosen, and
			// ElementsComboChanged maps 2 to a short left and a long right stiffener. Types not
			// listed here get 0.
			switch (et)
            {
                case Data.ElemTypeG.l_seats_r_seats_plates:				
				case Data.ElemTypeG.r_stiff_short:
				m_Combo.SelectedIndex = 0;
				break;

                case Data.ElemTypeG.r_stiff_long:
                case Data.ElemTypeG.l_stiff_long_r_stiff_short:
                case Data.ElemTypeG.l_seats_angles_r_seats:
                case Data.ElemTypeG.l_seats_plates_r_seats:
				m_Combo.SelectedIndex = 1;
				break;

                case Data.ElemTypeG.l_stiff_short_r_stiff_long:
				m_Combo.SelectedIndex = 2;
				break;

				default:
					m_Combo.SelectedIndex = 0;
					break;

            }
        
            // Da die letzten drei Bitmaps rechte Äquivalente zu den drei linken ersten haben
			// wird diese Zunahme manuell erledigt
			if (m_Data.Selection.symmetrical)
			{
				// Symmetrical seats have a single item, so index 0 is the only choice.
				if (et == Data.ElemTypeG.l_seats_angles_r_seats_angles  ||  
					et == Data.ElemTypeG.l_seats_plates_r_seats_plates)
				{
					m_Combo.SelectedIndex = 0;
				}

				// With two symmetrical stiffener items, index 1 is the one ElementsComboChanged
				// turns into long stiffeners on both sides.
				if (et == Data.ElemTypeG.l_stiff_long_r_stiff_long)
				{
					m_Combo.SelectedIndex = 1;
				}		
			}
			else 
			{
				// The asymmetrical two-sided seat types take index 2, which ElementsComboChanged
				// maps to a plate or angle on both sides.
				if (et == Data.ElemTypeG.l_seats_angles_r_seats_angles  ||  
					et == Data.ElemTypeG.l_seats_plates_r_seats_plates)
				{
					m_Combo.SelectedIndex = 2;
				}

				if (et == Data.ElemTypeG.l_stiff_long_r_stiff_long)
				{
					// Index 3 maps to long stiffeners on both sides.
					m_Combo.SelectedIndex = 3;
				}		
			}

			m_Combo.Refresh();

        }

        /// <summary>
        /// Reads the combo's index, writes the matching choice into the selection data, then
        /// rebuilds the images through ManageBitmaps. The blocks are separate ifs run in order, so
        /// more than one can apply in a single call.
        /// </summary>
        public void ElementsComboChanged()
        {
            int i = m_Combo.SelectedIndex;
            // -1 means the combo has no selected item; nothing is changed and nothing is redrawn.
            if (i == -1)
                return;

            Data.SelectionParams sa = m_Data.Selection;

            if (sa.stiff && sa.beamExistLeft)
            {
                // Symmetrical stiffeners offer two items: index 1 makes both sides long, index 0
                // both short.
                if (sa.symmetrical)
                {
                    sa.stiffLeft = (i == 1 ? Data.SelectionParams.StiffType.long_t : Data.SelectionParams.StiffType.short_t);
                    sa.stiffRight = (i == 1 ? Data.SelectionParams.StiffType.long_t : Data.SelectionParams.StiffType.short_t);
                }
                else
                {
                    // The index acts as two bits: i = 3 gives long on both sides, i = 1 long left
                    // and short right, i = 2 short left and long right, i = 0 short on both.
                    sa.stiffLeft = ((i == 1 || i == 3) ? Data.SelectionParams.StiffType.long_t : Data.SelectionParams.StiffType.short_t);
                    sa.stiffRight = ((i == 2 || i == 3) ? Data.SelectionParams.StiffType.long_t : Data.SelectionParams.StiffType.short_t);
                }
            }

            if (sa.stiff && !sa.beamExistLeft)
            {
                // With no left beam only the right stiffener is set: index 1 long, anything else
                // short.
                sa.stiffRight = (i == 1 ? Data.SelectionParams.StiffType.long_t : Data.SelectionParams.StiffType.short_t);
            }

            if (sa.seat && sa.plate && sa.beamExistLeft)
            {
                // 0 keeps only the right plate, 1 only the left, 2 both; any other index leaves
                // both flags untouched.
                switch (i)
                {
                    case 0:
                        m_Data.PlateLeft.exist = false;
                        m_Data.PlateRight.exist = true;
                        break;

                    case 1:
                        m_Data.PlateLeft.exist = true;
                        m_Data.PlateRight.exist = false;
                        break;

                    case 2:
                        m_Data.PlateLeft.exist = true;
                        m_Data.PlateRight.exist = true;
                        break;
                }
            }

            if (sa.seat && sa.angle && sa.beamExistLeft)
            {
                // Same index meaning as for plates, applied to the angles.
                switch (i)
                {
                    case 0:
                        m_Data.AngleLeft.exist = false;
                        m_Data.AngleRight.exist = true;
                 break;

                    case 1:
                        m_Data.AngleLeft.exist = true;
                        m_Data.AngleRight.exist = false;
                        break;

                    case 2:
                        m_Data.AngleLeft.exist = true;
                        m_Data.AngleRight.exist = true;
                    break;
                }
            }

            // Without seats, plates exist on both sides whatever the index.
            if (!sa.seat && sa.plate && sa.beamExistLeft)
            {
                m_Data.PlateRight.exist = true;
                m_Data.PlateLeft.exist = true;
            }

            if (!sa.seat && sa.angle && sa.beamExistLeft)
            {
                m_Data.AngleRight.exist = true;
                m_Data.AngleLeft.exist = true;
            }

            // Runs last so it clears any left plate or angle set above whenever there is no left
            // beam.
            if (!sa.beamExistLeft)
            {
                m_Data.AngleLeft.exist = false;
                m_Data.PlateLeft.exist = false;
            }


            // Redraws picture and combo from the element type that ctrlComponentType reports at
            // this point.
            ManageBitmaps();

        }

    }
}
