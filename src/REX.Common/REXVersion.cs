namespace REX.Common
{
	/// <summary>
	/// Represents version of the dedicated REX.
	/// </summary>
	public static class REXVersion
	{
		/// <summary>
		/// Year-style version label of the dedicated REX, kept as a string constant.
		/// </summary>
		public const string DedicatedVersionName = "2027";
	}
}
