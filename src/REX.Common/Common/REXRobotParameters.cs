using System;
using System.IO;

using REX.Common.Robot.Parameters;

namespace REX.Common
{
    /// <summary>
    /// The extension's data kept on the analysis host's objects: SaveToHost writes the extension's
    /// data (REXData.Save) on the object of the id, under the extension's name, in the structure's
    /// external parameters ("REX" schema); LoadFromHost reads it back into the data. Setup binds it
    /// to the analysis host the extension is connected to, Cleanup lets it go (before the host's
    /// project changes).
    /// </summary>
    public class REXRobotParameters
    {
        private readonly REXRobotAccess AccessRef;
        private REXExtension ExtensionRef;
        private REXObjectDataParameters Store;

        public REXRobotParameters(REXRobotAccess Access)
        {
            AccessRef = Access;
        }

        /// <summary>
        /// Bound to the extension given by Setup, else to the extension of the access's application.
        /// </summary>
        private bool Bound()
        {
            if (Store != null)
            {
                return true;
            }
            REXExtension Ext = ExtensionRef ?? (AccessRef.ThisApplication == null ? null : AccessRef.ThisApplication.GetExtension());
            return Ext != null && Setup(Ext);
        }

        public bool Setup(REXExtension Ext)
        {
            ExtensionRef = Ext;
            Store = new REXObjectDataParameters();
            return Store.Setup(Ext.Robot.RobotApplication, null);
        }

        public void Cleanup()
        {
            Store = null;
        }

        private string Name
        {
            get { return ExtensionRef.Context.Extension.Name ?? ""; }
        }

        public bool SaveToHost(long Id)
        {
            return SaveToHost(Id, REXSystem.DataOperationType.All);
        }

        public bool SaveToHost(long Id, REXSystem.DataOperationType Operation)
        {
            if (!Bound())
            {
                return false;
            }
            using (MemoryStream Stream = new MemoryStream())
            using (BinaryWriter Writer = new BinaryWriter(Stream))
            {
                if (!ExtensionRef.GetData().Save(Writer))
                {
                    return false;
                }
                Writer.Flush();
                return Store.SaveToHost(Id, Name, Convert.ToBase64String(Stream.ToArray()));
            }
        }

        /// <summary>
        /// False when the object keeps no data of the extension.
        /// </summary>
        public bool LoadFromHost(long Id)
        {
            return LoadFromHost(Id, REXSystem.DataOperationType.All);
        }

        /// <summary>
        /// False when the object keeps no data of the extension.
        /// </summary>
        public bool LoadFromHost(long Id, REXSystem.DataOperationType Operation)
        {
            if (!Bound())
            {
                return false;
            }
            string Text = Store.LoadFromHost(Id, Name) as string;
            if (Text == null)
            {
                return false;
            }
            using (BinaryReader Reader = new BinaryReader(new MemoryStream(Convert.FromBase64String(Text))))
            {
                return ExtensionRef.GetData().Load(Reader);
            }
        }
    }
}
