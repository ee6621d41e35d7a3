using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace REX.API
{
    /// <summary>
    /// A structural element of the host taken into a design: its type, its identifiers in the host
    /// (one element may stand for several host objects), its mark and name.
    /// </summary>
    public interface IElement
    {
        ElementType ElementType { get; }

        ReadOnlyCollection<object> ElementID { get; }

        string Mark { get; set; }

        string Name { get; set; }
    }

    /// <summary>
    /// Elements designed together under one name.
    /// </summary>
    public interface IElementGroup
    {
        string Name { get; set; }

        ReadOnlyCollection<IElement> Elements { get; }
    }

    /// <summary>
    /// The elements of a design put into groups: Compare tells whether two elements are alike and
    /// may share a group; without it elements of one type and one mark are alike.
    /// </summary>
    public interface IElementCollection
    {
        void SetElements(IEnumerable<IElement> Elements, Func<IElement, IElement, bool> Compare);

        IEnumerable<IElementGroup> Groups { get; }
    }
}
