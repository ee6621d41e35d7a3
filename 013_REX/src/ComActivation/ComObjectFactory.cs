/*
 * Creates COM objects from a CLSID or a ProgID. In Isolated activation mode both methods delegate
 * to one shared ComActivator; otherwise they create the registered COM type, returning null when
 * no type is found.
 */
using System;

namespace ComActivation
{
	internal class ComObjectFactory
	{
		/// <summary>
		/// Created lazily on the first isolated-mode request and reused after that.
		/// </summary>
		public static ComActivator activator;

		public ComObjectFactory()
		{
		}

		public static object CreateFromClsid( string clsid )
		{
			if ( Runtime.RuntimeInfo.GetActivationMode() == RuntimeSettings.ActivationSettings.ActivationMode.Isolated ) {
				if ( activator == null )
					activator = new ComActivator();
				return activator.CreateFromClsid( clsid );
			}

			Type comType = Type.GetTypeFromCLSID( new Guid( clsid ), false );
			if ( comType != null )
				return Activator.CreateInstance( comType );
			return null;
		}

		public static object CreateFromProgId( string progId )
		{
			if ( Runtime.RuntimeInfo.GetActivationMode() == RuntimeSettings.ActivationSettings.ActivationMode.Isolated ) {
				if ( activator == null )
					activator = new ComActivator();
				return activator.CreateFromProgId( progId );
			}

			Type comType = Type.GetTypeFromProgID( progId );
			if ( comType != null )
				return Activator.CreateInstance( comType );
			return null;
		}
	}
}
