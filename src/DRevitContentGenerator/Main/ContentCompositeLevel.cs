using System.Collections.Generic;
using System.Windows.Forms;
using REX.Common.Modules.XML;
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Resources.Dialogs;

namespace REX.DRevitContentGenerator.Main
{
    /// <summary>
    /// A node of a page's content tree: a category, family or type level (GeneralFunctions.lev*) with the family
    /// type it stands for, whether it is ticked (value), expanded or to be selected when the tree is filled, and its
    /// tree node. A group's family is the first one generated or read below it (SetFamily2Parents), so the group can
    /// be shown; StringList holds the names a new type under a family level may not take.
    /// </summary>
    internal class ContentCompositeLevel : CompositeLevel
    {
        public REXFamilyType family;

        public new bool value;

        public bool expanded;

        public bool select;

        public TreeNode node;

        public ContentTreeView tree;

        public List<string> StringList = new List<string>();

        public ContentCompositeLevel()
            : base(null, "", "")
        {
        }

        /// <summary>
        /// The family type the property grid and the drawing show for this node.
        /// </summary>
        public REXFamilyType GetFamilyToPrint()
        {
            return family;
        }
    }
}
