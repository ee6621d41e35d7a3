namespace Autodesk.REX.Framework
{
    /// <summary>The window options a connection adds to the layout options (Layout.ConstOptions), above REXUI.SetupOptions' bits.</summary>
    public enum REXLayoutOption : long
    {
        k_REXLO_MINIMIZE_BOX = 131072,
        k_REXLO_MAXIMIZE_BOX = 262144,
    }
}
