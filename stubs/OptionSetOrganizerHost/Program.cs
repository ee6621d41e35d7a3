// Plays the native analysis host for the option set organizer (part 004): its main window creates the organizer
// through its COM-visible class, gives it the callback sink, its bitmap module and the two option files, sets each
// option to what the host shows now, embeds the organizer's window (Create with the host window's handle), shows
// it, and prints everything that comes back through IOptionSetOrganizerCallBack.
// Usage: OptionSetOrganizerHost [fileDft fileUsr [bitmapModule]] [shown=<option>;<option>...]
// (default: samples/Templates.xml, samples/Options.xml and samples/OptionBitmaps.rc beside the program).
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Autodesk.Common.DOptionSetOrganizer;
using Autodesk.Common.Interfaces;

namespace OptionSetOrganizerHost
{
    class HostWindow : Form, IOptionSetOrganizerCallBack
    {
        private readonly string fileDft, fileUsr, bitmapModule;
        private readonly HashSet<string> shown;
        private DOptionSetOrganizerExtension organizer;

        public HostWindow(string fileDft, string fileUsr, string bitmapModule, HashSet<string> shown)
        {
            this.fileDft = fileDft;
            this.fileUsr = fileUsr;
            this.bitmapModule = bitmapModule;
            this.shown = shown;
            Text = "Analysis host";
            StartPosition = FormStartPosition.Manual;
            SetDesktopBounds(20, 20, 300, 120);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            organizer = new DOptionSetOrganizerExtension();
            // The organizer releases its callback as a COM object when it is collected; this sink is a managed
            // object, so the host keeps that finalizer from running.
            GC.SuppressFinalize(organizer);
            organizer.SetCallback(this);
            organizer.SetDlgName("Display options");
            Console.WriteLine("SetBmbDllFilNm \"" + bitmapModule + "\": " + organizer.SetBmbDllFilNm(bitmapModule));
            bool init = organizer.Init(1, fileDft, fileUsr);
            Console.WriteLine("Init \"" + fileDft + "\", \"" + fileUsr + "\": " + init);
            if (!init)
            {
                Close();
                return;
            }

            ICheckedArray items = organizer.GetItems();
            for (long i = 0; i < items.ItemsCount; i++)
            {
                ICheckedArrayItem item = items.ItemByIdx(i);
                item.On = shown.Contains(item.ItemName);
            }
            PrintItems("GetItems", items);

            int handle = ((IROForm)organizer).Create(Handle.ToInt32());
            Console.WriteLine("Create: window " + handle);
            organizer.Show();
        }

        private static void PrintItems(string what, ICheckedArray items)
        {
            if (items == null)
            {
                Console.WriteLine(what + ": no items");
                return;
            }
            Console.WriteLine(what + ": " + items.ItemsCount + " items, " + items.DictionaryItemsCount + " names");
            for (long i = 0; i < items.ItemsCount; i++)
                Console.WriteLine("  " + items.ItemByIdx(i).ItemName + " = " + (items.ItemByIdx(i).On ? "on" : "off"));
        }

        public bool Apply()
        {
            PrintItems("Apply", organizer.GetItems());
            return true;
        }

        public bool HookItem(string item, bool last)
        {
            ICheckedArray items = organizer.GetItems();
            ICheckedArrayItem changed = items == null ? null : items.ItemByNam(item);
            Console.WriteLine("HookItem \"" + item + "\"" + (changed == null ? "" : " = " + (changed.On ? "on" : "off")) + (last ? ", last" : ""));
            // The host has taken the change; true asks the organizer to redraw its grid.
            return true;
        }

        public void OnClosing()
        {
            Console.WriteLine("OnClosing");
        }

        public void OnClosed()
        {
            Console.WriteLine("OnClosed");
            BeginInvoke(new MethodInvoker(Close));
        }
    }

    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string samples = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples");
            List<string> files = new List<string>();
            HashSet<string> shown = new HashSet<string>();
            foreach (string arg in args)
            {
                if (arg.StartsWith("shown="))
                    shown.UnionWith(arg.Substring("shown=".Length).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                else
                    files.Add(arg);
            }
            string fileDft = files.Count > 0 ? files[0] : Path.Combine(samples, "Templates.xml");
            string fileUsr = files.Count > 1 ? files[1] : Path.Combine(samples, "Options.xml");
            string bitmapModule = files.Count > 2 ? files[2] : Path.Combine(samples, "OptionBitmaps.rc");
            Application.Run(new HostWindow(fileDft, fileUsr, bitmapModule, shown));
        }
    }
}
