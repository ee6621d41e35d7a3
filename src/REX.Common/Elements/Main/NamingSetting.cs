/*
 * Holds one naming option: a title, an element type, a list of candidate values and the selected
 * value. LoadFromXml builds an instance from an element node of the definition file. The
 * SelectedValue setter raises SelectedValueChanged only when the value really changes, and
 * ElementsNaming listens to that event.
 */
namespace REX.Elements.Main
{
	using System;
	using System.Collections.Generic;
	using System.Xml.XPath;

	using REX.API;

	/// <summary>
	/// Include information about single naming element
	/// </summary>
	internal class NamingSetting
	{
		#region constructors / destructors
		public NamingSetting()
		{
			Values = new List<string>();

			SelectedValue = null;
		}
		#endregion

		#region methods
		/// <summary>
		/// Returns null when the type or name attribute is missing, or when the type is not a valid
		/// ElementType name; Enum.Parse reports the invalid name with an ArgumentException, which
		/// is caught here.
		/// </summary>
		public static KeyValuePair<ElementType, NamingSetting>? LoadFromXml(XPathNavigator nodeElement)
		{
			XPathNavigator attrType = nodeElement.SelectSingleNode("@type");
			XPathNavigator attrName = nodeElement.SelectSingleNode("@name");
			KeyValuePair<ElementType, NamingSetting>? result = null;

			try
			{
				ElementType? type = (attrType != null) ? new ElementType?((ElementType)System.Enum.Parse(typeof(ElementType), attrType.Value)) : null;
				string name = (attrName != null) ? attrName.Value : null;

				if (type.HasValue && name != null)
				{
					NamingSetting namingSetting = new NamingSetting();
					namingSetting.Title = name;
					namingSetting.Type = type.Value;

					// Each child name element adds one value, and the first value becomes the
					// selection. No handler is attached yet, so no event fires. With no values,
					// SelectedValue stays null.
					foreach (XPathNavigator nodeValue in nodeElement.Select("name"))
					{
						namingSetting.Values.Add(nodeValue.Value);
					}

					if (namingSetting.Values.Count > 0)
					{
						namingSetting.SelectedValue = System.Linq.Enumerable.First(namingSetting.Values);
					}

					result = new KeyValuePair<ElementType, NamingSetting>(type.Value, namingSetting);
				}
			}
			catch (ArgumentException)
			{
			}

			return result;
		}

		#endregion

		#region properties
		/// <summary>
		/// Element data source string
		/// </summary>
		public string Title { get; private set; }

		/// <summary>
		/// Element type
		/// </summary>
		public ElementType Type { get; private set; }

		/// <summary>
		/// List of string
		/// </summary>
		public List<string> Values { get; private set; }

		/// <summary>
		/// Selected Value
		/// </summary>
		private string _selectedValue;
		public string SelectedValue
		{
			get { return _selectedValue; }
			set
			{
				// Strings compare by value, so assigning the same text again raises nothing.
				bool valueChanged = _selectedValue != value;
				_selectedValue = value;

				if (valueChanged && SelectedValueChanged != null)
				{
					SelectedValueChanged(this, new System.EventArgs());
				}
			}
		}

		/// <summary>
		/// Selected value has changed.
		/// </summary>
		public event System.EventHandler SelectedValueChanged;
		#endregion
	}
}
