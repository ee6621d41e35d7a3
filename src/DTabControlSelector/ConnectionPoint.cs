/*
 * Implements a COM connection point that holds at most one callback sink and is handed out by its
 * container.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Common.DTabControlSelector
{
	[ComVisible(false)]
	public class ConnectionPoint : System.Runtime.InteropServices.ComTypes.IConnectionPoint
	{
		private ITabControlSelectorCallbacks callbacks;
		
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer connectionPointContainer;

		/// <summary>
		/// Exposes the sink registered through Advise, or null before Advise and after Unadvise.
		/// </summary>
		public ITabControlSelectorCallbacks Callbacks
		{
			get { return callbacks; }
		}

		public ConnectionPoint(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer cpc)
		{
			connectionPointContainer = cpc;
		}
		
		/// <summary>
		/// The sink must implement ITabControlSelectorCallbacks or the cast throws; each call
		/// replaces any earlier sink and returns cookie 1.
		/// </summary>
		public void Advise(object pUnkSink, out int pdwCookie)
		{
			callbacks = (ITabControlSelectorCallbacks) pUnkSink;
			pdwCookie = 1;
		}

		public void EnumConnections(out System.Runtime.InteropServices.ComTypes.IEnumConnections ppEnum)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			pIID = typeof(System.Runtime.InteropServices.ComTypes.IConnectionPoint).GUID;
		}

		public void GetConnectionPointContainer(out System.Runtime.InteropServices.ComTypes.IConnectionPointContainer ppCPC)
		{
			ppCPC = connectionPointContainer;
		}

		/// <summary>
		/// Only cookie 1, the one Advise hands out, clears the sink; other values are ignored.
		/// </summary>
		public void Unadvise(int dwCookie)
		{
			if (dwCookie == 1)
			{
				callbacks = null;
			}
		}
	}
}
