/*
 * Runs a system dependency check against the assembly cache path, which a registry helper supplies
 * for the dedicated version name.
 */
using System;
using Microsoft.Win32;
using Autodesk.REX.Framework;

namespace REX.Common.Start
{
    public class REXIntegrity
    {
        public static bool Check()
        {
            try
            {
                REXRegistry reg = new REXRegistry(REXVersionControl.ENG_DedicatedVersionName);

                if (REXDependency.CheckSystem(reg.GetPath(REXRegistry.RegPathType.AssemblyCache)) == false)
                    return false;

                return true;
            }
            catch (Exception)
            { }

            // Reached only after an exception, which counts as a failed check.
            return false;
        }
    }
}
