/*
 * Implements the REX framework's extension callbacks without adding behaviour of its own: every
 * handler either does nothing or returns a fixed value. OnCanRun, OnCanClose, OnDataLoad,
 * OnDataSave and the template calls all return true, OnGetText returns an empty string, and
 * OnCommand and OnEvent return null, so the framework goes on as if each step succeeded.
 */
using Autodesk.REX.Framework;
using REX.Common;
using REX.DM2008ConcentricBracings.Main;
using REX.DM2008ConcentricBracings.Resources.Dialogs;
using DM2008Steel.DM2008ConcentricBracingFrames;

namespace REX.DM2008ConcentricBracings.Main.Robot
{
    internal class ExtensionRobot : REXExtensionObject, IREXExtension
    {
        public ExtensionRobot(REXExtension Ext) : base(Ext)
        {
        }

        /// <summary>
        /// Casts the framework's ThisExtension to this program's Extension type; the cast throws
        /// InvalidCastException if the owning extension is of another type.
        /// </summary>
        internal Extension ThisMainExtension => (Extension)ThisExtension;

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

#pragma warning disable CS0618 // Type or member is obsolete
        public bool OnCanClose(REXCanCloseType Type)
#pragma warning restore CS0618 // Type or member is obsolete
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

        /// <summary>
        /// Reports through Implemented that clearing is not handled here, while still returning
        /// true.
        /// </summary>
        public bool OnClear(out bool Implemented)
        {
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
