/*
 * Wires a REX foundation application to its extension and can start it as a standalone window.
 * When Application is created it builds a FoundationApplication, which owns one Extension that is
 * built with a reference to itself. Text lookups are routed through that extension.
 * ExtensionModule.Run fills a context for unit mode, graphic control and no parent window, loads
 * the engine, creates the application and shows it, and reports the outcome as a bool.
 */
namespace REX.DSteelConnB2G;

using Autodesk.REX.Framework;
using System;

using REX.Common;

public class Application : REXFoundationApplication
{
    protected override void OnCreateApplication()
    {
        // The base setup runs first, and only then is ApplicationRef assigned the service object.
        base.OnCreateApplication();
        ApplicationRef = new FoundationApplication();
    }
}

// Foundation Application service.
public class FoundationApplication : REXApplication
{
    Extension AppExtension;
    public FoundationApplication()
    {
        // The extension is built once here, and every GetExtension call returns this same
        // instance.
        AppExtension = new Extension(this);
    }

    public override REXExtension GetExtension()
    {
        return AppExtension;
    }
    public override string GetText(string Name)
    {
        return GetExtension().OnGetText(Name);
    }
    public override string GetVersion(REXVersionType Version)
    {
        switch (Version)
        {
            case REXVersionType.EngineAPIVersion:
            case REXVersionType.ExtensionAPIVersion:
            case REXVersionType.UnitsSystemAPIVersion:
                return "1.0";
            case REXVersionType.PluginVersion:
                return "1.1";
            case REXVersionType.MinORCADVersion:
                return "1.5";
            // Any version type not listed above gets an empty string rather than an exception.
            default:
                return "";
        };
    }
    public override System.Guid GetUniqueId()
    {
        // The Guid is parsed from a fixed literal, so every call returns an equal identifier.
        return new("00000000-23f1-406d-87e5-49853e7051d1");
    }
}
public class ExtensionModule
{
    private Application AppRef;
    public bool Run()
    {
        try
        {
            AppRef = new Application();
            REXContext Context = new();
            Context.Control.Mode = REXMode.Unit;
            Context.Control.ControlMode = REXControlMode.Graphic;
            Context.Product.Type = REXInterfaceType.Default;
            Context.Control.Parent = null;
            REXEnvironment Environment = new(REXConst.ENG_DedicatedVersionName);
            // Because && short-circuits, Create is tried only after the engine loads. If either
            // step fails, the method returns false and nothing is shown.
            if (Environment.LoadEngine(ref Context) && AppRef.Create(ref Context))
            {
                AppRef.Show();
                return true;
            }
            return false;
        }
        catch (System.Exception)
        {
            // Any exception from setup, loading or showing is swallowed and reported as false.
            return false;
        }
    }
}
