/*
 * Holds one global flag and a string-keyed set of boolean flags, which stays null until assigned.
 */
using System.Collections.Generic;
using REX.Common;

namespace Autodesk.REX.Framework
{
	public class REXDMUData
	{
		public bool Global;
		public Dictionary<string, bool> Modules;
	}
}
