/*
 * Edits one stiffener's settings for either the left or the right side: top, bottom and edge cuts,
 * cut length, thickness, length, material and the bolted or welded joint to the beam. The host
 * calls SetLayout to register units and minimum values, SetDialog to load stored values into the
 * boxes, and SetData to write the boxes back. While the user works, event handlers update the
 * shared data directly: leaving a top or bottom cut box recomputes the stiffener width, and a new
 * joint choice swaps the preview picture. Boolean flags make the handlers return early while the
 * code itself is filling controls.
 */
using REX.Common.Robot.Tools;
using REX.Common.Engine.Controls;
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using Autodesk.REX.Framework;

using REX.Mathematics;
using REX.Controls.Forms; // REXControls
using REX.Controls.Common; // REXDFM
using REX.Common; // REXDFM
using REX.DSteelConnBeamData;
using StiffType = REX.DSteelConnBeamData.Data.SelectionParams.StiffType; // Data.SelectionParams

namespace REX.DSteelConnComponents {
	public partial class UsrCtrlStiffener : REX.Common.REXExtensionControl, RassExtensionDialInterface {

		private REX.DSteelConnBeamData.Data m_Data;
		private REX.DSteelConnBeamData.Data.StiffParams m_Stiff;
		private REX.Common.REXDFM dfm;

		private PictureBox m_Picture;
		/// <summary>
		/// Four preview resource names, used by SetBitmap in this order: short bolted, short
		/// welded, long bolted, long welded.
		/// </summary>
		private string[] m_Img;
		/// <summary>
		/// Chooses stiffLeft or stiffRight from the selection and picks the flip applied to the
		/// combo images; EnableControls also enables or disables the group box only when this is
		/// true.
		/// </summary>
		private bool m_IsLeft;
		/// <summary>
		/// Set while VisibleChanged rebuilds the combo, so a second VisibleChanged does nothing
		/// during the rebuild.
		/// </summary>
		bool visibleEventFlag = false;
		/// <summary>
		/// Set during the combo rebuild so that the SelectedIndexChanged events raised by clearing
		/// and reselecting do not overwrite joint2beam.
		/// </summary>
		bool selectedItemEventFlag = false;
		StiffType m_StiffType;
		/// <summary>
		/// Holds four 55x55 images loaded in the constructor: indices 0 and 1 serve a short
		/// stiffener and 2 and 3 a long one.
		/// </summary>
		private ImageList m_ComboImg = new ImageList();
		ResourceManager m_ResourceManager;
		/// <summary>
		/// True only while SetDialog runs, so handlers fired by filling the controls return at
		/// once.
		/// </summary>
		private bool SetDialogFlag = false;

		/// <summary>
		/// The combos array must hold at least four resource names; the order in which they are
		/// added fixes the image indices that VisibleChanged relies on.
		/// </summary>
		internal UsrCtrlStiffener(REXExtension Ext, PictureBox pict, string[] img, string[] combos, REX.DSteelConnBeamData.Data.StiffParams stiff, REX.DSteelConnBeamData.Data data, bool isLeft, ResourceManager ResourceManager)
			: base(Ext)
		{
			InitializeComponent();
			dfm = ThisExtension.DFM; 
			m_Data = data;
			m_Stiff = stiff;

			m_Picture = pict;
			m_Img = img;
			m_IsLeft = isLeft;
			m_StiffType = (isLeft) ? m_Data.Selection.stiffLeft : m_Data.Selection.stiffRight;

			m_ResourceManager = ResourceManager;

			m_ComboImg.ColorDepth = ColorDepth.Depth24Bit;
			m_ComboImg.ImageSize = new System.Drawing.Size(55, 55);
            m_ComboImg.Images.Add(new System.Drawing.Bitmap((System.Drawing.Bitmap)m_ResourceManager.GetObject(combos[0])));
            m_ComboImg.Images[0].RotateFlip(m_IsLeft ? System.Drawing.RotateFlipType.RotateNoneFlipX : System.Drawing.RotateFlipType.RotateNoneFlipNone);

			m_ComboImg.Images.Add(new System.Drawing.Bitmap((System.Drawing.Bitmap)m_ResourceManager.GetObject(combos[1])));
            m_ComboImg.Images[1].RotateFlip(m_IsLeft ? System.Drawing.RotateFlipType.RotateNoneFlipX : System.Drawing.RotateFlipType.RotateNoneFlipNone);

			m_ComboImg.Images.Add(new System.Drawing.Bitmap((System.Drawing.Bitmap)m_ResourceManager.GetObject(combos[2])));
            m_ComboImg.Images[2].RotateFlip(m_IsLeft ? System.Drawing.RotateFlipType.RotateNoneFlipX : System.Drawing.RotateFlipType.RotateNoneFlipNone);

			m_ComboImg.Images.Add(new System.Drawing.Bitmap((System.Drawing.Bitmap)m_ResourceManager.GetObject(combos[3])));
            m_ComboImg.Images[3].RotateFlip(m_IsLeft ? System.Drawing.RotateFlipType.RotateNoneFlipX : System.Drawing.RotateFlipType.RotateNoneFlipNone);
			// Adjust combo
			Conn2BeamComboBoxImage.AdjustToCurrentResolution();
		}

		/// <summary>
		/// Cut values may be zero, but thickness and length have a floor of 1E-12, which rules out
		/// zero. The material list is cleared before it is filled, so repeated calls do not
		/// duplicate entries.
		/// </summary>
		public void SetLayout() {
			REXTools.UpdateUnitName(ThisExtension, this);
			// vyrazne zvetsene jednotky
            dfm.AddUnitObject(h1sEditBox, EUnitType.Length, 1);
            dfm.AddUnitObject(h2sEditBox, EUnitType.Length, 1);
            dfm.AddUnitObject(csEditBox, EUnitType.Length, 1);
            dfm.AddUnitObject(l1sEditBox, EUnitType.Length, 1);
            dfm.AddUnitObject(tsEditBox, EUnitType.Length, 1);
            dfm.AddUnitObject(lsEditBox, EUnitType.Length, 1);

            // minimalni hodnoty
            dfm.SetBaseMinValue(h1sEditBox, true, 0.0);
            dfm.SetBaseMinValue(h2sEditBox, true, 0.0);
            dfm.SetBaseMinValue(csEditBox, true, 0.0);
            dfm.SetBaseMinValue(l1sEditBox, true, 0.0);
            dfm.SetBaseMinValue(tsEditBox, true, 1E-12);
            dfm.SetBaseMinValue(lsEditBox, true, 1E-12);

			MaterialComboBox.Items.Clear();
			MaterialComboBox.Items.AddRange(m_Data.Global.availableMaterials);
		}
		// vyplni se dialogy daty
		public void SetDialog() {

			SetDialogFlag = true;

            dfm.SetDataBase(h1sEditBox, m_Stiff.cutsParams.top);
            dfm.SetDataBase(h2sEditBox, m_Stiff.cutsParams.bottom);
            dfm.SetDataBase(csEditBox, m_Stiff.cutsParams.edge);
            dfm.SetDataBase(l1sEditBox, m_Stiff.cutsParams.length);

            dfm.SetDataBase(tsEditBox, m_Stiff.thick);
            dfm.SetDataBase(lsEditBox, m_Stiff.length);            

			MaterialComboBox.Text = m_Stiff.materialName;

			// Resetting both flags ensures the next VisibleChanged runs the full combo rebuild.
			m_StiffType = (m_IsLeft) ? m_Data.Selection.stiffLeft : m_Data.Selection.stiffRight;
			// na visibleChanged by se pak delalo nekolikrat
			visibleEventFlag = false;
			selectedItemEventFlag = false;

			// povoleni prvkov
			this.EnableLongStiffControls();

			SetDialogFlag = false;
		}
		public void SetData() {
            m_Stiff.cutsParams.top = dfm.GetDataBase(h1sEditBox);
            m_Stiff.cutsParams.bottom = dfm.GetDataBase(h2sEditBox);
            m_Stiff.cutsParams.edge = dfm.GetDataBase(csEditBox);
            m_Stiff.cutsParams.length = dfm.GetDataBase(l1sEditBox);

            m_Stiff.thick = dfm.GetDataBase(tsEditBox);
            m_Stiff.length = dfm.GetDataBase(lsEditBox);
			// Index 1 means welded; any other index, including -1 when nothing is selected, is
			// stored as bolted.
			m_Stiff.joint2beam = (Conn2BeamComboBoxImage.SelectedIndex == 1) ? Data.FixType.welded : Data.FixType.bolted;
			m_Stiff.materialName = MaterialComboBox.Text;			
		}
		/// <summary>
		/// The edit boxes follow the stiffener type whatever enable is. Only the left panel's group
		/// box follows enable, so when VisibleChanged passes false for a symmetrical selection, the
		/// left panel is locked and the right one stays editable.
		/// </summary>
		public void EnableControls(bool enable) {

			EnableLongStiffControls();

			if (m_IsLeft) {
				TittleGroupBox.Enabled = enable;
			}
		}
		// povoleni prvkov pre dlhe tuhosti
		public void EnableLongStiffControls() {
			// True only for long_s; it enables the top, bottom and cut-length boxes, while the
			// edge, thickness and length boxes are left as they are.
			bool stType = (m_IsLeft) ? m_Data.Selection.stiffLeft == Data.SelectionParams.StiffType.long_s : m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.long_s;
			REX.Controls.Common.EOnDisable enab = (stType) ? REX.Controls.Common.EOnDisable.Standard : REX.Controls.Common.EOnDisable.KeepBackColor1;

            h1sEditBox.Enabled = stType;
            h1sEditBox.OnDisableAction = enab;

            h2sEditBox.Enabled = stType;
            h2sEditBox.OnDisableAction = enab;

            l1sEditBox.Enabled = stType;
            l1sEditBox.OnDisableAction = enab;
		}

		/// <summary>
		/// Index 0 stores bolted and any other index stores welded; the handler then redraws the
		/// preview and asks the extension to refresh its layouts.
		/// </summary>
		private void Conn2BeamComboBoxImage_SelectedIndexChanged(object sender, EventArgs e) {
			if (selectedItemEventFlag) return;
			if (SetDialogFlag) return;
			ComboBox cmb = sender as ComboBox;
			m_Stiff.joint2beam = (cmb.SelectedIndex == 0) ? Data.FixType.bolted : Data.FixType.welded;
			this.SetBitmap();
			((RassExtensionInterface)ThisExtension).SetVisibleLayouts();
		}

        /// <summary>
        /// On a symmetrical selection, the left panel copies the right side's values before its
        /// combo is rebuilt, so the rebuilt combo shows the copied joint type.
        /// </summary>
        private void UsrCtrlStiffener_VisibleChanged(object sender, EventArgs e) {
			if (visibleEventFlag) return;
			if (SetDialogFlag) return;
			this.EnableControls(!m_Data.Selection.symmetrical);

			if (m_IsLeft && m_Data.Selection.symmetrical) {
				((UsrCtrlAngles)this.Parent.Parent.Parent).CopyRightToLeft();
			}

			this.SetBitmap();
			m_StiffType = (m_IsLeft) ? m_Data.Selection.stiffLeft : m_Data.Selection.stiffRight;
			bool isShort = m_StiffType == StiffType.short_s; 

			visibleEventFlag = true;
			selectedItemEventFlag = true;

			this.Conn2BeamComboBoxImage.Items.Clear();
			this.Conn2BeamComboBoxImage.ImageList.Images.Clear();
			this.Conn2BeamComboBoxImage.ImageList.ImageSize = new System.Drawing.Size(55, 55);

			// For a long stiffener, stored images 2 and 3 become combo images 0 and 1, so the
			// combo index still means 0 for bolted and 1 for welded.
			this.Conn2BeamComboBoxImage.ImageList.Images.Add(m_ComboImg.Images[(isShort) ? 0 : 2]);
			this.Conn2BeamComboBoxImage.ImageList.Images.Add(m_ComboImg.Images[(isShort) ? 1 : 3]);
			// combo
            this.Conn2BeamComboBoxImage.Items.Add(new ImageComboItem(0)); // naviazanie na obraz index 0
			this.Conn2BeamComboBoxImage.Items.Add(new ImageComboItem(1)); // naviazanie na obraz index 1

			// A joint2beam equal to zero selects item 0 and anything else selects item 1; this
			// fires SelectedIndexChanged, which the flags set above suppress.
			this.Conn2BeamComboBoxImage.SelectedIndex = (m_Stiff.joint2beam == 0) ? 0 : 1;

			visibleEventFlag = false;
			selectedItemEventFlag = false;
		}
		// set bitmapy
		private void SetBitmap() {
			m_StiffType = (m_IsLeft) ? m_Data.Selection.stiffLeft : m_Data.Selection.stiffRight;
			bool isShort = m_StiffType == StiffType.short_s; 

			// short, connection layout Data.FixType.welded, bolted
			if ((isShort && m_Stiff.joint2beam == Data.FixType.bolted)) {
				this.m_Picture.BackgroundImage = (System.Drawing.Bitmap)m_ResourceManager.GetObject(this.m_Img[0]);
			}
			if ((isShort && m_Stiff.joint2beam == Data.FixType.welded)) {
				this.m_Picture.BackgroundImage = (System.Drawing.Bitmap)m_ResourceManager.GetObject(this.m_Img[1]);
			}
			if ((!isShort && m_Stiff.joint2beam == Data.FixType.bolted)) {
				this.m_Picture.BackgroundImage = (System.Drawing.Bitmap)m_ResourceManager.GetObject(this.m_Img[2]);
			}
			if ((!isShort && m_Stiff.joint2beam == Data.FixType.welded)) {
				this.m_Picture.BackgroundImage = (System.Drawing.Bitmap)m_ResourceManager.GetObject(this.m_Img[3]);
			}
		}

		private void h1sEditBox_Leave(object sender, EventArgs e) {
            m_Stiff.cutsParams.top = dfm.GetDataBase(h1sEditBox);
			// The width is the girder height minus both flanges and both cuts; for example h 300,
			// tf 10, top 20 and bottom 15 give 300 - 20 - 20 - 15 = 245. The bottom value comes
			// from the stored data, not from its box.
			m_Stiff.width.val = m_Data.Girder.Dimens.h - 2 * m_Data.Girder.Dimens.tf - m_Stiff.cutsParams.top - m_Stiff.cutsParams.bottom;
			((RassExtensionInterface)ThisExtension).SetE1();
		}

		/// <summary>
		/// Mirrors the top-cut handler: it stores the bottom cut, recomputes the width with the
		/// stored top cut, then calls SetE1.
		/// </summary>
		private void h2sEditBox_Leave(object sender, EventArgs e) {
            m_Stiff.cutsParams.bottom = dfm.GetDataBase(h2sEditBox);
            m_Stiff.width.val = m_Data.Girder.Dimens.h - 2 * m_Data.Girder.Dimens.tf - m_Stiff.cutsParams.top - m_Stiff.cutsParams.bottom;
			((RassExtensionInterface)ThisExtension).SetE1();
		}
	}
}
