namespace REX.Common.Reinforcement
{
	/// <summary>
	/// Тип хомута
	/// </summary>
	internal enum RnfStirType
	{
		/// <summary>
		/// Замкнутый
		/// </summary>
		CLOSED = 1,
		/// <summary>
		/// Четырехветевой
		/// </summary>
		FOUR_LEG,
		/// <summary>
		/// П-образный
		/// </summary>
		U_LETTER,
		/// <summary>
		/// Сейсмическая рамка
		/// </summary>
		SEISMIC
	}

	/// <summary>
	/// Тип скрепления
	/// </summary>
	internal enum RnfInterStirType
	{
		/// <summary>
		/// Наскок хомутов
		/// </summary>
		STIRRUP = 1,
		/// <summary>
		/// Коротыши
		/// </summary>
		PIN,
		/// <summary>
		/// Обхваты (Скобы)
		/// </summary>
		SHACKLE,
		/// <summary>
		/// Перехлест
		/// </summary>
		DOUBLE,
		/// <summary>
		/// Ромб
		/// </summary>
		DIAMOND
	}


	/// <summary>
	/// Раскладка хомутов
	/// </summary>
	internal enum RnfStirDistType
	{
		/// <summary>
		/// Равномерное
		/// </summary>
		SIMPLE = 1,
		/// <summary>
		/// Уплотнение по низу сечения
		/// </summary>
		BOTTOM_DENSE = 2,
		/// <summary>
		/// Уплотнение по обоим торцам
		/// </summary>
		BOTH_DENSE = 3,
		/// <summary>
		/// Индивидуальное
		/// </summary>
		FREE = 4
	}

}
