using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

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
    
        /// <summary>
        /// The class registered for the ProgID, as Type.GetTypeFromProgID gives it on the full framework (Mono has no
        /// unmanaged activation and throws there): read from HKEY_CLASSES_ROOT\&lt;ProgID&gt;\CLSID; null when the program
        /// is not installed.
        /// </summary>
        public static Type GetTypeFromProgID(string progID)
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(progID + "\\CLSID"))
            {
                string clsid = key == null ? null : key.GetValue("") as string;
                return clsid == null ? null : Type.GetTypeFromCLSID(new Guid(clsid));
            }
        }
    }
}
