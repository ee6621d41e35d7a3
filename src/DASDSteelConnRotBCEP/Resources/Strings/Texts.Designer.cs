using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Resources;
using System.ComponentModel;
using System.Globalization;

namespace REX.DASDSteelConnRotBCEP.Resources.Strings
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    public class Texts
    {
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;
		internal Texts() { }
		static Texts()
		{
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("REX.DASDSteelConnRotBCEP.Resources.Strings.Texts", typeof(Texts).Assembly);
					resourceMan = resourceManager;
				}
				return resourceMan;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string PickMasterText()
		{
			return ResourceManager.GetString("CommStr_PickMaster", resourceCulture);
		}

		internal static string PickSlaveText()
		{
			return ResourceManager.GetString("CommStr_PickSlave", resourceCulture);
		}

		internal static string FormCaptionText()
		{
			return ResourceManager.GetString("FormCaption", resourceCulture);
		}

		internal static string MessageCaptionQuestionText()
		{
			return ResourceManager.GetString("MessageBox_CaptionQuestion", resourceCulture);
		}

		internal static string MessageErrorQuestionText()
		{
			return ResourceManager.GetString("MessageBox_ErrorQuestion", resourceCulture);
		}

		internal static string ModuleDescriptionText()
		{
			return ResourceManager.GetString("REX_ModuleDescription", resourceCulture);
		}

		internal static string VersionInfoText()
		{
			return ResourceManager.GetString("REX_VersionInfo", resourceCulture);
		}

		internal static string TabBoltText()
		{
			return ResourceManager.GetString("TabBolt", resourceCulture);
		}

		internal static string TabEndplatesText()
		{
			return ResourceManager.GetString("TabEndplates", resourceCulture);
		}

		internal static string TabRibText()
		{
			return ResourceManager.GetString("TabRib", resourceCulture);
		}

		internal static string TabWeldsText()
		{
			return ResourceManager.GetString("TabWelds", resourceCulture);
		}
    }
}
