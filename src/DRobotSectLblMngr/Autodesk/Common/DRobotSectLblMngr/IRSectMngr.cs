/*
 * Declares a COM-visible interface with a fixed GUID whose single Run method takes an optional int
 * parent by reference, defaulting to zero.
 */
using System;
using System.Runtime.InteropServices;

namespace DRobotSectLblMngr.Autodesk.Common.DRobotSectLblMngr
{
    [ComVisible(true)]
    [Guid("819E1584-B553-4948-AA05-B432DD80B6E8")]
    public interface IRSectMngr
    {
        void Run([Optional, DefaultParameterValue(0)] ref int parent);
    }
}
