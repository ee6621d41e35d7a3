namespace prinorelNet.Serialization.Tools {
	using System;
	using System.Xml;

	/// <summary>
	/// Provides utility methods that work with option files.
	/// </summary>
	public static class CRCOptionFileUtilities {
		/// <summary>
		/// Appended to an enum name to form the XML element name, e.g. Beam gives "BeamSettings"
		/// and Level gives "LevelSettings".
		/// </summary>
		const string _nodeTypeSuffix = "Settings";

		/// <summary>
		/// Determines whether the specified <see cref="OptionType"/> is set for a <see cref="ModuleType"/> in an option file.
		/// </summary>
		/// <param name="moduleType">The <see cref="ModuleType"/> to check.</param>
		/// <param name="optionType">The <see cref="OptionType"/> to check.</param>
		/// <param name="fileName">The name of the option file to be opened.</param>
		/// <returns>true if the option type is set for that module in an option file; otherwise, false.</returns>
		public static bool HasOption(ModuleType moduleType, OptionType optionType, string fileName) {
			bool result = false;

			if (System.IO.File.Exists(fileName)) {
				try {
					String nodeType;

					// Level and Drawing are stored in their own element shared by all modules, so
					// the module type is ignored for them.
					switch (optionType) {
						case OptionType.Level:
						case OptionType.Drawing:
							nodeType = optionType.ToString() + _nodeTypeSuffix;
							break;
						default:
							nodeType = moduleType.ToString() + _nodeTypeSuffix;
							break;
					}

					using (XmlReader reader = XmlReader.Create(fileName)) {
						bool isInState = false;

						while (reader.Read()) {
							if (reader.NodeType == XmlNodeType.Element && reader.Name == nodeType) {
								// Once the element is found, the next text node read is taken as
								// its value, even if it belongs to a nested element.
								isInState = true;
							}

							if (isInState && reader.NodeType == XmlNodeType.Text) {
								// The text holds the sum of set option flags; for example 5 means
								// Calculation and Detailing are set.
								long optionsSum = long.Parse(reader.Value);
								long searchedOpt = (int)optionType;

								// All bits of the searched flag must be present; Unknown (0)
								// always passes this test.
								if ((optionsSum & searchedOpt) != searchedOpt) {
									break;
								}

								result = true;
								break;
							}
						}
					}
				}
				catch {
					result = false;
				}
			}

			return result;
		}

		/// <summary>
		/// Removes flag-bound options from an option file.
		/// </summary>
		/// <param name="moduleType">Type of Module.</param>
		/// <param name="optionType">Option to remove.</param>
		/// <param name="fileName">Path to the file to operate on.</param>
		/// <returns>True if success.</returns>
		public static bool RemoveOption(ModuleType moduleType, OptionType optionType, string fileName) {
			// Always returns true; failures inside the read, reset or write are not turned into
			// false here.
			CRC_CfgData cfg = (CRC_CfgData)new CRC_CfgData().readFromTree(fileName);
			cfg.ResetData(moduleType, optionType);
			cfg.writeToTree(fileName);
			return true;
		}
	}
}
