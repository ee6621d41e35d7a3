using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// The dialogs' unit fields by name: a page registers an edit box under a name of its own and then sets its
    /// limits and its value (in base units) through that name, as the DM2008 modules' pages do.
    /// </summary>
    public partial class REXDFM
    {
        private readonly Dictionary<string, Control> m_NamedFields = new Dictionary<string, Control>();

        /// <summary>Registers an edit box under a name; a unit field holds a number, whatever text type the box had; a text field (Other_Text) keeps its type.</summary>
        public void AddUnitObject(Control Ctrl, string Name, EUnitType Type, int Power)
        {
            m_NamedFields[Name] = Ctrl;
            if (Ctrl is REX.Controls.Forms.REXEditBox Box && Type != EUnitType.Other_Text)
            {
                Box.DataType = REX.Controls.Common.EControlType.Double;
            }
            AddUnitObject(Ctrl, Type, Power);
        }

        public void SetBaseMinValue(string Name, bool Check, double BaseValue)
        {
            SetBaseMinValue(m_NamedFields[Name], Check, BaseValue);
        }

        public void SetBaseMaxValue(string Name, bool Check, double BaseValue)
        {
            SetBaseMaxValue(m_NamedFields[Name], Check, BaseValue);
        }

        public void SetDataBase(string Name, double BaseValue)
        {
            SetDataBase(m_NamedFields[Name], BaseValue);
        }

        public double GetDataBase(string Name)
        {
            return GetDataBase(m_NamedFields[Name]);
        }
    }
}
