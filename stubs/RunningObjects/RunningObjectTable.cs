// Stand-in for the system's running object table: a running program registers its automation object under its
// ProgID (e.g. "Robot.Application"), revokes it when it ends, and other code gets the running object by that ProgID
// (GetActiveObject). Within one process, as the stand-in programs run.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace RunningObjects
{
    public static class RunningObjectTable
    {
        private static readonly Dictionary<string, object> Objects = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Registers the running program's object under its ProgID, in place of an earlier one.</summary>
        public static void Register(string progID, object application)
        {
            lock (Objects)
            {
                Objects[progID] = application;
            }
        }

        public static void Revoke(string progID)
        {
            lock (Objects)
            {
                Objects.Remove(progID);
            }
        }

        /// <summary>The running object registered under the ProgID; null when none is.</summary>
        public static object Find(string progID)
        {
            lock (Objects)
            {
                object application;
                return Objects.TryGetValue(progID, out application) ? application : null;
            }
        }

        /// <summary>The running object; throws as the system does (MK_E_UNAVAILABLE) when none is registered.</summary>
        public static object GetActiveObject(string progID)
        {
            object application = Find(progID);
            if (application == null)
            {
                throw new COMException("Operation unavailable", unchecked((int)0x800401E3));
            }
            return application;
        }
    }
}
