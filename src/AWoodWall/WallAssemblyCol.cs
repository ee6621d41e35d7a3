/*
 * A list of WallAssembly items that serializes itself as a WallAssemblyCol element. That element
 * has a Count attribute and one WallAssembly child per item, and the list can also find items by
 * name. Each assembly read in receives the collection's Prefix before its own ReadXml runs.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace REX.AWoodWall
{
    class WallAssemblyCol : List<WallAssembly>
    {

        protected string _Prefix = "WA";
        public string Prefix
        {
            get { return _Prefix; }
            set { _Prefix = value; }
        }

        public void ReadXml(XmlReader reader)
        {
            // Existing items are dropped, so reading replaces the list instead of appending to it.
            Clear();
            Boolean Read = false;
            for (int a = 0; a < reader.AttributeCount; a++)
            {
                reader.MoveToAttribute(a);
                if (reader.Name == "Count") int.Parse(reader.Value);
            }
            reader.MoveToElement();
            // An empty <WallAssemblyCol/> element has no end tag, so the loop is skipped and the
            // list stays empty.
            Read = reader.IsEmptyElement;
            while (Read == false)
            {
                reader.Read();
                if ((reader.Name == "WallAssembly") && (reader.NodeType == XmlNodeType.Element))
                {
                    Add(new WallAssembly());
                    // Prefix is copied before ReadXml, and Count is passed as the 1-based
                    // position, so the first assembly read receives 1 and the second 2.
                    this[Count - 1]._Prefix = Prefix;
                    this[Count - 1].ReadXml(reader, Count);
                }
                Read = ((reader.Name == "WallAssemblyCol") && (reader.NodeType == XmlNodeType.EndElement))
                                    ? true
                                    : false;
            }
        }
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("WallAssemblyCol");
            writer.WriteAttributeString("Count", Count.ToString());
            if (Count > 0)
                for (int a = 0; a < Count; a++) this[a].WriteXml(writer);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Scans the whole list, so with duplicate names the last match is returned. Returns null
        /// when nothing matches.
        /// </summary>
        public WallAssembly Item(string name)
        {
            WallAssembly value = null;
            for (int a = 0; a < Count; a++)
            {
                if (this[a].Name == name) value = this[a];
            }
            return value;
        }
    }
}
