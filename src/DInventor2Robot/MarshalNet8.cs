using System.Runtime.InteropServices;

namespace REX.DInventor2Robot
{
    /// <summary>
    /// The running program's automation object by its ProgID (what Marshal.GetActiveObject gives on the full framework),
    /// read from the system's running object table (here its stand-in, stubs/RunningObjects). Throws COMException
    /// (MK_E_UNAVAILABLE) when the program does not run.
    /// </summary>
    public static class MarshalNet8
    {
        public static object GetActiveObject(string progID)
        {
            return RunningObjects.RunningObjectTable.GetActiveObject(progID);
        }
    }
}
