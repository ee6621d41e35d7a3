/*
 * Keeps one naming setting per element type and uses these settings to name element groups.
 * Construction reads a definition file from a culture folder next to the assembly, keeping only
 * the types in ElementTypes. It then overlays the user's saved selections and extra values from a
 * per-user settings file. Each setting's SelectedValueChanged goes to one handler, which raises
 * the change again and writes every setting back to the user file; _suspendUserSettingsSaving
 * stops those writes while loading. ApplyNamingToGroups builds each group's name from its mark or
 * from its type's selected value, adding numbers or element IDs to tell groups apart.
 */
namespace REX.Elements.Main
{
	using System.Collections.Generic;
	using System.IO;
	using System.Reflection;
	using System.Xml;
	using System.Xml.XPath;

	using Autodesk.REX.Framework;

	using REX.API;
	using REX.Common;

	/// <summary>
	/// Store information about naming elements
	/// </summary>
	internal class ElementsNaming
	{
		#region consts

		private const string _queryForNaming = "ROXML/naming";
		private const string _elementTagName = "element";
		private const string _typeAttributeName = "type";
		private const string _selectedValueAttributeName = "selectedValue";

		private const string _defaultNamingFileName = "naming.xml";
		private const string _namingUserSettingsFileName = "namingSettings.xml";

		private const string _emptyUserSettingsXml = "<?xml version='1.0' encoding='utf-8'?>\n<ROXML version='1.0'>\n" +
			"  <header>\n    <contents type='configuration' version='1.5'/>\n" +
			"    <product type='component' category='library' technology='.net' name='REX'/>\n" +
			"  </header>\n" +
			"  <naming>\n" +
			"  </naming>\n" +
			"</ROXML>\n";

		#endregion

		/// <summary>
		/// Set while either load method runs, so that SelectedValue changes made during loading do
		/// not call SaveUserSettings; it is reset in finally so that a failed load does not leave
		/// saving switched off.
		/// </summary>
		private bool _suspendUserSettingsSaving;

		#region Construct

		public ElementsNaming()
		{
			// Without a list of types, every element type is taken.
			ElementTypes = (ElementType)~0;
			Initialize();
		}

		public ElementsNaming(ElementType types)
		{
			ElementTypes = types;
			Initialize();
		}

		/// <summary>
		/// The order matters: user settings are applied only to types that the definition file has
		/// already put into NamingSettings.
		/// </summary>
		private void Initialize()
		{
			NamingSettings = new Dictionary<ElementType, NamingSetting>();
			LoadDefinitionFromDafaultXml();
			LoadUserSettings();
		}
		#endregion Construct

		#region Properties
		public ElementType ElementTypes { get; set; }
		#endregion Properties

		internal bool LoadDefinitionFromDafaultXml()
		{
			// The file is looked up in a subfolder named after the current thread culture; with
			// culture "en-US" the path is the assembly folder, then en-US, then naming.xml.
			var configPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
				System.Threading.Thread.CurrentThread.CurrentCulture.Name), _defaultNamingFileName);
			return LoadDefinitionFromXml(configPath);
		}

		/// <summary>
		/// NamingSettings is replaced with a new dictionary before reading, so earlier settings are
		/// dropped even when the file cannot be opened. Returns false only after logging a missing
		/// file, a missing folder or malformed XML.
		/// </summary>
		public bool LoadDefinitionFromXml(string pathNaming)
		{
			NamingSettings = new Dictionary<ElementType, NamingSetting>();
			bool result = false;

			try
			{
				_suspendUserSettingsSaving = true;
				XPathDocument locDoc = new XPathDocument(pathNaming);
				foreach (XPathNavigator node in locDoc.CreateNavigator().Select("ROXML/naming/element"))
				{
					var loadResult = NamingSetting.LoadFromXml(node);
					if (loadResult.HasValue)
					{
						// only types allowed for this instance are taken
						if ((loadResult.Value.Key & ElementTypes) != 0)
						{
							// When a type appears twice, the first entry wins; later entries are
							// neither stored nor subscribed to.
							if (!NamingSettings.ContainsKey(loadResult.Value.Key))
							{
								NamingSettings.Add(loadResult.Value.Key, loadResult.Value.Value);
								// This subscription is what makes later changes to the setting be
								// raised again and saved.
								loadResult.Value.Value.SelectedValueChanged += new System.EventHandler(Value_SelectedValueChanged);
							}
						}
					}
				}
				result = true;
			}
			catch (FileNotFoundException ex)
			{
				REXLogger.Log(ex.Message, ex);
			}
			catch (DirectoryNotFoundException ex)
			{
				REXLogger.Log(ex.Message, ex);
			}
			catch (XmlException ex)
			{
				REXLogger.Log(ex.Message, ex);
			}
			finally
			{
				_suspendUserSettingsSaving = false;
			}

			return result;
		}

		private void LoadUserSettings()
		{
			try
			{
				_suspendUserSettingsSaving = true;
				var settingsPath = GetUserSettingsPath();
				// If there is no user file, the defaults from the definition file stay as they
				// are.
				if (File.Exists(settingsPath))
				{
					XmlDocument doc = new XmlDocument();
					doc.Load(settingsPath);
					foreach (XmlElement node in doc.SelectNodes(_queryForNaming + "/" + _elementTagName))
					{
						XmlAttribute typeAttribute = node.Attributes[_typeAttributeName];
						XmlAttribute selectedValueAttribute = node.Attributes[_selectedValueAttributeName];
						if (typeAttribute != null && selectedValueAttribute != null)
						{
							try
							{
								// Enum.Parse throws ArgumentException for an unknown type name;
								// the inner catch logs it and skips only this entry.
								ElementType type = (ElementType)System.Enum.Parse(typeof(ElementType), typeAttribute.Value);
								var selectedValue = selectedValueAttribute.Value;
								// Entries for types that are missing from the definition, or
								// excluded by ElementTypes, are ignored.
								if (NamingSettings.ContainsKey(type))
								{
									// The saved selection is applied even if it is not in Values.
									// Saving is suspended here, but the outer SelectedValueChanged
									// event is still raised.
									NamingSettings[type].SelectedValue = selectedValue;

									// The text of each child is a stored value; it is appended
									// only if the list does not already contain it.
									foreach (XmlElement value in node.ChildNodes)
									{
										if (!NamingSettings[type].Values.Contains(value.InnerText))
										{
											NamingSettings[type].Values.Add(value.InnerText);
										}
									}
								}
							}
							catch (System.ArgumentException ex)
							{
								REXLogger.Log(ex.Message, ex);
							}
						}
					}
				}
			}
			catch (FileNotFoundException ex)
			{
				REXLogger.Log(ex.Message, ex);
			}
			catch (XmlException ex)
			{
				REXLogger.Log(ex.Message, ex);
			}
			finally
			{
				_suspendUserSettingsSaving = false;
			}
		}

		/// <summary>
		/// Rewrites the entry of every setting in NamingSettings, not only the one passed in, and
		/// merges them into whatever the existing file holds.
		/// </summary>
		private void SaveUserSettings(NamingSetting namingSetting)
		{
			XmlDocument settingsDoc = new XmlDocument();
			try
			{
				// A corrupt file, a missing file or a missing folder falls back to the template,
				// so the save starts from a document with an empty naming element.
				settingsDoc.Load(GetUserSettingsPath());
			}
			catch (XmlException)
			{
				// settings file corrupt, opening default settings
				settingsDoc.LoadXml(_emptyUserSettingsXml);
			}
			catch (FileNotFoundException)
			{
				settingsDoc.LoadXml(_emptyUserSettingsXml);
			}
			catch (DirectoryNotFoundException)
			{
				settingsDoc.LoadXml(_emptyUserSettingsXml);
			}

			try
			{
				foreach (var type in NamingSettings.Keys)
				{
					NamingSetting namingSet = NamingSettings[type];
					// Builds a query of the form element[@type="X"], where X is the type name, to
					// find this type's existing entry.
					string query = _elementTagName + "[@" + _typeAttributeName + "=\"" + type.ToString() + "\"]";
					XmlNode node = settingsDoc.SelectSingleNode(_queryForNaming + "/" + query);
					if (node == null)
					{
						// New entries are appended under ROXML/naming, which the fallback template
						// provides.
						XmlNode naming = settingsDoc.SelectSingleNode(_queryForNaming);
						node = settingsDoc.CreateElement(_elementTagName);
						XmlAttribute typeAttribute = settingsDoc.CreateAttribute(_typeAttributeName);
						typeAttribute.Value = type.ToString();
						node.Attributes.Append(typeAttribute);
						naming.AppendChild(node);
					}

					if (node != null)
					{
						XmlAttribute selectedValueAttribute = node.Attributes[_selectedValueAttributeName];
						if (selectedValueAttribute == null)
						{
							selectedValueAttribute = settingsDoc.CreateAttribute(_selectedValueAttributeName);
						}

						if (selectedValueAttribute != null)
						{
							selectedValueAttribute.Value = namingSet.SelectedValue;
							node.Attributes.Append(selectedValueAttribute);
						}

						// Previously stored values are removed, so the node holds exactly one copy
						// of the list.
						while (node.FirstChild != null)
						{
							node.RemoveChild(node.FirstChild);
						}
						// Values are written as child elements with the same tag as the entry;
						// LoadUserSettings reads them back through ChildNodes.
						foreach (string value in namingSet.Values)
						{
							XmlElement valueElement = settingsDoc.CreateElement(_elementTagName);
							valueElement.InnerText = value;
							node.AppendChild(valueElement);
						}
					}
				}

				var settingsFilePath = GetUserSettingsPath();
				// The per-user folder is created on the first save.
				if (!Directory.Exists(Path.GetDirectoryName(settingsFilePath)))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(settingsFilePath));
				}
				settingsDoc.Save(GetUserSettingsPath());
			}
			catch (System.Exception)
			{
			}
		}

		private string GetUserSettingsPath()
		{
			return Path.Combine(Path.Combine(new REXEnvironment(REXConfiguration.Control.VersionName).GetUserLocation(true, false), "REX.Elements"),
				_namingUserSettingsFileName);
		}

		public void ApplyNamingToGroups(IEnumerable<IElementGroup> groups, bool addIds)
		{
			// count names used more then once
			Dictionary<string, int> namesUsedCount = new Dictionary<string, int>();
			var groupsListCount = 0;
			foreach (ElementsGroup group in groups)
			{
				// namesUsedCount records how many groups share each name core; this count decides
				// whether marked groups need a number.
				CountNames(NameCoreFromGroup(group), namesUsedCount);
				groupsListCount++;
			}

			// create list of possible names and assign them to groups
			Dictionary<string, int> namesUsedCounter = new Dictionary<string, int>();
			foreach (ElementsGroup group in groups)
			{
				// Element IDs are used only when there is exactly one group and it holds exactly
				// one element; in every other case, unmarked groups get a running number.
				group.Name = GetUniqueName(group, namesUsedCount, namesUsedCounter, groupsListCount == 1 && group.Elements.Count == 1);
			}
		}

		/// <summary>
		/// An empty group gets "". A marked group gets its mark. Otherwise the group gets the
		/// selected value of the setting for its NamingElementType, or "" when that type has no
		/// setting.
		/// </summary>
		private string NameCoreFromGroup(ElementsGroup group)
		{
			if (group.Elements.Count == 0)
			{
				return "";
			}

			if (group.HasMark == true)
			{
				return group.Mark;
			}

			NamingSetting namingSetting = null;
			if (NamingSettings.TryGetValue(group.NamingElementType, out namingSetting))
			{
				return namingSetting.SelectedValue;
			}

			return "";
		}

		private void CountNames(string name, Dictionary<string, int> namesUsedCount)
		{
			if (!namesUsedCount.ContainsKey(name))
			{
				namesUsedCount[name] = 1;
			}
			else
			{
				namesUsedCount[name]++;
			}
		}

		private string GetUniqueName(ElementsGroup group, Dictionary<string, int> namesUsedCount, Dictionary<string, int> namesUsedCounter,
			bool addIds)
		{
			var nameCore = NameCoreFromGroup(group);
			var nextName = nameCore;

			if (!namesUsedCounter.ContainsKey(nameCore))
			{
				namesUsedCounter[nameCore] = 1;
			}

			// Unmarked groups without IDs always get a suffix, even when the core is unique; three
			// groups with core "Column" become "Column (1)", "Column (2)" and "Column (3)".
			if (!group.HasMark)
			{
				if (addIds)
				{
					List<string> list = new List<string>();
					foreach (IElement element in group.Elements)
					{
						// The first ID of each element is collected once; IDs 12, 15 and 12 give
						// "core (12 15)". If no ID is found, the bare core is used.
						if ((element.ElementID != null) && (element.ElementID.Count > 0))
						{
							string str = element.ElementID[0].ToString();
							if (!list.Contains(str))
							{
								list.Add(str);
							}
						}
					}

					if (list.Count > 0)
					{
						nextName = nameCore + string.Format(" ({0})", string.Join(" ", list.ToArray()));
					}
					else
					{
						nextName = nameCore;
					}

				}
				else
				{
					nextName = nameCore + string.Format(" ({0})", namesUsedCounter[nameCore]++);
				}
			}
			else if (namesUsedCount.ContainsKey(nameCore) && (namesUsedCount[nameCore] > 1))
			{
				// A marked group keeps its mark unless another group shares it; two groups marked
				// "B1" become "B1 (1)" and "B1 (2)".
				nextName = nameCore + string.Format(" ({0})", namesUsedCounter[nameCore]++);
			}

			return nextName;
		}

		/// <summary>
		/// Compares two groups by its names. Returns zero if both have same name, 1 if current has greater name
		/// compared to other parameter or -1 if current group's name value is lower than other's.
		/// </summary>
		/// <param name="gr1">First group to compare.</param>
		/// <param name="gr2">Second group to compare.</param>
		/// <returns>
		/// Zero if both groups have same name, 1 if current group has greater name compared to other parameter or -1
		/// if current group's name value is lower than other's.
		/// </returns>
		public int CompareForGroupsSortingByName(IElementGroup gr1, IElementGroup gr2)
		{
			// Groups are ordered first by the numeric value of ElementType, then by Name, with
			// null treated as empty. For different types the result is the raw difference, so only
			// its sign is meaningful.
			int typeCompare = ((ElementsGroup)gr1).ElementType - ((ElementsGroup)gr2).ElementType;
			if (typeCompare != 0)
				return typeCompare;

			return (gr1.Name ?? "").CompareTo(gr2.Name ?? "");
		}

		public Dictionary<ElementType, NamingSetting> NamingSettings { get; private set; }

		/// <summary>
		/// Selected value in any naming element has been changed.
		/// </summary>
		public event System.EventHandler SelectedValueChanged;

		/// <summary>
		/// Raises the change again with the changed setting wrapped in NamingSettingEventArgs, then
		/// saves all settings unless a load is in progress.
		/// </summary>
		private void Value_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (SelectedValueChanged != null)
			{
				SelectedValueChanged(this, new NamingSettingEventArgs((NamingSetting)sender));
			}
			if (!_suspendUserSettingsSaving)
			{
				SaveUserSettings((NamingSetting)sender);
			}
		}
	}
}
