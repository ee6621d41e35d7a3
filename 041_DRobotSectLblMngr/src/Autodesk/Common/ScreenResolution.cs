/*
 * Reports how much the screen's dots per inch differ from the standard 96 along one axis, chosen
 * by DIR, as a scaling factor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace DRobotSectLblMngr.Autodesk.Common
{
    /// <summary>
    /// Get DPI and resolution
    /// </summary>
    [ComVisible(false)]
    public class ScreenResolution
    {
        public ScreenResolution() {
        }

        public static float GetDpiFactor(DIR dir) {
            float val = 1;
            Graphics grfx = Graphics.FromHwnd(IntPtr.Zero);

            // A DIR value other than DIR_X or DIR_Y matches no case and keeps the factor 1; at 144
            // dots per inch the result is 144 / 96 = 1.5.
            switch (dir) {
                case DIR.DIR_X:
                    val = grfx.DpiX / 96;
                    break;
                case DIR.DIR_Y:
                    val = grfx.DpiY / 96;
                    break;
            }

            return val;
        }//GetDpiFactor

        public enum DIR
        {
            DIR_X = 0,
            DIR_Y,
        }

    }//ScreenResolution
}
