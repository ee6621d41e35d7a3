/*
 * Shows the page's element groups as a two-level grid: one row per element type, followed by one
 * row per group of that type. Any change to the collection, the grouping state or the naming
 * choice clears the grid and rebuilds it, first as a tree of CompositeLevel nodes, then as rows
 * written depth-first. Each row's Tag points at its node and each node's Row points back at the
 * row, so clicks and edits find their node and expand or collapse toggles reach the row. A type
 * row whose type combines several enum flags gets a combo box; picking an entry retypes that
 * type's groups through the host's delegates and renames them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using REX.API;
using REX.Elements.Main;
using REX.Elements.Resources.Strings;
using Image = REX.Elements.Resources.Other.Images;

namespace REX.Elements.Resources.Dialogs
{
    public partial class ElementsPage : UserControl
    {
        /// <summary>
        /// Owned by the page; every grid rebuild reads its Groups, and the grid is rebuilt whenever
        /// it raises ElementsCollectionChanged.
        /// </summary>
        private ElementsCollection _elementsCollection = new ElementsCollection();
        private NamingPage _namingPage;
        /// <summary>
        /// Called once for each element of a group whose type is changed, either by a combo edit or
        /// when CreateRow applies the host's current type.
        /// </summary>
        public ElementTypeChangedDelegate ElementTypeChanged;
        /// <summary>
        /// Asked for the current type of the first element of a combined-type row; a zero result
        /// keeps the combined type's name in the cell.
        /// </summary>
        public ElementTypeGetCurrentDelegate ElementTypeGetCurrent;

        [Browsable(false)]
        public IElementCollection ElementsCollection => _elementsCollection;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public NamingPage NamingPage
        {
            get => _namingPage;
            set
            {
                _namingPage = value;
                if (_namingPage != null)
                {
                    // Each non-null assignment hands the naming choice to the collection and
                    // subscribes to it, so a new selection renames the groups and refills the
                    // grid.
                    _elementsCollection.SetNamingMechanism(_namingPage.Naming);
                    _namingPage.Naming.SelectedValueChanged += Naming_SelectedValueChanged;
                }
            }
        }

        public bool ShouldDisplayNamingPage => _elementsCollection.AnyGroupWithoutMark;


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool ShowGroupingCheckBox
        {
            get => checkBoxGrouping.Visible;
            set => checkBoxGrouping.Visible = value;
        }

        private bool useElementIds = false;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool UseElementIds
        {
            get => useElementIds;
            set
            {
                useElementIds = value;
                // Kept in step with the collection; CreateRow also reads this flag to decide
                // whether column 4 lists element IDs or stays empty.
                _elementsCollection.UseIdsInName = useElementIds;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool GroupingEnabled
        {
            get => _elementsCollection.GroupingState == Main.ElementsCollection.GroupingStates.Grouped;
            set
            {
                var v = value ? Main.ElementsCollection.GroupingStates.Grouped : Main.ElementsCollection.GroupingStates.Single;
                // The guard stops a loop: setting Checked raises CheckedChanged, which assigns
                // this property again, but the state then already matches and nothing further
                // happens.
                if (_elementsCollection.GroupingState != v)
                {
                    _elementsCollection.GroupingState = v;
                    checkBoxGrouping.Checked = value;
                    FillGridData();
                }
            }
        }

        public ElementsPage()
        {
            InitializeComponent();
            // IDs are on by default, so a page that never sets this property still lists them.
            UseElementIds = true;
            _elementsCollection.ElementsCollectionChanged += elementsCollection_ElementsCollectionChanged;
            dataGridView.CellValueChanged += dataGridView_CellValueChanged;
        }

        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Combo cells exist only in column 1 of type rows whose type is a flag combination, so
            // edits in every other cell are ignored here.
            if (dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewComboBoxCell cell)
            {
                // CreateRow assigns Tag last, so values it writes while building a row find a null
                // Tag here and do not start a retype.
                var compositeLevelETWithCheap = dataGridView.Rows[e.RowIndex].Tag as CompositeLevelElemType;
                if (compositeLevelETWithCheap != null && ElementTypeChanged != null)
                {
                    foreach (CompositeLevel child in compositeLevelETWithCheap.Children)
                    {
                        if (child is CompositeLevelGroup g)
                        {
                            // The cell holds a display name, which is turned back into an
                            // ElementType; the same new type goes to every group under the row.
                            var newElemType = Main.ElementsCollection.GetElementType(cell.Value.ToString());
                            ChangeElementType(g.Group as ElementsGroup, newElemType);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pushes the new type to each element of the group, sets the naming type on every group
        /// that shares this group's ElementType, renames all groups, and then writes the group's
        /// new name into column 2 of its row.
        /// </summary>
        private void ChangeElementType(ElementsGroup group, ElementType eType)
        {
            if (group == null)
                return;

            foreach (var element in group.Elements)
            {
                ElementTypeChanged(element, eType);
            }

            if (group != null)
                foreach (ElementsGroup g in _elementsCollection.Groups)
                {
                    // Each group that shares the old type must carry the new naming type before
                    // RenameGroups runs, or their names would be built from the old one.
                    if (group.ElementType == g.ElementType)
                        g.NamingElementType = eType;
                }

            group.NamingElementType = eType;

            _elementsCollection.RenameGroups();

            foreach (ElementsGroup g in _elementsCollection.Groups)
            {
                if (group.ElementType == g.ElementType) //same element type
                {
                    g.NamingElementType = eType;
                    for (int i = 0; i < dataGridView.Rows.Count; i++)
                    {
                        // When CreateRow calls this while building a type row, the group rows
                        // under it do not exist yet, so no row matches; those rows pick up the new
                        // name when they are built.
                        if (dataGridView.Rows[i].Tag is CompositeLevelGroup cg && cg.Group == group)
                        {
                            dataGridView.Rows[i].Cells[2].Value = group.Name;
                            break;
                        }
                    }
                }
            }
        }

        private void ElementsPage_Load(object sender, EventArgs e)
        {
            checkBoxGrouping.Checked = _elementsCollection.GroupingState == Main.ElementsCollection.GroupingStates.Grouped;
        }

        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means the column header, and only column 0 carries the expand
            // image.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // check if expandbutton was clicked
                CompositeLevel level = (CompositeLevel)dataGridView.Rows[e.RowIndex].Tag;
                // Group rows have no children, so clicking them does nothing.
                if (level is CompositeLevelElemType)
                {
                    // The cursor reverts when the scope is disposed, even if toggling throws.
                    using (_ = new CursorScope(this, Cursors.WaitCursor))
                    {
                        level.ToggleChildrenVisibility();
                    }
                }
            }
        }

        private void checkBoxGrouping_CheckedChanged(object sender, EventArgs e)
        {
            GroupingEnabled = checkBoxGrouping.Checked;
        }

        private void buttonSaveReport_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The extension must match ".txt" or ".html" exactly; for any other name nothing
                // is written.
                if (Path.GetExtension(saveFileDialog.FileName) == ".txt")
                {
                    _elementsCollection.SaveToTxt(saveFileDialog.FileName);
                }
                else if (Path.GetExtension(saveFileDialog.FileName) == ".html")
                {
                    _elementsCollection.SaveToHtml(saveFileDialog.FileName);
                }
            }
        }

        private void elementsCollection_ElementsCollectionChanged(object sender, EventArgs e)
        {
            FillGridData();
        }

        private void Naming_SelectedValueChanged(object sender, EventArgs e)
        {
            _elementsCollection.RenameGroups();
            FillGridData();
        }

        /// <summary>
        /// Rebuilds the whole grid from scratch, so the expand and collapse state of earlier rows
        /// is lost and every type row starts expanded.
        /// </summary>
        private void FillGridData()
        {
            using (_ = new CursorScope(this, Cursors.WaitCursor))
            {
                dataGridView.Rows.Clear();
                // create empty parent -> so tree doesn't need to know about hidden root
                CompositeLevel root = CreateCompositeLevelsFromGroups(_elementsCollection.Groups);

                foreach (CompositeLevel child in (root).Children)
                {
                    FillGridData(child);
                }
            }
        }

        /// <summary>
        /// Pre-order traversal: each type row is added before its group rows, which keeps the grid
        /// order matching the tree.
        /// </summary>
        private void FillGridData(CompositeLevel node)
        {
            CreateRow(node);
            foreach (CompositeLevel child in node.Children)
            {
                FillGridData(child);
            }
        }

        /// <summary>
        /// Builds a three-level tree: a rowless root, one CompositeLevelElemType for each distinct
        /// ElementType, and one CompositeLevelGroup for each group of that type. For example,
        /// groups G1(A), G2(B) and G3(A) give two type nodes, A with G1 and G3 and B with G2.
        /// </summary>
        private CompositeLevel CreateCompositeLevelsFromGroups(IEnumerable<IElementGroup> groups)
        {
            CompositeLevel all = new CompositeLevelAll(null, null, true, true);

            //Create a dict from groups to sort groups by type
            var typesDict = new Dictionary<ElementType, List<IElementGroup>>();
            // The foreach casts each group to ElementsGroup, so any other IElementGroup
            // implementation throws InvalidCastException.
            foreach (ElementsGroup g in groups)
            {
                if (!typesDict.ContainsKey(g.ElementType))
                    typesDict[g.ElementType] = new List<IElementGroup>();

                typesDict[g.ElementType].Add(g);
            }

            //Create the actual hierarchy
            foreach (var e in typesDict.Keys)
            {
                var list = typesDict[e];
                var current = new CompositeLevelElemType(all, null, true, true, e);
                foreach (ElementsGroup g in list)
                {
                    current.AddChild(new CompositeLevelGroup(current, null, true, true, g));
                }

                all.AddChild(current);
            }

            return all;
        }

        private void CreateRow(CompositeLevel node)
        {
            // Rows.Add() returns the new row's index, and the row is fetched through it so its
            // cells can be replaced.
            DataGridViewRow row = dataGridView.Rows[dataGridView.Rows.Add()];
            if (node is CompositeLevelElemType lt)
            {
                row.DefaultCellStyle.BackColor = Color.FromArgb(55, 152, 221);
                row.Cells[0] = new DataGridViewImageCell();
                row.Cells[0].Value = Image.minus;

                bool isFinal = false;
                // isFinal is true when ElemType equals a declared enum member; a value made of
                // several flags matches none, so it gets the combo box.
                var enumElements = Enum.GetValues(lt.ElemType.GetType());
                foreach (var enumElement in enumElements)
                {
                    if ((int)lt.ElemType == (int)enumElement)
                    {
                        isFinal = true;
                        break;
                    }
                }

                if (!isFinal)
                {
                    var cell = new DataGridViewComboBoxCell
                    {
                        DropDownWidth = row.Cells[1].Size.Width,
                        ValueType = typeof(string),
                        MaxDropDownItems = 5,
                        DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox,
                        ReadOnly = false
                    };

                    foreach (var enumElement in enumElements)
                    {
                        // Offers each declared member that shares at least one bit with the row's
                        // type. With hypothetical members A=1, B=2 and C=4, a type of A|C lists A
                        // and C. A member whose value is zero never passes this test.
                        if ((lt.ElemType & (ElementType)enumElement) != 0)
                        {
                            cell.Items.Add(Main.ElementsCollection.GetElementTypeName((ElementType)enumElement));
                        }
                    }

                    row.Cells[1] = cell;
                    row.Cells[1].ReadOnly = false;
                    row.Cells[1].Style.BackColor = SystemColors.Window;
                }


                // This overrides the ReadOnly = false set on the combo cell above: combo cells
                // stay editable, while declared types show as read-only text.
                row.Cells[1].ReadOnly = isFinal;

                if (!isFinal && ElementTypeGetCurrent != null)
                {
                    // The first element of the first group stands for the whole type row; each
                    // type node has at least one group because it is made only from a non-empty
                    // list.
                    var element = ((CompositeLevelGroup)lt.Children[0]).Group.Elements[0];
                    var type = ElementTypeGetCurrent(element);
                    if (type != 0)
                    {
                        var group = ((CompositeLevelGroup)lt.Children[0]).Group as ElementsGroup;

                        ChangeElementType(group, type);

                        row.Cells[1].Value = Main.ElementsCollection.GetElementTypeName(type);
                    }
                    else
                    {
                        row.Cells[1].Value = Main.ElementsCollection.GetElementTypeName(lt.ElemType);
                    }
                }
                else
                {
                    row.Cells[1].Value = Main.ElementsCollection.GetElementTypeName(lt.ElemType);
                }

                row.Cells[0].ReadOnly = true;
                row.Cells[2].ReadOnly = true;
                row.Cells[3].ReadOnly = true;
                row.Cells[4].ReadOnly = true;
            }
            else if (node is CompositeLevelGroup g)
            {
                row.ReadOnly = true;
                row.Cells[0] = new DataGridViewTextBoxCell();
                row.Cells[2].Value = g.Group.Name;
                // Each element counts as the number of IDs it holds, or as 1 when it holds none.
                // For example, elements with 3 IDs, with null and with 2 IDs give a total of 6.
                int sumElementsCount = 0;
                foreach (var currGroupElement in g.Group.Elements)
                {
                    if (currGroupElement.ElementID != null && currGroupElement.ElementID.Count > 0)
                        sumElementsCount += currGroupElement.ElementID.Count;
                    else
                        sumElementsCount += 1;
                }

                row.Cells[3].Value = sumElementsCount.ToString();

                if (UseElementIds)
                {
                    row.Cells[4].Value = Main.ElementsCollection.GetElementsTextIdList(g.Group);
                }
                else
                {
                    row.Cells[4].Value = "";
                }
            }

            // Tag is set last on purpose; see the CellValueChanged handler.
            row.Tag = node;
            node.Row = row;
        }
    }

    /// <summary>
    /// Tree node for one grid row. Visibility moves down the tree: a node is visible only when its
    /// parent is visible and the parent's children are shown.
    /// </summary>
    internal class CompositeLevel
    {
        private CompositeLevel _parent;
        private List<CompositeLevel> _children;

        private bool _visible;
        protected bool _childrenVisible;

        /// <summary>
        /// Null for the root, which has no row; it is set for every other node by CreateRow.
        /// </summary>
        public DataGridViewRow Row { get; set; }

        public ReadOnlyCollection<CompositeLevel> Children => _children.AsReadOnly();

        public CompositeLevel(CompositeLevel in_parent, DataGridViewRow in_row, bool in_visible,
            bool in_children_visible)
        {
            _parent = in_parent;
            _children = new List<CompositeLevel>();
            Row = in_row;
            _visible = in_visible;
            _childrenVisible = in_children_visible;
        }

        public void AddChild(CompositeLevel in_el)
        {
            _children.Add(in_el);
        }

        /// <summary>
        /// Flips this node's children state and then recomputes this node and its whole subtree, so
        /// collapsing a type row hides all of its group rows.
        /// </summary>
        public void ToggleChildrenVisibility()
        {
            _childrenVisible = !_childrenVisible;
            UpdateSubtreeVisibility();
        }

        protected virtual void UpdateSubtreeVisibility()
        {
            SetMyVisibility();
            SetMyRowVisibility();
            foreach (CompositeLevel child in _children)
            {
                child.UpdateSubtreeVisibility();
            }
        }

        private void SetMyVisibility()
        {
            if (_parent != null) //not-root
            {
                // A collapsed parent hides every node below it, whatever each node's own children
                // setting is.
                _visible = _parent._visible && _parent._childrenVisible;
            }
            else
            {
                _visible = true;
            }
        }

        private void SetMyRowVisibility()
        {
            if (Row != null)
                Row.Visible = _visible;
        }
    }

    internal class CompositeLevelAll : CompositeLevel
    {
        public CompositeLevelAll(CompositeLevel in_parent, DataGridViewRow in_row, bool in_visible,
            bool in_children_visible)
            : base(in_parent, in_row, in_visible, in_children_visible)
        {
        }
    }

    internal class CompositeLevelElemType : CompositeLevel
    {
        public ElementType ElemType { get; private set; }

        public CompositeLevelElemType(CompositeLevel in_parent, DataGridViewRow in_row, bool in_visible,
            bool in_children_visible, ElementType elemType)
            : base(in_parent, in_row, in_visible, in_children_visible)
        {
            ElemType = elemType;
        }

        /// <summary>
        /// After the subtree update, the expand cell shows minus when the children are shown and
        /// plus when they are hidden.
        /// </summary>
        protected override void UpdateSubtreeVisibility()
        {
            base.UpdateSubtreeVisibility();
            if (Row != null)
                Row.Cells[0].Value = _childrenVisible ? Image.minus : Image.plus;
        }
    }

    internal class CompositeLevelGroup : CompositeLevel
    {
        public IElementGroup Group { get; private set; }

        public CompositeLevelGroup(CompositeLevel in_parent, DataGridViewRow in_row, bool in_visible,
            bool in_children_visible, ElementsGroup group)
            : base(in_parent, in_row, in_visible, in_children_visible)
        {
            Group = group;
        }
    }

    /// <summary>
    /// Sets a control's cursor for the length of a using block and restores the cursor the control
    /// had before when disposed.
    /// </summary>
    internal class CursorScope : IDisposable
    {
        private Control _control;
        private Cursor _oldCursor;

        public CursorScope(Control control, Cursor cursor)
        {
            _control = control;
            _oldCursor = _control.Cursor;
            _control.Cursor = cursor;
        }

        public void Dispose()
        {
            _control.Cursor = _oldCursor;
        }
    }
}
