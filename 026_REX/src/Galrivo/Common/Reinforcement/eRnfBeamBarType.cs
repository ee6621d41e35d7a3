namespace Galrivo.Common.Reinforcement
{
	/// <summary>
	/// Numbering starts at 1, so a default value of zero matches no member.
	/// </summary>
	public enum eRnfBeamBarType
	{
		/// <summary>
		///Нижняя арматура
		/// </summary>
		BOTTOM = 1,
		/// <summary>
		/// Верхняя арматура
		/// </summary>
		TOP_LEFT = 2,
		TOP_CENTER = 3,
		TOP_RIGHT = 4,
	}
}
