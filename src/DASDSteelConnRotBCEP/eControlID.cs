/*
 * Identifies controls by their position, starting from zero. The prefixes e, r, b and w group the
 * entries into four consecutive runs, so inserting an entry shifts the number of every later one.
 */
namespace REX.DASDSteelConnRotBCEP
{
	public enum eControlID
	{
		eWe,
		eDen,
		eDe,
		eMaterial,
		eWen,
		eWr,
		eDr,
		eLe,
		eHe,
		eHt1,
		eHt2,
		eDt1,
		eDt2,
		eWt1,
		eWt2,
		eEpl,
		eEpr,

		rOc,
		rHc,
		rIsFlatC,
		rFlatC,
		rFitToObj,
		rClearance,
		rTypeS,
		rTypeR,
		rChamferExpected,
		rChamferSet,
		rIsFlatR,
		rFlatR,

		bColumns,
		bRows,
		bHoleDiameter,
		bDistanceToLeft,
		bColumnSpacing,
		bDistanceToRight,
		bDistanceToUpper,
		bRowSpacing,
		bDistanceToLower,
		bBoltDiameter,
		bBoltGrade,

		wType1,
		wThickness1,
		wType2,
		wThickness2,
		wType3,
		wThickness3,
		wIs3,
		wType4,
		wThickness4,
		wType5,
		wType6,
	}
}
