/*
 * Reads install folders from the registry. FindInstallPath returns the PATHBIN value of the first
 * RBCT subkey whose name contains the version. FindAutoCadPath accepts a semicolon-separated list
 * and returns the first entry that resolves. For each entry it picks a product key name from the
 * current-user hive, then reads AcadLocation from the local-machine hive.
 */
using System;
using Microsoft.Win32;

namespace RegistryLookup
{
	internal static class InstallPathFinder
	{
		public static string FindInstallPath( string versionName )
		{
			RegistryKey rootKey = Registry.LocalMachine.OpenSubKey( "SOFTWARE\\Autodesk\\Structural\\ASD\\RBCT" );
			if ( rootKey == null )
				return null;

			string[] subKeyNames = rootKey.GetSubKeyNames();
			if ( subKeyNames == null )
				return null;

			foreach ( string subKeyName in subKeyNames ) {
				// Only the first subkey containing versionName is used; if it has no Directories
				// key, the search ends with null instead of trying later matches.
				if ( subKeyName.IndexOf( versionName ) < 0 )
					continue;

				RegistryKey directoriesKey = rootKey.OpenSubKey( subKeyName + "\\Directories" );
				if ( directoriesKey == null )
					return null;

				try {
					return (string)directoriesKey.GetValue( "PATHBIN" );
				} catch {
					return null;
				}
			}
			return null;
		}

		public static string FindAutoCadPath( string versions, string product )
		{
			// Entries are tried in order, so "17.2;18" tries "17.2" first and then "18".
			if ( versions != null && versions.IndexOf( ';' ) != -1 ) {
				string[] parts = versions.Split( new char[] { ';' } );
				if ( parts != null && parts.Length > 0 ) {
					foreach ( string part in parts ) {
						string path = FindAutoCadPath( part, product );
						if ( path != null )
							return path;
					}
				}
				return null;
			}

			RegistryKey currentUser = Registry.CurrentUser;
			if ( currentUser == null || versions == null )
				return null;

			string version = versions;
			// An entry of the form "version:product" overrides the product argument; "18.1:X" uses
			// version "18.1" and product "X".
			if ( version.IndexOf( ':' ) != -1 ) {
				string[] versionParts = version.Split( new char[] { ':' } );
				if ( versionParts != null && versionParts.Length >= 2 ) {
					version = versionParts[ 0 ];
					product = versionParts[ 1 ];
				}
			}
			// "18" becomes "R18.0", and "17.2" becomes "R17.2".
			if ( version.IndexOf( '.' ) == -1 )
				version += ".0";
			version = "R" + version;

			string productKeyName = "";
			RegistryKey versionKey = currentUser.OpenSubKey( "SOFTWARE\\Autodesk\\AutoCAD\\" + version );
			if ( versionKey != null ) {
				// CurVer is kept only if it contains product; otherwise the first subkey name
				// containing product is used.
				productKeyName = (string)versionKey.GetValue( "CurVer" );
				if ( !string.IsNullOrEmpty( productKeyName ) && productKeyName.IndexOf( product ) < 0 )
					productKeyName = "";
			}
			if ( string.IsNullOrEmpty( productKeyName ) && versionKey != null ) {
				string[] productKeyNames = versionKey.GetSubKeyNames();
				if ( productKeyNames != null ) {
					foreach ( string name in productKeyNames ) {
						if ( name.IndexOf( product ) >= 0 ) {
							productKeyName = name;
							break;
						}
					}
				}
			}

			// The product name comes from the user hive, but the location is read from the machine
			// hive under the same version path.
			RegistryKey productKey = Registry.LocalMachine.OpenSubKey( "SOFTWARE\\Autodesk\\AutoCAD\\" + version + "\\" + productKeyName );
			if ( productKey == null )
				return null;

			string location = (string)productKey.GetValue( "AcadLocation" );
			// A trailing backslash is added only when the location is longer than one character.
			if ( !string.IsNullOrEmpty( location ) && location.Length > 1 && !location.EndsWith( "\\" ) )
				location += "\\";
			return location;
		}
	}
}
