using Galrivo.Common.Acad;
using RBCTCOMSERVERLib;
using System;
using System.Runtime.InteropServices;

namespace Galrivo.Common.Reinforcement;

/// <summary>
/// Base class for single Reinforcement Entities
/// </summary>
public abstract class GALRIVORnfEntity : GALRIVOAcadEntity
{
    protected IRbcrDbEditor irEd;
    protected IRbctDbEditor itEd;
    protected IRbctData pData;
    protected IRbctAttribute pAtt;
    protected ERbcrObjectType ObjType;

    /// <summary>
    /// Initializes a new instance of the <see cref="GALRIVORnfEntity"/> class.
    /// </summary>
    /// <param name="_sys">The _sys.</param>
    /// <param name="_sAreaName">Name of the _s area.</param>
    public GALRIVORnfEntity(GALRIVOSystem _sys, String _sAreaName) : base(_sys, _sAreaName)
    {
        // Stays unidentified until a derived class sets a type; GetNewRbcrObjectData throws while
        // it does.
        ObjType = ERbcrObjectType.RBCR_OBJ_UNIDENTIFIED;
    }

    /// <summary>
    /// Sets the position multiplier (for Views)
    /// </summary>
    /// <param name="n"></param>
    protected void SET_POSITION_MULTIPLIER(int n)
    {
        try
        {
            // Any failure here, including pData still null, surfaces as the same bad editor data
            // error.
            pAtt = pData.GetAttribute("RBCR_ATT_POSITIONMULTIPLIER", -1);
            pAtt.SetLongValue("RBCR_PAR_LONG_LONG", n);
        }
        catch
        {
            throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
        }
    }

    /// <summary>
    /// Clears the cached data and attribute first, then closes and releases each editor that is
    /// open; calling it again does nothing more.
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

    /// <summary>
    /// Leaves irEd open and owned by this entity, so KillEdAll must follow to close and release it.
    /// </summary>
    protected IRbctData GetNewRbcrObjectData()
    {
        if (ObjType != ERbcrObjectType.RBCR_OBJ_UNIDENTIFIED)
        {
            irEd = rcSys.RBCTService.CreateReinforcementEditor(ObjType, ERbcrEditorType.RBCR_EDITOR_TYPE_NORMAL);
            // The object is created before the editor is opened on it.
            ad = irEd.Create();
            irEd.Open(1);       //Open for Editor as full Owner
            return irEd.GetData();
        }
        else throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
    }
}
