/*
 * Declares a dual COM interface of read-write properties, each getter and setter sharing one
 * DispId. The properties cover buckling diagrams and coefficients for the Y and Z axes,
 * lateral-buckling settings for the upper and lower flanges, and the FactAnetto and TubeControl
 * values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
    [ComImport()]
    [Guid("5F135CC7-A3CE-488C-AE5B-D6A2BF5331C5")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRDimMembParamsNZS34
    {
        [DispId(1610743808)]
        IRDimBuckDiagramNZS34 BucklingDiagramY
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
        IRDimBuckDiagramNZS34 BucklingDiagramZ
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
        int LatBuck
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
        IRDimLatBuckCoefDiagramNZS34 LatBuckCoef_UppFlan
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
        IRDimLatBuckCoefDiagramNZS34 LatBuckCoef_LowFlan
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
        double UserDefLatBuckCoef_UppFlan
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
        double UserDefLatBuckCoef_LowFlan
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
        IRDimLatBuckCbCoeffDiagramNZS34 LatBuckCbCoeffDiagram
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
        double LatBuckCbCoeff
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
        double FactAnetto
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
        int TubeControl
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743832)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743832)]
            set;
        }
    }
}
