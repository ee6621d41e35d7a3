/*
 * Loads an extension object from an assembly by reflection into one static slot shared by the
 * whole process, then forwards calls to it. LoadExtension has to succeed before Modal, Create,
 * Show, Close, Control, Event or Command are called, because those calls use the slot directly,
 * and FreeExtension empties it again. The REXContext overloads forward only when the loaded object
 * also implements IREXApplication2; otherwise they return false. Load failures are logged under
 * the "Engine" logger and reported as null or false.
 */
using System;
using System.Reflection;
using REX.Common;

namespace Autodesk.REX.Framework
{
	public class REXApplicationCaller
	{
		/// <summary>
		/// Holds the single extension used by every static forwarding call; each successful load
		/// replaces the previous one.
		/// </summary>
		private static IREXApplication Extension = null; 

		public static object CreateAssemblyClass(string File, string InstanceName)
		{
			try
			{
				// Any exception from locating, loading or instantiating is caught below, logged
				// with the file and instance name, and turned into null.
				Assembly Module = Assembly.LoadFrom(REXEnvironment.LocateModuleX86X64(File));

				if (Module == null) return null;
				// An empty instance name yields null even when the assembly loaded.
				if (InstanceName == "") return null;

				return Module.CreateInstance(InstanceName);
			}
			catch (Exception e)
			{
				REXLogger.Set("Engine");
				REXLogger.Log(REXErrors.ErrorCode.eENGINE_CREATE_ASSEMBLY, File + " / " + InstanceName, e);
				return null;
			}
		}

		/// <summary>
		/// Load extension with default instance
		/// Default instance should be IREXApplication
		/// (the class REX.&lt;file name&gt;.Application that each module's file holds)
		/// </summary>
		/// <param name="File">Extension file</param>
		/// <returns></returns>
		public static bool LoadExtension(string File)
		{
			// The default instance name comes from the file name, so "C:\x\Foo.dll" gives
			// "REX.Foo.Application".
			return LoadExtension(File, "REX." + System.IO.Path.GetFileNameWithoutExtension(File) + ".Application");
		}

		/// <summary>
		/// Load extension with default instance
		/// </summary>
		/// <param name="File">Extension file</param>
		/// <returns></returns>
		public static bool LoadExtension(string File, string InstanceName)
		{
			try
			{
				// If the created object does not implement IREXApplication, the cast throws and
				// the catch turns that into false. A null result is logged with the current stack
				// trace instead.
				Extension = (IREXApplication)REXApplicationCaller.CreateAssemblyClass(REXEnvironment.LocateModuleX86X64(File), InstanceName);

				if (Extension == null)
				{
					REXLogger.Set("Engine");
					REXLogger.Log(REXErrors.ErrorCode.eENGINE_APP_INTERFACE, System.Environment.StackTrace);
					return false;
				}

				return true;
			}
			catch (Exception e)
			{
				REXLogger.Set("Engine");
				REXLogger.Log(REXErrors.ErrorCode.eENGINE_APP_INTERFACE, e);
				return false;
			}
		}

		/// <summary>
		/// Release extension
		/// </summary>
		public static void FreeExtension()
		{
			Extension = null;
		}

		public static bool Modal(ref REXApplicationContext AppContext) { return Extension.Modal(ref AppContext); }

		public static bool Create(ref REXApplicationContext AppContext) { return Extension.Create(ref AppContext); }

		public static bool Modal(ref REXContext AppContext)
		{
			// Only the richer interface accepts REXContext, so an extension that implements just
			// IREXApplication makes this return false without calling it.
			if (Extension as IREXApplication2 != null)
				return ((IREXApplication2)Extension).Modal(ref AppContext);
			return false;
		}

		public static bool Create(ref REXContext AppContext)
		{
			if (Extension as IREXApplication2 != null)
				return ((IREXApplication2)Extension).Create(ref AppContext);
			return false;
		}

		public static bool Show() { return Extension.Show(); }
		public static void Close() { Extension.Close(); }

		public static object Control() { return Extension.Control(); }

		public static object Event(ref REXEvent EventStruct) { return Extension.Event(ref EventStruct); }

		public static object Command(ref REXCommand CommandStruct) { return Extension.Command(ref CommandStruct); }
	}
}
