using Autodesk.Revit.DB;
using REX.Common.Reinforcement;

namespace REX.Common.Revit.Concrete
{
	#region FCefEnums
	/// <summary>
	/// типы сложных объектов ЖБК.
	/// </summary>
	internal enum REXObjectType
	{
		/// <summary>
		/// Тип не определен
		/// </summary>
		NULL,
		/// <summary>
		/// Другой тип
		/// </summary>
		OTHER,
		/// <summary>
		/// Element kinds follow NULL and OTHER, so their numeric values start at 2; inserting
		/// entries shifts later values.
		/// </summary>
		BEAM,
		COLUMN,
		FOOTING,
		/// <summary>
		/// Separate from FOOTING so continuous footings can be handled on their own.
		/// </summary>
		CONT_FOOTING,
		WALL,
		PILE,
		PILE_CAP,
		/// <summary>
		/// Listed with structural elements although it describes a void in a host.
		/// </summary>
		OPENING,
		FLOOR,
		RETAINING_WALL,
		/// <summary>
		/// Last entry; new kinds appended here keep existing numeric values unchanged.
		/// </summary>
		PARAPET,
		FOUNDATION,
		BRACE
	}

	/// <summary>
	/// типы расположения опор(узлов)
	/// </summary>
	internal enum REXPlaceSupport
	{
		/// <summary>
		/// Zero means no position, so a cleared flag set reads as NULL.
		/// </summary>
		NULL = 0,

		CENTER = 1,

		/// <summary>
		/// Values are single bits, so positions can be combined and tested with bitwise operators.
		/// </summary>
		DOWN = 1 << 1, // 2

		UP = 1 << 2 // 4
	}

	#endregion

	#region ITypes
	/// <summary>
	/// Типы опор
	/// </summary>
	internal enum REXTypeSupport
	{
		/// <summary>
		/// Тип не определен
		/// </summary>
		NULL = 0,
		/// <summary>
		/// расположение в центре
		/// </summary>
		CENTER = 1,
		/// <summary>
		/// расположение снизу
		/// </summary>
		DOWN = 1 << 1, // 2
		/// <summary>
		/// расположение сверху
		/// </summary>
		UP = 1 << 2, // 4
		/// <summary>
		/// расположение сверху и снизу
		/// </summary>
		DOWN_UP = 1 << 3 // 8
	}

	/// <summary>
	/// Типы сопряжений пролетов в опоре\узле
	/// </summary>
	internal enum REXTypeSupportConnect
	{
		/// <summary>
		/// Тип не определен
		/// </summary>
		NULL = 0,

		/// <summary>
		///  пролеты справа снизу сопряжены
		/// </summary>
		DOWN_JOINT = 1,

		/// <summary>
		///  пролеты справа снизу не сопряжены
		/// </summary>
		DOWN_SEPERATE = 1 << 1, // 2

		/// <summary>
		///  пролеты по центру опоры сопряжены
		/// </summary>
		CENTER_JOINT = 1 << 2, // 4

		/// <summary>
		///  пролеты по центру опоры не сопряжены
		/// </summary>
		CENTER_SEPRATE = 1 << 3, // 8

		/// <summary>
		///  пролеты справа сверху сопряжены
		/// </summary>
		UP_JOINT = 1 << 4, // 16

		/// <summary>
		///  пролеты справа сверху не сопряжены
		/// </summary>
		UP_SEPERATE = 1 << 5 // 32
	}

	/// <summary>
	/// Типы защитного слоя
	/// </summary>
	internal enum REXTypeCover
	{
		/// <summary>
		/// Тип не определен
		/// </summary>
		NULL = 0,
		COVER_NONE = NULL,

		/// <summary>
		///  общий защитный слой
		/// </summary>
		COVER = 1,

		/// <summary>
		/// Separate bit so it can be combined with the other cover flags; zero stays NULL.
		/// </summary>
		COVER_OTHER = 1 << 1, // 2

		/// <summary>
		///  Защитный слой до БНГО
		/// </summary>
		COVER_BOTTOM = 1 << 2, // 4

		/// <summary>
		///  Защитный слой до БВГО
		/// </summary>
		COVER_TOP = 1 << 3, // 8

		/// <summary>
		///  Защитный слой до бок. наружней поверхности
		/// </summary>
		COVER_EXTERIOR = 1 << 4, // 16

		/// <summary>
		///  Защитный слой до бок. внутренней поверхности
		/// </summary>
		COVER_INTERIOR = 1 << 5 // 32
	}
	#endregion

}
