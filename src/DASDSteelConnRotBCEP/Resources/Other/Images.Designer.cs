using System.Drawing;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Resources;
using System.ComponentModel;
using System.Globalization;

namespace REX.DASDSteelConnRotBCEP.Resources.Other
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    public class Images
    {
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;
		internal Images() { }
		static Images()
		{
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("REX.DASDSteelConnRotBCEP.Resources.Other.Images", typeof(Images).Assembly);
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

		internal static Icon AsdIcon()
		{
			object obj = ResourceManager.GetObject("ASD", resourceCulture);
			return (Icon)obj;
		}

		internal static Bitmap DefnewBitmap()
		{
			object obj = ResourceManager.GetObject("Defnew", resourceCulture);
			return (Bitmap)obj;
		}

		internal static Bitmap HideBitmap()
		{
			object obj = ResourceManager.GetObject("Hide", resourceCulture);
			return (Bitmap)obj;
		}

		internal static Bitmap MatchPropBitmap()
		{
			object obj = ResourceManager.GetObject("MatchProp", resourceCulture);
			return (Bitmap)obj;
		}

		internal static Bitmap PrsKneeClosingPlatesBitmap()
		{
			object obj = ResourceManager.GetObject("PRS_KNEE_ClosingPlates", resourceCulture);
			return (Bitmap)obj;
		}

		internal static Bitmap PrsKneeEndplatesBitmap()
		{
			object obj = ResourceManager.GetObject("PRS_KNEE_Endplates", resourceCulture);
			return (Bitmap)obj;
		}

		internal static Bitmap PrsKneeWeldsBitmap()
		{
			object obj = ResourceManager.GetObject("PRS_KNEE_Welds", resourceCulture);
			return (Bitmap)obj;
		}
    }
}
