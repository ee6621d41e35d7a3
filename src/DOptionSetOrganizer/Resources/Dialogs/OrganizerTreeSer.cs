/*
 * Holds a tree as a flat list of rows in depth-first order, stored in parallel arrays indexed by
 * row, so a row's subtree is the run of following rows deeper than it. Setting size allocates the
 * arrays, and SetItem then fills rows in index order. The sign of each depth marks whether the row
 * is hidden under a collapsed row, _state marks expansion, and _val holds a tri-state checkbox.
 * SetValue and ChechChilds spread a check down to descendants and back up to ancestors,
 * ExpandStruct and Synch rewrite depth signs, and Sort reorders rows while keeping each subtree
 * together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

#nullable disable
namespace Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs;

[ComVisible(false)]
internal partial class OrganizerTreeSer
{
    /// <summary>
    /// CheckNone (0) marks a row with no checkbox, which SetValue(int, bool) and ChechChilds skip.
    /// The comparers order rows by these numeric values.
    /// </summary>
    [ComVisible(false)]
    public enum CheckValue
    {
        CheckFalse = -1,
        CheckNone,
        CheckTrue,
        CheckInter
    };

    /// <summary>
    /// Carries the row name, the new checked or expanded flag, the row index and the row's attached
    /// object to OnItemValChange and OnItemExChange handlers.
    /// </summary>
    [ComVisible(false)]
    public class TreeSerEvent : EventArgs
    {
        private bool _val;
        private string _name;
        private object _obj;
        private int _idx;

        internal TreeSerEvent(string n, bool v, int idx, object o)
        {
            _name = n;
            _val = v;
            _obj = o;
            _idx = idx;
        }

        public string name => _name;

        public int idx => _idx;

        public bool val => _val;

        public object obj => _obj;
    }

    /// <summary>
    /// If an OnItemValChange handler returns false, SetValue does not spread the change. The return
    /// value is ignored for OnItemExChange.
    /// </summary>
    [ComVisible(false)]
    public delegate bool ItemValChange(object sender, TreeSerEvent e);

    protected int _size;
    /// <summary>
    /// The sign picks the comparer Sort uses next and flips after every sort, so repeated calls
    /// alternate direction. A magnitude of 2 orders siblings by check value, and any other
    /// magnitude orders them by name.
    /// </summary>
    private int _sort;
    /// <summary>
    /// The absolute value is the row's level, 0 for roots. A negative sign is set on rows below a
    /// collapsed row.
    /// </summary>
    internal int[] _dep;
    internal string[] _nam;
    internal CheckValue[] _val;
    internal Bitmap[] _bit;
    /// <summary>
    /// Positive for an expanded row, negative for a collapsed one, and 0 for a row without
    /// children; SetItem forces the 0 and ExpandStruct refuses to toggle it.
    /// </summary>
    internal int[] _state;
    internal object[] _obj;

    public int SortState
    {
        get
        {
            return _sort;
        }
        // Keeps the current sign and replaces only the magnitude. Starting from 0, setting 1 gives
        // -1, so the first Sort uses LsCompsrer (names descending) and leaves _sort at 1.
        set
        {
            if (_sort == 0)
                _sort = -1 * value;
            else
                _sort = _sort > 0 ? value : -1 * value;
        }
    }

    public event ItemValChange OnItemValChange;

    public event ItemValChange OnItemExChange;

    public readonly Bitmap plus_icon;
    public readonly Bitmap minus_icon;
    public readonly Bitmap Null_icon;
    public readonly Bitmap Null_bmp;

    /// <summary>
    /// Each icon size is scaled by the factor GetDpiFactor returns for that axis, and the int cast
    /// truncates; a 16-pixel width with a factor of 1.5 gives 24. The plus and minus icons share
    /// one size, and both null bitmaps share another.
    /// </summary>
    public OrganizerTreeSer()
    {
        int width = (int)(Properties.Resources.opt_Plus.Width * ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X));
        int high = (int)(Properties.Resources.opt_Plus.Height * ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_Y));
        plus_icon = ImageMenager.ResizeBitmap(Properties.Resources.opt_Plus, width, high);
        minus_icon = ImageMenager.ResizeBitmap(Properties.Resources.opt_Minus, width, high);
        width = (int)(Properties.Resources.opt_Null.Width * ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X));
        high = (int)(Properties.Resources.opt_Null.Height * ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_Y));
        Null_icon = ImageMenager.ResizeBitmap(Properties.Resources.optNull_Fill, width, high);
        Null_bmp = ImageMenager.ResizeBitmap(Properties.Resources.optNull_Fill, width, high);
    }

    /// <summary>
    /// Rows must be set in index order because the checks read row idx-1. Row 0 must be at depth 0,
    /// and a row may be at most one level deeper than the row before it; otherwise 0 is returned
    /// and nothing is stored.
    /// </summary>
    public int SetItem(int idx, int dep, string nam, CheckValue val, Bitmap bit, int state, object obj)
    {
        if (idx >= _size || (idx == 0 && dep != 0) || (idx != 0 && (dep - 1) > _dep[idx - 1]))
            return 0;
        if (Math.Abs(dep) > maxDep)
            maxDep = Math.Abs(dep);
        _dep[idx] = dep;
        _nam[idx] = nam;
        _val[idx] = val;
        _bit[idx] = bit;
        _state[idx] = state;
        _obj[idx] = obj;
        // When this row is not exactly one level below the previous row, the previous row has no
        // children, so its state is cleared to 0. For rows A(0), B(1), C(1), setting C clears B's
        // state.
        if (idx > 0 && Math.Abs(_dep[idx]) != Math.Abs(_dep[idx - 1]) + 1)
            _state[idx - 1] = 0;

        // A missing bitmap is replaced by Null_bmp.
        if (_bit[idx] == null)
            _bit[idx] = Null_bmp;

        return 1;
    }

    /// <summary>
    /// Returns false for an index out of range or a row without a checkbox. Otherwise the value is
    /// stored before the handler runs, and the handler's result decides both the return value and
    /// whether the change spreads.
    /// </summary>
    public bool SetValue(int idx, bool val)
    {
        if (idx < 0 || idx >= _size)
            return false;

        if (_val[idx] == 0)
            return false;

        _val[idx] = (CheckValue)(val ? 1 : -1);

        bool retVal = true;
        if (OnItemValChange != null)
        {
            TreeSerEvent e = new TreeSerEvent(_nam[idx], val, idx, _obj[idx]);
            retVal = OnItemValChange(this, e);
        }

        if (retVal)
        {
            // get checkbox state which will not be changed
            CheckValue tmpVal = _val[idx];
            // clear the checkbox kept value
            _val[idx] = CheckValue.CheckNone;
            // set childs state
            for (int j = idx + 1; j < _size; j++)
            {
                // The subtree ends at the first following row that is not deeper than idx.
                if (Math.Abs(_dep[j]) <= Math.Abs(_dep[idx]))
                    break;
                // Each nested call ends by calling ChechChilds on its parent. Because idx holds
                // CheckNone for now, that climb stops at idx, and idx with its ancestors is
                // recomputed once after the loop.
                SetValue(j, val);
            }
            // restore checkbox kep value as true/false
            _val[idx] = tmpVal;

            // go to parents and correct their states
            if (Math.Abs(_dep[idx]) > 0)
            {
                // Scanning back, the first row shallower than idx is its parent. ChechChilds
                // recomputes that parent and climbs further on its own.
                for (int k = idx - 1; k >= 0; k--)
                {
                    if (Math.Abs(_dep[k]) < Math.Abs(_dep[idx]))
                    {
                        ChechChilds(k);
                        break;
                    }
                }
            }
        }
        return retVal;
    }

    // quick and dirty method for checking checkboxes state
    protected void ChechChilds(int idx)
    {
        if (_val[idx] == 0)
            return;

        int true_val = 0;
        int false_val = 0;
        int all_val = 0;
        for (int i = idx + 1; i < _size; i++)
        {
            if (Math.Abs(_dep[i]) <= Math.Abs(_dep[idx]))
                break;
            switch (_val[i])
            {
                case CheckValue.CheckFalse: all_val++; false_val++; break;
                case CheckValue.CheckTrue: all_val++; true_val++; break;
                case CheckValue.CheckInter: all_val++; break;
            }
        }
        // With no counted descendants the row keeps its value. Only unchecked values give
        // CheckFalse, only checked values give CheckTrue, and any mix gives CheckInter; for
        // example, True, True, False gives CheckInter.
        if (all_val != 0)
        {
            if (false_val != 0 && true_val == 0)
                _val[idx] = CheckValue.CheckFalse;
            else if (false_val == 0 && true_val != 0)
                _val[idx] = CheckValue.CheckTrue;
            else _val[idx] = CheckValue.CheckInter;
        }

        // Repeats the step for the parent so the change climbs to the root.
        if (Math.Abs(_dep[idx]) > 0)
        {
            for (int k = idx - 1; k >= 0; k--)
            {
                if (Math.Abs(_dep[k]) < Math.Abs(_dep[idx]))
                {
                    ChechChilds(k);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Stores the value directly, with no range check, no event and no propagation.
    /// </summary>
    public void SetValue(int idx, CheckValue val)
    {
        _val[idx] = val;
    }

    public int size
    {
        get
        {
            return _size;
        }
        // Any assignment allocates fresh arrays and drops all row data, so size must be set before
        // SetItem. Zero releases the arrays.
        set
        {
            _size = value;
            if (_size == 0)
            {
                _dep = null;
                _nam = null;
                _val = null;
                _bit = null;
                _state = null;
                _obj = null;
            }
            else
            {
                _dep = new int[_size];
                _nam = new string[_size];
                _val = new CheckValue[_size];
                _bit = new Bitmap[_size];
                _state = new int[_size];
                _obj = new object[_size];
            }
        }
    }

    internal int maxDep = 0;

    public int GetMaxDep()
    {
        return maxDep;
    }

    public string GetName(int idx)
    {
        if (idx < 0 || idx >= _size)
            return "";
        return _nam[idx];
    }

    public CheckValue GetValue(int idx)
    {
        if (idx < 0 || idx >= _size)
            return CheckValue.CheckNone;
        return _val[idx];
    }

    public int GetDep(int idx)
    {
        if (idx < 0 || idx >= _size)
            return -1;
        return _dep[idx];
    }

    public int GetState(int idx)
    {
        if (idx < 0 || idx >= _size)
            return 0;
        return _state[idx];
    }

    /// <summary>
    /// Walks back to the nearest row one level shallower. For a root, no row matches and -1 is
    /// returned.
    /// </summary>
    public int GetParentIdx(int idx)
    {
        int i = idx;
        for (; i >= 0 && Math.Abs(_dep[i]) + 1 != Math.Abs(_dep[idx]); i--) ;
        return i;
    }

    public Bitmap GetBitmap(int idx)
    {
        if (idx < 0 || idx >= _size)
            return Null_bmp;
        return _bit[idx];
    }

    public object GetObject(int idx)
    {
        if (idx < 0 || idx >= _size)
            return null;
        return _obj[idx];
    }

    [ComVisible(false)]
    public class GrCompsrer:IComparer<int>
    {
        private OrganizerTreeSer myT;
        private int[] _dep;

        public GrCompsrer(OrganizerTreeSer T)
        {
            myT = T;
            _dep = myT._dep;
        }

        public int Compare(Object x, Object y)
        {
            int xx = (int)x;
            int yy = (int)y;
            return Compare(xx, yy);
        }

        public int Compare(int xx, int yy)
        {
            int x = xx, y = yy;

            // The deeper row is replaced by its ancestor at the other row's level. Scanning back
            // finds that ancestor because depth drops by at most one per step backwards, so the
            // first row reached at that level is the ancestor.
            if (Math.Abs(_dep[x]) > Math.Abs(_dep[y]))
            {
                for (; Math.Abs(_dep[x]) != Math.Abs(_dep[y]); x--) ;
            }
            else if (Math.Abs(_dep[y]) > Math.Abs(_dep[x]))
            {
                for (; Math.Abs(_dep[y]) != Math.Abs(_dep[x]); y--) ;
            }

            // When one row is an ancestor of the other, both end at the same row, and comparing
            // the original indexes keeps the ancestor first.
            if (x == y)
            {
                if (xx == yy)
                    return 0;
                return xx > yy ? 1 : -1;
            }

            // Both rows step up one level at a time until they share a parent, leaving x and y on
            // the two sibling ancestors that are compared. For two roots, dep is -1 and the roots
            // are compared directly.
            int x1 = x, x2 = y, dep = Math.Abs(_dep[y]) - 1;
            if (dep >= 0)
            {
                while (x1 != x2)
                {
                    x = x1;
                    y = x2;
                    for (; x1 >= 0 && dep != Math.Abs(_dep[x1]); x1--) ;
                    for (; x2 >= 0 && dep != Math.Abs(_dep[x2]); x2--) ;
                    dep--;
                }
            }

            // Magnitude 2 orders by check value, falling back to row index when the values are
            // equal. Otherwise rows are ordered by name, ascending.
            if (Math.Abs(myT.SortState) == 2)
            {
                if (myT._val[x] == myT._val[y])
                    return x > y ? 1 : -1;
                return myT._val[x] > myT._val[y] ? 1 : -1;
            }
            return myT._nam[x].CompareTo(myT._nam[y]);
        }
    }

    /// <summary>
    /// Uses the same ancestor walk as GrCompsrer, so ancestors still come first. Siblings are
    /// compared in reverse: by value descending with ties in reverse index order, or by name
    /// descending.
    /// </summary>
    [ComVisible(false)]
    public class LsCompsrer : IComparer<int>
    {
        private OrganizerTreeSer myT;
        private int[] _dep;

        public LsCompsrer(OrganizerTreeSer T)
        {
            myT = T;
            _dep = myT._dep;
        }

        public int Compare(Object x, Object y)
        {
            int xx = (int)x;
            int yy = (int)y;
            return Compare(xx, yy);
        }

        public int Compare(int xx, int yy)
        {
            int x = xx, y = yy;

            if (Math.Abs(_dep[x]) > Math.Abs(_dep[y]))
            {
                for (; Math.Abs(_dep[x]) != Math.Abs(_dep[y]); x--) ;
            }
            else if (Math.Abs(_dep[y]) > Math.Abs(_dep[x]))
            {
                for (; Math.Abs(_dep[y]) != Math.Abs(_dep[x]); y--) ;
            }

            if (x == y)
            {
                if (xx == yy)
                    return 0;
                return xx > yy ? 1 : -1;
            }

            int x1 = x, x2 = y, dep = Math.Abs(_dep[y]) - 1;
            if (dep >= 0)
            {
                while (x1 != x2)
                {
                    x = x1;
                    y = x2;
                    for (; x1 >= 0 && dep != Math.Abs(_dep[x1]); x1--) ;
                    for (; x2 >= 0 && dep != Math.Abs(_dep[x2]); x2--) ;
                    dep--;
                }
            }

            if (Math.Abs(myT.SortState) == 2)
            {
                if (myT._val[x] == myT._val[y])
                    return x >= y ? -1 : 1;
                return myT._val[x] >= myT._val[y] ? -1 : 1;
            }
            return myT._nam[y].CompareTo(myT._nam[x]);
        }
    }

    /// <summary>
    /// Copies every column, sorts a list of row indexes, then writes row idx[i] back to position i.
    /// The comparers read the live arrays, which stay unchanged until the sort finishes.
    /// </summary>
    public void Sort()
    {
        List<int> idx = new List<int>();

        int[] di = new int[_size];
        int[] is_s = new int[_size];
        CheckValue[] cv = new CheckValue[_size];
        Bitmap[] bt = new Bitmap[_size];
        string[] str = new string[_size];
        object[] ob = new object[_size];

        for (int i = 0; i < _size; i++)
        {
            idx.Add(i);
            di[i] = _dep[i];
            is_s[i] = _state[i];
            cv[i] = _val[i];
            bt[i] = _bit[i];
            str[i] = _nam[i];
            ob[i] = _obj[i];
        }

        if (_sort > 0)
        {
            GrCompsrer cs = new GrCompsrer(this);
            idx.Sort(cs);
            // Flips the sign and keeps the magnitude, so the next Sort goes the other way.
            _sort = (_sort == 1) ? -1 : -2;
        }
        else
        {
            LsCompsrer cs = new LsCompsrer(this);
            idx.Sort(cs);
            _sort = (_sort == -1) ? 1 : 2;
        }

        for (int i = 0; i < _size; i++)
        {
            int a = idx[i];
            _dep[i] = di[a];
            _state[i] = is_s[a];
            _val[i] = cv[a];
            _bit[i] = bt[a];
            _nam[i] = str[a];
            _obj[i] = ob[a];
        }
    }

    /// <summary>
    /// Returns false if idx is the last row or beyond it, col exceeds maxDep, the next row is not a
    /// child of idx, or the state is 0. col is used only in that check.
    /// </summary>
    public bool ExpandStruct(int idx, int col)
    {
        if (idx < 0 || idx >= _size - 1)
            return false;

        if (col > maxDep)
            return false;

        if (Math.Abs(_dep[idx + 1]) != _dep[idx] + 1)
            return false;

        if (_state[idx] == 0)
            return false;

        // Collapsing hides every descendant by negating its depth and reports false through
        // OnItemExChange.
        if (_state[idx] > 0)
        {
            _state[idx] = -1;
            for (int i = idx + 1; i < _size; i++)
            {
                if (Math.Abs(_dep[i]) <= _dep[idx])
                    break;
                _dep[i] = -1 * Math.Abs(_dep[i]);

            }
            TreeSerEvent ev = new TreeSerEvent(_nam[idx], false, idx, _obj[idx]);
            OnItemExChange?.Invoke(this, ev);
        }
        else
        {
            // Expanding shows only direct children. Deeper rows stay hidden and any expanded
            // descendant is set to collapsed, so the subtree reopens one level at a time.
            _state[idx] = 1;
            for (int i = idx + 1; i < _size; i++)
            {
                if (Math.Abs(_dep[i]) <= _dep[idx])
                    break;
                if (_state[i] > 0)
                    _state[i] = -1;
                if (Math.Abs(_dep[i]) == _dep[idx] + 1)
                    _dep[i] = Math.Abs(_dep[i]);
                else _dep[i] = -1 * Math.Abs(_dep[i]);
            }
            TreeSerEvent ev = new TreeSerEvent(_nam[idx], true, idx, _obj[idx]);
            OnItemExChange?.Invoke(this, ev);
        }
        return true;
    }

    /// <summary>
    /// Recomputes depth signs from _state in one pass. maxD holds the state of the latest row at
    /// each level, a collapsed row writes -1 over its own and deeper levels, and a non-root row is
    /// shown only when the entry one level up is positive.
    /// </summary>
    public void Synch()
    {
        int[] maxD = new int[maxDep + 1];
        for (int i = 0; i < _size; i++)
        {
            maxD[Math.Abs(_dep[i])] = _state[i];
            if (_state[i] < 0)
            {
                for (int j = Math.Abs(_dep[i]); j < maxDep; j++)
                    maxD[j] = -1;
            }

            if ((_dep[i] != 0) && maxD[Math.Abs(_dep[i]) - 1] > 0)
                _dep[i] = Math.Abs(_dep[i]);
            else _dep[i] = -1 * Math.Abs(_dep[i]);
        }

        // Sort flips the sign after each run, so flipping it first makes Sort reapply the current
        // order instead of reversing it.
        if (_sort != 0)
        {
            _sort = -1 * _sort;
            Sort();
        }
    }
}
