namespace REX.Preferences.Resources.Strings
{
	[global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCode]
	internal class Texts
	{
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;

		internal Texts()
		{
		}

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new global::System.Resources.ResourceManager("REX.Preferences.Resources.Strings.Texts", typeof(Texts).Assembly);
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static string RS_BadFile
		{
			get { return ResourceManager.GetString("RS_BadFile", resourceCulture); }
		}

		internal static string RS_Description
		{
			get { return ResourceManager.GetString("RS_Description", resourceCulture); }
		}

		internal static string RS_DMU
		{
			get { return ResourceManager.GetString("RS_DMU", resourceCulture); }
		}

		internal static string RS_FilterXMLR
		{
			get { return ResourceManager.GetString("RS_FilterXMLR", resourceCulture); }
		}

		internal static string RS_OpenDefautsQuestion
		{
			get { return ResourceManager.GetString("RS_OpenDefautsQuestion", resourceCulture); }
		}

		internal static string RS_RemoveDataBase
		{
			get { return ResourceManager.GetString("RS_RemoveDataBase", resourceCulture); }
		}

		internal static string RS_ResetToBuildInQuestion
		{
			get { return ResourceManager.GetString("RS_ResetToBuildInQuestion", resourceCulture); }
		}

		internal static string RS_SaveDefaultsQuestion
		{
			get { return ResourceManager.GetString("RS_SaveDefaultsQuestion", resourceCulture); }
		}

		internal static string RS_SelectDataBase
		{
			get { return ResourceManager.GetString("RS_SelectDataBase", resourceCulture); }
		}

		internal static string RS_SelectFile
		{
			get { return ResourceManager.GetString("RS_SelectFile", resourceCulture); }
		}

		internal static string RS_TabCatalogues
		{
			get { return ResourceManager.GetString("RS_TabCatalogues", resourceCulture); }
		}

		internal static string RS_TabGeneral
		{
			get { return ResourceManager.GetString("RS_TabGeneral", resourceCulture); }
		}

		internal static string RS_TabItemRegionalsParams
		{
			get { return ResourceManager.GetString("RS_TabItemRegionalsParams", resourceCulture); }
		}
	}
}
