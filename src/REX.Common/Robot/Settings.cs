using System.Drawing.Imaging;

namespace REX.Common.Robot
{
    /// <summary>
    /// A class providing access to some of the DReinfBeam plugin settings that may be configured by a user.
    /// </summary>
    public class Settings
    {
        #region Fields

        /// <summary>
        /// A list of Robot versions supported by the REX® plugin.
        /// </summary>
        public string[] SupportedRobotVersions = { "23.0.0" };

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public Settings() { }

        #endregion
    }
}
