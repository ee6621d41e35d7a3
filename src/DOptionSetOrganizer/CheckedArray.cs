/*
 * Exposes the active template of a RobotCheckedDialogInfo to COM as a list of checkable items plus
 * a dictionary of names. Each wrapper writes straight through to the underlying Item or Name
 * object. Refresh rebuilds the item wrappers on every call but builds the dictionary wrappers only
 * while that list is empty. The filter list passed to the constructor is shared with the caller:
 * Filter appends an item's name to it, and ResetFilter or ClearAllItems empties it. ElemSize and
 * OnlyForChosen raise an event on both get and set, with GridEventArgs.set telling which one
 * happened.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.Common.DOptionSetOrganizer
{
    [ComVisible(false)]
    class CheckedArray : ICheckedArray
    {
        private RobotCheckedDialogInfo info;
        List<ICheckedArrayItem> items = new List<ICheckedArrayItem>();
        List<IDictionaryArray> itemsDic = new List<IDictionaryArray>();
        private List<string> filItems;
        /// <summary>
        /// Public so that an OnChangeSize handler can store the value before the getter returns it.
        /// </summary>
        public int size = 0;
        public bool Chosen = false;

        public CheckedArray(List<string> filItems)
        {
            this.filItems = filItems;
        }

        public long ItemsCount { get{ return items.Count; } }
        public long DictionaryItemsCount { get{ return itemsDic.Count; } }
        /// <summary>
        /// Indexes the wrapper list, not the template list; both can differ when the template held
        /// nulls, which Refresh skips.
        /// </summary>
        public ICheckedArrayItem ItemByIdx(long idx)
        {
            return items[(int)idx]; 
        }
        /// <summary>
        /// Linear scan by output name; returns the first match, or null if there is none.
        /// </summary>
        public ICheckedArrayItem ItemByNam(string name)
        {
            for (int i=0, ie= items.Count; i<ie; i++)
            {
                if (items[i].ItemName == name)
                    return items[i];
            }
            return null;
        }
        public IDictionaryArray DictionaryItem(long idx)
        {
            return itemsDic[(int)idx];
        }
        public void Add(ICheckedArrayItem itm)
        {
           items.Add(itm);
        }
        public void ResetFilter()
        {
            filItems.Clear();
        }
        /// <summary>
        /// The getter fires OnChangeSize with set=false before reading the field, so a handler can
        /// update size first. An OnChangeSize handler must be attached before any get or set,
        /// because the event is raised without a check.
        /// </summary>
        public long ElemSize
        {
            get
            {
                OnChangeSize(this, new GridEventArgs(false));
                return size;
            }
            set
            {
                size = (int)value;
                OnChangeSize(this, new GridEventArgs(true));
            }
        }
        /// <summary>
        /// Same get/set event pattern as ElemSize, using OnChangeCh and the Chosen field.
        /// </summary>
        public bool OnlyForChosen
        {
            get
            {
                OnChangeCh(this, new GridEventArgs(false));
                return Chosen;
            }
            set
            {
                Chosen = value;
                OnChangeCh(this, new GridEventArgs(true));             
            }
        }
        [ComVisible(false)]
        public delegate void EventGrid(object sender, GridEventArgs e);
        public event EventGrid OnChangeSize;
        public event EventGrid OnChangeCh;
        public event EventGrid OnChangeIm;
        [ComVisible(false)]
        public class GridEventArgs : EventArgs
        {
            public readonly bool set;
            public GridEventArgs(bool set)
            {
                this.set = set;
            }
        }

        /// <summary>
        /// Example: an itemList of [A, null, B] yields wrappers [A, B], so ItemByIdx(1) returns B.
        /// Without an active template, items is left empty.
        /// </summary>
        public void Refresh(RobotCheckedDialogInfo info)
        {
            this.info = info;
            items.Clear();
            RobotCheckedDialogInfo.Template temp = info.templates.GetActiveTemplate();
            if (temp != null)
            {
                for (int i = 0; i < temp.itemList.Count; i++)
                {
                    if (temp.itemList[i] != null)
                    {
                        items.Add(new CheckedArrayItem(temp.itemList[i], filItems, this));
                    }
                }
            }
          
            // Built only once, so dictionary wrappers survive later Refresh calls until
            // ClearAllItems empties them.
            if (itemsDic.Count == 0)
            {
                for (int i = 0; i < info.templates.nameDictionary.Count; i++)
                {
                    if (info.templates.nameDictionary[i] != null)
                    {
                        itemsDic.Add(new DictionaryArray(info.templates.nameDictionary[i]));
                    }
                }
            }
        }
        /// <summary>
        /// Also clears the dictionary, so the next Refresh rebuilds it.
        /// </summary>
        public void ClearAllItems()
        {
            if (filItems != null)
                filItems.Clear();
            items.Clear();
            itemsDic.Clear();
        }

        [ComVisible(false)]
        public class CheckedArrayItem : ICheckedArrayItem
        {
            RobotCheckedDialogInfo.Item item;
            private List<string> filItems;
            private CheckedArray array;

            public CheckedArrayItem(RobotCheckedDialogInfo.Item item, List<string> filItems, CheckedArray array)
            {
                this.item = item;
                this.array = array;
                this.filItems = filItems;
            }
            /// <summary>
            /// state and On read and write the same flag.
            /// </summary>
            public bool state
            {
                get { return item.on; }
                set { item.on = value;  }
            }
            public bool On
            {
                get { return item.on; }
                set { item.on = value; }
            }
            public string ItemName
            {
                get { return item.name.GetOutName(); }
            }
            /// <summary>
            /// Write-only. Zero is ignored; any other value is stored as decimal text, for example
            /// 205 becomes "205", which is the numeric form ImageMenager.GetBmp loads as a resource
            /// ordinal. OnChangeIm is then raised with set=false.
            /// </summary>
            public long ImgNum
            {
                set
                    {
                        if (value != 0)
                        {
                            item.strBmp = Convert.ToString((int)value);
                            array.OnChangeIm(this, new GridEventArgs(false));
                        }
                    }
            }
            /// <summary>
            /// Adds to the list shared by every item and by the parent array.
            /// </summary>
            public void Filter()
            {
                filItems.Add(ItemName);
            }
        }

        [ComVisible(false)]
        public class DictionaryArray : IDictionaryArray
        {
            RobotCheckedDialogInfo.Name name;

            public DictionaryArray(RobotCheckedDialogInfo.Name name)
            {
                this.name = name;
            }
            public String OutName
            {
                get{ return name.GetOutName();}
            }
            public String UsrName
            {
                get { return name.GetUserName(); }
                // Writes go through to the underlying Name via _SetUserName.
                set { name._SetUserName(value); }
            }
	    }
    }
}
