/*
 * Routes ribbon command queries and clicks to the host application set in
 * Module.HostApplicationServices. CanExecute asks the host for the command's state flags and also
 * syncs the checked state of checkable items. Execute offers a document item to the host's open
 * handler and then the item Id to its command handler. If neither handles it, and it is not a
 * checklist item, Execute raises CanExecuteChanged so that CanExecute is asked again.
 */
using System;
using Autodesk.Windows;
using Autodesk.Internal.Windows;
using System.Diagnostics.CodeAnalysis;
using Autodesk.Private.Windows;

namespace BelnelioRibbon
{
    internal class GlobalCommandHandler : System.Windows.Input.ICommand
    {
        #region ICommand Members

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            var cmdItem = parameter as RibbonItem;
            if (cmdItem != null)
            {
                // Non-ribbon parameters, and any item when no host is set, count as executable; Id
                // NotImplemented is disabled regardless of the host.
                if (cmdItem.Id == "NotImplemented")
                {
                    return false;
                }
                if (Module.HostApplicationServices != null)
                {
                    CommandStates cs = Module.HostApplicationServices.CanExecuteCommand(cmdItem.Id);
                    var rcItem = cmdItem as RibbonCommandItem;
                    // Checkable items other than Id Ignore get IsChecked from the Checked flag, so
                    // polling CanExecute also updates toggle buttons; e.g. flags Enabled and
                    // Checked give a checked, enabled button.
                    if (rcItem != null)
                        if (rcItem.IsCheckable)
                        {
                            if (cmdItem.Id != "Ignore")
                            {
                                bool isChecked = (cs & CommandStates.Checked) == CommandStates.Checked;
                                if (isChecked != rcItem.IsChecked)
                                {
                                    rcItem.IsChecked = isChecked;
                                }
                            }
                        }
                    return (cs & CommandStates.Enabled) == CommandStates.Enabled;
                }
            }
            return true;
        }

        /// <summary>
        /// Executes the action which depends on the clicked RibbonItem or index in RibbonComboBox (which is also a RibbonItem) and which.
        /// Main contact point to the ribbon.xml and the control element
        /// command- and ApplyCommand-Receiver. 
        /// 
        /// </summary>
        /// <param name="parameter">The RibbonItem, that has the Id, which references the *XML* Command your plattform has registrated with.</param>
        public void Execute(object parameter)
        {
            var cmdItem = parameter as RibbonItem;
            if (cmdItem != null)
            {
                if (cmdItem is DocumentItem)
                {
                    var pcItem = cmdItem as DocumentItem;
                    // A document item whose open request the host accepts stops here; otherwise it
                    // falls through to the command handler by Id.
                    if (Module.HostApplicationServices != null && Module.HostApplicationServices.HandleOpenDocument(pcItem.FullName))
                        return;
                }
                if (Module.HostApplicationServices != null && Module.HostApplicationServices.HandleCommand(cmdItem.Id))
                    return;

                // Ids containing ID_ChecklistItem end here without raising CanExecuteChanged, as
                // do commands the host handled.
                if (!string.IsNullOrEmpty(cmdItem.Id) && cmdItem.Id.IndexOf("ID_ChecklistItem") >= 0)
                    return;
            }
            else
            {
                if (parameter is SearchResult)
                {
                    var sr = (SearchResult)parameter;
                }
            }
            var rcmItem = parameter as RibbonCommandItem;

            if (rcmItem != null)
            {
                if (!rcmItem.IsCheckable)
                {
                    rcmItem.IsActive = true;
                }
            }
            if (rcmItem != null) rcmItem.IsActive = false;

            // Raising CanExecuteChanged with null args lets subscribers re-query CanExecute, which
            // refreshes enabled and checked states.
            if (this.CanExecuteChanged != null)
                this.CanExecuteChanged(this, null);
        }

        #endregion
    }
}
