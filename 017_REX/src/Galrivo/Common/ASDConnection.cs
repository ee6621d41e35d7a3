/*
 * Set creates an empty drawing-data object, has it read from the extension application's Context2
 * by reference, and then returns false whatever the read produced.
 */
using Asd = Autodesk.ASD.Interop;
using Autodesk.ASD.Interop;
using Drw = REX.Drawing;
using Autodesk.REX.Framework;
using System.Windows.Forms;

namespace Galrivo.Common
{
	internal static class ASDConnection
	{
		public
		static bool Set (REX.Common.REXExtension ext)
		{
			Drw.GALRIVODrawingData data = new Drw.GALRIVODrawingData();
			REXContext context = ext.ThisApplication.Context2;
			data.Read( ref context );
			return false;
		}
	}
}
