using System.Windows.Forms;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.Common
{
    /// <summary>
    /// The dialogs' unit fields read and written in the display unit (the unit the box shows), and the event a page
    /// gets when the user has entered a new value in one of its registered boxes.
    /// </summary>
    public partial class REXDFM
    {
        public delegate void EventHandlerChange(IUnitObject sender);

        private EventHandlerChange m_ControlUnitObjectOk;
        private readonly System.Collections.Generic.HashSet<Control> m_OkHooked = new System.Collections.Generic.HashSet<Control>();

        /// <summary>Raised when the user has entered a value in a registered edit box (left it, or pressed Enter).</summary>
        public event EventHandlerChange ControlUnitObjectOk
        {
            add
            {
                m_ControlUnitObjectOk += value;
                foreach (Control ctrl in m_Fields.Keys)
                {
                    if (ctrl is REXEditBox box && m_OkHooked.Add(box))
                    {
                        // the user's entry is taken when the box is left or Enter is pressed in it
                        box.Validated += (sender, e) => RaiseControlUnitObjectOk(box);
                        box.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) RaiseControlUnitObjectOk(box); };
                    }
                }
            }
            remove { m_ControlUnitObjectOk -= value; }
        }

        /// <summary>A box's entry goes to the handlers of the page that holds it (a handler of no page gets every box's).</summary>
        private void RaiseControlUnitObjectOk(REXEditBox box)
        {
            foreach (EventHandlerChange handler in m_ControlUnitObjectOk?.GetInvocationList() ?? new System.Delegate[0])
            {
                if (!(handler.Target is Control page) || page.Contains(box))
                    handler(box);
            }
        }

        /// <summary>Shows a value given in the display unit.</summary>
        public void SetDataDisplay(Control Ctrl, double DisplayValue)
        {
            SetDataBase(Ctrl, ToBase(Field(Ctrl), DisplayValue));
        }

        /// <summary>The value shown, in the display unit.</summary>
        public double GetDataDisplay(Control Ctrl)
        {
            return ToDisplay(Field(Ctrl), GetDataBase(Ctrl));
        }

        /// <summary>The text the box shows.</summary>
        public string GetDataText(Control Ctrl)
        {
            return Ctrl is IEditControl edit ? edit.GetText() : Ctrl.Text;
        }
    }
}
