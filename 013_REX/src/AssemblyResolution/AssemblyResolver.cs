/*
 * Finds assemblies the runtime cannot locate by searching an install tree. HookAssemblyResolve
 * subscribes OnAssemblyResolve to the current AppDomain's AssemblyResolve event, and that handler
 * passes the environment name and the executing assembly on to ResolveAssembly. ResolveAssembly
 * builds an ordered list of directories and tries ".dll" then ".exe" in each, loading the first
 * file that exists. If nothing loads, it logs an error and returns null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Autodesk.REX.Common;

namespace AssemblyResolution
{
	internal class AssemblyResolver
	{
		/// <summary>
		/// Static and shared by every resolution; entries added here are searched after the
		/// executing assembly's folder and before the Shared subfolders.
		/// </summary>
		public static List<string> extraSearchPaths = new List<string>();

		public AssemblyResolver()
		{
		}

		public static void HookAssemblyResolve()
		{
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler( OnAssemblyResolve );
		}

		public static Assembly ResolveAssembly( object sender, ResolveEventArgs args, string environmentName, Assembly executingAssembly )
		{
			REXEnvironment environment = new REXEnvironment( environmentName );
			string rootPath = environment.GetPath( REXEnvironment.PathType.Install );
			if ( Directory.Exists( rootPath ) ) {
				// A request for the executing assembly itself is answered directly, without a file
				// search.
				if ( args.Name == executingAssembly.GetName().FullName )
					return executingAssembly;

				string[] extensions = new string[] { ".dll", ".exe" };
				List<string> searchPaths = new List<string>();
				searchPaths.Add( environment.GetModulePath( REXEnvironment.PathType.Install, "Shared" ) );
				searchPaths.Add( environment.GetModulePath( REXEnvironment.PathType.Install, "Shared.ASD" ) );
				searchPaths.Add( environment.GetModulePath( REXEnvironment.PathType.Install, "Shared.Robot" ) );
				searchPaths.Add( environment.GetModulePath( REXEnvironment.PathType.Install, "Shared.Revit" ) );
				searchPaths.Add( Path.Combine( rootPath, "Assemblies" ) );
				searchPaths.Add( Path.Combine( rootPath, "AssemblyCache" ) );
				searchPaths.Add( Path.GetDirectoryName( executingAssembly.Location ) );
				searchPaths.AddRange( extraSearchPaths );
				searchPaths.AddRange( Directory.GetDirectories( environment.GetModulePath( REXEnvironment.PathType.Install, "Shared" ) ) );
				searchPaths.Add( environment.GetPath( REXEnvironment.PathType.Install ) );

				foreach ( string searchPath in searchPaths ) {
					foreach ( string extension in extensions ) {
						string fileName;
						if ( args.Name.IndexOf( "," ) > -1 )
							fileName = args.Name.Substring( 0, args.Name.IndexOf( "," ) ) + extension;
						else
							fileName = args.Name + extension;

						string modulePath = REXEnvironment.LocateModuleX86X64( Path.Combine( searchPath, fileName ) );
						if ( File.Exists( modulePath ) ) {
							try {
								return Assembly.LoadFrom( modulePath );
							} catch {
								// A failed load skips the remaining extension in this directory
								// and moves on to the next directory.
								break;
							}
						}
					}
				}
			}

			// Reached when the install root is missing or no directory yielded a loadable file.
			Logging.Logger.SetSource( "Engine" );
			Logging.Logger.Write( Logging.Logger.Severity.Error, "Referenced assembly not found!:" + args.Name );
			return null;
		}

		private static Assembly OnAssemblyResolve( object sender, ResolveEventArgs args )
		{
			return ResolveAssembly( sender, args, Versioning.ModuleVersion.GetEnvironmentName(), Assembly.GetExecutingAssembly() );
		}
	}
}
