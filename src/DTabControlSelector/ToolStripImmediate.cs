using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Autodesk.Common.DTabControlSelector
{
    [ComVisible(false)]
    internal class ToolStripImmediate : ToolStrip
	{
		private const int WM_MOUSEACTIVATE = 0x0021;
		private const int MA_ACTIVATEANDEAT = 2;
		private const int MA_ACTIVATE = 1;

		protected override void WndProc(ref Message m)
		{
			// The base handler runs first so its result can be adjusted below.
			base.WndProc(ref m);

			// Immediately select control without bothering the parent window
			// As is, the toolstrip doesn't raise the messages WM_MOUSEACTIVATE, WM_LBUTTONDOWN and WM_LBUTTONUP
			// which are supposed to be here
			if(m.Msg == WM_MOUSEACTIVATE)
			{
				// Turns activate-and-eat into activate, so the first click on an inactive window
				// also reaches the tool strip instead of being discarded.
				if(m.Result == (IntPtr)MA_ACTIVATEANDEAT)
				{
					m.Result = (IntPtr)MA_ACTIVATE;
				}
			}
		}
	}
}
