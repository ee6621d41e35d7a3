/*
 * Forwards lifecycle calls to a static proxy shared by all instances, returning false, or null for
 * UpdaterModules, when no proxy is set.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace REX.Common.Start
{
	public class REXStart
	{
		protected static REXStartProxy Proxy;

		public virtual void OnSetProxy()
		{
		}

		public bool OnConfigure()
		{
			OnSetProxy();

			return Proxy != null ? Proxy.OnConfigure() : false;
		}

		public bool OnStartup()
		{
			OnSetProxy();

			return Proxy != null ? Proxy.OnStartup() : false;
		}

		/// <summary>
		/// Does not call OnSetProxy, so it relies on an earlier OnConfigure or OnStartup having set
		/// Proxy.
		/// </summary>
		public bool OnShutdown()
		{
			return Proxy != null ? Proxy.OnShutdown() : false;
		}

		public bool AddModule(ModuleData data)
		{
			return Proxy != null ? Proxy.AddModule(data) : false;
		}

		public Dictionary<string, string> UpdaterModules { get { return Proxy != null ? Proxy.UpdaterModules : null; } }		
	}
}
