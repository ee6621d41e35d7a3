using System.Collections.Generic;
using Autodesk.Revit.DB;
using REX.Common.Revit.Storage;

namespace REX.DReinfColumn
{
    /// <summary>
    /// The storage's look-up the dynamic update calls with an out list.
    /// </summary>
    internal static class StorageGeneralExtensions
    {
        /// <summary>
        /// The names of the modules whose data the element (or its host) keeps; the elements holding it go into Elements.
        /// </summary>
        public static List<string> GetExtensionsIdFromElement(this REXStorageGeneral Storage, Element Element, out List<Element> Elements)
        {
            Elements = new List<Element>();
            return Storage.GetExtensionsIdFromElement(Element, ref Elements);
        }
    }
}
