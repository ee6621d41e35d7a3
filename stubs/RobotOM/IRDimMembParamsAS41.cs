/*
 * Declares a COM-imported dual interface whose members are read-write properties, each bound to
 * one DispId shared by its getter and setter. The properties hold buckling diagrams and
 * coefficients for the Y and Z axes, lateral buckling settings for the upper and lower flanges,
 * and further numeric and integer parameters. There are no bodies: because of ComImport and
 * InternalCall, every get and set is a call routed to whatever COM object the interface is
 * obtained from.
 */
using System.Runtime.CompilerServices;

namespace RobotOM
{
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  [System.Runtime.InteropServices.Guid("BDD956EE-777D-4B27-9910-D67AEDEFB72A")]
  [System.Runtime.InteropServices.ComImport]
  public interface IRDimMembParamsAS41
  {
    [System.Runtime.InteropServices.DispId(1610743808)]
    IRDimBuckDiagramAS41 BucklingDiagramY { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743808)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743808)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743810)]
    IRDimBuckDiagramAS41 BucklingDiagramZ { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743810)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743812)]
    double BuckLenghtCoeffY { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743812)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743812)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743814)]
    double BuckLenghtCoeffZ { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743814)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743814)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743816)]
    int LatBuck { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743816)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743816)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743818)]
    IRDimLatBuckCoefDiagramAS41 LatBuckCoef_UppFlan { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743818)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743818)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743820)]
    IRDimLatBuckCoefDiagramAS41 LatBuckCoef_LowFlan { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743820)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743820)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743822)]
    double UserDefLatBuckCoef_UppFlan { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743822)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743822)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743824)]
    double UserDefLatBuckCoef_LowFlan { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743824)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743824)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743826)]
    IRDimLatBuckCbCoeffDiagramAS41 LatBuckCbCoeffDiagram { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743826)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743826)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743828)]
    double LatBuckCbCoeff { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743828)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743828)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743830)]
    double FactAnetto { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743830)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743830)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.InteropServices.DispId(1610743832)]
    int TubeControl { [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743832)] get; [MethodImpl(MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610743832)] [param: System.Runtime.InteropServices.In] set; }
  }
}
