using System.Collections.Generic;
using REX.Common;
using REX.ContentGenerator.Families;
using REX.DRevitContentMapper.Main;

namespace REX.DRevitContentMapper
{
    /// <summary>
    /// Data of the extension: the rows of the map per category (sections, materials, rebar bar types), built by the
    /// factory from its elements. The map itself is kept by the converter's map, so no data file is read or saved.
    /// </summary>
    class Data : REXData
    {
        private readonly Dictionary<ECategoryType, List<MapElement>> MapElements = new Dictionary<ECategoryType, List<MapElement>>();

        public Data(REXExtension Ext)
            : base(Ext)
        {
            VersionCurrent = 1;
        }

        /// <summary>The category's rows, made empty on first request.</summary>
        public List<MapElement> GetMapElemList(ECategoryType Category)
        {
            List<MapElement> List;
            if (!MapElements.TryGetValue(Category, out List))
            {
                List = new List<MapElement>();
                MapElements.Add(Category, List);
            }
            return List;
        }
    }
}
