/*
 * Declares a dual COM interface of read-write properties, each getter and setter sharing one
 * DispId. It covers the buckling diagrams and coefficients for the Y and Z axes and the
 * lateral-buckling type and flange coefficients. Alongside these are the Om2 diagram and user
 * value, load types per axis, frame type, compression parameter, FactAnetto, TubeControl,
 * stiffener spacings, and the single-angle and connected-angle options.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
    [ComImport()]
    [Guid("93014539-34C1-4948-BC39-7CD0AB5917B0")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRDimMembParamsSANS
    {
        [DispId(1610743808)]
        IRDimBuckDiagramSANS BucklingDiagramY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743808)]
            set;
        }

        [DispId(1610743810)]
        IRDimBuckDiagramSANS BucklingDiagramZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743810)]
            set;
        }

        [DispId(1610743812)]
        double BuckLenghtCoeffY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743812)]
            set;
        }

        [DispId(1610743814)]
        double BuckLenghtCoeffZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743814)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743814)]
            set;
        }

        [DispId(1610743816)]
        IRDimLaterBuckTypeSANS LatBuckType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743816)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743816)]
            set;
        }

        [DispId(1610743818)]
        IRDimLatBuckLengthCoefDiagramSANS LatBuckCoef_UppFlan
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743818)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743818)]
            set;
        }

        [DispId(1610743820)]
        IRDimLatBuckLengthCoefDiagramSANS LatBuckCoef_LowFlan
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743820)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743820)]
            set;
        }

        [DispId(1610743822)]
        IRDimOm2CoefDiagramSANS Om2CoefDiagram
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743822)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743822)]
            set;
        }

        [DispId(1610743824)]
        double UserDefOm2Coef
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743824)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743824)]
            set;
        }

        [DispId(1610743826)]
        IRDimLoadTypeSANS LoadTypeY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743826)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743826)]
            set;
        }

        [DispId(1610743828)]
        IRDimLoadTypeSANS LoadTypeZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743828)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743828)]
            set;
        }

        [DispId(1610743830)]
        IRDimFrameTypeSANS FrameType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743830)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743830)]
            set;
        }

        [DispId(1610743832)]
        IRDimCompressionParameterSANS CompressionParameter
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743832)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743832)]
            set;
        }

        [DispId(1610743834)]
        double FactAnetto
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743834)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743834)]
            set;
        }

        [DispId(1610743836)]
        int TubeControl
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743836)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743836)]
            set;
        }

        [DispId(1610743838)]
        double StifSpacingEndPanel
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743838)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743838)]
            set;
        }

        [DispId(1610743840)]
        double StifSpacingInteriorPanel
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743840)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743840)]
            set;
        }

        [DispId(1610743842)]
        IRDimSingleAngleMembInCompSANS SingleAngleMembInComp
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743842)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743842)]
            set;
        }

        [DispId(1610743844)]
        IRDimAnglesConnectedThroughSANS AnglesConnectedThrough
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743844)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743844)]
            set;
        }
    }
}
