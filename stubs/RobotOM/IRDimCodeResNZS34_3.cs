/*
 * Declares a read-only COM dual interface, matched to its type by the GUID, that exposes results
 * as double properties with consecutive dispatch IDs. It has no implementation of its own, so
 * every value comes from whatever COM object is cast to it, and no code here checks or computes
 * those numbers.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("09378D3D-2DC9-4A70-BE0C-387BCE77D589")]
    [ComImport()]
    public interface IRDimCodeResNZS34_3
    {
        [DispId(0x60020000)]
        double BuckEffLengthLY { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60020000)] get; }

        [DispId(0x60020001)]
        double BuckEffLengthLZ { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60020001)] get; }

        [DispId(0x60020002)]
        double NomSecCapacityComprNs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60020002)] get; }

        [DispId(0x60020003)]
        double NomSecCapacityComprNsmin { [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020004)]
        double BuckComprMembSectConstantAlfaB { [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020005)]
        double BuckComprMembSlendRedFactorAlfacy { [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020006)]
        double BuckComprMembSlendRedFactorAlfacz { [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020007)]
        double BuckModifComprMembSlendLambdany { [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020008)]
        double BuckModifComprMembSlendLambdanz { [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020009)]
        double BuckNomMembCapacityNcy { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)] get; }

        [DispId(0x6002000a)]
        double BuckNomMembCapacityNcz { [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6002000b)]
        double NomSectTensCapacityNt { [DispId(0x6002000b), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6002000c)]
        double TensCorrFactorKt { [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6002000d)]
        double NomSectMomRedByAxForceCapacityMry { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000d)] get; }

        [DispId(0x6002000e)]
        double NomSectMomRedByAxForceCapacityMrz { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)] get; }

        [DispId(0x6002000f)]
        double NomInPlaneMembMomCapacityMiy { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)] get; }

        [DispId(0x60020010)]
        double NomOutOfPlaneMembMomCapacityMoy { [DispId(0x60020010), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020011)]
        double NomMembMomentCapacityMbyo { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020011)] get; }

        [DispId(0x60020012)]
        double NomInPlaneMembMomCapacityMiz { [DispId(0x60020012), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020013)]
        double NomMinMembMomCapacityComprMcy { [DispId(0x60020013), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020014)]
        double NomMinMembMomCapacityTensMty { [DispId(0x60020014), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020015)]
        double GammaFactorFor834 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020015)] get; }

        [DispId(0x60020016)]
        double BendMomDistrRatioBetamy { [DispId(0x60020016), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020017)]
        double BendMomDistrRatioBetamz { [DispId(0x60020017), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020018)]
        double SecUsageFactorNt { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020018)] get; }

        [DispId(0x60020019)]
        double SecUsageFactorNc { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020019)] get; }

        [DispId(0x6002001a)]
        double SecUsageFactorMy { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001a)] get; }

        [DispId(0x6002001b)]
        double SecUsageFactorMz { [DispId(0x6002001b), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6002001c)]
        double SecUsageFactorMyMz { [DispId(0x6002001c), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6002001d)]
        double SecUsageFactorNMy { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001d)] get; }

        [DispId(0x6002001e)]
        double SecUsageFactorNMz { [DispId(0x6002001e), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6002001f)]
        double SecUsageFactorNMyMz { [DispId(0x6002001f), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020020)]
        double SecUsageFactorVy { [DispId(0x60020020), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020021)]
        double SecUsageFactorVz { [DispId(0x60020021), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020022)]
        double SecUsageFactorVyMz { [DispId(0x60020022), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020023)]
        double SecUsageFactorVzMy { [DispId(0x60020023), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020024)]
        double BuckUsageFactorNb { [DispId(0x60020024), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020025)]
        double BuckUsageFactorMy { [DispId(0x60020025), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020026)]
        double BuckUsageFactorMyMz { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020026)] get; }

        [DispId(0x60020027)]
        double BuckUsageFactorNMyo { [DispId(0x60020027), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020028)]
        double BuckUsageFactorNMyi { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020028)] get; }

        [DispId(0x60020029)]
        double BuckUsageFactorNMzi { [DispId(0x60020029), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6002002a)]
        double BuckUsageFactorNMyMz { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002a)] get; }

        [DispId(0x6002002b)]
        double MaxAxialForceNmax { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002b)] get; }

        [DispId(0x6002002c)]
        double MaxBendMomentMymax { [DispId(0x6002002c), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6002002d)]
        double MaxBendMomentMzmax { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002d)] get; }

        [DispId(0x6002002e)]
        double SecUsageFactorMembSlendY { [DispId(0x6002002e), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6002002f)]
        double SecUsageFactorMembSlendZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002f)] get; }

        [DispId(0x60020030)]
        double SecUsageFactorWebSlend { [DispId(0x60020030), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
