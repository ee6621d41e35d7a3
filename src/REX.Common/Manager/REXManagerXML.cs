using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

using Autodesk.REX.Framework;

namespace REX.Common.Manager
{
    /// <summary>
    /// What an entry of the manager's modules XML is: a category (a ribbon group), an extension
    /// module, a shell module (started through its own library) or a command of the manager.
    /// </summary>
    public enum REXManagerXMLItemType
    {
        Category,
        Extension,
        Shell,
        Command
    }

    /// <summary>
    /// One entry of the manager's modules XML (REXManager.xml for the known modules and categories,
    /// the modules file for the installed ones), with the attributes of its element.
    /// </summary>
    public class REXManagerXMLItem
    {
        public string Name = "";
        public string Description = "";
        public string FullDescription = "";
        public REXManagerXMLItemType Type;
        public REXManagerXMLCategory Category;
        public string Condition = "";
        public string Visibility = "";
        public bool IsExternal;
        public bool Updater;
        public string TabId = "";
        public string Tab = "";
        public string PanelId = "";
        public string Panel = "";
        public string PanelInsert = "";
        public bool Visible = true;
        public int Order;
        public System.Drawing.Icon Icon;
        public string HelpType = "";
        public string HelpPath = "";

        /// <summary>
        /// Reads the attributes the element has; a missing one keeps the current value, so a module
        /// entry of the modules file fills up what the base file did not give.
        /// </summary>
        internal virtual void Read(XElement Node)
        {
            Name = Text(Node, "Name", Name);
            Description = Text(Node, "Description", Description);
            FullDescription = Text(Node, "FullDescription", FullDescription);
            Condition = Text(Node, "Condition", Condition);
            Visibility = Text(Node, "Visibility", Visibility);
            IsExternal = bool.Parse(Text(Node, "External", IsExternal.ToString()));
            Updater = bool.Parse(Text(Node, "Updater", Updater.ToString()));
            TabId = Text(Node, "TabId", TabId);
            Tab = Text(Node, "Tab", Tab);
            PanelId = Text(Node, "PanelId", PanelId);
            Panel = Text(Node, "Panel", Panel);
            PanelInsert = Text(Node, "PanelInsert", PanelInsert);
            Visible = bool.Parse(Text(Node, "Visible", Visible.ToString()));
            Order = int.Parse(Text(Node, "Order", Order.ToString()));
            HelpType = Text(Node, "HelpType", HelpType);
            HelpPath = Text(Node, "HelpPath", HelpPath);
            if (Description == "") Description = Name;
            if (FullDescription == "") FullDescription = Description;
        }

        protected static string Text(XElement Node, string Name, string Default)
        {
            XAttribute Attribute = Node.Attribute(Name);
            return Attribute != null ? Attribute.Value : Default;
        }
    }

    /// <summary>
    /// A category: the group (pull-down, or panel and tab) its modules are shown in.
    /// </summary>
    public class REXManagerXMLCategory : REXManagerXMLItem
    {
        public REXManagerXMLCategory()
        {
            Type = REXManagerXMLItemType.Category;
        }

        /// <summary>
        /// The category of the modules that neither file places in one.
        /// </summary>
        public bool Default;

        internal override void Read(XElement Node)
        {
            base.Read(Node);
            Default = bool.Parse(Text(Node, "Default", Default.ToString()));
        }
    }

    /// <summary>
    /// An entry that starts a library: its folder (from the modules file) and the class the
    /// host's button runs directly.
    /// </summary>
    public class REXManagerXMLItemRunnable : REXManagerXMLItem
    {
        public string Path = "";
        public string DirectClass = "";

        internal override void Read(XElement Node)
        {
            base.Read(Node);
            Path = Text(Node, "Path", Path);
            DirectClass = Text(Node, "DirectClass", DirectClass);
            if (DirectClass == "") DirectClass = "REX." + Name + ".Application";
        }

        /// <summary>
        /// &lt;folder&gt;/&lt;Name&gt;.dll: the folder the modules file gives, else the module's folder
        /// in the environment.
        /// </summary>
        public string GetAssemblyPath(REXEnvironment Env)
        {
            string Folder = Path != "" ? Path : Env.GetModulePath(REXEnvironment.PathType.Engine, Name);
            return System.IO.Path.Combine(Folder, Name + ".dll");
        }
    }

    public class REXManagerXMLItemExtension : REXManagerXMLItemRunnable
    {
        public REXManagerXMLItemExtension()
        {
            Type = REXManagerXMLItemType.Extension;
        }
    }

    public class REXManagerXMLItemShell : REXManagerXMLItemRunnable
    {
        public REXManagerXMLItemShell()
        {
            Type = REXManagerXMLItemType.Shell;
        }
    }

    public class REXManagerXMLItemCommand : REXManagerXMLItem
    {
        public REXManagerXMLItemCommand()
        {
            Type = REXManagerXMLItemType.Command;
        }
    }

    /// <summary>
    /// The manager's view of the modules: the base file (categories, commands and the known
    /// modules' texts and categories) joined with the modules file (the installed modules). Only
    /// modules present in the modules file are items; the base file's entries of modules that are
    /// not installed only describe them.
    /// </summary>
    public class XMLStructure
    {
        Dictionary<string, REXManagerXMLItem> Items = new Dictionary<string, REXManagerXMLItem>();

        /// <summary>
        /// The base file is read from its path, else from the resource of this library named by
        /// BaseResourceName.
        /// </summary>
        public bool ReadExtensionsXMLData(string ModulesFileName, string BaseFileName, string BaseResourceName)
        {
            Items.Clear();
            XDocument Base = null;
            if (File.Exists(BaseFileName))
            {
                Base = XDocument.Load(BaseFileName);
            }
            else
            {
                using (Stream Resource = typeof(XMLStructure).Assembly.GetManifestResourceStream(BaseResourceName))
                {
                    if (Resource != null) Base = XDocument.Load(Resource);
                }
            }

            Dictionary<string, REXManagerXMLCategory> Categories = new Dictionary<string, REXManagerXMLCategory>();
            Dictionary<string, XElement> Known = new Dictionary<string, XElement>(StringComparer.OrdinalIgnoreCase);
            REXManagerXMLCategory DefaultCategory = null;
            if (Base != null)
            {
                foreach (XElement Node in Base.Root.Elements())
                {
                    if (Node.Name.LocalName == "Category")
                    {
                        REXManagerXMLCategory Category = new REXManagerXMLCategory();
                        Category.Read(Node);
                        Categories[Category.Name] = Category;
                        Items[Category.Name] = Category;
                        if (Category.Default) DefaultCategory = Category;
                    }
                    else if (Node.Name.LocalName == "Command")
                    {
                        REXManagerXMLItemCommand Command = new REXManagerXMLItemCommand();
                        Command.Read(Node);
                        Items[Command.Name] = Command;
                    }
                    else
                    {
                        Known[(string)Node.Attribute("Name")] = Node;
                    }
                }
            }

            if (!File.Exists(ModulesFileName))
            {
                return false;
            }
            foreach (XElement Node in XDocument.Load(ModulesFileName).Root.Elements("Module"))
            {
                string Name = (string)Node.Attribute("Name");
                XElement Description;
                Known.TryGetValue(Name, out Description);
                REXManagerXMLItemRunnable Item;
                if (Description != null && Description.Name.LocalName == "Shell")
                    Item = new REXManagerXMLItemShell();
                else
                    Item = new REXManagerXMLItemExtension();
                if (Description != null) Item.Read(Description);
                Item.Read(Node);

                string CategoryName = Description != null ? (string)Description.Attribute("Category") : null;
                REXManagerXMLCategory Category;
                if (CategoryName != null && Categories.TryGetValue(CategoryName, out Category))
                    Item.Category = Category;
                else
                    Item.Category = DefaultCategory;
                Items[Item.Name] = Item;
            }
            return true;
        }

        public Dictionary<string, REXManagerXMLItem> GetItemsDictionary()
        {
            return Items;
        }
    }
}
