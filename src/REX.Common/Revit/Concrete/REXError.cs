namespace REX.Common.Revit.Concrete
{
	/// <summary>
	/// Возможные типы ошибок
	/// </summary>
	internal enum REXError
	{
		#region Ощибки , значит такого быть не должно
		/// <summary>
		/// другая ошибка.
		/// </summary>
		OTHER = 0,
		/// <summary>
		/// ошибка доступа к пролетам.
		/// </summary>
		SPAN_NOT_EXIST = 1,
		/// <summary>
		/// у пролетов разные сечения.
		/// </summary>
		DIFFERENT_SECT = 2,
		/// <summary>
		/// ошибка доступа к контуру.
		/// </summary>
		SHAPE_NOT_EXIST = 3,
		/// <summary>
		/// ошибка доступа к стержням.
		/// </summary>
		BARS_NOT_EXIST = 4,
		/// <summary>
		/// ошибка доступа к сеткам хомутов.
		/// </summary>
		HOOKS_NOT_EXIST = 5
		#endregion
	}
}
