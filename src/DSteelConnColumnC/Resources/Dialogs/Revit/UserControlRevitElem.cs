/*
 * Control that shows the family and type names of an element in read-only boxes, plus its material
 * in a one-item list. SetDialog reads the extension's Data and fills the fields only for MAIN;
 * SECOND just clears the material selection. SetData writes nothing back, so the shown values
 * never change the model.
 */
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;

namespace REX.DSteelConnColumnC.Resources.Dialogs.Revit
{
    public partial class UserControlRevitElem : REXExtensionControl
    {
        public enum ElemType
        {
            MAIN = 0,
            SECOND = 1,
        }

        private Data m_Data;
        private REXDFM m_Dfm;
        private ElemType m_elemType;

        public UserControlRevitElem(REXExtension Ext, ElemType elemType)
            : base(Ext)
        {
            m_elemType = elemType;
            InitializeComponent();
            m_Dfm = ThisExtension.DFM;
        }

        public void SetLayout()
        {
            REXTools.UpdateUnitName((Extension)ThisExtension, this);
        }

        public void SetDialog()
        {
            m_Data = ((Extension)ThisExtension).Data;

            m_Dfm.AddUnitObject(familyEdit, EUnitType.Unitless, 1);
            m_Dfm.AddUnitObject(typeEdit, EUnitType.Unitless, 1);

            // The MAIN branch returns early, so the SECOND check below is reached only for other
            // kinds.
            if (m_elemType == ElemType.MAIN)
            {
                m_Dfm.SetDataText(familyEdit, m_Data.Column.familyName);
                m_Dfm.SetDataText(typeEdit, m_Data.Column.name);
                // An empty material name is shown as "default", so the list always has one item to
                // select at index 0.
                materialCombo.Items.Add(m_Data.Column.materialName.Length > 0 ? m_Data.Column.materialName : "default");
                materialCombo.SelectedIndex = 0;
                return;
            }

            if (m_elemType == ElemType.SECOND)
            {
                materialCombo.SelectedIndex = -1;
            }
        }

        public void SetData()
        {
        }
    }
}
