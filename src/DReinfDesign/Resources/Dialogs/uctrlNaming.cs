using System.Windows.Forms;
using REX.API;
using REX.Common;
using REX.Elements.Resources.Dialogs;

namespace REX.DReinfDesign.Resources.Dialogs
{
    /// <summary>
    /// Naming page: the names given to the groups of elements without a mark, for the element types the
    /// transfer takes (beams, columns, spread footings). The elements page renames its groups through it.
    /// </summary>
    public class uctrlNaming : REXExtensionControl
    {
        public uctrlNaming(REXExtension ext) : base(ext)
        {
            NamingPage = new NamingPage(ElementType.Beam | ElementType.Column | ElementType.SpreadFooting);
            NamingPage.Dock = DockStyle.Fill;
            Controls.Add(NamingPage);
        }

        public NamingPage NamingPage { get; private set; }

        /// <summary>
        /// The names are chosen on the page itself, which renames the groups at once.
        /// </summary>
        public void SetData()
        {
        }
    }
}
