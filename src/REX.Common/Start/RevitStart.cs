/*
 * Connects the framework's start-up to the host's ribbon. The host calls OnStartup with its
 * controlled application, which is stored for OnSetProxy to pass on to the ribbon proxy. The proxy
 * then answers the base start's requests for texts, the tab, panels and buttons. It remembers the
 * latest tab and panel it made, so each new item goes into them. It records every item it makes in
 * lastCreatedUIObject and in the item's ButtonData, so the item can be shown or hidden later
 * through OnVisible.
 */
using System.Collections.Generic;

using Autodesk.REX.Framework;
using Autodesk.Revit.UI;

namespace REX.Common.Start
{
    /// <summary>
    /// The BIM host's application: at start-up it sets the ribbon proxy and lets it build the
    /// Extensions tab from the installed modules.
    /// </summary>
    public class RevitStart : REXStart, IExternalApplication
    {
        /// <summary>
        /// Stays null until OnStartup runs, so a proxy made before then gets a null application.
        /// </summary>
        UIControlledApplication Application;

        public override void OnSetProxy()
        {
            Proxy = new RevitStartProxy(Application);
        }

        public Result OnStartup(UIControlledApplication application)
        {
            Application = application;
            // The base start's true or false becomes the host's Succeeded or Failed.
            return OnStartup() ? Result.Succeeded : Result.Failed;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            return OnShutdown() ? Result.Succeeded : Result.Failed;
        }
    }

    /// <summary>
    /// Builds the ribbon items the start asks for in the host's ribbon, with the manager's
    /// commands from AREXRevitMngr.
    /// </summary>
    public class RevitStartProxy : REXStartProxy
    {
        /// <summary>
        /// Texts are looked up by name in OnGetText. A name that is missing here is returned as it
        /// stands.
        /// </summary>
        static readonly Dictionary<string, string> Texts = new Dictionary<string, string>
        {
            { "strExternal", "External extensions" }, { "strManager", "Extensions Manager" }, { "strSelection", "Selection" },
            { "strModify", "Modify" }, { "strDelete", "Delete" }, { "strProject", "Project" },
            { "strPreferences", "Preferences" }, { "strModules", "Extensions" },
        };

        readonly UIControlledApplication Application;
        /// <summary>
        /// Set by the latest OnCreateTab, and every later panel is created in this tab.
        /// </summary>
        string Tab;
        /// <summary>
        /// Set by the latest OnCreatePanel. Buttons go into this panel, so a panel must be created
        /// before any button.
        /// </summary>
        RibbonPanel Panel;

        public RevitStartProxy(UIControlledApplication Application)
        {
            this.Application = Application;
            // The |= adds the preferences flag and keeps any components the base already shows.
            ShowComponents |= UIComponents.Preferences;
        }

        protected override void OnSetContext()
        {
            Context = new REXContext();
            Context.Product.Type = REXInterfaceType.Revit;
            Context.Product.VersionName = REXVersionControl.ENG_DedicatedVersionName;
            // The engine is loaded only after the product type and version name are set, and it
            // fills the context through ref.
            new REXEnvironment(REXVersionControl.ENG_DedicatedVersionName).LoadEngine(ref Context);
        }

        protected override string OnGetAssemblyName()
        {
            return "AREXRevitMngr";
        }

        protected override string OnGetText(string Name)
        {
            string Text;
            // For example, "strManager" gives "Extensions Manager", while an unknown "strFoo"
            // comes back as "strFoo".
            return Texts.TryGetValue(Name, out Text) ? Text : Name;
        }

        protected override void OnCreateTab(string Name)
        {
            Tab = Name;
            Application.CreateRibbonTab(Name);
        }

        protected override void OnCreatePanel(string Name)
        {
            Panel = Application.CreateRibbonPanel(Tab, Name);
            lastCreatedUIObject = Panel;
        }

        /// <summary>
        /// InsertPanel is not used, so the panel is made exactly as the one-name overload makes it,
        /// in the current tab.
        /// </summary>
        protected override void OnCreatePanel(string Name, string InsertPanel)
        {
            OnCreatePanel(Name);
        }

        PushButtonData PushData(ButtonData Button)
        {
            // Assembly and Class name the command that runs when the button is pressed.
            PushButtonData Data = new PushButtonData(Button.Id, Button.Text, Button.Assembly, Button.Class);
            Data.ToolTip = Button.Tooltip;
            return Data;
        }

        protected override void OnCreateButton(ButtonData Parent, ButtonData Button)
        {
            // A child of a pulldown is added into that pulldown. Any other button, including one
            // whose parent is not a pulldown, goes straight onto the current panel.
            if (Parent != null && Parent.ButtonObject is Autodesk.Revit.UI.PulldownButton)
                Button.ButtonObject = ((Autodesk.Revit.UI.PulldownButton)Parent.ButtonObject).AddPushButton(PushData(Button));
            else
                Button.ButtonObject = Panel.AddItem(PushData(Button));
            lastCreatedUIObject = Button.ButtonObject;
        }

        PulldownButtonData PulldownData(ButtonData Button)
        {
            PulldownButtonData Data = new PulldownButtonData(Button.Id, Button.Text);
            Data.ToolTip = Button.Tooltip;
            return Data;
        }

        protected override void OnCreatePulldownButton(ButtonData Parent, ButtonData Button)
        {
            Button.ButtonObject = Panel.AddItem(PulldownData(Button));
            lastCreatedUIObject = Button.ButtonObject;
        }

        protected override List<ButtonData> OnCreateStackedButton(ButtonData Parent, ButtonData Button1, ButtonData Button2, ButtonData Button3)
        {
            // Button3 is optional, so two or three items are stacked. Each is made as a pulldown,
            // and the returned items are paired with their ButtonData by index. Parent is not
            // used.
            List<ButtonData> Buttons = new List<ButtonData> { Button1, Button2 };
            if (Button3 != null) Buttons.Add(Button3);
            IList<RibbonItem> Items = Button3 != null
                ? Panel.AddStackedItems(PulldownData(Button1), PulldownData(Button2), PulldownData(Button3))
                : Panel.AddStackedItems(PulldownData(Button1), PulldownData(Button2));
            for (int Index = 0; Index < Buttons.Count; Index++) Buttons[Index].ButtonObject = Items[Index];
            return Buttons;
        }

        protected override void OnVisible(object Item, bool Visible)
        {
            // Both checks are made on purpose, since a panel is not a ribbon item. Any other
            // object is left as it is.
            if (Item is RibbonPanel) ((RibbonPanel)Item).Visible = Visible;
            if (Item is RibbonItem) ((RibbonItem)Item).Visible = Visible;
        }
    }
}
