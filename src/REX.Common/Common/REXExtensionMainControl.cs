using System.ComponentModel;
using REX.Controls.Forms.CREXToolbox;

namespace REX.Common
{
    /// <summary>
    /// Base of an extension's main control: the toolbox of layout pages, the tabs, containers,
    /// menus and status bar that REXUI finds by name. Selecting a toolbox item selects the layout
    /// page of the same name.
    /// </summary>
    public class REXExtensionMainControl : REXExtensionControl
    {
        public REXExtensionMainControl()
        {
        }

        public REXExtensionMainControl(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// The designer's component container, where REXUI looks for the list image lists.
        /// </summary>
        public virtual IContainer Components
        {
            get { return null; }
        }

        protected void Toolbox_SelectItem(object sender, ItemSelectionEventArgs e)
        {
            if (e.Item == null || ThisExtension == null || ThisExtension.Layout == null)
            {
                return;
            }
            ThisExtension.Layout.SelectLayout(e.Item.Name);
        }
    }
}
