/*
 * Flat carrier of host settings, engine interfaces and product data, converted to and from
 * REXContext by REXContext.Set. The constructor sets empty strings, metric units, dialog and modal
 * control modes, no result, and null interfaces and product members.
 */
using System;

namespace Autodesk.REX.Framework
{
	public class REXApplicationContext
	{
		public String					Name;
		public String					Description;
		public String					EngineVersion;
		public Object					Parent;
		public int						Language;
		public REXUnitsSystemType		UnitsSystem;
		public REXMode					Mode;
		public REXControlMode			ControlMode;
		public REXProduct				Product;
		public IREXPreferences			Preferences;
		public IREXUnits				Units;
		public IREXSystem				System;
		public IREXManager				Manager;
		public REXResultType			Result;

		public REXApplicationContext()
		{
			Parent = null;
			// -1 marks the language as unset; converting back from REXContext then derives it from
			// the culture name.
			Language = -1;
			UnitsSystem = REXUnitsSystemType.Metric;
			Result = REXResultType.None;
			Name = "";
			Description = "";
			EngineVersion = "";
			Mode = REXMode.Dialog;
			ControlMode = REXControlMode.ModalDialog;
			Preferences = null;
			Units = null;
			System = null;
			Manager = null;
			Product.Type = REXInterfaceType.None;
			Product.Objects = null;
			Product.Data = null;
			Product.Resources = null;
			Product.Product = null;
		}
	}
}
