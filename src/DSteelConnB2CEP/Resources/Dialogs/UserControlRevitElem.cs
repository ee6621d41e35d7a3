using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Tools;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
    /// <summary>
    /// A member of the joint outside the analysis host (the column or the beam): its family, type and material,
    /// shown read-only.
    /// </summary>
    internal class UserControlRevitElem : REXExtensionControl
    {
        public enum ElemType { MAIN, SECOND }

        private readonly ElemType m_elemType;
        private readonly TextBox familyEdit = new TextBox { Name = "familyEdit", ReadOnly = true };
        private readonly TextBox typeEdit = new TextBox { Name = "typeEdit", ReadOnly = true };
        private readonly TextBox materialEdit = new TextBox { Name = "materialEdit", ReadOnly = true };

        public UserControlRevitElem(REXExtension Ext, ElemType elemType)
            : base(Ext)
        {
            m_elemType = elemType;
            Width = 220;
            Height = 84;
            string[] labels = { "Family", "Type", "Material" };
            TextBox[] boxes = { familyEdit, typeEdit, materialEdit };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Left = 4, Top = 6 + i * 26, Width = 60 });
                boxes[i].SetBounds(68, 3 + i * 26, 148, 20);
                Controls.Add(boxes[i]);
            }
        }

        /// <summary>The section the control shows: the column's (MAIN) or the beam's (SECOND).</summary>
        private SectionParams Section
        {
            get
            {
                Data data = ((Extension)ThisExtension).ThisData;
                return m_elemType == ElemType.MAIN ? data.Column : data.Beam.Section;
            }
        }

        public void SetLayout()
        {
            REXTools.UpdateUnitName(ThisExtension, this);
        }

        public void SetDialog()
        {
            SectionParams section = Section;
            familyEdit.Text = section.familyName;
            typeEdit.Text = section.name;
            materialEdit.Text = section.materialName.Length > 0 ? section.materialName : "default";
        }

        /// <summary>The drawing host gives the section's name only.</summary>
        public void SetDialog_ASD()
        {
            SetDialog();
            familyEdit.Text = "";
        }

        /// <summary>Nothing to write back: the fields are read-only.</summary>
        public void SetData()
        {
        }
    }
}
