/*
 * Declares a COM-imported dual interface of read-write properties, each with one DispId shared by
 * its getter and setter. The properties are per-axis buckling diagrams, length coefficients and
 * curves, a lateral buckling type, flange coefficient diagrams with matching user-defined values,
 * moment distribution diagrams paired with user-defined factors, two area ratios and an integer
 * setting. There are no bodies, so every property access is passed to the COM object the interface
 * is obtained from.
 */
using System.Runtime.CompilerServices;

namespace RobotOM
{
  [System.Runtime.InteropServices.Guid("CA278783-0862-4A53-8EF5-A3AB1F906EFE")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  [System.Runtime.InteropServices.ComImport]
  public interface IRDimMembParamsBS59_2000
  {
    [System.Runtime.InteropServices.DispId(1610743808)]
    IRDimBuckDiagramBS59_2000 BucklingDiagramY { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743808)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743808)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743810)]
    IRDimBuckDiagramBS59_2000 BucklingDiagramZ { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743810)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743812)]
    double BuckLengthCoeffY { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743812)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743812)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743814)]
    double BuckLengthCoeffZ { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743814)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743814)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743816)]
    IRDimBuckCurveBS59_2000 BuckCurveY { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743816)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743816)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743818)]
    IRDimBuckCurveBS59_2000 BuckCurveZ { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743818)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743818)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743820)]
    IRDimLaterBuckTypeBS59_2000 LatBuckType { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743820)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743820)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743822)]
    IRDimLatBuckLengthCoefDiagramBS59_2000 LatBuckLengthCoef_LowFlan { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743822)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743822)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743824)]
    IRDimLatBuckLengthCoefDiagramBS59_2000 LatBuckLengthCoef_UppFlan { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743824)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743824)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743826)]
    double UserDefLatBuckLengthCoef_LowFlan { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743826)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743826)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743828)]
    double UserDefLatBuckLengthCoef_UppFlan { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743828)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743828)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743830)]
    IRDimCoefOfMomentDistrDiagramBS59_2000 LatBuckMltCoef { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743830)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743830)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743832)]
    double UserDefLatBuckMltCoef { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743832)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743832)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743834)]
    IRDimCoefOfMomentDistrDiagramBS59_2000 EqMomentFactor_my { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743834)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743834)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743836)]
    IRDimCoefOfMomentDistrDiagramBS59_2000 EqMomentFactor_mz { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743836)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743836)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743838)]
    double UserDefEqMomentFactor_my { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743838)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743838)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743840)]
    double UserDefEqMomentFactor_mz { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743840)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743840)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743842)]
    double Ae_per_Ag_ratio { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743842)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743842)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743844)]
    double Avnet_per_Av_ratio { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743844)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743844)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743846)]
    int HotFinishedPipes { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743846)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743846)] [param: System.Runtime.InteropServices.In] set; }
  }
}
