/*
 * Reads beam geometry, stirrup, longitudinal bar and shrinkage-reinforcement settings from the
 * extension's form data, and fills the parameter structures used for the reinforcement
 * calculation. Each bar or stirrup kind is turned into an index into a shared steel-element table
 * (SteelPar.Elem) and a parallel GALRIVO_DB_Bar array through GetMaterialData or
 * GetMaterialDataCG. GetMaterialData reuses an entry whose diameters, hook angles, style and steel
 * name match, and otherwise appends a new one. Both arrays are passed by ref and grow together, so
 * an index returned earlier still points at the same entry after later calls append. The CG
 * variants pass form strings and REX objects instead of Revit bar and hook types. SetCountProgress
 * counts the pieces to be created, for the progress bar.
 */
#undef CLIENT_BEFORE_2023
#undef CLIENT_BEFORE_4_0

using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;

using REX.Common;                            // AREXNotifier, AREXException.
using REX.Common.Geometry;                   // REXGeometry.
using REX.Common.Structural.Concrete;        // REXCover, REXBar, REXHook...
using REX.Common.Structural.Material;       // REXMaterial, REXMaterialConcrete.
using REX.Common.Reinforcement;              // AREXRnfUtil.
using REX.Common.Revit.Concrete;             // REXRebarMngr.
using REX.Common.Revit.Geometry;             // REXSectionTypeCut.
using REX.Common.Revit.Information;          // REXParameter, REXParameterGroup, REXParameterDefinition.
using REX.Common.Revit.ElementData;          // AREXRevitExtension.
using Element = Autodesk.Revit.DB.Element;
using DataZone = REX.DReinfBeam.Data.UserCntrlZoneStirr;
using Galrivo.Common;
using Galrivo.Common.db_interfaces;
using Galrivo.Common.Revit.Drawing;
using REX.DReinfBeam.Resources.Strings;
using Galrivo.Common.StringTables;


namespace REX.DReinfBeam
{
	/// <summary>
	///  ласс - фабрика, создающий элементы дл€ построени€ каркаса железобетонной балки.
	/// </summary>
	internal partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
	{
		// ќпредел€ет количество элементов армировани€ — которые также отображаютс€ на прогрессбаре
		private Int32 SetCountProgress(RnfBeamReinforcement Reinf)
		{
			// The total is the sum of zone-array lengths for every stirrup and shrinkage stirrup,
			// plus each longitudinal bar group count. For example, one stirrup with zone arrays of
			// lengths 2 and 3, plus 4 top bars, gives 9.
			Int32 res = 0;

			// —читаем хомуты
			Int32 Length = Reinf.intStirNum;
			for (Int32 i = 0; i < Length; i++)
			{
				// The outer entry is read before its null check, and null entries are skipped.
				// Null inner zone arrays are skipped below as well.
				RnfDistZone[][] Zones = Reinf.DZone[i];
				if (Reinf.DZone[i] == null) continue;

				foreach (RnfDistZone[] Zone in Zones)
				{
					if (Zone != null)
						res += Zone.Length;
				}
			}

			// —читаем несущие и монтажные хомуты
			Length = Reinf.intShrStirNum;
			// Shrinkage stirrups are counted the same way, from ShrDZone and intShrStirNum.
			for (Int32 i = 0; i < Length; i++)
			{
				RnfDistZone[][] ShrZones = Reinf.ShrDZone[i];
				if (Reinf.ShrDZone[i] == null) continue;

				foreach (RnfDistZone[] ShrZone in ShrZones)
				{
					if (ShrZone != null)
						res += ShrZone.Length;
				}
			}

			res += Reinf.intUpBarNum;
			res += Reinf.intDownBarNum;
			res += Reinf.intDefBarNum;
			res += Reinf.intShrBarNum;
			// The additional bar counts are arrays with one count per position. A null array adds
			// nothing, and every element of a non-null array is added.
			if (Reinf.intAddDownBarNum != null)
			{
				for (Int32 j = 0; j < Reinf.intAddDownBarNum.Length; j++)
					res += Reinf.intAddDownBarNum[j];
			}
			if (Reinf.intAddUpBarNum != null)
			{
				for (Int32 k = 0; k < Reinf.intAddUpBarNum.Length; k++)
					res += Reinf.intAddUpBarNum[k];
			}

			return res;
		}

		// „тение параметров дл€ геометрии
		private void SetGeomParams(ref RnfBeamGeomParam GeomPar, ref AREXRnfUtil Util, Extension ext)
		{

			Data extForm = ext.Data;
			DataGeometry GeomForm = extForm.GeomData;
			REX.DReinfBeam.Data.UserCntrlStirr StrrForm = extForm.FormsStrr;

			//получение параметров защитных слоев
			REXCover cover = new REXCover(GetNameCover(StrrForm.Cover), StrrForm.Cover);
			// A NewCover from the form replaces the cover built from StrrForm.Cover. If its name
			// is empty, a name is generated from its distance and written back into the form
			// object.
			if (extForm.FormsStrr.NewCover != null)
            {
				if (extForm.FormsStrr.NewCover.Name == "")
				{
					extForm.FormsStrr.NewCover.Name = GetNameCover(extForm.FormsStrr.NewCover.Distance);
				}
				cover = extForm.FormsStrr.NewCover;
            }

			// The same cover object is applied to the first three cover positions, and the last
			// two arguments are null.
			m_REXSectMng.SetCover(cover, cover, cover, null, null);

			// „итаем контур
			double[] Contour = m_REXSectMng.SectionParam(REXSectionTypeCut.SectionHeight).dblContour;
			// The outline orientation is stored next to the contour it was computed from.
			GeomPar.blnIsOutlineClockwise = REXGeometry.IsClockwiseOrientation(Contour);
			GeomPar.dblOutline = Contour;

			// „итаем номера точек верхнего и нижнего ребер
			int[] TopBottom = m_REXSectMng.GetTopBottom(Contour);
			// Both indices returned by GetTopBottom are shifted up by one before they are stored.
			// Element 0 becomes the bottom edge and element 1 the top edge, so a result of {0,2}
			// is stored as bottom 1, top 3.
			TopBottom[0]++;
			TopBottom[1]++;
			GeomPar.intBottomEdgeNum = TopBottom[0];
			GeomPar.intTopEdgeNum = TopBottom[1];

			// „итаем номера ребер в которых можно установить нахлест и создать стык арматуры
			if (StrrForm.TypeReinf == RnfStirType.U_LETTER)
				TopBottom = m_REXSectMng.GetCutSectHeight(Contour);
			else
				TopBottom = m_REXSectMng.GetCutSectWidth(Contour);

			// U_LETTER stirrups take their lap edges from the height cut, and all other types from
			// the width cut. Both indices are shifted up by one and then swapped, so {1,4} becomes
			// {5,2}.
			TopBottom[0]++;
			TopBottom[1]++;
			int temp = TopBottom[0];

			TopBottom[0] = TopBottom[1];
			TopBottom[1] = temp;
			GeomPar.intStirLapEdge = TopBottom;

			// „итаем данные о пролете
			GeomPar.intSpanNum = GeomForm.GeomNumberSpan;

			// „итаем данные об опорах
			int SupNum = GeomForm.GeomNumberSupp;
			double CornDiam = 0;
			double[] SuppPos = new double[SupNum];
			double[] SuppWidth = new double[SupNum];
			TypeSupportConnect[] support = GeomForm.GeomSuppConnect;
			GeomPar.objSupport = support;
			// The support type is derived from the connection array, and the raw array is also
			// kept in objSupport.
			GeomPar.Support = AsdBeamSupport.GetSupportTypeFromConnectionType(GeomForm.GeomSuppConnect);
			// The first support sits at half its own width. Each later support sits at the
			// previous position plus the length of the span before it. For example, a first width
			// of 0.4 and a span of 6 give positions 0.2 and 6.2.
			for (int i = 0; i < SupNum; i++)
			{
				SuppWidth[i] = extForm.GetGeomSupp(i);

				if (i == 0)
				{
					SuppPos[i] += SuppWidth[i] / 2;
				}
				else
				{
					SuppPos[i] = SuppPos[i - 1] + extForm.GetGeomSpan(i - 1) - CornDiam;
				}

				if (i != 0)
					CornDiam = 0;
			}

			GeomPar.dblSupPos = SuppPos;
			GeomPar.dblSupWidth = SuppWidth;

			// „итаем данные о сечении
			GeomPar.dblH = GeomForm.GeomHBeam;
			GeomPar.dblB = GeomForm.GeomBBeam;
			GeomPar.dblH1 = GeomForm.GeomH1;
			GeomPar.dblL1 = GeomForm.GeomL1;
			GeomPar.dblL2 = GeomForm.GeomL2;
			GeomPar.Section = GeomForm.Section;
		}

		// „итаем данные о стержн€х хомутов Ч дл€ расчета армировани€ 
		private void SetStirParams(ref RnfBeamStirParam StirPar, ref RnfBeamSteelElemParam SteelPar, ref GALRIVO_DB_Bar[] dbParm, Extension ext)
		{
			REX.DReinfBeam.Data.UserCntrlStirr StrrForm = ext.Data.FormsStrr;
			DataZone Zone = ext.Data.FormsZone;
			DataGeometry GeomForm = ext.Data.GeomData;

			RebarStyle BarStyle = RebarStyle.StirrupTie;
			RebarBarType RebarObj = m_REXRebarMng.GetRebarBarType(StrrForm.RebarStr);
			RebarHookType HookObj2 = null;
			RebarHookType HookObj1 = null;
			// The hook pair depends on the stirrup type: U_LETTER uses HookStr2/HookStr21, and
			// other types use HookStr1/HookStr11. The first hook of the pair is passed as the
			// start hook and the second as the end hook.
			if (StrrForm.TypeReinf == RnfStirType.U_LETTER)
			{
				HookObj2 = m_REXRebarMng.GetRebarHookType(StrrForm.HookStr2, BarStyle);
				HookObj1 = m_REXRebarMng.GetRebarHookType(StrrForm.HookStr21, BarStyle);
			}
			else
			{
				HookObj2 = m_REXRebarMng.GetRebarHookType(StrrForm.HookStr1, BarStyle);
				HookObj1 = m_REXRebarMng.GetRebarHookType(StrrForm.HookStr11, BarStyle);
			}

			REXMaterial mat = StrrForm.ParamStirrup.Material;
			// A null material gives an empty steel name, which GetMaterialData later replaces with
			// Texts.EmptyMaterial.
			string Steel = (mat != null) ? mat.Name : "";
			int zone = 0;

			// The base stirrup parameters are filled before the material index is assigned to
			// them.
			SetBaseBeamStirParam(ref StirPar, ref zone);
			// „итаем данные о хомутах
			StirPar.intStirIdx = GetMaterialData(ref SteelPar, ref dbParm, Steel, BarStyle, RebarObj, HookObj2, HookObj1);
		}

		// „итаем данные о хомутах Ч дл€ расчета армировани€ 
		private void SetStirParamsCG(ref RnfBeamStirParam StirPar, ref RnfBeamSteelElemParam SteelPar, ref GALRIVO_DB_Bar[] dbParm, Extension ext)
		{
			REX.DReinfBeam.Data.UserCntrlStirr StrrForm = ext.Data.FormsStrr;
			DataZone Zone = ext.Data.FormsZone;
			DataGeometry GeomForm = ext.Data.GeomData;

			int zone = 0;
			SetBaseBeamStirParam(ref StirPar, ref zone);

			// „итаем данные о хомутах
			if (StrrForm.TypeReinf == RnfStirType.U_LETTER)
			{
				StirPar.intStirIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, true, StrrForm.RebarStr,
													   StrrForm.ParamStirrup, StrrForm.HookStr2, StrrForm.HookStr21);
			}
			else
			{
				StirPar.intStirIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, true, StrrForm.RebarStr,
													   StrrForm.ParamStirrup, StrrForm.HookStr1, StrrForm.HookStr11);
			}
		}

		// „итаем данные о продольной арматуре Ч дл€ расчета армировани€ 
		private void SetBarParams(ref RnfBeamBarParam BarPar, ref RnfBeamSteelElemParam SteelPar, RnfBeamGeomParam GeomPar,
								  ref GALRIVO_DB_Bar[] dbParm, Extension ext)
		{
			REX.DReinfBeam.Data.UserCntrlStirr StrrForm = ext.Data.FormsStrr;
			REX.DReinfBeam.Data.UserCntrlBarMain BarForm = ext.Data.FormsMain;
			REX.DReinfBeam.Data.UserCntrlBarAdd AddForm = ext.Data.FormsAdd;
			REX.DReinfBeam.Data.UserCntrlBarAdd AddForm2 = ext.Data.FormsAdd2;
			REX.DReinfBeam.Data.UserCntrlBarDivision BarDivision = ext.Data.FormsBarDivision;
			DataGeometry GeomForm = ext.Data.GeomData;


			RebarBarType StirRebarObj = m_REXRebarMng.GetRebarBarType(StrrForm.RebarStr);

			int zone = 0;
			SetBaseBeamBarMainParam(ref BarPar, GeomPar, ref zone);

			// „итаем данные о рабочей арматуре верхней грани

			RebarStyle BarStyle = RebarStyle.Standard;
			// Top bars use the Standard style, with the same hook type at both ends.
			RebarBarType RebarObj = m_REXRebarMng.GetRebarBarType(BarForm.RebarTop);
			RebarHookType HookObj = m_REXRebarMng.GetRebarHookType(BarForm.HookTop, BarStyle);
			RebarHookType HookObj1 = HookObj;
			REXMaterial mat = BarForm.ParamTop.Material;
			string Steel = (mat != null) ? mat.Name : "";
			int upbar = GetMaterialData(ref SteelPar, ref dbParm, Steel, BarStyle, RebarObj, HookObj1, HookObj);

			int Span = GeomForm.GeomNumberSpan;
			int Supp = GeomForm.GeomNumberSupp;

			// ƒл€ случа€ разделени€ верхней арматуры на пролете 
			if (BarDivision.TopBarDivision && BarDivision.TopBarDivisionType == 2 && Span > 1)
			{
				// If top bar division type 2 is on and there is more than one span, each span gets
				// its own slot, and all slots hold the same material index. Three spans give
				// {k,k,k}; otherwise the array is the single element {k}.
				BarPar.intUpBarIdx = new int[Span];

				for (int i = 0; i < Span; i++)
				{
					BarPar.intUpBarIdx[i] = upbar;
				}
			}
			else
			{
				BarPar.intUpBarIdx = new int[] { upbar };
			}

			// „итаем данные о рабочей арматуре нижней грани
			RebarObj = m_REXRebarMng.GetRebarBarType(BarForm.RebarBot);
			HookObj = m_REXRebarMng.GetRebarHookType(BarForm.HookBot, BarStyle);
			HookObj1 = HookObj;
			mat = BarForm.ParamBot.Material;
			Steel = (mat != null) ? mat.Name : "";
			int downbar = GetMaterialData(ref SteelPar, ref dbParm, Steel, BarStyle, RebarObj, HookObj1, HookObj);

			// ƒл€ случа€ разделени€ нижней арматуры на пролете 
			if (BarDivision.BottomBarDivision && BarDivision.BottomBarDivisionType == 2 && Span > 1)
			{
				// Bottom bars follow the same per-span rule as top bars, driven by the bottom
				// division settings.
				BarPar.intDownBarIdx = new int[Span];

				for (int i = 0; i < Span; i++)
				{
					BarPar.intDownBarIdx[i] = downbar;
				}
			}
			else
			{
				BarPar.intDownBarIdx = new int[] { downbar };
			}

			// The first Supp slots hold bars at supports, and the next Span slots hold bars at
			// span centres. With 3 supports and 2 spans the length is 5: supports use slots 0 to 2
			// and centres use slots 3 and 4. Unchecked positions keep the default 0.
			int[] addDownBar = new int[Span + Supp];
			int[] addUpBar = new int[Supp];

			// The additional-bar base parameters are set after the main top and bottom indices.
			SetBaseBeamBarAddParam(ref BarPar, GeomPar, ref zone);

			// „итаем данные о дополнительном армировании центральных пролетов 
			int ii = 0;
			//дополнительная арматура нижней грани св€зана с опорами и с пролетами
			for (int i = 0; i < Supp; i++)
			{
				RebarObj = m_REXRebarMng.GetRebarBarType(AddForm.GetRebarEdge(i));
				HookObj = m_REXRebarMng.GetRebarHookType(AddForm.GetHookEdge(i), BarStyle);
				HookObj1 = HookObj;
				mat = AddForm.GetSteelEdge(i).Material;
				Steel = (mat != null) ? mat.Name : "";
				// Only checked positions call GetMaterialData, so an unchecked position adds no
				// table entry even though its bar and hook types were looked up.
				if (AddForm.CheckEdge(i))
				{
					addDownBar[i] = GetMaterialData(ref SteelPar, ref dbParm, Steel, BarStyle, RebarObj, HookObj1, HookObj);
				}

				// ii counts the supports, so the span-centre loop below continues writing after
				// the support slots.
				ii++;
			}

			for (int i = 0; i < Span; i++)
			{
				RebarObj = m_REXRebarMng.GetRebarBarType(AddForm.GetRebarCenter(i));
				HookObj = m_REXRebarMng.GetRebarHookType(AddForm.GetHookCenter(i), BarStyle);
				HookObj1 = HookObj;
				mat = AddForm.GetSteelCenter(i).Material;
				Steel = (mat != null) ? mat.Name : "";
				if (AddForm.CheckCenter(i))
				{
					addDownBar[ii] = GetMaterialData(ref SteelPar, ref dbParm, Steel, BarStyle, RebarObj, HookObj1, HookObj);
				}
				ii++;
			}

			BarPar.intAddDownBarIdx = addDownBar;

			// Additional top bars exist only at supports and come from the second additional-bar
			// form. Their array has one slot per support.
			for (int i = 0; i < Supp; i++)
			{
				RebarObj = m_REXRebarMng.GetRebarBarType(AddForm2.GetRebarEdge(i));
				HookObj = m_REXRebarMng.GetRebarHookType(AddForm2.GetHookEdge(i), BarStyle);
				HookObj1 = HookObj;
				mat = AddForm2.GetSteelEdge(i).Material;
				Steel = (mat != null) ? mat.Name : "";
				if (AddForm2.CheckEdge(i))
				{
					addUpBar[i] = GetMaterialData(ref SteelPar, ref dbParm, Steel, BarStyle, RebarObj, HookObj1, HookObj);
				}
			}

			BarPar.intAddUpBarIdx = addUpBar;
		}

		// „итаем данные о продольной арматуре Ч дл€ расчета армировани€ 
		private void SetBarParamsCG(ref RnfBeamBarParam BarPar, ref RnfBeamSteelElemParam SteelPar, RnfBeamGeomParam GeomPar,
								  ref GALRIVO_DB_Bar[] dbParm, Extension ext)
		{

			REX.DReinfBeam.Data.UserCntrlStirr StrrForm = ext.Data.FormsStrr;
			REX.DReinfBeam.Data.UserCntrlBarMain BarForm = ext.Data.FormsMain;
			REX.DReinfBeam.Data.UserCntrlBarAdd AddForm = ext.Data.FormsAdd;
			REX.DReinfBeam.Data.UserCntrlBarAdd AddForm2 = ext.Data.FormsAdd2;
			REX.DReinfBeam.Data.UserCntrlBarDivision BarDivision = ext.Data.FormsBarDivision;
			DataGeometry GeomForm = ext.Data.GeomData;

			int zone = 0;
			SetBaseBeamBarMainParam(ref BarPar, GeomPar, ref zone);

			// „итаем данные о рабочей арматуре верхней грани
			int upbar = GetMaterialDataCG(ref SteelPar, ref dbParm, false, BarForm.RebarTop,
												BarForm.ParamTop, BarForm.HookTop, BarForm.HookTop);

			int Span = GeomForm.GeomNumberSpan;
			int Supp = GeomForm.GeomNumberSupp;

			// The top bar indices follow the same division rule as SetBarParams. The CG variant
			// passes false because these are longitudinal bars.
			if (BarDivision.TopBarDivision && BarDivision.TopBarDivisionType == 2 && Span > 1)
			{
				BarPar.intUpBarIdx = new int[Span];

				for (int i = 0; i < Span; i++)
				{
					BarPar.intUpBarIdx[i] = upbar;
				}
			}
			else
			{
				BarPar.intUpBarIdx = new int[] { upbar };
			}

			// „итаем данные о рабочей арматуре нижней грани
			 int downbar = GetMaterialDataCG(ref SteelPar, ref dbParm, false, BarForm.RebarBot,
												 BarForm.ParamBot, BarForm.HookBot, BarForm.HookBot);

			if (BarDivision.BottomBarDivision && BarDivision.BottomBarDivisionType == 2 && Span > 1)
			{
				BarPar.intDownBarIdx = new int[Span];

				for (int i = 0; i < Span; i++)
				{
					BarPar.intDownBarIdx[i] = downbar;
				}
			}
			else
			{
				BarPar.intDownBarIdx = new int[] { downbar };
			}

			// The slot layout is the same as in SetBarParams: supports first, then span centres.
			int[] addDownBar = new int[Span + Supp];
			int[] addUpBar = new int[Supp];

			SetBaseBeamBarAddParam(ref BarPar, GeomPar, ref zone);

			// „итаем данные о дополнительном армировании нижней грани 
			int ii = 0;
			for (int i = 0; i < Supp; i++)
			{
				// Only checked support positions add or reuse a table entry, and unchecked slots
				// stay 0.
				if (AddForm.CheckEdge(i))
				{
					addDownBar[i] = GetMaterialDataCG(ref SteelPar, ref dbParm, false, AddForm.GetRebarEdge(i),
															  AddForm.GetSteelEdge(i), AddForm.GetHookEdge(i),
															  AddForm.GetHookEdge(i));
				}
				ii++;
			}

			for (int i = 0; i < Span; i++)
			{
				if (AddForm.CheckCenter(i))
				{
					addDownBar[ii] = GetMaterialDataCG(ref SteelPar, ref dbParm, false, AddForm.GetRebarCenter(i),
															   AddForm.GetSteelCenter(i), AddForm.GetHookCenter(i),
															   AddForm.GetHookCenter(i));
				}
				ii++;
			}

			BarPar.intAddDownBarIdx = addDownBar;

			ii = 0;
			for (int i = 0; i < Supp; i++)
			{
				if (AddForm2.CheckEdge(i))
				{
					addUpBar[i] = GetMaterialDataCG(ref SteelPar, ref dbParm, false, AddForm2.GetRebarEdge(i),
															  AddForm2.GetSteelEdge(i), AddForm2.GetHookEdge(i),
															  AddForm2.GetHookEdge(i));
				}
			}

			BarPar.intAddUpBarIdx = addUpBar;
		}
		// „итаем данные о стержн€х хомутов Ч дл€ расчета армировани€ 
		private void SetShrParams(ref RnfBeamShrParam ShrPar, ref RnfBeamBarParam BarPar, ref RnfBeamSteelElemParam SteelPar, ref GALRIVO_DB_Bar[] dbParm, Extension ext)
		{
			REX.DReinfBeam.Data.UserCntrlStirr StrrForm = ext.Data.FormsStrr;

			int zone = 0;
			SetBaseBeamShrinkParam(ref ShrPar, ref zone);

			//выбрана несуща€ и монтажна€ арматура
			RebarStyle BarStyle = RebarStyle.StirrupTie;
			// „итаем данные о стержн€х хомутов в выпусках
			RebarBarType RebarObj = m_REXRebarMng.GetRebarBarType(StrrForm.RebarAddStr);
			// The stirrup bar index is always resolved here, whether or not shrinkage
			// reinforcement is enabled.
			RebarHookType HookObj1 = m_REXRebarMng.GetRebarHookType(StrrForm.HookAddStr, BarStyle);
			RebarHookType HookObj = HookObj1;
			REXMaterial mat = StrrForm.ParamAddStr.Material;
			string Steel = (mat != null) ? mat.Name : "";
			ShrPar.intShrStirIdx = GetMaterialData(ref SteelPar, ref dbParm, Steel, BarStyle, RebarObj, HookObj, HookObj1);

			// The assembly bar is resolved only when blnShrink is set. It carries no hooks, and
			// its index is copied into BarPar.intDefBarIdx so that both structures refer to the
			// same entry.
			if (ShrPar.blnShrink)
			{
				// „итаем данные о монтажной арматуре
				RebarObj = m_REXRebarMng.GetRebarBarType(StrrForm.RebarAddBar);
				HookObj1 = null;
				HookObj = null;
				mat = StrrForm.ParamAddBar.Material;
				Steel = (mat != null) ? mat.Name : "";
				ShrPar.intShrBarIdx = GetMaterialData(ref SteelPar, ref dbParm, Steel, BarStyle, RebarObj, HookObj, HookObj1);
				BarPar.intDefBarIdx = ShrPar.intShrBarIdx;
			}
		}
		// „итаем данные о стержн€х хомутов Ч дл€ расчета армировани€ 
		private void SetShrParamsCG(ref RnfBeamShrParam ShrPar, ref RnfBeamBarParam BarPar, ref RnfBeamSteelElemParam SteelPar, ref GALRIVO_DB_Bar[] dbParm, Extension ext)
		{
			REX.DReinfBeam.Data.UserCntrlStirr StrrForm = ext.Data.FormsStrr;

			int zone = 0;
			SetBaseBeamShrinkParam(ref ShrPar, ref zone);

			// Unlike SetShrParams, the CG variant resolves the stirrup index only when blnShrink
			// is set. When it is not set, intShrStirIdx keeps whatever SetBaseBeamShrinkParam
			// left.
			if (ShrPar.blnShrink)
			{
				// „итаем данные о стержн€х хомутов в выпусках
				ShrPar.intShrStirIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, true, StrrForm.RebarAddStr,
														 StrrForm.ParamAddStr, StrrForm.HookAddStr, StrrForm.HookAddStr);

				// „итаем данные о монтажной арматуре
				ShrPar.intShrBarIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, false, StrrForm.RebarAddBar,
														StrrForm.ParamAddBar, null, null);

				BarPar.intDefBarIdx = ShrPar.intShrBarIdx;
			}
		}
		// „итаем данные об армировании
		private void SetReinfParams(ref List<RnfBar> longbars, ref List<RnfStirrup> stirrup, ref List<REXMaterialSteel> steel,
									ref RnfBeamSteelElemParam SteelPar, ref GALRIVO_DB_Bar[] dbParm)
		{
			RebarBarType RebarObj;
			RebarHookType HookObj = null;
			RebarHookType HookObj1 = null;


			// Each bar and stirrup is copied to a local, given its material index, and collected
			// in a new list. After both loops the original lists are cleared and refilled, so the
			// caller's list objects stay the same instances.
			List<RnfBar> newbars = new List<RnfBar>();
			List<RnfStirrup> newstirrup = new List<RnfStirrup>();

			REXBar newBar = null;
			REXHook newHook = null;
			REXHook newHook1 = null;
			foreach (RnfBar longbar in longbars)
			{
				HookObj1 = null;
				HookObj = null;
				RnfBar rnfBar = longbar;
				string Steel = longbar.strSteel;

				REXMaterialSteel oSteel = GetSteelParam(steel, Steel);
                string nameRebar = GetNameRebar(longbar.dblDiam, Steel);
                string nameHookEnd = GetNameHook(longbar.intHookEnd);
                string nameHookStart = GetNameHook(longbar.intHookStart);
				
				// The bar's single bend diameter is used for all three bend parameters, together
				// with the steel found by name.
				REXBarParam barParam = new REXBarParam(longbar.dblBend, longbar.dblBend, longbar.dblBend, oSteel);

				newBar = new REXBar(nameRebar, longbar.dblDiam, barParam);

                // Hook length is stored as a multiple of the bar diameter, so a hook length of 120
                // on a 12 bar gives 10. The division is done only when the diameter is non-zero.
                if (longbar.dblDiam != 0)
                {
                    newHook = new REXHook(nameHookEnd, longbar.intHookEnd, longbar.dblHookEndLen / longbar.dblDiam);
                }

                if (longbar.dblDiam != 0)
                {
                    newHook1 = new REXHook(nameHookStart, longbar.intHookStart, longbar.dblHookStartLen / longbar.dblDiam);
                }
				

				// SetRebar and SetHook produce the Revit types. The hook built from intHookStart
				// is passed as the start hook and the one from intHookEnd as the end hook.
				RebarObj = m_REXRebarMng.SetRebar(newBar);
				HookObj = m_REXRebarMng.SetHook(newHook, RebarStyle.Standard);
				HookObj1 = m_REXRebarMng.SetHook(newHook1, RebarStyle.Standard);
				rnfBar.intMaterialIdx = GetMaterialData(ref SteelPar, ref dbParm, Steel, RebarStyle.Standard, RebarObj, HookObj1, HookObj);
				newbars.Add(rnfBar);
            }
			
			foreach (RnfStirrup barstirrup in stirrup)
			{
				newHook = null;
				newHook1 = null;
				RnfStirrup rnfBarStirrup = barstirrup;
				string Steel = barstirrup.strSteel;
				REXMaterialSteel oSteel = GetSteelParam(steel, Steel);

				REXBarParam barParam = new REXBarParam(barstirrup.dblBend, barstirrup.dblBend, barstirrup.dblBend, oSteel);
				string nameRebar = GetNameRebar(barstirrup.dblDiam, Steel);
				string nameHookEnd = GetNameHook(barstirrup.intHookEnd);
				string nameHookStart = GetNameHook(barstirrup.intHookStart);

				newBar = new REXBar(nameRebar, barstirrup.dblDiam, barParam);

				// Both hooks were reset to null above, so a zero-diameter stirrup reaches SetHook
				// with null hooks.
				if (barstirrup.dblDiam != 0)
				{
					newHook = new REXHook(nameHookEnd, barstirrup.intHookEnd, barstirrup.dblHookEndLen / barstirrup.dblDiam);
				}

				if (barstirrup.dblDiam != 0)
				{
					newHook1 = new REXHook(nameHookStart, barstirrup.intHookStart, barstirrup.dblHookStartLen / barstirrup.dblDiam);
				}


				RebarObj = m_REXRebarMng.SetRebar(newBar);
				HookObj = m_REXRebarMng.SetHook(newHook, RebarStyle.StirrupTie);
				HookObj1 = m_REXRebarMng.SetHook(newHook1, RebarStyle.StirrupTie);

				rnfBarStirrup.intMaterialIdx = GetMaterialData(ref SteelPar, ref dbParm, Steel, 
					RebarStyle.StirrupTie, RebarObj, HookObj1, HookObj);
				newstirrup.Add(rnfBarStirrup);
            }

			// The lists are refilled only after both loops, so their order matches the input
			// order.
			stirrup.Clear();
			longbars.Clear();

			foreach (RnfBar bar in newbars)
			{
				longbars.Add(bar);
			}

			foreach (RnfStirrup bar in newstirrup)
			{
				stirrup.Add(bar);
			}
		}


		private void SetReinfParamsCG(ref List<RnfBar> longbars, ref List<RnfStirrup> stirrup,
								  ref List<REXMaterialSteel> steel, ref RnfBeamSteelElemParam SteelPar, ref GALRIVO_DB_Bar[] dbParm)
		{
			List<RnfBar> newbars = new List<RnfBar>();
			List<RnfStirrup> newstirrup = new List<RnfStirrup>();

			REXBar Bar = null;
			REXBarParam barParam = null;
			REXHook Hook = null;
			REXHook Hook1 = null;

			foreach (RnfBar longbar in longbars)
			{
				RnfBar rnfBar = longbar;
				// GetRexRebarCG returns both the bar and its parameters through the out argument.
				// Longitudinal bars are passed with false, and stirrups below with true.
				Bar = GetRexRebarCG(GetNameRebarCG(longbar.dblDiam, longbar.strSteel), longbar.strSteel, out barParam);
				Hook = GetRexHookCG(longbar.intHookStart);
				Hook1 = GetRexHookCG(longbar.intHookEnd);
				rnfBar.intMaterialIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, false, Bar, barParam, Hook, Hook1);
				newbars.Add(rnfBar);
			}

			foreach (RnfStirrup barstirrup in stirrup)
			{
				RnfStirrup rnfBarStirrup = barstirrup;
				Bar = GetRexRebarCG(GetNameRebarCG(barstirrup.dblDiam, barstirrup.strSteel), barstirrup.strSteel, out barParam);
				Hook = GetRexHookCG(barstirrup.intHookStart);
				Hook1 = GetRexHookCG(barstirrup.intHookEnd);
				rnfBarStirrup.intMaterialIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, true, Bar, barParam, Hook, Hook1);
				newstirrup.Add(rnfBarStirrup);
			}

			stirrup.Clear();
			longbars.Clear();

			foreach (RnfBar bar in newbars)
			{
				longbars.Add(bar);
			}

			foreach (RnfStirrup bar in newstirrup)
			{
				stirrup.Add(bar);
			}
		}

		private void SetConcreteParams(ref REXMaterialConcrete concrtParam)
		{
			// The same concrete material is assigned to every section held by the section manager,
			// indices 0 to Count-1.
			for (int i = 0; i < m_REXSectMng.Count; i++)
			{
				m_REXSectMng.SetMaterial(i, concrtParam);
			}
		}

		private int GetMaterialData(ref RnfBeamSteelElemParam SteelPar, ref GALRIVO_DB_Bar[] dbParm, string Steel,
									RebarStyle StyleBar, RebarBarType RebarObj, RebarHookType HookObjStart, RebarHookType HookObjEnd)
		{
			// The placeholder material text is replaced with the steel category of the bar type.
			// An empty name then becomes Texts.EmptyMaterial, so entries always carry a non-empty
			// steel name.
			if (Steel == Texts.FormTypeMaterialNull)
			{
				Steel = m_REXRebarMng.GetSteelNameCategory(RebarObj);
			}

			if (Steel == "")
			{
				Steel = Texts.EmptyMaterial;
			}

			// The diameter and bend diameter are read from the bar type for the given style. The
			// hook bend diameter is taken equal to the bar bend diameter.
			double DiamBar = m_REXRebarMng.GetDiameter(RebarObj);
			double DiamBend = m_REXRebarMng.GetBendDiameter(RebarObj, StyleBar);
			double DiamBendHook = DiamBend;

			// Hook angles are converted from radians to whole degrees, so π/2 becomes 90.
			int HookAngStart = (int)Math.Round(m_REXRebarMng.GetHookAng(HookObjStart) * 180.0 / Math.PI);
			int HookAngEnd = (int)Math.Round(m_REXRebarMng.GetHookAng(HookObjEnd) * 180.0 / Math.PI);



			int MaterIdx = -1;

            if (SteelPar.Elem != null)
            {
				// This is a linear search that returns the first match. An existing element's
				// style comes from its start hook, or else its end hook, or else it defaults to
				// the requested style. Diameters are compared within REXGeometry.EpsilonRadian,
				// the integer angles must be equal, and the steel name must match exactly.
				for (int i = 0; i < SteelPar.Elem.Length; i++)
				{ 
					RebarStyle elemStyle = StyleBar;
					if (SteelPar.Elem[i].HookObjStart != null)
					{
						RebarHookType hkobjsrat = SteelPar.Elem[i].HookObjStart as RebarHookType;
						if (hkobjsrat != null)
							elemStyle = m_REXRebarMng.GetHookStyle(hkobjsrat);                       
							
					}
					else if (SteelPar.Elem[i].HookObjEnd != null)
					{
						RebarHookType hkobjsend = SteelPar.Elem[i].HookObjEnd as RebarHookType;
						if (hkobjsend != null)
							elemStyle = m_REXRebarMng.GetHookStyle(hkobjsend);
					}

					if (Math.Abs(SteelPar.Elem[i].dblDiam - DiamBar) < REXGeometry.EpsilonRadian &&
                        Math.Abs(SteelPar.Elem[i].dblBendDiam - DiamBend) < REXGeometry.EpsilonRadian &&
                        Math.Abs(SteelPar.Elem[i].dblHookBendDiam - DiamBendHook) < REXGeometry.EpsilonRadian &&
                        Math.Abs(SteelPar.Elem[i].intHookStart - HookAngStart) < REXGeometry.EpsilonRadian &&
                        Math.Abs(SteelPar.Elem[i].intHookEnd - HookAngEnd) < REXGeometry.EpsilonRadian &&
                        elemStyle == StyleBar && SteelPar.Elem[i].strSteel == Steel)
                    {
                        MaterIdx = i;
                        return MaterIdx;
                    }
                }
            }
			
			if (MaterIdx == -1)
			{
				// The new index equals the current dbParm length, or 0 when dbParm is null. Both
				// arrays are rebuilt one slot longer with the old entries copied. SteelPar.Elem
				// must therefore hold at least as many entries as dbParm.
				MaterIdx = dbParm != null ? dbParm.Length : 0;

				GALRIVO_DB_Bar[] newdbParm = new GALRIVO_DB_Bar[MaterIdx + 1];

				RnfSteelElem[] newElem = new RnfSteelElem[MaterIdx + 1];
				for (int i = 0; i < MaterIdx; i++)
				{
					newdbParm[i] = dbParm[i];
					newElem[i] = SteelPar.Elem[i];
				}

				newElem[MaterIdx].dblDiam = DiamBar;
				newElem[MaterIdx].dblBendDiam = DiamBend;
				newElem[MaterIdx].dblHookBendDiam = DiamBendHook;
				newElem[MaterIdx].strSteel = Steel;
				newElem[MaterIdx].HookObjStart = HookObjStart;
				newElem[MaterIdx].HookObjEnd = HookObjEnd;
				newElem[MaterIdx].RebarObj = RebarObj;
				newElem[MaterIdx].intHookStart = HookAngStart;
				newElem[MaterIdx].intHookEnd = HookAngEnd;

				// The database entry is built from the start hook when there is one, otherwise
				// from the end hook.
				if(HookObjStart != null)
					SetParamDataBase(ref newdbParm[MaterIdx], Steel, StyleBar, RebarObj, HookObjStart);
				else
					SetParamDataBase(ref newdbParm[MaterIdx], Steel, StyleBar, RebarObj, HookObjEnd);

				dbParm = newdbParm;

				// intElemNum is kept equal to the new Elem length, which also equals the new
				// dbParm length.
				SteelPar.Elem = newElem;
				SteelPar.intElemNum = newElem.Length;
			}

			return MaterIdx;
		}
	}
}
