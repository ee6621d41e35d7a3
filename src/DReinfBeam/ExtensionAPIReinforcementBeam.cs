/*
 * Exposes the beam reinforcement API of an extension. It implements IReinforcementBeam explicitly,
 * and each member only hands back the matching API_ property of the owning Extension.
 */
using REX.API.Interfaces;
using REX.API.Reinforcement.Beam;

using ASD;
using ASD.REXCommand;

using REX.Common;

namespace REX.DReinfBeam
{
    using Geometry=REX.API.Reinforcement.Beam.Geometry;

    public class ExtensionAPIReinforcementBeam : REXExtensionObject, IReinforcementBeam
    {
        /// <summary>
        /// All state lives in the extension passed to the base class; this object stores nothing of
        /// its own.
        /// </summary>
        public ExtensionAPIReinforcementBeam(REXExtension Ext) : base(Ext)
        {
        }

        #region IReinforcementBeam Members

        Geometry IReinforcementBeam.Geometry
        {
            // The cast throws InvalidCastException if ThisExtension is not an Extension. The other
            // members below use the same cast.
            get { return ((Extension)ThisExtension).API_Geometry; }
        }

        BarsAdditional IReinforcementBeam.BarsAdditionalBottom
        {
            get { return ((Extension)ThisExtension).API_BarsAdditionalBottom; }
        }

        BarsAdditional IReinforcementBeam.BarsAdditionalTop
        {
            get { return ((Extension)ThisExtension).API_BarsAdditionalTop; }
        }

        BarsMain IReinforcementBeam.BarsMain
        {
            get { return ((Extension)ThisExtension).API_BarsMain; }
        }

        Stirrups IReinforcementBeam.Stirrups
        {
            get { return ((Extension)ThisExtension).API_Stirrups; }
        }

        StirrupsDistribution IReinforcementBeam.StirrupsDistribution
        {
            get { return ((Extension)ThisExtension).API_StirrupsDistribution; }
        }

        ReinforcementAreas IReinforcementBeam.ReinforcementAreas
        {
            get { return ((Extension)ThisExtension).API_ReinforcementAreas; }
        }

        #endregion
    }
}
