/*
 * Holds every parameter of a tie-bar steel connection in nested groups: geometry flags, two bars,
 * stiffeners, plates, bolts and welds. Each group has a copy constructor, a SetDefaults method and
 * binary save and load code. Data builds the groups, resets them in OnSetDefaults and writes them
 * in a fixed order in OnSave, which OnLoad reads back in the same order. The two ConvertContent2*
 * methods use an IContentConverter to move plate material and bolt selections between
 * context-specific names and a general form. After conversion, VerifyContent snaps each selection
 * back onto the lists currently available.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;

using Autodesk.REX.Framework;									// REXResult*
using REX.API.Steel;											// ESteelConnection*

using REX.Common.Robot.Tools;									// itd.
using REX.Common.Steel.Connections;
using REX.Common.Geometry;

namespace REX.DSteelConnTie
{
	/// <summary>
	/// Class of main data container interfacing to library
	/// </summary>
	public class Data: REXConnectionData<Data>
	{
		/// <summary>
		/// Both constructors create each group, so the fields are never null after construction.
		/// ActualizeParameters replaces the geometry, bar, bolt and weld groups by reference.
		/// </summary>
		public GeometryParams				Geometry;
		public BarParams					PrimaryBar;
		public BarParams					SecondaryBar;
		public StiffenersParams				Stiffeners;
		public PlatesParams					Plates;
		public BoltsParams					Bolts;
		public WeldsParams					Welds;

		#region MANAGING ELEMENTS

		/// <summary>
		/// These are the plate material names that VerifyContent accepts. The copy constructor
		/// assigns the same array instance, so a copy and its pattern share it.
		/// </summary>
		public string[] availableMaterials;

		public ESteelConnectionContext		Context;
		public REX.Common.Steel.Connections.JointCodeNumber code = REX.Common.Steel.Connections.JointCodeNumber.TieBar;
		public string						CodeName = "";
		#endregion

		public System.Drawing.Point			Location = new System.Drawing.Point(1, 1);

		/// <summary>
		/// New data is tagged with EsSerializationVersion, which is 1. The current context of the
		/// owning extension is stored as SourceContext, and every IContentConverter call passes it.
		/// ThisExtension must be an Extension, or the cast throws.
		/// </summary>
		public Data(REX.Common.REXExtension Ext) : base(Ext)
		{
			VersionCurrent = EsSerializationVersion;
			SerializeContext = ESerializeContext.Medium;
			SourceContext = ((Extension)ThisExtension).GetCurrentContext();

			Geometry = new GeometryParams();
			PrimaryBar = new BarParams(); 
			SecondaryBar = new BarParams(); 
			Stiffeners = new StiffenersParams();
			Plates = new PlatesParams();
			Bolts = new BoltsParams();
			Welds = new WeldsParams();

			availableMaterials = new string[] { "a", "b", "c" };

			code = REX.Common.Steel.Connections.JointCodeNumber.TieBar;
			CodeName = "";
			Location = new Point(1, 1);
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		public Data(Data pattern) : base(pattern.ThisExtension)
		{
			VersionCurrent = pattern.VersionCurrent;
			SerializeContext = pattern.SerializeContext;
			SourceContext = pattern.SourceContext;

			// Groups are copied through their copy constructors. BoltsParams still shares its
			// diam, cls and diams collections with the pattern.
			Geometry = new GeometryParams(pattern.Geometry);
			PrimaryBar = new BarParams(pattern.PrimaryBar);
			SecondaryBar = new BarParams(pattern.SecondaryBar);
			Stiffeners = new StiffenersParams(pattern.Stiffeners);
			Plates = new PlatesParams(pattern.Plates);
			Bolts = new BoltsParams(pattern.Bolts);
			Welds = new WeldsParams(pattern.Welds);

			availableMaterials = pattern.availableMaterials;

			code = pattern.code;
			CodeName = pattern.CodeName;
			Location = pattern.Location;
		}

		/// <summary>
		/// Method called on default set of data
		/// </summary>
		/// <param name="UnitsSystem">units system tyoe</param>
		protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
		{
			// SetDefaults gives each bar a fresh SectionParams. Its type is then set to 0 here.
			Geometry.SetDefaults();
			PrimaryBar.SetDefaults();
			PrimaryBar.Section.type = 0;
			SecondaryBar.SetDefaults();
			SecondaryBar.Section.type = 0;
			Plates.SetDefaults();
			Bolts.SetDefaults();
			Welds.SetDefaults();
		}

		/// <summary>
		/// Method called on save acknowledgment
		/// </summary>
		/// <param name="Data">output data container</param>
		/// <returns>test result</returns>
		protected override bool OnSave(ref BinaryWriter Data)
		{
			// The write order must match OnLoad exactly: geometry, primary bar, secondary bar,
			// plates, bolts, then welds. Reordering either side shifts every later read in the
			// binary stream.
			if (IfSerializeConnection())
			{
				Geometry.OnSave(ref Data, VersionCurrent);
				PrimaryBar.OnSave(ref Data, VersionCurrent);
				SecondaryBar.OnSave(ref Data, VersionCurrent);
				Plates.OnSave(ref Data, VersionCurrent);
				Bolts.OnSave(ref Data, VersionCurrent);
				Welds.OnSave(ref Data, VersionCurrent);
			}
			// Save and load both skip AdditionalParameters when it is null.
			if (IfSerializeAdditional() && AdditionalParameters != null)
				AdditionalParameters.OnSave(ref Data, VersionCurrent);

			return true;
		}

		/// <summary>
		/// Method called on load acknowledgment
		/// </summary>
		/// <param name="Data">input data container</param>
		/// <returns>test result</returns>
		protected override bool OnLoad(ref BinaryReader Data)
		{
			if (IfSerializeConnection())
			{
				// Loads pass VersionLoaded rather than VersionCurrent, so each group reads the
				// layout of the stream it was given.
				Geometry.OnLoad(ref Data, VersionLoaded);
				PrimaryBar.OnLoad(ref Data, VersionLoaded);
				SecondaryBar.OnLoad(ref Data, VersionLoaded);
				Plates.OnLoad(ref Data, VersionLoaded);
				Bolts.OnLoad(ref Data, VersionLoaded);
				Welds.OnLoad(ref Data, VersionLoaded);
			}
			if (IfSerializeAdditional() && AdditionalParameters != null)
				AdditionalParameters.OnLoad(ref Data, VersionLoaded);

			return true;
		}

		/// <summary>
		/// method that setting local parameters
		/// </summary>
		/// <param name="d">input data object</param>
		public override void ActualizeParameters(Data d)
		{
			// Adopts the groups of d by reference, not by copy. The cls, diam and diams lists of
			// this object are kept and attached to the incoming bolt group, which d also holds.
			// The incoming selections are therefore matched against this object's lists.
			Geometry = d.Geometry;
			PrimaryBar = d.PrimaryBar;
			SecondaryBar = d.SecondaryBar;
			string[] cls = Bolts.cls;
			string[] diam = Bolts.diam;
			List<double> diams = Bolts.diams;
			Bolts = d.Bolts;
			Bolts.cls = cls;
			Bolts.diam = diam;
			Bolts.diams = diams;

			// Resolves cls_idx, diam_idx and diameter from the selected labels against the lists
			// just restored.
			VerifyBoltsContent();
			Welds = d.Welds;
		}

		/// <summary>
		/// Two data sets fit when b, h, tf and tw of both bars each differ by at most 1e-5. The
		/// radius r, the names and the materials are not compared. Example: b of 0.2 against
		/// 0.200004 differs by 4e-6 and passes, while 0.2 against 0.20002 differs by 2e-5 and
		/// returns false.
		/// </summary>
		public override bool IfGeometryFit(Data d)
		{
			double epsilon = 0.00001;

			if (Math.Abs(d.PrimaryBar.Section.Dimens.b - this.PrimaryBar.Section.Dimens.b) > epsilon)
				return false;
			if (Math.Abs(d.PrimaryBar.Section.Dimens.h - this.PrimaryBar.Section.Dimens.h) > epsilon)
				return false;
			if (Math.Abs(d.PrimaryBar.Section.Dimens.tf - this.PrimaryBar.Section.Dimens.tf) > epsilon)
				return false;
			if (Math.Abs(d.PrimaryBar.Section.Dimens.tw - this.PrimaryBar.Section.Dimens.tw) > epsilon)
				return false;

			if (Math.Abs(d.SecondaryBar.Section.Dimens.b - this.SecondaryBar.Section.Dimens.b) > epsilon)
				return false;
			if (Math.Abs(d.SecondaryBar.Section.Dimens.h - this.SecondaryBar.Section.Dimens.h) > epsilon)
				return false;
			if (Math.Abs(d.SecondaryBar.Section.Dimens.tf - this.SecondaryBar.Section.Dimens.tf) > epsilon)
				return false;
			if (Math.Abs(d.SecondaryBar.Section.Dimens.tw - this.SecondaryBar.Section.Dimens.tw) > epsilon)
				return false;

			return true;
		}

		/// <summary>
		/// conversion of data content
		/// </summary>
		/// <param name="ContentConverter"></param>
		public override void ConvertContent2Context(IContentConverter ContentConverter)
		{
			// With a null converter nothing is converted or verified.
			if (ContentConverter != null)
			{
				Extension parent = ((Extension)ThisExtension);

				string msg = "";
				// The converter fills msg by reference. After each bolt conversion, the same
				// variable goes to parent.LoadDB for that content type.
				Plates.materialName = ContentConverter.ConvertGeneralToContext( SourceContext, EContentType.SteelMaterial, Plates.Content, ref msg );

				// The keys "diam" and "cls" match the contentDiam and contentCls keys that
				// BoltsParams passes to its base constructor.
				Bolts.diam_selected = ContentConverter.ConvertGeneralToContext( SourceContext, EContentType.BoltDiam, Bolts.ContentList["diam"], ref msg );

				parent.LoadDB(EContentType.BoltDiam, msg);

				Bolts.cls_selected = ContentConverter.ConvertGeneralToContext( SourceContext, EContentType.BoltProp, Bolts.ContentList["cls"], ref msg );

				parent.LoadDB(EContentType.BoltProp, msg);

				// Runs after both LoadDB calls, so selections are checked only once conversion and
				// loading are finished.
				VerifyContent();
			}
		}

		/// <summary>
		/// conversion of internal data to general data format
		/// </summary>
		/// <param name="ContentConverter"></param>
		public override void ConvertContent2General(IContentConverter ContentConverter)
		{
			if (ContentConverter != null)
			{
				// This is the reverse of ConvertContent2Context. Only the bolt diameter conversion
				// passes a database name, Bolts.DBName. The other conversions pass an empty
				// string.
				Plates.Content = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.SteelMaterial, Plates.materialName, "");

				Bolts.ContentList["diam"] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.BoltDiam, Bolts.diam_selected, Bolts.DBName);
				Bolts.ContentList["cls"] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.BoltProp, Bolts.cls_selected, "");
			}
		}


		/// <summary>
		/// A plate material name missing from availableMaterials is replaced by its first entry.
		/// </summary>
		private void VerifyContent()
		{
			List<string> availablePlatesMaterialsList = new List<string>(availableMaterials);

			if (!availablePlatesMaterialsList.Contains(Plates.materialName))
				Plates.materialName = availablePlatesMaterialsList[0];

			VerifyBoltsContent();
		}

		/// <summary>
		/// Each list is searched linearly with no early exit, so if a label repeats, the last match
		/// wins. When nothing matches, index 0 is chosen and its label replaces the selection. diam
		/// and diams must line up by index, because the diameter value is taken from diams at the
		/// matched position. Example: diam {"M12","M16"}, diams {12.0,16.0} and diam_selected "M16"
		/// give diam_idx 1 and diameter 16.0.
		/// </summary>
		private void VerifyBoltsContent()
		{
			bool found = false;
			for (int i = 0; i < Bolts.cls.Length; i++)
			{
				if (Bolts.cls_selected == Bolts.cls[i])
				{
					Bolts.cls_idx = i;
					found = true;
				}
			}

			if (!found)
			{
				Bolts.cls_idx = 0;
				Bolts.cls_selected = Bolts.cls[0];
			}

			found = false;
			for (int i = 0; i < Bolts.diam.Length; i++)
			{
				if (Bolts.diam_selected == Bolts.diam[i])
				{
					Bolts.diam_idx = i;
					Bolts.diameter = Bolts.diams[i];
					found = true;
				}
			}

			if (!found)
			{
				Bolts.diam_idx = 0;
				Bolts.diameter = Bolts.diams[0];
				Bolts.diam_selected = Bolts.diam[0];
			}
		}

		/// <summary>
		/// Writes familyName, name and materialName as strings, then type as an Int32, then the
		/// five dimensions. LoadSectionParams reads them in the same order.
		/// BinaryWriter.Write(string) throws on a null string, so all three names must be non-null.
		/// Version is accepted, but the layout does not depend on it.
		/// </summary>
		public static void SaveSectionParams(ref SectionParams sectParams, ref BinaryWriter Data, long Version)
		{
			Data.Write(sectParams.familyName);
			Data.Write(sectParams.name);
			Data.Write(sectParams.materialName);
			Data.Write(sectParams.type);
			SaveSectionDim(ref sectParams.Dimens, ref Data, Version);
		}

		public static void LoadSectionParams(ref SectionParams sectParams, ref BinaryReader Data, long Version)
		{
			sectParams.familyName = Data.ReadString();
			sectParams.name = Data.ReadString();
			sectParams.materialName = Data.ReadString();
			sectParams.type = Data.ReadInt32();
			LoadSectionDim(ref sectParams.Dimens, ref Data, Version);
		}

		/// <summary>
		/// Writes b, h, r, tf and tw as doubles, 40 bytes in all. LoadSectionDim reads them back in
		/// this order.
		/// </summary>
		public static void SaveSectionDim(ref REXSectionDimens sectParams, ref BinaryWriter Data, long Version)
		{
			Data.Write(sectParams.b);
			Data.Write(sectParams.h);
			Data.Write(sectParams.r);
			Data.Write(sectParams.tf);
			Data.Write(sectParams.tw);
		}

		public static void LoadSectionDim(ref REXSectionDimens sectParams, ref BinaryReader Data, long Version)
		{
			sectParams.b = Data.ReadDouble();
			sectParams.h = Data.ReadDouble();
			sectParams.r = Data.ReadDouble();
			sectParams.tf = Data.ReadDouble();
			sectParams.tw = Data.ReadDouble();
		}

		/// <summary>
		/// This value becomes VersionCurrent in new Data objects and is passed to every group's
		/// OnSave.
		/// </summary>
		public int EsSerializationVersion => 1;

		/// <summary>
		/// Both special-member hooks return false, so the base class serializes every listed field
		/// itself.
		/// </summary>
		public class GeometryParams : REXSerializableObject
		{
			public bool isFromStructure = false;
			public bool theSameMaterial = false;
			public string theSameMaterialName = "";
			public bool varyingLoads = false;

			public GeometryParams()
			{
				SetDefaults();
			}

			public GeometryParams( GeometryParams pattern )
			{
				isFromStructure = pattern.isFromStructure;
				theSameMaterial = pattern.theSameMaterial;
				theSameMaterialName = pattern.theSameMaterialName;
				varyingLoads = pattern.varyingLoads;
			}

			public void SetDefaults()
			{
				isFromStructure = false;
				theSameMaterial = false;
				varyingLoads = false;
				theSameMaterialName = "";
			}

			/// <summary>
			/// override of methods dedicated to user - storing and loading of special member 'member' on data container 'Data' (in version 'Version')
			/// </summary>
			protected override bool LoadSpecialMember(string member, ref System.IO.BinaryReader Data, long Version)
			{
				return false; // member loaded || no load 
			}

			protected override bool SaveSpecialMember(string member, ref System.IO.BinaryWriter Data, long Version)
			{
				return false; // member saved || no save 
			}

			protected override List<string> GetMembersStringList(long Version)
			{
				// Lists every field of this class.
				return new List<string>(new string[] { "isFromStructure", "theSameMaterial", "theSameMaterialName", "varyingLoads" });
			}
		}
		/// <summary>
		/// The base class serializes barNumber. Section is routed through the static
		/// SaveSectionParams and LoadSectionParams helpers, because both hooks return true for it.
		/// The copy constructor fills a new SectionParams through Copy, so the copy does not share
		/// the pattern's section object.
		/// </summary>
		public class BarParams : REXSerializableObject
		{
			public int barNumber = 0;
			public SectionParams Section;

			public BarParams()
			{
				SetDefaults();
			}

			public BarParams(BarParams pattern)
			{
				barNumber = pattern.barNumber;
				Section = new SectionParams();
				Section.Copy(pattern.Section);
			}

			public void SetDefaults()
			{
				barNumber = 0;
				Section = new SectionParams();
			}

			/// <summary>
			/// override of methods dedicated to user - storing and loading of special member 'member' on data container 'Data' (in version 'Version')
			/// </summary>
			protected override bool LoadSpecialMember(string member, ref System.IO.BinaryReader Data, long Version)
			{
				if (member == "Section")
				{
					REX.DSteelConnTie.Data.LoadSectionParams(ref Section, ref Data, Version);
					return true; // member loaded
				}
				else
					return false; // no load 
			}

			protected override bool SaveSpecialMember(string member, ref System.IO.BinaryWriter Data, long Version)
			{
				if (member == "Section")
				{
					REX.DSteelConnTie.Data.SaveSectionParams(ref Section, ref Data, Version);
					return true; // member saved
				}
				else
					return false; // no save 
			}

			protected override List<string> GetMembersStringList(long Version)
			{
				return new List<string>(new string[] { "barNumber", "Section"});
			}
		}
		/// <summary>
		/// Groups the stiffener shape, its sizes and its material.
		/// </summary>
		public class StiffenersParams : REXSerializableContent
		{
			/// <summary>
			/// Values run from No = 0 to VerticalAndHorizontal = 5. They are stored as a 16-bit
			/// number, so the member order must stay fixed for saved files to keep their meaning.
			/// </summary>
			public enum Type
			{
				No = 0,
				Radial,
				Radial2Bolts,
				Vertical,
				Horizontal,
				VerticalAndHorizontal
			}
			public Type type = Type.No;
			public double heigth;
			public double length;
			public double thickness;
			public double cutVertical;
			public double cutHorizontal;

			public string materialName = "";

			public StiffenersParams()
			{
				SetDefaults();
			}

			public StiffenersParams(StiffenersParams pattern) : base(pattern)
			{
				type = pattern.type;
				heigth = pattern.heigth;
				length = pattern.length;
				thickness = pattern.thickness;
				cutHorizontal = pattern.cutHorizontal;
				cutVertical = pattern.cutVertical;
				materialName = pattern.materialName;
			}

			/// <summary>
			/// methods dedicated to user - Set default on Plates class
			/// </summary>
			public void SetDefaults()
			{
				type = Type.No;
				heigth = 0.0;
				length = 0.0;
				thickness = 0.0;
				cutVertical = 0.0;
				cutHorizontal = 0.0;

				materialName = "";
			}

			/// <summary>
			/// override of methods dedicated to user - storing and loading of special member 'member' on data container 'Data' (in version 'Version')
			/// </summary>
			protected override bool LoadSpecialMember(string member, ref System.IO.BinaryReader Data, long Version)
			{
				if (member == "type")
					type = (Type)Data.ReadInt16();

				return false; // no load 
			}

			protected override bool SaveSpecialMember(string member, ref System.IO.BinaryWriter Data, long Version)
			{
				// type is written by hand as a short instead of by the base class.
				if (member == "type")
				{
					Data.Write((short)type);
					return true; // member saved
				}
				
				return false; // no save 
			}

			protected override List<string> GetMembersStringList(long Version)
			{
				return new List<string>(new string[] { "type", "heigth", "length", "thickness", "cutVertical", "cutHorizontal", "materialName" });
			}
		} // class StiffenersParams
		/// <summary>
		/// Both hooks return false, so the base class serializes all four members named in the
		/// list.
		/// </summary>
		public class PlatesParams : REXSerializableContent
		{
			public double length;
			public double width;
			public double thick;
			public string materialName = "";

			public PlatesParams()
			{
				SetDefaults();
			}

			public PlatesParams(PlatesParams pattern) : base(pattern)
			{
				length = pattern.length;
				width = pattern.width;
				thick = pattern.thick;
				materialName = pattern.materialName;
			}

			/// <summary>
			/// methods dedicated to user - Set default on Plates class
			/// </summary>
			public void SetDefaults()
			{
				length = 0.0;
				width = 0.0;
				thick = 0.0;

				materialName = "";
			}

			/// <summary>
			/// override of methods dedicated to user - storing and loading of special member 'member' on data container 'Data' (in version 'Version')
			/// </summary>
			protected override bool LoadSpecialMember(string member, ref System.IO.BinaryReader Data, long Version)
			{
				return false; // member loaded || no load 
			}

			protected override bool SaveSpecialMember(string member, ref System.IO.BinaryWriter Data, long Version)
			{
				return false; // member saved || no save 
			}

			protected override List<string> GetMembersStringList(long Version)
			{
				return new List<string>(new string[] { "length", "width", "thick", "materialName" });
			}
		} // class PlatesParams
		/// <summary>
		/// Besides the serialized settings, this group holds the label lists cls and diam and the
		/// parallel values list diams. VerifyBoltsContent resolves the selected labels against
		/// these lists.
		/// </summary>
		public class BoltsParams : REXSerializableContent
		{
			#region GEOMETRIC PARAMETERS

			public int diam_idx;						// index of diameter
			public string[] diam;			// labels of bolt diameter
			public double diameter;
			public string diam_selected;				// selected diameter

			public List<double> diams;

			public int cls_idx;						// index of bolt class
			public string[] cls;			// labels of bolt classes
			public string cls_selected;				// selected class

			public char category;                             //plechy 

			public double mi;             //wspolczynnik tarcia//plechy
			public double ks;

			/// <summary>
			/// Simple is an alias of Staggered, so both are 0. Rectangular is 1 and Edge is 2.
			/// </summary>
			public enum ArrangementType
			{
				Staggered,
				Simple = Staggered,
				Rectangular,
				Edge
			}

			public ArrangementType arrangement;

			public int horizontalNumber;            // in cross-girder
			public double e1h;           // for gently outward curved beam - distance of first bolt in left edge of the plate - for curved with stiffeners - radius of arrangement
			public double e2h;           // for gently outward curved beam - distance of first bolt in right edge of the plate
			public double spacingH;       // for staggered and rectangular arrangement - horizontal distance between successive bolts
			public bool horizontalSpacingInputByDistanceFromEdge;

			public int verticalNumber;           // bolt number in vertical direction
			public double e1v;         // distance of first bolt in up edge of the plate
			public double e2v;         // distance of first bolt in bottom edge of the plate
			public double spacingV;         // for staggered and rectangular arrangement - vertical distance between successive bolts
			public bool verticalSpacingInputByDistanceFromEdge;

			public string DBName;

			#endregion

			public const string contentCls = "cls";
			public const string contentDiam = "diam";

			/// <summary>
			/// Registers "diam" and "cls" as the content keys used through ContentList in the
			/// conversion methods.
			/// </summary>
			public BoltsParams() : base(new string[] { contentDiam, contentCls })
			{
				SetDefaults();
			}

			/// <summary>
			/// Value fields are copied. The diam, cls and diams references are assigned, so both
			/// objects share those collections.
			/// </summary>
			public BoltsParams(BoltsParams pattern) : base(pattern)
			{
				diam_idx = pattern.diam_idx;
				diam = pattern.diam;
				diameter = pattern.diameter;
				diam_selected = pattern.diam_selected;
				diams = pattern.diams;
				cls_idx = pattern.cls_idx;
				cls = pattern.cls;
				cls_selected = pattern.cls_selected;
				category = pattern.category;
				arrangement = pattern.arrangement;
				horizontalNumber = pattern.horizontalNumber;
				e1h = pattern.e1h;
				e2h = pattern.e2h;
				spacingH = pattern.spacingH;
				horizontalSpacingInputByDistanceFromEdge = pattern.horizontalSpacingInputByDistanceFromEdge;
				verticalNumber = pattern.verticalNumber;
				e1v = pattern.e1v;
				e2v = pattern.e2v;
				spacingV = pattern.spacingV;
				verticalSpacingInputByDistanceFromEdge = pattern.verticalSpacingInputByDistanceFromEdge;
				DBName = pattern.DBName;
			}

			/// <summary>
			/// An index of -1 means nothing is resolved yet, until VerifyBoltsContent runs. The
			/// diam and cls arrays start with one empty slot. The defaults are a 16.0 diameter, 2
			/// bolts horizontally and 6 vertically.
			/// </summary>
			public void SetDefaults()
			{
				diam_idx = -1;
				diam = new string[1];
				diameter = 16.0;
				diam_selected = "";
				diams = new List<double>();
				cls_idx = -1;
				cls = new string[1];
				cls_selected = "";
				category = 'A';

				arrangement = ArrangementType.Staggered;
				horizontalNumber = 2;
				e1h = 0.0;
				e2h = 0.0;
				spacingH = 0.0;
				horizontalSpacingInputByDistanceFromEdge = false;
				verticalNumber = 6;
				e1v = 0.0;
				e2v = 0.0;
				spacingV = 0.0;
				verticalSpacingInputByDistanceFromEdge = false;

				DBName = "";
			}


			/// <summary>
			/// DBName is not in the member list. Clearing it first stops a loaded object from
			/// keeping the database name it had before the load.
			/// </summary>
			public override bool OnLoad(ref System.IO.BinaryReader Data, long Version)
			{

				DBName = "";

				return base.OnLoad(ref Data, Version);
			}

			protected override List<string> GetMembersStringList(long Version)
			{
				// cls, diam, mi, ks and DBName are not saved.
				return new List<string>(new string[]{"diam_idx", "diameter", "diam_selected", "diams", "cls_idx", "cls_selected", "category", "arrangement", "horizontalNumber", "e1h",
                    "e2h", "spacingH", "horizontalSpacingInputByDistanceFromEdge", "verticalNumber", "e1v", "e2v", "spacingV", "verticalSpacingInputByDistanceFromEdge"});
			}

			/// <summary>
			/// override of methods dedicated to user - storing and loading of special member 'member' on data container 'Data' (in version 'Version')
			/// </summary>
			protected override bool LoadSpecialMember(string member, ref System.IO.BinaryReader Data, long Version)
			{
				// diams goes through LoadDblList and SaveDblList, and arrangement is stored as an
				// Int16. All other listed members are handled by the base class.
				if (member == "diams")
				{
					diams = LoadDblList(ref Data);
					return true; // member loaded
				}
				else if (member == "arrangement")
				{
					arrangement = (BoltsParams.ArrangementType)(Data.ReadInt16());
					return true; // member loaded
				}

				return false; // no load 
			}

			protected override bool SaveSpecialMember(string member, ref System.IO.BinaryWriter Data, long Version)
			{
				if (member == "diams")
				{
					SaveDblList(diams, ref Data);
					return true; // member saved
				}
				else if (member == "arrangement")
				{
					Data.Write((short)arrangement);
					return true;
				}

				return false; // no save 
			}
		} // class BoltsParams
		/// <summary>
		/// OnLoad and OnSave are overridden whole. The record is two Int32 weld types followed by
		/// the doubles a_w and a_s, 24 bytes in all, and both methods must keep that order. The
		/// parameterless constructor leaves a_w and a_s at 0 until SetDefaults runs, which
		/// Data.OnSetDefaults does.
		/// </summary>
		public class WeldsParams : REXSerializableObject
		{
			public enum WeldType
			{
				Fillet,
				Butt
			}

			public WeldType barsType = WeldType.Fillet;
			public WeldType stiffenersType = WeldType.Fillet;
			public double a_w;
			public double a_s;
			
			public WeldsParams() {}

			public WeldsParams(WeldsParams pattern)
			{
				barsType = pattern.barsType;
				stiffenersType = pattern.stiffenersType;
				a_w = pattern.a_w;
				a_s = pattern.a_s;
			}

			public void SetDefaults()
			{
				barsType = WeldType.Fillet;
				stiffenersType = WeldType.Fillet;
				// Both throat values default to 0.003.
				a_w = 0.003;
				a_s = 0.003;
			}

			public override bool OnLoad(ref BinaryReader Data, long Version)
			{
				barsType = (WeldType)Data.ReadInt32();
				stiffenersType = (WeldType)Data.ReadInt32();
				a_w = Data.ReadDouble();
				a_s = Data.ReadDouble();
				return true;
			}

			public override bool OnSave(ref BinaryWriter Data, long Version)
			{
				Data.Write((int)barsType);
				Data.Write((int)stiffenersType);
				Data.Write(a_w);
				Data.Write(a_s);
				return true;
			}
		}
	}
} // namespace
