/*
 * Connects a REX extension to the Robot application, and nearly all of its lifecycle callbacks are
 * empty or simply return success. The real work happens only when the dialog closes with OK. The
 * steel element list is written to Robot, converted into a selection string while a progress
 * window is shown, and used to add groups and mark elements inactive. The Robot view is then
 * refreshed.
 */
using System;
using System.Linq;
using REX.Common;
using Autodesk.REX.Framework;
using RobotOM;

namespace REX.DM2008SteelMembersDefinition.Main.Robot
{
    class ExtensionRobot : REXExtensionObject, IREXExtension
    {
        public ExtensionRobot(REXExtension Ext) : base(Ext) { }
        /// <summary>
        /// The cast throws InvalidCastException if the host extension is not an Extension.
        /// </summary>
        internal Extension ThisMainExtension => (Extension)ThisExtension;
        public bool OnInitialize() { return true; }
        public void OnCreate() { }
        public void OnCreateDialogs() { }
        public void OnCreateLayout() { }
        public void OnSetDialogs() { }
        public void OnSetData() { }
        public void OnShowResults() { }
        public void OnActivateLayout(REXLayoutItem LItem, bool Activate) { }
        public void OnErrorSelected(REXErrorsEventArgs e) { }
        public bool OnCanRun() { return true; }
        public void OnRun() { }
        public bool OnCanClose() { return true; }
        public bool OnCanClose(REXCanCloseType Type)
        {
            if (Type == REXCanCloseType.OK)
            {
                Data data = ((Extension)ThisExtension).Data;

                // Force save from dialog:
                data.steelElementList.SaveToRobot();

                // Save groups:
                IREXProgress progress = ThisExtension.System.SystemBase.Tools.Progress;
                // The progress window is shown before the conversion so that
                // ToRobotSelectionString can report to it.
                progress.Show(ThisExtension.GetWindowForParent());

                DM2008Steel.DM2008SteelElement.BarRobotSelectionString elementsSelectionString = data.steelElementList.ToRobotSelectionString(progress);

                // Groups are added first, and then the same selection string marks those elements
                // inactive.
                data.AddGroups(elementsSelectionString);
                data.SetInactive(elementsSelectionString);

                // Refreshes Robot's views after the model has changed.
                data.robotApp.Project.ViewMngr.Refresh();

                progress.Hide();
            }
            // Returns true for every close type, so closing is never blocked.
            return true;
        }
        public void OnClose() { }
        public void OnPreferencesChanged() { }
        public string OnGetText(string Name) { return ""; }
        public object OnCommand(ref REXCommand CommandStruct) { return null; }
        public object OnEvent(ref REXEvent EventStruct) { return null; }
        public void OnUpdateDialogs() { }
        public bool OnDataLoad() { return true; }
        public void OnDataLoaded(bool Result) { }
        public bool OnDataSave() { return true; }
        public void OnDataSaved(bool Result) { }
        /// <summary>
        /// Reports clearing as not implemented while still returning success.
        /// </summary>
        public bool OnClear(out bool Implemented) { Implemented = false; return true; }
        public bool OnLoadTemplate() { return true; }
        public bool OnSaveTemplate() { return true; }
    }
}
