using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace REX.NTC2008SecondaryElements.Properties
{
  [CompilerGenerated]
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [DebuggerNonUserCode]
  internal class Resources
  {
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
      get
      {
        if (resourceMan == null)
          resourceMan = new ResourceManager("REX.NTC2008SecondaryElements.Properties.Resources", typeof (Resources).Assembly);
        return resourceMan;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
      get => resourceCulture;
      set => resourceCulture = value;
    }

    internal static Bitmap BUTTON_and => (Bitmap) Resources.ResourceManager.GetObject(nameof (BUTTON_and), Resources.resourceCulture);

    internal static Bitmap BUTTON_sub => (Bitmap) Resources.ResourceManager.GetObject(nameof (BUTTON_sub), Resources.resourceCulture);

    internal static Bitmap ICON_EXCEL => (Bitmap) Resources.ResourceManager.GetObject(nameof (ICON_EXCEL), Resources.resourceCulture);

    internal static Bitmap ICON_Graph => (Bitmap) Resources.ResourceManager.GetObject(nameof (ICON_Graph), Resources.resourceCulture);

    internal static Bitmap ICON_Note => (Bitmap) Resources.ResourceManager.GetObject(nameof (ICON_Note), Resources.resourceCulture);

    internal static Bitmap ICON_Percentage => (Bitmap) Resources.ResourceManager.GetObject(nameof (ICON_Percentage), Resources.resourceCulture);

    internal static Bitmap ICON_Selection => (Bitmap) Resources.ResourceManager.GetObject(nameof (ICON_Selection), Resources.resourceCulture);

    internal static Bitmap LAYOUT_RC => (Bitmap) Resources.ResourceManager.GetObject(nameof (LAYOUT_RC), Resources.resourceCulture);

    internal static Bitmap REX_logo => (Bitmap) Resources.ResourceManager.GetObject(nameof (REX_logo), Resources.resourceCulture);
  }
}
