/*
 * Run draws a structure in the host through the system's tool, in a fixed order: activate, busy
 * cursor, draw, zoom to all, restore the arrow cursor, then optionally move every object. The
 * GetData overloads only fill a drawing-data record from their arguments. Overloads without a pull
 * flag take it from the bar-pull preference, and overloads without ro3dmode pass false. CanDraw
 * decides whether the extension may close, depending on whether an element to be added already
 * exists by name.
 */
using Asd = Autodesk.ASD.Interop;
using Autodesk.ASD.Interop;
using Drw = REX.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;

namespace Galrivo.Common
{
	internal static class ASDDraw
	{
		public
		static bool Run (GALRIVODrawObject structure, GALRIVOSystem rcSys, bool move)
		{
			// A missing structure or system returns false before the tool is touched, so the
			// cursor is never left in the busy state.
			if ( structure == null || rcSys == null ) {
				return false;
			}

			rcSys.Tool.Activate();
			rcSys.Tool.MouseWait();
			structure.Draw();
			rcSys.Tool.ZoomAll();
			rcSys.Tool.MouseArrrow();
			if ( move ) {
				rcSys.Tool.MoveAllObj();
			}
			return true;
		}

		internal
		static Drw.GALRIVODrawingData GetData(GALRIVOSystem Asd, string elemName,
			int elemQnt, bool addElem, bool addReinf, bool addPull, string axisX, string axisY)
		{
			return GetData(Asd, elemName, elemQnt, addElem, addReinf, addPull, axisX, axisY, false);
		}

		internal
		static Drw.GALRIVODrawingData GetData(GALRIVOSystem Asd, string elemName,
			int elemQnt, bool addElem, bool addReinf, bool addPull, string axisX, string axisY, bool ro3dmode)
		{
			if ( Asd == null ) {
				return null;
			}
			// UserPositioning is the inverse of ro3dmode, so the shorter overloads, which pass
			// false, always request user positioning.
			Drw.GALRIVODrawingData data = new Drw.GALRIVODrawingData()
			{
				AddElem = addElem,
				AxisHorizontal = axisX,
				AxisVertical = axisY,
				DrawReinforcement = addReinf,
				DrawPulledBars = addPull,
				ElementName = elemName,
				ElementQuantity = elemQnt,
				UserPositioning = (!ro3dmode),
			};

			return data;
		}

		internal
		static Drw.GALRIVODrawingData GetData(GALRIVOSystem Asd, string elemName,
			int elemQnt, bool addElem, bool addReinf, string axisX, string axisY)
		{
			return GetData(Asd, elemName, elemQnt, addElem, addReinf, axisX, axisY, false);
		}

		internal
		static Drw.GALRIVODrawingData GetData(GALRIVOSystem Asd, string elemName,
			int elemQnt, bool addElem, bool addReinf, string axisX, string axisY, bool ro3dmode)
		{
			if (Asd == null) {
				return null;
			}

			// The pull-bars flag is read from the RBCR preferences of the same system rather than
			// taken from the caller.
			return GetData(Asd, elemName, elemQnt, addElem, addReinf, Asd.Pref.RBCR.BarPull, axisX, axisY, ro3dmode);
		}
		
		internal
		static bool CanDraw(REX.Common.REXExtension ext, GALRIVOSystem Asd, bool elemadd, string elemname, string text, string caption)
		{
			// A name clash shows the warning and blocks closing. Any other case explicitly
			// re-allows closing, so an earlier block does not persist.
			if ( elemadd && Asd.Tool.Element.Exist(elemname) ) {
				MessageBox.Show(text,caption,
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
				ext.SetCanClose(false);
				return false;
			} else {
				ext.SetCanClose(true);
			}
			return true;
		}
	}
}
