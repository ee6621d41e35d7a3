namespace REX.Common.Reinforcement
{
	/// <summary>
	/// Структура стали продольных стержней
	/// </summary>
	internal struct RnfSteelElem
	{
		/// <summary>
		/// Заполненная строка параметров
		/// </summary>
		public string strSteel;
		/// <summary>
		///  Диаметр стержня
		/// </summary>
		public double dblDiam;
		/// <summary>
		///  Диаметр загиба стержня
		/// </summary>
		public double dblBendDiam;
		///  <summary>
		///  Диаметр загиба хомута\шпильки
		/// </summary>
		public double dblHookBendDiam;
		/// <summary>
		/// Тип анкеровки начала
		/// </summary>
		public int intHookStart;
		/// <summary>
		/// Тип анкеровки конца
		/// </summary>
		public int intHookEnd;
		/// <summary>
		/// Величина анкеровки в начале
		/// </summary>
		public double dblHookStartLen;
		/// <summary>
		/// Величина анкеровки в конце
		/// </summary>
		public double dblHookEndLen;
		/// <summary>
		/// Объект стержня
		/// </summary>
		public object RebarObj;
		/// <summary>
		/// Объект загиба в начале стержня
		/// </summary>
		public object HookObjStart;
		/// <summary>
		/// Объект загиба в конце стержня
		/// </summary>
		public object HookObjEnd;
	}

}
