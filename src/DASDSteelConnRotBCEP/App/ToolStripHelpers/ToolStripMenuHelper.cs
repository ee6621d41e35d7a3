/*
 * Static helpers for a WinForms ToolStrip: name lookup through nested drop-down menus, hiding
 * separators that would show at an edge or back to back, and inserting a new item after a named
 * anchor. AddToolStripItem locates the anchor with FindItem. The anchor's owner decides both the
 * collection to insert into and the item type: a menu item inside a drop-down menu, or a button on
 * the strip. Separators around the new item are added only when they would not double up or sit
 * beside nothing but separators and ignored names. HideRedundantSeparators changes visibility
 * alone and adds or removes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace App.ToolStripHelpers
{
    internal class ToolStripMenuHelper
    {
        public ToolStripMenuHelper()
        {
        }

        /// <summary>
        /// Searches the top-level items in order and returns the first depth-first match, or null
        /// when no item at any depth has that name.
        /// </summary>
        public static ToolStripItem FindItem(ToolStrip toolStrip, string name)
        {
            foreach (ToolStripItem item in toolStrip.Items)
            {
                ToolStripItem found = FindItemRecursive(item, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Tests the item before its children, so a parent sharing a name with a child wins. Only
        /// ToolStripDropDownItem instances are descended into.
        /// </summary>
        public static ToolStripItem FindItemRecursive(ToolStripItem item, string name)
        {
            if (item.Name == name)
            {
                return item;
            }
            ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
            if (dropDownItem != null && dropDownItem.DropDownItems != null && dropDownItem.DropDownItems.Count != 0)
            {
                foreach (ToolStripItem child in dropDownItem.DropDownItems)
                {
                    ToolStripItem found = FindItemRecursive(child, name);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Hidden items are skipped, so separators with only hidden items between them count as
        /// adjacent. Example: [Sep A, Button 1, Sep B, Sep C, Button 2, Sep D] ends with A hidden
        /// as leading, B hidden as doubled and D hidden as trailing. A strip of only separators
        /// ends with all of them hidden.
        /// </summary>
        public static void HideRedundantSeparators(ToolStrip toolStrip)
        {
            // Index of the latest visible separator not yet followed by a visible real item, or
            // -1.
            int pendingSeparator = -1;
            int lastVisible = -1;
            bool seenItem = false;
            for (int index = 0; index < toolStrip.Items.Count; index++)
            {
                ToolStripItem item = toolStrip.Items[index];
                if (item.Visible)
                {
                    if (item is ToolStripSeparator)
                    {
                        lastVisible = index;
                        // Two separators in a row: the earlier one is hidden and the newer one
                        // becomes pending.
                        if (pendingSeparator != -1)
                        {
                            toolStrip.Items[pendingSeparator].Visible = false;
                        }
                        pendingSeparator = index;
                    }
                    else
                    {
                        // No visible real item before this separator, so it leads the strip and is
                        // hidden.
                        if (!seenItem && pendingSeparator != -1)
                        {
                            toolStrip.Items[pendingSeparator].Visible = false;
                            pendingSeparator = -1;
                        }
                        if (pendingSeparator != -1)
                        {
                            pendingSeparator = -1;
                        }
                        seenItem = true;
                        lastVisible = index;
                    }
                }
            }
            // A separator still pending here follows the last visible real item, so it would trail
            // the strip.
            if (lastVisible != -1 && pendingSeparator != -1)
            {
                if (pendingSeparator >= lastVisible)
                {
                    toolStrip.Items[pendingSeparator].Visible = false;
                    return;
                }
            }
        }

        /// <summary>
        /// With no ignored names, the separator checks look only at direct neighbours.
        /// </summary>
        public static ToolStripItem AddToolStripButton(ToolStrip toolStrip, string afterItemName, string name, string text, Image image, bool separatorBefore, bool separatorAfter, ToolStripItemDisplayStyle displayStyle)
        {
            return AddToolStripItem(toolStrip, afterItemName, name, text, image, separatorBefore, separatorAfter, displayStyle, null);
        }

        /// <summary>
        /// Inserts after the item named by afterItemName, or appends to toolStrip.Items when that
        /// name is empty or not found. Only the new item is returned, not any separators added.
        /// </summary>
        public static ToolStripItem AddToolStripItem(ToolStrip toolStrip, string afterItemName, string name, string text, Image image, bool separatorBefore, bool separatorAfter, ToolStripItemDisplayStyle displayStyle, List<string> ignoredNames)
        {
            int index = -1;
            ToolStripDropDownMenu dropDownMenu = null;
            if (!string.IsNullOrEmpty(afterItemName))
            {
                ToolStripItem anchor = FindItem(toolStrip, afterItemName);
                if (anchor != null)
                {
                    // Exact type test: for an owner of a derived type, index comes from
                    // toolStrip.Items and is -1 for an anchor not on the strip itself, so the new
                    // item is appended there.
                    if (anchor.Owner.GetType().Equals(typeof(ToolStripDropDownMenu)))
                    {
                        dropDownMenu = (ToolStripDropDownMenu)anchor.Owner;
                    }
                    if (dropDownMenu != null)
                    {
                        index = dropDownMenu.Items.IndexOf(anchor);
                    }
                    else
                    {
                        index = toolStrip.Items.IndexOf(anchor);
                    }
                }
            }
            ToolStripItem newItem;
            ToolStripItemCollection items;
            if (dropDownMenu != null)
            {
                newItem = new ToolStripMenuItem(text, image);
                items = dropDownMenu.Items;
            }
            else
            {
                newItem = new ToolStripButton(text, image);
                items = toolStrip.Items;
            }
            newItem.Name = name;
            newItem.DisplayStyle = displayStyle;
            if (index != -1)
            {
                // Moves past the anchor: an anchor at 2 puts a leading separator at 3, the item at
                // 4 and a trailing separator, if any, at 5.
                index++;
                if (separatorBefore)
                {
                    bool skipSeparator = false;
                    if (index > 0 && items[index - 1].GetType().Equals(typeof(ToolStripSeparator)))
                    {
                        skipSeparator = true;
                    }
                    if (items.Count == 0)
                    {
                        skipSeparator = true;
                    }
                    // With ignoredNames, the leading separator is dropped when everything before
                    // it is an ignored name or a separator.
                    if (index > 0 && ignoredNames != null)
                    {
                        bool hasRealItem = false;
                        for (int previous = index - 1; previous >= 0; previous--)
                        {
                            if (!ignoredNames.Contains(items[previous].Name) && !(items[previous] is ToolStripSeparator))
                            {
                                hasRealItem = true;
                                break;
                            }
                        }
                        if (!hasRealItem)
                        {
                            skipSeparator = true;
                        }
                    }
                    if (!skipSeparator)
                    {
                        items.Insert(index, new ToolStripSeparator());
                        index++;
                    }
                }
                items.Insert(index, newItem);
                index++;
                if (separatorAfter)
                {
                    bool skipSeparator = false;
                    if (index < items.Count && items[index].GetType().Equals(typeof(ToolStripSeparator)))
                    {
                        skipSeparator = true;
                    }
                    if (items.Count == 1)
                    {
                        skipSeparator = true;
                    }
                    // Likewise, the trailing separator is dropped when only ignored names and
                    // separators follow.
                    if (index < items.Count && ignoredNames != null)
                    {
                        bool hasRealItem = false;
                        // The scan starts at index, so the item directly following the new
                        // item is tested as well.
                        for (int next = index; next < items.Count; next++)
                        {
                            if (!ignoredNames.Contains(items[next].Name) && !(items[next] is ToolStripSeparator))
                            {
                                hasRealItem = true;
                                break;
                            }
                        }
                        if (!hasRealItem)
                        {
                            skipSeparator = true;
                        }
                    }
                    if (!skipSeparator)
                    {
                        items.Insert(index, new ToolStripSeparator());
                    }
                }
            }
            else
            {
                // No anchor: index is still -1, so only an empty collection suppresses the leading
                // separator.
                if (separatorBefore)
                {
                    bool skipSeparator = false;
                    if (index > 0 && items[index - 1].GetType().Equals(typeof(ToolStripSeparator)))
                    {
                        skipSeparator = true;
                    }
                    if (items.Count == 0)
                    {
                        skipSeparator = true;
                    }
                    if (!skipSeparator)
                    {
                        items.Add(new ToolStripSeparator());
                    }
                }
                items.Add(newItem);
                // The trailing separator here is added without any neighbour checks.
                if (separatorAfter)
                {
                    items.Add(new ToolStripSeparator());
                }
            }
            return newItem;
        }
    }
}
