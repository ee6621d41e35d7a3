/*
 * Helpers that edit WPF toolbars and menus: find a named element, insert a new button or menu item
 * after a named command with optional separators beside it, and collapse separators at the ends or
 * next to each other. GetItemCollection limits both editing methods to ToolBar and Menu; for any
 * other element they return without changes. AddToolStripItem uses GetControl to locate its anchor
 * and, when that anchor is a MenuItem whose parent is a MenuItem, inserts into that submenu
 * instead of the top-level list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows;
using Autodesk.REX.Framework;

namespace REX.Common
{
    public class REXUISupport
    {

        /// <summary>
        /// Tries the logical tree first; failing that, for an ItemsControl it walks Items
        /// recursively, checking each FrameworkElement's own Name before its descendants, and
        /// returns the first match or null. Items that are not FrameworkElements are skipped.
        /// </summary>
        public static FrameworkElement GetControl(FrameworkElement frameworkElement, string Name)
        {
            FrameworkElement element = LogicalTreeHelper.FindLogicalNode(frameworkElement, Name) as FrameworkElement;
            if (element != null) return element;

            if (frameworkElement is ItemsControl)
            {
                foreach (object obj in (frameworkElement as ItemsControl).Items)
                {
                    if (obj is FrameworkElement)
                    {
                        FrameworkElement current = (obj as FrameworkElement);
                        if (current.Name == Name) return current;
                        element = GetControl(current, Name);
                        if (element != null) return element;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Only ToolBar and Menu have item lists here; null makes the editing helpers return early.
        /// </summary>
        static ItemCollection GetItemCollection(FrameworkElement frameworkElement)
        {
            if (frameworkElement is ToolBar) return (frameworkElement as ToolBar).Items;
            if (frameworkElement is Menu) return (frameworkElement as Menu).Items;
            return null;
        }

        /// <summary>
        /// Works only on the direct items of a ToolBar or Menu and ignores non-visible items. Last
        /// is a pending separator index, Current the last visible non-separator. Trace [Sep, A,
        /// Sep, Sep, B, Sep]: 0 is collapsed when A appears, 2 when 3 follows it, and 5 at the end,
        /// leaving A, Sep, B.
        /// </summary>
        public static void HideToolStripSeparators(FrameworkElement frameworkElement)
        {
            ItemCollection ItemList = GetItemCollection(frameworkElement);
            if (ItemList == null) return;

            int Last = -1;
            int Current = -1;

            for (int i = 0; i < ItemList.Count; i++)
            {
                object obj = ItemList[i];
                if (obj is FrameworkElement)
                {
                    FrameworkElement current = obj as FrameworkElement;
                    if (current.Visibility == Visibility.Visible)
                    {
                        if (obj is System.Windows.Controls.Separator)
                        {
                            // In a run of visible separators the earlier one is collapsed, so only
                            // the last of the run stays.
                            if (Last != -1) (ItemList[Last] as FrameworkElement).Visibility = Visibility.Collapsed;
                            Last = i;
                            continue;
                        }
                        else
                        {
                            // A separator before the first visible item is collapsed once that
                            // item is seen.
                            if (Current == -1 && Last != -1)
                            {
                                (ItemList[Last] as FrameworkElement).Visibility = Visibility.Collapsed;
                                Last = -1;
                            }
                            if (Last != -1) Last = -1;
                            Current = i;
                        }
                    }
                }
            }
            // Collapses a separator after the last visible item; with only separators, Current
            // stays -1 and each of them ends up collapsed.
            if (Last != -1 && Last >= Current) (ItemList[Last] as FrameworkElement).Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Same as the full overload with no HideCommands list, so separator checks look only at
        /// direct neighbours.
        /// </summary>
        public static FrameworkElement AddToolStripItem(FrameworkElement Container, string InsertAfterCommandName, string Name, string Description, ImageSource Image, bool SeparatorLeft, bool SeparatorRight, object DisplayStyle)
        {
            return AddToolStripItem(Container, InsertAfterCommandName, Name, Description, Image, SeparatorLeft, SeparatorRight, DisplayStyle, null);
        }

        /// <summary>
        /// Inserts just after InsertAfterCommandName when it is found in the target list, otherwise
        /// appends at the end; returns null only when the container is not a ToolBar or Menu.
        /// </summary>
        public static FrameworkElement AddToolStripItem(FrameworkElement frameworkElement, string InsertAfterCommandName, string Name, string Description, ImageSource Image, bool SeparatorLeft, bool SeparatorRight, object DisplayStyle, List<string> HideCommands)
        {
            ItemCollection ItemList = GetItemCollection(frameworkElement);
            if(ItemList == null) return null;

            int index = -1;
            MenuItem ParentMenu = null;

            if(!string.IsNullOrEmpty(InsertAfterCommandName))
            {
                FrameworkElement BeforControl = GetControl(frameworkElement, InsertAfterCommandName);
                if(BeforControl != null)
                {
                    if( BeforControl is MenuItem)
                    {
                        // ParentMenu stays null if a MenuItem's logical parent is not a MenuItem,
                        // such as a top-level Menu.
                        ParentMenu = BeforControl.Parent as MenuItem;
                    }

                    if(ParentMenu != null)
                    {
                        // If GetControl found the anchor deeper than the direct list, IndexOf
                        // gives -1 and the new item is appended instead.
                        index = ParentMenu.Items.IndexOf((BeforControl as MenuItem));
                    }
                    else
                    {
                        index = ItemList.IndexOf(BeforControl);
                    }
                    
                }
            }

            Image NewItemImage = null;
            ToolTip newItemToolTip = null;

            if (Image != null)
            {
                NewItemImage = new Image();
                NewItemImage.BeginInit();
                NewItemImage.Stretch = Stretch.Uniform;
                NewItemImage.Source = Image;
                NewItemImage.EndInit();

                // Only BitmapImage sources get an explicit size from their pixel dimensions;
                // others rely on Stretch.Uniform alone.
                if (Image is BitmapImage)
                {
                    BitmapImage bitmapImage = Image as BitmapImage;
                    NewItemImage.Height = (double)bitmapImage.PixelHeight;
                    NewItemImage.Width = (double)bitmapImage.PixelWidth;
                }
            }

            // The tooltip is used only for buttons; a menu item shows Description as its Header
            // instead.
            if (!string.IsNullOrEmpty(Description))
            {
                newItemToolTip = new ToolTip();
                Label lable = new Label();
                lable.Content=Description;                
                newItemToolTip.Content = lable;
            }


            FrameworkElement newItem;
            ItemCollection CurrentItems;

            // A submenu anchor produces a MenuItem; every other case, including a top-level Menu
            // item anchor or no anchor, produces a Button.
            if (ParentMenu != null)
            {
                MenuItem menuItem = new MenuItem();
                newItem = menuItem;
                menuItem.Header = Description;
                menuItem.Icon = NewItemImage;
                CurrentItems = ParentMenu.Items;
            }
            else
            {
                System.Windows.Controls.Button Button = new System.Windows.Controls.Button();
                newItem = Button;
                Button.ToolTip = newItemToolTip;
                Button.Content = NewItemImage;
                CurrentItems = ItemList;
            }

            newItem.Name = Name;

            if (index != -1)
            {
                // index now points just after the anchor. The left separator is skipped if one
                // already precedes it, or if, counting back from the anchor, every item is a
                // separator or named in HideCommands: with [X, Y], anchor Y and HideCommands {X,
                // Y}, no separator is added.
                index++;
                if (SeparatorLeft)
                {
                    bool found = false;
                    if (index > 0 && CurrentItems[index - 1].GetType().Equals(typeof(System.Windows.Controls.Separator))) found = true;
                    if (CurrentItems.Count == 0) found = true;

                    if (index > 0 && HideCommands != null)
                    {
                        bool itemvisible = false;
                        for (int j = index - 1; j >= 0; j--)
                        {
                            if (!HideCommands.Contains((CurrentItems[j] as FrameworkElement).Name) && !(CurrentItems[j] is System.Windows.Controls.Separator))
                            {
                                itemvisible = true;
                                break;
                            }
                        }
                        if (!itemvisible) found = true;
                    }

                    if (!found)
                    {
                        // index++ moves past the new separator so the item is placed behind it.
                        CurrentItems.Insert(index++, new System.Windows.Controls.Separator());
                    }
                }
                CurrentItems.Insert(index++, newItem);
                if (SeparatorRight)
                {
                    bool found = false;
                    // The right separator is skipped if a separator already follows, the new item
                    // is the only one, or every following item is a separator or hidden; when the
                    // item is last, none of these hold and a separator is appended.
                    if (index < CurrentItems.Count && CurrentItems[index].GetType().Equals(typeof(System.Windows.Controls.Separator))) found = true;
                    if (CurrentItems.Count == 1) found = true;
                    if (index < CurrentItems.Count && HideCommands != null)
                    {
                        bool itemvisible = false;
                        for (int j = index; j < CurrentItems.Count; j++)
                        {
                            if (!HideCommands.Contains((CurrentItems[j] as FrameworkElement).Name) && !(CurrentItems[j] is System.Windows.Controls.Separator))
                            {
                                itemvisible = true;
                                break;
                            }
                        }
                        if (!itemvisible) found = true;
                    }

                    if (!found)
                    {
                        CurrentItems.Insert(index, new System.Windows.Controls.Separator());
                    }
                }
            }
            else
            {
                // index is -1 on this path, so only the empty-collection test can skip the left
                // separator, and the right separator is always added.
                if (SeparatorLeft)
                {
                    bool found = false;
                    if (index > 0 && CurrentItems[index - 1].GetType().Equals(typeof(System.Windows.Controls.Separator))) found = true;
                    if (CurrentItems.Count == 0) found = true;
                    if (!found) CurrentItems.Add(new System.Windows.Controls.Separator());
                }
                CurrentItems.Add(newItem);
                if (SeparatorRight) CurrentItems.Add(new System.Windows.Controls.Separator());
            }

            return newItem;
        }
    }
}
