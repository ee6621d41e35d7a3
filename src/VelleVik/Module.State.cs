namespace VelleVik
{
    internal static partial class Module
    {
        /// <summary>
        /// CheckUpdates polls the communication center only the first time it is called in the
        /// process.
        /// </summary>
        private static bool checkOnce = true;
    }
}
