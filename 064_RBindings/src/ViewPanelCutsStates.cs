/*
 * Holds panel cut state for the contextual ribbon tab. ViewPanelCutStatus keeps the current cut
 * result type and a clear command, and ViewPanelCutsStates exposes that status, the list of cut
 * names and an activity flag.
 */
using Autodesk.Windows;
using RobotOM;
using System;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;


namespace RBindings
{
    partial class ViewPanelCutStatus : RViewAccessor
    {
        RIRobotViewFeMapResultType currentResult;
        RobotOM.IRobotPanelCut currentCut;

        ICommand clearCommand;
        // Constructors
        //-----------------------------------------------------------------------------------------------------------
        public ViewPanelCutStatus()
        {
            // Starting at I_VFMRT_NONE means a fresh status shows no cut result until one is
            // chosen.
            currentResult = RIRobotViewFeMapResultType.I_VFMRT_NONE;
        }
        // Methods
        //-----------------------------------------------------------------------------------------------------------
        private void onClear(object parameter)
        {
            // Clears through the MapType property, so the setter's work runs instead of only the
            // field changing.
            MapType = RIRobotViewFeMapResultType.I_VFMRT_NONE;
        }

        private bool canClear(object param)
        {
            return true;
        }
        // Properties
        //-----------------------------------------------------------------------------------------------------------
        public ICommand ClearCommand
        {
            get
            {
                // Created on first read and reused; canClear always permits it.
                if (clearCommand == null)
                    clearCommand = new RelayCommand((param) => this.onClear(param), (param) => this.canClear(param));
                return clearCommand;
            }
        }
    }
    class ViewPanelCutsStates : ContextualTabViewModelBase
    {
        ViewPanelCutStatus status;
        ObservableCollection<string> cutNames;

        public ObservableCollection<string> CutNames {
            get { return cutNames; }
        }

        public ViewPanelCutStatus CutStatus
        {
            get { return status; }
        }
        
        protected override void Reset() { }
        protected override void Set() { }
        public System.Boolean IsAnyChildActive
        {
            get
            {
                // Reports false on every read, so this tab never counts as having an active child.
                bool ret = false;
                return ret;
            }
        }
                       
    };
}
