// Stand-in for the ribbon library's help service contract and tooltip (AdWindows, namespace
// Autodesk.Private.Windows). Only what part 042 calls.
namespace Autodesk.Private.Windows
{
    /// <summary>
    /// The application's help: InvokeHelp is called with the item or tooltip F1 was pressed on.
    /// </summary>
    public interface IComponentHostService
    {
        void InvokeHelp(object sender);
    }

    /// <summary>
    /// A ribbon item's tooltip; its DataContext is the item.
    /// </summary>
    public class ToolTip : System.Windows.Controls.ToolTip
    {
        public string HelpSource { get; set; }
        public string HelpTopic { get; set; }
    }

    /// <summary>
    /// A result of the ribbon's search, run as a command.
    /// </summary>
    public class SearchResult
    {
        public string Text { get; set; }
    }
}
