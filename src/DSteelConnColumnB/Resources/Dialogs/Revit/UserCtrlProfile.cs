/*
 * Two drop-down lists let the user pick a section and its material, and a shared SectionParams
 * object is kept in step with them. The owner calls SetLayout first to hand over the section
 * object and a callback, fills sectionCombo through the add methods, and then calls SetDialog to
 * select the entries matching the section. Picking a section looks its family up in the Revit
 * data, copies the name, family, shape type and dimensions into the same section object and then
 * runs the callback. SetData copies the current selections back into that object.
 */
using System;
using System.Windows.Forms;

using Autodesk.REX.Framework;

using REX.Common;
using REX.Common.Robot.Tools;
using REX.ContentGenerator.Families;

using Strings_DSteelConnColumnB = REX.DSteelConnColumnB.Resources.Strings.Texts;

namespace REX.DSteelConnColumnB.Resources.Dialogs.Revit
{
	public partial class UserCtrlProfile : REXExtensionControl
	{
		#region DELEGATES

		/// <summary>
		/// Callback type that the owner passes to SetLayout; it runs after every section selection,
		/// found or not.
		/// </summary>
		public delegate void SectionChangedDelegate();

		#endregion DELEGATES

		#region VARIABLES

		/// <summary>
		/// Stored by reference from SetLayout, so the event handlers and SetData write straight
		/// into the caller's object.
		/// </summary>
		private SectionParams			m_section;

		// callback function, called on section change
		private SectionChangedDelegate	m_setSection;		

		#endregion VARIABLES
		
		#region CONSTRUCTORS

		public UserCtrlProfile()
		{			
			// Reads base.ThisExtension through the casting property and writes it back; the
			// overload that takes an extension replaces it afterwards.
			ThisExtension = ThisMainExtension;

			// Required for Windows Form Designer support
			InitializeComponent();

			// dialog texts from language files
			materialLabel.Text = Strings_DSteelConnColumnB.LBL_Material;
			sectionlabel.Text  = Strings_DSteelConnColumnB.LBL_Profile;			
		}
		
		public UserCtrlProfile( REXExtension Ext ) : this()
		{
			ThisExtension = Ext;
		}

		#endregion CONSTRUCTORS		

		// main REX extension from REX
		#region PROPERTIES

		internal Extension ThisMainExtension
		{
			get { return (Extension)base.ThisExtension; }
		}

		internal ComboBox SectionCombo
		{
			get { return sectionCombo; }
		}

		internal ComboBox MaterialCombo
		{
			get { return materialCombo; }
		}

		#endregion PROPERTIES

/*==================================================================================================================*/

		#region METHODS - Control functions

		internal void sectionCombo_AddItem(string item)
		{
			if (item == null)
				return;
            // The handler is detached while items change, so filling the list never runs the
            // lookup or the callback; IndexOf keeps duplicates out.
            sectionCombo.SelectedIndexChanged -= sectionCombo_SelectedIndexChanged;
			if (sectionCombo.Items.IndexOf(item) < 0)
				sectionCombo.Items.Add(item);
			this.sectionCombo.SelectedIndexChanged += this.sectionCombo_SelectedIndexChanged;
		}

		internal void sectionCombo_AddRange(string[] items)
		{
			if ((items == null) || (items.Length == 0))
				return;
			// Unlike sectionCombo_AddItem, this adds every entry as given, without a duplicate
			// check.
			this.sectionCombo.SelectedIndexChanged -= this.sectionCombo_SelectedIndexChanged;
			this.sectionCombo.Items.AddRange(items);
			this.sectionCombo.SelectedIndexChanged += this.sectionCombo_SelectedIndexChanged;
		}

		internal void materialCombo_SelectItem( string item )
		{
			if ( item == null )
				return;

			// A name that is not in the list falls back to the first item.
			int iIdx = materialCombo.Items.IndexOf( item );
			if ( iIdx < 0 )
				iIdx = 0;
			
			materialCombo.SelectedIndex = iIdx;
		}

		internal void materialCombo_AddAndSelectItem( string item )
		{
			if ( item == null )
				return;

			// A missing name is appended, and Add returns its new index, so it is always the one
			// selected.
			int iIdx = materialCombo.Items.IndexOf( item );
			if ( iIdx < 0 )
				iIdx = materialCombo.Items.Add( item );

			materialCombo.SelectedIndex = iIdx;
		}

		internal void sectionCombo_SelectItem( string item )
		{
			if ( item == null )
				return;

			// The handler stays attached here, so the selection runs the family lookup and the
			// callback.
			int iIdx = sectionCombo.Items.IndexOf( item );
			if ( iIdx < 0 )
				iIdx = 0;
			
			sectionCombo.SelectedIndex = iIdx;
		}

		#endregion

/*==================================================================================================================*/

		#region METHODS - Control functions

		public void SetLayout( SectionParams section, SectionChangedDelegate setSection )
		{
			m_section = section;
			
			m_setSection = setSection;			
		}

		public void SetDialog()		
		{
			// section combo box - add family types as items and select profile family type
			if ( SectionCombo.Items.Count > 0 )
			{
				// Without a section, the first item is selected; the handler then changes no data
				// but still runs the callback.
				if ( m_section != null )				
					sectionCombo_SelectItem( m_section.name );
				else
					SectionCombo.SelectedIndex = 0;
			}

			// material - add all materials and select column material
			if ( m_section != null )
				materialCombo_AddAndSelectItem( m_section.materialName );
		}

		/// <summary>
		/// A field is left unchanged when its combo has no selection.
		/// </summary>
		public void SetData()
		{	
			if (m_section != null)
			{
				if (materialCombo.SelectedItem != null)				
					m_section.materialName = materialCombo.SelectedItem.ToString();
				
				if (sectionCombo.SelectedItem != null)				
					m_section.name = sectionCombo.SelectedItem.ToString();
			}
		}

		#endregion

/*==================================================================================================================*/

		#region METHODS - Control Events

		private void sectionCombo_SelectedIndexChanged( object sender, EventArgs e )
		{
			// if no item is selected, then exit
			if ( sectionCombo.SelectedIndex < 0 )
				return;

			// update section parameters
			if ( m_section != null )
			{
				// get section family from Revit factory
				REXFamilyType_DBSection section = ThisMainExtension.RevitFactory.RevitData.GetFamilySection(sectionCombo.SelectedItem.ToString());
				// The lookup is by the displayed name; if it returns null, the section keeps its
				// old values.
				if (section != null)
				{
					m_section.name = section.Parameters.GetName();
					m_section.familyName = section.FamilyName;
					// Both shapeType and type receive the same SHAPE_TYPE value.
					m_section.shapeType = section.Parameters.Description.SHAPE_TYPE;
					m_section.type = section.Parameters.Description.SHAPE_TYPE;

					// update dimensions by shape type
					if (ThisMainExtension.RevitFactory.RevitData.IsISection(section.Parameters.Description.SHAPE_TYPE))
					{
						m_section.Dimens.b = section.Parameters.Dimensions.B;
						m_section.Dimens.h = section.Parameters.Dimensions.H;
					}
					else if (ThisMainExtension.RevitFactory.RevitData.IsLSection(section.Parameters.Description.SHAPE_TYPE))
					{
						// For an L-section the totals are sums: with VPY 50 and VY 30, b is 80; h
						// is built the same way from VPZ and VZ.
						m_section.Dimens.bf = section.Parameters.Dimensions.VPY;
						m_section.Dimens.bf2 = section.Parameters.Dimensions.VY;
						m_section.Dimens.b = m_section.Dimens.bf + m_section.Dimens.bf2;
						m_section.Dimens.hadd = section.Parameters.Dimensions.VPZ;
						m_section.Dimens.hadd2 = section.Parameters.Dimensions.VZ;
						m_section.Dimens.h = m_section.Dimens.hadd + m_section.Dimens.hadd2;
					}
					m_section.Dimens.tw = section.Parameters.Dimensions.EA;
					m_section.Dimens.tf = section.Parameters.Dimensions.ES;
				}

			}

			// update dialog
			if (m_setSection != null)
				m_setSection();
		}

		/// <summary>
		/// Writes the material name on every change, so the section follows the combo even before
		/// SetData runs.
		/// </summary>
		private void materialCombo_SelectedIndexChanged( object sender, EventArgs e )
		{
			// if no item is selected, then exit
			if ( materialCombo.SelectedIndex < 0 )
				return;
			// update column material
			if ( m_section != null )
				m_section.materialName = materialCombo.SelectedItem.ToString();
		}

		#endregion METHODS - Control Events

	}
}
