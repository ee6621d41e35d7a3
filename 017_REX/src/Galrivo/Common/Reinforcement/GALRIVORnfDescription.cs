/*
 * Turns a SortedList of description options into a DescParam and writes description attributes
 * through the RBCT COM editor. Subclasses open an editor and point the inherited pData at its
 * data, then call the SET_ helpers. Each helper fetches an attribute into the shared pAtt field
 * and sets values on it, so they must run after pData is set, in the order the subclass needs.
 * SET_FORCENUM and SET_SPACE instead open, edit, close and release their own editor on the bar
 * with the given id, leaving the caller's pData untouched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using RBCTCOMSERVERLib;

namespace Galrivo.Common.Reinforcement
{
	/// <summary>
	/// Class containing all the properties of a description of a bar
	/// </summary>
	public abstract class GALRIVORnfDescription : GALRIVORnfEntity
	{

		#region CONSTRUCTORS - INITIALIZATION
		/// <summary>
		/// Protected constructor setting the default object and drawing the bar
		/// </summary>
		public GALRIVORnfDescription(GALRIVOSystem _sys, string _sAreaName) :
			base(_sys, _sAreaName) { }

		/// <summary>
		/// Reads each option by key and falls back to a default when the key is absent. Values are
		/// unboxed, so each must be stored as the exact type cast here; for example, a boxed int
		/// under DIAMETER throws InvalidCastException.
		/// </summary>
		internal DescParam GetDescParam(SortedList param)
		{
			DescParam p = new DescParam(rcSys);
			p.bHaveDiameter = param.ContainsKey("DIAMETERHAVE") ? (bool)param["DIAMETERHAVE"] : false;
			p.dDiameter = param.ContainsKey("DIAMETER") ? (double)param["DIAMETER"] : 0;
			// ID has no default: a missing key yields null from the SortedList indexer, and the
			// unboxing cast throws.
			p.ID = (long)param["ID"];
			p.bPositionCount = param.ContainsKey("POSITIONCOUNT") ? (bool)param["POSITIONCOUNT"] : false;
			p.iPositionNum = param.ContainsKey("POSITIONNUMBER") ? (int)param["POSITIONNUMBER"] : 0;
			p.bHaveBarNum = param.ContainsKey("BARNUMHAVE") ? (bool)param["BARNUMHAVE"] : false;
			p.iBarNum = param.ContainsKey("BARNUM") ? (int)param["BARNUM"] : 0;
			p.bHaveSpace = param.ContainsKey("SPACEHAVE") ? (bool)param["SPACEHAVE"] : false;
			p.dSpace = param.ContainsKey("SPACE") ? (double)param["SPACE"] : 0.0;
			p.sComment = param.ContainsKey("COMMENT") ? (string)param["COMMENT"] : "";
			// Comment display comes from the text rather than from a key, so an empty or absent
			// COMMENT always hides it.
			p.bHaveComment = p.sComment.Length > 0;
			p.bHaveLength = param.ContainsKey("LENGTHHAVE") ? (bool)param["LENGTHHAVE"] : false;
			p.bHaveSteel = param.ContainsKey("STEELHAVE") ? (bool)param["STEELHAVE"] : false;
			// The shape and code flags default to the user preferences rather than to false.
			p.bHaveShape = param.ContainsKey("SHAPEHAVE") ? (bool)param["SHAPEHAVE"] : rcSys.Pref.RBCR.BarShape;
			p.bHaveCode = param.ContainsKey("SHAPENUMHAVE") ? (bool)param["SHAPENUMHAVE"] : rcSys.Pref.RBCR.BarCode;
			p.bForceBarNum = param.ContainsKey("FORCENUM") ? (bool)param["FORCENUM"] : false;
			p.bFalseDescription = param.ContainsKey("FALSEDESC") ? (bool)param["FALSEDESC"] : false;
			p.iTabTextPosition = param.ContainsKey("TEXTPOSITION") ? (int)param["TEXTPOSITION"] : 1;
			// The bar description passes this value minus one to SET_LAPBAR, which skips
			// negatives, so the default 0 writes no lap segment there.
			p.iLapBarSegment = param.ContainsKey("LAPBARSEGMENT") ? (int)param["LAPBARSEGMENT"] : 0;
			// -1 marks an unset length; SET_BARLENGTH returns early for any negative value.
			p.dBarLength = param.ContainsKey("BARLENGTH") ? (double)param["BARLENGTH"] : -1;


			return p;
		}
		#endregion

		#region METHODS - DRAWING OBJECT

		/// <summary>
		/// Stores the target object id, truncated to int, in the hard pointer attribute; the bar
		/// description skips this for false descriptions.
		/// </summary>
		protected void SET_SHAPE(long _id)
		{
			// Access the barshape attribute
			pAtt = pData.GetAttribute("RBCR_ATT_HARDPOINTER", -1);
			pAtt.SetObjectIdValue("RBCR_PAR_HARDPOINTER_LONG", (int)_id);
		}

		/// <summary>
		/// The attribute count is set first so that indices 0 to Count - 1 exist for the loop; each
		/// point goes through the preference conversion before it is stored.
		/// </summary>
		protected void SET_POINTS(GALRIVOPointArray ptaPoints)
		{
			// Sets the text points
			pData.SetAttributeNumber("RBCR_ATT_POINT", (short)ptaPoints.Count);
			for (int i = 0; i < ptaPoints.Count; i++)
			{
				// Acces the attribute
				pAtt = pData.GetAttribute("RBCR_ATT_POINT", (short)i);

				// Sets the text coordinates
				pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT",
					rcSys.Pref.Convert(ptaPoints[i].ToArray()));
			}
		}

		protected void SET_BARTRACE()
		{
			pAtt = pData.GetAttribute("RBCR_ATT_BARTRACE", 0);
			pAtt.SetLongValue("RBCR_PAR_LONG_LONG", 1);
		}

		/// <summary>
		/// Booleans are written as 1 or 0 long values; the position number is written as given.
		/// </summary>
		protected void SET_POSITION(bool _havePos, int _posNum, bool _countPos)
		{
			pAtt = pData.GetAttribute("RBCR_ATT_BARDESC",0);
			pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVEPOSITION",
				_havePos ? 1 : 0);
			pAtt.SetLongValue("RBCR_PAR_BARTABLET_POSITION", _posNum);
			pAtt.SetLongValue("RBCR_PAR_BARTABLET_COUNTPOSITION",
				_countPos ? 1 : 0);
		}

		protected void SET_DISPLAY(DescParam _par)
		{
			pAtt = pData.GetAttribute("RBCR_ATT_BARDESC", 0);
			pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVENUMBER",
				_par.bHaveBarNum ? 1 : 0);
			// The number string is written only when positive, so a bar number of 0 leaves it
			// unwritten.
			if (_par.iBarNum > 0)
				pAtt.SetStringValue("RBCR_PAR_BARTABLET_NUMBER",
				_par.iBarNum.ToString());
			pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVESPACE",
				_par.bHaveSpace ? 1 : 0);
			// Spacing is converted by the preferences and rounded to the spacing precision before
			// it is stored as text; for example, a converted 0.12345 with precision 2 becomes
			// 0.12.
			if (_par.dSpace > 0)
			{
				double dist = rcSys.Pref.Convert(_par.dSpace);
				dist = Math.Round(dist, (int)rcSys.Pref.Prec.Spacing);
				pAtt.SetStringValue("RBCR_PAR_BARTABLET_SPACE", dist.ToString());
			}
			pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVEDIAMETER",
				_par.bHaveDiameter ? 1 : 0);
			pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVELENGTH",
				_par.bHaveLength ? 1 : 0);
			pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVESTEELTYPE",
				_par.bHaveSteel ? 1 : 0);
			pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVESHAPE",
				_par.bHaveShape ? 1 : 0);
			pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVECODE",
				_par.bHaveCode ? 1 : 0);
			pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVECOMMENT",
				_par.bHaveComment ? 1 : 0);
			// Written only when non-empty, which matches how bHaveComment was derived.
			if (_par.sComment.Length > 0)
				pAtt.SetStringValue("RBCR_PAR_BARTABLET_COMMENT", _par.sComment);
		}

		protected void SET_TABLET(double _angle, int _txtPos)
		{
			pAtt = pData.GetAttribute("RBCR_ATT_DESCPOLARCOORD", 0);
			pAtt.SetDoubleValue("RBCR_PAR_TABLETANGLE", _angle);
			pAtt.SetLongValue("RBCR_PAR_DESCPOSITION", _txtPos);
		}

		/// <summary>
		/// A negative segment, such as the -1 that comes from a lap segment of 0, writes nothing.
		/// </summary>
		protected void SET_LAPBAR(int _lap)
		{
			if (_lap < 0)
				return;

			// Set the lap bar
			pAtt = pData.GetAttribute("RBCR_ATT_SEGMENT", -1);
			pAtt.SetLongValue("RBCR_PAR_LONG_LONG", _lap);
		}

		/// <summary>
		/// Does nothing unless forced. Otherwise it looks up the object type of the bar with this
		/// id and opens its own editor on it. It writes the count into the transfer data entry for
		/// the lap segment, then refreshes, closes and releases that editor; the inherited pData
		/// and pAtt are not touched.
		/// </summary>
		protected void SET_FORCENUM(bool _force, long _id, int _num, int _lap)
		{
			if (!_force)
				return;

			IRbctRbcrGalrivoEntity objEnt = rcSys.Tool.IdToGalrivoEnt(_id);

			// Open the bar to modify
			IRbcrDbEditor irEd2 = rcSys.RBCTService.CreateReinforcementEditor(
				objEnt.ObjectType(), (ERbcrEditorType)0);
			irEd2.SetId((int)_id);
			irEd2.Open(1);

			// Set the bar num
			IRbctData pData2 = irEd2.GetData();
			IRbctAtt pAtt2 = pData2.GetAttribute("RBCR_ATT_BAR_TRANDATA",
				(short)System.Math.Max(_lap,0)); // Si _lap = -1 (pas de bar lap) on set l'attribut 0
			pAtt2.SetLongValue("RBCR_PAR_BAR_COUNT", _num);

			irEd2.RefreshObject();
			irEd2.RefreshEntity();
			irEd2.Close();
			Marshal.ReleaseComObject(irEd2);
		}

		/// <summary>
		/// Opens its own editor on the bar as SET_FORCENUM does. It then sets the nested spacing
		/// data under transfer data entry 0 to a single entry holding the converted distance;
		/// unlike SET_DISPLAY, the value is not rounded.
		/// </summary>
		protected void SET_SPACE(bool _space, long _id, double _dist)
		{
			if (!_space)
				return;

			IRbctRbcrGalrivoEntity objEnt = rcSys.Tool.IdToGalrivoEnt(_id);

			// Open the bar to modify
			IRbcrDbEditor irEd2 = rcSys.RBCTService.CreateReinforcementEditor(
				objEnt.ObjectType(), (ERbcrEditorType)0);
			irEd2.SetId((int)_id);
			irEd2.Open(1);

			// Set the bar space
			IRbctData pData2 = irEd2.GetData();
			IRbctAtt pAtt2 = pData2.GetAttribute("RBCR_ATT_BAR_TRANDATA", 0);
			IRbctData pData3 = pAtt2.GetDataPointerValue("RBCR_PAR_BAR_SPACE");

			// Set the attribute number
			pData3.SetAttributeNumber("RBCR_ATT_BAR_SPACE", 1);

			// Set the attributes
			IRbctAtt pAtt3 = pData3.GetAttribute("RBCR_ATT_BAR_SPACE", 0);
			pAtt3.SetDoubleValue("RBCR_PAR_DOUBLE_DOUBLE", rcSys.Pref.Convert(_dist));

			irEd2.RefreshObject();
			irEd2.RefreshEntity();
			irEd2.Close();
			Marshal.ReleaseComObject(irEd2);
		}

		protected void SET_TYPE(int _type)
		{
			// Access the code of the type
			pAtt = pData.GetAttribute("RBCR_ATT_TYPE", 0);
			pAtt.SetLongValue("RBCR_PAR_LONG_LONG", _type);
		}

		protected void SET_DIRECTION(EDescDirection _dir)
		{
			// Access the direction of the description
			pAtt = pData.GetAttribute("RBCR_ATT_DIRECTION", 0);
			// The enum is stored by its integer value.
			pAtt.SetLongValue("RBCR_PAR_VEC_ENUM", (int)_dir);
		}

		/// <summary>
		/// Skips negative lengths, including the -1 default from GetDescParam. The value is
		/// truncated to an integer without preference conversion, so 1234.9 is stored as 1234.
		/// </summary>
		protected void SET_BARLENGTH(double _len)
		{
			if (_len < 0)
				return;

			pAtt = pData.GetAttribute("RBCR_ATT_BAR_TRANDATA", 0);
			pAtt.SetLongValue("RBCR_PAR_BAR_LENGTH_AVE",(int)_len);
		}

		#endregion
	}
}
