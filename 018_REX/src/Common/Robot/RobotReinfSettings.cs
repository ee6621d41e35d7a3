/*
 * Gives reinforcement settings an internal subclass, built empty or from other settings through
 * the base constructor, and holds one supported version string.
 */
using REX.API.Reinforcement;

namespace REX.Common.Robot
{
  internal class RobotReinfSettings : ReinforcementSettings
  {
    public RobotReinfSettings() { }

    public RobotReinfSettings(ReinforcementSettings settings) : base(settings) { }
  }

  public class Settings
  {
    public string[] SupportedRobotVersions = new string[1] { "23.0.0" };
  }
}
