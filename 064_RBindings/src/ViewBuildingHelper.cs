/*
 * Supplies commands and state for building result display in the active view. The two clear
 * commands are created lazily and are always executable. IsEnabled asks the COM connection whether
 * results are available, and IsAnyBuildingResult checks three building-related view flags.
 */
using Autodesk.Windows;
using RobotOM;
using System;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;


namespace RBindings
{
    partial class ViewBuildingHelper : RViewAccessor
    {
        ICommand clearForcesCommand;
        ICommand clearCoreWallCommand;      
        
        // Methods
        //-----------------------------------------------------------------------------------------------------------
        private bool canClear(object param)
        {
            return true;
        }
        // Constructors
        //-----------------------------------------------------------------------------------------------------------
        public ViewBuildingHelper()
        {
        }
        // Properties
        //-----------------------------------------------------------------------------------------------------------
        public ICommand ClearForcesCommand
        {
            get
            {
                // One command instance per helper is created on first read and returned
                // afterwards.
                if (clearForcesCommand == null)
                    clearForcesCommand = new RelayCommand((param) => this.onClearForces(param), (param) => this.canClear(param));
                return clearForcesCommand;
            }
        }
        public ICommand ClearCoreWallsCommand
        {
            get
            {
                if (clearCoreWallCommand == null)
                    clearCoreWallCommand = new RelayCommand((param) => this.onClearCoreWalls(param), (param) => this.canClear(param));
                return clearCoreWallCommand;
            }
        }

        public bool IsEnabled
        {
            get
            {
                COMConnector com = null;

                // Reads ResultsOK from the COMConnector instance; no view flag is checked here.
                com = COMConnector.Instance();
                bool ret = com.ResultsOK();

                GC.KeepAlive(this);

                return ret;
            }
        }

        public unsafe bool IsAnyBuildingResult()
        {
            RView* ptr = GetActiveRView();
            short active = 0;
            if (ptr != null)
            {
                // The three flags are ORed into one value. Example: flags 0, 4 and 0 give 4, which
                // is positive and reads true; with no active view, active stays 0 and the result
                // is false.
                active |= NativeMethodsW.GetRViewFlag(ptr, (short)estatus.ST_Bwall);
                active |= NativeMethodsW.GetRViewFlag(ptr, (short)estatus.ST_BpoincH);
                active |= NativeMethodsW.GetRViewFlag(ptr, (short)estatus.ST_BFloorFc);
            }
            GC.KeepAlive(this);

            bool ret = active > 0 ? true : false;

            return ret;
        }
    }
}
