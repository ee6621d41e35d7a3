using REX.Common;
using REX.DReinfColumn.Resources.Strings;

namespace REX.DReinfColumn.Resources.Dialogs
{
    /// <summary>The kind of editor a column of the mounting parts' grid has.</summary>
    internal enum eColumnType
    {
        REXEditBox,
        ImageComboBox,
        ComboBox,
        Button,
    }

    /// <summary>
    /// The parameters of a mounting part's family type (or of its instance) on one row of the mounting parts page: the
    /// RC modules' dialog with this module's texts.
    /// </summary>
    internal class MountingPartsDlg : REX.Common.Revit.Concrete.MountingPartsDialog
    {
        public MountingPartsDlg(REXExtension Ext)
            : base(Ext, Texts.ResourceManager)
        {
        }
    }
}
