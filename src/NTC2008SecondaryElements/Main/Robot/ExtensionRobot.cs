/*
 * Meets the REX framework's extension callback contract for the Robot host without adding any
 * behaviour: each lifecycle, dialog, data and template hook either does nothing or returns a fixed
 * answer. Every boolean hook returns true, so initialization, running, closing, data load and
 * save, and template load and save are never blocked here. Text, command and event queries return
 * an empty string or null.
 */
using REX.Common;
using Autodesk.REX.Framework;

namespace REX.NTC2008SecondaryElements.Main.Robot
{
    class ExtensionRobot : REXExtensionObject, IREXExtension
    {
        /// <summary>
        /// Casts the base ThisExtension to the project's Extension type; the cast throws if the
        /// framework supplies an object of another type.
        /// </summary>
        internal Extension ThisMainExtension => (Extension)ThisExtension;

        public ExtensionRobot(REXExtension Ext) : base(Ext)
        {
        }

        public bool OnInitialize()
        {
            return true;
        }

        public void OnCreate()
        {
        }

        public void OnCreateDialogs()
        {
        }

        public void OnCreateLayout()
        {
        }

        public void OnSetDialogs()
        {
        }

        public void OnSetData()
        {
        }

        public void OnShowResults()
        {
        }

        public void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
        }

        public void OnErrorSelected(REXErrorsEventArgs e)
        {
        }

        public bool OnCanRun()
        {
            return true;
        }

        public void OnRun()
        {
        }

        public bool OnCanClose()
        {
            return true;
        }

        /// <summary>
        /// Both OnCanClose overloads return true, whatever close type is passed.
        /// </summary>
        public bool OnCanClose(REXCanCloseType Type)
        {
            return true;
        }

        public void OnClose()
        {
        }

        public void OnPreferencesChanged()
        {
        }

        public string OnGetText(string Name)
        {
            return "";
        }

        public object OnCommand(ref REXCommand CommandStruct)
        {
            return null;
        }

        public object OnEvent(ref REXEvent EventStruct)
        {
            return null;
        }

        public void OnUpdateDialogs()
        {
        }


        public bool OnDataLoad()
        {
            return true;
        }


        public void OnDataLoaded(bool Result)
        {
        }


        public bool OnDataSave()
        {
            return true;
        }


        public void OnDataSaved(bool Result)
        {
        }


        public bool OnClear(out bool Implemented)
        {
            // Reports that clearing is not implemented, yet still returns true.
            Implemented = false;
            return true;
        }


        public bool OnLoadTemplate()
        {
            return true;
        }

        public bool OnSaveTemplate()
        {
            return true;
        }
    }
}
