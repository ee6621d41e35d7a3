/*
 * Declares what the ribbon assembly asks of its host: running commands by id, opening files,
 * reporting ribbon size, focus and selection, and returning command states as combined flags.
 */
using System;
using Autodesk.Internal.Windows;

namespace BelnelioRibbon
{
    public interface IManagedRobotAppAccessor
    {
        bool HandleCommand(string id);
        bool HandleOpenDocument(string file);
        CommandStates CanExecuteCommand(string id);

        IntPtr CreateHwndControl(string ctrlName, IntPtr hwnd);
        void DestroyHwndControl(IntPtr hwnd);
		RibbonDock RibbonLocation { set; get; }
		void RibbonResized(int height);
		string GetRecentDocument(int i);
		void NodeSelectionChanged(string text);
		void SectionTypeChanged(int type);
		void SetViewFocus();
		void SetResultsContextNone();
    }

    public interface IStatusControlHostWindow
    {
        IntPtr GetHandle();

        void SetChildWnd(IntPtr hwnd);
        void ResizeToClient();
    }

    [Flags]
    public enum CommandStates
    {
        /// <summary>
        /// Grayed is zero, so it simply means no flags are set; Enabled and Checked combine, and
        /// readers test them with bitwise AND.
        /// </summary>
        Grayed = 0,
        Enabled = 1,
        Checked = 2
    }
}
