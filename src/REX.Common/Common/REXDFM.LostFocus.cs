using System.Windows.Forms;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.Common
{
    /// <summary>
    /// The event a page gets when one of its registered edit boxes loses the focus (the RC spread footing's
    /// dowels page recomputes the lengths from the counts of diameters then).
    /// </summary>
    public partial class REXDFM
    {
        public delegate void EventHandlerLost(IUnitObject sender);

        private EventHandlerLost m_ControlUnitObjectLostFocus;
        private readonly System.Collections.Generic.HashSet<Control> m_LostFocusHooked = new System.Collections.Generic.HashSet<Control>();

        public event EventHandlerLost ControlUnitObjectLostFocus
        {
            add
            {
                m_ControlUnitObjectLostFocus += value;
                foreach (Control ctrl in m_Fields.Keys)
                {
                    if (ctrl is REXEditBox box && m_LostFocusHooked.Add(box))
                        box.LostFocus += (sender, e) => m_ControlUnitObjectLostFocus?.Invoke(box);
                }
            }
            remove { m_ControlUnitObjectLostFocus -= value; }
        }
    }
}
