using Galrivo.Common.Acad;
using RBCTCOMSERVERLib;
using System;
using System.Runtime.InteropServices;

namespace Galrivo.Common.Reinforcement;

/// <summary>
/// Base class for Multiple Reinforcement Entities
/// </summary>
public abstract class GALRIVORnfEntityMultiple : GALRIVOAcadEntityMultiple
{
    protected IRbcrDbEditor irEd;
    protected IRbctDbEditor itEd;
    protected IRbctData pData;
    protected IRbctAttribute pAtt;

    /// <summary>
    /// Initializes a new instance of the <see cref="GALRIVORnfEntityMultiple"/> class.
    /// </summary>
    /// <param name="_sys">The _sys.</param>
    /// <param name="_sAreaName">Name of the _s area.</param>
    public GALRIVORnfEntityMultiple(GALRIVOSystem _sys, String _sAreaName) : base(_sys, _sAreaName) { }

    /// <summary>
    /// Clears the cached data and attribute first, then closes and releases each editor that is
    /// open; fields end null, so a repeated call does nothing more.
    /// </summary>
    protected void KillEdAll()
    {
        pAtt = null;
        pData = null;
        if (irEd != null)
        {
            irEd.Close();
            Marshal.ReleaseComObject(irEd);
        }
        irEd = null;
        if (itEd != null)
        {
            itEd.Close();
            Marshal.ReleaseComObject(itEd);
        }
        itEd = null;
    }
}
