/*
 * Keeps a named, ordered list of drawing elements with a visibility flag and paints them in
 * insertion order onto a Graphics surface. Elements are added, found or removed by their Id, and
 * callers read them only through a read-only wrapper. The layer also carries a selection flag and
 * a selection list that callers fill through its getter.
 */
using System.Collections.Generic;
using System.Drawing;



namespace REX.Common.Engine.Controls
{
	public class DrawLayer 
    {
        #region VARIABLES

        private List<DrawElement> _ElementList;
        private string _Name;
        private bool _Visible;        
        private bool _AnalyzeSelection;
        private List<DrawElement> _SelectionList;

        #endregion

        #region PROPERTIES

        public System.Collections.ObjectModel.ReadOnlyCollection<DrawElement> ElementList
        {
            // Each call builds a new wrapper over the live list rather than a copy, so later adds
            // and removals show through it while callers still cannot change the list.
            get { return new System.Collections.ObjectModel.ReadOnlyCollection<DrawElement>(_ElementList); }
        }

        public string Name { get { return _Name; } set { _Name = value; } }

        public bool Visible { get { return _Visible; } set { _Visible = value; } }

        public bool AnalyzeSelection { get { return _AnalyzeSelection; } set { _AnalyzeSelection = value; } }

        /// <summary>
        /// Returns the list itself, so callers add to or clear the selection directly.
        /// </summary>
        public List<DrawElement> SelectionList { get { return _SelectionList; } }

        #endregion

        #region METHODS

        public DrawLayer(string in_Name, bool in_Visible, bool in_AnalyzeSelect)
        {
            _Visible = in_Visible;
            _Name = in_Name;
            _ElementList = new List<DrawElement>();
            _AnalyzeSelection = in_AnalyzeSelect;
            _SelectionList = new List<DrawElement>();
        }

        public void AddDrawElement(DrawElement in_Elem)
        {
            _ElementList.Add(in_Elem);
        }

        public DrawElement GetItem(int in_Id)
        {
            // Returns the first element with a matching Id; with duplicate Ids the later ones are
            // never returned, and null comes back when none match.
            foreach (DrawElement elem in _ElementList)
            {
                if (elem.Id == in_Id)
                {
                    return elem;
                }
            }
            return null;
        }

        public void RemoveItem(int in_Id)
        {
            // Walks backwards so RemoveAt does not shift elements not yet checked; every element
            // with the Id is removed, not just the first.
            for (int i = _ElementList.Count - 1; i >= 0; i--)
            {
                if (_ElementList[i].Id == in_Id)
                {
                    _ElementList.RemoveAt(i);
                }
            }
        }

        public void RemoveAll()
        {
            _ElementList.Clear();
        }

        /// <summary>
        /// draws itself to an graphic element, via it's own elements
        /// </summary>
        /// <param name="in_Graphics"></param>
        public void DrawMyElems(Graphics in_Graphics)
        {
            // A hidden layer draws nothing.
            if (_Visible)
            {
                foreach (DrawElement elem in _ElementList)
                {
                    elem.DrawMe(in_Graphics);
                }
            }
        }

        /// <summary>
        /// Draws every element whatever the Visible flag says.
        /// </summary>
        public void DrawMyElemsSpecial(Graphics in_Graphics)
        {
            foreach (DrawElement elem in _ElementList)
            {
                elem.DrawMe(in_Graphics);
            }
        } 
        #endregion

       
    }
}
