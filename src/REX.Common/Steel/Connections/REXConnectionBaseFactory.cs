using Autodesk.REX.Framework;
using REX.API.Steel;

namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// The part of a connection extension that talks to one context (the analysis host's joints, a drawing...): it
    /// reads the joint into the data, writes it back on Run, answers the host's commands, and creates, selects or
    /// removes connections for the connection API. The extension passes its steps on to it.
    /// </summary>
    public abstract class REXConnectionBaseFactory<TData, TExtension> : REXExtensionObject
        where TData : REXConnectionData<TData>
        where TExtension : ConnectionExtension<TData, TExtension>
    {
        protected REXConnectionBaseFactory(REXExtension Ext)
            : base(Ext)
        {
        }

        public TExtension ThisMainExtension
        {
            get { return (TExtension)ThisExtension; }
        }

        public TData ThisData
        {
            get { return ThisMainExtension.ThisData; }
        }

        public virtual void OnCreate()
        {
        }

        public virtual void OnCreateLayout()
        {
        }

        public virtual void OnSetDialogs()
        {
        }

        public virtual void OnSetData()
        {
        }

        public virtual void OnRun()
        {
        }

        public virtual void OnRegionalSettingsChanged()
        {
        }

        /// <summary>Clears the connection; Implemented tells whether the factory did it.</summary>
        public virtual bool OnClear(out bool Implemented)
        {
            Implemented = false;
            return false;
        }

        /// <summary>A command of the host; null when the factory does not handle it.</summary>
        public virtual object OnCommand(ref REXCommand CommandStruct)
        {
            return null;
        }

        /// <summary>Keeps (save) or restores the dialog's place on screen.</summary>
        public virtual void LocateDialog(bool save)
        {
        }

        public virtual JointCodeNumber GetCodeNumber()
        {
            return ThisData.code;
        }

        /// <summary>Loads the context's databases (materials, bolts).</summary>
        public virtual void LoadDB()
        {
        }

        /// <summary>Loads one database of a content type, by name.</summary>
        public virtual void LoadDB(EContentType Type, string DBName)
        {
        }

        // the connection API

        public virtual object Execute()
        {
            return null;
        }

        public virtual bool CreateConnectionOnSelection()
        {
            return false;
        }

        public virtual object GetConnectionData()
        {
            return null;
        }

        public virtual void SetApplication(object app)
        {
        }

        public virtual bool SetConnectionData(object data)
        {
            return false;
        }

        public virtual void SetSelection(object[] selection, bool elements)
        {
        }

        public virtual object[] GetConnectionElements()
        {
            return new object[0];
        }

        public virtual bool ReadConnectionFromSelection()
        {
            return false;
        }

        public virtual void SetConnectionFromSelection()
        {
        }

        public virtual void RemoveConnection()
        {
        }

        public virtual void Reset()
        {
        }
    }
}
