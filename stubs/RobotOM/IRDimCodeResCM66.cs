/*
 * Declares a COM-imported dual interface whose members are all read-only properties returning
 * either a 32-bit integer or a double, each marshalled to match its type and bound to its own
 * dispatch id, numbered in sequence; none of its members has a body, so every value comes from the
 * COM object that implements it when a caller holds one.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("4CA26B03-1AC8-11D5-B063-00104B7DBED4")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRDimCodeResCM66
    {
        [DispId(1610743808)]
        int IsBuckY
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.I4)]
            [DispId(1610743808)]
            get;
        }

        [DispId(1610743809)]
        int IsBuckZ
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.I4)]
            [DispId(1610743809)]
            get;
        }

        [DispId(1610743810)]
        double StrsShearY
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743810)]
            get;
        }

        [DispId(1610743811)]
        double StrsShearZ
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743811)]
            get;
        }

        [DispId(1610743812)]
        double StrsMax
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743812)]
            get;
        }

        [DispId(1610743813)]
        double StrsMom
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743813)]
            get;
        }

        [DispId(1610743814)]
        double StrsTens
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743814)]
            get;
        }

        [DispId(1610743815)]
        double StrsComp
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743815)]
            get;
        }

        [DispId(1610743816)]
        double StrsUprEdgeMY
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743816)]
            get;
        }

        [DispId(1610743817)]
        double StrsRgtEdgeMZ
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743817)]
            get;
        }

        [DispId(1610743818)]
        double StrsLowEdgeMY
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743818)]
            get;
        }

        [DispId(1610743819)]
        double StrsLftEdgeMZ
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743819)]
            get;
        }

        [DispId(1610743820)]
        double StrsTubeUprMY
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743820)]
            get;
        }

        [DispId(1610743821)]
        double StrsTubeRgtMZ
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743821)]
            get;
        }

        [DispId(1610743822)]
        double StrsTubeLowMY
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743822)]
            get;
        }

        [DispId(1610743823)]
        double StrsTubeLftMZ
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743823)]
            get;
        }

        [DispId(1610743824)]
        double StrsTmp1
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743824)]
            get;
        }

        [DispId(1610743825)]
        double StrsTmp2
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743825)]
            get;
        }

        [DispId(1610743826)]
        double StrsFinP1
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743826)]
            get;
        }

        [DispId(1610743827)]
        double StrsFinP2
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743827)]
            get;
        }

        [DispId(1610743828)]
        double StrsFinP3
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743828)]
            get;
        }

        [DispId(1610743829)]
        double StrsFinP4
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743829)]
            get;
        }

        [DispId(1610743830)]
        double StrsTubeFinP1
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743830)]
            get;
        }

        [DispId(1610743831)]
        double StrsTubeFinP2
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743831)]
            get;
        }

        [DispId(1610743832)]
        double StrsTubeFinP3
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743832)]
            get;
        }

        [DispId(1610743833)]
        double StrsTubeFinP4
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743833)]
            get;
        }

        [DispId(1610743834)]
        double StrsP1
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743834)]
            get;
        }

        [DispId(1610743835)]
        double StrsP2
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743835)]
            get;
        }

        [DispId(1610743836)]
        double StrsP3
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743836)]
            get;
        }

        [DispId(1610743837)]
        double StrsP4
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743837)]
            get;
        }

        [DispId(1610743838)]
        double StrsTubeP1
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743838)]
            get;
        }

        [DispId(1610743839)]
        double StrsTubeP2
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743839)]
            get;
        }

        [DispId(1610743840)]
        double StrsTubeP3
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743840)]
            get;
        }

        [DispId(1610743841)]
        double StrsTubeP4
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743841)]
            get;
        }

        [DispId(1610743842)]
        double BuckSlendY
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743842)]
            get;
        }

        [DispId(1610743843)]
        double BuckSlendZ
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743843)]
            get;
        }

        [DispId(1610743844)]
        double BuckStrsKY
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743844)]
            get;
        }

        [DispId(1610743845)]
        double BuckStrsKZ
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743845)]
            get;
        }

        [DispId(1610743846)]
        double BuckMiY
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743846)]
            get;
        }

        [DispId(1610743847)]
        double BuckMiZ
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743847)]
            get;
        }

        [DispId(1610743848)]
        double BuckCoefKY
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743848)]
            get;
        }

        [DispId(1610743849)]
        double BuckCoefKZ
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743849)]
            get;
        }

        [DispId(1610743850)]
        double BuckCoefK1YZ
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743850)]
            get;
        }

        [DispId(1610743851)]
        double BuckCoefK1Y
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743851)]
            get;
        }

        [DispId(1610743852)]
        double BuckCoefK1Z
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743852)]
            get;
        }

        [DispId(1610743853)]
        double BuckImpCoefKFY
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743853)]
            get;
        }

        [DispId(1610743854)]
        double BuckImpCoefKFZ
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743854)]
            get;
        }

        [DispId(1610743855)]
        double LTBuckC
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743855)]
            get;
        }

        [DispId(1610743856)]
        double LTBuckD
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743856)]
            get;
        }

        [DispId(1610743857)]
        double LTBuckBeta
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743857)]
            get;
        }

        [DispId(1610743858)]
        double LTBuckB
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743858)]
            get;
        }

        [DispId(1610743859)]
        double LTBuckStrsSigD
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743859)]
            get;
        }

        [DispId(1610743860)]
        double LTBuckLambda0
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743860)]
            get;
        }

        [DispId(1610743861)]
        double LTBuckCoefKD
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743861)]
            get;
        }

        [DispId(1610743862)]
        double LTBuckCoefKDorg
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743862)]
            get;
        }

        [DispId(1610743863)]
        double LTBuckCprim
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743863)]
            get;
        }

        [DispId(1610743864)]
        double LTBuckLengthLD
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743864)]
            get;
        }

        [DispId(1610743865)]
        int LTBuckLowUp
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.I4)]
            [DispId(1610743865)]
            get;
        }

        [DispId(1610743866)]
        double LTBuckLengthLDprim
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743866)]
            get;
        }

        [DispId(1610743867)]
        double EffRatio
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743867)]
            get;
        }

        [DispId(1610743868)]
        double AllowStressRE
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(1610743868)]
            get;
        }
    }
}
