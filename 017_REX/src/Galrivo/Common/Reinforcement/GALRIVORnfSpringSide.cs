using System;
using System.Collections;
using Autodesk.ASD;
using RBCTCOMSERVERLib;

namespace Galrivo.Common.Reinforcement
{
	/// <summary>
	/// Class containing all the properties of a side spring
	/// </summary>
	public class GALRIVORnfSpringSide : GALRIVORnfDistrLinearZone
	{

		#region CONSTRUCTORS - INITIALIZATION

		/// <summary>
		/// Protected constructor setting the default object and drawing the bar
		/// </summary>
		internal GALRIVORnfSpringSide(GALRIVOSystem _sys, string _sAreaName, SortedList listpar)
			: base(_sys, _sAreaName, listpar)
		{
			try
			{
				// Sets some parameters.
				this.ObjType = ERbcrObjectType.RBCR_TYPE_DISTRSPE;
			}
			catch
			{
				// The catch only wraps the type assignment and rethrows it as an init error.
				throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
			}
		}

		#endregion

		#region METHODS

		/// <summary>
		/// Draw the side spring
		/// </summary>
		internal override long Draw()
		{
			try
			{
				// Create the new fake bar
				irEd = rcSys.RBCTService.CreateReinforcementEditor(ObjType,
					(ERbcrEditorType)0);

				// The editor handle is kept in ad, which later becomes the returned ID and the
				// back reference stored in the bar.
				ad = irEd.Create();
				irEd.Open(1);
				pData = irEd.GetData();

				// The cover, diameter and steel are read from the bar pointed to by BarID, not
				// from this object.
				GALRIVORnfBarData objBarData = new GALRIVORnfBarData(rcSys, BarID);

				// Sets the number of points of the boundary
				pData.SetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT", (short)ptaBoundary.Count);

				// Only the cover of the first segment of the bar is used, for every boundary
				// segment.
				double dblCover = rcSys.Pref.Convert(objBarData.CoverSeg[0]);
				for (int i = 0; i < ptaBoundary.Count; i++)
				{
					pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", (short)i);
					pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT",
						rcSys.Pref.Convert(ptaBoundary[i].ToArray()));
					pAtt.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER", dblCover);
				}

				// Sets the create vector
				GALRIVOVector vec = new GALRIVOVector(rcSys.Pref.Convert(ptaBoundary[0]),
					rcSys.Pref.Convert(ptaBoundary[1]));
				pAtt = pData.GetAttribute("RBCR_ATT_VECTOR", 0);
				pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", vec.ToArray());

				// Sets the spacings
				pData.SetAttributeNumber("RBCR_ATT_ZONE", (short)rdzZone.Length);
				// The bar count is the sum of the counts of all zones.
				NumBar = 0;
				// Sets the first construction point
				GALRIVOPoint objP = rcSys.Pref.Convert(ptaBoundary[0]);
				for (int i = 0; i < rdzZone.Length; i++)
				{
					pAtt = pData.GetAttribute("RBCR_ATT_ZONE", (short)i);

					// Zone ends are measured from the first boundary point along the unit vector;
					// e.g. dEnd 150 puts the zone point 150 units along that direction.
					GALRIVOPoint pt = objP + vec.Unitary.ToPoint() *
						rcSys.Pref.Convert(rdzZone[i].dEnd);
					pAtt.SetPoint3dValue("RBCR_PAR_ZONEPOINT", pt.ToArray());
					pAtt.SetDoubleValue("RBCR_PAR_ROLLSTEP",
						rcSys.Pref.Convert(rdzZone[i].dSpace));
					NumBar += rdzZone[i].nBar;
				}

				// Sets the bar general data (cover, diameter, ...)
				pAtt = pData.GetAttribute("RBCR_ATT_BAR_GEN", -1);
				pAtt.SetLongValue("RBCR_PAR_BAR_TYPE", 3);
				pAtt.SetLongValue("RBCR_PAR_BAR_ETYP", 4);
				pAtt.SetDoubleValue("RBCR_PAR_BAR_COV", rcSys.Pref.Convert(objBarData.Cover));
				double dblDiam = rcSys.Pref.Convert(objBarData.Diameter);
				IRbcrBarNormDbCtrl objBarNorm = rcSys.RBCRService.CreateBarNormDbCtrl();
				// The diameter is converted to a catalogue name and back to get the real diameter
				// stored with it.
				string strDiam = objBarNorm.GetDiamNameFromDiam(dblDiam);
				double dblDiamReal = objBarNorm.GetDiamRealFromDiamName(strDiam);

				// Sets the shape gen
				pAtt = pData.GetAttribute("RBCR_ATT_SHAPE_GEN", -1);
				pAtt.SetStringValue("RBCR_PAR_CLASS", objBarData.Steel);
				pAtt.SetStringValue("RBCR_PAR_DIAMETER", strDiam);
				pAtt.SetDoubleValue("RBCR_PAR_DIAMETER", dblDiam);
				pAtt.SetDoubleValue("RBCR_PAR_DIAMETER_REAL", dblDiamReal);

				// Set the soft pointer
				pAtt = pData.GetAttribute("RBCR_ATT_SOFTPOINTER", -1);
				// The distribution points to its bar; the bar is then reopened to point back to
				// this distribution.
				pAtt.SetLongValue("RBCR_PAR_LONG", (int)BarID);


				irEd.RefreshObject();
				KillEdAll();


				#region AJOUT DE LA RÉFÉRENCE AU RECEVABLE DANS LA BARRE

				// The bar is reopened as a special stirrup, so BarID must reference that object
				// type.
				irEd = rcSys.RBCTService.CreateReinforcementEditor(ERbcrObjectType.RBCR_TYPE_STIRRUPSPE,
					(ERbcrEditorType)0);
				irEd.SetId((int)BarID);

				irEd.Open(1);
				pData = irEd.GetData();

				// Set the soft pointer
				pAtt = pData.GetAttribute("RBCR_ATT_SOFTPOINTER", -1);
				pAtt.SetLongValue("RBCR_PAR_LONG", (int)ad);


				irEd.RefreshObject();
				KillEdAll();

				#endregion

				// Adds the object in the trash manager
				rcSys.Trash.AddRnfObj(sAreaName, ad, ERbcrObjectType.RBCR_TYPE_DISTRSPE);
				// Returns the editor handle, not ID; the object is added to the trash manager but
				// bIsDrawn and the boundary are not set here.
				return ad;
			}
			catch
			{
				// Unlike the other Draw methods, a failure here throws instead of returning 0.
				throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
			}
		}

		#endregion

	}

}
