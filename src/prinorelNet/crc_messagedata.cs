/*
 * Sets the XML shape of a message list. MessageBaseData writes its entries inside a MessagesList
 * element as Message items. Each MessageBaseMemberData maps its properties to fixed short element
 * names, and writes extList items as elements named _.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace prinorelNet
{
    [Serializable]
    public class MessageBaseData : CRC_Data
    {
        [XmlArray("MessagesList")]
        [XmlArrayItem("Message")]
        public List<MessageBaseMemberData> vMessages { set; get; }
    }

    [Serializable]
    public class MessageBaseMemberData : CRC_Data
    {
        [XmlElement(ElementName = "MES_ID")]
        public string msgID { set; get; }
        [XmlElement(ElementName = "STATUS")]
        public int status { set; get; }
        [XmlElement(ElementName = "HEADER")]
        public string header { set; get; }
        /// <summary>
        /// A long, so RESIDS must hold an integer within 64-bit range to deserialize.
        /// </summary>
        [XmlElement(ElementName = "RESIDS")]
        public long resIDS { set; get; }
        [XmlElement(ElementName = "DESCRI")]
        public string description { set; get; }
        [XmlElement(ElementName = "LKHELP")]
        public string linkHelp { set; get; }
        [XmlArray("EXLIST")]
        [XmlArrayItem("_")]
        public List<string> extList { set; get; }
    }
}
