/*
 * Stores and reads extension data on Revit elements through the REXStorage* classes, and falls
 * back to a REXBaseParameters instance when Setup created one. Setup must run first, because it
 * sets the application fields that every other method reads. Extension ids are found by walking
 * the active selection, swapping rebars and openings for their host elements, and reading the keys
 * in each host's extension storage. The project information element holds the regional settings
 * and the dynamic update flags. Each storage object is opened in a using block and disposed as
 * soon as its read or write is done.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

using Autodesk.REX.Framework;

using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

using REX.Common.Parameters;
using REX.Common.Revit.Parameters;

namespace REX.Common.Revit.Storage
{
	/// <summary>
	/// Implements IREXStorageGeneral for Revit elements. An instance can't be used until Setup has
	/// filled its application fields.
	/// </summary>
	public class REXStorageGeneral : IREXStorageGeneral<Element>
	{

		#region Fields

		Autodesk.Revit.ApplicationServices.Application revitApp;
		UIApplication revitAppUI;
		/// <summary>
		/// Parameter-based fallback storage. It stays null unless Setup asked for parameter support
		/// and the project information already has the marker parameter, so every fallback path
		/// checks it for null first.
		/// </summary>
		REXBaseParameters parameters;

		#endregion Fields

		#region Constructors

		public REXStorageGeneral()
			: base()
		{
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// The UIApplication is created before the parameter check because ParametersExists reads
		/// the active document through revitAppUI. Always returns true; with no open document
		/// ParametersExists returns false and no fallback is created.
		/// </summary>
		public bool Setup(Autodesk.Revit.ApplicationServices.Application revitApp, bool supportParameters)
		{
			this.revitApp = revitApp;
			this.revitAppUI = new UIApplication(revitApp);

			if (supportParameters && ParametersExists())
			{
				this.parameters = new REXBaseParameters();
				this.parameters.Setup(revitApp, null);
			}

			return true;
		}

		/// <summary>
		/// Turns parameter support on by default.
		/// </summary>
		public bool Setup(Autodesk.Revit.ApplicationServices.Application revitApp)
		{
			return Setup(revitApp, true);
		}

		/// <summary>
		/// Guards operations that need an open document. It is true only when both application
		/// fields are set and there is an active UI document holding a document.
		/// </summary>
		bool Valid()
		{
			if (revitApp == null)
			{
				return false;
			}

			if (revitAppUI == null)
			{
				return false;
			}

			if (revitAppUI.ActiveUIDocument == null)
			{
				return false;
			}

			if (revitAppUI.ActiveUIDocument.Document == null)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Check existing parameters in host element.
		/// </summary>
		/// <param name="element">Host element (default is the project information).</param>
		/// <returns>True if exists.</returns>
		public bool ParametersExists(Element element = null)
		{
			// Looks for a shared parameter by its fixed GUID. Any exception, such as no active
			// document or Setup not yet called, gives false.
			try
			{
				if (element == null)
				{
					element = revitAppUI.ActiveUIDocument.Document.ProjectInformation;
				}

				return (element.get_Parameter(new Guid("{AE42A8AA-65D1-425b-904D-9CB09949ACD9}")) != null);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Save regional settings in host element.
		/// </summary>
		/// <param name="preferences">REX preferences.</param>
		/// <returns>True if saved.</returns>
		public virtual bool SaveRegionalSettings(IREXPreferences2 preferences)
		{
			if (preferences == null)
			{
				return false;
			}

			if (Valid() == false)
			{
				return false;
			}

			Element element = this.revitAppUI.ActiveUIDocument.Document.ProjectInformation;
			string xml = "";
			// Serializes the settings into xml. If that fails, nothing is written and the method
			// returns false.
			if (preferences.RegionalSettings.Save(ref xml))
			{
				using (var profile = new REXStorageRegionalSettings(element, false))
				{
					// The storage is made writable before the xml is assigned, while
					// LoadRegionalSettings opens it read-only.
					profile.ReadOnly = false;
					profile.RegionalSettingsXML = xml;
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// Load regional settings from host element.
		/// </summary>
		/// <param name="preferences">REX preferences.</param>
		/// <returns>True if loaded.</returns>
		public virtual bool LoadRegionalSettings(IREXPreferences2 preferences)
		{
			if (preferences == null)
			{
				return false;
			}

			if (Valid() == false)
			{
				return false;
			}

			using (var profile = new REXStorageRegionalSettings(this.revitAppUI.ActiveUIDocument.Document.ProjectInformation, false))
			{
				profile.ReadOnly = true;
				// Data in the storage takes precedence, and the parameter fallback is used only
				// when nothing was loaded. When neither source has data the method returns false.
				if (profile.IsLoaded)
				{
					string xml = profile.RegionalSettingsXML;
					return preferences.RegionalSettings.Load(ref xml);
				}
				else if (this.parameters != null)
				{
					return this.parameters.LoadRegionalSettings(preferences);
				}
			}

			return false;
		}

		public virtual string GetExtensionIdFromSelection()
		{
			Element hostElementRet = null;
			return GetExtensionIdFromSelection(ref hostElementRet);
		}

		/// <summary>
		/// A non-null hostElementRet is tried first as a hint. Otherwise the selected elements are
		/// scanned in selection order, the first non-empty id wins, and hostElementRet is set to
		/// the element holding it. Returns an empty string when nothing matches.
		/// </summary>
		public virtual string GetExtensionIdFromSelection(ref Element hostElementRet)
		{
			string name = "";

			if (hostElementRet != null)
			{
				name = GetExtensionIdFromElement(hostElementRet, ref hostElementRet);
				if (name != "" && name != null)
				{
					return name;
				}
			}

			foreach (ElementId id in revitAppUI.ActiveUIDocument.Selection.GetElementIds())
			{
				Element element = revitAppUI.ActiveUIDocument.Document.GetElement(id);
				if (element != null)
				{
					name = GetExtensionIdFromElement(element, ref hostElementRet);
					if (name != "" && name != null)
					{
						return name;
					}
				}
			}

			return name;
		}

		public virtual string GetExtensionIdFromElement(Element element, ref Element hostElementRet)
		{
			return GetExtensionIdFromElement(element, ref hostElementRet, true);
		}

		public virtual string GetExtensionIdFromElement(Element element, ref Element hostElementRet, bool recognizeHost)
		{
			string name = "";

			if (element == null)
			{
				return name;
			}

			// Only elements whose state is LOADED, LOADED_CHILD or LOADED_OTHER are searched. A
			// NEW element gives an empty string without its extension storage being opened.
			REXParameter.ParameterState mode = State(element);
			if ((mode == REXParameter.ParameterState.LOADED) ||
				(mode == REXParameter.ParameterState.LOADED_CHILD) ||
				(mode == REXParameter.ParameterState.LOADED_OTHER))
			{
				List<Element> subelements = new List<Element>();
				List<string> rets = this.GetExtensionsIdFromElement(element, ref subelements, recognizeHost);
				if (rets != null)
				{
					if (rets.Count > 0)
					{
						// Returns the first id together with its host, relying on the two lists
						// being index-aligned.
						hostElementRet = subelements[0];
						return rets[0];
					}
				}
			}

			return name;
		}

		public virtual string[] GetExtensionsIdFromSelection()
		{
			Element hostElementRet = null;
			return GetExtensionsIdFromSelection(ref hostElementRet);
		}

		public virtual string[] GetExtensionsIdFromSelection(ref Element hostElementRet)
		{
			return GetExtensionsListIdFromSelection(ref hostElementRet).ToArray();
		}

		/// <summary>
		/// Wraps the single host in a list so the list overload can both seed and return it. Items
		/// are only appended, so afterwards hostElementRet is still the seed when one was passed,
		/// or else the first host found.
		/// </summary>
		public virtual List<string> GetExtensionsListIdFromSelection(ref Element hostElementRet)
		{
			List<Element> hostElementRetList = new List<Element>();

			if (hostElementRet != null)
			{
				hostElementRetList.Add(hostElementRet);
			}

			List<string> rets = GetExtensionsListIdFromSelection(ref hostElementRetList);

			if (hostElementRetList.Count > 0)
			{
				hostElementRet = hostElementRetList[0];
			}

			return rets;
		}

		public virtual List<string> GetExtensionsListIdFromSelection(ref List<Element> hostElementsRet)
		{
			return GetExtensionsListIdFromSelection(ref hostElementsRet, false);
		}

		/// <summary>
		/// With explicite true, an id is added once for each host element whose id is not yet in
		/// hostElementsRet. With explicite false, each id string is added once, paired with the
		/// first host that had it. Example: two walls that both carry key A give [A, A] with
		/// explicite and [A] without it. Two rebars in the same wall give [A] either way, because
		/// the wall is added after the first rebar.
		/// </summary>
		public virtual List<string> GetExtensionsListIdFromSelection(ref List<Element> hostElementsRet, bool explicite)

		{
			List<string> rets = new List<string>();

			// Both branches run the same scan. In explicite mode, hosts already in the seeded list
			// count as seen, so ids stored on a seeded host are skipped.
			if ((hostElementsRet != null) && (hostElementsRet.Count > 0))
			{
				foreach (ElementId id in revitAppUI.ActiveUIDocument.Selection.GetElementIds())
				{
					Element element = revitAppUI.ActiveUIDocument.Document.GetElement(id);

					if (element != null)
					{
						List<Element> subelements = new List<Element>();
						List<string> subrets = this.GetExtensionsIdFromElement(element, ref subelements);
						if (subrets != null)
						{
							if (subrets.Count > 0)
							{
								for (int j = 0; j < subrets.Count; j++)
								{
									if (explicite)
									{
										if (hostElementsRet.Find((Element el) =>
										{
											return (subelements[j].Id.Value == el.Id.Value);
										}) == null)
										{
											rets.Add(subrets[j]);
											hostElementsRet.Add(subelements[j]);
										}
									}
									else
									{
										if (!(rets.Contains(subrets[j])))
										{
											rets.Add(subrets[j]);
											hostElementsRet.Add(subelements[j]);
										}
									}
								}
							}
						}
					}
				}

				return rets;
			}
			else
			{
				foreach (ElementId id in revitAppUI.ActiveUIDocument.Selection.GetElementIds())
				{
					Element element = revitAppUI.ActiveUIDocument.Document.GetElement(id);

					if (element != null)
					{
						List<Element> subelements = new List<Element>();
						List<string> subrets = this.GetExtensionsIdFromElement(element, ref subelements);
						if (subrets != null)
						{
							if (subrets.Count > 0)
							{
								for (int j = 0; j < subrets.Count; j++)
								{
									if (explicite)
									{
										if (hostElementsRet.Find((Element el) =>
										{
											return (subelements[j].Id.Value == el.Id.Value);
										}) == null)
										{
											rets.Add(subrets[j]);
											hostElementsRet.Add(subelements[j]);
										}
									}
									else
									{
										if (!(rets.Contains(subrets[j])))
										{
											rets.Add(subrets[j]);
											hostElementsRet.Add(subelements[j]);
										}
									}
								}
							}
						}
					}
				}

				return rets;
			}
		}

		public virtual List<string> GetExtensionsIdFromElement(Element element, ref List<Element> hostElementsRet)
		{
			return GetExtensionsIdFromElement(element, ref hostElementsRet, true);
		}

		/// <summary>
		/// When recognizeHost is set, a rebar or opening is replaced by its host; otherwise the
		/// element itself is used. Every key in the host's extension storage is returned, and the
		/// host is appended once per key so the two lists stay index-aligned for callers that pair
		/// rets[j] with hosts[j].
		/// </summary>
		public virtual List<string> GetExtensionsIdFromElement(Element element, ref List<Element> hostElementsRet, bool recognizeHost)
		{
			Element hostElement = null;
			if (recognizeHost)
			{
				hostElement = GetHostElement(element);
			}

			if (hostElement == null) hostElement = element;
			if (hostElement == null)
			{
				return null;
			}

			List<string> rets = new List<string>();
			using (var extensions = new REXStorageExtensions(hostElement, false))
			{
				foreach (string key in extensions.Extensions.Keys)
				{
					rets.Add(key);
					if (hostElementsRet != null)
					{
						hostElementsRet.Add(hostElement);
					}
				}
			}

			// Fallback results come after the storage keys, so storage ids come first. The
			// fallback receives the original element and the same recognizeHost flag.
			if (this.parameters != null)
			{
				List<Element> hostElements = new List<Element>();
				rets.AddRange(this.parameters.GetExtensionsIdFromElement(element, ref hostElements, recognizeHost));
				hostElementsRet.AddRange(hostElements);
			}

			return rets;
		}

		/// <summary>
		/// Defaults to counting distinct hosts rather than raw selected elements.
		/// </summary>
		public virtual bool Multiselection()
		{
			return Multiselection(true);
		}

		/// <summary>
		/// Returns a rebar's host, looked up by its host id, or an opening's Host. Any other
		/// element, or a host that can't be found, gives null, and callers then use the element
		/// itself.
		/// </summary>
		public Element GetHostElement(Element Element)
		{
			if (Element != null)
			{
				if (Element is Rebar)
				{
					Rebar rebar = Element as Rebar;
					if (rebar != null)
					{
						Element host = rebar.Document.GetElement(rebar.GetHostId());
						if (host != null)
						{
							return host;
						}
					}
				}

				if (Element is Opening)
				{
					Opening opening = Element as Opening;
					if (opening != null)
					{
						var host = opening.Host;
						if (host != null)
						{
							return host;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// With hostsOnly, the selection counts as multiple only when it spans at least two
		/// distinct host ids, so several rebars in one wall count as one. Without it, any selection
		/// of more than one element counts.
		/// </summary>
		public virtual bool Multiselection(bool hostsOnly)
		{
			if (hostsOnly)
			{
				Element el_ = null;
				foreach (ElementId id in revitAppUI.ActiveUIDocument.Selection.GetElementIds())
				{
					Element element = revitAppUI.ActiveUIDocument.Document.GetElement(id);

					if (element != null)
					{
						Element host = GetHostElement(element);
						if (host == null) host = element;

						// The first resolved host becomes the reference, and any later host with a
						// different id ends the scan early with true.
						if (host != null && el_ == null)
						{
							el_ = host;
						}
						else if (host != null && el_ != null && host.Id.Value != el_.Id.Value)
						{
							return true;
						}
					}
				}

				return false;
			}
			else
			{
				return (revitAppUI.ActiveUIDocument.Selection.GetElementIds().Count > 1);
			}
		}

		/// <summary>
		/// Skips host resolution, so only data stored on the element itself counts; the fallback is
		/// consulted only when no such id is found.
		/// </summary>
		public virtual bool IsExtensionsData(Element element)
		{
			Element el = null;

			return
				!string.IsNullOrEmpty(GetExtensionIdFromElement(element, ref el, false)) ||
				(this.parameters == null ? false : this.parameters.IsExtensionsData(element));
		}

		public virtual bool NoSelection()
		{
			return (revitAppUI.ActiveUIDocument.Selection.GetElementIds().Count == 0);
		}

		/// <summary>
		/// Writes the value under the parameter type's enum name. Always returns true and leaves
		/// value unchanged.
		/// </summary>
		public virtual bool SetValue(Element element, REXParameter.ParameterType type, ref string value)
		{
			using (var parameters = new REXStorageCommon(element, false))
			{
				parameters.ReadOnly = false;
				parameters.SetParameter(type.ToString(), value);
			}

			return true;
		}

		/// <summary>
		/// Reads by enum name. A null or empty value falls through to the fallback when one exists;
		/// otherwise that null or empty value is returned.
		/// </summary>
		public virtual string GetValue(Element element, REXParameter.ParameterType type)
		{
			using (var parameters = new REXStorageCommon(element, false))
			{
				string value = parameters.GetParameter(type.ToString());
				if (string.IsNullOrEmpty(value))
				{
					if (this.parameters != null)
					{
						return this.parameters.GetValue(element, type);
					}
				}

				return value;
			}
		}

		/// <summary>
		/// Joining the element-type filter with its inverted form matches every element in the
		/// active document, types and instances alike.
		/// </summary>
		public IList<Element> GetElements()
		{
			return new List<Element>(
				new FilteredElementCollector(this.revitAppUI.ActiveUIDocument.Document).WherePasses(
					new LogicalOrFilter(new ElementIsElementTypeFilter(), new ElementIsElementTypeFilter(true))));
		}

		#region Utils

		/// <summary>
		/// Compares the element id recorded in storage with the element's own id: -1 gives NEW, a
		/// different id gives LOADED_OTHER and the same id gives LOADED. When the storage isn't
		/// loaded the fallback decides, and with no fallback the result is NEW.
		/// </summary>
		public virtual REXParameter.ParameterState State(Element element)
		{
			using (var parameters = new REXStorageCommon(element, false))
			{
				if (parameters.IsLoaded)
				{
					if (parameters.ElementId == -1)
					{
						return REXParameter.ParameterState.NEW;
					}
					else if (parameters.ElementId != element.Id.Value)
					{
						return REXParameter.ParameterState.LOADED_OTHER;
					}
					else if (parameters.ElementId == element.Id.Value)
					{
						return REXParameter.ParameterState.LOADED;
					}
				}
				else if (this.parameters != null)
				{
					return this.parameters.State(element);
				}
			}

			return REXParameter.ParameterState.NEW;
		}

		#endregion Utils

		#region Dynamic update

		/// <summary>
		/// A passed document wins; otherwise the active document is used, which needs one to be
		/// open.
		/// </summary>
		Element GetProjectInformation(Autodesk.Revit.DB.Document document = null)
		{
			if (document != null)
			{
				return document.ProjectInformation;
			}
			else
			{
				return this.revitAppUI.ActiveUIDocument.Document.ProjectInformation;
			}
		}

		/// <summary>
		/// Returns defaultValue when there is no active document, even if a document was passed in.
		/// Otherwise it returns the stored global flag.
		/// </summary>
		public bool IsGlobalDynamicUpdateEnabled(Document document = null, bool defaultValue = true)
		{
			if (Valid() == false)
			{
				return defaultValue;
			}

			Element element = GetProjectInformation(document);
			if (element == null)
			{
				return false;
			}

			using (var profile = new REXStorageProjectInformation(element, false))
			{
				return profile.EnableDynamicUpdate;
			}
		}

		/// <summary>
		/// Reads one extension's flag. A name missing from the stored dictionary counts as enabled.
		/// </summary>
		public bool IsGlobalDynamicUpdateEnabled(string name, Document document = null, bool defaultValue = true)
		{
			if (Valid() == false)
			{
				return defaultValue;
			}

			Element element = GetProjectInformation(document);
			if (element == null)
			{
				return false;
			}

			using (var profile = new REXStorageProjectInformation(element, false))
			{
				if (profile.DynamicUpdateExtensions.ContainsKey(name))
				{
					return profile.DynamicUpdateExtensions[name];
				}
			}

			return true;
		}

		/// <summary>
		/// enableDynamicUpdate is false whenever null is returned.
		/// </summary>
		public Dictionary<string, bool> GetDynamicUpdateSettings(out bool enableDynamicUpdate, Document document = null)
		{
			enableDynamicUpdate = false;

			if (Valid() == false)
			{
				return null;
			}

			Element element = GetProjectInformation(document);
			if (element == null)
			{
				return null;
			}

			using (var profile = new REXStorageProjectInformation(element, false))
			{
				enableDynamicUpdate = profile.EnableDynamicUpdate;
				return profile.DynamicUpdateExtensions;
			}
		}

		/// <summary>
		/// Replaces both the global flag and the whole per-extension dictionary. Does nothing
		/// without an active document.
		/// </summary>
		public void SetDynamicUpdateSettings(Dictionary<string, bool> extensionsSettings, bool enableDynamicUpdate, Document document = null)
		{
			if (Valid() == false)
			{
				return;
			}

			Element element = GetProjectInformation(document);
			if (element == null)
			{
				return;
			}

			using (var profile = new REXStorageProjectInformation(element, false))
			{
				profile.ReadOnly = false;
				profile.EnableDynamicUpdate = enableDynamicUpdate;
				profile.DynamicUpdateExtensions = extensionsSettings;
			}
		}

		/// <summary>
		/// Sets only the global flag and leaves the per-extension entries as they are.
		/// </summary>
		public void EnableGlobalDynamicUpdate(bool enable, Document document = null)
		{
			Element element = GetProjectInformation(document);
			if (element == null)
			{
				return;
			}

			using (var profile = new REXStorageProjectInformation(element, false))
			{
				profile.ReadOnly = false;
				profile.EnableDynamicUpdate = enable;
			}
		}

		/// <summary>
		/// Adds or updates one extension's flag and leaves the others untouched.
		/// </summary>
		public void EnableGlobalDynamicUpdate(string name, bool enable, Document document = null)
		{
			if (Valid() == false)
			{
				return;
			}

			Element element = GetProjectInformation(document);
			if (element == null)
			{
				return;
			}

			using (var profile = new REXStorageProjectInformation(element, false))
			{
				profile.ReadOnly = false;
				if (profile.DynamicUpdateExtensions.ContainsKey(name))
				{
					profile.DynamicUpdateExtensions[name] = enable;
				}
				else
				{
					profile.DynamicUpdateExtensions.Add(name, enable);
				}
			}
		}

		#endregion Dynamic update

		#endregion Methods

	}
}
