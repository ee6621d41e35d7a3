/*
 * Exposes the Results tab's state to bindings: a result type that toggles off when the same value
 * is set again, lazily created state-group objects, an availability flag read from the COM
 * connector, and a select command. Changing the result type updates the categories before raising
 * its notification, so listeners see the new categories. The select command's check raises
 * notifications for the state groups and IsAvailable, so bound views re-read them whenever that
 * check runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace RBindings
{
	internal partial class ResultsTab_ViewModel : ViewModelBase
	{
		private ICommand selectCommand;
		private ResultType currentResultType;
		private ViewGlobalStates viewGlobalStates;
		private ViewBarDiagramStates viewDiagramStates;
		private ViewBarMapStates viewBarMapStates;
		private ViewPanelMapStates viewPanelMapStates;
		private ViewPanelCutsStates viewPanelCutsStates;
		private ViewBuildingStates viewBuildingStates;
		private ViewCommonStates viewCommonStates;
		private unsafe char*[] contexts;

		/// <summary>
		/// Passed as the second RelayCommand argument next to onSelect; it ignores param, raises
		/// change notifications for the tab's state groups and availability, and always returns
		/// true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool refreshStatesFunc(object param)
		{
			NotifyPropertyChanged("GlobalStates");
			NotifyPropertyChanged("BarDiagramStates");
			NotifyPropertyChanged("BarMapStates");
			NotifyPropertyChanged("PanelMapStates");
			NotifyPropertyChanged("BuildingStates");
			NotifyPropertyChanged("IsAvailable");
			return true;
		}

		public ResultType CurrentResultType
		{
			get
			{
				ResultType result = currentResultType;
				return result;
			}
			// Setting the current value again clears it, so one button can select and deselect:
			// with Bar current, setting Bar gives None, while setting Foo gives Foo. Setting None
			// while None stays None.
			set
			{
				if (value == currentResultType)
				{
					currentResultType = ResultType.None;
				}
				else
				{
					currentResultType = value;
				}
				// Runs with the stored value after the toggle, so a deselect passes None.
				UpdateResultCategories(currentResultType);
				NotifyPropertyChanged("CurrentResultType");
			}
		}

		/// <summary>
		/// Each state group below is created on first read and then reused, so every binding to
		/// this view model shares one instance per group.
		/// </summary>
		public ViewGlobalStates GlobalStates
		{
			get
			{
				if (viewGlobalStates == null)
				{
					viewGlobalStates = new ViewGlobalStates();
				}
				ViewGlobalStates result = viewGlobalStates;
				return result;
			}
		}

		public ViewBarDiagramStates BarDiagramStates
		{
			get
			{
				if (viewDiagramStates == null)
				{
					viewDiagramStates = new ViewBarDiagramStates();
				}
				ViewBarDiagramStates result = viewDiagramStates;
				return result;
			}
		}

		public ViewBarMapStates BarMapStates
		{
			get
			{
				if (viewBarMapStates == null)
				{
					viewBarMapStates = new ViewBarMapStates();
				}
				ViewBarMapStates result = viewBarMapStates;
				return result;
			}
		}

		public ViewPanelMapStates PanelMapStates
		{
			get
			{
				if (viewPanelMapStates == null)
				{
					viewPanelMapStates = new ViewPanelMapStates();
				}
				ViewPanelMapStates result = viewPanelMapStates;
				return result;
			}
		}

		public ViewPanelCutsStates PanelCutsStates
		{
			get
			{
				if (viewPanelCutsStates == null)
				{
					viewPanelCutsStates = new ViewPanelCutsStates();
				}
				ViewPanelCutsStates result = viewPanelCutsStates;
				return result;
			}
		}

		public ViewBuildingStates BuildingStates
		{
			get
			{
				if (viewBuildingStates == null)
				{
					viewBuildingStates = new ViewBuildingStates();
				}
				ViewBuildingStates result = viewBuildingStates;
				return result;
			}
		}

		public ViewCommonStates CommonStates
		{
			get
			{
				if (viewCommonStates == null)
				{
					viewCommonStates = new ViewCommonStates();
				}
				ViewCommonStates result = viewCommonStates;
				return result;
			}
		}

		/// <summary>
		/// Queried live on every read rather than cached, so it follows the connector's current
		/// results state.
		/// </summary>
		public bool IsAvailable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				COMConnector cOMConnector = null;
				cOMConnector = COMConnector.Instance();
				bool result = cOMConnector.ResultsOK();
				// Keeps this view model reachable until the connector call has returned.
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Built once and cached, so the same command object and its check are reused for every
		/// binding.
		/// </summary>
		public ICommand ResultsTabSelectCommand
		{
			get
			{
				if (selectCommand == null)
				{
					selectCommand = new RelayCommand(onSelect, refreshStatesFunc);
				}
				ICommand result = selectCommand;
				return result;
			}
		}
	}
}
