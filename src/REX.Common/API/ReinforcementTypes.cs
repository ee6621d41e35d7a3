namespace REX.API.Reinforcement.Beam
{
    /// <summary>
    /// The reinforcement given for one support or span of a beam (BarsAdditional).
    /// </summary>
    public class ReinforcementParam
    {
    }

    /// <summary>
    /// The stirrup distribution given for one span of a beam (StirrupsDistribution).
    /// </summary>
    public class DistributionParam
    {
    }

    /// <summary>
    /// A required reinforcement area at one point of a beam (ReinforcementAreas).
    /// </summary>
    public class ReinfAreaBeam
    {
    }
}

namespace REX.API.Reinforcement.Design
{
    /// <summary>
    /// Options of a reinforcement transfer between the hosts (IReinforcementDesign).
    /// </summary>
    public class DesignSettings
    {
    }
}
