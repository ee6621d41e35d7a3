/*
 * Holds building result check states. Each key string maps to one ViewBuildingStatus, which is
 * created and initialised on its first lookup. A lazily built ViewBuildingHelper reports whether
 * any building result is active.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace RBindings
{
	internal class ViewBuildingStates : ContextualTabViewModelBase
	{
		private Dictionary<string, ViewBuildingStatus> viewBuildingStates = new Dictionary<string, ViewBuildingStatus>();
		private ViewBuildingHelper helper;
		/// <summary>
		/// A missing key gets a new status, is run through Init and is then cached, so later
		/// lookups such as "ST_SryFrc;SRY_FRC_FX" return the same object. A null key throws from
		/// ContainsKey.
		/// </summary>
		public ViewBuildingStatus this[string value]
		{
			get
			{
				ViewBuildingStatus result = null;
				if (!viewBuildingStates.ContainsKey(value))
				{
					result = new ViewBuildingStatus();
					result.Init(value);
					viewBuildingStates.Add(value, result);
				}
				ViewBuildingStatus result2 = viewBuildingStates[value];
				GC.KeepAlive(this);
				return result2;
			}
		}

		public ViewBuildingHelper Viewer
		{
			get
			{
				if (helper == null)
				{
					helper = new ViewBuildingHelper();
				}
				return helper;
			}
		}

		protected override void Set()
		{
		}

		protected override void Reset()
		{
		}

		public bool IsAnyChildActive
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Reads helper through Viewer, which creates it on first use.
				bool result = Viewer.IsAnyBuildingResult();
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
