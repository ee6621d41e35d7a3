/*
 * Four context holders: product, control, engine and extension. Each has a default constructor
 * that leaves its dictionaries null and a copy constructor. A copy makes new dictionaries holding
 * the same entries, so the values and referenced objects stay shared with the source. Only the
 * product Version is cloned. Because a Dictionary constructor throws ArgumentNullException on a
 * null source, each copy constructor needs the source's dictionaries to be non-null.
 */
using System;
using System.Collections.Generic;
using Autodesk.REX.Framework;

namespace Autodesk.REX.Framework
{
	public class REXContextProduct
	{
		private REXInterfaceType type;
		/// <summary>
		/// These dictionaries are null until set, and the copy constructor below needs all four to
		/// be set on its source.
		/// </summary>
		private Dictionary<string, object> objects = null;
		private Dictionary<string, string> data = null;
		private Dictionary<string, object> resources = null;
		private Dictionary<string, object> references = null;

		private Version version = null;
		private string versionName = null;

		public REXContextProduct()
		{ }

		/// <summary>
		/// Adding or removing keys in the copy leaves the source unchanged, but objects stored as
		/// values are the same instances in both.
		/// </summary>
		public REXContextProduct(REXContextProduct contextProduct)
		{

			Type = contextProduct.Type;
			References = new Dictionary<string, object>(contextProduct.References);
			Objects = new Dictionary<string, object>(contextProduct.Objects);
			Data = new Dictionary<string, string>(contextProduct.Data);
			Resources = new Dictionary<string, object>(contextProduct.Resources);
			if (contextProduct.Version != null)
			{
				// The copy gets its own Version instance, and a null Version stays null.
				Version = (Version)contextProduct.Version.Clone();
			}
			else
			{
				Version = null;
			}
			VersionName = contextProduct.VersionName;
		}

		public REXInterfaceType Type { get { return type; } set { type = value; } }

		public Dictionary<string, object> Objects { get { return objects; } set { objects = value; } }

		public Dictionary<string, string> Data { get { return data; } set { data = value; } }

		public Dictionary<string, object> Resources { get { return resources; } set { resources = value; } }

		public Dictionary<string, object> References { get { return references; } set { references = value; } }

		public Version Version { get { return version; } set { version = value; } }

		public string VersionName { get { return versionName; } set { versionName = value; } }
	}

	public class REXContextControl
	{
		private string engineVersion;
		private object parent = null;
		private REXUnitsSystemType unitsSystem;
		private REXMode mode;
		private REXControlMode controlMode;
		private Dictionary<string, object> references = null;
		/// <summary>
		/// Language starts at 0, while CultureInfoName starts null; the two are set independently.
		/// </summary>
		private int language = 0;
		private string cultureInfoName;
		private REXPresentationTechnologyType presentationTechnology;

		public REXContextControl() { }

		/// <summary>
		/// Parent and the scalar settings are copied as they are, and only References gets a new
		/// dictionary, which must not be null on the source.
		/// </summary>
		public REXContextControl(REXContextControl contextControl)
		{
			EngineVersion = contextControl.EngineVersion;
			Parent = contextControl.Parent;
			Language = contextControl.Language;
			CultureInfoName = contextControl.CultureInfoName;
			UnitsSystem = contextControl.UnitsSystem;
			Mode = contextControl.Mode;
			ControlMode = contextControl.ControlMode;
			PresentationTechnology = contextControl.PresentationTechnology;
			References = new Dictionary<string, object>(contextControl.References);
		}

		public string EngineVersion { get { return engineVersion; } set { engineVersion = value; } }
		public object Parent { get { return parent; } set { parent = value; } }
		public REXUnitsSystemType UnitsSystem { get { return unitsSystem; } set { unitsSystem = value; } }
		public REXMode Mode { get { return mode; } set { mode = value; } }
		public REXControlMode ControlMode { get { return controlMode; } set { controlMode = value; } }
		public Dictionary<string, object> References { get { return references; } set { references = value; } }
		public int Language { get { return language; } set { language = value; } }
		public string CultureInfoName { get { return cultureInfoName; } set { cultureInfoName = value; } }

		public REXPresentationTechnologyType PresentationTechnology { get { return presentationTechnology; } set { presentationTechnology = value; } }
	}

	public class REXContextEngine
	{
		private IREXPreferences preferences = null;
		private IREXUnits units = null;
		private IREXSystem system = null;
		private IREXManager manager = null;
		private Dictionary<string, object> references = null;

		public REXContextEngine()
		{ }

		/// <summary>
		/// The preferences, units, system and manager services are shared with the source by
		/// reference; only References is a new dictionary.
		/// </summary>
		public REXContextEngine(REXContextEngine contextEngine)
		{
			Preferences = contextEngine.Preferences;
			Units = contextEngine.Units;
			System = contextEngine.System;
			Manager = contextEngine.Manager;
			References = new Dictionary<string, object>(contextEngine.References);
		}

		public IREXPreferences Preferences { get { return preferences; } set { preferences = value; } }

		public IREXUnits Units { get { return units; } set { units = value; } }

		public IREXSystem System { get { return system; } set { system = value; } }

		public IREXManager Manager { get { return manager; } set { manager = value; } }

		public Dictionary<string, object> References { get { return references; } set { references = value; } }
	}

	public class REXContextExtension
	{
		private string name;
		private string description;
		private REXResultType result;
		private Dictionary<string, object> references = null;

		public REXContextExtension()
		{ }

		/// <summary>
		/// Name, Description and Result are copied; References becomes a new dictionary with the
		/// same entries and requires a non-null source.
		/// </summary>
		public REXContextExtension(REXContextExtension contextExtension)
		{
			Name = contextExtension.Name;
			Description = contextExtension.Description;
			Result = contextExtension.Result;
			References = new Dictionary<string, object>(contextExtension.References);
		}

		public string Name { get { return name; } set { name = value; } }

		public string Description { get { return description; } set { description = value; } }

		public REXResultType Result { get { return result; } set { result = value; } }

		public Dictionary<string, object> References { get { return references; } set { references = value; } }
	}
}
