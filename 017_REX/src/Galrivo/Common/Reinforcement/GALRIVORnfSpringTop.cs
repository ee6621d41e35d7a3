using System;
using System.Collections;
using Autodesk.ASD;
using RBCTCOMSERVERLib;

namespace Galrivo.Common.Reinforcement
{
	/// <summary>
	/// Class containing all the properties of a top spring
	/// </summary>
	public class GALRIVORnfSpringTop : GALRIVORnfStirRound
	{

		#region CONSTRUCTORS - INITIALIZATION

		/// <summary>
		/// Protected constructor setting the default object and drawing the bar
		/// </summary>
		internal GALRIVORnfSpringTop(GALRIVOSystem _sys, string _sAreaName, SortedList listpar)
			: base(_sys, _sAreaName, listpar) 
		{
			try 
			{
				// Sets some parameters.
				this.ObjType = ERbcrObjectType.RBCR_TYPE_STIRRUPSPE;
				// Type settings override those set by the round stirrup base constructor.
				this.BType = EBarType.Special;
				this.StirrupType = EStirrupType.Spring;
			}
			catch
			{
				throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
			}
		}
		#endregion


		#region METHODS - DRAWING OBJECT

		/// <summary>
		/// Draw the top spring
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
				SET_MAIN_ATTRIBUTES(Steel, Diameter, Cover);
				// Stirrup type 4 is written to the editor together with the round points that
				// follow.
				SET_STIRRUP_TYPE(4);
				this.SET_POSITION_MULTIPLIER(rcSys.Galrivo.PositionMultiplier);
				// The spring is defined by the centre, radius and cover inherited from the round
				// stirrup.
				SET_ROUND_STIRRUP_POINTS(Center, Radius, Cover);
				SET_HOOKS(dblHookAngles, HookLength);
				SET_LAP(LapSplice);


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
				// A failed draw returns 0 and leaves bIsDrawn false.
				return 0;
			}
		}
		#endregion

	}

}
