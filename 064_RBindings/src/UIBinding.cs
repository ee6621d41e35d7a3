/*
 * Gathers the application's shared binding roots. UIBinding keeps one static, lazily created
 * instance each of CommonBindings and of the Model, Loads and Results tab view models.
 * CommonBindings builds each of its commands once, on first read. Every caller that goes through
 * UIBinding gets the same objects, so state changed through one view is seen by the others.
 */
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace RBindings
{
	internal partial class CommonBindings
	{
		private ICommand selectCommand;
		private ICommand notImplementedCommand;

		public ICommand SelectCommand
		{
			get
			{
				if (selectCommand == null)
				{
					// Pairs onSelect with canSelect; because canSelect returns true for any
					// argument, its check never blocks the command.
					selectCommand = new RelayCommand(onSelect, canSelect);
				}
				ICommand result = selectCommand;
				return result;
			}
		}

		public ICommand NotImplementedCommand
		{
			get
			{
				if (notImplementedCommand == null)
				{
					notImplementedCommand = new RelayCommand(notImplementedFun1, notImplementedFun2);
				}
				ICommand result = notImplementedCommand;
				return result;
			}
		}

		/// <summary>
		/// Ignores param and always returns true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool canSelect(object param)
		{
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool notImplementedFun2(object param)
		{
			return true;
		}
	}

	internal class UIBinding
	{
		/// <summary>
		/// Each static field stays null until its matching property is first read, and then holds
		/// that one instance for the rest of the run.
		/// </summary>
		private static CommonBindings common;
		private static ModelTabViewModel modelTab;
		private static LoadsTabViewModel loadsTab;
		private static ResultsTab_ViewModel resultsTab;

		public static CommonBindings Common
		{
			get
			{
				if (common == null)
				{
					common = new CommonBindings();
				}
				CommonBindings result = common;
				return result;
			}
		}

		public static ResultsTab_ViewModel ResultsTab
		{
			get
			{
				if (resultsTab == null)
				{
					// This is the same instance whose select command raises the state-group
					// notifications.
					resultsTab = new ResultsTab_ViewModel();
				}
				ResultsTab_ViewModel result = resultsTab;
				return result;
			}
		}

		public static ModelTabViewModel ModelTab
		{
			get
			{
				if (modelTab == null)
				{
					modelTab = new ModelTabViewModel();
				}
				ModelTabViewModel result = modelTab;
				return result;
			}
		}

		public static LoadsTabViewModel LoadsTab
		{
			get
			{
				if (loadsTab == null)
				{
					loadsTab = new LoadsTabViewModel();
				}
				LoadsTabViewModel result = loadsTab;
				return result;
			}
		}
	}
}
