/*
 * Serves as the ribbon's help host: InvokeHelp finds the ribbon item behind a help request and
 * gives the host application the first chance to handle it by the item's Id.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Internal.Windows;
using Autodesk.Windows;
using Autodesk.Private.Windows;

namespace BelnelioRibbon
{
    /// <summary>
    /// Creates connection to help.
    /// </summary>
    internal class ComponentHostService : IComponentHostService
    {
        /// <summary>
        /// Invokes the "help command" (i.e. from F1 key or Help component context menu).
        /// </summary>
        public void InvokeHelp(object sender)
        {
            RibbonItem item = null;
            // A request from a tooltip carries the item in the tooltip's DataContext; otherwise
            // the sender itself is taken as the item, and any other sender leaves item null.
            var toolTip = sender as ToolTip;
            if (toolTip != null)
            {
                item = toolTip.DataContext as RibbonItem;
            }
            else
            {
                item = sender as RibbonItem;
            }
            if (item != null)
            {
                string id = item.Id;
                if (Module.HostApplicationServices != null)
                {
                    // Host handling is tried only when Module.HostApplicationServices has been
                    // set, and a true result ends the request.
                    if (Module.HostApplicationServices.HandleCommand(item.Id) == true)
                        return;
                }
            }

            if (toolTip != null)
            {
                string helpSource = toolTip.HelpSource;
                string helpTopic = toolTip.HelpTopic;
                return;
            }
            else if (item != null)
            {
                string helpSource = item.HelpSource;
                string helpTopic = item.HelpTopic;
            }
        }
    }
}
