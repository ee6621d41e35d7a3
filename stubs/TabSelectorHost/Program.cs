// Plays the native host: its tabbed dialog (a plain Form here) creates the DTabControlSelector component
// through its COM-visible class, fills it with the dialog's tab labels, keeps it docked to the dialog and
// switches tabs when the selector calls back. Everything that happens is printed.
// Usage: TabSelectorHost [tab label ...]
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Common.DTabControlSelector;

namespace TabSelectorHost
{
    class HostDialog : Form, ITabControlSelectorCallbacks
    {
        private readonly string[] tabs;
        private readonly Label page = new Label();
        private ITabControlSelector selector;

        public HostDialog(string[] tabs)
        {
            this.tabs = tabs;
            Text = "Host dialog";
            StartPosition = FormStartPosition.Manual;
            SetDesktopBounds(200, 80, 400, 300);
            page.Dock = DockStyle.Fill;
            page.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(page);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            new TabControlSelectorDummy().InitLang(1);
            selector = new TabControlSelector();
            selector.SetCallbacks(this);
            selector.CreateSelector(Handle.ToInt32());
            foreach (string tab in tabs)
            {
                selector.AddItem(tab);
                Console.WriteLine("AddItem \"" + tab + "\"");
            }
            FollowDialog();
            ShowTab(0);
            selector.SelectItem(0);
            Console.WriteLine("SelectItem 0, current item " + selector.GetCurrentSelItem() + ", selector shown " + selector.IsSelectorShown());
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            FollowDialog();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FollowDialog();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (selector != null)
            {
                selector.DestroySelector();
                Console.WriteLine("DestroySelector");
                selector = null;
            }
            base.OnFormClosing(e);
        }

        private void FollowDialog()
        {
            if (selector == null)
                return;
            Rectangle dialog = DesktopBounds;
            selector.MasterDialogMoved(dialog.Left, dialog.Top, dialog.Height);
            Rectangle list = ((Form)selector).DesktopBounds;
            Console.WriteLine("Dialog at " + dialog + ", selector at " + list);
        }

        private void ShowTab(int nItem)
        {
            page.Text = "Tab " + nItem + ": " + tabs[nItem];
        }

        public void OnSelectionChange(int nItem)
        {
            Console.WriteLine("OnSelectionChange " + nItem + " \"" + tabs[nItem] + "\"");
            ShowTab(nItem);
        }

        public bool IsPointOverDialog(int nDesktopX, int nDesktopY)
        {
            return DesktopBounds.Contains(nDesktopX, nDesktopY);
        }
    }

    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string[] tabs = args.Length > 0 ? args : new[] { "General", "Geometry", "Loads", "Results" };
            Application.Run(new HostDialog(tabs));
        }
    }
}
