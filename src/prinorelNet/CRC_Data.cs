/*
 * Gives option classes XML persistence of their runtime type and a tree protocol. Subclasses
 * override setTreeData and getTreeData to place themselves into or take themselves out of a shared
 * CRC_CfgData container, and override GetModuleType and GetOptionType to name what was stored.
 * writeToTree and readFromTree combine these hooks and fall back to a standalone file when a hook
 * does nothing.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace prinorelNet
{
    [Serializable()]
    public class CRC_Data
    {
		/// <summary>
		/// Every exception is swallowed and the method returns false, so callers can tell
		/// that a write failed.
		/// </summary>
		public bool writeToXML(string fileName)
		{
			bool bRes = true;
			try
			{
				XmlSerializer serializer = new XmlSerializer(this.GetType());
				using (TextWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
				{
					serializer.Serialize(writer, this);
				}
			}
			catch
			{
				bRes = false;
			}
			return bRes;
		}
		/// <summary>
		/// Deserializes as the runtime type of the instance it is called on, so callers first
		/// create a throwaway instance of the type they want. Any failure, including a missing
		/// file, returns null.
		/// </summary>
		public CRC_Data readFromXML(string fileName)
		{
            CRC_Data data = null;
			try
			{
				XmlSerializer serializer = new XmlSerializer(this.GetType());
				using (TextReader reader = new StreamReader(fileName, Encoding.UTF8))
				{
					data = (CRC_Data)serializer.Deserialize(reader);
				}
			}
			catch
			{ }
			return data;
		}
        /// <summary>
        /// A file that cannot be read, or that does not hold a container, yields an empty
        /// container, so saving through the tree replaces whatever the file held.
        /// </summary>
        public virtual bool writeToTree(string fileName)
        {
            
            CRC_CfgData data = new CRC_CfgData();
            data = (CRC_CfgData)data.readFromXML(fileName);
            if (data == null)
                data = new CRC_CfgData();
            if (setTreeData(data))
            {
                data.SetContent(GetModuleType(), GetOptionType());
                return data.writeToXML(fileName);
            }
            else
                return writeToXML(fileName);
        }

        public virtual CRC_Data readFromTree(string fileName)
        {
            CRC_Data data = null;
            CRC_CfgData fData = new CRC_CfgData();
            fData = (CRC_CfgData)fData.readFromXML(fileName);
            if(fData!=null)
            {
                data = getTreeData(fData);
            }
            if (data != null)
                return data;
            else
                return readFromXML(fileName);
        }
        public virtual bool writeToTree(string fileName, prinorelNet.Serialization.ModuleType module)
        {
            return writeToTree(fileName);
        }
        public virtual CRC_Data readFromTree(string fileName, prinorelNet.Serialization.ModuleType module)
        {
            return readFromTree(fileName);
        }
        /// <summary>
        /// The base returns false, so writeToTree saves a class that does not override this hook on
        /// its own.
        /// </summary>
        public virtual bool setTreeData(CRC_CfgData treeData)
        {
            return false;
        }
        public virtual CRC_Data getTreeData(CRC_CfgData treeData)
        {
            return null;
        }
        public virtual prinorelNet.Serialization.ModuleType GetModuleType()
        {
            return prinorelNet.Serialization.ModuleType.Unknown;
        }
        public virtual prinorelNet.Serialization.OptionType GetOptionType()
        {
            return prinorelNet.Serialization.OptionType.Unknown;
        }
    }
}
