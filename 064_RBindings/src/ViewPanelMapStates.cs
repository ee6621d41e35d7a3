/*
 * Holds panel map state for the contextual ribbon tab. PanelMapParameters groups the settings of a
 * finite element map. ViewPanelMapStatus keeps the current map type, a parameter holder and a
 * clear command that resets the type to I_VFMRT_NONE. ViewPanelMapStates exposes one status,
 * created with the view model, and reports whether a map is shown.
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
    /// Plain settings holder: each property reads and writes its field directly with no validation,
    /// and the fields start at their defaults, so a new instance has scale 0 and both short flags
    /// at 0.
    /// </summary>
    class PanelMapParameters
    {
        RobotOM.IRobotViewFeMapResultType currentMap;
        RobotOM.IRobotViewFeMapLocalSystemType currentDirection;
        RobotOM.IRobotViewFeMapLayerType currentLayer;
        /// <summary>
        /// Kept as a short rather than a bool, and the value is stored exactly as given.
        /// </summary>
        short deformationActivated;
        RobotOM.IRobotViewFeMapSmoothingType currentSmoothing;
        double scale;
        short withDesc;

        public RobotOM.IRobotViewFeMapResultType currentResult
        {
            get { return currentMap; }
            set { currentMap = value; }
        }
        public RobotOM.IRobotViewFeMapLocalSystemType direction
        {
            get { return currentDirection; }
            set { currentDirection = value; }
        }
        public RobotOM.IRobotViewFeMapLayerType layer
        {
            get { return currentLayer; }
            set { currentLayer = value; }
        }
        public short deformationActive
        {
            get { return deformationActivated; }
            set { deformationActivated = value; }
        }
        public RobotOM.IRobotViewFeMapSmoothingType smoothing
        {
            get { return currentSmoothing; }
            set { currentSmoothing = value; }
        }
        public double mapScale
        {
            get { return scale; }
            set { scale = value; }
        }
        public short withDescription
        {
            get { return withDesc; }
            set { withDesc = value; }
        }

    }

    partial class ViewPanelMapStatus : RViewAccessor
    {
        RIRobotViewFeMapResultType currentMap;
        ICommand clearCommand;

        PanelMapParameters mapParameters;
        // Constructors
        //-----------------------------------------------------------------------------------------------------------
        public ViewPanelMapStatus()
        {
            // Starts with no map, so IsAnyChildActive reads false until a type is set.
            currentMap = RIRobotViewFeMapResultType.I_VFMRT_NONE;
            mapParameters = new PanelMapParameters();
        }
        // Methods
        //-----------------------------------------------------------------------------------------------------------
        private void onClear(object parameter)
        {
            // Assigns MapType rather than currentMap, so clearing runs through the same setter as
            // choosing a map.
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
                // Created on first read and reused afterwards; canClear always allows it.
                if (clearCommand == null)
                    clearCommand = new RelayCommand((param) => this.onClear(param), (param) => this.canClear(param));
                return clearCommand;
            }
        }
    }
    class ViewPanelMapStates : ContextualTabViewModelBase
    {
        ViewPanelMapStatus status = new ViewPanelMapStatus();
        public ViewPanelMapStatus MapStatus
        {
            get { return status; }
        }
        protected override void Reset() { }
        protected override void Set() { }
        public System.Boolean IsAnyChildActive
        {
            get
            {
                // Any type other than I_VFMRT_NONE counts as an active panel map. The status
                // is created together with the states object.
                if (status.MapType == RIRobotViewFeMapResultType.I_VFMRT_NONE)
                {
                    // Keeps the view model reachable until the map type has been read.
                    GC.KeepAlive(this);
                    return false;
                }
                else
                    return true; 
            }
        }
                       
    };
}
