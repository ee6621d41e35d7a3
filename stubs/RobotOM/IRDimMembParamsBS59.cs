/*
 * Declares a COM-imported dual interface of read-write properties, each with a single DispId used
 * by both its getter and setter. The properties are buckling diagrams and length coefficients per
 * axis, a lateral buckling type, diagrams and user-defined values for the lower and upper flanges,
 * slenderness correction and equivalent moment factors, an area ratio and an integer setting. No
 * member has a body, so each access goes through the COM object behind the interface.
 */
using System.Runtime.CompilerServices;

namespace RobotOM
{
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  [System.Runtime.InteropServices.Guid("67C95BD2-1E0D-4E0E-BA06-D45250C932CA")]
  [System.Runtime.InteropServices.ComImport]
  public interface IRDimMembParamsBS59
  {
    [System.Runtime.InteropServices.DispId(1610743808)]
    IRDimBuckDiagramBS59 BucklingDiagramY { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743808)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743808)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743810)]
    IRDimBuckDiagramBS59 BucklingDiagramZ { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743810)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743812)]
    double BuckLengthCoeffY { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743812)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743812)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743814)]
    double BuckLengthCoeffZ { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743814)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743814)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743816)]
    IRDimLaterBuckTypeBS59 LatBuckType { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743816)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743816)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743818)]
    IRDimLatBuckLengthCoefDiagramBS59 LatBuckLengthCoef_LowFlan { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743818)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743818)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743820)]
    IRDimLatBuckLengthCoefDiagramBS59 LatBuckLengthCoef_UppFlan { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743820)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743820)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743822)]
    double UserDefLatBuckLengthCoef_LowFlan { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743822)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743822)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743824)]
    double UserDefLatBuckLengthCoef_UppFlan { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743824)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743824)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743826)]
    IRDimSlendCorrectionDiagramBS59 SlendCorrectionFactor_n { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743826)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743826)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743828)]
    IRDimEqUniformMomentDiagramBS59 EqMomentFactor_my { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743828)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743828)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743830)]
    IRDimEqUniformMomentDiagramBS59 EqMomentFactor_mz { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743830)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743830)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743832)]
    double UserDefSlendCorrectionFactor_n { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743832)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743832)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743834)]
    double UserDefEqMomentFactor_my { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743834)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743834)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743836)]
    double UserDefEqMomentFactor_mz { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743836)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743836)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743838)]
    double Ae_per_Ag_ratio { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743838)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743838)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743840)]
    int UnidirectionalBendigPipes { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743840)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743840)] [param: System.Runtime.InteropServices.In] set; }
  }
}
