using System;
using System.Collections.Generic;

namespace REX.Common
{
    /// <summary>
    /// The pages of an extension's main window, in groups, shown in the toolbox on the left; one
    /// page at a time is current and fills the right part of the window. ConstOptions
    /// (REXUI.SetupOptions bits) apply to every page, each page adds its own Options.
    /// </summary>
    public class REXLayout
    {
        /// <summary>
        /// Layout options beside the REXUI.SetupOptions bits.
        /// </summary>
        public enum LayoutOptions : long
        {
            /// <summary>
            /// The status bar, where a progress connected to it shows.
            /// </summary>
            ToolBarProgress = (long)REXUI.SetupOptions.Status,
        }

        private REXUI UIRef;
        private List<REXLayoutItem> Items = new List<REXLayoutItem>();
        private REXLayoutItem CurrentRef;

        public REXLayout(REXUI UI)
        {
            UIRef = UI;
        }

        /// <summary>
        /// REXUI.SetupOptions bits shown with every page.
        /// </summary>
        public long ConstOptions { get; set; }

        /// <summary>
        /// REXUI.CommandOptions bits of the commands shown, applied when CommandsOptionsByEnum is
        /// not 0.
        /// </summary>
        public long CommandsOptions { get; set; }

        public long CommandsOptionsByEnum { get; set; }

        /// <summary>
        /// The page shown, null before the first is selected.
        /// </summary>
        public REXLayoutItem Current
        {
            get { return CurrentRef; }
        }

        public void AddLayout(REXLayoutItem Item)
        {
            Items.Add(Item);
        }

        /// <summary>
        /// Takes a page out (the toolbox shows it no more after Setup); a removed current page leaves none current.
        /// </summary>
        public void RemoveLayout(string Name)
        {
            REXLayoutItem Item = GetItem(Name);
            if (Item != null)
            {
                Items.Remove(Item);
                if (Item == CurrentRef)
                {
                    CurrentRef = null;
                }
            }
        }

        /// <summary>
        /// Takes every page and group out (Setup then shows the ones added again); none is current.
        /// </summary>
        public void Clear()
        {
            Items.Clear();
            CurrentRef = null;
        }

        /// <summary>
        /// The entry of that name, null when there is none.
        /// </summary>
        public REXLayoutItem GetItem(string Name)
        {
            foreach (REXLayoutItem Item in Items)
            {
                if (Item.Name == Name)
                {
                    return Item;
                }
            }
            return null;
        }

        /// <summary>
        /// Puts the visible groups and pages into the toolbox and shows the first visible page
        /// when none is shown yet.
        /// </summary>
        public void Setup()
        {
            List<REXLayoutItem> Groups = new List<REXLayoutItem>();
            List<REXLayoutItem> Pages = new List<REXLayoutItem>();
            foreach (REXLayoutItem Item in Items)
            {
                if (!Item.Visible)
                {
                    continue;
                }
                if (Item.Type == REXLayoutItem.LayoutType.Group)
                {
                    Groups.Add(Item);
                }
                else
                {
                    Pages.Add(Item);
                }
            }
            UIRef.SetupToolbox(Groups, Pages);

            if (CurrentRef == null && Pages.Count > 0)
            {
                SelectLayout(Pages[0].Name);
            }
        }

        /// <summary>
        /// Shows a page: the extension may refuse it (OnCanActivateLayout); the page left is
        /// deactivated (its tab remembered), the new one set up with the constant and its own
        /// options, marked in the toolbox and activated (OnActivateLayout). Selecting the current
        /// page again changes nothing. False for a group, a hidden or unknown page, or a refusal.
        /// </summary>
        public bool SelectLayout(string Name)
        {
            REXLayoutItem Item = GetItem(Name);
            if (Item == null || Item.Type == REXLayoutItem.LayoutType.Group || !Item.Visible)
            {
                return false;
            }
            if (Item == CurrentRef)
            {
                return true;
            }

            REXExtension Ext = UIRef.MainControl != null ? UIRef.MainControl.ThisExtension : null;
            if (Ext != null && !Ext.OnCanActivateLayout(Item))
            {
                UIRef.SelectToolboxItem(CurrentRef != null ? CurrentRef.Name : null);
                return false;
            }

            REXLayoutItem Previous = CurrentRef;
            if (Previous != null)
            {
                UIRef.RememberControl(ConstOptions | Previous.Options, Previous);
                if (Ext != null)
                {
                    Ext.OnActivateLayout(Previous, false);
                }
            }

            CurrentRef = Item;
            UIRef.SetupControl(ConstOptions | Item.Options, Item);
            UIRef.SelectToolboxItem(Item.Name);

            if (Ext != null)
            {
                Ext.OnActivateLayout(Item, true);
            }
            return true;
        }

        /// <summary>
        /// Sets the current page up again, after the window's parts changed size.
        /// </summary>
        public void Update()
        {
            if (CurrentRef != null)
            {
                UIRef.SetupControl(ConstOptions | CurrentRef.Options, CurrentRef);
            }
        }
    }
}
