/*
 * Builds the per-user file path for a named data set under the Robot application's user data
 * folder plus "DATA\REX", creating both folders if needed. The unit system picks the suffix, so
 * "beam" in metric units becomes ...DATA\REX\beam_met.rxd.
 */
using System.IO;
using Asd = Autodesk.ASD.Interop;
using Autodesk.ASD.Interop;
using System.Windows.Forms;
using REX.Geometry;
using Autodesk.REX.Framework;

namespace Galrivo.Common
{
	internal static class ASDSerialization
	{
		public
		static string Path (REX.Common.REXExtension ext, GALRIVOSystem asd, string name)
		{
			string path = ((RBCTCOMSERVERLib.IRbctGalrivo) asd.ObjGalrivo).GetAppSet(RBCTCOMSERVERLib.ERbctAppplication.RBCTAPP_ROBOT)
						.GetPathDataUser(0) + "DATA";
			if ( !Directory.Exists(path) ) {
				Directory.CreateDirectory(path);
			}
			path += "\\REX";
			if ( !Directory.Exists(path) ) {
				Directory.CreateDirectory(path);
			}
			if ( asd.Pref.Unit.Imperial )
				path += "\\" + name + "_imp";
			else
				path += "\\" + name + "_met";

			path += ".rxd";
			return path;
		}
	}
}
