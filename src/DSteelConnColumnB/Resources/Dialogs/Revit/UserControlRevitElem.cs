using REX.Common;
using REX.Common.Engine.Controls;

using Autodesk.REX.Framework;

namespace REX.DSteelConnColumnB.Resources.Dialogs.Revit
{
	public partial class UserControlRevitElem : REXExtensionControl
	{
// CONSTRUCTORS
//-------------------------------------------------------------------

		// CONSTRUCTOR FOR MAIN PANEL - COLUMN
		public UserControlRevitElem(REXExtension Ext, ElemType elemType) : base(Ext)
		{
			// Fixed for the control's life; SetDialog reads it to decide what to fill.
			m_elemType = elemType;

			// Required for Windows Form Designer support
			InitializeComponent();

			// dialog factory handle
			m_Dfm = ThisExtension.DFM;
		}

// METHODS - LAYOUT
//-------------------------------------------------------------------
		
		public void SetLayout()
		{
			REXTools.UpdateUnitName(ThisExtension, this);
		}

		public void SetDialog()
		{
			// data instance
			m_Data = ((Extension)ThisExtension).ThisData;

			// add column units to edit fields
			m_Dfm.AddUnitObject(familyEdit, EUnitType.eUtText, 1);
			m_Dfm.AddUnitObject(typeEdit, EUnitType.eUtText, 1);
			m_Dfm.AddUnitObject(materialEdit, EUnitType.eUtText, 1);

			// Only the MAIN panel gets texts; a SECOND panel keeps its fields registered but
			// empty.
			if (m_elemType == ElemType.MAIN)
			{
				// update family name
				m_Dfm.SetDataText(familyEdit, m_Data.Column.familyName);
				m_Dfm.SetDataText(typeEdit, m_Data.Column.name);
				// An empty material name is shown as "default"; the stored name stays unchanged.
				m_Dfm.SetDataText(materialEdit, m_Data.Column.materialName.Length > 0 ? m_Data.Column.materialName : "default");
			}
		}
		
		/// <summary>
		/// Nothing to write back, because all three fields are read-only.
		/// </summary>
		public void SetData()
		{
		}

/*==================================================================================================================*/

		#region PRIVATE VARIABLES

		// element type has to be set into the control
		ElemType m_elemType = ElemType.MAIN;

		// global dialog handle
		REXDFM m_Dfm;

		// global data handle
		Data.ColumnBData m_Data;

		#endregion PRIVATE VARIABLES

	}
}
