/*
 * Connects the extension framework to the Robot host: every hook in the interface is present, but
 * only the close-time hook does any work. When the dialog closes with OK, that hook reads the
 * shared Data object through the main extension and writes the selected load cases, then the
 * selected combinations, back to Robot. The other hooks return true, null or an empty string, or
 * do nothing, so none of them stops or changes the framework's flow. No state is kept here apart
 * from the base extension reference that ThisMainExtension casts.
 */
using REX.Common;
using Autodesk.REX.Framework;

using System;
using System.Windows.Forms;
using REX.Controls.Forms;
using REX.SLVCombinations.Main.DM2008;
using DM2008Steel;
using RobotOM;

namespace REX.SLVCombinations.Main.Robot
{
    /// <summary>
    /// Robot-side hooks of the extension. Nearly all are empty or report success, so the framework
    /// goes on with its default flow.
    /// </summary>
    class ExtensionRobot : REXExtensionObject, IREXExtension
    {
        /// <summary>
        /// A direct cast, so it throws InvalidCastException if ThisExtension is set to something
        /// other than an Extension; a null reference passes through as null.
        /// </summary>
        internal Extension ThisMainExtension { get { return (Extension)this.ThisExtension; } }
        #region // REXExtension functions

        //--------------------------------------------------------------------------------
        public ExtensionRobot(REXExtension Ext)
            : base(Ext)
        {
        }

        //--------------------------------------------------------------------------------
        public bool OnInitialize()
        {
            // Returning true means this class never makes initialization fail.
            return true;
        }

        //--------------------------------------------------------------------------------
        public void OnCreate()
        {
        }

        //--------------------------------------------------------------------------------
        public void OnCreateDialogs()
        {
        }

        //--------------------------------------------------------------------------------
        public void OnCreateLayout()
        {
        }

        //--------------------------------------------------------------------------------
        public void OnSetDialogs()
        {
        }

        //--------------------------------------------------------------------------------
        public void OnSetData()
        {
        }

        //--------------------------------------------------------------------------------
        public void OnShowResults()
        {
        }

        //--------------------------------------------------------------------------------
        public void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
        }

        //--------------------------------------------------------------------------------
        public void OnErrorSelected(REXErrorsEventArgs e)
        {
        }

        //--------------------------------------------------------------------------------
        public bool OnCanRun()
        {
            // Running is always allowed. The case selection is not checked here.
            return true;
        }

        //--------------------------------------------------------------------------------
        public void OnRun()
        {
        }

        //--------------------------------------------------------------------------------
        public bool OnCanClose()
        {
            // Closing through this overload allows the close without saving; only the overload
            // that takes a close type writes to Robot.
            return true;
        }
        //--------------------------------------------------------------------------------
        public bool OnCanClose(REXCanCloseType Type)
        {
            // Saves only after a run. Closing for any other reason keeps what the grid handlers
            // already wrote on each change. Both load cases and combinations are written, so the
            // model holds the final choice.
            if (Type == REXCanCloseType.OK)
            {
                // The local's name matches its type's name, and C# resolves the following member
                // accesses to this local instance, not to static members of the type.
                Data Data = this.ThisMainExtension.Data;
                // Load cases are written first. This method has no try/catch, so if this call
                // throws, the combinations are never written and the exception leaves OnCanClose.
                Data.slvLoadCasesList.SaveSelectedLoadCaseListToRobot();
                // Runs only after the load case save has returned normally.
                Data.slvCombinationsList.SaveSelectedCombinationListToRobot();
            }
            // Closing is never blocked, whatever the close type.
            return true;
        }
        //--------------------------------------------------------------------------------
        public void OnClose()
        {
        }

        //--------------------------------------------------------------------------------
        public void OnPreferencesChanged()
        {
        }

        //--------------------------------------------------------------------------------
        public string OnGetText(string Name)
        {
            // Gives an empty string for every Name, so this class supplies no text of its own.
            return "";
        }

        //--------------------------------------------------------------------------------
        public object OnCommand(ref REXCommand CommandStruct)
        {
           // Returns null for every command, and CommandStruct is left unchanged even though it is
           // passed by ref.
           return null;
        }

        //--------------------------------------------------------------------------------
        public object OnEvent(ref REXEvent EventStruct)
        {
            // Like OnCommand, it answers every event with null and leaves EventStruct as it was.
            return null;
        }

        //--------------------------------------------------------------------------------
        public void OnUpdateDialogs()
        {
        }

        //--------------------------------------------------------------------------------
        public bool OnDataLoad()
        {
            // Reports a successful load without reading anything; the Robot data is not loaded by
            // this hook.
            return true;
        }

        //--------------------------------------------------------------------------------
        public void OnDataLoaded(bool Result)
        {
        }

        //--------------------------------------------------------------------------------
        public bool OnDataSave()
        {
            // Reports a successful save without writing anything; in this class, writes to Robot
            // happen only in OnCanClose with the OK close type.
            return true;
        }

        //--------------------------------------------------------------------------------
        public void OnDataSaved(bool Result)
        {
        }

        //--------------------------------------------------------------------------------
        public bool OnClear(out bool Implemented)
        {
            // Reports that clearing is not handled here, while the true return lets the operation
            // go on.
            Implemented = false;
            return true;
        }
        //--------------------------------------------------------------------------------
        public bool OnLoadTemplate()
        {
            // Loading a template is reported as successful, although nothing is read.
            return true;
        }
        //--------------------------------------------------------------------------------
        public bool OnSaveTemplate()
        {
            // Saving a template is reported as successful, although nothing is stored.
            return true;
        }
        #endregion
    }
}
