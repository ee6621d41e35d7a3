namespace REX.Common
{
    /// <summary>
    /// Fourth generation of the extension callbacks: the update run, the counterpart of the clear
    /// run (Implemented reports whether the extension handles it).
    /// </summary>
    public interface IREXExtension4 : IREXExtension3
    {
        bool OnUpdate(out bool Implemented);
    }
}
