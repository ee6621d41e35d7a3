/*
 * Holds the ABufferClean version numbers as major, minor and text constants.
 */
namespace Autodesk.Common.ABufferClean
{
	internal class Guids
	{
			public const int    LVERMAJ_ABufferClean = 24;	
			public const int    LVERMIN_ABufferClean = 0;	
			public const string LVERTXT_ABufferClean = "24.0";
	}
}
