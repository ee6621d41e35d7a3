namespace REX.Common.Robot.Reinforcement
{
    /// <summary>
    /// The analytical type of a bar or stirrup (AnalyticalType): the analysis host's bar type number (butl.IRCBarType),
    /// or None when the element names none and the transfer picks the default.
    /// </summary>
    public static class eRnfAnalyticalType
    {
        public const int None = 0;
        /// <summary>A stirrup.</summary>
        public const int Rod = (int)butl.IRCBarType.eStirrup;
        /// <summary>A beam's longitudinal bar.</summary>
        public const int Beam = (int)butl.IRCBarType.rcbtBeam;
    }
}
