namespace REX.Common.Reinforcement
{
	/// <summary>
	/// Типы интерпретации расстояния между стержнями в анкерной зоне
	/// </summary>
	internal enum ERnfCoverState
	{
		/// <summary>
		/// не определено
		/// </summary>
		NULL,
		/// <summary>
		/// положительное отклонение +
		/// </summary>
		PLUS,
		/// <summary>
		/// отрицательное отклонение -
		/// </summary>
		MINUS,

		/// <summary>
		/// One past the last real state, usable as a count or loop bound.
		/// </summary>
		MAX
	}
}
