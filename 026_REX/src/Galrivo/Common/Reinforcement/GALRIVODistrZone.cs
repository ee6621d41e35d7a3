namespace Galrivo.Common.Reinforcement
{
	/// <summary>
	/// Value type, so changing a copied zone leaves the stored one unchanged.
	/// </summary>
	public struct GALRIVODistrZone
	{
		public double dEnd;
		public int nBar;
		public double dSpace;
		public double dOffsetBeg;
		public double dOffsetEnd;
		/// <summary>
		/// Флаг отрисовки линии ограничения участка распределения.
		/// </summary>
		public int iShowLine;
	}
}
