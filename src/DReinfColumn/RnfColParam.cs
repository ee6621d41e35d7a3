using REX.Common.Geometry;
using REX.Common.Reinforcement;

namespace REX.Common.Reinforcement
{
	/// <summary>
	/// Тип анкеровки (выпусков) стержней колонны в верхнюю колонну
	/// </summary>
	internal enum RnfDowelType
	{
		/// <summary>
		/// Без выпусков
		/// </summary>
		NO_DOWELS = 1,
		/// <summary>
		/// Продольные стержни продолжены выше колонны
		/// </summary>
		SIMPLE,
		/// <summary>
		/// Дополнительные стержни-выпуски
		/// </summary>
		ADDITIONAL,
		/// <summary>
		/// Продольные стержни с отгибом внутрь сечения
		/// </summary>
		BENT
	}

	/// <summary>
	/// Армирование сечения колонны (результат AREXRnfColMngr.GetColReinf)
	/// </summary>
	internal struct RnfColReinforcement
	{
		public REXSectionType eColBaseShape;
		public int intBarNum;
		public RnfBar[] Bar;
		public int intDowelNum;
		public RnfBar[] Dowel;
		public int intStirNum;
		public RnfStirrup[] Stir;
		public int intZonesNum;
		public RnfDistZone[][] DZone;
		public int intAddStirNum;
		public int intAddStirLayerCount;
		public RnfStirrup[] AddStir;
		public RnfInterStirType[] eAddStirType;
		public int intAddZoneNum;
		public RnfDistZone[][] DAddZone;
		public int intDowelStirNum;
		public RnfStirrup[] DowelStir;
		public int intDowelStirZonesNum;
		public RnfDistZone[][] DDowelStirZone;
	}
}

namespace REX.DReinfColumn
{
	/// <summary>
	/// Входные параметры армирования сечения колонны (AREXRnfColMngr.GetColReinf)
	/// </summary>
	internal struct RnfColParam
	{
		/// <summary>Форма сечения колонны</summary>
		public REXSectionType eColBaseShape;
		/// <summary>Контур сечения (точки x,y,z подряд)</summary>
		public double[] dblOutline;
		/// <summary>Контур сечения верхней колонны</summary>
		public double[] dblUpperOutline;
		/// <summary>Есть верхняя колонна</summary>
		public bool IsUpperColumn;
		/// <summary>Контур задан по часовой стрелке</summary>
		public bool blnIsOutlineClockwise;
		/// <summary>Центр круглого сечения</summary>
		public double[] dblCenter;
		/// <summary>Радиус круглого сечения</summary>
		public double dblRadius;
		/// <summary>Размеры сечения для поиска ориентации T- и L-сечений</summary>
		public double[] dblRefDims;
		/// <summary>Индексы внутренних углов T- и L-сечений</summary>
		public int InternalCorner1Idx;
		public int InternalCorner2Idx;
		/// <summary>Поворот круглого хомута</summary>
		public bool RotateCircleStirrup;
		/// <summary>Высота колонны</summary>
		public double dblColH;
		/// <summary>Высота балки над колонной</summary>
		public double dblBeamH;
		/// <summary>Толщина плиты над колонной</summary>
		public double dblSlabH;
		public double dblBottomLevel;
		public double dblBottomLevelOffset;
		public double dblTopLevel;
		public double dblTopLevelOffset;
		public string strBottomLevelName;
		public string strTopLevelName;
		/// <summary>Защитные слои</summary>
		public double dblCoverLateral;
		public double dblCoverTop;
		public double dblCoverStirBottom;
		/// <summary>Продольные стержни: число по сторонам, в пучке, индекс стали</summary>
		public int[] intNumBar;
		public int intNumBundle;
		public int intBarMatIdx;
		/// <summary>Выпуски</summary>
		public RnfDowelType eDowelType;
		public double dblDowelLen;
		public double dblDowelLenL1;
		public double dblDowelLenL2;
		public double dblDowelLenL3;
		public int intDowelMatIdx;
		/// <summary>Хомуты</summary>
		public RnfStirType eStirType;
		public int intStirMatIdx;
		public double dblStirLap;
		public int[] intStirLapEdge;
		public RnfStirDistType eStirDistType;
		public double dblStirDistSpacing;
		public double dblStirDistDenseSpacing;
		public double dblStirDistDenseLen;
		public bool bDistUpToBeam;
		public bool blnSpiral;
		/// <summary>Дополнительные (внутренние) хомуты</summary>
		public RnfInterStirType[] eAddStirType;
		public int[][] intAddPtsIdx;
		public int[][] intAddStirLapEdge;
		public int[] intAddStirMatIdx;
		public double[] dblAddStirLap;
		public bool[] bAddSeismic;
		/// <summary>Хомуты в зоне выпусков</summary>
		public bool bDowelStir;
		public RnfStirType eDowelStirType;
		public int intDowelStirCount;
		public double dblDowelStirSpacing;
		public double dblDowelStirOffset;
		public double dblDowelStirLapSplice;
		public bool bUseCount;
		public bool bUseSpacing;
		public bool bUseOffset;
		public int[] intDowelStirLapEdge;
	}

	/// <summary>
	/// Параметры стали элементов армирования колонны (стержни, выпуски, хомуты, доп. хомуты)
	/// </summary>
	internal struct RnfColSteelElemParam
	{
		public int intElemNum;
		public RnfSteelElem[] Elem;
	}
}
