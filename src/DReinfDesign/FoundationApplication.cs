/*
 * Entry classes the framework uses to build the extension: Application installs a
 * FoundationApplication, which owns one Extension and answers the framework's text, version and
 * identity queries.
 */
namespace REX.DReinfDesign;

using System;
using REX.Common;
using Autodesk.REX.Framework;

public class Application : REXFoundationApplication
{
    protected override void OnCreateApplication()
    {
        // The base setup runs first, then ApplicationRef points the framework at this extension's
        // application object.
        base.OnCreateApplication();
        ApplicationRef = new FoundationApplication();
    }
}

public class FoundationApplication : REXApplication
{
    private Extension                                    AppExtension;

    public FoundationApplication() : base()
    {
        AppExtension = new Extension(this);
    }

    public override REX.Common.REXExtension  GetExtension()
    {
        return AppExtension;
    }

    /// <summary>
    /// Text lookups are passed to the extension's OnGetText.
    /// </summary>
    public override string GetText(String Name)
    {
        return GetExtension().OnGetText(Name);
    }

    /// <summary>
    /// UI, content and API versions report "1.0", program "1.1", engine "1.5"; any other type gets
    /// an empty string.
    /// </summary>
    public override string GetVersion(Autodesk.REX.Framework.REXVersionType Version)
    {
        switch(Version)
        {
            case Autodesk.REX.Framework.REXVersionType.eUI_VERSION:
            case Autodesk.REX.Framework.REXVersionType.eCONTENT_VERSION:
            case Autodesk.REX.Framework.REXVersionType.eAPI_VERSION:
                return "1.0";
            case Autodesk.REX.Framework.REXVersionType.ePROGRAM_VERSION:
                return "1.1";
            case Autodesk.REX.Framework.REXVersionType.eENGINE_VERSION:
                return "1.5";
            default: return "";
        }
    }

    /// <summary>
    /// The same constant id is returned on every call.
    /// </summary>
    public override Guid GetUniqueId()
    {
        return new Guid("00000000-3ffb-441b-8534-93299a8ac406");
    }
}
