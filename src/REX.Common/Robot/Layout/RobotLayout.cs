using System.Drawing;
using Microsoft.Win32;
using RobotOM;

namespace REX.Common.Robot.Layout
{
    /// <summary>
    /// The place of a joint dialog on screen, kept between runs the way the host keeps its dialogs' places (in the
    /// user's registry).
    /// </summary>
    public static class RobotLayout
    {
        private const string KeyName = @"Software\Autodesk\REX\SteelConnections\DialogLocation";

        /// <summary>Keeps the location (save) or gives back the kept one (the location is left when none is kept).</summary>
        public static void DialogLocation(RobotApplication RobotApp, ref Point Location, bool Save)
        {
            if (Save)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName))
                {
                    key.SetValue("X", Location.X);
                    key.SetValue("Y", Location.Y);
                }

                return;
            }

            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyName))
            {
                if (key != null && key.GetValue("X") is int x && key.GetValue("Y") is int y)
                {
                    Location = new Point(x, y);
                }
            }
        }
    }
}
