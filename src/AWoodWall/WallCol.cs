/*
 * A list of Wall objects, exposed through IWallCol and serialized through IXmlSerializable. The
 * output is a Count element followed by one XmlSerializer-written Wall element per item, and
 * reading expects that same order inside the wrapper element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace REX.AWoodWall
{
    class WallCol : List<Wall>, IWallCol, IXmlSerializable
    {
        #region IWallCol Membri di
        int IWallCol.Count { get { return Count; } }
        #endregion
        #region IWallCol Membri di
        void IWallCol.Add(Wall obj) { Add(obj); }
        #endregion
        #region IWallCol Membri di
        /// <summary>
        /// Removes by value, using the element at Index. If the same Wall also sits at an earlier
        /// index, that earlier entry is the one removed.
        /// </summary>
        void IWallCol.Remove(int Index) { Remove(this[Index]); }
        #endregion
        #region IWallCol Membri di
        Wall IWallCol.Item(int Index) { return this[Index]; }
        #endregion

        #region IXmlSerializable Membri di

        XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            reader.ReadStartElement();
            int count = reader.ReadElementContentAsInt();
            // Deserialize moves the reader past each Wall. The loop therefore stops at the first
            // node that is not a Wall, such as the wrapper's end tag.
            while (reader.Name == "Wall")
            {
                XmlSerializer ser = new XmlSerializer(typeof(Wall));
                this.Add((Wall)ser.Deserialize(reader));
            }
            reader.ReadEndElement();
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("Count", Count.ToString());
            if (Count > 0)
            {
                XmlSerializer ser = new XmlSerializer(typeof(Wall));
                for (int i = 0; i < Count; i++)
                {
                    ser.Serialize(writer, this[i]);
                }
            }
        }
        #endregion
    }
}
