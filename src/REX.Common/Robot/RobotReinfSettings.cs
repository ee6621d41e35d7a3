using REX.API.Reinforcement;

namespace REX.Common.Robot
{
    /// <summary>
    /// Reinforcement settings used by the reinforcement routines for Robot.
    /// </summary>
    internal class RobotReinfSettings : ReinforcementSettings
    {
        #region Constructors

        /// <summary>
        /// Constructor based on the startup settings.
        /// </summary>
        public RobotReinfSettings()
        { }

        /// <summary>
        /// Constructor based on existing settings.
        /// </summary>
        /// <param name="settings">Settings to copy from.</param>
        public RobotReinfSettings(ReinforcementSettings settings) : base(settings)
        {
        }

        #endregion
    }
}
