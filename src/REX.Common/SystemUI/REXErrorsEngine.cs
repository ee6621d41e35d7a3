using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.REX.Framework;

namespace REX.UI
{
    public delegate void ErrorsEventHandler(object sender, REXErrorsEventArgs e);

    /// <summary>
    /// A row of an errors window, whatever presentation technology shows it.
    /// </summary>
    public interface IREXErrorsListViewItem
    {
        object VisibleElement { get; }
        IREXErrorsListViewGroup Group { get; set; }
        int ImageIndex { get; set; }
        string Name { get; set; }
        object Tag { get; set; }
        string Text { get; set; }
        string ToolTipText { get; set; }
    }

    /// <summary>
    /// A group of rows of an errors window: the errors of one source.
    /// </summary>
    public interface IREXErrorsListViewGroup
    {
        object VisibleElement { get; }
        string Header { get; set; }
        string Name { get; set; }
        object Tag { get; set; }
    }

    /// <summary>
    /// An errors window. It holds the list of errors (through its REXErrorsEngine) and shows the
    /// rows of the levels its filter buttons let through, grouped by source when there are several
    /// sources. Images 0..3 are the level images (info, warning, error, critical); an image of the
    /// error's own is added after them.
    /// </summary>
    public interface IREXErrorsDialog : IREXSystemControls
    {
        void AddError(string Source, string Name, string Description, object Tag, REXErrorLevel Level);
        void AddError(string Source, string Name, string Description, object Tag, object ErrorImage);
        void Clear();
        void Clear(string Source);
        void RemoveError(string Name);
        bool IsError(string Source);
        int Count();
        int CountErrors();
        REXErrorLevel GetItemLevel(int index);
        string GetItemText(int index);
        string GetDescription(string Name);
        object GetTag(string Name);
        string Information { get; set; }
        string Text { get; set; }
        bool IsDisposed { get; }
        int GetImageCount();
        IREXErrorsListViewItem CreateNewListViewItem();
        IREXErrorsListViewGroup CreateNewListViewGroup();
        void AddListViewItem(IREXErrorsListViewItem item);
        void AddListViewGroup(IREXErrorsListViewGroup group);
        void ClearItems();
        void ClearGroups();
        void SetVisibilityOfGroups(bool visible);
        bool AreErrorsShown();
        bool AreWarningShown();
        bool AreInfoShown();
        event ErrorsEventHandler ErrorsEventHandler;
    }

    /// <summary>
    /// The list behind an errors window: every error added, in order, with its source, name,
    /// description, tag and image. The window's rows are rebuilt from it by Filter.
    /// </summary>
    public class REXErrorsEngine
    {
        private class Entry
        {
            public string Source;
            public string Name;
            public string Description;
            public object Tag;
            public int ImageIndex;
        }

        private readonly IREXErrorsDialog dialog;
        private readonly List<Entry> entries = new List<Entry>();
        private readonly Dictionary<string, IREXErrorsListViewGroup> groups = new Dictionary<string, IREXErrorsListViewGroup>();
        private IREXErrorsListViewItem firstItem;

        public REXErrorsEngine(IREXErrorsDialog Dialog)
        {
            dialog = Dialog;
        }

        public REXErrorsEngine(IREXErrorsDialog Dialog, REXUIResources Resources) : this(Dialog)
        {
        }

        /// <summary>
        /// The first row the window shows (its visible element); null when it shows none.
        /// </summary>
        public object GetFirstItem()
        {
            return firstItem != null ? firstItem.VisibleElement : null;
        }

        /// <summary>
        /// ImageIndex: 0 info, 1 warning, 2 error, 3 critical; a higher index is an image of the
        /// error's own and counts as a warning.
        /// </summary>
        public void AddError(string Source, string Name, string Description, object Tag, int ImageIndex)
        {
            Entry Error = new Entry();
            Error.Source = Source ?? "";
            Error.Name = Name ?? "";
            Error.Description = Description ?? "";
            Error.Tag = Tag;
            Error.ImageIndex = ImageIndex;
            entries.Add(Error);
            if (IsShown(Error))
            {
                dialog.AddListViewItem(CreateItem(Error));
            }
            UpdateGroups();
        }

        public REXErrorLevel GetErrorLevel(int ImageIndex)
        {
            switch (ImageIndex)
            {
                case 0:
                    return REXErrorLevel.Info;
                case 2:
                    return REXErrorLevel.Error;
                case 3:
                    return REXErrorLevel.Critical;
            }
            return REXErrorLevel.Warning;
        }

        public void Clear()
        {
            entries.Clear();
            groups.Clear();
            firstItem = null;
            dialog.ClearItems();
            dialog.ClearGroups();
            dialog.SetVisibilityOfGroups(false);
        }

        public void Clear(string Source)
        {
            entries.RemoveAll(e => e.Source == (Source ?? ""));
            Filter();
        }

        public void RemoveError(string Name)
        {
            entries.RemoveAll(e => e.Name == (Name ?? ""));
            Filter();
        }

        public bool IsError(string Source)
        {
            return entries.Any(e => e.Source == (Source ?? ""));
        }

        public int Count()
        {
            return entries.Count;
        }

        /// <summary>
        /// The errors of level Error or Critical.
        /// </summary>
        public int CountErrors()
        {
            return entries.Count(e => GetErrorLevel(e.ImageIndex) >= REXErrorLevel.Error);
        }

        /// <summary>
        /// The level of the index-th error added.
        /// </summary>
        public REXErrorLevel GetItemLevel(int Index)
        {
            return GetErrorLevel(entries[Index].ImageIndex);
        }

        /// <summary>
        /// The text the index-th error added shows.
        /// </summary>
        public string GetItemText(int Index)
        {
            return GetText(entries[Index]);
        }

        /// <summary>
        /// The first error of that name; null when there is none.
        /// </summary>
        public string GetDescription(string Name)
        {
            Entry Error = entries.FirstOrDefault(e => e.Name == Name);
            return Error != null ? Error.Description : null;
        }

        public object GetTag(string Name)
        {
            Entry Error = entries.FirstOrDefault(e => e.Name == Name);
            return Error != null ? Error.Tag : null;
        }

        /// <summary>
        /// Rebuilds the window's rows from the list, keeping the levels the window shows.
        /// </summary>
        public void Filter()
        {
            dialog.ClearItems();
            firstItem = null;
            foreach (Entry Error in entries)
            {
                if (IsShown(Error))
                {
                    dialog.AddListViewItem(CreateItem(Error));
                }
            }
            UpdateGroups();
        }

        /// <summary>
        /// What a window reports when the user picks a row.
        /// </summary>
        public REXErrorsEventArgs GetNewEventArgs(IREXErrorsListViewItem Item)
        {
            Entry Error = Item.Tag as Entry;
            if (Error == null)
            {
                return null;
            }
            REXErrorsEventArgs Args = new REXErrorsEventArgs();
            Args.Name = Error.Name;
            Args.Description = Error.Description;
            Args.Tag = Error.Tag;
            return Args;
        }

        /// <summary>
        /// The levels' names in a saved list (the level enum also holds other generations' names of the same values).
        /// </summary>
        private static readonly string[] LevelNames = { "", "Info", "Warning", "Error", "Critical" };

        /// <summary>
        /// Writes the rows shown, one a line: "&lt;level&gt;: [&lt;source&gt;: ]&lt;text&gt;".
        /// </summary>
        public void SaveToFile(string FullPath)
        {
            using (StreamWriter Writer = new StreamWriter(FullPath))
            {
                foreach (Entry Error in entries)
                {
                    if (IsShown(Error))
                    {
                        Writer.WriteLine(LevelNames[(int)GetErrorLevel(Error.ImageIndex)] + ": " + (Error.Source != "" ? Error.Source + ": " : "") + GetText(Error));
                    }
                }
            }
        }

        private bool IsShown(Entry Error)
        {
            switch (GetErrorLevel(Error.ImageIndex))
            {
                case REXErrorLevel.Info:
                    return dialog.AreInfoShown();
                case REXErrorLevel.Warning:
                    return dialog.AreWarningShown();
            }
            return dialog.AreErrorsShown();
        }

        /// <summary>
        /// The row shows the description, or the name when there is no description.
        /// </summary>
        private static string GetText(Entry Error)
        {
            return Error.Description != "" ? Error.Description : Error.Name;
        }

        private IREXErrorsListViewItem CreateItem(Entry Error)
        {
            IREXErrorsListViewItem Item = dialog.CreateNewListViewItem();
            Item.Name = Error.Name;
            Item.Text = GetText(Error);
            Item.ToolTipText = Error.Name;
            Item.ImageIndex = Error.ImageIndex;
            Item.Tag = Error;
            Item.Group = GetGroup(Error.Source);
            if (firstItem == null)
            {
                firstItem = Item;
            }
            return Item;
        }

        private IREXErrorsListViewGroup GetGroup(string Source)
        {
            IREXErrorsListViewGroup Group;
            if (!groups.TryGetValue(Source, out Group))
            {
                Group = dialog.CreateNewListViewGroup();
                Group.Name = Source;
                Group.Header = Source;
                groups.Add(Source, Group);
                dialog.AddListViewGroup(Group);
            }
            return Group;
        }

        /// <summary>
        /// Groups are shown only when the errors come from more than one source.
        /// </summary>
        private void UpdateGroups()
        {
            dialog.SetVisibilityOfGroups(entries.Select(e => e.Source).Distinct().Count() > 1);
        }
    }
}
