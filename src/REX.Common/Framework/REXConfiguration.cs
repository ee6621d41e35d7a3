/*
 * Finds a REX.xml configuration file near a given assembly and loads version names and product
 * entries into the static Control fields. Initialize does nothing once VersionName is set. The
 * search starts in the assembly's folder and then in a modules or engine folder derived from a
 * version number found in that path, walking up through parent folders for each candidate file.
 * Parsing descends ROXML, then settings, then control, filling VersionName, CompatibileVersionName
 * and Products.
 */
using System;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace Autodesk.REX.Framework
{
	public class REXConfigurationProduct
	{
		public string Name;
		public string Version;
		public string Versions;
		public string Connection;
		public string Platform;
		public string ProgId;
	}

	public static class REXConfiguration
	{
		public static class Control
		{
			public static string VersionName;
			public static string CompatibileVersionName;
			public static Dictionary<string, REXConfigurationProduct> Products = new Dictionary<string, REXConfigurationProduct>();
		}

		public static void Initialize(Assembly executingAssembly)
		{
			// If the loaded file has no version node, VersionName stays empty and a later call
			// searches and parses again, adding any new product names.
			if (string.IsNullOrEmpty(Control.VersionName) == false)
			{
				return;
			}
			string FullPath = GetREXFullPath(executingAssembly, false);
			if (string.IsNullOrEmpty(FullPath))
			{
				// The second pass adds Configuration\settings.xml to the candidate files, and it
				// is parsed the same way, expecting the same ROXML structure.
				FullPath = GetREXFullPath(executingAssembly, true);
			}
			if ((!string.IsNullOrEmpty(FullPath) && File.Exists(FullPath)))
			{
				LoadREXXML(FullPath);
			}
		}

		/// <summary>
		/// Drops a trailing separator and then the last segment, so "C:\a\b\" gives "C:\a"; a path
		/// with no separator gives "".
		/// </summary>
		private static string GetParentPath(string path)
		{
			if (path.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				path = path.Remove(path.Length - 1);
			}
			int LastBackslash = path.LastIndexOf(Path.DirectorySeparatorChar);
			if (LastBackslash != -1)
			{
				return path.Substring(0, LastBackslash);
			}
			return "";
		}

		/// <summary>
		/// Takes the span from the first to the last digit of the last segment, lower-cased,
		/// falling back to the major version of the assembly holding this code.
		/// </summary>
		private static string TryGetVersionName(string path)
		{
			while (!string.IsNullOrEmpty(path))
			{
				if (string.IsNullOrEmpty(path))
				{
					break;
				}
				//remove separator at the end
				if (path.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					path = path.Remove(path.Length - 1);
				}

				//keep the last segment
				int LastBackslash = path.LastIndexOf(Path.DirectorySeparatorChar);
				if (LastBackslash > 0)
				{
					// The cut keeps the leading separator, so the digit index found below is at
					// least 1 and the checks against 0 pass for digits.
					path = path.Substring(LastBackslash, path.Length - LastBackslash);
				}

				//find number
				char[] CharacterSet = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
				int First = path.IndexOfAny(CharacterSet);
				int Last = path.LastIndexOfAny(CharacterSet);

				// At least two digits are needed, since First must be before Last. For example,
				// "\Modules2015" gives First 8 and Last 11, so "2015". Anything between them is
				// kept, so "\v20r15" gives "20r15".
				if (Last > 0 && First > 0 && First < Last)
				{
					return path.ToLower().Substring(First, Last - First + 1);
				}

				path = GetParentPath(path);
			}
			return Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
		}

		/// <summary>
		/// Asks REXEnvironment for the Modules folder of the derived version, using the Engine
		/// folder when that is empty.
		/// </summary>
		private static string TryGetModulesPath(string path)
		{
			string name = TryGetVersionName(path);
			if (string.IsNullOrEmpty(name) == false)
			{
				REXEnvironment Env = new REXEnvironment(name);
				string candidate = Env.GetPath(REXEnvironment.PathType.Modules);
				if (string.IsNullOrEmpty(candidate))
					candidate = Env.GetPath(REXEnvironment.PathType.Engine);
				return candidate;
			}
			return "";
		}

		/// <summary>
		/// For each base folder and each candidate file in order (Configuration\REX.xml,
		/// Shared\Configuration\REX.xml, then settings.xml if asked), walks upward until the file
		/// exists. For example, base "C:\R\Bin" checks "C:\R\Bin\Configuration\REX.xml", then
		/// "C:\R\Configuration\REX.xml", and so on. The first hit wins; otherwise it returns null.
		/// </summary>
		private static string GetREXFullPath(Assembly executingAssembly, bool settings)
		{
			string candidate = Path.GetDirectoryName(executingAssembly.Location);

			List<string> candidates = new List<string>();
			List<string> candidatesFiles = new List<string>();

			string editor_file = Path.Combine("Configuration", "REX.xml");
			candidatesFiles.Add(editor_file);

			string web_file = Path.Combine("Shared", "Configuration"); // hack to find shared settings
			web_file = Path.Combine(web_file, "REX.xml");
			candidatesFiles.Add(web_file);

			if (settings)
			{
				string settings_file = Path.Combine("Configuration", "settings.xml");
				candidatesFiles.Add(settings_file);
			}

			// add executing assembly
			candidates.Add(candidate);

			// add assemblies 
			string modulesPath = TryGetModulesPath(candidate);
			if (!string.IsNullOrEmpty(modulesPath) && Directory.Exists(modulesPath))
			{
				candidates.Add(modulesPath);
			}

			foreach (string cands in candidates)
			{
				foreach (string file_to_find in candidatesFiles)
				{
					candidate = cands;
					string file = Path.Combine(cands, file_to_find);
					// The inner loop climbs all ancestors for one file name before the next name
					// is tried, so a REX.xml higher up wins over a Shared one nearby.
					while (!File.Exists(file))
					{
						candidate = GetParentPath(candidate);
						if (string.IsNullOrEmpty(candidate))
						{
							break; // not found
						}
						file = Path.Combine(candidate, file_to_find);
					}
					if (File.Exists(file))
					{
						return file;
					}
				}
			}
			return null;
		}


		/// <summary>
		/// Only XmlException becomes false; other exceptions from Load reach the caller.
		/// </summary>
		private static bool LoadREXXML(string FullPath)
		{
			bool Result = true;

			try
			{

				XmlDocument Data = new XmlDocument();
				Data.Load(FullPath);

				if (Data.HasChildNodes)
				{
					for (int i = 0; i < Data.ChildNodes.Count; i++)
					{
						// Only top-level nodes named exactly "ROXML" are parsed; others are
						// ignored.
						if (Data.ChildNodes[i].Name == "ROXML")
						{
							if (!ParseREXXMLROXML(Data.ChildNodes[i])) return false;
						}
					}
				}
			}
			catch (XmlException)
			{
				return false;
			}
			return Result;
		}

		private static bool ParseREXXMLROXML(XmlNode Node)
		{
			bool Result = true;

			if (Node.HasChildNodes)
			{
				for (int i = 0; i < Node.ChildNodes.Count; i++)
				{
					if (Node.ChildNodes[i].Name == "settings")
					{
						if (!ParseREXXMLSettings(Node.ChildNodes[i])) return false;
					}
				}
			}

			return Result;
		}

		private static bool ParseREXXMLSettings(XmlNode Node)
		{
			bool Result = true;

			if (Node.HasChildNodes)
			{
				for (int i = 0; i < Node.ChildNodes.Count; i++)
				{
					if (Node.ChildNodes[i].Name == "control")
					{
						if (!ParseREXControl(Node.ChildNodes[i])) return false;
					}
				}
			}

			return Result;
		}

		private static bool ParseREXControl(XmlNode Node)
		{


			if (Node.HasChildNodes)
			{
				for (int i = 0; i < Node.ChildNodes.Count; i++)
				{
					if (Node.ChildNodes[i].Name == "version")
					{
						// A later version node overwrites the values from an earlier one.
						Control.VersionName = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i], "name");
						Control.CompatibileVersionName = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i], "compatibile");
					}
					if (Node.ChildNodes[i].Name == "product")
					{
						REXConfigurationProduct product = new REXConfigurationProduct();
						product.Name = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i], "name");
						product.Version = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i], "version");
						product.Versions = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i], "versions");
						product.Connection = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i], "connection");
						product.Platform = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i], "platform");
						product.ProgId = REXXMLHelper.GetAttributeAsString(Node.ChildNodes[i], "progid");

						// Product names are stored lower-cased, so lookups are case-insensitive on
						// the key, and for duplicate names the first entry seen wins.
						if (!Control.Products.ContainsKey(product.Name.ToLower()))
						{
							Control.Products.Add(product.Name.ToLower(), product);
						}
					}
				}
			}

			return true;
		}
	}
}
