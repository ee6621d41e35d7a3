/*
 * Declares an internal enum telling numeric form data from string data.
 */
using REX.Common.Reinforcement;
using System.Windows.Forms;

namespace REX.Common.Engine.Controls
{
	internal enum FormTypeData
	{
		/// <summary>
		/// Starting at 1 leaves the default value 0 without a named member.
		/// </summary>
		Numeric = 1,
		/// <summary>
		/// Implicitly numbered 2.
		/// </summary>
		String
	}
}
