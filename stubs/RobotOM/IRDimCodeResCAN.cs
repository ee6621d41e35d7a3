namespace RobotOM
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// COM dual interface bound by this GUID; the GUID, the dispatch IDs and the member order must
    /// match the registered type library, so members are never reordered, renamed in the library or
    /// removed here.
    /// </summary>
    [ComImport, Guid("BB9858BB-626E-43AA-8378-ACF2DD29CCDC"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IRDimCodeResCAN
    {
        /// <summary>
        /// Each DispId is repeated on the getter because late-bound callers resolve the property
        /// through IDispatch by this number, while early-bound callers use the vtable slot given by
        /// declaration order; both must agree with the server.
        /// </summary>
        [DispId(0x60020000)]
        int IsBucklingY { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }
        [DispId(0x60020001)]
        int IsBucklingZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] get; }
        /// <summary>
        /// Section class as an integer code from the design check; the flange and web classes below
        /// are reported separately, so the overall class can differ from either one.
        /// </summary>
        [DispId(0x60020002)]
        int SectClass { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] get; }
        [DispId(0x60020003)]
        int SecFlangeClass { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)] get; }
        [DispId(0x60020004)]
        int SecWebClass { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] get; }
        /// <summary>
        /// Stresses, dimensions, resistances and moments come back in whatever units the
        /// application is currently set to; no conversion happens on this side of the interface.
        /// </summary>
        [DispId(0x60020005)]
        double StressBendUppEdgeMy { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)] get; }
        [DispId(0x60020006)]
        double StressBendRgtEdgeMz { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)] get; }
        [DispId(0x60020007)]
        double StressBendLowEdgeMy { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)] get; }
        [DispId(0x60020008)]
        double StressBendLftEdgeMz { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] get; }
        [DispId(0x60020009)]
        double StressComprNc { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)] get; }
        [DispId(0x6002000a)]
        double StressTensNt { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)] get; }
        [DispId(0x6002000b)]
        double StressSteelYieldFy { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)] get; }
        [DispId(0x6002000c)]
        double SecFlangeWidthB { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] get; }
        [DispId(0x6002000d)]
        double SecFlangeThickT { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000d)] get; }
        [DispId(0x6002000e)]
        double SecWebHightH { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)] get; }
        [DispId(0x6002000f)]
        double SecWebThickTW { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)] get; }
        /// <summary>
        /// The upper and lower flange slenderness values are separate so that sections with unequal
        /// flanges can report both; for symmetric sections the two may coincide.
        /// </summary>
        [DispId(0x60020010)]
        double SecUppFlangeLocSlendX { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)] get; }
        [DispId(0x60020011)]
        double SecLowFlangeLocSlendX2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020011)] get; }
        [DispId(0x60020012)]
        double SecWebLocSlendY { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020012)] get; }
        [DispId(0x60020013)]
        double MembSlendLaY { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020013)] get; }
        [DispId(0x60020014)]
        double MembSlendLaZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020014)] get; }
        [DispId(0x60020015)]
        double NonDimSlendLamY { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020015)] get; }
        [DispId(0x60020016)]
        double NonDimSlendLamZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020016)] get; }
        [DispId(0x60020017)]
        double LatBuckLengthLe { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020017)] get; }
        [DispId(0x60020018)]
        double LatBuckCritMomCoeffOm2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020018)] get; }
        [DispId(0x60020019)]
        double BuckMomDistrCoeffOm1y { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020019)] get; }
        [DispId(0x6002001a)]
        double BuckMomDistrCoeffOm1z { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001a)] get; }
        /// <summary>
        /// End panel and interior panel shear buckling coefficients are kept apart because the two
        /// panel types are checked separately; the matching resistances appear further down as
        /// Vry/Vrz and Vry2/Vrz2.
        /// </summary>
        [DispId(0x6002001b)]
        double ShearBuckCoeffEndPanelKvy { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001b)] get; }
        [DispId(0x6002001c)]
        double ShearBuckCoeffEndPanelKvz { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001c)] get; }
        [DispId(0x6002001d)]
        double ShearBuckCoeffIntPanelKvy { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001d)] get; }
        [DispId(0x6002001e)]
        double ShearBuckCoeffIntPanelKvz { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001e)] get; }
        [DispId(0x6002001f)]
        double TensResistTr { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001f)] get; }
        [DispId(0x60020020)]
        double ComprResistCry { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020020)] get; }
        [DispId(0x60020021)]
        double ComprResistCrz { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020021)] get; }
        /// <summary>
        /// The K1 and K0 variants are compression resistances computed with different effective
        /// length assumptions from the plain Cry and Crz values; read the one that matches the
        /// check being reported.
        /// </summary>
        [DispId(0x60020022)]
        double ComprResistCryK1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020022)] get; }
        [DispId(0x60020023)]
        double ComprResistCrzK1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020023)] get; }
        [DispId(0x60020024)]
        double ComprResistCrK0 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020024)] get; }
        [DispId(0x60020025)]
        double BuckMembEndsCoeffU1y { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020025)] get; }
        [DispId(0x60020026)]
        double BuckMembEndsCoeffU1z { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020026)] get; }
        [DispId(0x60020027)]
        double ShearResistVry { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020027)] get; }
        [DispId(0x60020028)]
        double ShearResistVrz { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020028)] get; }
        [DispId(0x60020029)]
        double ShearResistIntPanelVry2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020029)] get; }
        [DispId(0x6002002a)]
        double ShearResistIntPanelVrz2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002a)] get; }
        [DispId(0x6002002b)]
        double PlasticModulusWply { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002b)] get; }
        [DispId(0x6002002c)]
        double PlasticModulusWplz { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002c)] get; }
        [DispId(0x6002002d)]
        double LatBuckCritMomentMcry { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002d)] get; }
        [DispId(0x6002002e)]
        double LatBuckCritMomentMcrz { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002e)] get; }
        [DispId(0x6002002f)]
        double MomentResistMry { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002f)] get; }
        [DispId(0x60020030)]
        double MomentResistMrz { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020030)] get; }
        [DispId(0x60020031)]
        double LatBuckMomentResistMey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020031)] get; }
        [DispId(0x60020032)]
        double LatBuckMomentResistMez { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020032)] get; }
        [DispId(0x60020033)]
        double MomentPlastResistMply { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020033)] get; }
        [DispId(0x60020034)]
        double MomentPlastResistMplz { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020034)] get; }
        [DispId(0x60020035)]
        double MomentElastResistMely { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020035)] get; }
        [DispId(0x60020036)]
        double MomentElastResistMelz { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020036)] get; }
        /// <summary>
        /// Efficiency ratio of the governing check; a value above 1 means the member does not
        /// satisfy the code for the load case checked.
        /// </summary>
        [DispId(0x60020037)]
        double EfficiencyRatio { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020037)] get; }
        [DispId(0x60020038)]
        double LimitFlanSlendClass3 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020038)] get; }
        [DispId(0x60020039)]
        double LimitWebSlendClass3 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020039)] get; }
        [DispId(0x6002003a)]
        double EffAreaUnderComprAe { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002003a)] get; }
        [DispId(0x6002003b)]
        double WarpingConstantCw { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002003b)] get; }
        /// <summary>
        /// Integer flag with the same zero-or-nonzero convention as the buckling flags.
        /// </summary>
        [DispId(0x6002003c)]
        int IsAnglesSlendModif { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002003c)] get; }
        [DispId(0x6002003d)]
        double BuckLengthY { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002003d)] get; }
        [DispId(0x6002003e)]
        double BuckLengthZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002003e)] get; }
        [DispId(0x6002003f)]
        double AsymmetryParamBetaX { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002003f)] get; }
        /// <summary>
        /// Last dispatch ID in the sequence; any new member added to the type library has to be
        /// appended after this one so that existing vtable slots keep their positions.
        /// </summary>
        [DispId(0x60020040)]
        double ShearFlangesAreaAf { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020040)] get; }
    }
}
