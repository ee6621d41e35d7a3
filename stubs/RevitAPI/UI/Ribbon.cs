// Stand-in for the BIM host API (Autodesk.Revit.UI): the ribbon an application builds at start-up (tabs, panels,
// push and pull-down buttons, stacked items). Nothing is drawn: the host keeps what was created, in order, so a
// run can list it (ListRibbon). Images are not kept.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.UI
{
    public partial class UIControlledApplication
    {
        /// <summary>
        /// Keeps the tabs and panels an application creates, in creation order, and checks only
        /// name clashes: a tab name once overall, a panel name once per tab, with "Add-Ins" usable
        /// without being created; items are built from their data objects when added, and
        /// ListRibbon prints the Add-Ins tab first, and only if it has panels.
        /// </summary>
        readonly List<string> Tabs = new List<string>();
        readonly List<RibbonPanel> Panels = new List<RibbonPanel>();

        public void CreateRibbonTab(string tabName)
        {
            if (Tabs.Contains(tabName))
            {
                // Throws System.ArgumentException, where Revit throws its own
                // Autodesk.Revit.Exceptions.ArgumentException, so a catch written for the Revit
                // type does not catch this one.
                throw new ArgumentException("The tab " + tabName + " exists already.");
            }
            Tabs.Add(tabName);
        }

        /// <summary>A panel on the host's own add-ins tab.</summary>
        public RibbonPanel CreateRibbonPanel(string panelName)
        {
            return CreateRibbonPanel("Add-Ins", panelName);
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            if (tabName != "Add-Ins" && !Tabs.Contains(tabName))
            {
                throw new ArgumentException("The tab " + tabName + " does not exist.");
            }
            if (Panels.Any(p => p.Tab == tabName && p.Name == panelName))
            {
                throw new ArgumentException("The panel " + panelName + " exists already on " + tabName + ".");
            }
            RibbonPanel Panel = new RibbonPanel(tabName, panelName);
            Panels.Add(Panel);
            return Panel;
        }

        public List<RibbonPanel> GetRibbonPanels(string tabName)
        {
            return Panels.Where(p => p.Tab == tabName).ToList();
        }

        /// <summary>
        /// The ribbon as created: one line a tab, panel and item, indented by level; a button with the class it runs.
        /// </summary>
        public List<string> ListRibbon()
        {
            List<string> Lines = new List<string>();
            foreach (string Tab in new[] { "Add-Ins" }.Concat(Tabs))
            {
                List<RibbonPanel> OnTab = GetRibbonPanels(Tab);
                if (Tab == "Add-Ins" && OnTab.Count == 0) continue;
                Lines.Add("Tab: " + Tab);
                foreach (RibbonPanel Panel in OnTab)
                {
                    Lines.Add("  Panel: " + Panel.Name + (Panel.Visible ? "" : " (hidden)"));
                    foreach (RibbonItem Item in Panel.GetItems())
                    {
                        Item.List(Lines, "    ");
                    }
                }
            }
            return Lines;
        }
    }

    public class RibbonPanel
    {
        readonly List<RibbonItem> Items = new List<RibbonItem>();

        internal RibbonPanel(string tab, string name)
        {
            Tab = tab;
            Name = name;
            Visible = true;
            Enabled = true;
        }

        internal string Tab { get; private set; }

        public string Name { get; set; }

        public string Title { get { return Name; } set { Name = value; } }

        public bool Visible { get; set; }

        public bool Enabled { get; set; }

        public RibbonItem AddItem(RibbonItemData itemData)
        {
            RibbonItem Item = itemData.Create();
            Items.Add(Item);
            return Item;
        }

        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2)
        {
            return AddStackedItems(new[] { item1, item2 });
        }

        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2, RibbonItemData item3)
        {
            return AddStackedItems(new[] { item1, item2, item3 });
        }

        IList<RibbonItem> AddStackedItems(RibbonItemData[] data)
        {
            List<RibbonItem> Stack = data.Select(d => d.Create()).ToList();
            foreach (RibbonItem Item in Stack)
            {
                Item.Stacked = true;
                Items.Add(Item);
            }
            return Stack;
        }

        public IList<RibbonItem> GetItems()
        {
            return Items.ToList();
        }
    }

    public abstract class RibbonItemData
    {
        protected RibbonItemData(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public string Text { get; set; }

        public string ToolTip { get; set; }

        internal abstract RibbonItem Create();
    }

    public class PushButtonData : RibbonItemData
    {
        public PushButtonData(string name, string text, string assemblyName, string className)
            : base(name)
        {
            Text = text;
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string AssemblyName { get; set; }

        public string ClassName { get; set; }

        internal override RibbonItem Create()
        {
            return new PushButton(this);
        }
    }

    public class PulldownButtonData : RibbonItemData
    {
        public PulldownButtonData(string name, string text)
            : base(name)
        {
            Text = text;
        }

        internal override RibbonItem Create()
        {
            return new PulldownButton(this);
        }
    }

    public abstract class RibbonItem
    {
        internal RibbonItem(string name, string text, string toolTip)
        {
            Name = name;
            ItemText = text;
            ToolTip = toolTip;
            Visible = true;
            Enabled = true;
        }

        public string Name { get; private set; }

        public string ItemText { get; set; }

        public string ToolTip { get; set; }

        public bool Visible { get; set; }

        public bool Enabled { get; set; }

        internal bool Stacked { get; set; }

        internal abstract void List(List<string> Lines, string Indent);

        protected string Label
        {
            get { return (ItemText ?? "").Replace("\n", " ").Trim() + (Stacked ? " (stacked)" : "") + (Visible ? "" : " (hidden)"); }
        }
    }

    public class PushButton : RibbonItem
    {
        internal PushButton(PushButtonData data)
            : base(data.Name, data.Text, data.ToolTip)
        {
            AssemblyName = data.AssemblyName;
            ClassName = data.ClassName;
        }

        public string AssemblyName { get; private set; }

        public string ClassName { get; private set; }

        internal override void List(List<string> Lines, string Indent)
        {
            Lines.Add(Indent + "Button: " + Label + " -> " + ClassName + " (" + System.IO.Path.GetFileName(AssemblyName) + ")");
        }
    }

    public class PulldownButton : RibbonItem
    {
        readonly List<PushButton> Buttons = new List<PushButton>();

        internal PulldownButton(PulldownButtonData data)
            : base(data.Name, data.Text, data.ToolTip)
        {
        }

        public PushButton AddPushButton(PushButtonData buttonData)
        {
            PushButton Button = new PushButton(buttonData);
            Buttons.Add(Button);
            return Button;
        }

        public IList<RibbonItem> GetItems()
        {
            return Buttons.Cast<RibbonItem>().ToList();
        }

        internal override void List(List<string> Lines, string Indent)
        {
            Lines.Add(Indent + "Pull-down: " + Label);
            foreach (PushButton Button in Buttons)
            {
                Button.List(Lines, Indent + "  ");
            }
        }
    }
}
