using System.Collections.Generic;
using System.Windows.Forms;
using REX.API;
using REX.Common;
using REX.Elements.Resources.Dialogs;

namespace REX.DReinfDesign.Resources.Dialogs
{
    /// <summary>
    /// Elements page: the elements of the transfer (the BIM host's selection, or the analysis host's RC
    /// elements when its reinforcement comes back) in groups of alike elements (the compare delegate), named
    /// through the naming page. Each group becomes one element group of the module of its element type: one
    /// RC element of the analysis host is designed for the whole group.
    /// </summary>
    public class uctrlElements : REXExtensionControl
    {
        private readonly ElementsPage _page;
        private List<IElement> _elements;
        private ElementCompareDelegate _compare;

        public uctrlElements(REXExtension ext, List<IElement> elements, NamingPage namingPage, ElementCompareDelegate compare) : base(ext)
        {
            _page = new ElementsPage();
            _page.Dock = DockStyle.Fill;
            _page.NamingPage = namingPage;
            Controls.Add(_page);
            SetDialog(elements, compare, ((Extension)ext).Robot2Revit);
        }

        /// <summary>
        /// Takes other elements (the direction changed) and groups them anew.
        /// </summary>
        public void SetDialog(List<IElement> elements, ElementCompareDelegate compare, bool robot2Revit)
        {
            _elements = elements ?? new List<IElement>();
            _compare = compare;
            _page.ElementsCollection.SetElements(_elements, Compare);
            FillModuleGroups();
        }

        public void SetDialog()
        {
            FillModuleGroups();
        }

        /// <summary>
        /// The groups as the user left them (grouping, names) go to the modules.
        /// </summary>
        public void SetData()
        {
            FillModuleGroups();
        }

        private bool Compare(IElement el1, IElement el2)
        {
            return _compare == null ? el1 == el2 : _compare(el1, el2);
        }

        private void FillModuleGroups()
        {
            foreach (ElementData el in _elements)
            {
                if (el.ModuleData != null)
                    el.ModuleData.Elements.Clear();
            }
            foreach (IElementGroup group in _page.ElementsCollection.Groups)
            {
                if (group.Elements.Count == 0)
                    continue;
                ElementData first = group.Elements[0] as ElementData;
                if (first == null || first.ModuleData == null)
                    continue;
                ElementGroup elGroup = new ElementGroup(group);
                first.ModuleData.Elements.Add(elGroup);
                foreach (IElement el in group.Elements)
                    ((ElementData)el).Group = elGroup;
            }
        }
    }
}
