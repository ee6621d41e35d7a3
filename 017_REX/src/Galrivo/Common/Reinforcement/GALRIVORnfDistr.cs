using System.Runtime.InteropServices;
using Autodesk.ASD;
using RBCTCOMSERVERLib;

namespace Galrivo.Common.Reinforcement
{
	/// <summary>
	/// Class containing all the properties of a distributing reinforcement bar
	/// </summary>
	public abstract class GALRIVORnfDistr : GALRIVORnfEntity
	{

		#region PAR
		/// <summary>
		/// Struct containing the name of all bar parameters
		/// </summary>
		public struct PAR
		{
			// LONG
			public const string BARID_LONG = "BARID";

			// ARRAY
			public const string BOUNDARY_PTA = "BOUNDARY";
			public const string VIEWVECTOR_VEC = "VIEWVECTOR";
			public const string VIEWTYPE_EVIEWTYPE = "VIEWTYPE";
			public const string ZONE_ARR = "ZONE";
			public const string OUTLINE_PTA = "OUTLINE";
			public const string VARSEGMENT_INTARR = "VARSEG";
		}
		#endregion

		#region FIELDS
		protected long BarID;
		protected GALRIVOPointArray ptaBoundary;
		protected EViewType ViewType;
		protected GALRIVOVector vecView;
		#endregion

		#region CONSTRUCTORS - INITIALIZATION
		/// <summary>
		/// Protected constructor setting the default object
		/// </summary>
		public GALRIVORnfDistr(GALRIVOSystem _sys, string _sAreaName)
			: base(_sys, _sAreaName)
		{
		}
		#endregion

		#region MEMBER FUNCTIONS

		/// <summary>
		/// Method for count visible bars
		/// </summary>
		public virtual int Count()
		{
			// An undrawn object or one without an ID counts as zero.
			if (!IsDrawn || ID == 0)
				return 0;

			// Access the Bar and sets the new num of bars
			IRbcrDbEditor irEd = rcSys.RBCTService.CreateReinforcementEditor(
				ObjType, (ERbcrEditorType)0);
			irEd.SetId((int)ID);
			// Opened read-only only to count the lines.
			irEd.Open(0);

			IRbctData pData = irEd.GetEntityData();
			int _count = pData.GetAttributeNumber("RBCR_ATT_SHOWLINE");

			// close the edition
			irEd.Close();
			Marshal.ReleaseComObject(irEd);
			return _count;
		}


		public virtual GALRIVOPointArray Points()
		{
			return null;
		}


		public void SetVisibleBars(int[] num)
		{
			if (!IsDrawn || ID == 0)
				return;

			// The count is read first from a separate read-only editor.
			int iVis = Count();

			// Access the Bar and sets the new num of bars
			irEd = rcSys.RBCTService.CreateReinforcementEditor(ObjType,
				(ERbcrEditorType)0);
			irEd.SetId((int)ID);
			irEd.Open(1);

			pData = irEd.GetEntityData();

			// Set the visible line at off
			for (int i = 0; i < iVis; i++)
			{
				pAtt = pData.GetAttribute("RBCR_ATT_SHOWLINE", (short)i);
				pAtt.SetLongValue("RBCR_PAR_LONG_LONG", 0);
			}

			// Sets the visible lines
			for (int i = 0; i < num.Length; i++)
			{
				// Each index must be below the count of lines, or the attribute call fails.
				pAtt = pData.GetAttribute("RBCR_ATT_SHOWLINE", (short)num[i]);
				pAtt.SetLongValue("RBCR_PAR_LONG_LONG", 1);
			}

			// Only the entity is refreshed here.
			irEd.RefreshEntity();
			irEd.Close();
			KillEdAll();
		}

		#endregion

	}
}
