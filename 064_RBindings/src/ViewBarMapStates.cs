/*
 * Holds bar result map state for the contextual ribbon tab. ViewBarMapStatus carries the current
 * map type, a BarMapParameters holder and a clear command that resets the type to I_VBMRT_NOTHING.
 * ViewBarMapStates exposes one status, created with the view model, and reports whether a map is
 * shown.
 */
using Autodesk.Windows;
using RobotOM;
using System;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;


namespace RBindings
{
    /// <summary>
    /// Plain holder for the selected bar map result type; the property reads and writes the field
    /// with no checks.
    /// </summary>
    class BarMapParameters
    {
        RobotOM.IRobotViewBarMapResultType currentMap;

        public RobotOM.IRobotViewBarMapResultType currentResult
        {
            get { return currentMap; }
            set { currentMap = value; }
        }
    }

    partial class ViewBarMapStatus : RViewAccessor
    {
        RIRobotViewBarMapResultType currentMap;
        ICommand clearCommand;

        BarMapParameters mapParameters;
        // Constructors
        //-----------------------------------------------------------------------------------------------------------
        public ViewBarMapStatus()
        {
            // New statuses start with no map, so IsAnyChildActive reads false until a type is
            // chosen.
            currentMap = RIRobotViewBarMapResultType.I_VBMRT_NOTHING;
            mapParameters = new BarMapParameters();
        }

        // Methods
        //-----------------------------------------------------------------------------------------------------------
        private void onClear(object parameter)
        {
            // Clears by assigning MapType rather than the field, so whatever the MapType setter
            // does also runs on clear.
            MapType = RIRobotViewBarMapResultType.I_VBMRT_NOTHING;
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
                // Created on first read and then reused; canClear always allows it.
                if (clearCommand == null)
                    clearCommand = new RelayCommand((param) => this.onClear(param), (param) => this.canClear(param));
                return clearCommand;
            }
        }
    }

    class ViewBarMapStates : ContextualTabViewModelBase
    {
        ViewBarMapStatus status = new ViewBarMapStatus();
        public ViewBarMapStatus MapStatus
        {
            get { return status; }
        }
        protected override void Reset() { }
        protected override void Set() { }
        public System.Boolean IsAnyChildActive
        {
            get
            {
                // A map counts as active for any type other than I_VBMRT_NOTHING.
                if (status.MapType == RIRobotViewBarMapResultType.I_VBMRT_NOTHING)
                {
                    GC.KeepAlive(this);
                    return false;
                }
                else
                    return true; 
            }
        }
                       
    };
}
