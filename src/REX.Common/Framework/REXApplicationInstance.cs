/*
 * Instance-level loader that creates the named type from an extension assembly and keeps it only
 * if it implements IREXApplication2, exposing it through the Extension property. While loading, a
 * ReflectionOnlyAssemblyResolve handler is attached that logs each unresolved reference name, and
 * it is detached afterwards. Every failure is logged under "Engine" and reported as false.
 */
using System;
using System.Reflection;
using REX.Common;
using System.IO;
using Microsoft.Win32;
using Autodesk.Common.AResourcesControl;


namespace Autodesk.REX.Framework
{
	public class REXApplicationInstance
	{
		private IREXApplication2 ExtensionRef = null;

		/// <summary>
		/// Load extension with default instance
		/// Default instance should be IREXApplication
		/// (the class REX.&lt;file name&gt;.Application that each module's file holds)
		/// </summary>
		/// <param name="File">Extension file</param>
		/// <returns></returns>
		public bool LoadExtension(string File)
		{
			return LoadExtension(File, "REX." + System.IO.Path.GetFileNameWithoutExtension(File) + ".Application");
		}

		/// <summary>
		/// Load extension with default instance
		/// </summary>
		/// <param name="File">Extension file</param>
		/// <returns></returns>
		public bool LoadExtension(string File, string InstanceName)
		{
			bool Result = false;

			// Because the catch below swallows every exception, the matching removal after it runs
			// on every path and the handler never outlives this call.
			AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += new ResolveEventHandler(CurrentDomain_ReflectionOnlyAssemblyResolve);
			try
			{
				Assembly Module = Assembly.LoadFrom(REXEnvironment.LocateModuleX86X64(File));

				if (Module != null)
				{
					// The type name is matched case-insensitively, and a type that lacks
					// IREXApplication2 yields null through "as" rather than throwing.
					ExtensionRef = Module.CreateInstance(InstanceName, true) as IREXApplication2;

					if (ExtensionRef == null)
					{
						REXLogger.Set("Engine");
						REXLogger.Log(REXErrors.ErrorCode.eENGINE_APP_INTERFACE, System.Environment.StackTrace);
					}
					else
					{
						Result = true;
					}
				}
				else
				{
					REXLogger.Set("Engine");
					REXLogger.Log(REXLogger.Level.CRITICAL, "Can't load extension assembly: " + File + " / " + InstanceName + "StackTrace: " + System.Environment.StackTrace);
				}
			}
			catch (Exception e)
			{
				REXLogger.Set("Engine");
				REXLogger.Log(REXErrors.ErrorCode.eENGINE_APP_INTERFACE, e);
			}

			AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve -= new ResolveEventHandler(CurrentDomain_ReflectionOnlyAssemblyResolve);
			return Result;
		}

		/// <summary>
		/// Resolves nothing: it only logs the requested name and returns null, so the reference
		/// stays unresolved.
		/// </summary>
		private Assembly CurrentDomain_ReflectionOnlyAssemblyResolve(object sender, ResolveEventArgs args)
		{
			REXLogger.Set("Engine");
			REXLogger.Log(REXLogger.Level.ERROR, "Autodesk.REX.Framework.LoadExtension can't resolve reference to: " + args.Name);
			return null;
		}

		/// <summary>
		/// Release extension
		/// </summary>
		public void FreeExtension()
		{
			ExtensionRef = null;
		}

		/// <summary>
		/// Null until a load succeeds, and again after FreeExtension.
		/// </summary>
		public IREXApplication2 Extension
		{
			get { return ExtensionRef; }
		}
	}
}
