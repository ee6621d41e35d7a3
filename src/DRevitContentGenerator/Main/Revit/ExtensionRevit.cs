/*
 * Implements the REX extension callback interface for the Revit side with empty bodies and fixed
 * answers, holding no state beyond what the base object keeps. Boolean checks answer true, text
 * lookups answer an empty string, and commands and events answer null. The only member with logic
 * is ThisMainExtension, which casts the owning extension to the module's Extension type.
 */
using REX.Common;
using REX.ContentGenerator.Dialog;
using Autodesk.REX.Framework;

namespace REX.DRevitContentGenerator.Main.Revit
{
    /// <summary>
    /// Revit-side hook into the extension lifecycle; every callback does nothing and reports
    /// success, so the main extension drives the work.
    /// </summary>
    internal class ExtensionRevit : REXExtensionObject, REX.Common.IREXExtension
    {
        public ExtensionRevit(REX.Common.REXExtension Ext):
            base(Ext)
        {

        }

        /// <summary>
        /// Typed access to the extension object that the constructor handed to the base class.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get
            {
                // The cast throws at run time if ThisExtension is not an Extension.
                return (Extension)this.ThisExtension;
            }

        }
     
        #region IREXExtenstion Members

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

        public void OnActivateLayout(REX.Common.REXLayoutItem LItem, bool Activate)
        {
        }

        public void OnErrorSelected(Autodesk.REX.Framework.REXErrorsEventArgs e)
        {
        }

        /// <summary>
        /// Answering true lets a run proceed as far as this object is concerned, although OnRun
        /// does no work.
        /// </summary>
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
        /// This overload ignores the close type, so a close of any kind is allowed, just as the
        /// parameterless overload allows it.
        /// </summary>
        public bool OnCanClose(REX.Common.REXCanCloseType Type)
        {
            return true;
        }

        public void OnClose()
        {
        }

        public void OnPreferencesChanged()
        {
        }

        /// <summary>
        /// Any text name yields an empty string rather than null.
        /// </summary>
        public string OnGetText(string Name)
        {
            return "";
        }

        /// <summary>
        /// The command structure passed by reference is left unchanged, and every command yields
        /// null.
        /// </summary>
        public object OnCommand(ref Autodesk.REX.Framework.REXCommand CommandStruct)
        {
            return null;
        }

        public object OnEvent(ref Autodesk.REX.Framework.REXEvent EventStruct)
        {
            return null;
        }

        public void OnUpdateDialogs()
        {
        }

        /// <summary>
        /// Loading and saving report success without reading or writing any data.
        /// </summary>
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
            // Implemented = false reports that clearing is not handled here.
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

        #endregion
    }
}
