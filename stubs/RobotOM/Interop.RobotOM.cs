/*
 * Declares a COM-imported dual, dispatchable interface whose members are all read-only double
 * properties, each getter carrying the same dispatch ID as its property, with the IDs rising by
 * one from member to member.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
	[Guid("1BEA497F-6E2E-447D-943E-BAD2B381F3F7")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRDimCodeResNZS34_2
	{
		[DispId(1610743808)]
		double SecUppFlangeWidthB
		{
			[DispId(1610743808)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743809)]
		double SecLowFlangeWidthB2
		{
			[DispId(1610743809)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743810)]
		double SecHightD
		{
			[DispId(1610743810)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743811)]
		double SecWebHightH
		{
			[DispId(1610743811)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743812)]
		double SecWebThickTW
		{
			[DispId(1610743812)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743813)]
		double SecUppFlangeThickT
		{
			[DispId(1610743813)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743814)]
		double SecLowFlangeThickT2
		{
			[DispId(1610743814)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743815)]
		double SecUppFlangeLocSlendX
		{
			[DispId(1610743815)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743816)]
		double SecLowFlangeLocSlendX2
		{
			[DispId(1610743816)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743817)]
		double SecWebLocSlendY
		{
			[DispId(1610743817)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743818)]
		double SecWebLocSlendY2
		{
			[DispId(1610743818)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743819)]
		double SecNonCmpctFlangeMaxSlendComr
		{
			[DispId(1610743819)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743820)]
		double SecCmpctFlangeMaxSlendComr
		{
			[DispId(1610743820)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743821)]
		double SecNonCmpctFlangeMaxSlendBendY
		{
			[DispId(1610743821)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743822)]
		double SecCmpctFlangeMaxSlendBendY
		{
			[DispId(1610743822)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743823)]
		double SecNonCmpctFlangeMaxSlendBendZ
		{
			[DispId(1610743823)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743824)]
		double SecCmpctFlangeMaxSlendBendZ
		{
			[DispId(1610743824)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743825)]
		double SecNonCmpctWebMaxSlendComr
		{
			[DispId(1610743825)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743826)]
		double SecCmpctWebMaxSlendComr
		{
			[DispId(1610743826)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743827)]
		double SecNonCmpctWebMaxSlendBendY
		{
			[DispId(1610743827)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743828)]
		double SecCmpctWebMaxSlendBendY
		{
			[DispId(1610743828)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743829)]
		double SecNonCmpctWebMaxSlendBendZ
		{
			[DispId(1610743829)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743830)]
		double SecCmpctWebMaxSlendBendZ
		{
			[DispId(1610743830)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743831)]
		double LatBuckFormFactorKf
		{
			[DispId(1610743831)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743832)]
		double LatBuckTwistRestrEffLengthFactor
		{
			[DispId(1610743832)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743833)]
		double LatBuckLoadHeightEffLengthFactor
		{
			[DispId(1610743833)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743834)]
		double LatBuckRestraintAgainstRotatFactor
		{
			[DispId(1610743834)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743835)]
		double LatBuckEffLengthLe
		{
			[DispId(1610743835)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743836)]
		double ShearAreaAwy
		{
			[DispId(1610743836)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743837)]
		double ShearAreaAwz
		{
			[DispId(1610743837)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743838)]
		double LatBuckMomentModifFactorAlfaM
		{
			[DispId(1610743838)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743839)]
		double NomSectMomentCapacityMsy
		{
			[DispId(1610743839)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743840)]
		double NomSectMomentCapacityMsz
		{
			[DispId(1610743840)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743841)]
		double NomMembMomentCapacityMby
		{
			[DispId(1610743841)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743842)]
		double LatBuckWarpingConstantIw
		{
			[DispId(1610743842)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743843)]
		double TorsConstantIt
		{
			[DispId(1610743843)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743844)]
		double LatBuckRefBuckMomentMoa
		{
			[DispId(1610743844)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743845)]
		double LatBuckSlendRedFactorAlfaS
		{
			[DispId(1610743845)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743846)]
		double NomShearFlangeYieldCapacityVwy
		{
			[DispId(1610743846)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743847)]
		double NomShearWebYieldCapacityVwz
		{
			[DispId(1610743847)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743848)]
		double NomShearFlangeCapacityVvy
		{
			[DispId(1610743848)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743849)]
		double NomShearWebCapacityVvz
		{
			[DispId(1610743849)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743850)]
		double NomShearFlangeCapacityWithMomVvmy
		{
			[DispId(1610743850)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743851)]
		double NomShearWebCapacityWithMomVvmz
		{
			[DispId(1610743851)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743852)]
		double NomShearFlangeBuckCapacityVby
		{
			[DispId(1610743852)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743853)]
		double NomShearWebBuckCapacityVbz
		{
			[DispId(1610743853)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743854)]
		double ShearBuckFlangeCoeffAlfavy
		{
			[DispId(1610743854)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743855)]
		double ShearBuckFlangeTensFieldCoeffAlfady
		{
			[DispId(1610743855)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743856)]
		double ShearBuckFlangeRestrCoeffAlfafy
		{
			[DispId(1610743856)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743857)]
		double ShearBuckWebCoeffAlfavz
		{
			[DispId(1610743857)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743858)]
		double ShearBuckWebTensFieldCoeffAlfadz
		{
			[DispId(1610743858)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(1610743859)]
		double ShearBuckWebRestrCoeffAlfafz
		{
			[DispId(1610743859)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
