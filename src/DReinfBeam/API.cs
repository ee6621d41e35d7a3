namespace REX.API.Reinforcement.Beam
{
    /// <summary>
    /// The beam reinforcement API of the module (ExtensionAPIReinforcementBeam): the beam's
    /// geometry, its main and additional bars, stirrups and their distribution, required areas.
    /// </summary>
    public interface IReinforcementBeam
    {
        Geometry Geometry { get; }
        BarsAdditional BarsAdditionalBottom { get; }
        BarsAdditional BarsAdditionalTop { get; }
        BarsMain BarsMain { get; }
        Stirrups Stirrups { get; }
        StirrupsDistribution StirrupsDistribution { get; }
        ReinforcementAreas ReinforcementAreas { get; }
    }

    /// <summary>
    /// The beam's geometry given through the API.
    /// </summary>
    public class Geometry
    {
    }

    /// <summary>
    /// The beam's main bars given through the API.
    /// </summary>
    public class BarsMain
    {
    }

    /// <summary>
    /// The beam's stirrups given through the API.
    /// </summary>
    public class Stirrups
    {
    }
}
