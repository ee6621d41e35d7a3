/*
 * Maps a Revit version name to a product flavor by case-insensitive substring matching.
 */
using Autodesk.Revit.ApplicationServices;

namespace REX.Common.Revit.Support
{
	class Identification
	{
		public static string GetRevitSubName(Application RevitApp)
		{
			return GetRevitSubName(RevitApp.VersionName);
		}

		/// <summary>
		/// Checks Structure, then Architecture, then MEP, so a name containing several returns the
		/// first in that order. A name containing none gives an empty string.
		/// </summary>
		public static string GetRevitSubName(string VersionName)
		{
			string lower = VersionName.ToLower();

			if (lower.Contains("Structure".ToLower()))
			{
				return "Structure";
			}
			else if (lower.Contains("Architecture".ToLower()))
			{
				return "Architecture";
			}
			else if (lower.Contains("MEP".ToLower()))
			{
				return "MEP";
			}

			return "";
		}
	}
}
