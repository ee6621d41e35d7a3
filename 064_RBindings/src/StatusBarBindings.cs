/*
 * Supplies the status bar's binding source. StatusBarBindings keeps one lazily created
 * StatusBarViewModel in a static field. That view model creates its SnapSettings once in its
 * constructor and hands out the same object through Snap.
 */
using System.Runtime.InteropServices;

namespace RBindings
{
	internal class SnapSettings
	{
		private RViewAccessor viewAccessor;
		internal SnapSettings()
		{
			viewAccessor = new RViewAccessor();
		}

		public bool Endpoint
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
			}
		}

		public bool Midpoint
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
			}
		}

		public bool Parallel
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
			}
		}

		public bool Intersections
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
			}
		}

		public bool IntersectionsAxes
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
			}
		}

		public bool IntersectionsGrid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
			}
		}
	}

	internal class StatusBarViewModel : ViewModelBase
	{
		private RViewAccessor viewAccessor;
		private SnapSettings snap;
		public StatusBarViewModel()
		{
			viewAccessor = new RViewAccessor();
			snap = new SnapSettings();
		}

		/// <summary>
		/// Never null after construction, because the constructor always assigns it.
		/// </summary>
		public SnapSettings Snap
		{
			get
			{
				SnapSettings result = snap;
				return result;
			}
		}
	}

	internal class StatusBarBindings
	{
		/// <summary>
		/// Static, so every reader of StatusBar shares one view model. It stays null until the
		/// first read.
		/// </summary>
		private static StatusBarViewModel statusBarViewModel;
		public static StatusBarViewModel StatusBar
		{
			get
			{
				// Created on first access and then returned unchanged on every later read.
				if (statusBarViewModel == null)
				{
					statusBarViewModel = new StatusBarViewModel();
				}
				StatusBarViewModel result = statusBarViewModel;
				return result;
			}
		}
	}
}
