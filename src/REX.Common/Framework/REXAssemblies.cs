/*
 * Resolves assembly requests by searching a list of folders for a .dll or .exe named after the
 * requested simple name, and loads the first one found. Results, including misses stored as null,
 * are cached per requesting assembly's full name, so a repeated request is answered from the cache
 * without touching disk. The search order is the requester's own folder and its culture subfolder,
 * then StaticPaths (filled once from REXEnvironment folders), then AssembliesPaths, which callers
 * can extend. Nothing is searched when the engine folder does not exist, and the name is cached as
 * unresolved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Autodesk.REX.Framework
{
	public class REXAssemblies
	{
		public static Assembly Resolve(object sender, ResolveEventArgs args, Assembly ExecutingAssembly)
		{
			// GetExecutingAssembly here is the assembly holding this code, not the
			// ExecutingAssembly argument, so the version comes from its major number.
			return Resolve(sender, args, Assembly.GetExecutingAssembly().GetName().Version.Major.ToString(), ExecutingAssembly);
		}

		public static Assembly Resolve(object sender, ResolveEventArgs args, string VersionName, Assembly ExecutingAssembly)
		{

			Assembly Result;
			bool Exists;

			// A cached null also counts as found, so a name that failed before is not searched
			// again.
			Result = GetAssemblyFromMap(ExecutingAssembly, args.Name, out Exists);
			if (Exists)
			{
				return Result;
			}

			REXEnvironment Environ = new REXEnvironment(VersionName);

			string FolderRex = Environ.GetPath(REXEnvironment.PathType.Engine);
			if (Directory.Exists(FolderRex))
			{
				// A request for the requester's own full name is answered with the requester
				// itself and cached.
				if (args.Name == ExecutingAssembly.GetName().FullName)
				{
					AddAssemblyToMap(ExecutingAssembly, args.Name, ExecutingAssembly);
					return ExecutingAssembly;
				}

				string FullPath = "";
				string[] extensions = new string[] { ".dll", ".exe" };
				List<string> lLoadPaths = new List<string>
				{
					Path.GetDirectoryName(ExecutingAssembly.Location),
					Path.GetDirectoryName(ExecutingAssembly.Location) + "\\" + Environ.GetCultureInfo()
				};
				// StaticPaths is filled only on the first resolve in the process, using that
				// caller's VersionName; later calls with another version reuse these folders.
				if (StaticPaths.Count == 0)
				{
					StaticPaths.Add(Environ.GetPath(REXEnvironment.PathType.Foundation));
					StaticPaths.Add(Environ.GetPath(REXEnvironment.PathType.Interop));

					StaticPaths.Add(Environ.GetPath(REXEnvironment.PathType.Components));

					var ComponentsPath = Environ.GetPath(REXEnvironment.PathType.Components);
					if (Directory.Exists(ComponentsPath))
					{
						// Only the direct subfolders of Components are added, not deeper levels.
						StaticPaths.AddRange(Directory.GetDirectories(ComponentsPath));
					}

					StaticPaths.Add(Environ.GetModulePath(REXEnvironment.PathType.Engine, "Shared"));
					StaticPaths.Add(Environ.GetModulePath(REXEnvironment.PathType.Engine, "Shared.ASD"));
					StaticPaths.Add(Environ.GetModulePath(REXEnvironment.PathType.Engine, "Shared.Robot"));
					StaticPaths.Add(Environ.GetModulePath(REXEnvironment.PathType.Engine, "Shared.Revit"));

					StaticPaths.Add(Path.Combine(FolderRex, "Assemblies"));
					StaticPaths.Add(Path.Combine(FolderRex, "AssemblyCache"));

					ComponentsPath = Environ.GetModulePath(REXEnvironment.PathType.Engine, "Shared");
					if (Directory.Exists(ComponentsPath))
					{
						StaticPaths.AddRange(Directory.GetDirectories(ComponentsPath));
					}

					StaticPaths.Add(FolderRex);
				}

				lLoadPaths.AddRange(StaticPaths);
				lLoadPaths.AddRange(AssembliesPaths);

				foreach (string lPath in lLoadPaths)
				{
					foreach (string ext in extensions)
					{
						string FileName;
						if (args.Name.IndexOf(",") > -1)
						{
							FileName = args.Name.Substring(0, args.Name.IndexOf(",")) + ext;
						}
						else
						{
							FileName = args.Name + ext;
						}

						FullPath = REXEnvironment.LocateModuleX86X64(Path.Combine(lPath, FileName));

						if (File.Exists(FullPath))
						{
							try
							{
								Result = Assembly.LoadFrom(FullPath);
								AddAssemblyToMap(ExecutingAssembly, args.Name, Result);
								return Result;
							}
							catch
							{
								// A file that exists but fails to load stops the extension loop
								// for this folder, and the search goes on in the next folder.
								break;
							}
						}
					}
				}
			}
			// Records the miss as null so the next request for this name returns straight from the
			// cache.
			AddAssemblyToMap(ExecutingAssembly, args.Name, null);
			return null;
		}

		#region private members
		private static Dictionary<string, Dictionary<string, Assembly>> AssemblyMap = new Dictionary<string, Dictionary<string, Assembly>>();
		/// <summary>
		/// Two-level cache: requester full name, then requested name. A null requester stores
		/// nothing, and an existing entry is overwritten.
		/// </summary>
		private static void AddAssemblyToMap(Assembly reqAssembly, string Name, Assembly assembly)
		{
			if (reqAssembly != null)
			{
				Dictionary<string, Assembly> tAssebmlyCache;
				if (!AssemblyMap.ContainsKey(reqAssembly.FullName))
				{
					tAssebmlyCache = new Dictionary<string, Assembly>();
					AssemblyMap.Add(reqAssembly.FullName, tAssebmlyCache);
				}
				else
				{
					tAssebmlyCache = AssemblyMap[reqAssembly.FullName];
				}

				if (tAssebmlyCache.ContainsKey(Name))
				{
					tAssebmlyCache[Name] = assembly;
				}
				else
				{
					tAssebmlyCache.Add(Name, assembly);
				}
			}
		}

		/// <summary>
		/// Exists tells a cached null apart from a name never seen, since both return null.
		/// </summary>
		private static Assembly GetAssemblyFromMap(Assembly reqAssembly, string Name, out bool Exists)
		{
			if (reqAssembly != null)
			{
				if (AssemblyMap.ContainsKey(reqAssembly.FullName))
				{
					Dictionary<string, Assembly> tAssebmlyCache = AssemblyMap[reqAssembly.FullName];

					if (tAssebmlyCache.ContainsKey(Name))
					{
						Exists = true;
						return tAssebmlyCache[Name];
					}
				}
			}

			Exists = false;
			return null;
		}

		private static List<string> staticPaths = null;
		/// <summary>
		/// Created lazily and public, so callers can add folders. It is shared by every requester.
		/// </summary>
		public static List<string> StaticPaths
		{
			get
			{
				if (staticPaths == null)
				{
					staticPaths = new List<string>();
				}
				return staticPaths;
			}
		}

		private static List<string> assembliesPaths = null;
		public static List<string> AssembliesPaths
		{
			get
			{
				if (assembliesPaths == null)
				{
					assembliesPaths = new List<string>();
				}
				return assembliesPaths;
			}
		}

		#endregion
	}
}
