/*
 * Implements every IREXExtension handler for the Robot side of the extension, and none of them
 * does any work beyond a fixed result. Lifecycle, dialog and data hooks have empty bodies. Checks
 * such as OnCanRun, OnCanClose, OnDataLoad and OnDataSave return true. Text, command and event
 * queries return an empty string or null. The only member with logic is ThisMainExtension, which
 * exposes the owning extension as its concrete Extension type.
 */
using System;

using Autodesk.REX.Framework;
using REX.Common;
using REX.DM2008MRFVerifications.Resources.Dialogs;
using System.Windows.Forms;
using ROHTMLLib;

namespace REX.DM2008MRFVerifications.Main.Robot
{
    /// <summary>
    /// Direct access to Robot
    /// </summary>
    class ExtensionRobot : REXExtensionObject, IREXExtension
    {
        // Constructor
        public ExtensionRobot(REXExtension Ext)	: base(Ext)
        {
        }

        /// <summary>
        /// The base ThisExtension is cast on every read, and the explicit cast throws
        /// InvalidCastException if the owner is not an Extension.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }

        // Methods defined by the IREXExtension interface
        public bool OnInitialize() 
        {
            return true; // False if error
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

        /// <summary>
        /// Both the layout item and the activate flag are ignored.
        /// </summary>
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
        /// This overload gives true for any close type, matching the parameterless version.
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
            // Returns an empty string rather than null, whatever Name is asked for.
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
        /// Implemented is set to false while the method still returns true, so the out flag reports
        /// that no clear is done here.
        /// </summary>
        public bool OnClear(out bool Implemented)
        {
            Implemented = false;

            return true;
        }


        /// <summary>
        /// Template load and save both return true without touching any data.
        /// </summary>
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
