using System.Collections.Generic;
using System.IO;

namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// A part of a connection's data that also keeps content in general names (a material, a bolt diameter and
    /// class), so that it can go to another context: Content for a part with one content, ContentList for the
    /// contents of the keys given at creation. The contents are written after the part's members.
    /// </summary>
    public class REXSerializableContent : REXSerializableObject
    {
        public string Content = "";
        public Dictionary<string, string> ContentList = new Dictionary<string, string>();
        private readonly List<string> m_Keys = new List<string>();

        public REXSerializableContent()
        {
        }

        public REXSerializableContent(string[] Keys)
        {
            foreach (string key in Keys)
            {
                m_Keys.Add(key);
                ContentList[key] = "";
            }
        }

        public REXSerializableContent(REXSerializableContent pattern)
        {
            Content = pattern.Content;
            m_Keys.AddRange(pattern.m_Keys);
            ContentList = new Dictionary<string, string>(pattern.ContentList);
        }

        public override bool OnSave(ref BinaryWriter Data, long Version)
        {
            if (!base.OnSave(ref Data, Version))
            {
                return false;
            }

            Data.Write(Content ?? "");
            foreach (string key in m_Keys)
            {
                Data.Write(ContentList[key] ?? "");
            }

            return true;
        }

        public override bool OnLoad(ref BinaryReader Data, long Version)
        {
            if (!base.OnLoad(ref Data, Version))
            {
                return false;
            }

            Content = Data.ReadString();
            foreach (string key in m_Keys)
            {
                ContentList[key] = Data.ReadString();
            }

            return true;
        }
    }
}
