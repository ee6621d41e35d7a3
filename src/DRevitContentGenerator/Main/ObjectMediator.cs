namespace REX.DRevitContentGenerator.Main
{
    /// <summary>The tree of a page: its selection goes to the property grid.</summary>
    public interface IContentTreeView : Subject, Observer
    {
    }

    /// <summary>The property grid (or the parameters panel) of a page: shows the selected node, passes it to the drawing.</summary>
    public interface IPropertyGrid : Subject, Observer
    {
    }

    /// <summary>The 2D drawing of a page.</summary>
    public interface IDrawingControl2D : Observer
    {
    }

    /// <summary>A 3D view of a page (no page has one).</summary>
    public interface IDrawingControl3D : Observer
    {
    }

    /// <summary>What holds a category's content on a page (its tree): filled from the database manager's state.</summary>
    public interface IDataProviderCategory : Observer
    {
    }

    /// <summary>What sends changes made on a page back to the category's content (the grid or the parameters panel).</summary>
    public interface IDataLinkLoadSave : Subject
    {
    }

    /// <summary>
    /// Joins the parts of a page: the tree's selection goes to the property grid, the grid's to the drawings; the
    /// database manager's content goes to the category's provider, and the page's changes (the data link) too.
    /// A part not given (null) is left out.
    /// </summary>
    internal static class ObjectMediator
    {
        public static void SetSubjectAndObservers(IContentTreeView tree, IPropertyGrid grid, IDrawingControl2D drawing2D, IDrawingControl3D drawing3D,
            IDataProviderCategory provider, DBManager manager, IDataLinkLoadSave link)
        {
            if (tree != null)
                tree.registerInterest(grid);
            if (grid != null)
            {
                grid.registerInterest(drawing2D);
                grid.registerInterest(drawing3D);
            }
            if (manager != null)
                manager.registerInterest(provider);
            if (link != null)
                link.registerInterest(provider);
        }
    }
}
