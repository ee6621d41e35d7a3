/*
 * Draws three kinds of description from the same option list: a bar-line description, a
 * distribution description, and a point distribution description that first edits the described
 * bar and then draws as a distribution description. Each constructor copies the POINTS array,
 * throwing if it is missing, and reads the shared options with GetDescParam. Each Draw creates an
 * editor of its object type and fills the data attributes through the base SET_ helpers. It
 * switches pData to the entity data before SET_TABLET, then refreshes, releases the editors,
 * registers the object with the trash manager and marks it drawn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.ASD;
using RBCTCOMSERVERLib;


namespace Galrivo.Common.Reinforcement
{
	public class GALRIVORnfBarDescription : GALRIVORnfDescription
	{
		internal DescParam bPar;
		protected GALRIVOPointArray ptaPoints;
		public GALRIVORnfBarDescription(GALRIVOSystem _sys, string _sAreaName,
			SortedList param) :
			base(_sys, _sAreaName)
		{
			if (param.ContainsKey("POINTS")) // Points of the bar
				ptaPoints = new GALRIVOPointArray((GALRIVOPointArray)param["POINTS"]);
			else
				throw new Exception(RCADTXT.ERR + RCADTXT.ERRNoPointsSent);

			// Gets the parameters of the description
			bPar = GetDescParam(param);

			ObjType = ERbcrObjectType.RBCR_TYPE_ADESC_BARLINE;
		}


		internal override long Draw()
		{
			try
			{
				// Create the object
				irEd = rcSys.RBCTService.CreateReinforcementEditor(ObjType,
					(ERbcrEditorType)0);

				ad = irEd.Create();
				irEd.Open(1);
				pData = irEd.GetData();
				// A false description is not linked to a bar shape.
				if (!bPar.bFalseDescription)
					SET_SHAPE(bPar.ID);

				// Sets the points of the description
				SET_POINTS(ptaPoints);

				// In the steps below, the lap segment option is reduced by one, so 0 becomes -1:
				// SET_LAPBAR then skips it and SET_FORCENUM clamps it to entry 0.
				SET_BARTRACE();

				// Sets the number of the bar
				SET_POSITION(true, bPar.iPositionNum, bPar.bPositionCount);

				// Sets the display options of the bar
				SET_DISPLAY(bPar);

				// Sets the lap bar segment
				SET_LAPBAR(bPar.iLapBarSegment - 1);

				// Sets the num of bar
				SET_FORCENUM(bPar.bForceBarNum, bPar.ID, bPar.iBarNum, bPar.iLapBarSegment - 1);

				// Sets the space between bars
				SET_SPACE(bPar.bHaveSpace, bPar.ID, bPar.dSpace);

				// Sets the options of the table
				pData = irEd.GetEntityData();
				// The tablet attribute is written on the entity data, which the line above
				// switched pData to; the shape, point and display attributes before it went to the
				// object data.
				SET_TABLET(0, bPar.iTabTextPosition);


				irEd.RefreshObject();
				irEd.RefreshEntity();
				KillEdAll();
				rcSys.Trash.AddRnfObj(sAreaName, ID, ObjType);
				SetBoundary();
				bIsDrawn = true;

				return ID;
			}
			catch
			{
				// Any failure during drawing is swallowed and reported as id 0.
				return 0;
			}
		}

	}


	public class GALRIVORnfDistrDescription : GALRIVORnfDescription
	{
		protected GALRIVOPointArray ptaPoints;
		internal DescParam dPar;
		protected int iType;
		protected EDescDirection eOrient;
		protected int[] iPtsIdx;

		public GALRIVORnfDistrDescription(GALRIVOSystem _sys, string _sAreaName,
			SortedList param) :
			base(_sys, _sAreaName)
		{
			if (param.ContainsKey("POINTS")) // Points of the bar
				ptaPoints = new GALRIVOPointArray((GALRIVOPointArray)param["POINTS"]);
			else
				throw new Exception(RCADTXT.ERR + RCADTXT.ERRNoPointsSent);

			// Style defaults to the active distribution preference and orientation defaults to
			// Bottom; a null arrow point list later makes every point visible.
			iType = param.ContainsKey("STYLE") ?
				(int)param["STYLE"] : rcSys.Pref.Distr.Active;

			eOrient = param.ContainsKey("ORIENTATION") ?
				(EDescDirection)param["ORIENTATION"] : EDescDirection.Bottom;

			iPtsIdx = param.ContainsKey("ARROWPOINTS") ?
				(int[])param["ARROWPOINTS"] : null;

			// Gets the parameters of the description
			dPar = GetDescParam(param);

			ObjType = ERbcrObjectType.RBCR_TYPE_ADESC_DISTR;
		}

		/// <summary>
		/// Reads the number of geometry points from the object data, then moves pData to the entity
		/// data, so later helpers in the caller work on entity data. Existing show-line flags are
		/// cleared and the count is resized to the point count. Then either every flag or only the
		/// listed indices are set to 1; with ARROWPOINTS {0, 2}, only entries 0 and 2 are set.
		/// </summary>
		protected void SET_ACTIVE_POINTS()
		{
			pAtt = pData.GetAttribute("RBCR_ATT_ABSTRACT_GEOMETRY", -1);
			pData = pAtt.GetDataPointerValue("RBCR_PAR_OBJECTDATA");
			int iPtNum = pData.GetAttributeNumber("RBCR_ATT_AG_POINTS");

			pData = irEd.GetEntityData();

			// Set all points to 0
			int j = pData.GetAttributeNumber("RBCR_ATT_SHOWLINE");
			for (int i = 0; i < j; i++)
			{
				pAtt = pData.GetAttribute("RBCR_ATT_SHOWLINE", (short)i);
				pAtt.SetLongValue("RBCR_PAR_LONG_LONG", 0);
			}
			pData.SetAttributeNumber("RBCR_ATT_SHOWLINE", (short)iPtNum);

			// All points visible
			if (iPtsIdx == null)
			{
				for (int i = 0; i < iPtNum; i++)
				{
					pAtt = pData.GetAttribute("RBCR_ATT_SHOWLINE", (short)i);
					pAtt.SetLongValue("RBCR_PAR_LONG_LONG", 1);
				}
			}
			// Only special points visible
			else
			{
				for (int i = 0; i < iPtsIdx.Length; i++)
				{
					pAtt = pData.GetAttribute("RBCR_ATT_SHOWLINE", (short)iPtsIdx[i]);
					pAtt.SetLongValue("RBCR_PAR_LONG_LONG", 1);
				}
			}
		}


		/// <summary>
		/// Follows the bar description's sequence but adds style type and direction, and leaves out
		/// lap, forced count and spacing.
		/// </summary>
		internal override long Draw()
		{
			try
			{
				// Create the object
				irEd = rcSys.RBCTService.CreateReinforcementEditor(ObjType,
					(ERbcrEditorType)0);

				ad = irEd.Create();
				irEd.Open(1);
				pData = irEd.GetData();
				SET_SHAPE(dPar.ID);
				SET_POINTS(ptaPoints);
				SET_TYPE(iType);
				SET_POSITION(true, dPar.iPositionNum, dPar.bPositionCount);
				SET_DISPLAY(dPar);
				SET_DIRECTION(eOrient);
				pData = irEd.GetEntityData();
				SET_TABLET(0, dPar.iTabTextPosition);
				irEd.RefreshObject();
				irEd.RefreshEntity();
				KillEdAll();
				rcSys.Trash.AddRnfObj(sAreaName, ID, ObjType);
				SetBoundary();
				bIsDrawn = true;

				return ID;
			}
			catch
			{
				return 0;
			}
		}
	}

	public class GALRIVORnfPointDistrDescription : GALRIVORnfDistrDescription
	{
		public GALRIVORnfPointDistrDescription(GALRIVOSystem _sys, string _sAreaName,
			SortedList param) :
			base(_sys, _sAreaName, param) { }

		internal override long Draw()
		{
			try
			{
				// Opens the described bar itself, using that bar's object type, before the
				// description is created.
				IRbctRbcrGalrivoEntity objEnt = rcSys.Tool.IdToGalrivoEnt(dPar.ID);

				// Access the Bar and sets the new num of bars
				irEd = rcSys.RBCTService.CreateReinforcementEditor(objEnt.ObjectType(),
					(ERbcrEditorType)0);
				irEd.SetId((int)dPar.ID);
				irEd.Open(1);
				pData = irEd.GetData();

				// The lap segment is passed unchanged here; SET_FORCENUM clamps a negative value
				// to entry 0.
				SET_FORCENUM(dPar.bForceBarNum, dPar.ID, dPar.iBarNum, dPar.iLapBarSegment);

				// Sets the bar length
				SET_BARLENGTH(dPar.dBarLength);

				// Set the active points of the description
				SET_ACTIVE_POINTS();

				irEd.RefreshObject();
				irEd.RefreshEntity();
				KillEdAll();
			}
			catch
			{
				// Failures while editing the bar throw, unlike the base Draw, which returns 0.
				throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
			}

			// The description itself is created by the distribution Draw only after the bar edits
			// succeed.
			return base.Draw();
		}

	}
}
