/*
 * Copies the user's column form settings from the extension's Data into an RnfColParam passed by
 * ref, and turns the generated reinforcement arrays into shape objects stored in Data.ParamRnf.
 * The Set methods cover dowels, dowel stirrups, stirrups, bar counts and stirrup distribution.
 * Derived factories override GetColumnReinforcementParameters, which does nothing here. The
 * stirrup setters read eColBaseShape from the parameter, so that field must already be set when
 * they are called. GetParametricShapes and GetArbitraryShapes resolve bar type families through a
 * read-only family converter and a shape analyser, close both at the end, and return true.
 */
using System;
using System.Linq;
using REX.API;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Reinforcement;
using REX.Common.Structural.Concrete;
using REX.DReinfColumn;

namespace REX.DReinfColumn;

///<summary>
/// Evaluates united base abstract reinforcement factory
/// </summary>
internal abstract class ReinfFactoryBase : REX.Common.REXExtensionObject
{
	/// <summary>
	/// The constructor's argument, cast to the concrete Extension; every setter reads its form data
	/// through this field.
	/// </summary>
	private Extension ext;

	///<summary>
	/// Initializes a new instance of the class
	///</summary>
	public ReinfFactoryBase(REXExtension Extension) : base(Extension)
	{
		// A hard cast, so passing any other REXExtension subtype throws InvalidCastException at
		// construction.
		this.ext = (REX.DReinfColumn.Extension)Extension;
	}

	///<summary>
	/// Reinforce member (generate new parameters for reinforcement to REX data)
	///</summary>
	public virtual void GetColumnReinforcementParameters(ref RnfColParam ColumnParam, ref RnfColReinforcement ColumnReinforcement)
	{
	}

	///<summary>
	/// Sets the geometrical base parameters for dowels
	///</summary>
	protected void SetBaseDowelParams(ref RnfColParam RectColPar)
	{
		Data.UserCntrlBars info = this.ext.Data.FormsRnfB;
		// The dowel type is cast from the form's integer, and the three dimensions are copied
		// unchanged.
		RectColPar.eDowelType = (RnfDowelType)info.DowelType;
		RectColPar.dblDowelLenL1 = info.DowelDim1;
		RectColPar.dblDowelLenL2 = info.DowelDim2;
		RectColPar.dblDowelLenL3 = info.DowelDim3;
		// The dowel length is a multiple of a bar diameter: SIMPLE and BENT dowels use the main
		// bar diameter, all other types use the dowel bar diameter. For example, DowelLen 40 with
		// diameter 0.02 gives 40 × 0.02 = 0.8.
		if (RectColPar.eDowelType == RnfDowelType.SIMPLE || RectColPar.eDowelType == RnfDowelType.BENT)
		{
			RectColPar.dblDowelLen = (info.DowelLen * info.RebarMain.Diameter);
		}
		else
		{
			RectColPar.dblDowelLen = (info.DowelLen * info.RebarDowel.Diameter);
		}
	}

	///<summary>
	/// Sets the base dowel stirrups parameters
	///</summary>
	protected void SetBaseDowelStirrParams(ref RnfColParam RectColPar)
	{
		Data data = this.ext.Data;
		_ = data.FormsRnfDowelS;
		RectColPar.bDowelStir = data.FormsRnfDowelS.DowelStirrupsExist;
		RectColPar.eDowelStirType = (RnfStirType)data.FormsRnfDowelS.StirType;
		RectColPar.intDowelStirCount = data.FormsRnfDowelS.StirCount;
		RectColPar.dblDowelStirSpacing = data.FormsRnfDowelS.StirSpacing;
		RectColPar.dblDowelStirOffset = data.FormsRnfDowelS.StirOffset;
		RectColPar.dblDowelStirLapSplice = data.FormsRnfDowelS.StirLapSplice;
		RectColPar.bUseCount = data.FormsRnfDowelS.UseCount;
		RectColPar.bUseSpacing = data.FormsRnfDowelS.UseSpacing;
		RectColPar.bUseOffset = data.FormsRnfDowelS.UseOffset;
		// This uses the dowel stirrup type, not the main stirrup type, and reads eColBaseShape, so
		// the section shape must be set before this call.
		RectColPar.intDowelStirLapEdge = this.SetParamStirrupsLapEdge(RectColPar.eColBaseShape, RectColPar.eDowelStirType);
	}

	///<summary>
	/// Sets the base stirrups parameters
	///</summary>
	protected void SetBaseStirrParams(ref RnfColParam RectColPar)
	{
		Data.UserCntrlStirr info = this.ext.Data.FormsRnfS;
		RectColPar.eStirType = (RnfStirType)info.TypeReinf;
		// When NewCover exists, its Distance replaces Cover. In both branches the lateral, top and
		// stirrup bottom covers get one shared value.
		if (info.NewCover != null)
		{
			RectColPar.dblCoverLateral = info.NewCover.Distance;
			RectColPar.dblCoverTop = info.NewCover.Distance;
			RectColPar.dblCoverStirBottom = info.NewCover.Distance;
		}
		else
		{
			RectColPar.dblCoverLateral = info.Cover;
			RectColPar.dblCoverTop = info.Cover;
			RectColPar.dblCoverStirBottom = info.Cover;
		}
		RectColPar.dblStirLap = info.LapS;
		// This must follow the assignment of eStirType above, because the lap edge is chosen from
		// it.
		RectColPar.intStirLapEdge = this.SetParamStirrupsLapEdge(RectColPar.eColBaseShape, RectColPar.eStirType);
		// Distribution values come from the same stirrup form, so calling SetBaseStirrParams also
		// fills the distribution fields.
		this.SetParamStirrupsDistribution(ref RectColPar);
	}

	///<summary>
	/// Sets the edge on which stirrups overlap in accordance with sectin type and stirrup type
	///</summary>
	protected int[] SetParamStirrupsLapEdge(REXSectionType SectionType, RnfStirType StirType)
	{
		// The section type is checked first. Circle, 4-leg and 8-leg rectangular sections return
		// fixed pairs whatever the stirrup type is, so RECT_4LEG with SEISMIC gives {1,5}, not
		// {1,3}. Each call returns a new two-element array.
		switch (SectionType)
		{
			case REXSectionType.R_CIRCLE:
				return new int[2] { 8, 6 };
			case REXSectionType.RECT_4LEG:
				return new int[2] { 1, 5 };
			case REXSectionType.RECT_8LEG:
				return new int[2] { 2, 8 };
		}
		// This is reached only for other section types; any stirrup type not listed falls to the
		// same {3,1} as FOUR_LEG.
		switch (StirType)
		{
			case RnfStirType.SEISMIC:
				return new int[2] { 1, 3 };
			case RnfStirType.FOUR_LEG:
				return new int[2] { 3, 1 };
			case RnfStirType.U_LETTER:
				return new int[2] { 4, 2 };
		}
		return new int[2] { 3, 1 };
	}

	///<summary>
	/// Sets the numbers of bars and bundles
	///</summary>
	protected void SetParamBarsNumber(ref RnfColParam param)
	{
		// A circular section gets a one-element count array and leaves intNumBundle as it was.
		if (param.eColBaseShape == REXSectionType.R_CIRCLE)
		{
			param.intNumBar = new int[] {
				(int)this.ext.Data.FormsRnfB.NumberCirc
			};
		}
		else
		{
			// Each side count is raised to at least 2, so NumberH 1 becomes 2.
			int numberH = Math.Max((int)this.ext.Data.FormsRnfB.NumberH, 2);
			int numberB = Math.Max((int)this.ext.Data.FormsRnfB.NumberB, 2);
			int numberBundles = Math.Max((int)this.ext.Data.FormsRnfB.NumberBundles, 2);
			// With bundles unchecked the bundle count is always 1; with bundles checked it is at
			// least 2, so NumberBundles 0 gives 2.
			numberBundles = (this.ext.Data.FormsRnfB.BundlesChecked ? numberBundles : 1);
			// There are four entries in the order B, H, B, H, so opposite sides always share a
			// count.
			param.intNumBar = new int[4]
			{
				numberB,
				numberH,
				numberB,
				numberH
			};
			param.intNumBundle = numberBundles;
		}
	}

	///<summary>
	/// Sets the parameters of stirrups defined by distance
	///</summary>
	protected void SetParamStirrupsDistribution(ref RnfColParam param)
	{
		Data data = this.ext.Data;
		// The distribution type, the spacings, the dense length, the up-to-beam flag and the
		// spiral flag are copied straight from the stirrup form.
		param.eStirDistType = (RnfStirDistType)data.FormsRnfS.TypeDistReinf;
		param.dblStirDistSpacing = data.FormsRnfS.Dn;
		param.dblStirDistDenseSpacing = data.FormsRnfS.Dt;
		param.dblStirDistDenseLen = data.FormsRnfS.Lt;
		param.bDistUpToBeam = data.FormsRnfS.StirDistrToBeam;
		param.blnSpiral = data.FormsRnfS.Spiral;
	}

	///<summary>
	/// Gets the parametric shapes
	///</summary>
	protected bool GetParametricShapes(RnfColReinforcement Reinf, RnfColSteelElemParam SteelPar, string DbPath, string RebarDbName, string ShapeDbName)
	{
		Extension extension = (Extension)this.ThisExtension;
		Data data = extension.Data;
		REX.ContentGenerator.Converters.REXFamilyConverter converter = new REX.ContentGenerator.Converters.REXFamilyConverter();
		// The converter opens the family database read-only, so GetFamily only looks up bar types.
		converter.Settings.DatabaseAccess = REX.ContentGenerator.Converters.EDBAccess.ReadOnly;
		REX.ContentGenerator.Families.REXRebarBarTypeDescription desc = new REX.ContentGenerator.Families.REXRebarBarTypeDescription(RebarDbName);
		desc.Directory = DbPath;
		REX.Common.Reinforcement.AREXShapeAnalyse shapeAnalyse = new REX.Common.Reinforcement.AREXShapeAnalyse(ShapeDbName, DbPath);
		REX.ContentGenerator.Families.REXFamilyType_RebarBarType barType = null;
		REX.ContentGenerator.Families.REXFamilyType_RebarHook hookStart = null;
		REX.ContentGenerator.Families.REXFamilyType_RebarHook hookEnd = null;
		REXBar rebar = null;
		REXBarParam barParam = null;
		// Each group below follows the same pattern. On its first element the bar type family is
		// resolved from that element's material index and the form's material, then reused for the
		// rest of the group. Hook objects are created once per group and refilled by SetHooks for
		// every element.
		if (Reinf.Bar != null)
		{
			// This passes the previous element's shape code to the analyser; it is empty for the
			// first bar.
			string PreviousCode = "";
			for (int i = 0; i < Reinf.Bar.Length; i++)
			{
				AREXRnfShapeBar shapeBar = new AREXRnfShapeBar(Reinf.Bar[i]);
				RnfBar bar = shapeBar.GetBar();
				if (i == 0)
				{
					rebar = (SteelPar.Elem[bar.intMaterialIdx].RebarObj as REXBar);
					// Main bars take their steel name from the bar form's main parameter and their
					// size from the element's rebar object.
					barParam = data.FormsRnfB.ParamMain;
					_ = SteelPar.Elem[bar.intMaterialIdx];
					_ = SteelPar.Elem[bar.intMaterialIdx];
					desc.Steel = barParam.Material.Name;
					desc.BarSize = rebar.Name;
					barType = (converter.GetFamily(desc, REX.ContentGenerator.Families.EElementType.ET_RebarBarType, REX.ContentGenerator.Families.EMaterial.M_Concrete, REX.ContentGenerator.Families.ECategoryType.CT_RebarShapes) as REX.ContentGenerator.Families.REXFamilyType_RebarBarType);
					hookStart = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
					hookEnd = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
				}
				shapeAnalyse.SetHooks(shapeBar, hookStart, hookEnd);
				shapeAnalyse.GetBarShape(shapeBar, barType, hookStart, hookEnd, PreviousCode);
				// Shapes are added to Data.ParamRnf without clearing it here, so a repeated call
				// adds to the earlier results.
				data.ParamRnf.Bars.Add(shapeBar);
				PreviousCode = shapeBar.ShapeCode;
			}
		}
		if (Reinf.Stir != null)
		{
			string PreviousCode2 = "";
			for (int j = 0; j < Reinf.Stir.Length; j++)
			{
				AREXRnfShapeStirrup shapeStirrup = new AREXRnfShapeStirrup(Reinf.Stir[j]);
				RnfStirrup stirrup = shapeStirrup.GetStirrup();
				if (j == 0)
				{
					rebar = (SteelPar.Elem[stirrup.intMaterialIdx].RebarObj as REXBar);
					// Stirrups take their steel from the stirrup form's main parameter.
					barParam = data.FormsRnfS.ParamMain;
					_ = SteelPar.Elem[stirrup.intMaterialIdx];
					_ = SteelPar.Elem[stirrup.intMaterialIdx];
					desc.Steel = barParam.Material.Name;
					desc.BarSize = rebar.Name;
					barType = (converter.GetFamily(desc, REX.ContentGenerator.Families.EElementType.ET_RebarBarType, REX.ContentGenerator.Families.EMaterial.M_Concrete, REX.ContentGenerator.Families.ECategoryType.CT_RebarShapes) as REX.ContentGenerator.Families.REXFamilyType_RebarBarType);
					hookStart = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
					hookEnd = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
				}
				shapeAnalyse.SetHooks(shapeStirrup, hookStart, hookEnd);
				// The last argument is true unless the stirrup form's TypeReinf equals 3.
				shapeAnalyse.GetStirShape(shapeStirrup, barType, hookStart, hookEnd, PreviousCode2, extension.Data.FormsRnfS.TypeReinf != 3);
				// When the analyser leaves no shape code on a circular section, the stirrup
				// becomes "RoundStirrup" with A = 2 × (radius − cover) − stirrup diameter. For
				// example, Rad 0.25, Cover 0.03 and diameter 0.01 give 2 × 0.22 − 0.01 = 0.43. B
				// is set to 0.5.
				if (shapeStirrup.ShapeCode == "" && data.GeomData.SectType == (int)REXSectionType.R_CIRCLE)
				{
					shapeStirrup.ShapeCode = "RoundStirrup";
					shapeStirrup.ShapeDims.A = (data.GeomData.Rad - data.FormsRnfS.Cover) * 2.0 - Reinf.Stir[j].dblDiam;
					shapeStirrup.ShapeDims.B = 0.5;
				}
				data.ParamRnf.Stirrups.Add(shapeStirrup);
				PreviousCode2 = shapeStirrup.ShapeCode;
			}
		}
		if (Reinf.AddStir != null)
		{
			string PreviousCode3 = "";
			for (int k = 0; k < Reinf.AddStir.Length; k++)
			{
				AREXRnfShapeStirrup addStirrup = new AREXRnfShapeStirrup(Reinf.AddStir[k]);
				RnfStirrup stirrup2 = addStirrup.GetStirrup();
				// The value is reset on every iteration, so each additional stirrup is analysed
				// with an empty previous code.
				PreviousCode3 = "";
				if (k == 0)
				{
					rebar = (SteelPar.Elem[stirrup2.intMaterialIdx].RebarObj as REXBar);
					barParam = data.FormsRnfS.ParamMain;
					_ = SteelPar.Elem[stirrup2.intMaterialIdx];
					_ = SteelPar.Elem[stirrup2.intMaterialIdx];
					desc.Steel = barParam.Material.Name;
					desc.BarSize = rebar.Name;
					barType = (converter.GetFamily(desc, REX.ContentGenerator.Families.EElementType.ET_RebarBarType, REX.ContentGenerator.Families.EMaterial.M_Concrete, REX.ContentGenerator.Families.ECategoryType.CT_RebarShapes) as REX.ContentGenerator.Families.REXFamilyType_RebarBarType);
					hookStart = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
					hookEnd = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
				}
				shapeAnalyse.SetHooks(addStirrup, hookStart, hookEnd);
				// The closed flag comes from each additional stirrup itself, not from a form
				// setting.
				shapeAnalyse.GetStirShape(addStirrup, barType, hookStart, hookEnd, PreviousCode3, addStirrup.GetStirrup().blnIsClosed);
				data.ParamRnf.AdditionalStirrups.Add(addStirrup);
				PreviousCode3 = addStirrup.ShapeCode;
			}
		}
		if (Reinf.Dowel != null)
		{
			string PreviousCode4 = "";
			for (int l = 0; l < Reinf.Dowel.Length; l++)
			{
				AREXRnfShapeBar dowelBar = new AREXRnfShapeBar(Reinf.Dowel[l]);
				RnfBar bar2 = dowelBar.GetBar();
				if (l == 0)
				{
					rebar = (SteelPar.Elem[bar2.intMaterialIdx].RebarObj as REXBar);
					// Dowels take their steel from the bar form's dowel parameter rather than the
					// main one.
					barParam = data.FormsRnfB.ParamDowel;
					_ = SteelPar.Elem[bar2.intMaterialIdx];
					_ = SteelPar.Elem[bar2.intMaterialIdx];
					desc.Steel = barParam.Material.Name;
					desc.BarSize = rebar.Name;
					barType = (converter.GetFamily(desc, REX.ContentGenerator.Families.EElementType.ET_RebarBarType, REX.ContentGenerator.Families.EMaterial.M_Concrete, REX.ContentGenerator.Families.ECategoryType.CT_RebarShapes) as REX.ContentGenerator.Families.REXFamilyType_RebarBarType);
					hookStart = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
					hookEnd = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
				}
				shapeAnalyse.SetHooks(dowelBar, hookStart, hookEnd);
				shapeAnalyse.GetBarShape(dowelBar, barType, hookStart, hookEnd, PreviousCode4);
				data.ParamRnf.Dowels.Add(dowelBar);
				PreviousCode4 = dowelBar.ShapeCode;
			}
		}
		if (Reinf.DowelStir != null)
		{
			string PreviousCode5 = "";
			for (int m = 0; m < Reinf.DowelStir.Length; m++)
			{
				AREXRnfShapeStirrup dowelStirrup = new AREXRnfShapeStirrup(Reinf.DowelStir[m]);
				RnfStirrup stirrup3 = dowelStirrup.GetStirrup();
				if (m == 0)
				{
					rebar = (SteelPar.Elem[stirrup3.intMaterialIdx].RebarObj as REXBar);
					// Dowel stirrups reuse the main stirrup form's material.
					barParam = data.FormsRnfS.ParamMain;
					_ = SteelPar.Elem[stirrup3.intMaterialIdx];
					_ = SteelPar.Elem[stirrup3.intMaterialIdx];
					desc.Steel = barParam.Material.Name;
					desc.BarSize = rebar.Name;
					barType = (converter.GetFamily(desc, REX.ContentGenerator.Families.EElementType.ET_RebarBarType, REX.ContentGenerator.Families.EMaterial.M_Concrete, REX.ContentGenerator.Families.ECategoryType.CT_RebarShapes) as REX.ContentGenerator.Families.REXFamilyType_RebarBarType);
					hookStart = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
					hookEnd = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
				}
				shapeAnalyse.SetHooks(dowelStirrup, hookStart, hookEnd);
				// The last argument is true unless the dowel stirrup form's StirType equals 3.
				shapeAnalyse.GetStirShape(dowelStirrup, barType, hookStart, hookEnd, PreviousCode5, extension.Data.FormsRnfDowelS.StirType != 3);
				if (dowelStirrup.ShapeCode == "" && data.GeomData.SectType == (int)REXSectionType.R_CIRCLE)
				{
					dowelStirrup.ShapeCode = "RoundStirrup";
					// The round dowel stirrup diameter depends on DowelType: 4 also subtracts
					// DowelDim3, 3 subtracts the main bar diameter, and 2 subtracts cover only.
					// The stirrup bar diameter is then taken off. For example, type 3 with Rad
					// 0.3, Cover 0.03, main 0.02 and stirrup 0.01 gives 2 × 0.25 − 0.01 = 0.49.
					// Other types keep A as it is but still get B and the code.
					if (extension.Data.FormsRnfB.DowelType == 4)
					{
						dowelStirrup.ShapeDims.A = (data.GeomData.Rad - data.FormsRnfS.Cover - data.FormsRnfB.DowelDim3) * 2.0 - data.FormsRnfS.RebarMain.Diameter;
					}
					else if (extension.Data.FormsRnfB.DowelType == 3)
					{
						dowelStirrup.ShapeDims.A = (data.GeomData.Rad - data.FormsRnfS.Cover - data.FormsRnfB.RebarMain.Diameter) * 2.0 - data.FormsRnfS.RebarMain.Diameter;
					}
					else if (extension.Data.FormsRnfB.DowelType == 2)
					{
						dowelStirrup.ShapeDims.A = (data.GeomData.Rad - data.FormsRnfS.Cover) * 2.0 - data.FormsRnfS.RebarMain.Diameter;
					}
					dowelStirrup.ShapeDims.B = 0.5;
				}
				data.ParamRnf.DowelStirrups.Add(dowelStirrup);
				PreviousCode5 = dowelStirrup.ShapeCode;
			}
		}
		// Distribution zones are wrapped one to one with no family or shape lookup.
		if (Reinf.DZone != null)
		{
			for (int n = 0; n < Reinf.DZone.Length; n++)
			{
				AREXRnfDistZone zone = new AREXRnfDistZone(Reinf.DZone[n]);
				data.ParamRnf.StirZones.Add(zone);
			}
		}
		if (Reinf.DAddZone != null)
		{
			for (int addZoneIdx = 0; addZoneIdx < Reinf.DAddZone.Length; addZoneIdx++)
			{
				AREXRnfDistZone addZone = new AREXRnfDistZone(Reinf.DAddZone[addZoneIdx]);
				data.ParamRnf.AdditionalStirZones.Add(addZone);
			}
		}
		if (Reinf.DDowelStirZone != null)
		{
			for (int dowelZoneIdx = 0; dowelZoneIdx < Reinf.DDowelStirZone.Length; dowelZoneIdx++)
			{
				AREXRnfDistZone dowelZone = new AREXRnfDistZone(Reinf.DDowelStirZone[dowelZoneIdx]);
				data.ParamRnf.DowelStirZones.Add(dowelZone);
			}
		}
		// The converter is closed before the analyser, and the method returns true on every path
		// that does not throw.
		converter.Close();
		shapeAnalyse.Close();
		return true;
	}

	///<summary>
	/// Gets the arbitrary shapes
	///</summary>
	protected bool GetArbitraryShapes(string RebarDbName, string ShapeDbName, string Path)
	{
		Data data = this.ext.Data;
		REX.ContentGenerator.Converters.REXFamilyConverter converter = new REX.ContentGenerator.Converters.REXFamilyConverter();
		converter.Settings.DatabaseAccess = REX.ContentGenerator.Converters.EDBAccess.ReadOnly;
		REX.ContentGenerator.Families.REXRebarBarTypeDescription desc = new REX.ContentGenerator.Families.REXRebarBarTypeDescription(RebarDbName);
		REX.Common.Reinforcement.AREXShapeAnalyse shapeAnalyse = new REX.Common.Reinforcement.AREXShapeAnalyse(ShapeDbName, Path);
		REX.ContentGenerator.Families.REXFamilyType_RebarBarType barType = null;
		REX.ContentGenerator.Families.REXFamilyType_RebarHook hookStart = null;
		REX.ContentGenerator.Families.REXFamilyType_RebarHook hookEnd = null;
		REXBar rebar = null;
		REXBarParam barParam = null;
		// Works in place on the shapes already held in ArbitRnf: each one is reshaped and nothing
		// is added to any collection. Unlike the parametric path, the bar type is resolved again
		// for every element.
		Data.ArbitraryReinf arbitRnf = data.ArbitRnf;
		if (arbitRnf != null && arbitRnf.Bars != null && arbitRnf.Bars.Count > 0)
		{
			for (int i = 0; i < arbitRnf.Bars.Count; i++)
			{
				AREXRnfShapeBar shapeBar = arbitRnf.Bars[i];
				RnfBar bar = shapeBar.GetBar();
				// Looks for a catalog bar matching this element's diameter and steel name.
				rebar = GetRexBar(bar.dblDiam, bar.strSteel, out barParam);
				if (rebar == null)
				{
					// With no match, the first catalog bar and its first parameter are used
					// instead, so the element is still shaped.
					rebar = data.InfoData.CollectionReinfBar[0];
					barParam = rebar.GetParameter(0);
				}
				_ = GetRexHook(bar.intHookStart);
				_ = GetRexHook(bar.intHookEnd);
				desc.Steel = barParam.Material.Name;
				desc.BarSize = rebar.Name;
				barType = (converter.GetFamily(desc, REX.ContentGenerator.Families.EElementType.ET_RebarBarType, REX.ContentGenerator.Families.EMaterial.M_Concrete, REX.ContentGenerator.Families.ECategoryType.CT_RebarShapes) as REX.ContentGenerator.Families.REXFamilyType_RebarBarType);
				// New hook objects are made for every element here, so no hook state carries from
				// one bar to the next.
				hookStart = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
				hookEnd = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
				shapeAnalyse.SetHooks(shapeBar, hookStart, hookEnd);
				// No previous shape code is passed on this path.
				shapeAnalyse.GetBarShape(shapeBar, barType, hookStart, hookEnd);
			}
		}
		if (arbitRnf != null && arbitRnf.Stirrups != null && arbitRnf.Stirrups.Count > 0)
		{
			for (int j = 0; j < arbitRnf.Stirrups.Count; j++)
			{
				AREXRnfShapeStirrup shapeStirrup = arbitRnf.Stirrups[j];
				RnfStirrup stirrup = shapeStirrup.GetStirrup();
				rebar = GetRexBar(stirrup.dblDiam, stirrup.strSteel, out barParam);
				if (rebar == null)
				{
					rebar = data.InfoData.CollectionReinfBar[0];
					barParam = rebar.GetParameter(0);
				}
				_ = GetRexHook(stirrup.intHookStart);
				_ = GetRexHook(stirrup.intHookEnd);
				desc.Steel = barParam.Material.Name;
				desc.BarSize = rebar.Name;
				barType = (converter.GetFamily(desc, REX.ContentGenerator.Families.EElementType.ET_RebarBarType, REX.ContentGenerator.Families.EMaterial.M_Concrete, REX.ContentGenerator.Families.ECategoryType.CT_RebarShapes) as REX.ContentGenerator.Families.REXFamilyType_RebarBarType);
				hookStart = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
				hookEnd = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
				shapeAnalyse.SetHooks(shapeStirrup, hookStart, hookEnd);
				shapeAnalyse.GetStirShape(shapeStirrup, barType, hookStart, hookEnd);
			}
		}
		shapeAnalyse.Close();
		converter.Close();
		return true;
	}

	///<summary>
	/// Gets the rex bar
	///</summary>
	protected REXBar GetRexBar(double Diam, string Steel, out REXBarParam BarParam)
	{
		// BarParam stays null when nothing matches. The result is the first bar in catalog order
		// whose diameter is within REXGeometry.EpsilonRadian of Diam and that has a parameter
		// whose material name equals Steel exactly, compared case-sensitively.
		BarParam = null;
		foreach (REXBar bar in this.ext.Data.InfoData.CollectionReinfBar)
		{
			// A bar with the right diameter but no matching steel is skipped, and the search goes
			// on to later bars.
			if (Math.Abs(bar.Diameter - Diam) < REXGeometry.EpsilonRadian)
			{
				foreach (REXBarParam param in bar.CollectionParameter)
				{
					if (param.Material.Name == Steel)
					{
						BarParam = param;
						return bar;
					}
				}
			}
		}
		return null;
	}

	///<summary>
	/// Gets the rex hook
	///</summary>
	protected REXHook GetRexHook(int Angle)
	{
		foreach (REXHook hook in this.ext.Data.InfoData.CollectionReinfHook)
		{
			// Each hook's Angle is multiplied by AREXRnfGeom.RAD before the tolerance comparison
			// with the integer argument. The first match is returned, or null if none is found.
			if (Math.Abs(hook.Angle * AREXRnfGeom.RAD - Angle) < REXGeometry.EpsilonRadian)
			{
				return hook;
			}
		}
		return null;
	}

	///<summary>
	/// Extracts the path
	///</summary>
	protected string ExtractPath(string PathWithName)
	{
		// An empty input gives "". Otherwise the text is cut at the last backslash, so
		// "C:\db\shapes.mdb" gives "C:\db".
		if (PathWithName.Length > 0)
		{
            int index = PathWithName.LastIndexOf("\\");
			// When there is no backslash, or it is the first character, the input is returned
			// unchanged.
			if (index > 0)
			{
				PathWithName = PathWithName.Substring(0, index);
			}
			return PathWithName;
		}
		return "";
	}
}
