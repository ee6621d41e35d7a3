/*
 * Builds preview pictures for a connection dialog by stacking bitmap resources onto a new bitmap
 * the size of a WinForms PictureBox, then assigning that bitmap as the box's image. Draw picks the
 * beam2beam or column2column path and remembers it. The path then switches on the tab the instance
 * was built for and on the shared flangePlatesExist flag, which chooses the Symm or the NonSymm
 * set of drawing methods. Each drawing method reads the static Parameters object: the section
 * type, the plate-presence bitmask, the per-side joint types, the calculation code and the "same"
 * flags decide which layers are drawn and in what order. Callers change fields through Params and
 * call ReDraw to refresh the picture.
 */
using System;
using System.Drawing;
using static REX.DSteelConnSplice.Data;

namespace REX.DSteelConnSplice.Resources.Dialogs;

using Resources = REX.DSteelConnSplice.Properties.Resources;

/// <summary>
/// Each instance is tied to one PictureBox and one tab, but the Parameters and the flange-plate
/// flag are static. Every instance therefore reads and draws from the same state, and each new
/// instance resets that state.
/// </summary>
internal class ImageDrawing {

	#region Parameters class

	/// <summary>
	/// Holds the drawing options that the methods below read. The bit properties are plain
	/// constants, combined with | and tested with &amp; against PlatesExist.
	/// </summary>
	public class Parameters {
		public enum TYPE_SECTION {
			TYPE_I = 0,
			TYPE_R = 1
		}

		/// <summary>
		/// The joint type chosen for one side of a web or flange. Bolded is an alias with the same
		/// value as Bolted, so setting it behaves exactly like Bolted in every switch below.
		/// </summary>
		public enum JointType {
			Bolted = 0,
			Welded = 1,
			Bolded = Bolted
		}

		/// <summary>
		/// The index of a side in the joint arrays below.
		/// </summary>
		public enum BoltJointSide {
			/// <summary>
			/// In the beam2beam methods, index 0 is drawn with the Right images and index 1 with
			/// the Left images. The beam2beam flange-bolt dispatch passes index 1 as leftSide and
			/// index 0 as rightSide to keep that pairing.
			/// </summary>
			Right = 0,
			Left = 1
		}

		/// <summary>
		/// Only the bolt tabs read this value, to choose between the plain and the _PN90 bolt
		/// layers. A value outside the two members draws no bolts at all, because every CalcCode
		/// switch has no matching case for it.
		/// </summary>
		public enum Calc_Code {
			Code_EC32 = 0,
			Code_PN90 = 1
		}

		/// <summary>
		/// Bit 0x001 of PlatesExist, shared by both subtypes. When it is clear, the Geometry,
		/// Settings, Welds and WebBolts pictures leave out the web plate and all of its joint
		/// layers.
		/// </summary>
		public static int WEB_PLATE_EXIST {
			get { return 0x001; }
		}

		/// <summary>
		/// Bit 0x002. In the column2column methods the same bit is read as
		/// EXTERNAL_RIGHT_PLATE_EXIST.
		/// </summary>
		public static int EXTERNAL_UP_PLATE_EXIST {
			get { return 0x002; }
		}

		public static int INTERNAL_UP_PLATE_EXIST {
			get { return 0x004; }
		}

		public static int INTERNAL_DOWN_PLATE_EXIST {
			get { return 0x008; }
		}

		public static int EXTERNAL_DOWN_PLATE_EXIST {
			get { return 0x010; }
		}

		/// <summary>
		/// 0x001 | 0x004 | 0x002 | 0x008 | 0x010 = 0x1F (31). This is the value PlatesExist starts
		/// with.
		/// </summary>
		public static int B2B_ALL_PLATES_EXIST {
			get { return WEB_PLATE_EXIST |
						 INTERNAL_UP_PLATE_EXIST |
						 EXTERNAL_UP_PLATE_EXIST |
						 INTERNAL_DOWN_PLATE_EXIST |
						 EXTERNAL_DOWN_PLATE_EXIST; }
		}

		/// <summary>
		/// These four column2column bits reuse the beam2beam values: right external and internal
		/// match up external and internal (0x002, 0x004), and left internal and external match down
		/// internal and external (0x008, 0x010). One PlatesExist value is read under either naming,
		/// depending on the subtype being drawn.
		/// </summary>
		public static int EXTERNAL_RIGHT_PLATE_EXIST {
			get { return 0x002; }
		}

		public static int INTERNAL_RIGHT_PLATE_EXIST {
			get { return 0x004; }
		}

		public static int INTERNAL_LEFT_PLATE_EXIST {
			get { return 0x008; }
		}

		public static int EXTERNAL_LEFT_PLATE_EXIST {
			get { return 0x010; }
		}

		/// <summary>
		/// Also equals 0x1F. The default PlatesExist set from B2B_ALL_PLATES_EXIST therefore marks
		/// every column2column plate as present too.
		/// </summary>
		public static int C2C_ALL_PLATES_EXIST {
			get { return WEB_PLATE_EXIST |
						 EXTERNAL_RIGHT_PLATE_EXIST |
						 INTERNAL_RIGHT_PLATE_EXIST |
						 INTERNAL_LEFT_PLATE_EXIST |
						 EXTERNAL_LEFT_PLATE_EXIST; }
		}

		/// <summary>
		/// A two-element array indexed by side. New array elements default to 0, so both sides
		/// start as Bolted. The drawing loops index elements 0 and 1 directly, so replacing an
		/// array with a shorter one throws IndexOutOfRangeException on the next draw.
		/// </summary>
		public JointType[] WebJoint;
		/// <summary>
		/// Drives the up-flange plate joints in beam2beam and the right plate joints in
		/// column2column, for both sides.
		/// </summary>
		public JointType[] FlangeUpJoint;
		/// <summary>
		/// Drives the down-flange plate joints in beam2beam and the left plate joints in
		/// column2column.
		/// </summary>
		public JointType[] FlangeDownJoint;

		public TYPE_SECTION TypeSec;
		/// <summary>
		/// A bitmask of the *_PLATE_EXIST bits. Example: 0x1F with the internal-up bit removed
		/// gives 0x1B. Then 0x1B &amp; 0x002 = 0x002 and 0x1B &amp; 0x004 = 0, so the flange loops
		/// take the external-only branch for the upper plates.
		/// </summary>
		public int PlatesExist;

		/// <summary>
		/// Read only by the WebPlates tab methods. True draws the one-plate layer and false draws
		/// the two-plate layer, regardless of PlatesExist.
		/// </summary>
		public bool OneWebPlate;

		/// <summary>
		/// The Same* flags are read only by the Settings tab methods. SameMaterials swaps the plate
		/// layers, SameBolts swaps the bolted joints, SameWebWelds swaps the welded web joints and
		/// SameFlangesWelds swaps the welded flange joints, each for its Settings_ variant.
		/// </summary>
		public bool SameMaterials;
		public bool SameBolts;
		public bool SameWebWelds;
		public bool SameFlangesWelds;

		/// <summary>
		/// Read by the web-bolt and flange-bolt tabs to pick the bolt layer variant.
		/// </summary>
		public Calc_Code CalcCode;

		public Parameters() {
			WebJoint = new JointType[2];
			FlangeUpJoint = new JointType[2];
			FlangeDownJoint = new JointType[2];
			PlatesExist = B2B_ALL_PLATES_EXIST;

			OneWebPlate = false;
			SameMaterials = false;
			SameBolts = false;
			SameWebWelds = false;
			SameFlangesWelds = false;

			TypeSec = TYPE_SECTION.TYPE_I;

			CalcCode = Calc_Code.Code_EC32;
		}
	}

	#endregion

	/// <summary>
	/// Names the dialog tab an instance draws for. The column2column path reuses the
	/// LowerFlangePlates and UpperFlangePlates entries, and their bolt tabs, for the left and right
	/// plates.
	/// </summary>
	public enum TabType {
		Geometry,
		GeneralSettings,
		WebPlates,
		LowerFlangePlates,
		UpperFlangePlates,
		WebBolts,
		LowerPlateBolts,
		UpperPlateBolts,
		Welds,
	}
	
	/// <summary>
	/// Stored by Draw so that ReDraw can repeat the last path without the caller passing it again.
	/// </summary>
	Data.GeneralParams.SubType subType;
	/// <summary>
	/// Fixed at construction. It is the only per-instance choice besides the picture box.
	/// </summary>
	TabType tab;
	/// <summary>
	/// The target control. Its current Width and Height size every new bitmap, so resizing the box
	/// changes the canvas on the next draw.
	/// </summary>
	System.Windows.Forms.PictureBox pictureBox;

	/// <summary>
	/// Static, so one value governs every instance. When it is false the dispatchers use the
	/// NonSymm methods, and the flange plate and flange bolt tabs draw nothing.
	/// </summary>
	static bool flangePlatesExist;

	/// <summary>
	/// Static and replaced by each constructor call. The Params of every instance therefore returns
	/// the most recently created object.
	/// </summary>
	static Parameters idParams;

	/// <summary>
	/// Resets the shared flange flag to true and replaces the shared Parameters. Options that
	/// callers had set through an earlier instance stop affecting any drawing once another instance
	/// is constructed.
	/// </summary>
	public ImageDrawing(System.Windows.Forms.PictureBox pictureBox, TabType tab) {
		flangePlatesExist = true;
		this.tab = tab;
		this.pictureBox = pictureBox;
		idParams = new Parameters();
	}

	/// <summary>
	/// Returns the shared object itself, not a copy, so callers change drawing options by setting
	/// its fields and then calling ReDraw. A reference kept from before a later constructor call
	/// points to an object no drawing method reads anymore.
	/// </summary>
	public Parameters Params {
		get { return idParams; }
	}

	/// <summary>
	/// Records the subtype and renders the picture for this instance's tab. The result is assigned
	/// to the picture box synchronously, on the calling thread.
	/// </summary>
	public void Draw(Data.GeneralParams.SubType subType) {
		// Stored before the switch, so even an unsupported subtype becomes the one ReDraw repeats.
		this.subType = subType;
		switch (subType) {
			case GeneralParams.SubType.beam2beam:
				DrawImageForB2B();
				break;
			case GeneralParams.SubType.column2column:
				DrawImageForC2C();
				break;
			// Any other subtype draws nothing, and the picture box keeps whatever image it already
			// had.
			default:
				break;
		}
	}

	/// <summary>
	/// Repeats Draw with the stored subtype. Call it after changing Params or FlangePlatesExist,
	/// because neither of those triggers a redraw.
	/// </summary>
	public void ReDraw() {
		Draw(subType);
	}

	/// <summary>
	/// Write-only. Setting it changes the shared flag for all instances but does not repaint; a
	/// following ReDraw or Draw shows the effect.
	/// </summary>
	public bool FlangePlatesExist {
		set { flangePlatesExist = value; }
	}

	/// <summary>
	/// Routes the beam2beam drawing by tab. For most tabs the flange flag chooses between the Symm
	/// and NonSymm variants. The flange plate and flange bolt tabs have no NonSymm variant, so they
	/// leave the picture unchanged while the flag is false.
	/// </summary>
	private void DrawImageForB2B() {
		switch (tab) {
			case TabType.Geometry:						//AccessGeometry
				if (flangePlatesExist) 
					DrawSymmGeometryBitmaps_B2B();
				else
					DrawNonSymmGeometryBitmaps_B2B();
				break;

			case TabType.GeneralSettings:				//GeneralSettings
				if (flangePlatesExist) 
					DrawSymmSettingsBitmaps_B2B();
				else
					DrawNonSymmSettingsBitmaps_B2B();				
				break;

			case TabType.WebPlates:						//WebPlates
				if (flangePlatesExist)
					DrawSymmWebPlatesBitmaps_B2B();
				else
					DrawNonSymmWebPlatesBitmaps_B2B();
				break;

			case TabType.WebBolts:						//Bolts - Web connectors
				if (flangePlatesExist)
					DrawSymmBoltsWebBitmaps_B2B();
				else
					DrawNonSymmBoltsWebBitmaps_B2B();
				break;

			// With the flag false, this tab and the three below it skip drawing entirely, and the
			// previous image stays in the picture box.
			case TabType.LowerFlangePlates:				//FlangePlates - Down
				if (flangePlatesExist)
					DrawSymmFlangeDownPlatesBitmaps_B2B();
				break;

			case TabType.UpperFlangePlates:				//FlangePlates - Up
				if (flangePlatesExist)
					DrawSymmFlangeUpperPlatesBitmaps_B2B();
				break;

			// Index 1 goes to leftSide and index 0 to rightSide, matching BoltJointSide (Right =
			// 0, Left = 1) and the Right/Left order of the geometry loops.
			case TabType.LowerPlateBolts:				//Bolts - FlangePlates - Down
				if (flangePlatesExist)
					DrawSymmBoltsFlangeBitmaps_B2B(idParams.FlangeDownJoint[1], idParams.FlangeDownJoint[0]);
				break;

			case TabType.UpperPlateBolts:				//Bolts - FlangePlates - Up
				if (flangePlatesExist)
					DrawSymmBoltsFlangeBitmaps_B2B(idParams.FlangeUpJoint[1], idParams.FlangeUpJoint[0]);
				break;

			case TabType.Welds:							//Welds
				if (flangePlatesExist) 
					DrawSymmWeldsBitmaps_B2B();
				else
					DrawNonSymmWeldsBitmaps_B2B();
				break;
			default:
				break;
		}
	}

	#region Symm Bitmaps

	/// <summary>
	/// Stacks the beam2beam geometry picture in a fixed order: beams, upper plates, web plate with
	/// its two joints, lower plates, flange-plate joints, then the axis. Every DrawImage targets
	/// (0,0) with no size, so each resource is placed at the top-left corner and paints over
	/// whatever is already there. The order therefore decides which layer is on top.
	/// </summary>
	private void DrawSymmGeometryBitmaps_B2B() {
		int i = 0;
		// The canvas matches the picture box, and a new Bitmap starts fully blank. A picture box
		// whose width or height is zero makes this constructor throw ArgumentException.
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		// The base layer comes first, so every plate and joint layer is drawn over the beams.
		switch (idParams.TypeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.B2B_Symm_Geom_Beams, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.B2B_Symm_Geom_Beams_R, 0, 0);
				break;
		}
		
		// Plate layers are drawn only when their bit is set. For example, PlatesExist = 0x01 draws
		// just the beams, the web plate, its joints and the axis.
		if ((idParams.PlatesExist & Parameters.EXTERNAL_UP_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.B2B_Symm_External_Up_Plate, 0, 0);

		if ((idParams.PlatesExist & Parameters.INTERNAL_UP_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.B2B_Symm_Internal_Up_Plate, 0, 0);
		
		// The web joint layers are drawn only when the web plate itself is present. With the web
		// bit clear, WebJoint is ignored.
		if ((idParams.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0) {
			graph.DrawImage(Resources.B2B_Symm_Web_Plate, 0, 0);

			// i = 0 draws the Right layer and i = 1 the Left layer. For example, WebJoint =
			// {Welded, Bolted} draws Right_Welded_Web_Plate and then Left_Bolted_Web_Plate.
			for (i = 0; i < 2; i++) {
				switch (idParams.WebJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Web_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Welded_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Welded_Web_Plate, 0, 0);
								break;
						}
						break;
				}
			}
		}

		if ((idParams.PlatesExist & Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.B2B_Symm_Internal_Down_Plate, 0, 0);
		
		if ((idParams.PlatesExist & Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.B2B_Symm_External_Down_Plate, 0, 0);

		// For each side, the two bits of a flange select at most one of three mutually exclusive
		// branches: both plates, external only, or internal only. With both bits clear, that
		// flange gets no joint layer for either side.
		for (i = 0; i < 2; i++) {
			// With both upper plates present, a bolted side uses one combined Ext_Int image, while
			// a welded side stacks the separate external and internal weld images.
			if (((idParams.PlatesExist & Parameters.EXTERNAL_UP_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_UP_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Ext_Int_Up_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Ext_Int_Up_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Welded_Ext_Up_Plate, 0, 0);
								graph.DrawImage(Resources.B2B_Symm_Right_Welded_Int_Up_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Welded_Ext_Up_Plate, 0, 0);
								graph.DrawImage(Resources.B2B_Symm_Left_Welded_Int_Up_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			// External plate only: the bolted and welded layers for the external upper plate
			// alone.
			if (((idParams.PlatesExist & Parameters.EXTERNAL_UP_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_UP_PLATE_EXIST) == 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Ext_Up_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Ext_Up_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Welded_Ext_Up_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Welded_Ext_Up_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			// Internal plate only: the internal upper plate's joint layers. This branch cannot run
			// together with the two above, because their bit tests exclude one another.
			if (((idParams.PlatesExist & Parameters.EXTERNAL_UP_PLATE_EXIST) == 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_UP_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Int_Up_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Int_Up_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Welded_Int_Up_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Welded_Int_Up_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			// The lower flange repeats the same three-way choice, driven by FlangeDownJoint and
			// the two down bits.
			if (((idParams.PlatesExist & Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Ext_Int_Down_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Ext_Int_Down_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Welded_Ext_Down_Plate, 0, 0);
								graph.DrawImage(Resources.B2B_Symm_Right_Welded_Int_Down_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Welded_Ext_Down_Plate, 0, 0);
								graph.DrawImage(Resources.B2B_Symm_Left_Welded_Int_Down_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_DOWN_PLATE_EXIST) == 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Int_Down_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Int_Down_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Welded_Int_Down_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Welded_Int_Down_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_DOWN_PLATE_EXIST) == 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Ext_Down_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Ext_Down_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Welded_Ext_Down_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Welded_Ext_Down_Plate, 0, 0);
								break;
						}
						break;
				}
			}
		}

		// Drawn after every plate and joint layer so that the axis stays visible on top.
		graph.DrawImage(Resources.B2B_Symm_Geom_Axis, 0, 0);

		// Replaces the picture box's image with the new bitmap. The picture box displays it;
		// nothing here keeps another reference to it.
		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// Builds the beam2beam general-settings picture in the same layer order as the geometry
	/// picture, without the axis. Each plate and joint layer is swapped for its Settings_ variant
	/// when the matching "same" flag is on. SameMaterials governs the plates, SameBolts the bolted
	/// joints, SameWebWelds the welded web joints and SameFlangesWelds the welded flange joints.
	/// </summary>
	private void DrawSymmSettingsBitmaps_B2B() {
		Int16 i = 0;
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		switch (idParams.TypeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				// This uses the Beams_I/Beams_R base images, not the Geom_Beams images of the
				// geometry tab.
				graph.DrawImage(Resources.B2B_Symm_Beams_I, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.B2B_Symm_Beams_R, 0, 0);
				break;
		}

		// A present plate always gets one layer; SameMaterials only decides which of the two
		// images it is.
		if ((idParams.PlatesExist & Parameters.EXTERNAL_UP_PLATE_EXIST) > 0) {
			if (idParams.SameMaterials)
				graph.DrawImage(Resources.B2B_Symm_Settings_External_Up_Plate, 0, 0);
			else
				graph.DrawImage(Resources.B2B_Symm_External_Up_Plate, 0, 0);
		}

		if ((idParams.PlatesExist & Parameters.INTERNAL_UP_PLATE_EXIST) > 0) {
			if (idParams.SameMaterials)
				graph.DrawImage(Resources.B2B_Symm_Settings_Internal_Up_Plate, 0, 0);
			else
				graph.DrawImage(Resources.B2B_Symm_Internal_Up_Plate, 0, 0);
		}

		if ((idParams.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0) {
			if (idParams.SameMaterials)
				graph.DrawImage(Resources.B2B_Symm_Settings_Web_Plate, 0, 0);
			else
				graph.DrawImage(Resources.B2B_Symm_Web_Plate, 0, 0);

			// Within one side, the joint type decides which flag matters. A bolted side reads
			// SameBolts, a welded side reads SameWebWelds, and the other flag has no effect on
			// that side.
			for (i = 0; i < 2; i++) {
				switch (idParams.WebJoint[i]) {
					case Parameters.JointType.Bolted:
						if (idParams.SameBolts) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Settings_Right_Bolted_Web_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Settings_Left_Bolted_Web_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Web_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Web_Plate, 0, 0);
									break;
							}
						}
						break;
					case Parameters.JointType.Welded:
						if (idParams.SameWebWelds) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Settings_Right_Welded_Web_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Settings_Left_Welded_Web_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Right_Welded_Web_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Left_Welded_Web_Plate, 0, 0);
									break;
							}
						}
						break;
				}
			}
		}

		if ((idParams.PlatesExist & Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0) {
			if (idParams.SameMaterials) 
				graph.DrawImage(Resources.B2B_Symm_Settings_Internal_Down_Plate, 0, 0);
			else 
				graph.DrawImage(Resources.B2B_Symm_Internal_Down_Plate, 0, 0);
		}

		if ((idParams.PlatesExist & Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0) {
			if (idParams.SameMaterials)
				graph.DrawImage(Resources.B2B_Symm_Settings_External_Down_Plate, 0, 0);
			else
				graph.DrawImage(Resources.B2B_Symm_External_Down_Plate, 0, 0);
		}

		// Same three-way plate-combination choice as the geometry picture. Here SameBolts picks
		// the bolted images and SameFlangesWelds the welded images, for the upper and lower
		// flanges alike.
		for (i = 0; i < 2; i++) {
			if (((idParams.PlatesExist &  Parameters.EXTERNAL_UP_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist &  Parameters.INTERNAL_UP_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						if (idParams.SameBolts) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Settings_Right_Bolted_Ext_Int_Up_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Settings_Left_Bolted_Ext_Int_Up_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Ext_Int_Up_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Ext_Int_Up_Plate, 0, 0);
									break;
							}
						}
						break;
					case Parameters.JointType.Welded:
						// A welded side with both plates present still stacks two images, external
						// then internal, whichever of the two sets is chosen.
						if (idParams.SameFlangesWelds) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Settings_Right_Welded_Ext_Up_Plate, 0, 0);
									graph.DrawImage(Resources.B2B_Symm_Settings_Right_Welded_Int_Up_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Settings_Left_Welded_Ext_Up_Plate, 0, 0);
									graph.DrawImage(Resources.B2B_Symm_Settings_Left_Welded_Int_Up_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Right_Welded_Ext_Up_Plate, 0, 0);
									graph.DrawImage(Resources.B2B_Symm_Right_Welded_Int_Up_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Left_Welded_Ext_Up_Plate, 0, 0);
									graph.DrawImage(Resources.B2B_Symm_Left_Welded_Int_Up_Plate, 0, 0);
									break;
							}
						}
						break;
				}
			}

			if (((idParams.PlatesExist &Parameters.EXTERNAL_UP_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist &Parameters.INTERNAL_UP_PLATE_EXIST) == 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						if (idParams.SameBolts) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Settings_Right_Bolted_Ext_Up_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Settings_Left_Bolted_Ext_Up_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Ext_Up_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Ext_Up_Plate, 0, 0);
									break;
							}
						}
						break;
					case Parameters.JointType.Welded:
						if (idParams.SameFlangesWelds) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Settings_Right_Welded_Ext_Up_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Settings_Left_Welded_Ext_Up_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Right_Welded_Ext_Up_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Left_Welded_Ext_Up_Plate, 0, 0);
									break;
							}
						}
						break;
				}
			}

			if (((idParams.PlatesExist &Parameters.EXTERNAL_UP_PLATE_EXIST) == 0) &&
				((idParams.PlatesExist &Parameters.INTERNAL_UP_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						if (idParams.SameBolts) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Settings_Right_Bolted_Int_Up_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Settings_Left_Bolted_Int_Up_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Int_Up_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Int_Up_Plate, 0, 0);
									break;
							}
						}
						break;
					case Parameters.JointType.Welded:
						if (idParams.SameFlangesWelds) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Settings_Right_Welded_Int_Up_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Settings_Left_Welded_Int_Up_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Right_Welded_Int_Up_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Left_Welded_Int_Up_Plate, 0, 0);
									break;
							}
						}
						break;
				}
			}

			// The lower flange branches mirror the upper ones, reading FlangeDownJoint and the
			// down bits with the same flags.
			if (((idParams.PlatesExist &Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist &Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						if (idParams.SameBolts) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Settings_Right_Bolted_Ext_Int_Down_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Settings_Left_Bolted_Ext_Int_Down_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Ext_Int_Down_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Ext_Int_Down_Plate, 0, 0);
									break;
							}
						}
						break;
					case Parameters.JointType.Welded:
						if (idParams.SameFlangesWelds) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Settings_Right_Welded_Ext_Down_Plate, 0, 0);
									graph.DrawImage(Resources.B2B_Symm_Settings_Right_Welded_Int_Down_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Settings_Left_Welded_Ext_Down_Plate, 0, 0);
									graph.DrawImage(Resources.B2B_Symm_Settings_Left_Welded_Int_Down_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Right_Welded_Ext_Down_Plate, 0, 0);
									graph.DrawImage(Resources.B2B_Symm_Right_Welded_Int_Down_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Left_Welded_Ext_Down_Plate, 0, 0);
									graph.DrawImage(Resources.B2B_Symm_Left_Welded_Int_Down_Plate, 0, 0);
									break;
							}
						}
						break;
				}
			}

			if (((idParams.PlatesExist &Parameters.EXTERNAL_DOWN_PLATE_EXIST) == 0) &&
				((idParams.PlatesExist &Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						if (idParams.SameBolts) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Settings_Right_Bolted_Int_Down_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Settings_Left_Bolted_Int_Down_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Int_Down_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Int_Down_Plate, 0, 0);
									break;
							}
						}
						break;
					case Parameters.JointType.Welded:
						if (idParams.SameFlangesWelds) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Settings_Right_Welded_Int_Down_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Settings_Left_Welded_Int_Down_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Right_Welded_Int_Down_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Left_Welded_Int_Down_Plate, 0, 0);
									break;
							}
						}
						break;
				}
			}

			if (((idParams.PlatesExist &Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist &Parameters.INTERNAL_DOWN_PLATE_EXIST) == 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						if (idParams.SameBolts) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Settings_Right_Bolted_Ext_Down_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Settings_Left_Bolted_Ext_Down_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Ext_Down_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Ext_Down_Plate, 0, 0);
									break;
							}
						}
						break;
					case Parameters.JointType.Welded:
						if (idParams.SameFlangesWelds) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Settings_Right_Welded_Ext_Down_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Settings_Left_Welded_Ext_Down_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_Symm_Right_Welded_Ext_Down_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_Symm_Left_Welded_Ext_Down_Plate, 0, 0);
									break;
							}
						}
						break;
				}
			}
		}

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// The web-plates tab shows only the base beams and a one-plate or two-plate overlay.
	/// PlatesExist and the joint types do not affect it.
	/// </summary>
	private void DrawSymmWebPlatesBitmaps_B2B() {
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		switch (idParams.TypeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.B2B_Symm_Beams_I, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.B2B_Symm_Beams_R, 0, 0);
				break;
		}

		// The B2B_WebPlates images are the same ones the NonSymm web-plates picture uses; only the
		// base layer differs.
		if (idParams.OneWebPlate)
			graph.DrawImage(Resources.B2B_WebPlates_1_Plate, 0, 0);
		else
			graph.DrawImage(Resources.B2B_WebPlates_2_Plates, 0, 0);

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// Shows the upper-flange view: a dedicated base image per section type, then the external and
	/// internal upper plates, each only if its bit is set. The joint types are not drawn here.
	/// </summary>
	private void DrawSymmFlangeUpperPlatesBitmaps_B2B() {
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		switch (idParams.TypeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.B2B_Symm_Flange_Up_Beams_I, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.B2B_Symm_Flange_Up_Beams_R, 0, 0);
				break;
		}

		if ((idParams.PlatesExist & Parameters.EXTERNAL_UP_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.B2B_Symm_Ext_Plate_Flange_Up, 0, 0);

		if ((idParams.PlatesExist & Parameters.INTERNAL_UP_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.B2B_Symm_Int_Plate_Flange_Up, 0, 0);

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// The lower-flange counterpart of the method above, reading the two down bits instead.
	/// </summary>
	private void DrawSymmFlangeDownPlatesBitmaps_B2B() {
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		switch (idParams.TypeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.B2B_Symm_Flange_Down_Beams_I, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.B2B_Symm_Flange_Down_Beams_R, 0, 0);
				break;
		}

		if ((idParams.PlatesExist & Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.B2B_Symm_Ext_Plate_Flange_Down, 0, 0);

		if ((idParams.PlatesExist & Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.B2B_Symm_Int_Plate_Flange_Down, 0, 0);

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// Draws the flange bolts for one flange: the right beam layer and its bolts, then the left
	/// beam layer and its bolts. A side gets a bolt layer only when its joint is Bolted; a welded
	/// side shows the beam layer alone. The caller decides which flange by passing either the up or
	/// the down joint pair.
	/// </summary>
	private void DrawSymmBoltsFlangeBitmaps_B2B(Parameters.JointType leftSide, Parameters.JointType rightSide) {
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		Parameters.TYPE_SECTION typeSec = idParams.TypeSec;
		switch (typeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				// The right beam is drawn before the left, so where the two images overlap, the
				// left beam and its bolts end up on top.
				graph.DrawImage(Resources.B2B_Symm_Right_Flange_Beam_I, 0, 0);
				switch (rightSide) {
					case Parameters.JointType.Bolted:
						// EC32 and PN90 each have their own bolt image. A CalcCode outside these
						// two draws no bolts on that side, while the beam layer still appears.
						switch (idParams.CalcCode) {
							case Parameters.Calc_Code.Code_EC32:
								graph.DrawImage(Resources.B2B_Symm_Right_Flange_Bolts_Beam_I, 0, 0);
								break;
							case Parameters.Calc_Code.Code_PN90:
								graph.DrawImage(Resources.B2B_Symm_Right_Flange_Bolts_Beam_I_PN90, 0, 0);
								break;
							default:
								break;
						}
						break;
				}
				graph.DrawImage(Resources.B2B_Symm_Left_Flange_Beam_I, 0, 0);
				switch (leftSide) {
					case Parameters.JointType.Bolted:
						switch (idParams.CalcCode) {
							case Parameters.Calc_Code.Code_EC32:
								graph.DrawImage(Resources.B2B_Symm_Left_Flange_Bolts_Beam_I, 0, 0);
								break;
							case Parameters.Calc_Code.Code_PN90:
								graph.DrawImage(Resources.B2B_Symm_Left_Flange_Bolts_Beam_I_PN90, 0, 0);
								break;
						}
						break;
				}
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.B2B_Symm_Right_Flange_Beam_R, 0, 0);
				switch (rightSide) {
					case Parameters.JointType.Bolted:
						switch (idParams.CalcCode) {
							case Parameters.Calc_Code.Code_EC32:
								graph.DrawImage(Resources.B2B_Symm_Right_Flange_Bolts_Beam_R, 0, 0);
								break;
							case Parameters.Calc_Code.Code_PN90:
								graph.DrawImage(Resources.B2B_Symm_Right_Flange_Bolts_Beam_R_PN90, 0, 0);
								break;
						}
						break;
				}
				graph.DrawImage(Resources.B2B_Symm_Left_Flange_Beam_R, 0, 0);
				switch (leftSide) {
					case Parameters.JointType.Bolted:
						switch (idParams.CalcCode) {
							case Parameters.Calc_Code.Code_EC32:
								graph.DrawImage(Resources.B2B_Symm_Left_Flange_Bolts_Beam_R, 0, 0);
								break;
							case Parameters.Calc_Code.Code_PN90:
								graph.DrawImage(Resources.B2B_Symm_Left_Flange_Bolts_Beam_R_PN90, 0, 0);
								break;
						}
						break;
				}
				break;
		}
		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// The web-bolts tab: beams, the web plate and one joint layer per side. Bolted sides take the
	/// BoltsWeb image for the current CalcCode; welded sides reuse the plain welded web-plate
	/// layers of the geometry picture.
	/// </summary>
	private void DrawSymmBoltsWebBitmaps_B2B() {
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		switch (idParams.TypeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.B2B_Symm_Beams_I, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.B2B_Symm_Beams_R, 0, 0);
				break;
		}

		// As in the geometry picture, both sides' joints appear only when the web plate bit is
		// set.
		if ((idParams.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0) {
			graph.DrawImage(Resources.B2B_Symm_Web_Plate, 0, 0);

			Int16 i = 0;
			for (i = 0; i < 2; i++) {
				switch (idParams.WebJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (idParams.CalcCode) {
							case Parameters.Calc_Code.Code_EC32:
								switch (i) {
									case 0:
										graph.DrawImage(Resources.B2B_Symm_BoltsWeb_Right_Bolted_Web_Plate, 0, 0);
										break;
									case 1:
										graph.DrawImage(Resources.B2B_Symm_BoltsWeb_Left_Bolted_Web_Plate, 0, 0);
										break;
								}
								break;
							case Parameters.Calc_Code.Code_PN90:
								switch (i) {
									case 0:
										graph.DrawImage(Resources.B2B_Symm_BoltsWeb_Right_Bolted_Web_Plate_PN90, 0, 0);
										break;
									case 1:
										graph.DrawImage(Resources.B2B_Symm_BoltsWeb_Left_Bolted_Web_Plate_PN90, 0, 0);
										break;
								}
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Welded_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Welded_Web_Plate, 0, 0);
								break;
						}
						break;
				}
			}
		}

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// The welds tab uses the same layers and order as the geometry picture, with I/R Beams bases
	/// and no axis. Only welded joints switch to the Welds_ images; bolted joints keep the plain
	/// bolted images.
	/// </summary>
	private void DrawSymmWeldsBitmaps_B2B() {
		Int16 i = 0;
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		Parameters.TYPE_SECTION typeSec = idParams.TypeSec;
		switch (typeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.B2B_Symm_Beams_I, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.B2B_Symm_Beams_R, 0, 0);
				break;
		}

		if ((idParams.PlatesExist & Parameters.EXTERNAL_UP_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.B2B_Symm_External_Up_Plate, 0, 0);

		if ((idParams.PlatesExist & Parameters.INTERNAL_UP_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.B2B_Symm_Internal_Up_Plate, 0, 0);

		if ((idParams.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0) {
			graph.DrawImage(Resources.B2B_Symm_Web_Plate, 0, 0);

			for (i = 0; i < 2; i++) {
				switch (idParams.WebJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Web_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								// The Welds_ images replace the plain welded web layers only on
								// this tab, so weld-specific artwork is shown here and nowhere
								// else.
								graph.DrawImage(Resources.B2B_Symm_Welds_Right_Welded_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Welds_Left_Welded_Web_Plate, 0, 0);
								break;
						}
						break;
				}
			}
		}

		if ((idParams.PlatesExist & Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.B2B_Symm_Internal_Down_Plate, 0, 0);

		if ((idParams.PlatesExist & Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.B2B_Symm_External_Down_Plate, 0, 0);

		// Flange joint layers follow the same three-way choice per flange; welded sides with both
		// plates present stack two Welds_ images.
		for (i = 0; i < 2; i++) {
			if (((idParams.PlatesExist & Parameters.EXTERNAL_UP_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_UP_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Ext_Int_Up_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Ext_Int_Up_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Welds_Right_Welded_Ext_Up_Plate, 0, 0);
								graph.DrawImage(Resources.B2B_Symm_Welds_Right_Welded_Int_Up_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Welds_Left_Welded_Ext_Up_Plate, 0, 0);
								graph.DrawImage(Resources.B2B_Symm_Welds_Left_Welded_Int_Up_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_UP_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_UP_PLATE_EXIST) == 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Ext_Up_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Ext_Up_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Welds_Right_Welded_Ext_Up_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Welds_Left_Welded_Ext_Up_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_UP_PLATE_EXIST) == 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_UP_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Int_Up_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Int_Up_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Welds_Right_Welded_Int_Up_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Welds_Left_Welded_Int_Up_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Ext_Int_Down_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Ext_Int_Down_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Welds_Right_Welded_Ext_Down_Plate, 0, 0);
								graph.DrawImage(Resources.B2B_Symm_Welds_Right_Welded_Int_Down_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Welds_Left_Welded_Ext_Down_Plate, 0, 0);
								graph.DrawImage(Resources.B2B_Symm_Welds_Left_Welded_Int_Down_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_DOWN_PLATE_EXIST) == 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Int_Down_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Int_Down_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Welds_Right_Welded_Int_Down_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Welds_Left_Welded_Int_Down_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_DOWN_PLATE_EXIST) == 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Right_Bolted_Ext_Down_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Left_Bolted_Ext_Down_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_Symm_Welds_Right_Welded_Ext_Down_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_Symm_Welds_Left_Welded_Ext_Down_Plate, 0, 0);
								break;
						}
						break;
				}
			}
		}

		pictureBox.Image = bitmap;
	}
	#endregion

	#region Non-Symm Bitmaps

	/// <summary>
	/// The NonSymm beam2beam geometry, used when the flange-plate flag is false. It draws the
	/// beams, the web plate with its two joints and the axis, and ignores every flange bit and both
	/// flange joint arrays.
	/// </summary>
	private void DrawNonSymmGeometryBitmaps_B2B() {
		Int16 i = 0;
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		switch (idParams.TypeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.B2B_NonSymm_Geom_Beams, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.B2B_NonSymm_Geom_Beams_R, 0, 0);
				break;
		}

		// The web bit is still honoured, so with it clear this picture is just the beams and the
		// axis.
		if ((idParams.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0) {
			graph.DrawImage(Resources.B2B_NonSymm_Web_Plate, 0, 0);

			for (i = 0; i < 2; i++) {
				switch (idParams.WebJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_NonSymm_Right_Bolted_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_NonSymm_Left_Bolted_Web_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_NonSymm_Right_Welded_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_NonSymm_Left_Welded_Web_Plate, 0, 0);
								break;
						}
						break;
				}
			}
		}

		graph.DrawImage(Resources.B2B_NonSymm_Geom_Axis, 0, 0);

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// The NonSymm settings picture: the web plate is swapped by SameMaterials, bolted sides by
	/// SameBolts and welded sides by SameWebWelds. SameFlangesWelds has no effect because no flange
	/// layers exist here.
	/// </summary>
	private void DrawNonSymmSettingsBitmaps_B2B() {
		Int16 i = 0;
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		switch (idParams.TypeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.B2B_NonSymm_Beams, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.B2B_NonSymm_Beams_R, 0, 0);
				break;
		}

		if ((idParams.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0) {
			if (idParams.SameMaterials)
				graph.DrawImage(Resources.B2B_NonSymm_Settings_Web_Plate, 0, 0);
			else
				graph.DrawImage(Resources.B2B_NonSymm_Web_Plate, 0, 0);

			for (i = 0; i < 2; i++) {
				switch (idParams.WebJoint[i]) {
					case Parameters.JointType.Bolted:
						if (idParams.SameBolts) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_NonSymm_Settings_Right_Bolted_Web_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_NonSymm_Settings_Left_Bolted_Web_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_NonSymm_Right_Bolted_Web_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_NonSymm_Left_Bolted_Web_Plate, 0, 0);
									break;
							}
						}
						break;
					case Parameters.JointType.Welded:
						if (idParams.SameWebWelds) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_NonSymm_Settings_Right_Welded_Web_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_NonSymm_Settings_Left_Welded_Web_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.B2B_NonSymm_Right_Welded_Web_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.B2B_NonSymm_Left_Welded_Web_Plate, 0, 0);
									break;
							}
						}
						break;
				}
			}
		}

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// Same one-plate or two-plate choice as the Symm web-plates picture, drawn over the NonSymm
	/// beam base.
	/// </summary>
	private void DrawNonSymmWebPlatesBitmaps_B2B() {
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		switch (idParams.TypeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.B2B_NonSymm_Beams, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.B2B_NonSymm_Beams_R, 0, 0);
				break;
		}

		if (idParams.OneWebPlate)
			graph.DrawImage(Resources.B2B_WebPlates_1_Plate, 0, 0);
		else
			graph.DrawImage(Resources.B2B_WebPlates_2_Plates, 0, 0);

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// Web bolts for the NonSymm case: the bolt image follows CalcCode on bolted sides, and welded
	/// sides use the plain NonSymm welded layers.
	/// </summary>
	private void DrawNonSymmBoltsWebBitmaps_B2B() {
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		switch (idParams.TypeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.B2B_NonSymm_Beams, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.B2B_NonSymm_Beams_R, 0, 0);
				break;
		}

		if ((idParams.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0) {
			graph.DrawImage(Resources.B2B_NonSymm_Web_Plate, 0, 0);

			Int16 i = 0;
			for (i = 0; i < 2; i++) {
				switch (idParams.WebJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (idParams.CalcCode) {
							case Parameters.Calc_Code.Code_EC32:
								switch (i) {
									case 0:
										graph.DrawImage(Resources.B2B_NonSymm_BoltsWeb_Right_Bolted_Web_Plate, 0, 0);
										break;
									case 1:
										graph.DrawImage(Resources.B2B_NonSymm_BoltsWeb_Left_Bolted_Web_Plate, 0, 0);
										break;
								}
								break;
							case Parameters.Calc_Code.Code_PN90:
								switch (i) {
									case 0:
										graph.DrawImage(Resources.B2B_NonSymm_BoltsWeb_Right_Bolted_Web_Plate_PN90, 0, 0);
										break;
									case 1:
										graph.DrawImage(Resources.B2B_NonSymm_BoltsWeb_Left_Bolted_Web_Plate_PN90, 0, 0);
										break;
								}
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_NonSymm_Right_Welded_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_NonSymm_Left_Welded_Web_Plate, 0, 0);
								break;
						}
						break;
				}
			}
		}

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// The NonSymm welds picture: Welds_ images on welded web sides and plain images on bolted
	/// ones. No axis is drawn.
	/// </summary>
	private void DrawNonSymmWeldsBitmaps_B2B() {
		Int16 i = 0;
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		switch (idParams.TypeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.B2B_NonSymm_Beams, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.B2B_NonSymm_Beams_R, 0, 0);
				break;
		}

		if ((idParams.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0) {
			graph.DrawImage(Resources.B2B_NonSymm_Web_Plate, 0, 0);

			for (i = 0; i < 2; i++) {
				switch (idParams.WebJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_NonSymm_Right_Bolted_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_NonSymm_Left_Bolted_Web_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.B2B_NonSymm_Welds_Right_Welded_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.B2B_NonSymm_Welds_Left_Welded_Web_Plate, 0, 0);
								break;
						}
						break;
				}
			}
		}
		
		pictureBox.Image = bitmap;
	}

	#endregion

	/// <summary>
	/// Routes the column2column drawing by tab, with the same flange-flag split as the beam2beam
	/// dispatcher. The flange plate and flange bolt tabs draw nothing while the flag is false.
	/// </summary>
	private void DrawImageForC2C() {
		switch (tab) {
			case TabType.Geometry:						//AccessGeometry
				if (flangePlatesExist) 
					DrawSymmGeometryBitmaps_C2C();
				else
					DrawNonSymmGeometryBitmaps_C2C();
				break;

			case TabType.GeneralSettings:				//GeneralSettings
				if (flangePlatesExist) 
					DrawSymmSettingsBitmaps_C2C();
				else
					DrawNonSymmSettingsBitmaps_C2C();
				break;

			case TabType.WebPlates:						//WebPlates
				if (flangePlatesExist) 
					DrawSymmWebPlatesBitmaps_C2C();
				else
					DrawNonSymmWebPlatesBitmaps_C2C();
				break;

			case TabType.WebBolts:						//Bolts - Web connectors
				if (flangePlatesExist) 
					DrawSymmBoltsWebBitmaps_C2C();
				else 
					DrawNonSymmBoltsWebBitmaps_C2C();
				break;

			// In this subtype the LowerFlangePlates tab shows the left plates and
			// UpperFlangePlates the right plates, matching the bit mapping in Parameters.
			case TabType.LowerFlangePlates:				//FlangePlates - Down
				if (flangePlatesExist)
					DrawSymmFlangeLeftPlatesBitmaps_C2C();				
				break;

			case TabType.UpperFlangePlates:				//FlangePlates - Up
				if (flangePlatesExist)
					DrawSymmFlangeRightPlatesBitmaps_C2C();
				break;

			// Index 0 goes to downSide and index 1 to upSide, matching the column loops, where i =
			// 0 draws Down images and i = 1 draws Up images.
			case TabType.LowerPlateBolts:				//Bolts - FlangePlates - Down
				if (flangePlatesExist) 
					DrawSymmBoltsFlangeBitmaps_C2C(idParams.FlangeDownJoint[0], idParams.FlangeDownJoint[1]);
				break;

			case TabType.UpperPlateBolts:				//Bolts - FlangePlates - Up
				if (flangePlatesExist) 
					DrawSymmBoltsFlangeBitmaps_C2C(idParams.FlangeUpJoint[0], idParams.FlangeUpJoint[1]);
				break;

			case TabType.Welds:							//Welds
				if (flangePlatesExist) 
					DrawSymmWeldsBitmaps_C2C();
				else
					DrawNonSymmWeldsBitmaps_C2C();
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// The NonSymm column geometry: one column base image whatever TypeSec is, then the web plate
	/// with its joints, then the axis. Flange bits and flange joints are not read.
	/// </summary>
	private void DrawNonSymmGeometryBitmaps_C2C() {
		Int16 i = 0;
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		graph.DrawImage(Resources.C2C_NonSymm_Geom_Columns, 0, 0);

		if ((idParams.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0) {
			graph.DrawImage(Resources.C2C_NonSymm_Web_Plate, 0, 0);

			// For columns, side index 0 is drawn with the Down images and index 1 with the Up
			// images.
			for (i = 0; i < 2; i++) {
				switch (idParams.WebJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_NonSymm_Down_Bolted_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_NonSymm_Up_Bolted_Web_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_NonSymm_Down_Welded_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_NonSymm_Up_Welded_Web_Plate, 0, 0);
								break;
						}
						break;
				}
			}
		}

		graph.DrawImage(Resources.C2C_NonSymm_Geom_Axis, 0, 0);

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// The NonSymm column settings follow the beam version's rules: SameMaterials for the web
	/// plate, SameBolts for bolted sides and SameWebWelds for welded sides, over a single column
	/// base.
	/// </summary>
	private void DrawNonSymmSettingsBitmaps_C2C() {
		Int16 i = 0;
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		graph.DrawImage(Resources.C2C_NonSymm_Columns, 0, 0);

		if ((idParams.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0) {
			if (idParams.SameMaterials)
				graph.DrawImage(Resources.C2C_NonSymm_Settings_Web_Plate, 0, 0);
			else
				graph.DrawImage(Resources.C2C_NonSymm_Web_Plate, 0, 0);

			for (i = 0; i < 2; i++) {
				switch (idParams.WebJoint[i]) {
					case Parameters.JointType.Bolted:
						if (idParams.SameBolts) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_NonSymm_Settings_Down_Bolted_Web_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_NonSymm_Settings_Up_Bolted_Web_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_NonSymm_Down_Bolted_Web_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_NonSymm_Up_Bolted_Web_Plate, 0, 0);
									break;
							}
						}
						break;
					case Parameters.JointType.Welded:
						if (idParams.SameWebWelds) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_NonSymm_Settings_Down_Welded_Web_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_NonSymm_Settings_Up_Welded_Web_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_NonSymm_Down_Welded_Web_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_NonSymm_Up_Welded_Web_Plate, 0, 0);
									break;
							}
						}
						break;
				}
			}
		}

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// Column web-plates picture: the column base plus the one-plate or two-plate C2C overlay
	/// chosen by OneWebPlate.
	/// </summary>
	private void DrawNonSymmWebPlatesBitmaps_C2C() {
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		graph.DrawImage(Resources.C2C_NonSymm_Columns, 0, 0);

		if (idParams.OneWebPlate)
			graph.DrawImage(Resources.C2C_WebPlates_1_Plate, 0, 0);
		else
			graph.DrawImage(Resources.C2C_WebPlates_2_Plates, 0, 0);

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// Column web bolts: the bolted-side image follows CalcCode, the welded side uses the plain
	/// NonSymm welded layer, and there is no section-type choice.
	/// </summary>
	private void DrawNonSymmBoltsWebBitmaps_C2C() {
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		graph.DrawImage(Resources.C2C_NonSymm_Columns, 0, 0);

		if ((idParams.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0) {
			graph.DrawImage(Resources.C2C_NonSymm_Web_Plate, 0, 0);

			Int16 i = 0;
			for (i = 0; i < 2; i++) {
				switch (idParams.WebJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (idParams.CalcCode) {
							case Parameters.Calc_Code.Code_EC32:
								switch (i) {
									case 0:
										graph.DrawImage(Resources.C2C_NonSymm_BoltsWeb_Down_Bolted_Web_Plate, 0, 0);
										break;
									case 1:
										graph.DrawImage(Resources.C2C_NonSymm_BoltsWeb_Up_Bolted_Web_Plate, 0, 0);
										break;
								}
								break;
							case Parameters.Calc_Code.Code_PN90:
								switch (i) {
									case 0:
										graph.DrawImage(Resources.C2C_NonSymm_BoltsWeb_Down_Bolted_Web_Plate_PN90, 0, 0);
										break;
									case 1:
										graph.DrawImage(Resources.C2C_NonSymm_BoltsWeb_Up_Bolted_Web_Plate_PN90, 0, 0);
										break;
								}
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_NonSymm_Down_Welded_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_NonSymm_Up_Welded_Web_Plate, 0, 0);
								break;
						}
						break;
				}
			}
		}

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// Column welds picture: Welds_ layers for welded web sides, plain layers for bolted ones, over
	/// the single column base.
	/// </summary>
	private void DrawNonSymmWeldsBitmaps_C2C() {
		Int16 i = 0;
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		graph.DrawImage(Resources.C2C_NonSymm_Columns, 0, 0);

		if ((idParams.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0) {
			graph.DrawImage(Resources.C2C_NonSymm_Web_Plate, 0, 0);

			for (i = 0; i < 2; i++) {
				switch (idParams.WebJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_NonSymm_Down_Bolted_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_NonSymm_Up_Bolted_Web_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_NonSymm_Welds_Down_Welded_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_NonSymm_Welds_Up_Welded_Web_Plate, 0, 0);
								break;
						}
						break;
				}
			}
		}

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// The Symm column geometry, stacked like the beam version: columns, right plates, web plate
	/// and joints, left plates, flange-plate joints, then the axis. The right plates use the up
	/// bits and FlangeUpJoint; the left plates use the down bits and FlangeDownJoint.
	/// </summary>
	private void DrawSymmGeometryBitmaps_C2C() {
		Int16 i = 0;
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		Parameters.TYPE_SECTION typeSec = idParams.TypeSec;
		switch (typeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.C2C_Symm_Geom_Columns_I, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.C2C_Symm_Geom_Columns_R, 0, 0);
				break;
		}

		// EXTERNAL_RIGHT_PLATE_EXIST has the same value as EXTERNAL_UP_PLATE_EXIST, so clearing
		// the up-external bit also hides this plate.
		if ((idParams.PlatesExist & Parameters.EXTERNAL_RIGHT_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.C2C_Symm_External_Right_Plate, 0, 0);

		if ((idParams.PlatesExist & Parameters.INTERNAL_RIGHT_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.C2C_Symm_Internal_Right_Plate, 0, 0);

		if ((idParams.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0) {
			graph.DrawImage(Resources.C2C_Symm_Web_Plate, 0, 0);

			for (i = 0; i < 2; i++) {
				switch (idParams.WebJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Web_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Welded_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Welded_Web_Plate, 0, 0);
								break;
						}
						break;
				}
			}
		}

		if ((idParams.PlatesExist & Parameters.INTERNAL_LEFT_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.C2C_Symm_Internal_Left_Plate, 0, 0);

		if ((idParams.PlatesExist & Parameters.EXTERNAL_LEFT_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.C2C_Symm_External_Left_Plate, 0, 0);

		// Per side, the right plates take one of the three branches: both, external only, or
		// internal only. The joint type comes from FlangeUpJoint[i], drawn as Down for i = 0 and
		// Up for i = 1.
		for (i = 0; i < 2; i++) {
			if (((idParams.PlatesExist & Parameters.EXTERNAL_RIGHT_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_RIGHT_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Ext_Int_Right_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Ext_Int_Right_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Welded_Ext_Right_Plate, 0, 0);
								graph.DrawImage(Resources.C2C_Symm_Down_Welded_Int_Right_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Welded_Ext_Right_Plate, 0, 0);
								graph.DrawImage(Resources.C2C_Symm_Up_Welded_Int_Right_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_RIGHT_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_RIGHT_PLATE_EXIST) == 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Ext_Right_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Ext_Right_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Welded_Ext_Right_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Welded_Ext_Right_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_RIGHT_PLATE_EXIST) == 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_RIGHT_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Int_Right_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Int_Right_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Welded_Int_Right_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Welded_Int_Right_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			// The left plates read FlangeDownJoint with the same three-way choice on the left
			// bits.
			if (((idParams.PlatesExist & Parameters.EXTERNAL_LEFT_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_LEFT_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Ext_Int_Left_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Ext_Int_Left_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Welded_Ext_Left_Plate, 0, 0);
								graph.DrawImage(Resources.C2C_Symm_Down_Welded_Int_Left_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Welded_Ext_Left_Plate, 0, 0);
								graph.DrawImage(Resources.C2C_Symm_Up_Welded_Int_Left_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_LEFT_PLATE_EXIST) == 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_LEFT_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Int_Left_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Int_Left_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Welded_Int_Left_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Welded_Int_Left_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_LEFT_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_LEFT_PLATE_EXIST) == 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Ext_Left_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Ext_Left_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Welded_Ext_Left_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Welded_Ext_Left_Plate, 0, 0);
								break;
						}
						break;
				}
			}
		}

		// The axis goes on last so that it is not covered by any plate layer.
		graph.DrawImage(Resources.C2C_Symm_Geom_Axis, 0, 0);

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// The Symm column settings picture: geometry layers without the axis, with plates swapped by
	/// SameMaterials, bolted joints by SameBolts, welded web joints by SameWebWelds and welded
	/// right/left plate joints by SameFlangesWelds.
	/// </summary>
	private void DrawSymmSettingsBitmaps_C2C() {
		Int16 i = 0;
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		Parameters.TYPE_SECTION typeSec = idParams.TypeSec;
		switch (typeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.C2C_Symm_Columns_I, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.C2C_Symm_Columns_R, 0, 0);
				break;
		}

		if ((idParams.PlatesExist & Parameters.EXTERNAL_RIGHT_PLATE_EXIST) > 0) { 
			if (idParams.SameMaterials)
				graph.DrawImage(Resources.C2C_Symm_Settings_External_Right_Plate, 0, 0);
			else
				graph.DrawImage(Resources.C2C_Symm_External_Right_Plate, 0, 0);
		}

		if ((idParams.PlatesExist & Parameters.INTERNAL_RIGHT_PLATE_EXIST) > 0) {
			if (idParams.SameMaterials)
				graph.DrawImage(Resources.C2C_Symm_Settings_Internal_Right_Plate, 0, 0);
			else
				graph.DrawImage(Resources.C2C_Symm_Internal_Right_Plate, 0, 0);
		}

		if ((idParams.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0) {
			if (idParams.SameMaterials)
				graph.DrawImage(Resources.C2C_Symm_Settings_Web_Plate, 0, 0);
			else
				graph.DrawImage(Resources.C2C_Symm_Web_Plate, 0, 0);

			for (i = 0; i < 2; i++) {
				switch (idParams.WebJoint[i]) {
					case Parameters.JointType.Bolted:
						if (idParams.SameBolts) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Settings_Down_Bolted_Web_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Settings_Up_Bolted_Web_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Web_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Web_Plate, 0, 0);
									break;
							}
						}
						break;
					case Parameters.JointType.Welded:
						if (idParams.SameWebWelds) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Settings_Down_Welded_Web_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Settings_Up_Welded_Web_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Down_Welded_Web_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Up_Welded_Web_Plate, 0, 0);
									break;
							}
						}
						break;
				}
			}
		}

		if ((idParams.PlatesExist & Parameters.INTERNAL_LEFT_PLATE_EXIST) > 0) {
			if (idParams.SameMaterials)
				graph.DrawImage(Resources.C2C_Symm_Settings_Internal_Left_Plate, 0, 0);
			else
				graph.DrawImage(Resources.C2C_Symm_Internal_Left_Plate, 0, 0);
		}

		if ((idParams.PlatesExist & Parameters.EXTERNAL_LEFT_PLATE_EXIST) > 0) {
			if (idParams.SameMaterials)
				graph.DrawImage(Resources.C2C_Symm_Settings_External_Left_Plate, 0, 0);
			else
				graph.DrawImage(Resources.C2C_Symm_External_Left_Plate, 0, 0);
		}

		// The same flag rules as the beam settings loop, applied to the right plates
		// (FlangeUpJoint) and the left plates (FlangeDownJoint).
		for (i = 0; i < 2; i++) {
			if (((idParams.PlatesExist &Parameters.EXTERNAL_RIGHT_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist &Parameters.INTERNAL_RIGHT_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						if (idParams.SameBolts) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Settings_Down_Bolted_Ext_Int_Right_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Settings_Up_Bolted_Ext_Int_Right_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Ext_Int_Right_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Ext_Int_Right_Plate, 0, 0);
									break;
							}
						}
						break;
					case Parameters.JointType.Welded:
						if (idParams.SameFlangesWelds) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Settings_Down_Welded_Ext_Right_Plate, 0, 0);
									graph.DrawImage(Resources.C2C_Symm_Settings_Down_Welded_Int_Right_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Settings_Up_Welded_Ext_Right_Plate, 0, 0);
									graph.DrawImage(Resources.C2C_Symm_Settings_Up_Welded_Int_Right_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Down_Welded_Ext_Right_Plate, 0, 0);
									graph.DrawImage(Resources.C2C_Symm_Down_Welded_Int_Right_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Up_Welded_Ext_Right_Plate, 0, 0);
									graph.DrawImage(Resources.C2C_Symm_Up_Welded_Int_Right_Plate, 0, 0);
									break;
							}
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_RIGHT_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_RIGHT_PLATE_EXIST) == 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						if (idParams.SameBolts) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Settings_Down_Bolted_Ext_Right_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Settings_Up_Bolted_Ext_Right_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Ext_Right_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Ext_Right_Plate, 0, 0);
									break;
							}
						}
						break;
					case Parameters.JointType.Welded:
						if (idParams.SameFlangesWelds) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Settings_Down_Welded_Ext_Right_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Settings_Up_Welded_Ext_Right_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Down_Welded_Ext_Right_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Up_Welded_Ext_Right_Plate, 0, 0);
									break;
							}
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_RIGHT_PLATE_EXIST) == 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_RIGHT_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						if (idParams.SameBolts) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Settings_Down_Bolted_Int_Right_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Settings_Up_Bolted_Int_Right_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Int_Right_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Int_Right_Plate, 0, 0);
									break;
							}
						}
						break;
					case Parameters.JointType.Welded:
						if (idParams.SameFlangesWelds) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Settings_Down_Welded_Int_Right_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Settings_Up_Welded_Int_Right_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Down_Welded_Int_Right_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Up_Welded_Int_Right_Plate, 0, 0);
									break;
							}
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_LEFT_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_LEFT_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						if (idParams.SameBolts) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Settings_Down_Bolted_Ext_Int_Left_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Settings_Up_Bolted_Ext_Int_Left_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Ext_Int_Left_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Ext_Int_Left_Plate, 0, 0);
									break;
							}
						}
						break;
					case Parameters.JointType.Welded:
						if (idParams.SameFlangesWelds) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Settings_Down_Welded_Ext_Left_Plate, 0, 0);
									graph.DrawImage(Resources.C2C_Symm_Settings_Down_Welded_Int_Left_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Settings_Up_Welded_Ext_Left_Plate, 0, 0);
									graph.DrawImage(Resources.C2C_Symm_Settings_Up_Welded_Int_Left_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Down_Welded_Ext_Left_Plate, 0, 0);
									graph.DrawImage(Resources.C2C_Symm_Down_Welded_Int_Left_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Up_Welded_Ext_Left_Plate, 0, 0);
									graph.DrawImage(Resources.C2C_Symm_Up_Welded_Int_Left_Plate, 0, 0);
									break;
							}
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_LEFT_PLATE_EXIST) == 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_LEFT_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						if (idParams.SameBolts) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Settings_Down_Bolted_Int_Left_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Settings_Up_Bolted_Int_Left_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Int_Left_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Int_Left_Plate, 0, 0);
									break;
							}
						}
						break;
					case Parameters.JointType.Welded:
						if (idParams.SameFlangesWelds) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Settings_Down_Welded_Int_Left_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Settings_Up_Welded_Int_Left_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Down_Welded_Int_Left_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Up_Welded_Int_Left_Plate, 0, 0);
									break;
							}
						}
						break;
				}
			}

			if (((idParams.PlatesExist &Parameters.EXTERNAL_LEFT_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist &Parameters.INTERNAL_LEFT_PLATE_EXIST) == 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						if (idParams.SameBolts) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Settings_Down_Bolted_Ext_Left_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Settings_Up_Bolted_Ext_Left_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Ext_Left_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Ext_Left_Plate, 0, 0);
									break;
							}
						}
						break;
					case Parameters.JointType.Welded:
						if (idParams.SameFlangesWelds) {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Settings_Down_Welded_Ext_Left_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Settings_Up_Welded_Ext_Left_Plate, 0, 0);
									break;
							}
						}
						else {
							switch (i) {
								case 0:
									graph.DrawImage(Resources.C2C_Symm_Down_Welded_Ext_Left_Plate, 0, 0);
									break;
								case 1:
									graph.DrawImage(Resources.C2C_Symm_Up_Welded_Ext_Left_Plate, 0, 0);
									break;
							}
						}
						break;
				}
			}
		}

		pictureBox.Image = bitmap;
	}

	private void DrawSymmWebPlatesBitmaps_C2C() {
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		switch (idParams.TypeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.C2C_Symm_Columns_I, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.C2C_Symm_Columns_R, 0, 0);
				break;
		}

		if (idParams.OneWebPlate)
			graph.DrawImage(Resources.C2C_WebPlates_1_Plate, 0, 0);
		else
			graph.DrawImage(Resources.C2C_WebPlates_2_Plates, 0, 0);

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// Column web bolts with a section-specific base. The CalcCode selects the bolt image on bolted
	/// sides, and welded sides use the plain Symm welded layers.
	/// </summary>
	private void DrawSymmBoltsWebBitmaps_C2C() {
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		switch (idParams.TypeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.C2C_Symm_Columns_I, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.C2C_Symm_Columns_R, 0, 0);
				break;
		}

		if ((idParams.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0) {
			graph.DrawImage(Resources.C2C_Symm_Web_Plate, 0, 0);

			Int16 i = 0;
			for (i = 0; i < 2; i++) {
				switch (idParams.WebJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (idParams.CalcCode) {
							case Parameters.Calc_Code.Code_EC32:
								switch (i) {
									case 0:
										graph.DrawImage(Resources.C2C_Symm_BoltsWeb_Down_Bolted_Web_Plate, 0, 0);
										break;
									case 1:
										graph.DrawImage(Resources.C2C_Symm_BoltsWeb_Up_Bolted_Web_Plate, 0, 0);
										break;
								}
								break;
							case Parameters.Calc_Code.Code_PN90:
								switch (i) {
									case 0:
										graph.DrawImage(Resources.C2C_Symm_BoltsWeb_Down_Bolted_Web_Plate_PN90, 0, 0);
										break;
									case 1:
										graph.DrawImage(Resources.C2C_Symm_BoltsWeb_Up_Bolted_Web_Plate_PN90, 0, 0);
										break;
								}
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Welded_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Welded_Web_Plate, 0, 0);
								break;
						}
						break;
				}
			}
		}

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// Shows the right plates over a dedicated right-flange base; this is what the
	/// UpperFlangePlates tab displays for columns.
	/// </summary>
	private void DrawSymmFlangeRightPlatesBitmaps_C2C() {
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		switch (idParams.TypeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.C2C_Symm_Flange_Right_Columns_I, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.C2C_Symm_Flange_Right_Columns_R, 0, 0);
				break;
		}

		if ((idParams.PlatesExist & Parameters.EXTERNAL_RIGHT_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.C2C_Symm_Ext_Plate_Flange_Right, 0, 0);

		if ((idParams.PlatesExist & Parameters.INTERNAL_RIGHT_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.C2C_Symm_Int_Plate_Flange_Right, 0, 0);

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// Shows the left plates over a dedicated left-flange base; this is what the LowerFlangePlates
	/// tab displays for columns.
	/// </summary>
	private void DrawSymmFlangeLeftPlatesBitmaps_C2C() {
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		switch (idParams.TypeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.C2C_Symm_Flange_Left_Columns_I, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.C2C_Symm_Flange_Left_Columns_R, 0, 0);
				break;
		}

		if ((idParams.PlatesExist & Parameters.EXTERNAL_LEFT_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.C2C_Symm_Ext_Plate_Flange_Left, 0, 0);

		if ((idParams.PlatesExist & Parameters.INTERNAL_LEFT_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.C2C_Symm_Int_Plate_Flange_Left, 0, 0);

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// Draws the flange bolts for columns: the up flange column layer and its bolts first, then the
	/// down flange layer and its bolts. A side gets bolts only when its joint is Bolted and
	/// CalcCode is EC32 or PN90. The caller passes index 0 as downSide and index 1 as upSide.
	/// </summary>
	private void DrawSymmBoltsFlangeBitmaps_C2C(Parameters.JointType downSide, Parameters.JointType upSide) {
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		Parameters.TYPE_SECTION typeSec = idParams.TypeSec;
		switch (typeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.C2C_Symm_Up_Flange_Column_I, 0, 0);
				switch (upSide) {
					case Parameters.JointType.Bolted:
						switch (idParams.CalcCode) {
							case Parameters.Calc_Code.Code_EC32:
								graph.DrawImage(Resources.C2C_Symm_Up_Flange_Bolts_Column_I, 0, 0);
								break;
							case Parameters.Calc_Code.Code_PN90:
								graph.DrawImage(Resources.C2C_Symm_Up_Flange_Bolts_Column_I_PN90, 0, 0);
								break;
							default:
								break;
						}
						break;
				}
				// Drawn after the whole up-flange group, so where the images overlap, the down
				// flange layer covers the up-flange bolts.
				graph.DrawImage(Resources.C2C_Symm_Down_Flange_Column_I, 0, 0);
				switch (downSide) {
					case Parameters.JointType.Bolted:
						switch (idParams.CalcCode) {
							case Parameters.Calc_Code.Code_EC32:
								graph.DrawImage(Resources.C2C_Symm_Down_Flange_Bolts_Column_I, 0, 0);
								break;
							case Parameters.Calc_Code.Code_PN90:
								graph.DrawImage(Resources.C2C_Symm_Down_Flange_Bolts_Column_I_PN90, 0, 0);
								break;
						}
						break;
				}
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.C2C_Symm_Up_Flange_Column_R, 0, 0);
				switch (upSide) {
					case Parameters.JointType.Bolted:
						switch (idParams.CalcCode) {
							case Parameters.Calc_Code.Code_EC32:
								graph.DrawImage(Resources.C2C_Symm_Up_Flange_Bolts_Column_R, 0, 0);
								break;
							case Parameters.Calc_Code.Code_PN90:
								graph.DrawImage(Resources.C2C_Symm_Up_Flange_Bolts_Column_R_PN90, 0, 0);
								break;
						}
						break;
				}
				graph.DrawImage(Resources.C2C_Symm_Down_Flange_Column_R, 0, 0);
				switch (downSide) {
					case Parameters.JointType.Bolted:
						switch (idParams.CalcCode) {
							case Parameters.Calc_Code.Code_EC32:
								graph.DrawImage(Resources.C2C_Symm_Down_Flange_Bolts_Column_R, 0, 0);
								break;
							case Parameters.Calc_Code.Code_PN90:
								graph.DrawImage(Resources.C2C_Symm_Down_Flange_Bolts_Column_R_PN90, 0, 0);
								break;
						}
						break;
				}
				break;
		}

		pictureBox.Image = bitmap;
	}

	/// <summary>
	/// The column welds picture follows the geometry layer order without the axis. Welded joints
	/// use the Welds_ images, and bolted joints keep the plain bolted images.
	/// </summary>
	private void DrawSymmWeldsBitmaps_C2C() {
		Int16 i = 0;
		var bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		var graph = Graphics.FromImage(bitmap);

		Parameters.TYPE_SECTION typeSec = idParams.TypeSec;
		switch (typeSec) {
			case Parameters.TYPE_SECTION.TYPE_I:
				graph.DrawImage(Resources.C2C_Symm_Columns_I, 0, 0);
				break;
			case Parameters.TYPE_SECTION.TYPE_R:
				graph.DrawImage(Resources.C2C_Symm_Columns_R, 0, 0);
				break;
		}

		if ((idParams.PlatesExist & Parameters.EXTERNAL_RIGHT_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.C2C_Symm_External_Right_Plate, 0, 0);

		if ((idParams.PlatesExist & Parameters.INTERNAL_RIGHT_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.C2C_Symm_Internal_Right_Plate, 0, 0);

		if ((idParams.PlatesExist & Parameters.WEB_PLATE_EXIST) > 0) {
			graph.DrawImage(Resources.C2C_Symm_Web_Plate, 0, 0);

			for (i = 0; i < 2; i++) {
				switch (idParams.WebJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Web_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Welds_Down_Welded_Web_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Welds_Up_Welded_Web_Plate, 0, 0);
								break;
						}
						break;
				}
			}
		}

		if ((idParams.PlatesExist & Parameters.INTERNAL_LEFT_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.C2C_Symm_Internal_Left_Plate, 0, 0);

		if ((idParams.PlatesExist & Parameters.EXTERNAL_LEFT_PLATE_EXIST) > 0)
			graph.DrawImage(Resources.C2C_Symm_External_Left_Plate, 0, 0);

		// Same three-way choice per flange for the right and left plates; a welded side with both
		// plates present stacks the external and then the internal Welds_ image.
		for (i = 0; i < 2; i++) {
			if (((idParams.PlatesExist & Parameters.EXTERNAL_RIGHT_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_RIGHT_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Ext_Int_Right_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Ext_Int_Right_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Welds_Down_Welded_Ext_Right_Plate, 0, 0);
								graph.DrawImage(Resources.C2C_Symm_Welds_Down_Welded_Int_Right_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Welds_Up_Welded_Ext_Right_Plate, 0, 0);
								graph.DrawImage(Resources.C2C_Symm_Welds_Up_Welded_Int_Right_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_RIGHT_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_RIGHT_PLATE_EXIST) == 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Ext_Right_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Ext_Right_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Welds_Down_Welded_Ext_Right_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Welds_Up_Welded_Ext_Right_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_RIGHT_PLATE_EXIST) == 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_RIGHT_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeUpJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Int_Right_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Int_Right_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Welds_Down_Welded_Int_Right_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Welds_Up_Welded_Int_Right_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_LEFT_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_LEFT_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Ext_Int_Left_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Ext_Int_Left_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Welds_Down_Welded_Ext_Left_Plate, 0, 0);
								graph.DrawImage(Resources.C2C_Symm_Welds_Down_Welded_Int_Left_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Welds_Up_Welded_Ext_Left_Plate, 0, 0);
								graph.DrawImage(Resources.C2C_Symm_Welds_Up_Welded_Int_Left_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_LEFT_PLATE_EXIST) == 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_LEFT_PLATE_EXIST) > 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Int_Left_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Int_Left_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Welds_Down_Welded_Int_Left_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Welds_Up_Welded_Int_Left_Plate, 0, 0);
								break;
						}
						break;
				}
			}

			if (((idParams.PlatesExist & Parameters.EXTERNAL_LEFT_PLATE_EXIST) > 0) &&
				((idParams.PlatesExist & Parameters.INTERNAL_LEFT_PLATE_EXIST) == 0)) {
				switch (idParams.FlangeDownJoint[i]) {
					case Parameters.JointType.Bolted:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Down_Bolted_Ext_Left_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Up_Bolted_Ext_Left_Plate, 0, 0);
								break;
						}
						break;
					case Parameters.JointType.Welded:
						switch (i) {
							case 0:
								graph.DrawImage(Resources.C2C_Symm_Welds_Down_Welded_Ext_Left_Plate, 0, 0);
								break;
							case 1:
								graph.DrawImage(Resources.C2C_Symm_Welds_Up_Welded_Ext_Left_Plate, 0, 0);
								break;
						}
						break;
				}
			}
		}
		
		// As in every drawing method, the new bitmap replaces the picture box image in one
		// assignment after all layers are drawn.
		pictureBox.Image = bitmap;
	}
}
