using System.Runtime.InteropServices;


namespace DRobotSectLblMngr.Autodesk.Common.DRobotSectLblMngr {
	/// <summary>
	/// Defines CLSID/IID of the servers defined in current library.
	/// </summary>
	[ComVisible(false)]
	public class Guids {
		/// <summary>
		/// IRSectMngr entry
		/// </summary>
		public const string IGUID_DRobotSectLblMngr = "819E1584-B553-4948-AA05-B432DD80B6E8";
		/// <summary>
		/// RSectMngr entry
		/// </summary>
		public const string CGUID_DRobotSectLblMngr = "92016918-7C2F-4432-9629-14D604541A46";

		/// <summary>
		/// RSectMngr LIBID
		/// </summary>
		public const string LGUID_DRobotSectLblMngr = "53B1A441-B753-4C26-8CEB-A748EFDD468A";
	}
}
