using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.Common
{
    public partial class REXDFM
    {
        /// <summary>The unit objects (edit boxes) whose text is not a valid value, in the order they were added.</summary>
        public List<Control> GetObjectsOfNotOkState()
        {
            return m_Fields.Keys.Where(Ctrl => Ctrl is REXEditBox Box && Box.GetState() != EControlState.eOK).ToList();
        }
    }
}
