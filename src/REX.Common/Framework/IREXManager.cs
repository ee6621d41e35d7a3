namespace Autodesk.REX.Framework
{
    /// <summary>
    /// Marks a host-side manager command (manager, modifier, remover, preferences). The context
    /// run and the manager event come with IREXManager2.
    /// </summary>
    public interface IREXManager
    {
    }
}
