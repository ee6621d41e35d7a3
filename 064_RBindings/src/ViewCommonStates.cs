/*
 * Opens tables through the COM connection when ribbon buttons are clicked. A single
 * ShowTableCommand is bound to many buttons and uses the clicked button's Id to choose the table
 * type and data type passed to CreateTable. Viewer lazily provides a shared ViewCommonHelper.
 */
using Autodesk.Windows;
using RobotOM;
using System;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;


namespace RBindings
{
    class ViewCommonStates
    {
        ViewCommonHelper helper;
        ICommand showTableCommand;  

        // Constructors
        //-----------------------------------------------------------------------------------------------------------
        public ViewCommonStates()
        {
        }
        
        // Methods
        //-----------------------------------------------------------------------------------------------------------
        private void onShowTable(object parameter)
        {
            RibbonButton button = null;
            COMConnector com = null;
            string name = null;

            // The command parameter must be the RibbonButton itself: any other object throws
            // InvalidCastException, and a null parameter fails when Id is read.
            button = (RibbonButton)parameter;
            com = COMConnector.Instance();
            name = button.Id;

            // Each known Id picks one table type and data type pair cast from integers, and
            // FEResultsTable and ReducedForcesTable share table type 19, differing only in data
            // type 1 versus 2. An Id not in the list creates no table, and the method returns
            // normally.
            if (name == "NodeDisplacementsTable")
                com.CreateTable((IRobotTableType)12, (IRobotTableDataType)2);
            else if (name == "BarDeflectionsTable")
                com.CreateTable((IRobotTableType)13, (IRobotTableDataType)2);
            else if (name == "ForcesTable")
                com.CreateTable((IRobotTableType)14, (IRobotTableDataType)2);
            else if (name == "StressesTable")
                com.CreateTable((IRobotTableType)15, (IRobotTableDataType)2);
            else if (name == "ReactionsTable")
                com.CreateTable((IRobotTableType)11, (IRobotTableDataType)2);
            else if (name == "FEResultsTable")
                com.CreateTable((IRobotTableType)19, (IRobotTableDataType)1);
            else if (name == "ReducedForcesTable")
                com.CreateTable((IRobotTableType)19, (IRobotTableDataType)2);
            else if (name == "StoreysResults")
                com.CreateTable((IRobotTableType)30, (IRobotTableDataType)2);
            else if (name == "BarsTable")
                com.CreateTable((IRobotTableType)2, (IRobotTableDataType)2);
            else if (name == "PanelsTable")
                com.CreateTable((IRobotTableType)3, (IRobotTableDataType)1);
            else if (name == "NodesTable")
                com.CreateTable((IRobotTableType)1, (IRobotTableDataType)2);
            else if (name == "SupportsTable")
                com.CreateTable((IRobotTableType)5, (IRobotTableDataType)2);
            else if (name == "LoadsTable")
                com.CreateTable((IRobotTableType)8, (IRobotTableDataType)1);
            else if (name == "MassesTable")
                com.CreateTable((IRobotTableType)10, (IRobotTableDataType)2);
            else if (name == "CombinationsTable")
                com.CreateTable((IRobotTableType)9, (IRobotTableDataType)2); 
            // Keeps this object reachable until the table request has been issued.
            GC.KeepAlive(this);
        }

        private bool canShowTable(object param)
        {
            return true;
        }

        // Properties
        //-----------------------------------------------------------------------------------------------------------
        public ICommand ShowTableCommand
        {
            get
            {
                // One RelayCommand is shared by every button bound to this property; canShowTable
                // always allows it.
                if (showTableCommand == null)
                    showTableCommand = new RelayCommand((param) => this.onShowTable(param), (param) => this.canShowTable(param));
                return showTableCommand;
            }
        }
        public ViewCommonHelper Viewer
        {
            get
            {
                // The helper is created only when Viewer is first read.
                if (helper == null)
                    helper = new ViewCommonHelper();
                return helper;
            }
        }
    }
}
