/*
 * Returns the screen DPI for one axis as a multiple of 96, e.g. 144 DPI gives 1.5; any other enum
 * value leaves the factor at 1.
 */
using System;
using System.Drawing;

namespace Autodesk.Common
{
	
    [System.Runtime.InteropServices.ComVisible(false)]
    internal class ScreenResolution
	{
		public enum DIR { DIR_X=0, DIR_Y };

		public static float GetDpiFactor(ScreenResolution.DIR dir)
		{
			float dpiFactor = 1;
			using (var g = Graphics.FromHwnd(IntPtr.Zero))
			{
				switch(dir)
				{
					case DIR.DIR_X:
					{
						dpiFactor = (g.DpiX/96);
						break;
					}
					case DIR.DIR_Y:
					{
						dpiFactor = (g.DpiY/96);
						break;
					}
				}
			}
			return dpiFactor;
		}
	}
}
