/*
 * Holds an extension's runtime context in control, extension, product and engine parts, and
 * converts it to and from the flat REXApplicationContext. One engine is kept per presentation
 * technology, with None treated as Forms. The first read of an engine creates it and tries to load
 * REX.Engine.dll from Control's REX_EnginePath reference. Converting from the flat form turns
 * product arrays into dictionaries keyed by index strings, and converting back turns dictionary
 * values into arrays. Copying between contexts builds new control and product parts, optionally a
 * new extension part, and a new engine dictionary holding the source's entries.
 */
using System;
using System.Collections.Generic;
using REX.Common;

namespace Autodesk.REX.Framework
{
	public class REXContext
	{
		private REXContextControl		control;
		private REXContextProduct		product;
		/// <summary>
		/// Engine cache keyed by presentation technology; null until GetEngine, SetEngine or
		/// Engines first creates it.
		/// </summary>
		private Dictionary<REXPresentationTechnologyType, REXContextEngine>
										engines;
		private REXContextExtension		extension;

		/// <summary>
		/// Every part starts with empty dictionaries, so the Set methods can clear and fill them
		/// without null checks; no engine exists yet.
		/// </summary>
		public REXContext()
		{
			Control = new REXContextControl();
			Control.Parent = null;
			Control.Language = -1;
			Control.CultureInfoName = "";
			Control.UnitsSystem = REXUnitsSystemType.Metric;
			Control.EngineVersion = "";
			Control.Mode = REXMode.Dialog;
			Control.ControlMode = REXControlMode.ModalDialog;
			Control.References = new Dictionary<string, object>();
			Control.PresentationTechnology = REXPresentationTechnologyType.None;
			Extension = new REXContextExtension();
			Extension.Result = REXResultType.None;
			Extension.Name = "";
			Extension.Description = "";
			Extension.References = new Dictionary<string, object>();
			Product = new REXContextProduct();
			Product.Type = REXInterfaceType.None;
			Product.Objects = new Dictionary<string, object>();
			Product.Data = new Dictionary<string, string>();
			Product.Resources = new Dictionary<string, object>();
			Product.References = new Dictionary<string, object>();
			Product.Version = new Version();
			Product.VersionName = "";
		}
		/// <summary>
		/// The extension part is not copied, so this context keeps the empty extension the default
		/// constructor made.
		/// </summary>
		public REXContext(REXContext context)
			: this()
		{
			Set(this, context);
		}
		/// <summary>
		/// When extension is true, Extension is also replaced with a copy of the source's.
		/// </summary>
		public REXContext(REXContext context, Boolean extension)
			: this()
		{
			Set(this, context, extension);
		}
		public REXContext(REXApplicationContext context)
			: this()
		{
			Set(this, context);
		}

		public REXContextControl Control
		{
			get { return(control); }
			set { control = value; }
		}
		public REXContextProduct Product
		{
			get { return(product); }
			set { product = value; }
		}

		/// <summary>
		/// Returns the cached engine for the presentation. A missing engine is added to the cache
		/// before loading, so the loader runs only when the slot is first created, and a load that
		/// returns false leaves the engine cached with whatever members it had set.
		/// </summary>
		private REXContextEngine GetEngine(REXPresentationTechnologyType presentation)
		{
			if (engines == null)
			{
				engines = new Dictionary<REXPresentationTechnologyType, REXContextEngine>();
			}
			if (presentation == REXPresentationTechnologyType.None)
			{
				presentation = REXPresentationTechnologyType.Forms;
			}
			if (engines.ContainsKey(presentation))
			{
				return(engines[presentation]);
			}

			REXContextEngine Engine = new REXContextEngine();
			Engine.Preferences = null;
			Engine.Units = null;
			Engine.System = null;
			Engine.Manager = null;
			Engine.References = new Dictionary<string, object>();
			engines.Add(presentation, Engine);
			LoadEngineComponent(Engine, Control, presentation);
			return(Engine);
		}
		/// <summary>
		/// Replaces only a slot that already exists; for a presentation with no engine yet, the
		/// assignment has no effect.
		/// </summary>
		private void SetEngine(REXPresentationTechnologyType presentation, REXContextEngine engine)
		{
			if (engines == null)
			{
				engines = new Dictionary<REXPresentationTechnologyType, REXContextEngine>();
			}
			if (presentation == REXPresentationTechnologyType.None)
			{
				presentation = REXPresentationTechnologyType.Forms;
			}
			if (engines.ContainsKey(presentation))
			{
				engines[presentation] = engine;
			}
		}
		/// <summary>
		/// Returns false without loading when Control has no REX_EnginePath reference or it is
		/// empty, and true at once if System is already set. Otherwise it creates
		/// REX.Engine.REXEngine, takes Preferences and System from it, gets Units from Preferences,
		/// passes Control's units system to Units, and points System back at this context.
		/// </summary>
		private Boolean LoadEngineComponent(REXContextEngine engine, REXContextControl control, REXPresentationTechnologyType presentation)
		{
			// Step records the last stage reached, so a logged failure shows where it happened,
			// for example "Step: Units.UnitsSystem" followed by the path.
			String	Step = "Step: LoadEngineComponent";
			if (control.References.ContainsKey("REX_EnginePath") == false)
			{
				return(false);
			}

			String	EnginePath = control.References["REX_EnginePath"] as String;
			try
			{
				if (engine.System != null)
				{// It already is created
					return(true);
				}

				Step = "Step: EnginePath";
				if (EnginePath == "")
				{
					return(false);
				}

				// The path is joined to the file name with no separator, so REX_EnginePath must
				// already end with one.
				IREXEngine Loader = (IREXEngine)REXApplicationCaller.CreateAssemblyClass(EnginePath + "REX.Engine.dll", "REX.Engine.REXEngine");
				if (Loader != null)
				{
					Loader.PresentationTechnology = presentation;
					engine.Preferences = Loader.Preferences;
					engine.System = Loader.System;
				}
				else
				{
					// A null loader becomes an exception, so the catch below logs it and the
					// method returns false.
					throw new Exception("Engine class does not implement correct IREXEngine interface!");
				}

				Step = "Step: Preferences";
				if (engine.Preferences != null)
				{
					Step = "Step: Preferences.Units";
					engine.Units = engine.Preferences.Units();
					Step = "Step: Preferences.System";
					engine.Preferences.System = engine.System;
				}

				Step = "Step: Units";
				if (engine.Units != null)
				{
					Step = "Step: Units.UnitsSystem";
					engine.Units.UnitsSystem = control.UnitsSystem;
				}

				Step = "Step: End";
				engine.Manager = null;
				// All three interfaces are required. A missing one takes the same
				// log-and-return-false path.
				if (engine.Preferences == null ||
					engine.Units == null ||
					engine.System == null)
				{
					throw new Exception("Can't load engine components!");
				}

				Step = "Step: System";
				if (engine.System != null)
				{
					Step = "Step: System.Context";
					engine.System.Context = this;
				}

				return(true);
			}
			catch (Exception ex)
			{
				// Exceptions never leave this method; they are logged with the step and path, and
				// false is returned.
				REXLogger.Set("Engine");
				REXLogger.Log(REXErrors.ErrorCode.eENGINE_LOAD_ENGINE, (Step + " / " + EnginePath), ex);
				return(false);
			}
		}
		/// <summary>
		/// Lets the copying Set read and replace the whole engine cache; the getter creates it on
		/// demand.
		/// </summary>
		private Dictionary<REXPresentationTechnologyType, REXContextEngine> Engines
		{
			get
			{
				if (engines == null)
				{
					engines = new Dictionary<REXPresentationTechnologyType, REXContextEngine>();
				}
				return(engines);
			}
			set { engines = value; }
		}
		/// <summary>
		/// Reading Engine can create and load an engine, and changing
		/// Control.PresentationTechnology switches to another slot.
		/// </summary>
		public REXContextEngine Engine
		{
			get { return(GetEngine(Control.PresentationTechnology)); }
			set { SetEngine(Control.PresentationTechnology, value); }
		}
		public REXContextExtension Extension
		{
			get { return(extension); }
			set { extension = value; }
		}

		/// <summary>
		/// A null dictionary or a missing key yields null. The ref overloads never reassign Data,
		/// so they behave like the by-value ones.
		/// </summary>
		public static object GetObject(String Key, ref Dictionary<String, object> Data)
		{
			Object	Obj = null;
			if (Data != null)
			{
				Data.TryGetValue(Key, out Obj);
			}
			return(Obj);
		}
		/// <summary>
		/// Never returns null. TryGetValue sets Text to null on a miss, so a miss or a stored null
		/// both become "", as does a null dictionary.
		/// </summary>
		public static String GetObject(String Key, ref Dictionary<String, String> Data)
		{
			String	Text = "";
			if (Data != null)
			{
				Data.TryGetValue(Key, out Text);
			}
			if (Text == null)
			{
				Text = "";
			}
			return(Text);
		}
		public static object GetObject(String Key, Dictionary<String, object> Data)
		{
			Object	Obj = null;
			if (Data != null)
			{
				Data.TryGetValue(Key, out Obj);
			}
			return(Obj);
		}
		public static String GetObject(String Key, Dictionary<String, String> Data)
		{
			String	Text = "";
			if (Data != null)
			{
				Data.TryGetValue(Key, out Text);
			}
			if (Text == null)
			{
				Text = "";
			}
			return(Text);
		}
		public static void Set(REXContext ToContext, REXApplicationContext FromContext)
		{
			Set(ref ToContext, ref FromContext);
		}
		/// <summary>
		/// Reading ToContext.Engine here can create and load the engine for the target's current
		/// presentation, and the flat interfaces then overwrite its members.
		/// </summary>
		public static void Set(ref REXContext ToContext, ref REXApplicationContext FromContext)
		{
			ToContext.Control.EngineVersion = FromContext.EngineVersion;

			ToContext.Control.Parent = FromContext.Parent;
			ToContext.Control.Language = FromContext.Language;
			ToContext.Control.CultureInfoName = Autodesk.Common.AResourcesControl.Manager.GetCultureInfoName(FromContext.Language);
			ToContext.Control.UnitsSystem = FromContext.UnitsSystem;
			ToContext.Control.Mode = FromContext.Mode;
			ToContext.Control.ControlMode = FromContext.ControlMode;

			ToContext.Extension.Name = FromContext.Name;
			ToContext.Extension.Description = FromContext.Description;
			ToContext.Extension.Result = FromContext.Result;

			ToContext.Engine.Preferences = FromContext.Preferences;
			ToContext.Engine.Units = FromContext.Units;
			ToContext.Engine.System = FromContext.System;
			ToContext.Engine.Manager = FromContext.Manager;

			ToContext.Product.Type = FromContext.Product.Type;
			// Each product collection is cleared first so earlier entries do not remain. Array
			// items become entries keyed by index, so Objects {a, b} gives "0"→a and "1"→b.
			ToContext.Product.Objects.Clear();
			if (FromContext.Product.Objects != null)
			{
				for (int x = 0; x < FromContext.Product.Objects.Length; x++)
				{
					ToContext.Product.Objects.Set(x.ToString(), FromContext.Product.Objects[x]);
				}
			}
			ToContext.Product.Data.Clear();
			if (FromContext.Product.Data != null)
			{
				for (int x = 0; x < FromContext.Product.Data.Length; x++)
				{
					ToContext.Product.Data.Set(x.ToString(), FromContext.Product.Data[x]);
				}
			}
			// A non-empty product name is added to Data under REX_ProductName, next to the index
			// keys.
			if (FromContext.Product.Name != "" && FromContext.Product.Name != null)
			{
				ToContext.Product.Data.Set("REX_ProductName", FromContext.Product.Name);
			}
			ToContext.Product.Resources.Clear();
			if (FromContext.Product.Resources != null)
			{
				for (int x = 0; x < FromContext.Product.Resources.Length; x++)
				{
					ToContext.Product.Resources.Set(x.ToString(), FromContext.Product.Resources[x]);
				}
			}
			ToContext.Product.References.Clear();
			// The product object is passed as the REX_ProductObject reference, and the reverse Set
			// reads it back from there.
			if (FromContext.Product.Product != null)
			{
				ToContext.Product.References.Set("REX_ProductObject", FromContext.Product.Product);
			}
		}
		public static void Set(REXContext ToContext, REXContext FromContext)
		{
			Set(ref ToContext, ref FromContext, false);
		}
		public static void Set(ref REXContext ToContext, ref REXContext FromContext)
		{
			Set(ref ToContext, ref FromContext, false);
		}
		public static void Set(REXContext ToContext, REXContext FromContext, Boolean Extension)
		{
			Set(ref ToContext, ref FromContext, Extension);
		}
		/// <summary>
		/// Control and Product become new objects built from the source's parts, and Extension is
		/// replaced only when Extension is true. The engine cache becomes a new dictionary with the
		/// source's entries, so adding or removing slots later leaves the source's cache unchanged.
		/// </summary>
		public static void Set(ref REXContext ToContext, ref REXContext FromContext, Boolean Extension)
		{
			ToContext.Control = new REXContextControl(FromContext.Control);
			if (Extension == true)
			{
				ToContext.Extension = new REXContextExtension(FromContext.Extension);
			}
			ToContext.Engines = new Dictionary<REXPresentationTechnologyType, REXContextEngine>(FromContext.Engines);
			ToContext.Product = new REXContextProduct(FromContext.Product);
		}
		public static void Set(ref REXApplicationContext ToContext, ref REXContext FromContext)
		{
			ToContext.EngineVersion = FromContext.Control.EngineVersion;
			ToContext.Parent = FromContext.Control.Parent;
			ToContext.Language = FromContext.Control.Language;
			// -1 means unset, so the number is recovered from the culture name.
			if (ToContext.Language == -1)
			{
				ToContext.Language = Autodesk.Common.AResourcesControl.Manager.GetLanguage(FromContext.Control.CultureInfoName);
			}
			ToContext.UnitsSystem = FromContext.Control.UnitsSystem;
			ToContext.Mode = FromContext.Control.Mode;
			ToContext.ControlMode = FromContext.Control.ControlMode;

			ToContext.Name = FromContext.Extension.Name;
			ToContext.Description = FromContext.Extension.Description;
			ToContext.Result = FromContext.Extension.Result;

			// Reading FromContext.Engine can create and load an engine in the source context.
			ToContext.Preferences = FromContext.Engine.Preferences;
			ToContext.Units = FromContext.Engine.Units;
			ToContext.System = FromContext.Engine.System;
			ToContext.Manager = FromContext.Engine.Manager;

			ToContext.Product.Type = FromContext.Product.Type;
			// Arrays are filled in the dictionary's enumeration order, not sorted by key. An empty
			// dictionary leaves the target's existing array as it was.
			if (FromContext.Product.Objects.Count > 0)
			{
				ToContext.Product.Objects = new Object[FromContext.Product.Objects.Count];

				int	Cnt = 0;
				foreach (object Obj in FromContext.Product.Objects.Values)
				{
					ToContext.Product.Objects[Cnt] = Obj;
					Cnt++;
				}
			}
			if(FromContext.Product.Data.Count > 0)
			{
				ToContext.Product.Data = new String[FromContext.Product.Data.Count];

				int	Cnt = 0;
				foreach (string Obj in FromContext.Product.Data.Values)
				{
					ToContext.Product.Data[Cnt] = Obj;
					Cnt++;
				}
			}
			if(FromContext.Product.Resources.Count > 0)
			{
				ToContext.Product.Resources = new String[FromContext.Product.Resources.Count];

				int	Cnt = 0;
				foreach (string Obj in FromContext.Product.Resources.Values)
				{
					ToContext.Product.Resources[Cnt] = Obj;
					Cnt++;
				}
			}
			// Product.Product changes only when the REX_ProductObject reference exists; otherwise
			// the target keeps its previous value.
			if (FromContext.Product.References.TryGetValue("REX_ProductObject", out object Value))
			{
				ToContext.Product.Product = Value;
			}
		}
	}
}
