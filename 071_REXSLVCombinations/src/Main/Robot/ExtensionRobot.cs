/*
 * Connects the extension to Robot through the REX framework's lifecycle hooks; most hooks here do
 * nothing and only return a default. The one hook that does work is OnCanClose(REXCanCloseType),
 * which reaches the shared Data through ThisMainExtension. When the user closes by executing, it
 * writes the selected SLV load cases and combinations back to Robot.
 */
using System;
using Autodesk.REX.Framework;
using REX.Common;
using RobotOM;

namespace REX.SLVCombinations.Main.Robot
{
	class ExtensionRobot : REXExtensionObject, IREXExtension 
	{
		public ExtensionRobot(REXExtension Ext) : base(Ext) {}

		/// <summary>
		/// Casts the framework's extension object to the program's Extension type, so the hooks can
		/// reach its Data.
		/// </summary>
		internal Extension ThisMainExtension { get { return (Main.Extension)ThisExtension; } }

		#region IREXExtension Members

		public bool OnInitialize() 
		{
			return true;
		}

		public void OnCreate() 
		{		
		}

		public void OnCreateDialogs() {}
		public void OnCreateLayout() {}
		public void OnSetDialogs() {}
		public void OnSetData() {}
		public void OnShowResults() {}
		public void OnActivateLayout(REXLayoutItem LItem, bool Activate) {}
		public void OnErrorSelected(REXErrorsEventArgs e) {}
		public bool OnCanRun() {return true;}
		public void OnRun() {	}
		public bool OnCanClose() {return true;}

        /// <summary>
        /// Both lists are saved only when the close type is REXClose_Execute; any other close type,
        /// and the parameterless overload, return true without writing to Robot.
        /// </summary>
        public bool OnCanClose(REXCanCloseType Type)
        {
            if (Type == REXCanCloseType.REXClose_Execute)
            {
                Data data = ThisMainExtension.Data;

                data.slvLoadCasesList.SaveSelectedLoadCaseListToRobot();
                data.slvCombinationsList.SaveSelectedCombinationListToRobot();
            }

            return true;
        }

        public void OnClose() {}
		public void OnPreferencesChanged() {}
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
		/// Reports the clear action as not implemented, so nothing here resets the data.
		/// </summary>
		public bool OnClear(out bool Implemented) 
		{ 
			Implemented = false; 

			return true; 
		}

		public bool OnLoadTemplate() { return true; }

		public bool OnSaveTemplate() { return true; }

		#endregion
	}
}
